/*
 * Defines the light colour palette and the default font of the UI by setting the theme's
 * properties in the constructor. Palette values not set here, and all other palettes, keep
 * MudBlazor's defaults.
 */
using MudBlazor;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Farben und Schrift der Oberfläche.
    /// </summary>
    public class TSZMudTheme : MudTheme
    {
        public TSZMudTheme()
        {
            // Primary and app bar share one colour, so the top bar matches primary buttons.
            PaletteLight = new PaletteLight
            {
                Primary = "#1e5aa0",
                Secondary = "#5a6e82",
                AppbarBackground = "#1e5aa0",
                DrawerBackground = "#f5f7fa",
                Success = "#2e7d32",
                Error = "#c62828"
            };
            // The browser uses the first installed font in the list. The size in rem scales with
            // the root font size.
            Typography = new Typography
            {
                Default = new DefaultTypography { FontFamily = new[] { "Segoe UI", "Roboto", "Helvetica", "Arial", "sans-serif" }, FontSize = ".875rem" }
            };
        }
    }
}
