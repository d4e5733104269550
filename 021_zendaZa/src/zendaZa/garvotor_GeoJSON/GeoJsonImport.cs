/*
 * Reads a GeoJSON file from disk into a Root with Newtonsoft.Json and reports failure through a
 * false return and a message instead of an exception.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace zendaZa.garvotor_GeoJSON
{
    public static class GeoJsonImport
    {
        public static bool ReadFromFile(string filePath, out Root root, out string mssg)
        {
            mssg = "";
            root = null;

            if (!File.Exists(filePath))
            {
                mssg = "Заданный путь не содержит файла: " + filePath + ".";
                return false;
            }

            try
            {
                string jsonString = File.ReadAllText(filePath);

                // Null values and keys with no matching member are skipped, so extra GeoJSON
                // members do not fail the parse; read errors and exceptions from the model
                // constructors, such as an unknown geometry type, end up in mssg.
                var settings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore,
                };

                root = JsonConvert.DeserializeObject<Root>(jsonString, settings);
            }
            catch (Exception ex)
            {
                mssg = ex.Message;
                return false;
            }

            return true;
        }
    }
}
