/*
 * Builds an ActiveReports sub-report that lists, for one user, the summed calculated duration of
 * bookings per booking type. Both data constructors reduce their input to a booking list and pass
 * it to Initialisieren. That method loads the layout, sets paper size and assemblies, groups by
 * booking type and sets the sorted sums as DataSource. The text boxes show the Buchungsart and
 * Dauer fields of each row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
	/// <summary>
	/// Zusammenfassung für UnterBerichtSummenProBuchungsart.
	/// </summary>
	public class UnterBerichtSummenProBuchungsart : SectionReport, IBericht
	{
		/// <summary>
		/// Section-Objekt, das angepasst werden muss
		/// </summary>
		public Detail Detail;
		private TextBox mTextSumme;
		private TextBox mTextBuchungsArt;

		#region Initialisierung

		public UnterBerichtSummenProBuchungsart()
		{
			InitializeComponent();
		}

		public UnterBerichtSummenProBuchungsart(List<TTagessumme> pTagessummen, TBenutzer pBenutzer,
			GlobaleDaten pGlobaleDaten)
			: this()
		{
			// Matches users by Id, flattens the bookings of each matching day and drops deleted
			// ones.
			IEnumerable<TBuchung> lBuchungen =
				(from lTS in pTagessummen.Where(lTS => lTS.TBenutzer.Id == pBenutzer.Id)
					from lBu in lTS.Buchungen
					select new { lTS, lBu })
					.Where(a => !a.lBu.Geloescht)
					.Select(a => a.lBu);

            Initialisieren(lBuchungen.ToList(), pBenutzer, pGlobaleDaten);
		}

        public UnterBerichtSummenProBuchungsart(List<TBuchung> pBuchungen, TBenutzer pBenutzer, GlobaleDaten pGlobaleDaten)
			: this()
		{
			// Here a null user keeps every booking, users are compared with Equals, and deleted
			// bookings are not filtered out.
			List<TBuchung> lBuchListe = pBuchungen.FindAll(pBuchung => pBenutzer == null || pBuchung.TBenutzer.Equals(pBenutzer));
			Initialisieren(lBuchListe, pBenutzer, pGlobaleDaten);
		}

        private void Initialisieren(List<TBuchung> pBuchungen, TBenutzer pBenutzer, GlobaleDaten pGlobaleDaten)
		{
			BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
			BerichtsFunktionen.SetzePapierGrösse(this);
			BerichtsFunktionen.AssembliesHinzufügen(this);

			Document.Name = "SummenProBuchungsart";

			// One row per booking type, e.g. bookings of type A lasting 30 and 45 and one of type
			// B lasting 60 give rows A 75 and B 60.
			var query = from lBA in pBuchungen.GroupBy(lBu => lBu.TBuchungsArt)
				select new SummeProBuchungsart(null, lBA.Key, lBA.Sum(x => x.BerechneteDauer));

			DataSource = query.OrderBy(o => o.Buchungsart).ToList();
		}

		public void Exportieren(IBerichtExport pExporter)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		#region Eigenschaften

		/// <summary>
		/// Returns null while DataSource is not a list, as after the parameterless constructor
		/// alone.
		/// </summary>
		public IList DatenQuelle => DataSource as IList;

		#endregion

		#region Arbeiten mit dem Formular

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion

		#region Vom Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung - 
		/// der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnterBerichtSummenProBuchungsart));
            this.mTextSumme = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mTextBuchungsArt = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSumme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBuchungsArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // mTextSumme
            // 
            this.mTextSumme.CanGrow = false;
            this.mTextSumme.DataField = "Dauer";
            resources.ApplyResources(this.mTextSumme, "mTextSumme");
            this.mTextSumme.Name = "mTextSumme";
            // 
            // mTextBuchungsArt
            // 
            this.mTextBuchungsArt.CanGrow = false;
            this.mTextBuchungsArt.DataField = "Buchungsart";
            resources.ApplyResources(this.mTextBuchungsArt, "mTextBuchungsArt");
            this.mTextBuchungsArt.Name = "mTextBuchungsArt";
            // 
            // Detail
            // 
            this.Detail.CanShrink = true;
            this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mTextBuchungsArt,
            this.mTextSumme});
            this.Detail.Height = 0.84375F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // UnterBerichtSummenProBuchungsart
            // 
            this.MasterReport = false;
            this.DataMember = "DataTableTagessummen";
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.4333333F;
            this.PageSettings.Margins.Left = 0.5902778F;
            this.PageSettings.Margins.Right = 0.5902778F;
            this.PageSettings.Margins.Top = 0.4333333F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = GrapeCity.ActiveReports.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 7.086614F;
            this.Script = resources.GetString("$this.Script");
            this.Sections.Add(this.Detail);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
                        "; color: Black; font-size: 9pt; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
                        "tyle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.mTextSumme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBuchungsArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
	}
}
