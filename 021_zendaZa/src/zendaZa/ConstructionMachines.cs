namespace zendaZa
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using global::caldero;
    using global::WelvaNix;
    using global::fenreNo;

    /// <summary>
    /// Rechenhelper für Maschinenberechnung
    /// </summary>
    public sealed class ConstructionMachines : SerializationInterface
    {
        private List<ConstructionMachine> machineList = new List<ConstructionMachine>();

        /// <summary>
        /// The path is fixed when the instance is built from the configuration folder plus a set
        /// file name.
        /// </summary>
        private string saveFilePath = Pfade._Instance._KonfigurationspfadMisc + "machines.group.bau";

        #region Singleton

        ConstructionMachines()
        {

        }

        private static ConstructionMachines instance = null;
        private readonly static object padlock = new object();

        /// <summary>
        /// Referenz auf Einzelmodul
        /// </summary>
        public static ConstructionMachines Instance
        {
            get
            {
                // The lock makes creation thread-safe, so concurrent first calls share one
                // instance.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new ConstructionMachines();
                    }
                    return instance;
                }
            }
        }

        #endregion Singleton

        /// <summary>
        /// alle Maschinen der Baustelle
        /// </summary>
        public ReadOnlyCollection<ConstructionMachine> MachineList => machineList.AsReadOnly();

        /// <summary>
        /// serialisierung definieren
        /// </summary>
        /// <param name="cb"></param>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // The version number is written before the list; on reading, the stored data is
            // expected to follow the same order.
            cb.HandleVersion(1);
            cb.AddGenericObjectList(machineList);
        }


        /// <summary>
        /// daten speichern
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            SerializationTool serializationTool = new SerializationTool();
            try
            {
                // The return value of WriteToFile is passed on, so this method returns false when
                // the write fails or an exception is thrown.
                bool erg = serializationTool.WriteToFile(this, saveFilePath);
                if (!erg)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageInterface.Instance.ShowMessageBox(ex.Message, "Datei schreiben", IconTypes.Warnung);
                return false;
            }
            return true;
        }

        /// <summary>
        /// daten laden
        /// </summary>
        /// <returns></returns>
        public bool LoadData()
        {
            // A missing file returns false and leaves the current list unchanged.
            if (File.Exists(saveFilePath))
            {
                bool err = false;

                SerializationTool serializationTool = new SerializationTool();
                // The reader's own result is passed back as it is, so what true means here depends
                // on ReadFromFile.
                err = serializationTool.ReadFromFile(this, saveFilePath, true, false);
                return err;
            }
            return false;
        }

        /// <summary>
        /// maschine der liste hinzufügen
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(ConstructionMachine item)
        {
            machineList.Add(item);
        }

        /// <summary>
        /// maschine löschen
        /// </summary>
        /// <param name="item"></param>
        public void DeleteItem(ConstructionMachine item)
        {
            // Removing an item that is not in the list is silently ignored.
            bool erg = machineList.Remove(item);
        }

        /// <summary>
        /// liste der maschinen mit selben arbeitstyp
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<ConstructionMachine> GetMachinesByType(ConstructionWorkTypes type)
        {
            // Returns a new list, so changing it does not alter the catalogue; if no machine
            // matches, the list is empty.
            List<ConstructionMachine> temp = new List<ConstructionMachine>();
            foreach (ConstructionMachine machine in machineList)
            {
                if (machine.ContainsWorkType(type))
                {
                    temp.Add(machine);
                }
            }
            return temp;
        }
    }
}
