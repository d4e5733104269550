/*
 * Stores a LocationExternalFile and, when it is serialized itself, writes the whole
 * SerializationContainer to that external file or reads it back. Saving creates a missing
 * directory or deletes an existing file first, then writes and reports the result. Loading clears
 * all container data first, then reads. On success it calls AfterLoadData, and it reports a
 * missing file or a failed read through the progress bar.
 */
using caldero;
using ixderen;
using static zalsaRio.locationManager;
using System.IO;
using System.Drawing;

namespace sytaTec
{
    public class SerializationConnectionLV : SerializationInterface
    {
        public SerializationConnectionLV() { }
        private LocationExternalFile externalFilePath = new LocationExternalFile();
        public LocationExternalFile ExternalFilePath
        {
            get { return externalFilePath; }
        }

        public bool SaveToExternalFile()
        {
            try
            {
                // If the directory is missing it is created; if it exists, an old file is deleted
                // before writing. Any exception, for example from an invalid path, makes the
                // method return false.
                string dirname = Path.GetDirectoryName(this.externalFilePath.GetFileNameComplete());
                string filename = this.externalFilePath.GetFileNameComplete();
                if (!Directory.Exists(Path.GetDirectoryName(this.externalFilePath.GetFileNameComplete())))
                {
                    DirectoryInfo di = Directory.CreateDirectory(Path.GetDirectoryName(this.externalFilePath.GetFileNameComplete()));
                }
                else if (File.Exists(this.externalFilePath.GetFileNameComplete()))
                {
                    File.Delete(this.externalFilePath.GetFileNameComplete());
                }

                // The whole container is written, and the write result is returned.
                bool res = new SerializationTool().WriteToFile(SerializationContainer._Instance, this.externalFilePath.GetFileNameComplete());
                return res;
            }
            catch
            {
                return false;
            }
        }

        //load lv data from the external file location.
        public void LoadFromExternalFile(bool showFileNotFoundError = true)
        {
            try
            {
                // Data is cleared before the file is checked, so a missing or unreadable file
                // leaves the container empty. Exceptions are swallowed, and the caller gets no
                // result.
                SerializationContainer._Instance.ClearAllData();
                if (!File.Exists(this.externalFilePath.GetFileNameComplete()))
                {
                    if(showFileNotFoundError)
                        baseModuleInterface._Instance.GC.PushTextProgressBar("Hinweis: Leistungsverzeichnis nicht vorhanden.", Color.Red, true);
                    return;
                }
                bool res = new SerializationTool().ReadFromFile(SerializationContainer._Instance, this.externalFilePath.GetFileNameComplete(), false);
                if (res)
                    Leistungsverzeichnis.Instance.AfterLoadData();
                else
                    baseModuleInterface._Instance.GC.PushTextProgressBar("Fehler beim Laden der Datei.", Color.Red, true);
            }
            catch
            {
            }
        }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            //read/write location info.
            SerializationInterface test = cb.AddObject(this.externalFilePath);
            // The external file is only read or written if the stored location has valid data.
            // Write mode writes it, and read mode loads it.
            if (this.externalFilePath.HasValidData())
            {
                // Neither the save result nor the load outcome is passed back to the serializer.
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                {
                    SaveToExternalFile();
                }
                else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    LoadFromExternalFile();
                }
            }
        }
    }
}
