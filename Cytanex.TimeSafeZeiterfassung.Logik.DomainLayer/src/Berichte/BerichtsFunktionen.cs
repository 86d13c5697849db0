using System.Drawing;
using System.IO;
using System;
using System.Reflection;
using System.Xml;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports.Printing;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
    /// <summary>
    /// Globale Berichtsfunktionen
    /// </summary>
    public static class BerichtsFunktionen
    {
        #region [ - public - ]

        /// <summary>
        /// Setzt die Papiergrösse auf einem Report auf A4.
        /// </summary>
        public static void SetzePapierGrösse(SectionReport pReport)
        {
            SetzePapierGrösse(pReport, PaperKind.A4);
        }

        /// <summary>
        /// Setzt die Papiergrösse
        /// </summary>
        public static void SetzePapierGrösse(SectionReport pReport, PaperKind pGrösse)
        {
            // Sets the paper size both in the layout's page settings and on the printer. An empty
            // printer name leaves no named printer selected.
            pReport.PageSettings.PaperKind = pGrösse;

            pReport.Document.Printer.PrinterName = "";
            pReport.Document.Printer.PaperKind = pGrösse;
        }

        /// <summary>
        /// Lädt die RPX-Datei mit dem Namen des Reports aus dem im Parameter definierten Verzeichnis
        /// </summary>
        internal static void LadeRPX(SectionReport pReport, GlobaleDaten pGlobaleDaten)
        {
            // Anwendungs-Verzeichnis
            string anwendungsverzeichnis = pGlobaleDaten.Anwendungsverzeichnis;
            // A null directory becomes empty, so Path.Combine yields the relative path "Berichte".
            if (anwendungsverzeichnis == null)
            {
                anwendungsverzeichnis = string.Empty;
            }
            string anwendungsBerichtsverzeichnis = Path.Combine(anwendungsverzeichnis, "Berichte"); // Anwendungsverzeichnis + "Berichte"

            // RPX im importierten Berichteverzeichnis am wichtigsten, sonst im Anwendungsverzeichnis
            if (LadeRPX(pReport, pGlobaleDaten.SystemEinstellungen.SpeicherortBerichtDateien))
            {
                ÜbersetzeBericht(pReport);
            }
            else if (LadeRPX(pReport, anwendungsBerichtsverzeichnis))
            {
                ÜbersetzeBericht(pReport);
            }

            // The configured directory is loaded last, so its logo wins when both exist.
            LadeLogo(pReport, anwendungsBerichtsverzeichnis);
            LadeLogo(pReport, pGlobaleDaten.SystemEinstellungen.SpeicherortBerichtDateien);
        }

        /// <summary>
        /// Übersetzt den Bericht
        /// </summary>
        private static void ÜbersetzeBericht(SectionReport pReport)
        {
            // Looks up resources under the report's own type, keyed as "<ControlName>.Text".
            var resources = new ComponentResourceManager(pReport.GetType()); // um Resources-Eintrag für Controls dieses Reportes zu suchen

            foreach (Section section in pReport.Sections)
            {
                foreach (ARControl control in section.Controls)
                {
                    // Layouts mark controls that must keep their layout text with the tag
                    // "no-replace".
                    if ("no-replace".Equals(control.Tag))
                    {
                        continue;
                    }

                    string res = resources.GetString(control.Name + ".Text");
                    // Controls without a translation keep their layout text.
                    if (string.IsNullOrEmpty(res))
                    {
                        continue;
                    }

                    // Only labels, text boxes and barcodes are translated; other control types are
                    // left as they are.
                    switch (control)
                    {
                        case Label label:
                            label.Text = res;
                            break;

                        case TextBox textBox:
                            textBox.Text = res;
                            break;

                        case Barcode barcode:
                            barcode.Text = res;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Lädt den Bericht aus dem im Parameter definierten Verzeichnis
        /// </summary>
        /// <returns>true wenn der Bericht geladen werden konnte</returns>
        private static bool LadeRPX(SectionReport pReport, string pVerzeichnis)
        {
            // LoadLayout can replace the document name, so it is saved here and put back after
            // loading.
            string pageName = pReport.Document.Name;
            string name = pReport.GetType().Name;
            name += ".rpx";
            name = Path.Combine(pVerzeichnis, name);
            if (System.IO.File.Exists(name))
            {
                // The reader is disposed after loading, so the file is closed again.
                using (XmlReader reader = XmlReader.Create(name))
                {
                    pReport.LoadLayout(reader);
                }
                pReport.Document.Name = pageName;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Speichert den Bericht im im Parameter definierten Verzeichnis
        /// </summary>
        /// <returns>Pfad und Name der Datei</returns>
        public static string SpeichereRPX(SectionReport pReport, string pVerzeichnis)
        {
            // pageName is read but not used in this method.
            string pageName = pReport.Document.Name;
            string name = pReport.GetType().Name;
            name += ".rpx";
            name = Path.Combine(pVerzeichnis, name);

            // Die Datei wird überschrieben.
            if (System.IO.File.Exists(name))
            {
                // The existing file is deleted first so that the writer creates a fresh one.
                System.IO.File.Delete(name);
            }

            // The writer is flushed and closed when it is disposed.
            using (XmlWriter writer = XmlWriter.Create(name))
            {
                pReport.SaveLayout(writer);
            }
            return name;
        }

        /// <summary>
        /// Lädt das firmenspezifische Logo
        /// </summary>
        private static bool LadeLogo(SectionReport pReport, string pVerzeichnis)
        {
            Picture Logo = LieferePictureControl(pReport, "Logo");
            if (Logo == null)
            {
                return false;
            }

            string namePic = Path.Combine(pVerzeichnis, "logo.png");

            if (!System.IO.File.Exists(namePic))
            {
                return false;
            }

            // Bild wird aus Datei in Byte-Array geladen um danach das Control zu füllen (dann erlaubt das Control das Löschen der Quelldatei)
            // Lade-Techniken die nur einen FileStream öffnen und damit die Datei immer gesperrt wird sind deswegen nicht verwendbar,
            // anstattdessen wird das gesamte Byte-Array geladen, womit die FileAccessException umgegangen wird.
            byte[] bilddaten = System.IO.File.ReadAllBytes(namePic);
            Logo.ImageBytes = bilddaten;

            return true;
        }

        /// <summary>
        /// Fügt die Common-Bibliothek dem Report hinzu
        /// </summary>
        internal static void AssembliesHinzufügen(SectionReport pReport)
        {
            // The common assembly is loaded by name and added to the report so the report can use
            // its types.
            pReport.AddAssembly(Assembly.Load("Cytanex.TimeSafeZeiterfassung.Common"));
        }

        /// <summary>
        /// Verändert den Text eines Controls im SectionReport
        /// </summary>
        public static void SetzeControlText(SectionReport pReport, string pSectionName, string pControlName, string pText)
        {
            ARControl control = LiefereControl(pReport, pSectionName, pControlName);
            SetzeControlText(pReport, control, pText);
        }

        /// <summary>
        /// Verändert den Text eines Controls im SectionReport
        /// </summary>
        public static void SetzeControlText(SectionReport pReport, ARControl pControl, string pText)
        {
            if (pControl == null)
            {
                return;
            }

            // An empty or null text becomes a single space. This also means the RichTextBox branch
            // below never sees an empty text and is never hidden by it.
            if (string.IsNullOrEmpty(pText))
            {
                pText = " ";
            }

            if (pControl is Label lb)
            {
                // leere Controls in der Reportvorschau werden nicht angezeigt - mit 0xA0 (Unicode-Char für
                // nicht-umbrechendes Leerzeichen) kann der Leere String trotzedem angezeigt werden
                lb.Text = pText;
            }
            else if (pControl is TextBox tb)
            {
                tb.Text = pText;
            }
            else if (pControl is RichTextBox rtf)
            {
                if (string.IsNullOrEmpty(pText))
                {
                    rtf.Visible = false;
                    return;
                }

                rtf.RTF = pText;
                rtf.Visible = true;
            }
        }

        /// <summary>
        /// Liefert den Text eines Controls im SectionReport
        /// </summary>
        public static string LiefereControlText(SectionReport pReport, string pSectionName, string pControlName)
        {
            ARControl control = LiefereControl(pReport, pSectionName, pControlName);
            return LiefereControlText(pReport, control);
        }

        /// <summary>
        /// Liefert den Text eines Controls im SectionReport
        /// </summary>
        private static string LiefereControlText(SectionReport pReport, ARControl pControl)
        {
            // A missing control yields an empty string, never null.
            if (pControl == null)
            {
                return string.Empty;
            }

            if (pControl is Label lb)
            {
                return lb.Text;
            }

            if (pControl is TextBox tb)
            {
                return tb.Text;
            }

            if (pControl is RichTextBox rtf)
            {
                // Returns raw RTF markup, not plain text.
                return rtf.RTF;
            }

            return string.Empty;
        }

        /// <summary>
        /// Verändert den Wert eines Controls im SectionReport
        /// </summary>
        /// <param name="pReport">Bericht</param>
        /// <param name="pSectionName">Section-Name</param>
        /// <param name="pControlName">Control-Name</param>
        /// <param name="pWert">neuer Wert für Control</param>
        public static void SetzeControlWert(SectionReport pReport, string pSectionName, string pControlName, object pWert)
        {
            // Only labels and text boxes take a value; other controls are ignored without an
            // error.
            ARControl control = LiefereControl(pReport, pSectionName, pControlName);
            if (control == null)
            {
                return;
            }

            if (control is Label lb)
            {
                lb.Value = pWert;
                return;
            }

            if (control is TextBox tb)
            {
                tb.Value = pWert;
                return;
            }
        }

        /// <summary>
        /// Setzt die Sichtbarkeit von einem ARControl
        /// </summary>
        /// <param name="pReport">Bericht</param>
        /// <param name="pSectionName">Section-Name</param>
        /// <param name="pControlName">Control-Name</param>
        /// <param name="pSichtbar">Sichtbarkeit</param>
        public static void SetzeControlSichtbar(SectionReport pReport, string pSectionName, string pControlName, bool pSichtbar)
        {
            ARControl control = LiefereControl(pReport, pSectionName, pControlName);
            if (control != null)
            {
                control.Visible = pSichtbar;
            }
        }

        /// <summary>
        /// Belegt das DataField eines Controls
        /// </summary>
        /// <param name="pReport">Bericht</param>
        /// <param name="pSectionName">Section-Name</param>
        /// <param name="pControlName">Control-Name</param>
        /// <param name="pDataField">DataField-Name</param>
        public static void SetzeControlDataField(SectionReport pReport, string pSectionName, string pControlName, string pDataField)
        {
            ARControl control = LiefereControl(pReport, pSectionName, pControlName);

            if (control == null)
                return;

            if (control is Label lb)
            {
                lb.DataField = pDataField;
                return;
            }

            if (control is TextBox tb)
            {
                tb.DataField = pDataField;
                return;
            }

            if (control is RichTextBox rtf)
            {
                // An empty data field hides the rich text box; a non-empty one shows it again.
                if (string.IsNullOrEmpty(pDataField))
                {
                    rtf.Visible = false;
                    return;
                }

                rtf.DataField = pDataField;
                rtf.Visible = true;
                return;
            }
        }

        /// <summary>
        /// Verändert das Format eines Controls im SectionReport
        /// </summary>
        /// <param name="pReport">Bericht</param>
        /// <param name="pSectionName">Section-Name</param>
        /// <param name="pControlName">Control-Name</param>
        /// <param name="pFormatString">neuer Format-String</param>
        public static void SetzeControlFormatString(SectionReport pReport, string pSectionName, string pControlName, string pFormatString)
        {
            // Only ReportInfo controls accept a format string; any other control is ignored.
            if (LiefereControl(pReport, pSectionName, pControlName) is ReportInfo control)
            {
                control.FormatString = pFormatString;
            }
        }

        /// <summary>
        /// Setzt den Text aller Textboxen einer Section auf den selben Wert
        /// </summary>
        public static void SetzeTextBoxenText(SectionReport pReport, string pSectionName, string pText)
        {
            Section section = LiefereSection(pReport, pSectionName);

            if (section != null)
            {
                foreach (ARControl c in section.Controls)
                {
                    if (c is TextBox tb)
                    {
                        tb.Text = pText;
                    }
                }
            }
        }

        /// <summary>
        /// Verändert das Image im Picture-Control
        /// </summary>
        public static void SetzeBild(SectionReport pReport, string pSectionName, string pControlName, Image pBild)
        {
            Picture control = LiefereControl(pReport, pSectionName, pControlName) as Picture;
            if (control != null)
            {
                // A direct cast, so an Image that cannot be converted to the ActiveReports image
                // type throws here.
                control.Image = (GrapeCity.ActiveReports.Document.Drawing.Image)pBild;
            }
        }

        /// <summary>
        /// Verändert das Data-Field im Group-Header
        /// </summary>
        public static void SetzeGroupHeaderDataField(SectionReport pReport, string pGroupHeaderName, string pDataField)
        {
            if (LiefereSection(pReport, pGroupHeaderName) is GroupHeader control)
            {
                control.DataField = pDataField;
            }
        }

        /// <summary>
        /// Blendet aus dem Report die angegebene Section aus.
        /// </summary>
        public static void BlendeSectionAus(SectionReport pReport, string pSectionName)
        {
            Section section = LiefereSection(pReport, pSectionName);
            if (section != null)
            {
                section.Visible = false;
            }
        }

        /// <summary>
        /// Prüft, ob die angegebene Section auf dem Ausdruck erscheint
        /// </summary>
        public static bool IstSectionSichtbar(SectionReport pReport, string pSectionName)
        {
            Section section = LiefereSection(pReport, pSectionName);
            if (section == null)
            {
                return false;
            }

            return section.Visible;
        }

        /// <summary>
        /// Setzt die Sichtbarkeit der section
        /// </summary>
        /// <param name="pReport">Bericht</param>
        /// <param name="pSectionName">Section-Name</param>
        /// <param name="pSichtbar">Sichtbarkeit</param>
        public static void SetzeSectionSichtbar(SectionReport pReport, string pSectionName, bool pSichtbar)
        {
            Section section = LiefereSection(pReport, pSectionName);
            if (section != null)
            {
                section.Visible = pSichtbar;
            }
        }

        /// <summary>
        /// Liefert die Section mit dem Namen aus dem Report
        /// </summary>
        public static Section LiefereSection(SectionReport pReport, string pSectionName)
        {
            // Exact, case-sensitive name match. The first section with that name wins.
            foreach (Section abschnitt in pReport.Sections)
            {
                if (abschnitt.Name == pSectionName)
                {
                    return abschnitt;
                }
            }

            return null;
        }

        /// <summary>
        /// Liefert das Control mit dem Namen aus der im Report vorhandenen Section
        /// </summary>
        public static ARControl LiefereControl(SectionReport pReport, string pSectionName, string pControlName)
        {
            Section abschnitt = LiefereSection(pReport, pSectionName);
            if (abschnitt == null)
            {
                return null;
            }

            foreach (ARControl c in abschnitt.Controls)
            {
                if (c.Name == pControlName)
                {
                    return c;
                }
            }

            return null;
        }

        /// <summary>
        /// Liefert das Picture-Control mit dem Namen aus dem
        /// im Report vorhandenen Section
        /// </summary>
        public static Picture LieferePictureControl(SectionReport pReport, string pNameDesControls)
        {
            // Searches all sections and stops at the first control with that name. If that control
            // is not a Picture, the result is null even when a later one is.
            foreach (Section abschnitt in pReport.Sections)
            {
                foreach (ARControl control in abschnitt.Controls)
                {
                    if (control.Name == pNameDesControls)
                    {
                        return control as Picture;
                    }
                }
            }

            return null;
        }

        #endregion [ - public - ]
    }
}
