using System;
using System.IO;
using System.Xml.Serialization;
using A2063;

namespace callator
{
    /// <summary>
    /// Writes the exported DA11 lines as an ÖNORM A2063 quantity file (onre with Nurmengenermittlung).
    /// </summary>
    public static class OnreTool
    {
        /// <summary>
        /// Returns false when the file cannot be built or written; the reason goes to the export
        /// error list.
        /// </summary>
        public static bool TryWriteFile(string filePath, solvino.Organization client)
        {
            try
            {
                Onre onre = new Onre
                {
                    Metadaten = new MetadatenGroupMetadaten
                    {
                        Erstelltam = DateTime.Now,
                        Dateiname = Path.GetFileName(filePath),
                        Programmsystem = "GARVOTOR"
                    },
                    Lvkenndaten = new LvKenndatenAbrechnungslvType(client, new solvino.Organization()),
                    Nurmengenermittlung = new OnreNurmengenermittlung(exportD11._Instance.ListD11, null)
                };
                XmlSerializer serializer = new XmlSerializer(typeof(Onre));
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    serializer.Serialize(writer, onre);
                }
                return true;
            }
            catch (Exception ex)
            {
                exportD11._Instance.addError(ex.Message, filePath);
                return false;
            }
        }
    }
}
