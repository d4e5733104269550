/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace dalbetia
{
  public class ObjectNotificationBaseClass
  {
    
    public ObjectNotificationBaseClass()
    {
    }


  }
}
