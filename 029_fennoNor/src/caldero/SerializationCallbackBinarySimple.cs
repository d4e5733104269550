/*
 * Reads and writes an object graph to a binary stream through one set of Add methods that serve
 * both directions: each method checks CurrentTool.CurrentMode and either reads a value into its
 * argument or writes the argument out, so a type's DefineSerializationData describes its layout
 * once for saving and loading. Objects are framed by a short marker and often a stored type name,
 * many composite values carry their own short version number through HandleVersion, and lists
 * carry an int count. Two nested key tables give each referenced object an int key on write and
 * map keys back to instances on read, so later AddObjectReference calls can point at an earlier
 * object. WriteToStream or ReadFromStream sets the writer or reader and starts with the root
 * object, while the key tables are reset only by InitReferenceSystem.
 */
using telsaLor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;

namespace caldero
{
    /// <summary>
    /// Both directions must call the same Add methods in the same order with the same version
    /// numbers, since the stream holds no field names and no type tags for plain values; a reader
    /// only knows where a value ends by the method that reads it.
    /// </summary>
    public class SerializationCallbackBinarySimple : SerializationCallback
    {
        #region finals, enumerations, structs
        /// <summary>
        /// Written as a 16-bit marker before each object record; on read, any value other than
        /// Standard or isNull, including Undefined, matches no case, so no object body is read and
        /// the passed object is returned as given.
        /// </summary>
        private enum ObjectDataMode: int
        {
            Undefined = 0,  //never written
            Standard = 1,   //standard written object - always needs to be initiated
            isNull = 2,     //no object written - writes only a null indicator
        }

        /// <summary>
        /// Stored as a 16-bit code by AddBitmap; it records the format the caller asked for, while
        /// the image bytes themselves are always PNG.
        /// </summary>
        private enum ImageFormatDefinition: int
        {
            UNDEFINED = 0,  //never written
            BMP = 1,
            PNG = 2,
        }
        #endregion

        #region private declarations
        /// <summary>
        /// Set only by ReadFromStream; every read branch uses it, so read mode needs that call
        /// first.
        /// </summary>
        private System.IO.BinaryReader Reader;
        /// <summary>
        /// Set only by WriteToStream; every write branch uses it, so write mode needs that call
        /// first.
        /// </summary>
        private System.IO.BinaryWriter Writer;
        /// <summary>
        /// Keeps its object-to-key assignments for the life of this instance until
        /// InitReferenceSystem clears it, so writing the same object again yields the same key.
        /// </summary>
        private ReferenceToolWrite WriteReferenceTool = new ReferenceToolWrite();
        /// <summary>
        /// Maps keys back to objects read so far; AddReferencedObject fills it and
        /// AddObjectReference looks keys up in it.
        /// </summary>
        private ReferenceToolRead ReadReferenceTool = new ReferenceToolRead();
        #endregion


        public SerializationCallbackBinarySimple()
        {
        }

        /// <summary>
        /// The start assembly version is appended directly after the "$Version" tag with no
        /// separator.
        /// </summary>
        public override string GetConnectionString()
        {
            //get the version of the start assembly
            System.Version version = SerializationTool.GetStartAssemblyVersion();
            return "SerializationTool: " + "Release A" + " $Version" + version.ToString().Trim();
        }



        /// <summary>
        /// In read mode a 16-bit version is read and accepted only from 1 up to the given
        /// implementation version: with version 2, a stored 1 or 2 is taken and returned so the
        /// caller can branch on older layouts, while a stored 3 or 0 goes to
        /// ThrowAbortExceptionOrShutDown with a message naming CurrentVersionObject's type when one
        /// is set. In write mode the given version is written as a short. SerializationVersion
        /// holds the result in both modes.
        /// </summary>
        public override ushort HandleVersion(int version)
        {
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                SerializationVersion = Reader.ReadInt16();

                if ( SerializationVersion > version )
                {
                    string errmessage = "";
                    if ( CurrentVersionObject == null )
                        errmessage = "Reading: Error at handling object version, implementation = " + version.ToString() + ", is in file = " + SerializationVersion.ToString() + ", " + " ";
                    else
                    {
                        string objectname = CurrentVersionObject.GetType().ToString();
                        errmessage = "Reading: Error at handling object version, implementation = " + version.ToString() + ", is in file = " + SerializationVersion.ToString() + ", Object=" + objectname + ", ";
                    }
                    ThrowAbortExceptionOrShutDown(errmessage);
                }
                else
                    if ( SerializationVersion < 1 )
                {
                    string errmessage = "";
                    if ( CurrentVersionObject == null )
                        errmessage = "Reading: Error at handling object version, implementation = " + version.ToString() + ", is in file = " + SerializationVersion.ToString() + ", " + " ";
                    else
                    {
                        string objectname = CurrentVersionObject.GetType().ToString();
                        errmessage = "Reading: Error at handling object version, implementation = " + version.ToString() + ", is in file = " + SerializationVersion.ToString() + ", Object=" + objectname + ", ";
                    }

                    ThrowAbortExceptionOrShutDown(errmessage);
                }
                
            }
            else
                if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                SerializationVersion = version;
                // Written as a signed 16-bit value to match the Int16 read in the branch above.
                Writer.Write((short)SerializationVersion);
            }

