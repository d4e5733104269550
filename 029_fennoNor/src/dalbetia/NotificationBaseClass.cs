namespace dalbetia
{
  public class NotificationBaseClass
  {
    public object CallerObject;

    public NotificationBaseClass()
    {
    }

    public NotificationBaseClass(object caller)
    {
      CallerObject = caller;
    }



    /// <summary>
    /// Uses a registered connection first. Otherwise, if the object itself implements
    /// dalbetia_interface, it is notified with a null CallerObject. Returns false when neither case
    /// applies.
    /// </summary>
    public static bool CallStandardNotification(object obj)
    {
      if (!NotificationObjectManager.FireNotification(obj))
      {
        var notificationObj = obj as dalbetia_interface;
        if (notificationObj != null)
        {
          fennoNor.garvotor_system.ThreadHelper.CallInvokeIfRequired(
            o => notificationObj.CallOnNotification(new NotificationBaseClass(null)),
            notificationObj);
          return true;
        }
      }
      else
        return true;
      return false;
    }


    delegate void FireNotificationDelegate(dalbetia_interface notificationObj);


    static void FireNotificationMainThread(dalbetia_interface notificationObj)
    {
      notificationObj.CallOnNotification(null);
    }


  }
}
