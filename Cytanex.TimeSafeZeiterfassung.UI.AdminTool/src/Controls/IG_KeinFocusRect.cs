/*
 * A draw filter that hides focus rectangles: it asks only for the phase before the focus is drawn
 * and returns true, which marks that drawing as handled.
 */
using Infragistics.Win;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls
{
    public class IG_KeinFocusRect : IUIElementDrawFilter
    {
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            return true;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.BeforeDrawFocus;
        }
    }
}
