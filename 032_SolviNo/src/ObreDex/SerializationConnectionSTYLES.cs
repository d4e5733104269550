/*
 * Connects the style catalogue (StyleManagement._Instance) to the serialization stream. Version 2
 * embeds the whole catalogue in the stream. Version 1 stores only an external file location. When
 * that location is valid, writing saves the catalogue to the file and reading replaces the
 * singleton with one loaded from it.
 */
using System.Windows.Forms;
using caldero;

namespace ObreDex
{
    public class SerializationConnectionSTYLES : SerializationInterface
    {

        #region Serialization of Connection 
        public SerializationConnectionSTYLES() { }
        #endregion

        /// <summary>
        /// Writes the whole singleton to the location's complete file name. The boolean result is
        /// kept in a local only.
        /// </summary>
        private static void SaveToExternalFile(zalsaRio.locationManager.LocationExternalFile externalFilePath)
        {
            {

                SerializationTool tool = new SerializationTool();
                bool worked = tool.WriteToFile(StyleManagement._Instance, externalFilePath.GetFileNameComplete());
            }
        }

        /// <summary>
        /// Any exception while loading is caught and discarded, leaving the fresh, cleared instance
        /// as the catalogue.
        /// </summary>
        private static void LoadFromExternalFile(zalsaRio.locationManager.LocationExternalFile externalFilePath)
        {
            try
            {
                // Installs an empty instance and clears it before reading, so nothing from the
                // previous catalogue survives into the loaded one.
                StyleManagement.SetInstance(new StyleManagement());     //extra! erst eine leere Instanz erhalten, bevor geladen wird
                StyleManagement._Instance.ClearAllData();               //extra! erst alles löschen

                SerializationTool tool = new SerializationTool();
                bool b = tool.ReadFromFile(StyleManagement._Instance, externalFilePath.GetFileNameComplete(), true, false);
            }
            catch { }
        }

        #region SERIALIZATION AND CONNECTION TO COMPLETE DATA
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // In version 2 the catalogue travels inside the stream as a nullable object.
            if (cb.SerializationVersion == 2)
            {
                StyleManagement managementData = cb.AddObjectNullable<StyleManagement>(StyleManagement._Instance);
            }
            else if (cb.SerializationVersion == 1)
            {
                //Two variants are possible
                //1. load and save settings from external file. therefore set a flag.
                //2. load and save settings from serialization file.

                zalsaRio.locationManager.LocationExternalFile externalFilePath = new zalsaRio.locationManager.LocationExternalFile();
                // The location object is passed to the callback before HasValidData is checked, so
                // that check sees the location after the callback has processed it.
                SerializationInterface interfaceToPath = cb.AddObject(externalFilePath);

                //Variante 1
                if (externalFilePath.HasValidData())
                {
                    // The mode of the current tool decides the direction. Any other mode does
                    // nothing.
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        //save all settings to external file        
                        SaveToExternalFile(externalFilePath);
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        LoadFromExternalFile(externalFilePath);
                    }
                }
            }
            else { return; }

        }
        #endregion
    }
}
