/*
 * Holds one boolean setting, false until a caller sets it through the read-write property.
 */
namespace evlero
{
  public class DataContainerSettings
  {
    public DataContainerSettings()
    {
    }

    bool importantMessage;
    public bool _ImportantMessage
    {
      get
      {
        return importantMessage;
      }

      set
      {
        importantMessage = value;
      }
    }
  }
}
