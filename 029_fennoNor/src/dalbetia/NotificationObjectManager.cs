/*
 * Maps each source object to one dalbetia_interface target and notifies that target on request.
 * The public static methods forward to a shared, replaceable instance, so connections made through
 * them live in one dictionary. Firing looks up the source, builds a NotificationBaseClass carrying
 * the source as CallerObject and hands the call to ThreadHelper.CallInvokeIfRequired. It returns
 * true when a target was found and false otherwise, which lets CallStandardNotification fall back
 * to other handling.
 */
using System.Collections.Generic;

namespace dalbetia
{
  public class NotificationObjectManager
  {
    delegate void FireNotificationDelegate(object sourceObject, dalbetia_interface notificationObj);

    /// <summary>
    /// Keys use the source's own Equals and GetHashCode, so sources that compare equal share one
    /// connection.
    /// </summary>
    Dictionary<object, dalbetia_interface> objectConnection = new Dictionary<object, dalbetia_interface>();

    public NotificationObjectManager()
    {
    }


    /// <summary>
    /// Created eagerly; the setter on _Instance lets callers swap in another manager, after which
    /// every static call uses that one.
    /// </summary>
    static NotificationObjectManager _instance = new NotificationObjectManager();

    public static NotificationObjectManager _Instance { get { return _instance; } set { _instance = value; } }

    void Clear()
    {
      objectConnection.Clear();
    }


    void InternalAddConnection(object sourceObject, dalbetia_interface targetObject)
    {
      // Removing an existing key first makes a second AddConnection for the same source replace
      // its target instead of throwing on Add.
      if (objectConnection.ContainsKey(sourceObject))
      {
        bool remove = objectConnection.Remove(sourceObject);
      }
      objectConnection.Add(sourceObject, targetObject);
    }

    void InternalRemoveConnection(object sourceObject)
    {
      if (objectConnection.ContainsKey(sourceObject))
      {
        bool remove = objectConnection.Remove(sourceObject);
      }
    }

    bool InternalFireNotification(object sourceObject)
    {
      dalbetia_interface notificationObj;
      if (objectConnection.TryGetValue(sourceObject, out notificationObj))
      {
        fennoNor.garvotor_system.ThreadHelper.CallInvokeIfRequired(
          o => notificationObj.CallOnNotification(new NotificationBaseClass(sourceObject)),
          sourceObject);
        return true;
      }
      return false;
    }

    void FireNotificationMainThread(object sourceObject, dalbetia_interface notificationObj)
    {
      notificationObj.CallOnNotification(new NotificationBaseClass(sourceObject));
    }

    /// <summary>
    /// Returns null when the source has no connection.
    /// </summary>
    object InternalGetNotificationTarget(object sourceObject)
    {
      dalbetia_interface notificationObj;
      if (objectConnection.TryGetValue(sourceObject, out notificationObj))
      {
        return notificationObj;
      }
      return null;
    }

    //
    //Call Statics
    //
    public static void AddConnection(object sourceObject, dalbetia_interface targetObject)
    {
      _Instance.InternalAddConnection(sourceObject, targetObject);
    }

    public static void RemoveConnection(object sourceObject)
    {
      _Instance.InternalRemoveConnection(sourceObject);
    }

    public static bool FireNotification(object sourceObject)
    {
      return _Instance.InternalFireNotification(sourceObject);
    }

    public static object GetNotificationTarget(object sourceObject)
    {
      return _Instance.InternalGetNotificationTarget(sourceObject);
    }

    /// <summary>
    /// Although an instance method, it acts on the shared _Instance rather than on this object.
    /// </summary>
    public bool FireNotification(object sourceObject, NotificationBaseClass inherited_NotificationClass)
    {
      return _Instance.InternalFireNotification(sourceObject, inherited_NotificationClass);
    }

    bool InternalFireNotification(object sourceObject, NotificationBaseClass inherited_NotificationClass)
    {
      dalbetia_interface notificationObj;
      if (objectConnection.TryGetValue(sourceObject, out notificationObj))
      {
        // The target receives a new NotificationBaseClass whose CallerObject is the passed
        // notification object, not that object itself.
        fennoNor.garvotor_system.ThreadHelper.CallInvokeIfRequired(
          o => notificationObj.CallOnNotification(new NotificationBaseClass(inherited_NotificationClass)),
          inherited_NotificationClass);
        return true;
      }
      return false;
    }
  }
}
