/*
 * Writes an object of type T to an XML file with XmlSerializer and reads it back, overwriting any
 * existing file on write. Each call closes its stream when it ends, even on an exception.
 */
using System;

using System.Xml.Serialization;
using System.IO;

namespace pelriDor
{
    public static class XMLSerializationTool
    {
        public static void Serialize<T>(T obj, String filePath) where T : class
        {
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(writer, obj);
            }
        }

        public static T Deserialize<T>(String filePath) where T : class
        {
            // A missing file throws from the StreamReader constructor before any XML is read.
            using (StreamReader reader = new StreamReader(filePath))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
