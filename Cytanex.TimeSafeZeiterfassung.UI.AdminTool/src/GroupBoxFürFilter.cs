using Infragistics.Win.Misc;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Filter frame with no title and an even 5-unit inner margin, so filter controls sit close to
    /// the border.
    /// </summary>
    internal class GroupBoxFürFilter : UltraGroupBox
    {
        protected override void OnEndInit()
        {
            // The base call comes first, so the values set below override whatever the designer
            // loaded during initialization.
            base.OnEndInit();

            // Wir möchten keinen Titel anzeigen
            Text = string.Empty;

            // Und den inneren Rand rundherum etwas verkleinern
            ContentPadding.Reset();
            ContentPadding.Top = 5;
            ContentPadding.Left = 5;
            ContentPadding.Right = 5;
            ContentPadding.Bottom = 5;
        }
    }
}
