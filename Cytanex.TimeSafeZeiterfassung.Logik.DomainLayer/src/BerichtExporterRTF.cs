/*
 * Writes a report as RTF through the ActiveReports RtfExport, to a file path or to a stream, using
 * the exporter's default settings. Each overload creates its own exporter and casts the report to
 * SectionReport to reach its Document, so any other IBericht implementation throws
 * InvalidCastException.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte;
using GrapeCity.ActiveReports.Data;
using System.IO;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common;
using GrapeCity.ActiveReports.Export.Word.Section;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Exportroutine eines Berichts ins einfache RTF Format
    /// </summary>
    internal class BerichtExporterRTF : IBerichtExport
    {
        public void Export(IBericht pBericht, string pDateiname)
        {
            RtfExport export = new RtfExport();
            export.Export(((GrapeCity.ActiveReports.SectionReport)pBericht).Document, pDateiname);
        }

        /// <summary>
        /// This overload is for callers that supply their own output stream instead of a path.
        /// </summary>
        public void Export(IBericht pBericht, Stream pDaten)
        {
            RtfExport export = new RtfExport();
            export.Export(((GrapeCity.ActiveReports.SectionReport)pBericht).Document, pDaten);
        }
    }




}
