/*
 * Groups the serializable takeoff types as classes nested in one static class. Baustelle is a
 * lazily created singleton that holds global lists of Bauteil and Teilmenge objects, and Bauteil
 * and AufmassSkizze each hold their own Teilmenge lists. Every type describes its data in a single
 * DefineSerializationData method. That method declares a version on the
 * caldero.SerializationCallback and then passes its fields in a fixed order, and the IsReadMode
 * check shows that the same method serves both reading and writing. Teilmenge can nest children of
 * its own type. Its shape subclasses declare their own version and then hand on to the Teilmenge
 * method.
 */
using GeometrieManager;

using System.Collections.Generic;

namespace pelsaBex
{
    public static class Mengenerfassung
    {
        public class Baustelle : caldero.SerializationInterface, solsaBex.garvotor_interface_moduleHANDAUFMASS
        {

            /// <summary>
            /// Backing field for _Instance. It is null until the getter first runs or the setter
            /// assigns it.
            /// </summary>
            private static Mengenerfassung.Baustelle Instance;
            string name = string.Empty;

            public List<Bauteil> globalBauteilList = new List<Bauteil>();
            public List<Teilmenge> globalTeilmengeList = new List<Teilmenge>();

            public Baustelle()
            {

            }


            /// <summary>
            /// No field names are passed, so the fields are matched by their order: version, name,
            /// the Bauteil list, then the Teilmenge list. Reordering these calls changes the stream
            /// layout.
            /// </summary>
            public virtual void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);

                cb.AddString(ref name);
                cb.AddGenericObjectList(globalBauteilList);
                cb.AddGenericObjectList(globalTeilmengeList);
            }

            /// <summary>
            /// The getter creates the singleton on first access and also hands it to
            /// solsaBex.InterfaceModuleHANDAUFMASS._Instance. The setter only replaces the backing
            /// field. If you set it to null, the next get creates a new Baustelle and registers it
            /// again. If you set it to another object, that object is never passed to the module.
            /// </summary>
            public static Baustelle _Instance
            {
                get
                {
                    if (Instance == null)
                    {
                        Instance = new Baustelle();
                        solsaBex.InterfaceModuleHANDAUFMASS._Instance = Instance;
                    }
                    return Instance;
                }
                set
                {
                    Instance = value;
                }
            }

            /// <summary>
            /// Serializes the singleton returned by _Instance, not necessarily this object, and the
            /// first call goes through the getter and so may create it. The cast throws
            /// InvalidCastException if cb is not a caldero.SerializationCallback.
            /// </summary>
            public void IF_DefineSerializationData(garvotor_systeminterfaces.garvotor_interface_serializationCallback cb)
            {
                _Instance.DefineSerializationData((caldero.SerializationCallback)cb);
            }

