/*
 * Keeps a list of snapshot copies of evleRo._Instance and writes or reads that list through the
 * caldero serialization tool. saveButtonClick appends a copy stamped with the current time.
 * loadLastButtonClick makes a copy of the newest snapshot the live instance, rebuilds its
 * dictionary, and puts back a copy of the prior instance if that throws. DefineSerializationData
 * registers the list, which saveData and loadData depend on.
 */
namespace evlero
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public class SiteManagementSaves: caldero.SerializationInterface
  {
    /// <summary>
    /// Savelist
    /// </summary>
    private List<evleRo> saveList = new List<evleRo>();

    public SiteManagementSaves()
    {
    }

    #region ISerializationInterface-Implementierung
    public virtual void DefineSerializationData(caldero.SerializationCallback cb)
    {
      cb.HandleVersion(1);

      #region HubuData
      // Only version 1 adds the snapshot list; any other SerializationVersion leaves it out.
      if (cb.SerializationVersion == 1)
      {
        // HuBu-Daten
        cb.AddGenericObjectList(this.saveList);
      }
      #endregion


    }
    #endregion

    #region Public methods to hadle mainSite
    /// <summary>
    /// SiteManagementSaves.saveData : save the list of saved instances
    /// </summary>
    /// <param name="savePath"></param>
    /// <returns></returns>
    public bool saveData(string savePath)
    {
      // Datei persistent soichern
      var tool = new caldero.SerializationTool();

      return tool.WriteToFile(this, savePath);
    }

      /// <summary>
      /// SiteManagementSaves.loadData
      /// </summary>
      /// <param name="loadPath"></param>
      /// <returns></returns>
    public bool loadData(string loadPath)
    {
      var tool = new caldero.SerializationTool();

      // Projektdaten laden
      return (tool.ReadFromFile(this, loadPath, true, false));
    }


    public void saveButtonClick()
    {
      // _IsCopy is raised just for the createCopy call and cleared right after it.
      evleRo._Instance._IsCopy = true;
      var savedSiteManagement = evleRo._Instance.createCopy();
      evleRo._Instance._IsCopy = false;
      savedSiteManagement._TimeOfSave = DateTime.Now;
      // The list grows with each click; nothing here removes old snapshots.
      this.saveList.Add(savedSiteManagement);
    }

    public void loadLastButtonClick()
    {
      // With no snapshots the method returns without changing anything.
      if (this.saveList.Count != 0)
      {
        // Last() yields the most recently appended snapshot, since saveButtonClick adds at the
        // end.
        var siteManagement = this.saveList.Last();
        evleRo._Instance._IsCopy = true;
        var temp = evleRo._Instance.createCopy();
        evleRo._Instance._IsCopy = true;
        try
        {
          evleRo._Instance = new evleRo( );
          evleRo._Instance.IsDataRestore = true;
          // The snapshot's createCopy result becomes the live instance before its dictionary is
          // rebuilt from the site list.
          evleRo._Instance = siteManagement.createCopy();
          evleRo._Instance.fillMainSitemanagementDictionaryOutOfSiteList();
          evleRo._Instance.IsDataRestore = false;
        }
        catch (Exception)
        {
          // On failure the copy taken before the swap becomes the live instance again, and the
          // exception is rethrown to the caller.
          evleRo._Instance = temp;
          throw;
        }
      }
    }

  }
  #endregion
}
