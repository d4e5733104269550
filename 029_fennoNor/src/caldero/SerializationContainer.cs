/*
 * Holds an ordered list of SerializationInterface objects and serializes them as one unit.
 * DefineSerializationData reports version 1 and hands the whole list to the callback; each Write
 * or Read method creates a SerializationTool that drives this container against a file or
 * MemoryStream. A read counts as successful only if the tool succeeds and the list is non-empty
 * afterwards. The parameterless memory-stream methods share InternalMemoryStream, so
 * WriteToMemoryStream() must run before ReadFromMemoryStream(). The static SaveToFile and
 * LoadFromFile wrap one object in a temporary container.
 */
using System.Collections.Generic;
using System.IO;

namespace caldero
{
    public class SerializationContainer : SerializationInterface
    {
        private List<SerializationInterface> ListOfObjects = new List<SerializationInterface>();
        /// <summary>
        /// Stays null until WriteToMemoryStream() runs, and that call swaps in a fresh stream every
        /// time.
        /// </summary>
        private MemoryStream InternalMemoryStream;

        public SerializationContainer()
        {

        }

        public SerializationContainer(List<SerializationInterface> objlist)
        {
            ListOfObjects.AddRange(objlist);
        }

        public void Clear()
        {
            ListOfObjects.Clear();
        }

        public void AddObject(SerializationInterface obj)
        {
            ListOfObjects.Add(obj);
        }

        public void AddObjects(List<SerializationInterface> objlist)
        {
            ListOfObjects.AddRange(objlist);
        }

        public List<SerializationInterface> GetObjects()
        {
            // Returns the internal list itself rather than a copy, so changes made by the caller
            // change what gets serialized.
            return ListOfObjects;
        }

        public int GetCount()
        {
            return ListOfObjects.Count;
        }

        public SerializationInterface GetObject(int index)
        {
            return ListOfObjects[index];
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The version number and the list are handed to the same callback for both writing and
            // reading, so both directions use this single definition.
            cb.AddGenericObjectList(ListOfObjects);
        }

        public bool WriteToFile(string filepath)
        {
            SerializationTool st = new SerializationTool();
            return st.WriteToFile(this, filepath);
        }

        public bool WriteToMemoryStream()
        {
            InternalMemoryStream = new MemoryStream();
            SerializationTool st = new SerializationTool();
            return st.WriteToMemoryStream(this, InternalMemoryStream);
        }

        public bool WriteToMemoryStream(MemoryStream stream)
        {
            SerializationTool st = new SerializationTool();
            return st.WriteToMemoryStream(this, stream);
        }

        public bool ReadFromFile(string filepath)
        {
            SerializationTool st = new SerializationTool();
            bool success = st.ReadFromFile(this, filepath, true, false);
            if (success)
            {
                // A read that succeeds but leaves the list empty, such as an empty file, is still
                // reported as failure.
                return GetCount() > 0;
            }
            return false;
        }

        public bool ReadFromMemoryStream()
        {
            // Rewinds first so reading starts from the beginning rather than wherever the write
            // left the position.
            long sval = InternalMemoryStream.Seek(0, SeekOrigin.Begin);
            SerializationTool st = new SerializationTool();
            bool success = st.ReadFromMemoryStream(this, InternalMemoryStream);
            if (success)
            {
                return GetCount() > 0;
            }
            return false;
        }

        public bool ReadFromMemoryStream(MemoryStream stream)
        {
            long sval= stream.Seek(0, SeekOrigin.Begin);
            SerializationTool st = new SerializationTool();
            bool success = st.ReadFromMemoryStream(this, stream);
            if (success)
            {
                return GetCount() > 0;
            }
            return false;
        }

        public static bool SaveToFile(SerializationInterface saveobject, string filepath)
        {
            SerializationContainer sc = new SerializationContainer();
            sc.AddObject(saveobject);
            return sc.WriteToFile(filepath);
        }

        public static SerializationInterface LoadFromFile(string filepath)
        {
            SerializationInterface ginterface = null;
            SerializationContainer sc = new SerializationContainer();
            bool success = sc.ReadFromFile(filepath);
            if (success)
            {
                if (sc.GetCount() > 0)
                {
                    // Only the first object is returned, which matches SaveToFile storing exactly
                    // one.
                    ginterface = sc.GetObject(0);
                }

                return ginterface;
            }
            return null;
        }

    }
}
