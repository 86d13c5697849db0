using System.Diagnostics;
using System.Xml.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
  /// <summary>Beschreibt eine Zeit von - bis</summary>
  [DebuggerDisplay("{_Von}-{_Bis}")]
  public class Zeitbereich
  {
    private int mVon;

    private int mBis;

    /// <summary>
    /// Zeit, als Int serialisierbar
    /// </summary>
    public int IntVon
    {
      get { return mVon; }
      set { mVon = value; }
    }

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string _Von
    {
      // Formats with seconds and parses back with seconds. Keep both sides matched so a value
      // round-trips unchanged through the string properties.
      get { return KonvertierFunktionen.MinutenToString(IntVon, mitSekunden: true); }
      set { IntVon = KonvertierFunktionen.MinutenFromString(value, true); }
    }

    /// <summary>
    /// Zeit, als Int serialisierbar
    /// </summary>
    public int IntBis
    {
      get { return mBis; }
      set { mBis = value; }
    }

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string _Bis
    {
      get { return KonvertierFunktionen.MinutenToString(IntBis, mitSekunden: true); }
      set { IntBis = KonvertierFunktionen.MinutenFromString(value, true); }
    }

    /// <summary>    
    /// Eigene Konsistenzprüfung, ob der Bereich gültig ist.
    /// </summary>    
    public bool IstOK()
    {
      // A zero-length range (from equals to) counts as valid; only to earlier than from fails.
      return mBis >= mVon;
    }

    /// <summary>
    /// Negative when IstOK() is false. For example, from 600 to 540 gives -60.
    /// </summary>
    public int Dauer => this.IntBis - this.IntVon;
  }
}
