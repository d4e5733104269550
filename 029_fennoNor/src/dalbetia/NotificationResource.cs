/*
 * Holds a key and a list of notification clients, and fires FireResourceChangedEvent on each
 * client in list order. Every RegisterClient overload clears the list before adding, so after any
 * of them the list holds exactly that one client. The delegate and interface overloads wrap their
 * argument in the matching NotificationClientBase subclass.
 */
using System.Collections.Generic;

namespace dalbetia
{
  public class NotificationResource
  {
    public object Key;

    public List<NotificationClientBase> ListOfClients = new List<NotificationClientBase>();

    public NotificationResource()
    {
    }

    public NotificationResource(object key)
    {
      this.Key = key;
    }

    public void ClearClients()
    {
      ListOfClients.Clear();
    }

    public void RegisterClient(NotificationClientBase client)
    {
      ListOfClients.Clear();
      ListOfClients.Add(client);
    }

    public void RegisterClient(NotificationClientDelegate.CallResourceChanged function, object userobj)
    {
      NotificationClientDelegate resObj = new NotificationClientDelegate();
      resObj.CallFunction = function;
      resObj.UserObject = userobj;
      ListOfClients.Clear();
      ListOfClients.Add(resObj);
    }

    public void RegisterClient(NotificationClientInterfaceDefinition callobj)
    {
      NotificationClientInterface resObj = new NotificationClientInterface();
      resObj.CallObject = callobj;
      ListOfClients.Clear();
      ListOfClients.Add(resObj);
    }



    /// <summary>
    /// With an empty list nothing is called.
    /// </summary>
    public void FireResourceChangedEvent()
    {
      foreach (NotificationClientBase client in ListOfClients)
      {
        client.FireResourceChangedEvent();
      }
    }

  }


}
