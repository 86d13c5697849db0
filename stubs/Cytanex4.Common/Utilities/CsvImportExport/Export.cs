// Stand-in for Cytanex4.Common.Utilities.CsvImportExport.Export of the maker's framework.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Cytanex4.Common.Utilities.CsvImportExport
{
    /// <summary>
    /// Writes a DataTable to a CSV file (separator ";", fields with separator, quote or line break quoted).
    /// </summary>
    public class Export
    {
        private readonly string mDateiname;

        public Export(string pDateiname)
        {
            mDateiname = pDateiname;
        }

        /// <summary>Writes the column names as first row.</summary>
        public bool UseTitleRow { get; set; }

        public string Separator { get; set; } = ";";

        public void WriteDataTable(DataTable pTabelle)
        {
            using (StreamWriter lWriter = new StreamWriter(mDateiname, false, Encoding.UTF8))
            {
                if (UseTitleRow)
                    lWriter.WriteLine(string.Join(Separator, pTabelle.Columns.Cast<DataColumn>().Select(c => Feld(c.ColumnName))));
                foreach (DataRow lZeile in pTabelle.Rows)
                    lWriter.WriteLine(string.Join(Separator, lZeile.ItemArray.Select(o => Feld(Convert.ToString(o, CultureInfo.CurrentCulture)))));
            }
        }

        private string Feld(string pWert)
        {
            if (pWert == null)
                return string.Empty;
            if (pWert.Contains(Separator) || pWert.Contains("\"") || pWert.Contains("\n") || pWert.Contains("\r"))
                return "\"" + pWert.Replace("\"", "\"\"") + "\"";
            return pWert;
        }
    }
}
