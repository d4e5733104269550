/*
 * Pairs a property name with an untyped value; either constructor or the two properties fill the
 * same two fields, with no checks.
 */
namespace evlero
{
  public class MappingContainerAppointments
  {
    string propertyName;
    /// <summary>
    /// Held as object, so a value type is boxed and a reader must cast it back to the type it
    /// expects.
    /// </summary>
    object propertyValue;

    public MappingContainerAppointments()
    {
    }

    public MappingContainerAppointments(string propertyName, object propertyValue)
    {
      this.propertyName = propertyName;
      this.propertyValue = propertyValue;
    }

    public string _PropertyName
    {
      get
      {
        return propertyName;
      }

      set
      {
        propertyName = value;
      }
    }

    public object _PropertyValue
    {
      get
      {
        return propertyValue;
      }

      set
      {
        propertyValue = value;
      }
    }
  }
}
