using Infragistics.Win;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>
	/// So wird der Fokus in TabControls nicht mehr gezeigt.
	/// </summary>
	public class UltraTabControlOhneFokusRechteckDrawFilter : Infragistics.Win.IUIElementDrawFilter
	{
		// Der Zeitpunkt vor dem Zeichnen des Fokus wird 
		// abgefangen, damit kein Fokusrechteck gezeichnet wird
		public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			// Returning true reports the focus as drawn, so Infragistics skips its own focus
			// rectangle.
			return true;
		}

		// Auf diese Weise wird festgelegt, bei welcher Zeichnungsphase die DrawElement-Routine aufgerufen wird
		public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			// Only the focus phase is filtered, and all other drawing is unchanged.
			return Infragistics.Win.DrawPhase.BeforeDrawFocus;
		}
	}
}
