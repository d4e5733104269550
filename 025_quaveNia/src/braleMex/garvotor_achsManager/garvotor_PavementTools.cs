/*
 * Keeps the named pavements of the current project in one shared instance and stores them in a
 * file in the project folder. Pavements live in a dictionary keyed by their _Name: addPavement and
 * delPavement change it, and PavementList hands out copies of its values. saveData and loadData
 * pass the instance to a SerializationTool, which calls DefineSerializationData in write or read
 * mode. On read, the loaded list replaces the dictionary contents, and actPavement follows the
 * last name passed to addPavement.
 */
#region Imports

using caldero;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace braleMex.garvotor_achsManager
{
    public sealed class garvotor_PavementTools : SerializationInterface
    {
        #region Variables, Properties, and Constructors

        private static garvotor_PavementTools _instance = null;
        /// <summary>
        /// Appended directly to ProjectPath with no separator, so a path of projects/A/ gives
        /// projects/A/_pavement.xml. The path must end in a separator for the file to land inside
        /// the folder.
        /// </summary>
        public static string pavmentFileName = "_pavement.xml";
        public torvaRel.CommonDataLineGroupInternal linegroup;
        public calculationTypes calculationType;
        public garvotor_Pavement actPavement;
        Dictionary<string, garvotor_Pavement> pavementDict = new Dictionary<string, garvotor_Pavement>();

        private garvotor_PavementTools()
        {
        }

        /// <summary>
        /// Created on first access; the private constructor keeps outside code from making another
        /// instance.
        /// </summary>
        public static garvotor_PavementTools _Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new garvotor_PavementTools();
                return _instance;
            }
        }
        #endregion

        public List<garvotor_Pavement> PavementList
        {
            // Returns a new list on each call. Adding to or removing from it leaves the dictionary
            // unchanged, though the pavement objects themselves are shared.
            get { return pavementDict.Values.ToList();}
        }

        #region save and load
        /// <summary>
        /// Returns false with the exception text in mssg, or with a message when WriteToFile
        /// reports a failed write.
        /// </summary>
        public bool saveData(out String mssg)
        {
            mssg = "";
            try
            {
                string filename = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + pavmentFileName;

                SerializationTool xst = new SerializationTool();
                bool ok1 = xst.WriteToFile(this, filename);
                if (!ok1)
                {
                    mssg = "Datei konnte nicht gespeichert werden: " + filename;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while reaching the current project, ends in
                // false with its message.
                mssg = ex.Message;
                return false;
            }

            return true;
        }

        public void loadData()
        {
            string filename = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + pavmentFileName;

            SerializationTool xst = new SerializationTool();
            // Reading calls back into DefineSerializationData, which rebuilds the dictionary from
            // the file contents.
            bool ok = xst.ReadFromFile(this, filename, true, false);


        }

        #endregion save and load

        #region serialization
        public void DefineSerializationData(SerializationCallback cb)
        {
            // HandleVersion has to be executed as first method call !!!
            cb.HandleVersion(1);

            // In write mode the list is filled from the dictionary; in read mode it starts empty,
            // and after AddGenericObjectList it is the source that reBuildDict reads.
            List<garvotor_Pavement> saveList = new List<garvotor_Pavement>();
            if (cb.IsWriteMode())
                saveList = pavementDict.Values.ToList();
           

            cb.AddGenericObjectList(saveList);

            if (cb.IsReadMode())
            {
                // also after all read: cause we need references build up ...
                try
                {
                    // A duplicate or null _Name makes Dictionary.Add throw. The empty catch then
                    // leaves only the pavements added before that entry.
                    reBuildDict(saveList);
                }
                catch
                {
                }
            }
        }

        
        private void reBuildDict(List<garvotor_Pavement> saveList)
        {
            pavementDict.Clear();
            foreach (garvotor_Pavement pav in saveList)
            {
                pavementDict.Add(pav._Name, pav);
            }
        }

        #endregion serialization

        /// <summary>
        /// Does nothing for an unknown name. actPavement keeps its reference even if that pavement
        /// is removed.
        /// </summary>
        public void delPavement(string name)
        {
            if (pavementDict.ContainsKey(name))
            {
                pavementDict.Remove(name);
            }
        }

        /// <summary>
        /// Returns the pavement with this name, creating and registering it only when absent, and
        /// makes it actPavement either way. A second call with the same name returns the same
        /// object, while a null name makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public garvotor_Pavement addPavement(string name)
        {
            garvotor_Pavement pav = null;
            if (!pavementDict.ContainsKey(name))
            {
                pav = new garvotor_Pavement();
                pav._Name = name;
                pavementDict.Add(name, pav);
            }
            else
                pav = pavementDict[name];

            this.actPavement = pav;

            return pav;

        }
    }
}
