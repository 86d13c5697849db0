namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation
{
    using System;

    /// <summary>
    /// A device that identifies a person (badge reader, fingerprint reader).
    /// </summary>
    public interface IIdentifikationsGerät : IDisposable
    {
        string Typ { get; }

        bool LeserAngeschlossen { get; }

        /// <summary>Waits up to pTimeout ms for a badge or finger; true when pID holds one.</summary>
        bool LiefereIdentifikationsMerkmal(int pTimeout, out object pID);
    }
}
