/*
 * Declares an abstract serialization contract whose subclass-implemented Add methods cover
 * primitives, collections, graphics types, timestamps and object references, each taking a value
 * and giving one back. The concrete members add shared behavior on top. Typed enum and read-only
 * list helpers are built from the abstract calls. Error reporting shows a message box, throws or
 * ends the process depending on flags. A per-object version-handling check aborts when an object's
 * version was not handled. Read, write or undefined mode comes from CurrentTool.
 */
using garvotor_systeminterfaces;
using fenreNo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace caldero
{
    public abstract class SerializationCallback : garvotor_interface_serializationCallback
    {
        /// <summary>
        /// AddReadOnlyList reads this after its HandleVersion(1) call, and any value other than 1
        /// there makes it throw InvalidOperationException.
        /// </summary>
        public int SerializationVersion = 1;
        /// <summary>
        /// Gates the message boxes of DisplayErrorMessage and the throwing path of
        /// ThrowAbortExceptionOrShutDown. It never stops the exception or a shutdown.
        /// </summary>
        public bool ShowErrorMessage = true;
        /// <summary>
        /// DisplayErrorMessage clears this when called with disableMessages. Its later warnings
        /// then stay silent until something sets the field again.
        /// </summary>
        public bool InternalMessageEnabled = true;
        /// <summary>
        /// Must be non-null before IsReadMode, IsWriteMode or IsUndefinedMode run, or they throw
        /// NullReferenceException.
        /// </summary>
        public SerializationTool CurrentTool;
        /// <summary>
        /// When true, ThrowAbortExceptionOrShutDown always shows its box and exits with code 1
        /// instead of throwing.
        /// </summary>
        public bool ShutDownOnError;
        /// <summary>
        /// Set by SetVersionHandled and cleared only by ResetVersionHandling, so once it is set
        /// every check passes until the next reset.
        /// </summary>
        private bool FlagVersionHandled;
        /// <summary>
        /// Used by the parameterless check only to name the object's type in its failure message.
        /// </summary>
        protected object CurrentVersionObject;
        /// <summary>
        /// One-shot bypass: the next call to either CheckObjectVersionHandled overload consumes it
        /// and passes without looking at FlagVersionHandled.
        /// </summary>
        private bool FlagVersionHandlingDisabledOnce;
        public abstract void InitReferenceSystem();
        public abstract void CloseReferenceSystem();
        public abstract string GetConnectionString();
        public abstract ushort HandleVersion(int version);
        public abstract SerializationInterface AddObject(SerializationInterface obj);
        public abstract SerializationInterface AddObjectNullable(SerializationInterface obj);
        public abstract void AddObject(ref SerializationInterface obj);
        public abstract void AddReferencedObject(ref SerializationInterface obj);
        public abstract void AddReferencedObject(object obj);
        public abstract void ReplaceLastReferencedObject(object obj);
        public abstract object AddObjectReference(object obj = null, bool displayError = true);
        public abstract T AddExternalRessource<T>(string filename, T payload) where T : class, SerializationInterface;
        //-- serialization functions --
        public abstract void AddString(ref string obj);
        public abstract string AddString(string obj);
        public abstract void AddShort(ref short obj);
        public abstract short AddShort(short obj = 0);
        public abstract void AddUShort(ref ushort obj);
        public abstract ushort AddUShort(ushort obj = 0);
        /**
         * Serializes an int.
         */
        public abstract void AddInt(ref int obj);
        /**
         * Serializes an int.
         */
        public abstract int AddInt(int obj = 0);
        public abstract void AddUInt(ref uint obj);
        public abstract uint AddUInt(uint obj = 0);
        public abstract Guid AddGUID(Guid obj);
        public abstract telsaLor.GUIDReferenceID AddGUID(telsaLor.GUIDReferenceID obj);
        public abstract telsaLor.InterfaceReferenceGUID AddGUIDReference(telsaLor.InterfaceReferenceGUID obj);
        /**
         * Serializes an enum.
         */
        public abstract int AddEnum(int obj = 0);
        /// <summary>
        /// Only int-backed enums are accepted. The value is boxed, unboxed as int for AddInt, and
        /// the returned int is unboxed back to TEnum. An enum backed by byte or long throws
        /// ArgumentException before AddInt is called.
        /// </summary>
        public TEnum AddIntEnum<TEnum>(TEnum @enum) where TEnum : Enum
        {
            if (Enum.GetUnderlyingType(typeof(TEnum)) != typeof(int))
            {
                throw new ArgumentException();
            }
            return (TEnum)(object)AddInt((int)(object)@enum);
        }
        /// <summary>
        /// Same as AddIntEnum for uint-backed enums, routed through AddUInt.
        /// </summary>
        public TEnum AddUIntEnum<TEnum>(TEnum @enum) where TEnum : Enum
        {
            if (Enum.GetUnderlyingType(typeof(TEnum)) != typeof(uint))
            {
                throw new ArgumentException();
            }
            return (TEnum)(object)AddUInt((uint)(object)@enum);
        }
        public abstract void AddLong(ref long obj);
        public abstract long AddLong(long obj = 0);
        public abstract void AddULong(ref ulong obj);
        public abstract ulong AddULong(ulong obj = 0);
        public abstract void AddDouble(ref double obj);
        public abstract double AddDouble(double obj = 0);
        public abstract void AddFloat(ref float obj);
        public abstract float AddFloat(float obj = 0);
        public abstract void AddByte(ref byte obj);
        public abstract byte AddByte(byte obj = 0);
        public abstract void AddBool(ref bool obj);
        public abstract bool AddBool(bool obj);
        public abstract void AddChar(ref char obj);
        public abstract char AddChar(char obj);
        public IReadOnlyList<T> AddReadOnlyList<T>(IReadOnlyList<T> list) where T : SerializationInterface
        {
            // Runs before HandleVersion(1), so the owning object's version must already be handled
            // or a one-shot bypass must be set. Otherwise this throws or ends the process.
            bool skip = CheckObjectVersionHandled();
            HandleVersion(1);
            if (SerializationVersion == 1)
            {
                // The list, or an empty one for null, is copied into a new List, so the caller's
                // list object is not passed on. The copy goes through AddGenericObjectList, and
                // the returned read-only view shows whatever that call left in it.
                List<T> copy = list?.ToList();
                if (copy == null)
                {
                    copy = new List<T>();
                }
                AddGenericObjectList(copy);
                return copy.AsReadOnly();
            }
            else
            {
                throw new InvalidOperationException();
            }
        }
        public abstract void AddArrayList(ArrayList list);
        public abstract void AddHashSet<T>(HashSet<T> attributePresetProperties) where T : SerializationInterface;
        public abstract void AddDictionary<TKey, TValue>(Dictionary<TKey, TValue> dict, Func<TKey, TKey> keySerializer, Func<TValue, TValue> valueSerializer);
        public abstract void AddDictionary<TKey, TValue>(Dictionary<TKey, TValue> dict, Func<TValue, TKey> keyFromValue, Func<TValue, TValue> valueSerializer);
        public abstract void AddGenericObjectList(IList list);
        public abstract void AddGenericReferencedObjectList(IList list);
        public abstract void AddGenericValueList(IList list);
        public abstract void AddGenericValueListDouble(ref List<double> list);
        public abstract void AddGenericValueListInt(ref List<int> list);
        public abstract void AddGenericValueListLong(ref List<long> list);
        public abstract void AddGenericValueListBool(ref List<bool> list);
        public abstract void AddGenericValueListGuid(ref List<Guid> list);
        public abstract void AddGenericValueListString(ref List<string> list);
        /**
         * Serializes a color.
         */
        public abstract void AddColor(ref Color col);
        /**
         * Serializes a color.
         */
        public abstract Color AddColor(Color col);
        /**
         * Serializes a Font.
         */
        public abstract Font AddFont(Font font);
        /**
         * Serializes a BitMap.
         */
        public abstract Bitmap AddBitmap(Bitmap bitmap, ref ImageFormat format);
        /**
         * Serializes a timestamp.
         */
        public abstract DateTime AddDateTime(DateTime font);
        /**
         * Serializes a TimeSpan.
         */
        public abstract TimeSpan AddTimeSpan(TimeSpan timespan);

        public abstract void WriteToStream(SerializationInterface obj, BinaryWriter writer);
        public abstract void ReadFromStream(SerializationInterface obj, BinaryReader reader, bool showErrorMessage = true, bool shutDownOnError = false);

        /// <summary>
        /// A warning appears only while both ShowErrorMessage and InternalMessageEnabled are true.
        /// With disableMessages, this warning is shown and later ones are suppressed. With
        /// shutDownApplication the message is shown and the application ends.
        /// </summary>
        public void DisplayErrorMessage(string message, string header, bool disableMessages = false, bool shutDownApplication = false)
        {
            // Shutdown takes precedence and ignores both message flags.
            if (shutDownApplication)
            {
                ShutDownApplication(message);
                return;
            }
            if (ShowErrorMessage)
            {
                if (InternalMessageEnabled)
                {
                    MessageInterface.Instance.ShowMessageBox(message, header, IconTypes.Warnung);
                    if (disableMessages)
                    {
                        InternalMessageEnabled = false;
                    }
                }
            }
        }
        public void ThrowAbortExceptionOrShutDown(string message)
        {
            // Exit code 1 ends the process, so no caller code after this runs.
            if (ShutDownOnError)
            {
                MessageInterface.Instance.ShowMessageBox(message + Environment.NewLine + "The application will be shut down.", "ERROR");
                Environment.Exit(1);
            }
            else
            {
                // Without shutdown, the box depends only on ShowErrorMessage, and the
                // ArgumentException carrying the message is thrown either way.
                if (ShowErrorMessage)
                { MessageInterface.Instance.ShowMessageBox(message + Environment.NewLine + "An abort exception will be thrown.", "ERROR"); }
                throw new ArgumentException(message);
            }
        }
        public void ShutDownApplication(string message)
        {
            // Shows its box regardless of ShowErrorMessage or InternalMessageEnabled, then exits
            // with code 1.
            MessageInterface.Instance.ShowMessageBox(message + Environment.NewLine + "The application will be shut down.", "ERROR");
            Environment.Exit(1);
        }
        public void SetVersionHandlingDisabledOnce()
        {
            FlagVersionHandlingDisabledOnce = true;
        }
        public void ResetVersionHandling(object obj)
        {
            // Starts a new object: marks its version as not yet handled and records the object for
            // the failure message.
            FlagVersionHandled = false;
            CurrentVersionObject = obj;
        }
        public void SetVersionHandled()
        {
            FlagVersionHandled = true;
        }
        /// <summary>
        /// Puts obj's type name in the message, so obj must be non-null when the check fails. The
        /// failure path throws or exits, so any value this returns is true.
        /// </summary>
        public bool CheckObjectVersionHandled(object obj)
        {
            if (FlagVersionHandlingDisabledOnce)
            {
                // Consumes the bypass and leaves FlagVersionHandled untouched.
                FlagVersionHandlingDisabledOnce = false;
                return true;
            }
            else if (!FlagVersionHandled)
            {
                string str = obj.GetType().ToString();
                ThrowAbortExceptionOrShutDown("Object version handling has not been called for the object: " + str);
            }
            return FlagVersionHandled;
        }
        public bool CheckObjectVersionHandled()
        {
            if (FlagVersionHandlingDisabledOnce)
            {
                FlagVersionHandlingDisabledOnce = false;
                return true;
            }
            else if (!FlagVersionHandled)
            {
                // A null CurrentVersionObject gets its own message, since there is no type name to
                // report.
                if (CurrentVersionObject == null)
                {
                    ThrowAbortExceptionOrShutDown("CurrentVersionObject is null and has not been handled!");
                }
                else
                {
                    string str = CurrentVersionObject.GetType().ToString();
                    ThrowAbortExceptionOrShutDown("Object version handling has not been called for the object: " + str + ".");
                }
            }
            return FlagVersionHandled;
        }

        public bool IsReadMode()
        {
            return CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead;
        }
        public bool IsWriteMode()
        {
            return CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite;
        }
        public bool IsUndefinedMode()
        {
            return CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeUndefined;
        }

        public T AddObjectNullable<T>(T obj) where T : SerializationInterface
        {
            // Casts through object to the interface overload and back. The result must be a T, or
            // the cast throws InvalidCastException.
            return (T)(object)AddObjectNullable((SerializationInterface)obj);
        }
    }
}
