/*
 * Pairs a value with a flag that turns true on any assignment, even of null or default.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
	/// <summary>
	/// Für Put-Parameter, die evtl nicht gesetzt werden sollen.
	/// </summary>
	public class OptionalerParameter<T>
	{
		public bool WertWurdeGesetzt { get; private set; }

		private T mWert;

		public T Wert
		{
			get { return mWert; }
			set
			{
				mWert = value;
				// Nothing in the class sets this back to false.
				WertWurdeGesetzt = true;
			}
		}
	}
}
