// Stand-in for Microsoft.Exchange.WebServices.Data.ExchangeVersion of the Exchange Web Services managed API.
namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// Server versions a service can be bound to; the settings store the name.
    /// </summary>
    public enum ExchangeVersion
    {
        Exchange2007_SP1,
        Exchange2010,
        Exchange2010_SP1,
        Exchange2010_SP2,
        Exchange2013,
        Exchange2013_SP1,
        Exchange2016,
    }
}
