/*
 * Renders a report to PDF in memory and opens it in a MudBlazor dialog, handing the file over as a
 * base64 data URL so the dialog can display it without a separate download.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BerichtPDF.PDFDialog;

namespace TSZ.UI.Blazor8.Logik;

public static class BerichtAnzeige
{
    public static async Task ZeigeBerichtAlsDialog(IBericht pBericht, IDialogService pDialogService)
    {
        // A null report is ignored and no dialog opens.
        if (pBericht == null)
        {
            return;
        }

        var lExporter = FacBerichte.PDFExporter();
        string lPDFStr;
        using (MemoryStream lMemoryStream = new MemoryStream())
        {
            lExporter.Export(pBericht, lMemoryStream);
            var lPDF = lMemoryStream.ToArray();
            // Base64 adds a third to the size: a 300,000-byte PDF becomes a 400,000-character
            // string before the prefix is added.
            lPDFStr = Convert.ToBase64String(lPDF);
            lPDFStr = "data:application/pdf;base64," + lPDFStr;
        }

        var lDialogParameters = new DialogParameters();
        lDialogParameters.Add(nameof(PDFDialog.PDFAlsBase64), lPDFStr);
        lDialogParameters.Add(nameof(PDFDialog.PDFAnzeigen), true);
        // Clicking outside the dialog does not close it.
        var lDialogOptions = new DialogOptions { BackdropClick = false };

        var lDialog = await pDialogService.ShowAsync<PDFDialog>("", lDialogParameters, lDialogOptions);
    }
}
