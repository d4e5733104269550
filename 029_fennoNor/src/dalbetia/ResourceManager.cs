/*
 * Tracks a lock state for managed resource objects and can notify a connected target when that
 * state changes. The static ResourceManager forwards each call to one private
 * ResourceManagerImplementation, which keys entries by object identity. A resource connected to a
 * main resource has its state queries and lock changes act on the main entry. Locking and
 * releasing set the state and, when the entry has a notification connection, call
 * NotificationObjectManager.FireNotification with the entry's managed object.
 */
using System.Collections.Generic;

namespace dalbetia
{
  public static class ResourceManager
  {
    /// <summary>
    /// Created once per process; every static method below works on this one instance.
    /// </summary>
    static readonly ResourceManagerImplementation _instance = new ResourceManagerImplementation();

    public static void AddResource(garvotor_interface_managedResource resobj)
    {
      _instance.AddResource(resobj);
    }
    public static void AddResource(garvotor_interface_managedResource resobj, dalbetia_interface recallobj)
    {
      _instance.AddResource(resobj,recallobj);
    }

    public static void RemoveResource(garvotor_interface_managedResource resobj)
    {
      _instance.RemoveResource(resobj);
    }

    public static bool IsLocked(garvotor_interface_managedResource resobj)
    {
      return _instance.IsLocked(resobj);
    }

    /// <summary>
    /// Accepts any object: null, or an object that is not a managed resource, counts as not locked.
    /// </summary>
    public static bool CheckIsLocked(object obj)
    {
      if (obj != null)
      if (obj is garvotor_interface_managedResource)
      {
          garvotor_interface_managedResource resobj = (garvotor_interface_managedResource)obj;
          return _instance.IsLocked(resobj);
        }
      return false;
    }

    public static bool IsUnLocked(garvotor_interface_managedResource resobj)
    {
      return _instance.IsUnLocked(resobj);
    }

    public static void LockResource(garvotor_interface_managedResource resobj)
    {
       _instance.LockResource(resobj);
    }

    public static void ReleaseResource(garvotor_interface_managedResource resobj)
    {
      _instance.ReleaseResource(resobj);
    }

    public static void AddConnectedResource(garvotor_interface_managedResource mainresobj, garvotor_interface_managedResource connresobj)
    {
      _instance.AddConnectedRessource(mainresobj, connresobj);
    }


    public static void RegisterResourceRecall(garvotor_interface_managedResource resobj, dalbetia_interface recallobj)
    {
      _instance.RegisterResourceRecall(resobj,recallobj);
    }


    public class ResourceManagerImplementation
    {

      /// <summary>
      /// The ReferenceEqualityComparer keeps two distinct resource objects as separate keys even
      /// when their Equals calls them equal.
      /// </summary>
      Dictionary<garvotor_interface_managedResource, ManagedResourceEntry> Resources =
        new Dictionary<garvotor_interface_managedResource, ManagedResourceEntry>(new ReferenceEqualityComparer<object>());

      public ResourceManagerImplementation()
      {

      }

      /// <summary>
      /// Follows ConnectToMainObject one step only: if A is connected to B and B to C,
      /// GetMainEntry(A) returns B's entry, not C's. Unknown objects give null.
      /// </summary>
      public ManagedResourceEntryMain GetMainEntry(garvotor_interface_managedResource resobj)
      {
        if (Resources.ContainsKey(resobj))
        {
          ManagedResourceEntry resEntry = Resources[resobj];
          if (resEntry is ManagedResourceEntryMain)
          {
            ManagedResourceEntryMain mainEntry = (ManagedResourceEntryMain)resEntry;
            if (mainEntry.ConnectToMainObject == null)
            {
              return mainEntry;
            }
            else
              return mainEntry.ConnectToMainObject;
          }
        }
        return null;
      }

      /// <summary>
      /// A new object gets its freshly created entry; a known object goes through GetMainEntry's
      /// redirect, so the result may belong to another resource.
      /// </summary>
      public ManagedResourceEntryMain GetOrCreateMainEntry(garvotor_interface_managedResource resobj)
      {
        ManagedResourceEntryMain resEntry = null;
        if (!Resources.ContainsKey(resobj))
        {
          resEntry = CreateNewMainEntry(resobj);
          Resources.Add(resobj, resEntry);
        }
        else
        {
          resEntry = GetMainEntry(resobj);
        }
        return resEntry;
      }


      public void AddResource(garvotor_interface_managedResource resobj)
      {
        if (!Resources.ContainsKey(resobj))
        {
          ManagedResourceEntry resEntry = CreateNewMainEntry(resobj);
          Resources.Add(resobj, resEntry);
        }
      }

      /// <summary>
      /// A null recallobj still registers the resource but adds no connection.
      /// </summary>
      public void AddResource(garvotor_interface_managedResource resobj, dalbetia_interface recallobj)
      {
        ManagedResourceEntryMain resEntry = GetOrCreateMainEntry(resobj);
        if (recallobj != null)
        {
          resEntry.HasNotificationConnection = true;
          NotificationObjectManager.AddConnection(resobj, recallobj);
        }
      }