            // Reached in both modes and also when neither mode is set, in which case nothing is
            // read or written and SerializationVersion keeps its earlier value.
            SetVersionHandled();
            return (ushort)SerializationVersion;
        }

        /// <summary>
        /// Frames an object without its type name: the stream holds only the ObjectDataMode marker
        /// and then whatever DefineSerializationData adds. On read the caller must therefore supply
        /// an instance of the right type, since a Standard marker with a null obj reaches
        /// DefineSerializationData on null. Reading isNull leaves obj as passed, so a non-null
        /// default handed in by the caller survives.
        /// </summary>
        public override SerializationInterface AddObject(SerializationInterface obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                ObjectDataMode objectdatamode = (ObjectDataMode)Reader.ReadInt16();
                switch ( objectdatamode )
                {
                    case ObjectDataMode.Standard:
                        // Called right before DefineSerializationData in both the read and the
                        // write branch, so both directions reach the nested object's data at the
                        // same point.
                        ResetVersionHandling(obj);
                        obj.DefineSerializationData(this);
                        break;
                    case ObjectDataMode.isNull:
                        break;
                    default:
                        break;
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                // A null object costs only the two-byte isNull marker and no body.
                if ( obj == null )
                    Writer.Write((short)ObjectDataMode.isNull);
                else
                {
                    Writer.Write((short)ObjectDataMode.Standard);
                    ResetVersionHandling(obj);
                    obj.DefineSerializationData(this);
                }
            }
            return obj;
        }

        /// <summary>
        /// Like AddObject but stores the type name from CurrentTool.GetTypeString after the
        /// Standard marker, so a reader can build the object itself. On read a null obj is created
        /// from that name, and a non-null obj whose type differs from the stored one is replaced by
        /// a new instance of the stored type after an error message is shown. Callers must keep the
        /// returned object, since the passed instance may be discarded.
        /// </summary>
        public override SerializationInterface AddObjectNullable(SerializationInterface obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                ObjectDataMode objectdatamode = (ObjectDataMode)Reader.ReadInt16();
                switch ( objectdatamode )
                {
                    case ObjectDataMode.Standard:
                        // The type name is read before any object body, matching the write order
                        // below where it follows the marker directly.
                        string objname = Reader.ReadString();
                        if ( obj == null )
                            obj = CreateSerializationObject(objname);
                        else
                        if ( obj.GetType() != CurrentTool.GetTypeObject(objname) )
                        {
                            string oldobjname = obj.GetType().ToString();
                            obj = CreateSerializationObject(objname);
                            DisplayErrorMessage("Reading Serialization: No object was initialized but stored object types are different" + Environment.NewLine +
                                "this encoded object: " + CurrentTool.GetTypeObject(objname).ToString() + Environment.NewLine +
                                "object dataformat: " + oldobjname + Environment.NewLine + 
                                "The code will continue with the initalized object dataformat.", 
                                "Reading error", true);
                        }

                        ResetVersionHandling(obj);
                        obj.DefineSerializationData(this);
                        break;
                    case ObjectDataMode.isNull:
                        break;
                    default:
                        break;
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( obj == null )
                    Writer.Write((short)ObjectDataMode.isNull);
                else
                {
                    Writer.Write((short)ObjectDataMode.Standard);
                    // The type name goes right after the marker so the reader can create the
                    // object before reading its body.
                    Writer.Write(CurrentTool.GetTypeString(obj));
                    ResetVersionHandling(obj);
                    obj.DefineSerializationData(this);
                }
            }
            return obj;
        }

        /// <summary>
        /// Adds an object with respect to inheritance. The object is created using the type stored.
        /// In case this is not the desired behaviour (i.e. in case some custom constructors are
        /// used), one should store the object name directly, or call the constructor with parameters.
        /// 
        /// Prefer the interface-implementing object-instance assignments to direct casts.
        /// </summary>
        /// <param name="obj">Serialization-interface implementing object.</param>
        public override void AddObject(ref SerializationInterface obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            // Unlike AddObjectNullable, a non-null obj is kept even if the stored type name
            // differs; only a null obj is created from the name, and the new instance reaches the
            // caller through the ref parameter.
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                ObjectDataMode objectdatamode = (ObjectDataMode)Reader.ReadInt16();
                switch ( objectdatamode )
                {
                    case ObjectDataMode.Standard:
                        string objname = Reader.ReadString();

                        if ( obj == null )
                            obj = CreateSerializationObject(objname);

                        // The body is read only when an instance exists at this point.
                        if ( obj != null )
                        {
                            try
                            {
                                ResetVersionHandling(obj);
                                obj.DefineSerializationData(this);
                            }
                            catch ( Exception e )
                            {
                                // The message names the failing object's type, and throw; passes
                                // the original exception on to the caller with its stack trace.
                                DisplayErrorMessage("Reading Serialization: object \"" + obj.GetType().ToString(), "Error", true);
                                throw;
                            }
                        }
                        break;
                    case ObjectDataMode.isNull:
                        break;
                    default:
                        break;
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( obj == null )
                    Writer.Write((short)ObjectDataMode.isNull);
                else
                {
                    Writer.Write((short)ObjectDataMode.Standard);
                    Writer.Write(CurrentTool.GetTypeString(obj));
                    ResetVersionHandling(obj);
                    obj.DefineSerializationData(this);
                }
            }
        }

        /// <summary>
        /// Resolves the stored name to a Type through CurrentTool and rejects a resolved type that
        /// does not implement SerializationInterface with an InvalidCastException; a name that
        /// resolves to null passes the check and is handed to CreateObjectByType as is. The created
        /// instance is then cast to the interface, so an instance that does not implement it also
        /// fails here.
        /// </summary>
        private SerializationInterface CreateSerializationObject(string objname)
        {
            Type type = CurrentTool.GetTypeObject(objname);
            if ( type != null && !typeof(SerializationInterface).IsAssignableFrom(type) )
                throw new InvalidCastException("Reading Serialization: stored type is not serializable: " + objname);
            return (SerializationInterface)CurrentTool.CreateObjectByType(objname);
        }

        /// <summary>
        /// Clears both key tables and restarts write keys at 1; without it a second write continues
        /// the old numbering and a second read may resolve a key to an object from the previous
        /// stream.
        /// </summary>
        public override void InitReferenceSystem()
        {
            WriteReferenceTool.Clear();
            ReadReferenceTool.Clear();
        }

        /// <summary>
        /// Forwards to the read table only in read mode; the write table has no closing step.
        /// </summary>
        public override void CloseReferenceSystem()
        {
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                ReadReferenceTool.CloseReferenceSystem();
            }
        }

        /// <summary>
        /// Stores an object in full like AddObject(ref), then its reference key, so later
        /// AddObjectReference calls can point at it. Record layout: short marker, type name, object
        /// body, then an int key. On read the key is only known after the body, so the object is
        /// registered after DefineSerializationData has run, and a reference to it made from inside
        /// its own body would find no entry yet.
        /// </summary>
        public override void AddReferencedObject(ref SerializationInterface obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                ObjectDataMode objectdatamode = (ObjectDataMode)Reader.ReadInt16();
                switch ( objectdatamode )
                {
                    case ObjectDataMode.Standard:
                        string objname = Reader.ReadString();
                        if ( obj == null )
                            obj = CreateSerializationObject(objname);

                        ResetVersionHandling(obj);
                        obj.DefineSerializationData(this);

                        //now read the references
                        long key = Reader.ReadInt32();

                        // If the key already maps to a different instance the new one replaces it,
                        // and the key becomes the one ReplaceLastReferencedObject acts on.
                        ReadReferenceTool.AddObjectAndKey(key, obj);
                        break;
                    case ObjectDataMode.isNull:
                        break;
                    default:
                        break;
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( obj == null )
                    Writer.Write((short)ObjectDataMode.isNull);
                else
                {
                    Writer.Write((short)ObjectDataMode.Standard);
                    Writer.Write(CurrentTool.GetTypeString(obj));
                    obj.DefineSerializationData(this);

                    //write reference key
                    long key = WriteReferenceTool.GetKeyByObject(obj);
                    Writer.Write((int)key);
                }
            }
        }

        /// <summary>
        /// Records only a key, not the object's data: on write the key for obj, or 0 for null, and
        /// on read the caller's obj is registered under the key just read, so the caller must
        /// supply the instance that later references should find. A stored 0 is registered as is,
        /// under key 0.
        /// </summary>
        public override void AddReferencedObject(object obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                long key = Reader.ReadInt32();

                ReadReferenceTool.AddObjectAndKey(key, obj);
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( obj == null )
                    Writer.Write((int)0);
                else
                {
                    //write reference key
                    long key = WriteReferenceTool.GetKeyByObject(obj);
                    Writer.Write((int)key);
                }
            }
        }

        /// <summary>
        /// Swaps the object registered by the latest AddObjectAndKey call for obj; only the read
        /// table is touched.
        /// </summary>
        public override void ReplaceLastReferencedObject(object obj)
        {
            ReadReferenceTool.ReplaceLastReferencedObject(obj);
        }

        /// <summary>
        /// Writes or reads only a key pointing to an object stored elsewhere. On write a null obj
        /// becomes 0 and any other object gets its key from the write table, being numbered now if
        /// not seen before. On read a key of 0 or below gives null, and a positive key gives the
        /// registered object or null if nothing is registered under it yet, so the object itself
        /// must come earlier in the stream than the reference.
        /// </summary>
        public override object AddObjectReference(object obj = null, bool displayError = true)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                long storedkey = Reader.ReadInt32();
                if ( storedkey > 0 )
                {
                    //null will be returned in case not found
                    obj = ReadReferenceTool.GetObjectByKey(storedkey, displayError);
                }
                else
                    obj = null;
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( obj == null )
                    Writer.Write((int)0);
                else
                {
                    //write reference key
                    long key = WriteReferenceTool.GetKeyByObject(obj, true);
                    Writer.Write((int)key);
                }
            }
            return obj;
        }

        /// <summary>
        /// BinaryWriter length-prefixes the string; null is written as an empty string, so a null
        /// value reads back as "" and the two cannot be told apart.
        /// </summary>
        public override void AddString(ref string obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = Reader.ReadString();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( obj != null )
                {
                    Writer.Write(obj);
                }
                else
                    Writer.Write("");
            }
        }

        /// <summary>
        /// Same format as the ref overload; in write mode the argument is returned unchanged, so a
        /// null input returns null while a reader of the same stream gets "".
        /// </summary>
        public override string AddString(string obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = Reader.ReadString();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( obj != null )
                {
                    Writer.Write(obj);
                }
                else
                    Writer.Write("");
            }
            return obj;
        }

        /// <summary>
        /// Two bytes, little-endian as BinaryWriter writes them; both sides must use a short
        /// overload, since nothing in the stream marks these bytes as a short.
        /// </summary>
        public override void AddShort(ref short obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (short)Reader.ReadInt16();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
        }

        /// <summary>
        /// The default 0 matters only in write mode; in read mode the argument is ignored and the
        /// stored value returned, and the same holds for the other value overloads below.
        /// </summary>
        public override short AddShort(short obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (short)Reader.ReadInt16();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        /// <summary>
        /// Same two bytes as AddShort read unsigned, so a value written as short -1 reads back here
        /// as 65535.
        /// </summary>
        public override void AddUShort(ref ushort obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (ushort)Reader.ReadUInt16();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
        }

        public override ushort AddUShort(ushort obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (ushort)Reader.ReadUInt16();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        /// <summary>
        /// Four bytes; AddEnum uses the same layout, so a value stored with AddEnum can be read
        /// back with AddInt.
        /// </summary>
        public override void AddInt(ref int obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (int)Reader.ReadInt32();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
        }

        public override int AddInt(int obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (int)Reader.ReadInt32();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        /// <summary>
        /// Same four bytes as AddInt read unsigned, so a stored -1 comes back here as 4294967295.
        /// </summary>
        public override void AddUInt(ref uint obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (uint)Reader.ReadUInt32();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
        }

        public override uint AddUInt(uint obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (uint)Reader.ReadUInt32();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        /// <summary>
        /// Stored as an int byte count followed by the bytes one at a time, 20 bytes in all for the
        /// 16 of Guid.ToByteArray; the reader sizes its array from the stored count, and the Guid
        /// constructor then requires exactly 16 bytes.
        /// </summary>
        public override Guid AddGUID(Guid obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int numbytes = Reader.ReadInt32();
                byte[] bytes = new byte[numbytes];
                for ( int i = 0; i < numbytes; i++ )
                {
                    bytes[i] = Reader.ReadByte();
                }
                obj = new Guid(bytes);
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                byte[] bytes = obj.ToByteArray();
                Writer.Write(bytes.Length);         //writing length of bytestream (should always be 16)
                for ( int i = 0; i < bytes.Length; i++ )
                {
                    Writer.Write(bytes[i]);
                }
            }

            return obj;
        }

        /// <summary>
        /// Same 20-byte layout as the Guid overload, but the value lives in
        /// obj.InternalReferenceID, so obj must be non-null in both directions.
        /// </summary>
        public override GUIDReferenceID AddGUID(GUIDReferenceID obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int numbytes = Reader.ReadInt32();
                byte[] bytes = new byte[numbytes];
                for ( int i = 0; i < numbytes; i++ )
                {
                    bytes[i] = Reader.ReadByte();
                }
                obj.InternalReferenceID = new Guid(bytes);
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                byte[] bytes = obj.InternalReferenceID.ToByteArray();
                Writer.Write(bytes.Length);         //writing length of bytestream (should always be 16)
                for ( int i = 0; i < bytes.Length; i++ )
                {
                    Writer.Write(bytes[i]);
                }
            }

            return obj;
        }

        public override InterfaceReferenceGUID AddGUIDReference(InterfaceReferenceGUID obj)
        {
            return null;
        }



        /// <summary>
        /// Callers pass the enum cast to int and cast the result back; only the numeric value is
        /// stored, so renumbering an enum changes what older streams load as.
        /// </summary>
        public override int AddEnum(int obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (int)Reader.ReadInt32();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        /// <summary>
        /// Eight bytes; AddULong stores the same eight bytes read unsigned.
        /// </summary>
        public override void AddLong(ref long obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (long)Reader.ReadInt64();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
        }

        public override long AddLong(long obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (long)Reader.ReadInt64();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        public override void AddULong(ref ulong obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (ulong)Reader.ReadUInt64();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
        }

        public override ulong AddULong(ulong obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (ulong)Reader.ReadUInt64();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        /// <summary>
        /// Eight bytes holding the IEEE 754 bits, so NaN and infinities round-trip exactly.
        /// </summary>
        public override void AddDouble(ref double obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (double)Reader.ReadDouble();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write((double)obj);
            }
        }

        public override double AddDouble(double obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (double)Reader.ReadDouble();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write((double)obj);
            }
            return (double)obj;
        }

        /// <summary>
        /// Four bytes; a value written here must be read with AddFloat, since AddDouble would
        /// consume eight.
        /// </summary>
        public override void AddFloat(ref float obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (float)Reader.ReadSingle();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write((float)obj);
            }
        }

        public override float AddFloat(float obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (float)Reader.ReadSingle();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write((float)obj);
            }
            return (float)obj;
        }

        /// <summary>
        /// One byte, with no count or marker around it.
        /// </summary>
        public override void AddByte(ref byte obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (byte)Reader.ReadByte();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
        }

        public override byte AddByte(byte obj = 0)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (byte)Reader.ReadByte();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        /// <summary>
        /// One byte written as 1 or 0; ReadBoolean treats any non-zero byte as true.
        /// </summary>
        public override void AddBool(ref bool obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (bool)Reader.ReadBoolean();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
        }

        public override bool AddBool(bool obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (bool)Reader.ReadBoolean();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        /// <summary>
        /// Encoded with the text encoding the BinaryReader and BinaryWriter were created with, so a
        /// char may take one or more bytes and both sides need the same encoding.
        /// </summary>
        public override void AddChar(ref char obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (char)Reader.ReadChar();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
        }

        public override char AddChar(char obj)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                obj = (char)Reader.ReadChar();
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(obj);
            }
            return obj;
        }

        //writes array lists that consist of interface- serializable objects
        public override void AddArrayList(System.Collections.ArrayList list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            // Layout: a short version from HandleVersion(1), an int count, then one AddObject(ref)
            // record per item with its type name, so mixed item types are rebuilt. Reading appends
            // to list without clearing it, so items already there stay in front.
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int count = Reader.ReadInt32();
                SerializationInterface item;
                for ( int i = 0; i < count; i++ )
                {
                    item = null;
                    AddObject(ref item);
                    list.Add(item);
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(list.Count);
                SerializationInterface item;
                for ( int i = 0; i < list.Count; i++ )
                {
                    // Every item must implement SerializationInterface or the cast throws
                    // InvalidCastException; a null item is written as isNull and read back as
                    // null.
                    item = (SerializationInterface)list[i];
                    AddObject(ref item);
                }
            }
        }

        // --- hash set ---

        public override void AddHashSet<T>(HashSet<T> hashSet)
        {
            // A null set is rejected before anything is read or written, so the stream position is
            // unchanged.
            if ( hashSet is null )
            {
                throw new ArgumentNullException(" hashset");
            }

            CheckObjectVersionHandled();
            HandleVersion(1);

            // When neither mode is active the method stops after the version step, so no count is
            // touched.
            if ( IsUndefinedMode() )
            {
                return;
            }

            // AddInt serves as both count writer and reader: in write mode it stores
            // hashSet.Count, in read mode it ignores that argument and returns the stored count.
            int setSize = AddInt(hashSet.Count);
            if ( IsReadMode() )
            {
                // Clearing first means the set holds only the stored items after loading;
                // duplicates among them are dropped by HashSet.Add.
                hashSet.Clear();

                for ( int i = 0; i < setSize; i++ )
                {
                    // Each item is created from its stored type name by AddObjectNullable and cast
                    // to T through object, so T must be a type those created objects convert to.
                    _ = hashSet.Add((T)(object)AddObjectNullable((SerializationInterface)null));
                }
            }
            else
            {
                // Items are written in the set's enumeration order through the generic
                // AddObjectNullable overload, whose record must match what the non-generic
                // AddObjectNullable reads on the other side.
                foreach ( T item in hashSet )
                {
                    T val = item;
                    _ = this.AddObjectNullable<T>(val);
                }
            }
        }


        // --- dic ---

        public override void AddDictionary<TKey, TValue>(Dictionary<TKey, TValue> dict,
            Func<TKey, TKey> keySerializer, Func<TValue, TValue> valueSerializer)
        {
            if ( dict is null )
            {
                throw new ArgumentNullException("dict");
            }

            // Layout: a short version 1, an int count, then key and value pairs in whatever form
            // the callbacks store them.
            CheckObjectVersionHandled();
            HandleVersion(1);

            if ( IsUndefinedMode() )
            {
                return;
            }

            int dictSize = AddInt(dict.Count);

            if ( IsReadMode() )
            {
                dict.Clear();
                for ( int i = 0; i < dictSize; i++ )
                {
                    // On read both callbacks get default and must return the value they read from
                    // the stream; the key is read before the value for each entry, and
                    // Dictionary.Add throws ArgumentException if a key repeats.
                    dict.Add(keySerializer.Invoke(default), valueSerializer.Invoke(default));
                }
            }
            else
            {
                foreach ( KeyValuePair<TKey, TValue> pair in dict )
                {
                    TKey keyValue = pair.Key;
                    TValue valueValue = pair.Value;

                    // Each callback writes its argument through this serializer and its result is
                    // ignored here; the key runs before the value, matching the read order.
                    _ = keySerializer.Invoke(keyValue);
                    _ = valueSerializer.Invoke(valueValue);
                }
            }
        }

  



        /// <summary>
        /// Stores only the values; on read each key is recomputed from its value by keyFromValue,
        /// so a dictionary keyed by an item's own id is rebuilt from the items alone. Keys that
        /// cannot be derived from their value are not restored, and two values yielding the same
        /// key make Dictionary.Add throw.
        /// </summary>
        public override void AddDictionary<TKey, TValue>(Dictionary<TKey, TValue> dict,
            Func<TValue, TKey> keyFromValue, Func<TValue, TValue> valueSerializer)
        {

            if ( dict is null )
            {
                throw new ArgumentNullException("dict");
            }

            CheckObjectVersionHandled();
            HandleVersion(1);

            if ( IsUndefinedMode() )
            {
                return;
            }

            int dictSize = AddInt(dict.Count);

            if ( IsReadMode() )
            {
                dict.Clear();

                for ( int i = 0; i < dictSize; i++ )
                {
                    // serialize value
                    TValue valueObj = valueSerializer.Invoke(default);
                    // as we don't save the keys
                    dict.Add(keyFromValue.Invoke(valueObj), valueObj);
                }
            }
            else
            {
                // Values are written in dict.Values order and added back in that order on read.
                foreach ( TValue val in dict.Values )
                {
                    _ = valueSerializer.Invoke(val);
                }
            }
        }

        //writes array lists that consist of interface- serializable objects
        public override void AddGenericObjectList(System.Collections.IList list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            // Unlike AddArrayList, reading clears list first, so it ends holding exactly the
            // stored items. Each item sits in a try/catch that shows which index failed, e.g.
            // "index: 3 of 10" for the fourth of ten items, and then rethrows.
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                list.Clear();
                int count = Reader.ReadInt32();
                //para for error
                int index = 0;
                for ( int i = 0; i < count; i++ )
                {
                    try
                    {
                        index = i;
                        SerializationInterface item = null;
                        AddObject(ref item);
                        int added = list.Add(item);
                    }
                    catch ( Exception e )
                    {
                        DisplayErrorMessage("Problem in Serialization of generic list:" + e.Message + Environment.NewLine + "index: " + index.ToString() + " of " + count.ToString(), "Error", true);
                        throw;
                    }
                }
            }
            else
                if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(list.Count);
                //para for error
                int index = 0;
                for ( int i = 0; i < list.Count; i++ )
                {
                    try
                    {
                        index = i;
                        SerializationInterface item = (SerializationInterface)list[i];
                        AddObject(ref item);
                    }
                    catch ( Exception e )
                    {
                        DisplayErrorMessage("Problem in Serialization of generic list:" + e.Message + Environment.NewLine + "index: " + index.ToString() + " of " + list.Count.ToString(), "Error", true);
                        throw;
                    }
                }
            }
        }

        //writes array lists that consist of interface- serializable objects by reference
        public override void AddGenericReferencedObjectList(System.Collections.IList list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            // Each item is stored with AddReferencedObject, so every element also gets a reference
            // key that later AddObjectReference calls can resolve. Reading appends without
            // clearing the list.
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int count = Reader.ReadInt32();
                for ( int i = 0; i < count; i++ )
                {
                    SerializationInterface item = null;
                    AddReferencedObject(ref item);
                    int added = list.Add(item);
                }
            }
            else
                if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(list.Count);
                for ( int i = 0; i < list.Count; i++ )
                {
                    SerializationInterface item = (SerializationInterface)list[i];
                    AddReferencedObject(ref item);
                }
            }

        }



        /// <summary>
        /// Same layout as AddArrayList; the count checks only skip an empty loop and change nothing
        /// in the stream. Reading appends without clearing list.
        /// </summary>
        public override void AddGenericValueList(System.Collections.IList list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int count = Reader.ReadInt32();
                if ( count > 0 )
                {
                    SerializationInterface item;
                    for ( int i = 0; i < count; i++ )
                    {
                        item = null;
                        AddObject(ref item);
                        int added = list.Add(item);
                    }
                }
            }
            else
                if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                Writer.Write(list.Count);
                if ( list.Count > 0 )
                {
                    SerializationInterface item;
                    for ( int i = 0; i < list.Count; i++ )
                    {
                        item = (SerializationInterface)list[i];
                        AddObject(ref item);
                    }
                }
            }
        }

        /// <summary>
        /// Layout: a short version, an int count, then that many doubles written by AddDouble; a
        /// null list is written as count 0. On read a count of 0 leaves the ref list untouched, so
        /// null stays null and an existing list keeps its old items, while a positive count creates
        /// the list if null or clears it before filling.
        /// </summary>
        public override void AddGenericValueListDouble(ref List<double> list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int count = Reader.ReadInt32();
                if ( count > 0 )
                {
                    if ( list == null )
                        list = new List<double>();
                    else
                        list.Clear();

                    double item;
                    for ( int i = 0; i < count; i++ )
                    {
                        item = 0;
                        AddDouble(ref item);
                        list.Add(item);
                    }
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( list == null )
                    Writer.Write((int)0);
                else
                {
                    Writer.Write(list.Count);

                    for ( int i = 0; i < list.Count; i++ )
                    {
                        // AddDouble is called for its writing effect; its return value is just the
                        // argument again.
                        double item = AddDouble(list[i]);
                    }
                }
            }
        }


        /// <summary>
        /// Same layout and null handling as the double list with four-byte ints, so a list of three
        /// ints takes 2 + 4 + 3 × 4 = 18 bytes.
        /// </summary>
        public override void AddGenericValueListInt(ref List<int> list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int count = Reader.ReadInt32();
                if ( count > 0 )
                {
                    if ( list == null )
                        list = new List<int>();
                    else
                        list.Clear();

                    int item;
                    for ( int i = 0; i < count; i++ )
                    {
                        item = 0;
                        AddInt(ref item);
                        list.Add(item);
                    }
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( list == null )
                    Writer.Write((int)0);
                else
                {
                    Writer.Write(list.Count);

                    for ( int i = 0; i < list.Count; i++ )
                    {
                        int item = AddInt(list[i]);
                    }
                }
            }
        }


        /// <summary>
        /// Same layout and null handling as the int list with eight-byte values, so three longs
        /// take 2 + 4 + 24 = 30 bytes.
        /// </summary>
        public override void AddGenericValueListLong(ref List<long> list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int count = Reader.ReadInt32();
                if ( count > 0 )
                {
                    if ( list == null )
                        list = new List<long>();
                    else
                        list.Clear();

                    long item;
                    for ( int i = 0; i < count; i++ )
                    {
                        item = 0;
                        AddLong(ref item);
                        list.Add(item);
                    }
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( list == null )
                    Writer.Write((int)0);
                else
                {
                    Writer.Write(list.Count);

                    for ( int i = 0; i < list.Count; i++ )
                    {
                        long item = AddLong(list[i]);
                    }
                }
            }
        }


        /// <summary>
        /// Same layout with one byte per value; the true placed in item before each read is always
        /// overwritten by AddBool.
        /// </summary>
        public override void AddGenericValueListBool(ref List<bool> list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int count = Reader.ReadInt32();
                if ( count > 0 )
                {
                    if ( list == null )
                        list = new List<bool>();
                    else
                        list.Clear();

                    bool item;
                    for ( int i = 0; i < count; i++ )
                    {
                        item = true;
                        AddBool(ref item);
                        list.Add(item);
                    }
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( list == null )
                    Writer.Write((int)0);
                else
                {
                    Writer.Write(list.Count);

                    for ( int i = 0; i < list.Count; i++ )
                    {
                        bool item = AddBool(list[i]);
                    }
                }
            }
        }


        /// <summary>
        /// Each element uses AddGUID's int length plus 16 bytes, so n Guids take 2 + 4 + 20n bytes;
        /// Guid.Empty before each read is only a placeholder for the returned value.
        /// </summary>
        public override void AddGenericValueListGuid(ref List<Guid> list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int count = Reader.ReadInt32();
                if ( count > 0 )
                {
                    if ( list == null )
                        list = new List<Guid>();
                    else
                        list.Clear();

                    Guid item;
                    for ( int i = 0; i < count; i++ )
                    {
                        item = AddGUID(Guid.Empty);
                        list.Add(item);
                    }
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( list == null )
                    Writer.Write((int)0);
                else
                {
                    Writer.Write(list.Count);

                    for ( int i = 0; i < list.Count; i++ )
                    {
                        Guid item = AddGUID(list[i]);
                    }
                }
            }
        }



        /// <summary>
        /// Elements go through AddString, so a null element is written as an empty string and comes
        /// back as "".
        /// </summary>
        public override void AddGenericValueListString(ref List<string> list)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                int count = Reader.ReadInt32();
                if ( count > 0 )
                {
                    if ( list == null )
                        list = new List<string>();
                    else
                        list.Clear();

                    string item;
                    for ( int i = 0; i < count; i++ )
                    {
                        item = "";
                        AddString(ref item);
                        list.Add(item);
                    }
                }
            }
            else
            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                if ( list == null )
                    Writer.Write((int)0);
                else
                {
                    Writer.Write(list.Count);

                    for ( int i = 0; i < list.Count; i++ )
                    {
                        string item = AddString(list[i]);
                    }
                }
            }
        }



        /// <summary>
        /// Version 2 stores a bool IsEmpty flag and, only when the color is not empty, its 32-bit
        /// ARGB value; writing always takes version 2 because HandleVersion writes the number it is
        /// given. Version 1 data holds just the ARGB int, so Color.Empty saved that way reads back
        /// as a non-empty color with value 0. In both versions named colors come back as plain ARGB
        /// colors without their names.
        /// </summary>
        public override void AddColor(ref Color col)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(2);

            // SerializationVersion here is the number read from the stream in read mode, or 2 in
            // write mode.
            switch ( SerializationVersion )
            {
                case 1:
                    if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
                    {
                        int a = Reader.ReadInt32();
                        col = Color.FromArgb(a);
                    }
                    else
                        if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
                    {
                        Writer.Write(col.ToArgb());
                    }
                    break;
                case 2:
                    if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
                    {
                        bool empty = Reader.ReadBoolean();
                        if ( empty )
                            col = Color.Empty;
                        else
                        {
                            int a = Reader.ReadInt32();
                            col = Color.FromArgb(a);
                        }
                    }
                    else
                        if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
                    {
                        Writer.Write(col.IsEmpty);
                        if ( !col.IsEmpty )
                            Writer.Write(col.ToArgb());

                    }
                    break;

            }
        }

        /// <summary>
        /// Passes a copy of the struct by ref so the ref overload's result can be returned.
        /// </summary>
        public override Color AddColor(Color col)
        {
            AddColor(ref col);
            return col;
        }


        /// <summary>
        /// Version 2 stores name, size, style as int and unit as int; version 1 data holds only
        /// name and size, and reading it builds a regular font measured in pixels. Writing always
        /// takes the version 2 branch and needs a non-null font. The last constructor argument is
        /// the GDI character set 0.
        /// </summary>
        public override Font AddFont(Font font)
        {
            bool res = CheckObjectVersionHandled();

            //simple version number
            HandleVersion(2);

            if ( SerializationVersion == 2 )
            {
                if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
                {
                    string fontname = Reader.ReadString();
                    float fontsize = (float)Reader.ReadSingle();
                    FontStyle fontstyle = (FontStyle)Reader.ReadInt32();
                    int unit = (int)Reader.ReadInt32();
                    font = new Font(fontname, fontsize, fontstyle, (GraphicsUnit)unit, 0);
                }
                else
                    if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
                {
                    Writer.Write(font.Name);
                    Writer.Write((float)font.Size);
                    Writer.Write((int)font.Style);
                    Writer.Write((int)(int)font.Unit);
                }
            }
            else
            {
                //old
                if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
                {
                    string fontname = Reader.ReadString();
                    float fontsize = (float)Reader.ReadSingle();
                    font = new Font(fontname, fontsize, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                }
                else
                    if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
                {
                    Writer.Write(font.Name);
                    Writer.Write((float)font.Size);
                }
            }

            return font;
        }


        /// <summary>
        /// Record layout: short version from the first HandleVersion, short format code, a second
        /// short version, int byte count, then the image bytes. The bytes are always PNG-encoded
        /// whatever format says; format is only recorded and handed back through the ref parameter
        /// on read. Writing needs a non-null bitmap and returns it unchanged.
        /// </summary>
        public override System.Drawing.Bitmap AddBitmap(Bitmap bitmap, ref ImageFormat format)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                // The stored code is turned back into an ImageFormat; 0 and unknown codes become
                // Bmp.
                format = ConvertIntToImageFormat(Reader.ReadInt16());
                //reading custom version at 2nd byte
                HandleVersion(1);
                int numbytes = Reader.ReadInt32();
                byte[] bytes = Reader.ReadBytes(numbytes);

                // Image.FromStream detects the real encoding from the bytes, and copying into a
                // new Bitmap before the usings end lets the MemoryStream be disposed, which GDI+
                // would otherwise need open for the image's lifetime.
                using ( MemoryStream memoryStream = new MemoryStream(bytes) )
                using ( Image image = Image.FromStream(memoryStream) )
                {
                    bitmap = new Bitmap(image);
                }
                return bitmap;
            }
            else
                if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                using ( MemoryStream memoryStream = new MemoryStream() )
                {
                    bitmap.Save(memoryStream, ImageFormat.Png);
                    byte[] bitmapBytes = memoryStream.ToArray();

                    // The format code is written before the inner version, matching the read side
                    // where it is read before the second HandleVersion.
                    Writer.Write((short)ConvertImageFormatToInt(format));
                    //writing custom version at 2nd byte
                    HandleVersion(1);
                    Writer.Write((int)bitmapBytes.Length);
                    Writer.Write(bitmapBytes);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Maps only Bmp and Png to their codes; any other format, such as Jpeg, is stored as
        /// UNDEFINED (0) and so reads back as Bmp.
        /// </summary>
        int ConvertImageFormatToInt(ImageFormat format)
        {
            int imageFormat = (int)ImageFormatDefinition.UNDEFINED;

            if ( format == ImageFormat.Bmp )
                imageFormat = (int)ImageFormatDefinition.BMP;
            else
            if ( format == ImageFormat.Png )
                imageFormat = (int)ImageFormatDefinition.PNG;

            return imageFormat;
        }

        ImageFormat ConvertIntToImageFormat(int intvalue)
        {
            // Bmp is the starting value, so the default branch yields Bmp for 0 or any unknown
            // code.
            ImageFormat format = ImageFormat.Bmp;
            switch ( (ImageFormatDefinition)intvalue )
            {
                case ImageFormatDefinition.BMP:
                    format = ImageFormat.Bmp;
                    break;
                case ImageFormatDefinition.PNG:
                    format = ImageFormat.Png;
                    break;
                default:
                    break;
            }
            return format;
        }



        /// <summary>
        /// Stored as a string in the round-trip "o" format with invariant culture, which keeps the
        /// DateTimeKind and full tick precision. On read, a string not in that exact form falls
        /// back to DateTime.Parse with the current culture, and a string that neither accepts
        /// throws FormatException.
        /// </summary>
        public override DateTime AddDateTime(DateTime datetime)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                string s = Reader.ReadString();
                if ( !DateTime.TryParseExact(s, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out datetime) )
                    datetime = DateTime.Parse(s);
            }
            else
                if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                string s = (string)datetime.ToString("o", CultureInfo.InvariantCulture);
                Writer.Write(s);
            }
            return datetime;
        }

        /// <summary>
        /// Stored as the string from TimeSpan.ToString(), the culture-independent constant format,
        /// and parsed back with TimeSpan.Parse; one day and two hours is written as "1.02:00:00".
        /// </summary>
        public override TimeSpan AddTimeSpan(TimeSpan timespan)
        {
            //checks if the object version was set else throws an error
            bool res = CheckObjectVersionHandled();

            HandleVersion(1);

            if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead )
            {
                string s = Reader.ReadString();
                timespan = TimeSpan.Parse(s);
            }
            else
                if ( CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite )
            {
                string s = (string)timespan.ToString();
                Writer.Write(s);
            }
            return timespan;
        }



        

        /// <summary>
        /// Assigns increasing keys to objects on write; keys start at 1, leaving 0 free as the null
        /// marker that AddObjectReference and AddReferencedObject(object) write. Which objects
        /// count as equal is decided by the comparer given to the dictionary.
        /// </summary>
        private class ReferenceToolWrite
        {
            #region private declarations
            private long NextKey = 1;
            private Dictionary<Object, long> objectkeydata;
            #endregion


            public ReferenceToolWrite()
            {
                objectkeydata = new Dictionary<object, long>(new mitaZo.ReferenceEqualityComparer<object>());
            }

            /// <summary>
            /// Empties the table and restarts numbering at 1, so the next stream's first object
            /// gets key 1 again.
            /// </summary>
            public void Clear()
            {
                objectkeydata.Clear();
                NextKey = 1;
            }

            /// <summary>
            /// this method will return the Reference key for the stored object. If the object was not stored yet
            /// it will be added automatically and the method will return the definite new key.
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public long GetKeyByObject(object obj, bool errorIfNotSaved = false)
            {
                // Looks obj up and either returns its existing key or takes NextKey, stores it and
                // advances the counter: with objects A, B, A the results are 1, 2, 1 and NextKey
                // ends at 3. A null obj makes the dictionary throw ArgumentNullException; the
                // callers above write 0 for null without calling here.
                long key = 1;
                //check if already saved. Than discard operation.
                if ( objectkeydata.ContainsKey(obj) == false )
                {
                    key = NextKey++;
                    objectkeydata.Add(obj, key);
                }
                else
                {
                    key = objectkeydata[obj];
                }
                return key;
            }


        }

        /// <summary>
        /// Maps keys read from the stream back to objects and remembers the most recently
        /// registered key for ReplaceLastReferencedObject.
        /// </summary>
        private class ReferenceToolRead
        {
            private Dictionary<long, object> keyobjectdata;
            private long LastReferencedObjectKey;

            public ReferenceToolRead()
            {
                keyobjectdata = new Dictionary<long, object>();
            }

            /// <summary>
            /// Only the table is emptied; LastReferencedObjectKey keeps its old value until the
            /// next AddObjectAndKey.
            /// </summary>
            public void Clear()
            {
                keyobjectdata.Clear();
            }

            /// <summary>
            /// this method will return the stored object for the given key. If the object does not exist
            /// null will be returned
            /// </summary>
            /// <param name="key"></param>
            /// <returns></returns>
            public object GetObjectByKey(long key, bool displayError = true)
            {
                // A key with no entry gives null rather than an exception, so callers must be
                // ready for null when a reference precedes its object.
                if ( keyobjectdata.ContainsKey(key) == false )
                {
                    return null;
                }
                else
                {
                    return keyobjectdata[key];
                }
            }

            public string GetObjectInfo(object obj)
            {
                // Combines ToString with the runtime type name; obj must be non-null.
                return obj.ToString() + " Type:" + obj.GetType().ToString();
            }

            public void AddObjectAndKey(long key, object obj)
            {
                // A new key is added; a key already held by a different instance, compared by
                // reference since both sides are typed object, is overwritten, and the same
                // instance leaves the table unchanged. In every case the key becomes the last
                // referenced key.
                if ( keyobjectdata.ContainsKey(key) == false )
                {
                    keyobjectdata.Add(key, obj);
                }
                else
                if ( keyobjectdata[key] != obj ) //if objects are not same
                {
                    bool fehler = keyobjectdata.Remove(key);

                    keyobjectdata.Add(key, obj);
                }
                //lastobject
                LastReferencedObjectKey = key;
            }

            public void ReplaceLastReferencedObject(object obj)
            {
                // Removing first and then adding under the same key avoids Dictionary.Add's
                // duplicate-key exception; if no key has been registered yet, the default key 0 is
                // used.
                bool fehler = keyobjectdata.Remove(LastReferencedObjectKey);

                keyobjectdata.Add(LastReferencedObjectKey, obj);
            }

            public void CloseReferenceSystem()
            {
            }

        }

        /// <summary>
        /// Starts a write: stores the writer, shows errors without shutting down, and writes the
        /// root through AddObject(obj), which stores no type name, so the matching ReadFromStream
        /// must be given an instance of the same type. The key tables are not reset here;
        /// InitReferenceSystem does that.
        /// </summary>
        public override void WriteToStream(SerializationInterface obj, BinaryWriter writer)
        {
            Writer = writer;
            ShowErrorMessage = true;
            ShutDownOnError = false;

            // Called right before the root AddObject, whose first step is the version check.
            SetVersionHandlingDisabledOnce();

            this.AddObject(obj);
        }

        /// <summary>
        /// Mirrors WriteToStream with a reader, taking the error-display and shutdown flags from
        /// the arguments. The root is filled in place through its DefineSerializationData, so obj
        /// must be non-null when the stream holds a Standard marker, and the object AddObject
        /// returns is not passed back.
        /// </summary>
        public override void ReadFromStream(SerializationInterface obj, BinaryReader reader, bool showErrorMessage = true, bool shutDownOnError = false)
        {
            Reader = reader;
            ShowErrorMessage = showErrorMessage;
            ShutDownOnError = shutDownOnError;

            SetVersionHandlingDisabledOnce();

            SerializationInterface newobj = this.AddObject(obj);
        }



        #region external ressource handling
        /// <summary>
        /// Keeps payload in a separate file at filename and records only a bool in this stream
        /// saying whether that file was written; the filename itself is not stored, so the reader
        /// must pass the same path. On write a blank filename, a null payload or an IOException
        /// yields false; on read false returns payload unchanged and true loads the file.
        /// </summary>
        public override T AddExternalRessource<T>(string filename, T payload)
        {
            HandleVersion(1);

            if ( SerializationVersion == 1 )
            {
                if ( IsWriteMode() == true )
                {


                    if ( string.IsNullOrWhiteSpace(filename) == true || payload == null )
                    {
                        _ = AddBool(false);
                        return payload;
                    }

                    try
                    {
                        //add file even if not existing in case the resourcepath is valid.
                        DirectoryInfo di = System.IO.Directory.CreateDirectory(Path.GetDirectoryName(filename));
                        bool success = SerializationContainer.SaveToFile((SerializationInterface)payload, filename);
                        _ = AddBool(true);

                        return payload;
                    }
                    catch ( IOException )
                    {
                        _ = AddBool(false);
                        return payload;
                    }
                }
                else //reading
                {
                    // In read mode AddBool ignores its argument and returns the stored flag.
                    bool readFromExternal = AddBool(false);
                    if ( readFromExternal == true )
                    {
                        try
                        {
                            // The loaded object is cast to T through object, so a file holding
                            // another type throws InvalidCastException, which the IOException
                            // handler below does not catch.
                            T newValue = (T)(object)SerializationContainer.LoadFromFile(filename);
                            return newValue;
                        }
                        catch ( IOException )
                        {
                            // A file-system error while loading falls back to the payload the
                            // caller passed in.
                            return payload;
                        }
                    }
                    else
                        return payload;
                }
            }

            throw new Exception();
        }
        #endregion

    }
}
