/*
 * Carries a report's balance values as strings in a struct, which is copied by value on each
 * assignment.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
    public struct DifferenzWerte
    {
        public string GleitzeitSaldo { get; set; }
        public string ZK3Saldo { get; set; }
        public string ZK4Saldo { get; set; }
        public string ZK5Saldo { get; set; }
        public string ZK6Saldo { get; set; }
        public string ZK7Saldo { get; set; }
        public string UrlaubsSaldo { get; set; }
        public string UrlaubsSaldo100Proz { get; set; }
        /// <summary>
        /// The internal setter lets only this assembly set the flag; other assemblies can only read
        /// it.
        /// </summary>
        public bool UrlaubsSaldo100ProzAnzeigen { get; internal set; }
    }


}
