using System;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex4.Common.Logging;
using Infragistics.Win.UltraWinGrid;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Klasse zum Behandeln von Exceptions im Admin-Tool
    /// </summary>
    public static class ExceptionBehandlung
    {
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Zeigt die FacException in einer Message-Box an.
        /// </summary>
        /// <param name="pFacException">Die Exception</param>
        public static void Anzeigen(FacException pFacException)
        {
            string vKurztextMeldung;
            string vLangtextMeldung;
            string vDetailtextMeldung;

            UIExceptionAuswerten.Auswerten(pFacException, out vKurztextMeldung, out vLangtextMeldung, out vDetailtextMeldung);

            // Uses the first open form as owner so the box stays in front of any open dialog;
            // falls back to the main window when no form is open yet or all were closed.
            var vFenster = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : Programm.Hauptfenster;
            Meldungen.ZeigeFehlermeldungMeldungAn(vFenster, vKurztextMeldung, vLangtextMeldung, vDetailtextMeldung, pFacException);
        }

        /// <summary>
        /// Schreibt die Exception mit allen inneren Exceptions untereinander in eine temporäre Datei und liefert deren Dateinamen.
        /// </summary>
        /// <param name="_AppException">Exception, welche gespeichert werden soll</param>
        private static string ErzeugeExceptionDetailsInfos(Exception _AppException)
        {
            //Ganze Exception untereinander anzeigen
            var vMesssage = _AppException.Message;
            // Starts at the outer exception itself, so its message appears twice: once as the
            // heading and again in the first block.
            var vCurrentException = _AppException;
            while (vCurrentException != null)
            {
                vMesssage += Environment.NewLine + "----------------------------------------------" + Environment.NewLine +
                             vCurrentException.Message + " (" + vCurrentException.GetType() + ")" + Environment.NewLine +
                             vCurrentException.StackTrace;
                vCurrentException = vCurrentException.InnerException;
            }
            // GetTempFileName creates an empty file; appending ".txt" gives a second name, so the
            // created empty file stays behind.
            var vFilename = System.IO.Path.GetTempFileName() + ".txt";
            System.IO.File.WriteAllText(vFilename, vMesssage);

            return vFilename;
        }

        /// <summary>
        /// Zeigt die Exception in einer Messagebox mit Kurztext und Details an. Wenn die Exception vom Typ FacException ist,
        /// wird sie direkt an die entsprechende Methode weitergegeben. Ansonsten wird sie als FacException verpackt.
        /// </summary>
        /// <param name="pException"></param>
        public static void Anzeigen(Exception pException)
        {
            //Ist es eine FacException, dann direkt anzeigen.
            if (pException is FacException)
            {
                // Forwards to the FacException overload; without the cast this call would recurse
                // into this same method.
                Anzeigen((FacException) pException);
                return;
            }

            // GetBaseException walks to the innermost exception, so an EF validation error wrapped
            // in other exceptions is still recognised.
            var vBaseException = pException.GetBaseException();

            //Sonderbehandlung für EF-Validations
            if (vBaseException is DbEntityValidationException)
            {
                var vErrors = ((DbEntityValidationException) vBaseException).EntityValidationErrors;
                // When the validation exception has no entries nothing is shown at all, since the
                // else branch below only covers other exception types.
                if (vErrors.Any())
                {
                    var vDetailTest = "EF-Validation Error" + Environment.NewLine;
                    foreach (var vEntityValidationResult in vErrors)
                    {
                        foreach (var vValidationError in vEntityValidationResult.ValidationErrors)
                        {
                            vDetailTest += vValidationError.PropertyName + ": " + vValidationError.ErrorMessage + Environment.NewLine;
                        }
                    }

                    // The inner exception is null here: only the collected "Property: Message"
                    // lines reach the user, not the stack trace.
                    Anzeigen(new FacException(FacException.ExDetail.AdminToolEntityValidationError, vDetailTest, null));
                    return;
                }
            }
            else
            {
                Anzeigen(new FacException(FacException.ExDetail.AdminToolException, null, pException));
            }
        }

        /// <summary>
        /// Zeigt den Fehler im Grid ganz korrekt an und unterbindet den Fehlerevent.
        /// </summary>
        /// <param name="e"></param>
        public static void Anzeigen(ErrorEventArgs e)
        {
            //Fehlermeldung soll nicht mehr gezeigt werden.
            e.Cancel = true;

            //Hat es ein Exception?
            if (e.DataErrorInfo?.Exception == null)
            {
                string vMeldung;
                if (e.ErrorType == ErrorType.Data)
                {
                    // Reads DataErrorInfo without a null check; a Data error is taken to always
                    // carry DataErrorInfo with a cell.
                    vMeldung = string.Format(Properties.Resources.WertFürFeldUngültig, e.DataErrorInfo.InvalidValue, e.DataErrorInfo.Cell.Column.Header.Caption);
                }

                else
                {
                    //Wird für das ComboBox-Problem. Oder grundsätzlich bei Constraints, welche in der DB erzeugt wurden.
                    vMeldung = e.ErrorText;
                }

                // Message-only FacException, since there is no exception to attach in this branch.
                Anzeigen(new FacException(FacException.ExDetail.EingabeNichtKorrekt, vMeldung, null));


                return;
            }

            //Wird für das Exception in der ComboBox verwendet.
            if (e.ErrorType != ErrorType.Data)
            {
                Anzeigen(new FacException(FacException.ExDetail.EingabeNichtKorrekt, null, e.DataErrorInfo.Exception));
            }
            else
            {
                Anzeigen(new FacException(FacException.ExDetail.EingabeNichtKorrekt, e.ErrorText, e.DataErrorInfo.Exception));
            }
        }
    }
}
