using caldero;
using galnono;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace BralaVel
{
    /// <summary>
    /// Represents a container for CAD data that supports versioned serialization
    /// and data persistence operations. Handles loading and saving data from/to files
    /// while ensuring compatibility across serialized versions.
    /// </summary>
    public class CAD_FileContainer : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable
    {
        /// <summary>
        /// Specifies the file path of the CAD file container data file.
        /// Used to determine the storage location for saving or loading serialized data.
        /// </summary>
        public string FilePath = string.Empty;

        /// <summary>
        /// Represents the list of CAD objects contained within the <see cref="CAD_FileContainer"/>.
        /// This property holds all the CAD data entities that are managed and serialized as part of the container.
        /// </summary>
        public ArrayList CADObjectList = new ArrayList();

        /// <summary>
        /// Represents a container responsible for handling CAD data with support for 
        /// serialization, deserialization, and versioning.
        /// </summary>
        public CAD_FileContainer() { }

        /// <summary>
        /// Saves the current CAD data to the specified file path in binary serialized format.
        /// </summary>
        /// <returns>Returns true if the data is successfully saved, otherwise false.</returns>
        public bool SaveDataToFile()
        {
            bool bRet = false;
            FileStream fs = null;
            try
            {
                fs = new FileStream(FilePath, FileMode.Create);
                BinaryFormatter bf = new BinaryFormatter();
                mitaZo.MemoryTool.PerformGarbageCollectionComplete();
                bf.Serialize(fs, this.CADObjectList);
                mitaZo.MemoryTool.PerformGarbageCollectionComplete();
                fs.Close();
                mitaZo.MemoryTool.PerformGarbageCollectionComplete();
                bRet = true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show("Fehler beim Saven: " + ex.Message);
            }
            finally
            {
                fs?.Close();
            }
            return bRet;
        }

        /// <summary>
        /// Loads data from the storage file specified by the FilePath property.
        /// Attempts to deserialize the data, assigns it to the CADObjectList, and performs
        /// necessary checks and conversions if needed.
        /// </summary>
        /// <returns>A boolean value indicating whether the operation was successful.</returns>
        public bool LoadDataFromFile()
        {
            bool bRet = false;

            if (File.Exists(FilePath))
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(FilePath, FileMode.Open);
                    BinaryFormatter bf = new BinaryFormatter { Binder = new DrawingTypesBinder() };
                    CADObjectList = bf.Deserialize(fs) as ArrayList;
                    fs.Close();
                    mitaZo.MemoryTool.PerformGarbageCollectionComplete();
                    CheckAndConvertData();
                    bRet = true;
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show("Fehler beim Laden: " + ex.Message);
                }
                finally
                {
                    fs?.Close();
                }
            }

            return bRet;
        }

        /// <summary>
        /// Validates and adjusts specific data within the type of CAD_ObjectLayer
        /// contained in the CADObjectList. Ensures any invalid or unsupported data is
        /// transformed into a correct format for further processing.
        /// </summary>
        private void CheckAndConvertData()
        {
            foreach (var item in this.CADObjectList)
            {
                if (item is CAD_ObjectLayer layer)
                {
                    // Scaleunit muss so definiert werden. 
                    // 0 = NICHT BESTIMMT
                    if (layer.GlobalScaleUnit == 0)
                        layer.GlobalScaleUnit = 1;
                }
            }
        }

        /// <summary>
        /// Define data for serialization or deserialization. Defines structure and content of the data 
        /// which will be handled during the serialization process (Passively)
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddArrayList(this.CADObjectList);

            base.DefineSerializationData(cb);
        }

        public void WriteFastSerialisation(string filepath)
        {
            // hier wird es zunächst geschrieben. 
            bool bOK = new SerializationTool().WriteToFile(this, filepath);
        }

        public void ReadFastSerialisation(string filepath)
        {
            bool bOK = new SerializationTool().ReadFromFile(this, filepath, true, false);
        }

        /// <summary>
        /// Lets a loaded file bring in only the types a drawing is made of: those of the program's own assemblies,
        /// which lie beside this one, and from the framework plain values, colours, points and lists of them.
        /// Any other type in the file stops the load before an object of it is made.
        /// </summary>
        private sealed class DrawingTypesBinder : SerializationBinder
        {
            private static readonly string programFolder = Path.GetDirectoryName(typeof(CAD_FileContainer).Assembly.Location);

            private static readonly Type[] frameworkTypes = { typeof(string), typeof(decimal), typeof(DateTime), typeof(TimeSpan), typeof(Guid), typeof(Nullable<>),
                typeof(ArrayList), typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), typeof(Color), typeof(Point), typeof(PointF), typeof(Size), typeof(SizeF), typeof(Rectangle), typeof(RectangleF) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, true);
                if (!IsDrawingType(type))
                    throw new SerializationException("Der Typ " + type.FullName + " gehört nicht zu einer Zeichnung.");
                return type;
            }

            private static bool IsDrawingType(Type type)
            {
                if (type.HasElementType)
                    return IsDrawingType(type.GetElementType());
                if (type.IsGenericType && !type.IsGenericTypeDefinition)
                    return IsDrawingType(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsDrawingType);
                return type.IsPrimitive || type.IsEnum || frameworkTypes.Contains(type)
                    || string.Equals(Path.GetDirectoryName(type.Assembly.Location), programFolder, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
