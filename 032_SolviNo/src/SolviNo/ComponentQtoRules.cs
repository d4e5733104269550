/*
 * Keeps one shared, lazily created list of component QTO rules that is serialized, edited through
 * AddRule and DeleteRule, and can be rolled back for undo/redo. CreateBackup snapshots a copy of
 * each rule keyed by its GUID and resets the log of added and deleted rules. AddRule and
 * DeleteRule then append to that log. RestoreBackup uses the snapshot and the log together: it
 * drops rules added since the snapshot, copies snapshot data back onto the surviving objects,
 * re-adds deleted ones and sorts. Without a prior CreateBackup, RestoreBackup does nothing and
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using ralvelin;
using caldero;
using WelvaNix;

namespace solvino
{
    /// <summary>
    /// Pairs a rule object with whether it was added or deleted after the last snapshot, so
    /// RestoreBackup knows whether to remove it or put it back.
    /// </summary>
    public class RuleForBackup
    {
        public ComponentQtoRule originalObject;
        public Backupstates Backupstate = Backupstates.undefined;
    }

    public sealed class ComponentQtoRules : SerializationInterface
    {
        #region Attribute

        //Rule-Liste
        List<ComponentQtoRule> ruleList = new List<ComponentQtoRule>();

        public event Action<ComponentQtoRule> RuleAdded;
        public event Action<ComponentQtoRule> RuleRemoving;
        public bool isLoaded = false;

        //Backup, wird solange Undo/Redo-Handling ausgeführt ist genutzt
        private Dictionary<Guid, ComponentQtoRule> ruleListClone;
        /// <summary>
        /// Log of adds and deletes since the last CreateBackup; null means none have been recorded
        /// yet.
        /// </summary>
        private List<RuleForBackup> ruleListDeletedAndNew;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Instances are only created through _Instance.
        /// </summary>
        private ComponentQtoRules() { } //Singleton

        #endregion

        #region Backup-Funktionen

        public void CreateBackup()
        {
            // Starts a fresh log, so only changes made after this snapshot are undone.
            ruleListDeletedAndNew = null;
            ruleListClone = new Dictionary<Guid, ComponentQtoRule>();
            List<ComponentQtoRule> noList = new List<ComponentQtoRule>();

            foreach (ComponentQtoRule element in ruleList)
            {
                //prüfen ob die Guid doppelt vorkommt - dann sind die Daten fehlerhaft und eine Wiederherstellung würde die Daten ebenfalls defekt machen - darum vorher Fehler beheben.
                if (ruleListClone.ContainsKey(element.GetID().GetGUID()))
                {
                    // A second rule with an already seen GUID is not snapshotted and is collected
                    // for removal after the loop, because removing it inside the foreach would
                    // invalidate the enumerator.
                    noList.Add(element);
                    continue;
                }
                // A copy is stored, so later edits to the live rule leave the snapshot unchanged.
                ruleListClone.Add(element.GetID().GetGUID(), element.CreateCopy());
            }
            //Entfernen ungültiger Daten, dadurch sind Streams identisch über alle Mitglieder
            foreach (ComponentQtoRule element in noList)
            { bool b = ruleList.Remove(element); }
        }

        public bool RestoreBackup()
        {
            if (ruleListClone == null)
                return false;

            if(ruleListDeletedAndNew is not null)
            {
                foreach (RuleForBackup element in ruleListDeletedAndNew)
                {
                    if(element.Backupstate == Backupstates.newObject)
                    {
                        // Rules added after the snapshot are taken out first, so the copy-back
                        // loop below never sees them.
                        bool b = ruleList.Remove(element.originalObject);
                    }
                }
            }
                
            // Snapshot data is copied onto the existing live objects instead of replacing them, so
            // references held elsewhere stay valid.
            if (ruleListClone.Values.Count>0) //zum Wiederherstellen
            {
                foreach (ComponentQtoRule item in ruleList)
                {
                    if (ruleListClone.ContainsKey(item.GetID().GetGUID()))
                        ruleListClone[item.GetID().GetGUID()].CopyData(item);
                }
            }

            if (ruleListDeletedAndNew is not null)
            {
                foreach (RuleForBackup element in ruleListDeletedAndNew)
                {
                    // Only deleted rules that existed at snapshot time come back; a rule added and
                    // then deleted after the snapshot has no snapshot entry and stays gone.
                    if (element.Backupstate == Backupstates.deleted && ruleListClone.ContainsKey(element.originalObject.GetID().GetGUID()))
                    {
                        ruleListClone[element.originalObject.GetID().GetGUID()].CopyData(element.originalObject);
                        ruleList.Add(element.originalObject);
                    }
                }
            }
            // Re-added rules were appended at the end, so sorting restores the order defined by
            // the rules' own comparison.
            ruleList.Sort();
            return true;
        }

        private void RegisterNewOrDeleted(ComponentQtoRule editedRule, bool isNew)
        {
            if (ruleListDeletedAndNew is null)
                ruleListDeletedAndNew = new List<RuleForBackup>();
            Backupstates newStates = Backupstates.deleted;
            if (isNew)
                newStates = Backupstates.newObject;
            RuleForBackup backupEntry = new RuleForBackup()
            {
                originalObject = editedRule,
                Backupstate = newStates
            };
            ruleListDeletedAndNew.Add(backupEntry);
        }

        #endregion

        #region Eigenschaften

        public ReadOnlyCollection<ComponentQtoRule> RuleList
        {
            // Returns a read-only wrapper over the live list, so callers see later changes but
            // cannot modify it.
            get { return ruleList.AsReadOnly(); }
        }

        /// <summary>
        /// Empties the list without logging deletes or raising RuleRemoving.
        /// </summary>
        public void ClearAllData()
        {
            ruleList.Clear();
        }

        #endregion

        #region Singleton

        /// <summary>
        /// Evaluated once when the type is initialized, from the configured misc folder.
        /// </summary>
        public static string systemPath = Pfade._Instance._KonfigurationspfadMisc + @"\ComponentQtoRuleData.xml";
        public static string projPath = "";

        private static ComponentQtoRules _instance = null;

        //Singleton für den Zugriff auf die Daten
        public static ComponentQtoRules _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ComponentQtoRules();
                }
                return _instance;
            }
        }

        #endregion

        #region Serialisierung

        /// <summary>
        /// Serves both reading and writing; in read mode the list is cleared first, so loading
        /// replaces the rules instead of appending to them.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.IsReadMode())
            {
                ruleList.Clear();
            }
            // Entries that failed to load may come back as null; walking backwards lets RemoveAt
            // work without skipping the next index.
            cb.AddGenericObjectList(ruleList);
            //Remove null, if an error occured while loading
            for (int i = ruleList.Count - 1; i > -1; i--)
            {
                if (ruleList[i] == null)
                {
                    ruleList.RemoveAt(i);
                }
            }
        }

        #endregion

        #region Regelmanagement

        /// <summary>
        /// The delete is logged and RuleRemoving fires while the rule is still in the list; the
        /// method returns true even if the rule was not present.
        /// </summary>
        public bool DeleteRule(ComponentQtoRule delRule)
        {
            RegisterNewOrDeleted(delRule, false);
            if(RuleRemoving is not null)
                RuleRemoving(delRule);
            ruleList.Remove(delRule);
            return true;
        }
        /// <summary>
        /// A null rule is rejected; otherwise the add is logged and RuleAdded fires after the rule
        /// is in the list.
        /// </summary>
        public bool AddRule(ComponentQtoRule newRule)
        {
            if (newRule == null)
                return false;
            RegisterNewOrDeleted(newRule, true);

            ruleList.Add(newRule);
            if (RuleAdded is not null)
                RuleAdded(newRule);
            return true;
        }
        /// <summary>
        /// Linear search on each rule's Guid property; Guid.Empty and null entries never match.
        /// </summary>
        public ComponentQtoRule GetRuleByID(Guid typeID)
        {
            if (typeID == Guid.Empty)
                return null;
            foreach (ComponentQtoRule item in ruleList)
            {
                if (item is null) continue;
                if (item.Guid.Equals(typeID))
                    return item;
            }
            return null;
        }
        #endregion
    }

}
