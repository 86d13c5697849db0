/*
 * Provides the PanelEinstellungen part of the partial class with one static logger, created once
 * for the type that reflection reports as declaring it.
 */
#pragma warning disable CheckNamespace
#pragma warning disable CS1591 // XML Kommentare

using System.Reflection;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	public partial class PanelEinstellungen : PanelBasis
	{
		static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
	}
}
#pragma warning restore CheckNamespace
#pragma warning restore CS1591 // XML Kommentare
