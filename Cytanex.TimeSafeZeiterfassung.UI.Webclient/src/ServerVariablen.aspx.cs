/*
 * An ASP.NET page whose load handler does nothing at all.
 */
using System;
using System.Web.UI;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class ServerVariablen : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
