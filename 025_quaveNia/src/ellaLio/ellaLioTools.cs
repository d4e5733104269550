/*
 * Keeps the project's named pavement objects in one shared instance, keyed by name, and saves and
 * loads them as a single binary file in the project folder. addPavement creates or fetches an
 * entry and makes it the active pavement, which setLine3d then updates. Loading reads the file
 * through the same DefineSerializationData callback used for writing, then asks each pavement to
 * rebuild its linked data.
 */
using System;
using System.Collections.Generic;
using caldero;
using torvaRel;

using System.Linq;
using caltaBex;
namespace ellaLio
{
    public sealed class ellaLioTools : SerializationInterface
    {
        private static ellaLioTools _instance;
        private Dictionary<string, ellaLio> pavementDict = new Dictionary<string, ellaLio>();

        public CommonDataLineGroupInternal linegroup;
        public ellaLio actPavement;
        private ellaLioTools()
        {
        }

        /// <summary>
        /// Created on first access; the constructor is private, so this property is the only way to
        /// get an instance.
        /// </summary>
        public static ellaLioTools _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ellaLioTools();
                }
                return _instance;
            }
        }
        public List<ellaLio> PavementList
        {
            get
            {
                return pavementDict.Values.ToList<ellaLio>();
            }
        }

        public bool saveData(out string mssg)
        {
            mssg = "";
            try
            {
                // The file name is appended directly to ProjectPath, so that path must already end
                // with a separator.
                string datei = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + "planumName3d.bin";

                // A false result from the writer, like an exception, makes this method return
                // false.
                bool ret = new SerializationTool().WriteToFile(this, datei);
                if (!ret)
                    return false;
            }
            catch (Exception e)
            {
                mssg = e.Message;
                return false;
            }

            return true;
        }

        public void loadData()
        {
            string datei = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + "planumName3d.bin";

            bool ret = new SerializationTool().ReadFromFile(this, datei, true, false);

            foreach (var namePavement in pavementDict.Values)
            {

                namePavement.rebuildLinkedData();
            }
        }

        /// <summary>
        /// Serves both directions: when writing, the list is filled from the dictionary before
        /// AddGenericObjectList; when reading, the callback fills the list and the dictionary is
        /// rebuilt from it.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            List<ellaLio> plist = new List<ellaLio>();

            if (cb.IsWriteMode())
            {
                plist = pavementDict.Values.ToList<ellaLio>();
            }

            cb.AddGenericObjectList(plist);

            if (cb.IsReadMode())
            {
                try
                {
                    // A duplicate _Name makes Dictionary.Add throw; the empty catch ignores it, so
                    // the dictionary keeps only the pavements added before the duplicate.
                    reBuildDict(plist);
                }
                catch
                {
                }
            }
          
        }

        private void reBuildDict(List<ellaLio> saveList)
        {
            pavementDict.Clear();

            foreach (ellaLio pName in saveList)
            {
                pavementDict.Add(pName._Name, pName);
            }
        }

        /// <summary>
        /// actPavement is not reset, so it can still point at a removed pavement.
        /// </summary>
        public void delPavement(string name)
        {
            if(pavementDict.ContainsKey(name))
            pavementDict.Remove(name);
        }
        /// <summary>
        /// Returns the existing pavement when the name is already present instead of replacing it;
        /// either way the result becomes actPavement.
        /// </summary>
        public ellaLio addPavement(string name)
        {
            ellaLio newPName = null;
            if(!pavementDict.ContainsKey(name))
            {
             newPName = new ellaLio();
             
            newPName._Name = name;
            pavementDict.Add(name, newPName);
            }
            else
            {
                newPName = pavementDict[name];
            }
            actPavement = newPName;

            return newPName;
        }

        /// <summary>
        /// Does nothing until addPavement has set an active pavement.
        /// </summary>
        public void setLine3d(CommonDataLineGroupBase group, CommonDataNamedLine l3d)
        {
            if (actPavement != null)
            {

                actPavement.lineGroup = group;
                 actPavement.Line3D = l3d;
            }
        }

    }

}
