/*
 * Pairs a description with a list of point pairs and reads or writes both through the caldero
 * serialization tool, which calls DefineSerializationData in either direction. LoadData and
 * SaveData report failure as a false result plus a message.
 */
using System;
using System.Collections.Generic;

namespace zendaZa
{
    public class PointPairContainer : caldero.SerializationInterface
    {
        private string description = "";

        private List<PointPairTransform> pointList = new List<PointPairTransform>();

        public PointPairContainer(List<PointPairTransform> pointList, string description)
        {
            // The caller's list is kept as it is, not copied, so later changes to it are what gets
            // written.
            this.pointList = pointList;
            this.description = description;
        }

        public string Description
        {
            get { return description; }
        }

        #region SerializationInterface Members

        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // Reading and writing share this sequence, so version, description and list must stay
            // in this order.
            cb.HandleVersion(1);
            cb.AddString(ref description);
            cb.AddGenericObjectList(pointList);
        }

        #endregion SerializationInterface Members

        public bool LoadData(string filePath, out string mssg)
        {
            caldero.SerializationTool t = new caldero.SerializationTool();
            mssg = "";
            // Only a false result becomes a message here; there is no try block, so exceptions
            // from reading pass to the caller.
            if (!t.ReadFromFile(this, filePath, true, false))
            {
                mssg = "Could not read file " + filePath;
                return false;
            }

            return true;
        }

        public bool SaveData(string filePath, out string mssg)
        {
            caldero.SerializationTool t = new caldero.SerializationTool();
            mssg = "";
            try
            {
                // A false result and an exception both end in false with a message, and the text
                // differs between the two cases.
                if (!t.WriteToFile(this, filePath))
                {
                    mssg = "Datei konnte nicht gespeichert werden: " + filePath + "\nDefinition not saved!";
                    return false;
                }
            }
            catch (Exception ex)
            {
                mssg = ex.Message + "\nDefinition not saved!";
                return false;
            }
            return true;
        }
    }
}