      public void RemoveResource(garvotor_interface_managedResource resobj)
      {
        // The lookup may redirect to a main entry, yet the dictionary removal below uses resobj,
        // so for a connected resource only its own entry is removed while the main entry stays.
        ManagedResourceEntryMain resEntry = GetMainEntry(resobj);
        if (resEntry != null)
        {
          if (resEntry.HasNotificationConnection)
          {
            NotificationObjectManager.RemoveConnection(resobj);
          }
          Resources.Remove(resobj);
        }
      }

      public bool IsLocked(garvotor_interface_managedResource resobj)
      {
        ManagedResourceEntryMain resEntry = GetMainEntry(resobj);
        if (resEntry != null)
        {
          return resEntry.IsLocked();
        }
        else
          return false;
      }


      /// <summary>
      /// Unknown objects count as unlocked, matching IsLocked returning false for them.
      /// </summary>
      public bool IsUnLocked(garvotor_interface_managedResource resobj)
      {
        ManagedResourceEntryMain resEntry = GetMainEntry(resobj);
        if (resEntry != null)
        {
          return resEntry.IsUnLocked();
        }
        else return true;
      }

      /// <summary>
      /// Locking an unknown object registers it first, so a lock never lacks an entry.
      /// </summary>
      public void LockResource(garvotor_interface_managedResource resobj)
      {
        ManagedResourceEntryMain resEntry = GetOrCreateMainEntry(resobj);
        resEntry.LockResource();
      }


      /// <summary>
      /// Releasing an unknown object does nothing and creates no entry.
      /// </summary>
      public void ReleaseResource(garvotor_interface_managedResource resobj)
      {
        ManagedResourceEntryMain resEntry = GetMainEntry(resobj);
        if (resEntry != null)
        {
          resEntry.ReleaseResource();
        }
      }


      /// <summary>
      /// Both objects get entries if missing; afterwards lock, release and state queries on
      /// connresobj act on mainresobj's entry. Because GetOrCreateMainEntry already follows one
      /// redirect, a connresobj that was connected earlier has its current main entry re-pointed
      /// instead of its own.
      /// </summary>
      public void AddConnectedRessource(garvotor_interface_managedResource mainresobj, garvotor_interface_managedResource connresobj)
      {
        ManagedResourceEntryMain mainentry = GetOrCreateMainEntry(mainresobj);
        ManagedResourceEntryMain connentry = GetOrCreateMainEntry(connresobj);
        connentry.ConnectToMainObject = mainentry;
      }


      public void RegisterResourceRecall(garvotor_interface_managedResource resobj, dalbetia_interface recallobj)
      {
        ManagedResourceEntryMain mainentry = GetMainEntry(resobj);
        if (mainentry != null)
        {
          mainentry.HasNotificationConnection = true;
          // The connection is keyed by the main entry's ManagedObject, so for a connected resobj
          // the recall target is tied to the main resource.
          NotificationObjectManager.AddConnection(mainentry.ManagedObject, recallobj);
        }
      }




      /// <summary>
      /// Virtual so a subclass can return a derived entry; the new entry starts Undefined with no
      /// notification connection.
      /// </summary>
      public virtual ManagedResourceEntryMain CreateNewMainEntry(garvotor_interface_managedResource resobj)
      {
        ManagedResourceEntryMain mainEntry = new ManagedResourceEntryMain();
        mainEntry.ManagedObject = resobj;
        return mainEntry;
      }



      public abstract class ManagedResourceEntry
      {


      }




      public class ManagedResourceEntryMain : ManagedResourceEntry
      {
        /// <summary>
        /// Undefined is the state before any lock or release; IsUnLocked treats it, like Released,
        /// as unlocked.
        /// </summary>
        public enum ResourceStateDef { Undefined, Released, Locked }

        public garvotor_interface_managedResource ManagedObject;

        public bool HasNotificationConnection;

        public ManagedResourceEntryMain ConnectToMainObject = null;
        
        public ResourceStateDef ResourceState = ResourceStateDef.Undefined;

        

        public ManagedResourceEntryMain()
        {
          
        }

        /// <summary>
        /// The state is set before the notification, so a target that queries it during the
        /// callback already sees Locked.
        /// </summary>
        public void LockResource()
        {
          ResourceState = ResourceStateDef.Locked;
          if (HasNotificationConnection)
          {
            if (NotificationObjectManager.FireNotification(ManagedObject))
            {
            }
          }
        }


        public void ReleaseResource()
        {
          ResourceState = ResourceStateDef.Released;
          if (HasNotificationConnection)
          {
            NotificationObjectManager.FireNotification(ManagedObject);
          }
        }

        public bool IsLocked()
        {
          if (ResourceState == ResourceStateDef.Locked)
            return true;
          return false;
        }


        public bool IsUnLocked()
        {
          if (ResourceState == ResourceStateDef.Locked)
            return false;
          return true;
        }


      }



      /// <summary>
      /// Compares by reference and uses the runtime identity hash, ignoring any Equals or
      /// GetHashCode override on the resource type.
      /// </summary>
      private sealed class ReferenceEqualityComparer<T> : IEqualityComparer<T>
          where T : class
      {
        public bool Equals(T left, T right)
        {
          return ReferenceEquals(left, right);
        }

        public int GetHashCode(T value)
        {
          return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(value);
        }
      }


    }


  }
}
