/*
 * Editor delegate types and an alignment enum; StationSelectionEventHandler alone returns a value,
 * an IAxisStation.
 */
namespace talneRa
{
  public delegate void ActivationEventHandler(bool activate);

  public enum EditorAlignment
  {
    right,
    left
  }

  public delegate void HeightEventHandler(int height);

  public delegate void StationEventHandler();

  public delegate solsaBex.IAxisStation StationSelectionEventHandler();
}
