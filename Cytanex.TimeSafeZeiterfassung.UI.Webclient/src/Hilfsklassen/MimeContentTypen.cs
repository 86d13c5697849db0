/*
 * Maps a file name to the MIME type sent with a download, chosen only by its extension.
 */
using System;
using System.IO;

namespace Cytanex.EAP.Client
{
    /// <summary>
    /// Content type of a file by its extension, for sending files to the browser.
    /// </summary>
    public static class MimeContentTypen
    {
        public static string LiefereMimeTyp(string pDateiname)
        {
            // A null name and a name without an extension both become an empty string and fall to
            // the default. Lowering the extension makes the match case-insensitive, so Bericht.PDF
            // gives application/pdf.
            switch ((Path.GetExtension(pDateiname ?? "") ?? "").ToLowerInvariant())
            {
                case ".pdf": return "application/pdf";
                case ".rtf": return "application/rtf";
                case ".csv": return "text/csv";
                case ".txt": return "text/plain";
                case ".xml": return "text/xml";
                case ".htm":
                case ".html": return "text/html";
                case ".json": return "application/json";
                case ".xls": return "application/vnd.ms-excel";
                case ".xlsx": return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                case ".doc": return "application/msword";
                case ".docx": return "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                case ".zip": return "application/zip";
                case ".png": return "image/png";
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                case ".bmp": return "image/bmp";
                // Any extension not listed is served as generic binary data.
                default: return "application/octet-stream";
            }
        }
    }
}