            /// <summary>
            /// Satisfies the module interface and does no work.
            /// </summary>
            public void IF_CallDummyFunction() {

            }
        }

        /// <summary>
        /// Its stream layout is version 1, then name, then its Teilmenge list.
        /// </summary>
        public class AufmassSkizze : caldero.SerializationInterface
        {
            string name = string.Empty;
            public List<Teilmenge> globalTeilmengeList = new List<Teilmenge>();


            public AufmassSkizze()
            {

            }


            public virtual void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);

                cb.AddString(ref name);

                cb.AddGenericObjectList(globalTeilmengeList);
            }
        }

        /// <summary>
        /// Its stream layout is version 1, then name, posNr and posText, then the Teilmenge list in
        /// _Teilmengen.
        /// </summary>
        public class Bauteil : caldero.SerializationInterface
        {
            string name = string.Empty;

            string posNr = string.Empty;
            string posText = string.Empty;

            public List<Teilmenge> _Teilmengen = new List<Teilmenge>();

            public Bauteil()
            {

            }


            public virtual void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);

                cb.AddString(ref name);

                cb.AddString(ref posNr);
                cb.AddString(ref posText);

                cb.AddGenericObjectList(_Teilmengen);
            }
        }

        /// <summary>
        /// Its own fields are serialized before the callator.Datenart11 base data, and each call
        /// registers the object with telsaLor.GlobalGUIDReferenceTool.
        /// </summary>
        public class Teilmenge : callator.Datenart11, caldero.SerializationInterface, telsaLor.InterfaceReferenceGUID
        {

            /// <summary>
            /// GetID returns this object, and it is passed to the callback as an object after the
            /// numeric fields.
            /// </summary>
            telsaLor.GUIDReferenceID InternalReferenceID = new telsaLor.GUIDReferenceID();
            public GeoPoint InsertPoint = new GeoPoint();
            /// <summary>
            /// Children of the same type, serialized recursively through AddGenericObjectList, so
            /// the parts can form a tree.
            /// </summary>
            public List<Teilmenge> childList = new List<Teilmenge>();

            /// <summary>
            /// These two values are not passed to the callback, so reading data does not restore
            /// them.
            /// </summary>
            double yTopCoordinate, yBottomCoordinate;

            public double insertPointXOffset, insertPointYOffset, RotationAngle;
            /// <summary>
            /// Starts at 1 and is overwritten only when the value is read from a stream.
            /// </summary>
            double ScaleFactor = 1;

            public string BauteilName = string.Empty;

            public string _Ordnungsmerkmal;
            public Teilmenge()
            {

            }

            public telsaLor.GUIDReferenceID GetID()
            {
                return InternalReferenceID;
            }

            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(2);

                // Holds the version the callback reports after HandleVersion(2). The read-mode
                // check further down treats any value below 2 as old data.
                int version = cb.SerializationVersion;
                // Stays at its default in the version 2 branch. It is only filled from the enum
                // stored in older data.
                solvino.REBFormulaNumber _Type = default(solvino.REBFormulaNumber);

                // The two branches pass the same fields in the same order, except that the else
                // branch reads or writes one enum value between ScaleFactor and
                // InternalReferenceID.
                if (cb.SerializationVersion == 2)
                {
                    cb.AddString(ref BauteilName);
                    cb.AddString(ref _Ordnungsmerkmal);
                    cb.AddGenericObjectList(childList);
                    var A = cb.AddObject(InsertPoint);


                    cb.AddDouble(ref insertPointXOffset);
                    cb.AddDouble(ref insertPointYOffset);
                    cb.AddDouble(ref RotationAngle);
                    cb.AddDouble(ref ScaleFactor);

                    var B = cb.AddObject(InternalReferenceID);

                    // Comes after InternalReferenceID has been passed to the callback, and it runs
                    // in both read and write mode.
                    telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
                }
                else
                {
                    cb.AddString(ref BauteilName);
                    cb.AddString(ref _Ordnungsmerkmal);
                    cb.AddGenericObjectList(childList);
                    var A = cb.AddObject(InsertPoint);


                    cb.AddDouble(ref insertPointXOffset);
                    cb.AddDouble(ref insertPointYOffset);
                    cb.AddDouble(ref RotationAngle);
                    cb.AddDouble(ref ScaleFactor);
                    _Type = (solvino.REBFormulaNumber)cb.AddEnum((int)_Type);

                    var B = cb.AddObject(InternalReferenceID);

                    telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
                }

                // The base class data follows this class's fields in the stream, so this call must
                // stay after them.
                base.DefineSerializationData(cb);

                // Runs after the base call, so for old data it overwrites the formula the base
                // handled. If the stored number matches no REBFormulaNumber member, Enum.ToString
                // yields its digits, for example "7".
                if (cb.IsReadMode() && version < 2)
                {
                    this.formula = _Type.ToString();
                }
            }
        }

        /// <summary>
        /// isLeftSide starts as true and is only passed to the callback at version 2, so older data
        /// leaves it true. After that, Teilmenge declares its own version 2 through the base call.
        /// </summary>
        public class GARVOTORRectangle : Teilmenge, caldero.SerializationInterface
        {
            bool isLeftSide = true;
            public GARVOTORRectangle()
            {

            }

            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(2);

                if (cb.SerializationVersion == 2) {
                    cb.AddBool(ref isLeftSide);
                }


                base.DefineSerializationData(cb);
            }
        }

        /// <summary>
        /// This and the shape types below declare version 1 and add no fields. Their streams are
        /// the Teilmenge data alone, after their own version.
        /// </summary>
        public class GARVOTORTrapeze : Teilmenge, caldero.SerializationInterface
        {
            public GARVOTORTrapeze()
            {

            }
            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

        public class GARVOTORDreieckGH : Teilmenge, caldero.SerializationInterface
        {
            public GARVOTORDreieckGH()
            {

            }
            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

        public class GARVOTORDreieckSSW : Teilmenge, caldero.SerializationInterface
        {
            public GARVOTORDreieckSSW()
            {

            }
            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

        public class GARVOTORDreieckSSS : Teilmenge, caldero.SerializationInterface
        {
            public GARVOTORDreieckSSS()
            {

            }
            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

        public class GARVOTORRound : Teilmenge, caldero.SerializationInterface
        {
            public GARVOTORRound()
            {

            }
            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

        public class GARVOTORRoundSector : Teilmenge, caldero.SerializationInterface
        {
            public GARVOTORRoundSector()
            {

            }
            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

        public class GARVOTORRoundRingSector : Teilmenge, caldero.SerializationInterface
        {
            public GARVOTORRoundRingSector()
            {

            }
            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

        public class GARVOTORRoundParabelSegment : Teilmenge, caldero.SerializationInterface
        {
            public GARVOTORRoundParabelSegment()
            {

            }
            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

        /// <summary>
        /// Follows the same pattern as the other shape types: version 1, then all data from
        /// Teilmenge.
        /// </summary>
        public class GARVOTORFormula : Teilmenge, caldero.SerializationInterface
        {
            public GARVOTORFormula()
            {

            }
            public override void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

    }




}
