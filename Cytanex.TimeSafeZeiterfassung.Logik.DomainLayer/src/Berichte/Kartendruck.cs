using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.ActiveReports;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
	/// <summary>
	/// ActiveReports section report that prints one ID card per employee; the constructor runs the
	/// report immediately, so a constructed instance is already rendered.
	/// </summary>
	public class Kartendruck : SectionReport, IBericht
	{
		private Kartendruck mReport;
		private GrapeCity.ActiveReports.SectionReportModel.Detail Detail;
		private GrapeCity.ActiveReports.SectionReportModel.Picture mBildPassfoto;
		private GrapeCity.ActiveReports.SectionReportModel.Picture Logo;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelName;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelPersNr;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelOrgEinheit;
		private GrapeCity.ActiveReports.SectionReportModel.ReportHeader ReportKopf;
		private GrapeCity.ActiveReports.SectionReportModel.ReportFooter ReportFuss;
		private GrapeCity.ActiveReports.SectionReportModel.PageHeader SeitenKopf;
		private GrapeCity.ActiveReports.SectionReportModel.PageFooter SeitenFuss;
        private GrapeCity.ActiveReports.SectionReportModel.Parameter Druckerschacht;
        public ILizenzInformation mLizenz;
        public Kartendruck()
		{
			InitializeComponent();
		}

		public Kartendruck(List<TBenutzer> pBenutzer, GlobaleDaten pGlobaleDaten)
			: this()
		{
			// An empty list is rejected with KeinÜbergabeparameter instead of rendering a report
			// with no cards.
			if (pBenutzer.Count > 0)
			{
                mGlobaleDaten = pGlobaleDaten;
                // The licence key is evaluated against the system clock; the page footer reads the
                // customer name from it.
                mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);            

                //Berichtsspezifische Einstellungen:
                this.Document.Name = "Kartendruck";
				// The RPX layout is loaded before the paper, printer and data source are set, so a
				// value the layout defines is overwritten by the lines that follow.
				BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
				PageSettings.PaperKind = GrapeCity.ActiveReports.Printing.PaperKind.Custom;
				this.Document.Printer.PrinterName = "";
				Name = this.Document.Name;
				BerichtsFunktionen.AssembliesHinzufügen(this);
				mBenutzerListe = pBenutzer;
                // Sorts the caller's list in place, so the caller sees the new order; a null _Name
                // makes CompareTo throw.
                mBenutzerListe.Sort((p1, p2) => { return p1._Name.CompareTo(p2._Name); } );
                this.DataSource = mBenutzerListe;

				mReport = this; //Instanz des ActiveReports für Scripte
				// The report script reaches this instance under the name "mReport"; Detail_Format
				// is invoked with it (the card's page footer has no label for SeitenFuss_Format).
				this.AddNamedItem("mReport", mReport);

				try
				{
					Run();
				}
				catch (System.Exception ex)
				{
					// Any rendering error is rewrapped as BerichtFehler and the original exception
					// is kept as the inner exception.
					throw new FacException(FacException.ExDetail.BerichtFehler, ex.Message, ex);
				}
			}
			else
			{
				throw new FacException(FacException.ExDetail.KeinÜbergabeparameter, Name, null);
			}
		}

		public GlobaleDaten mGlobaleDaten;
		private List<TBenutzer> mBenutzerListe;

		public void Bericht_ReportStart(BerichtStempelFunktionen rpt)
		{
			
		}

		public void Detail_Format(Kartendruck rpt)
		{
			// Each data row is a whole TBenutzer exposed through the "Instanz" field.
			TBenutzer instanz = (TBenutzer)Fields["Instanz"].Value;

			((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.Detail.Controls["mLabelName"]).Text = instanz._Name;
			((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.Detail.Controls["mLabelOrgEinheit"]).Text = instanz.TOrgEinheit?.Name;
			((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.Detail.Controls["mLabelPersNr"]).Text = instanz.PersonalNummerDB;

			System.Drawing.Image image = instanz.Passbild;
			if (image != null)
			{
				var fotoStream = new System.IO.MemoryStream();
				image.Save(fotoStream, System.Drawing.Imaging.ImageFormat.Jpeg);
				fotoStream.Position = 0;
				((GrapeCity.ActiveReports.SectionReportModel.Picture)rpt.Detail.Controls["mBildPassfoto"]).Image = GrapeCity.ActiveReports.Document.Drawing.Image.FromStream(fotoStream);
			}
			else
			{
				((GrapeCity.ActiveReports.SectionReportModel.Picture)rpt.Detail.Controls["mBildPassfoto"]).Image = null;
			}

		}

		public void SeitenFuss_Format(Kartendruck rpt)
		{
			List<string> teile = new List<string>
	{
		mReport.mLizenz.KundenName,
        mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name,
        mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm")
	};
			// Null parts are dropped, so with no logged-in user the footer shows only the customer
			// name and time, without an empty comma slot.
			string ausgabe = string.Join(", ", teile.Where(o => o != null));
			((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.SeitenFuss.Controls["mLabelFuss"]).Text = ausgabe;
		}

		#region UserCode

		public IList DatenQuelle
		{
			get
			{
				return this.DataSource as IList;
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion

		#region ActiveReports Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kartendruck));
            this.mBildPassfoto = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.Logo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.mLabelName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelPersNr = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelOrgEinheit = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.ReportKopf = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.ReportFuss = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.SeitenKopf = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.SeitenFuss = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.Druckerschacht = new GrapeCity.ActiveReports.SectionReportModel.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this.mBildPassfoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelPersNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelOrgEinheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // mBildPassfoto
            // 
            resources.ApplyResources(this.mBildPassfoto, "mBildPassfoto");
            this.mBildPassfoto.ImageBytes = null;
            this.mBildPassfoto.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mBildPassfoto.Name = "mBildPassfoto";
            this.mBildPassfoto.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            // 
            // Logo
            // 
            resources.ApplyResources(this.Logo, "Logo");
            this.Logo.ImageBytes = null;
            this.Logo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Logo.Name = "Logo";
            this.Logo.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.Center;
            this.Logo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            // 
            // mLabelName
            // 
            resources.ApplyResources(this.mLabelName, "mLabelName");
            this.mLabelName.Name = "mLabelName";
            // 
            // mLabelPersNr
            // 
            resources.ApplyResources(this.mLabelPersNr, "mLabelPersNr");
            this.mLabelPersNr.Name = "mLabelPersNr";
            // 
            // mLabelOrgEinheit
            // 
            resources.ApplyResources(this.mLabelOrgEinheit, "mLabelOrgEinheit");
            this.mLabelOrgEinheit.Name = "mLabelOrgEinheit";
            // 
            // Detail
            // 
            this.Detail.CanGrow = false;
            this.Detail.ColumnDirection = GrapeCity.ActiveReports.SectionReportModel.ColumnDirection.AcrossDown;
            this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mBildPassfoto,
            this.Logo,
            this.mLabelName,
            this.mLabelPersNr,
            this.mLabelOrgEinheit});
            this.Detail.Height = 2.125695F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.After;
            // 
            // ReportKopf
            // 
            this.ReportKopf.Height = 0F;
            this.ReportKopf.Name = "ReportKopf";
            // 
            // ReportFuss
            // 
            this.ReportFuss.CanShrink = true;
            this.ReportFuss.Height = 0F;
            this.ReportFuss.Name = "ReportFuss";
            // 
            // SeitenKopf
            // 
            this.SeitenKopf.Height = 0F;
            this.SeitenKopf.Name = "SeitenKopf";
            // 
            // SeitenFuss
            // 
            this.SeitenFuss.CanGrow = false;
            this.SeitenFuss.Height = 0F;
            this.SeitenFuss.Name = "SeitenFuss";
            // 
            // Druckerschacht
            // 
            this.Druckerschacht.DefaultValue = "KartenAbo";
            this.Druckerschacht.Key = "Druckerschacht";
            this.Druckerschacht.Prompt = null;
            this.Druckerschacht.PromptUser = true;
            this.Druckerschacht.QueryCreated = false;
            this.Druckerschacht.Tag = null;
            this.Druckerschacht.Type = GrapeCity.ActiveReports.SectionReportModel.Parameter.DataType.String;
            // 
            // Kartendruck
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
            this.PageSettings.PaperHeight = 3.390278F;
            this.PageSettings.PaperWidth = 2.159722F;
            this.Parameters.AddRange(new GrapeCity.ActiveReports.SectionReportModel.Parameter[] {
            this.Druckerschacht});
            this.PrintWidth = 3.346457F;
            this.Script = resources.GetString("$this.Script");
            this.ShowParameterUI = false;
            this.Sections.Add(this.ReportKopf);
            this.Sections.Add(this.SeitenKopf);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.SeitenFuss);
            this.Sections.Add(this.ReportFuss);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norm" +
                        "al; color: Black; font-size: 9pt; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.mBildPassfoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelPersNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelOrgEinheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

		#endregion
	}
}
