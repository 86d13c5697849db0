/*
 * Value type holding image settings as unsigned integers; a default instance has all values zero
 * and the flag false.
 */
namespace Cytanex.TimeSafeZeiterfassung.Common
{
  public struct OA99Einstellungen
  {
    public uint Contrast;

    public uint Brightness;

    public uint HUE;

    public uint Saturation;

    public uint Sharpness;

    public uint Gamma;

    public uint WBalance;

    public uint Exposure;

    public bool EinstellungenSindDefiniert;

  }
}
