/*
 * Defines a no-op base client and three subclasses that turn FireResourceChangedEvent into a call:
 * to an overridable ResourceChanged, to a stored delegate given a stored user object, or to
 * NotifyResourceChanged on a held interface object.
 */
namespace dalbetia
{
  public class NotificationClientBase
  {
    public NotificationClientBase()
    {
    }


    public virtual void FireResourceChangedEvent()
    {
    }

  }

  public class NotificationClientCallback : NotificationClientBase
  {
    public NotificationClientCallback()
    {
    }


    public override void FireResourceChangedEvent()
    {
      ResourceChanged();
    }

    public virtual void ResourceChanged()
    {
    }
  }

  public class NotificationClientDelegate : NotificationClientBase
  {
    public delegate void CallResourceChanged(object userobj);

    public CallResourceChanged CallFunction;

    public object UserObject;

    public NotificationClientDelegate()
    {
    }


    public override void FireResourceChangedEvent()
    {
      ResourceChanged();
    }

    public virtual void ResourceChanged()
    {
      // CallFunction has to be assigned before firing; UserObject is passed to it unchanged.
      CallFunction(UserObject);
    }
  }

  public class NotificationClientInterface : NotificationClientBase
  {

    public NotificationClientInterfaceDefinition CallObject;

    public NotificationClientInterface()
    {
    }


    public override void FireResourceChangedEvent()
    {
      CallObject.NotifyResourceChanged();
    }
    
  }
}
