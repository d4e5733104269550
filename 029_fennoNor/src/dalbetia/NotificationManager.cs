/*
 * Keeps one NotificationResource per key in a dictionary, reachable through a lazily created
 * shared instance. RegisterResource has to run for a key before RegisterClient can attach a client
 * to it; GetResource only looks up and returns null for unknown keys.
 */
using System.Collections.Generic;

namespace dalbetia
{
  public class NotificationManager
  {
    static NotificationManager _instance;

    Dictionary<object, NotificationResource> ResourceList = new Dictionary<object, NotificationResource>();

    public NotificationManager()
    {
    }

    public static NotificationManager _Instance
    {
      get
      {
        if (_instance == null)
          _instance = new NotificationManager();
        return _instance;
      }
    }


    /// <summary>
    /// A second call with an equal key returns the resource already stored instead of adding a
    /// duplicate.
    /// </summary>
    public NotificationResource RegisterResource(object key)
    {
      NotificationResource resObj = null;
      if (!ResourceList.ContainsKey(key))
      {
        resObj = new NotificationResource(key);
        ResourceList.Add(key, resObj);
      }
      else
      {
        resObj = ResourceList[key];
      }
      return resObj;
    }

    /// <summary>
    /// The returned resource has no key and is not put into ResourceList, so GetResource cannot
    /// find it.
    /// </summary>
    public NotificationResource CreateAnonymousResource()
    {
      return new NotificationResource();
    }





    public void RegisterClient(NotificationClientInterfaceDefinition callobj, object key)
    {
      NotificationResource resObj = GetResource(key);
      if (resObj != null)
      {
        resObj.RegisterClient(callobj);
      }
      else
      {
        // Reached when the key was never passed to RegisterResource; the client is then not
        // registered anywhere.
        System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show("notification ohne ressource gefunden");
      }
    }


    public NotificationResource GetResource(object key)
    {
      NotificationResource resObj = null;
      if (ResourceList.ContainsKey(key))
      {
        resObj = ResourceList[key];
      }
      return resObj;
    }
  }
}
