namespace Cytanex.TimeSafeZeiterfassung.Common.Interfaces
{
    /// <summary>
    /// Ereignis für den Zugiff auf neu angelernte Geräte.
    /// </summary>
    public delegate void NeuesGerätEventHandler(IGeräteServer pQuelle, IGerät pGerät);
    /// <summary>
    /// Ereignis für den Zugiff auf empfangene Identifikationsereignisse.
    /// </summary>
    public delegate void IdentifikationGelesenEventHandler<GenerischerParameterTyp>(IIdentifikationsServer pQuelle, GenerischerParameterTyp pParameter);
}
