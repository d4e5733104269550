/*
 * Holds the value types for angles and slopes that the surface tool works with, plus a helper that
 * recomputes a vertex height. GARVOTOR_angleGON stores an angle in gon and derives radians and
 * degrees from it. GARVOTOR_Slope stores a number together with its unit and converts any unit to
 * radians and to a 1:N ratio. Both are built from user text through static create methods that
 * return false plus a message instead of throwing. Both also hand their fields to a
 * SerializationCallback after a version number. GARVOTOR_DeterminantVertex keeps a base height and
 * two offsets and writes the resulting height into the vertex it wraps.
 */
using caldero;
using System;
using System.Collections.Generic;
using G = GeometrieManager.GeoTool;
using L = ralvelin;
namespace LanbeTec
{
    using A = stringObfuscatorHelper.ObmBox.ObmBoxString;
    public class GARVOTOR_angleGON : SerializationInterface
    {
        /// <summary>
        /// Angle in gon, where a full circle is 400; the other units are derived from it on every
        /// read rather than stored.
        /// </summary>
        private double angleVal;
        public GARVOTOR_angleGON()
        {

        }
        public double _AngleValGON
        {
            get { return angleVal; }
            set { angleVal = value; }
        }
        public double _AngleValRAD
        {
            // 400 gon is 2π, so the factor is π/200; 100 gon gives π/2 ≈ 1.5708.
            get { return (angleVal * Math.PI) / 200; }
        }
        public double _AngleValGRAD
        {
            // Degrees from gon by 180/200 = 0.9, so 100 gon gives 90.
            get { return (angleVal * 180) / 200; }
        }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The version number comes first and the single field follows; the fields passed here
            // and their order make up the stored form.
            cb.HandleVersion(1);
            cb.AddDouble(ref angleVal);
        }
        /// <summary>
        /// Parses with double.TryParse, so the current culture's number format applies. On success
        /// it returns true with a new angle. On failure it returns false, leaves locAngle null and
        /// fills messgText with a message that quotes the input.
        /// </summary>
        public static bool createAngle(string val, out GARVOTOR_angleGON locAngle, out string messgText)
        {
            double d;
            bool test = false;
            locAngle = null;
            messgText = "";
            if (double.TryParse(val, out d))
            {
                locAngle = new GARVOTOR_angleGON();
                // Values outside 0 to 400 are handed to TrimAngleNGON before storing; values
                // inside, including 0 and 400 themselves, are stored as typed.
                if (d > 400 || d < 0)
                {
                    d = G.Get().TrimAngleNGON(d);
                }
                locAngle.angleVal = d;
                test = true;
            }
            else
            {
                messgText = A.ukdA65LX3oXqGeUTgMOFeHsTxPX("Der eingegebene Wert: ") + val + A.ukdA65LX3oXqGeUTgMOFeHsTxPX(" kann nicht in einen Winkel umgewandelt werden");
            }
            return test;
        }

    }


    public class GARVOTOR_Slope : SerializationInterface
    {
        /// <summary>
        /// The order of the members fixes their int values, which DefineSerializationData passes to
        /// AddEnum, and the order in which getElevationUnitAsString lists them.
        /// </summary>
        public enum slopeUnit
        {
            Grad,
            Gon,
            Prozent,
            einsZuN
        };
        /// <summary>
        /// The defaults are 0 with the 1:N unit, so a fresh instance reads as a ratio with N = 0.
        /// </summary>
        public double slopeVal = 0;
        public slopeUnit locUnit = slopeUnit.einsZuN;
        public GARVOTOR_Slope()
        {

        }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref slopeVal);
            // locUnit is set to whatever int AddEnum returns, cast back to slopeUnit.
            locUnit = (slopeUnit)cb.AddEnum((int)locUnit);
        }
        /// <summary>
        /// Converts every unit to the inclination angle. For 1:N the rise per unit of run is 1/N,
        /// so N = 2 gives atan(0.5) ≈ 0.4636. Percent divides by 100 first, so 10 gives atan(0.1) ≈
        /// 0.0997. With 1:N and slopeVal 0, 1/0 is positive infinity and atan returns π/2.
        /// </summary>
        public double _SlopeAsRad
        {
            get
            {
                switch (locUnit)
                {
                    case slopeUnit.einsZuN:
                        return Math.Atan(1 / slopeVal);
                    case slopeUnit.Gon:
                        return (slopeVal * Math.PI) / 200;
                    case slopeUnit.Grad:
                        return (slopeVal * Math.PI) / 180;
                    case slopeUnit.Prozent:
                        return Math.Atan((slopeVal / 100));
                    default:
                        return 0;
                }
            }
        }
        public double _SlopeAsEinsZuN
        {
            get
            {
                // Goes through the angle, so any unit can be read as a ratio: 10 percent gives
                // 1/0.1 = 10, and 1:2 returns 2 up to rounding.
                return 1 / Math.Tan(_SlopeAsRad);
            }
        }
        /// <summary>
        /// Builds the display names in enum order and swaps the einsZuN name for the ratio label,
        /// which getUnitByString maps back to the same unit.
        /// </summary>
        public static List<string> getElevationUnitAsString()
        {
            List<string> l = new List<string>();
            string d;
            foreach (slopeUnit v in Enum.GetValues(typeof(slopeUnit)))
            {
                d = v.ToString().Replace(A.ukdA65LX3oXqGeUTgMOFeHsTxPX("_%_"), A.ukdA65LX3oXqGeUTgMOFeHsTxPX("%"));
                if (d == A.ukdA65LX3oXqGeUTgMOFeHsTxPX("einsZuN"))
                {
                    d = A.ukdA65LX3oXqGeUTgMOFeHsTxPX("Verhältnis");
                }
                l.Add(d);
            }
            return l;
        }
        /// <summary>
        /// Matches the unit names case-insensitively, and any text that matches no case falls to
        /// the 1:N unit. A null argument passes the first comparison but makes ToLower throw
        /// NullReferenceException.
        /// </summary>
        public static slopeUnit getUnitByString(string strUnit)
        {
            if (strUnit == A.ukdA65LX3oXqGeUTgMOFeHsTxPX("Verhältnis"))
            {
                strUnit = A.ukdA65LX3oXqGeUTgMOFeHsTxPX("einsZuN");
            }
            switch (strUnit.ToLower())
            {
                case "gon":
                    return slopeUnit.Gon;
                case "grad":
                    return slopeUnit.Grad;
                case "prozent":
                    return slopeUnit.Prozent;
                case "verhältnis":
                    return slopeUnit.einsZuN;
                default:
                    return slopeUnit.einsZuN;
            }
        }
        /// <summary>
        /// Parses the number into slopeVal. The result takes the passed unit.
        /// </summary>
        public static bool createSlope(string val, slopeUnit unit, out GARVOTOR_Slope locSlope, out string messgText)
        {
            double d;
            bool test = false;
            locSlope = null;
            messgText = "";
            // Uses the same parse rules as createAngle, but the number is stored as typed with no
            // range check, so negative or very large values pass.
            if (double.TryParse(val, out d))
            {
                locSlope = new GARVOTOR_Slope();
                locSlope.slopeVal = d;
                locSlope.locUnit = unit;
                test = true;
            }
            else
            {
                messgText = A.ukdA65LX3oXqGeUTgMOFeHsTxPX("Der eingegebene Wert: ") + val + A.ukdA65LX3oXqGeUTgMOFeHsTxPX(" kann nicht in ein Gefälle umgewandelt werden");
            }
            return test;
        }

    }

    /// <summary>
    /// Wraps one line vertex and recomputes its Z from a fixed base height plus an offset, applied
    /// either directly or as an added gradient relative to a previous vertex.
    /// </summary>
    public class GARVOTOR_DeterminantVertex
    {
        /// <summary>
        /// The base height is captured from the vertex Z at construction. calcCurrentVertexHeight
        /// always starts from this value, so calling it again does not stack offsets on an earlier
        /// result.
        /// </summary>
        private double height = 0;
        private bool slopeCalc = false;
        /// <summary>
        /// Offset in height units, added straight to the base height.
        /// </summary>
        private double decimalOffsetHeight = 0;
        /// <summary>
        /// Offset in percent of gradient, added to the gradient measured from the previous vertex.
        /// </summary>
        private double slopeOffsetHeight = 0;
        private torvaRel.CommonDataLineVertex internalVertex = new torvaRel.CommonDataLineVertex();
        private torvaRel.CommonDataLineVertex previousVertex = new torvaRel.CommonDataLineVertex();
        private double distanceToPreviousVertex = 0;
        /// <summary>
        /// Without a previous vertex the distance stays 0 and previousVertex is a new default
        /// vertex, so slope mode needs _PreviousVertex and _DistanceToPreviousVertex set first.
        /// </summary>
        public GARVOTOR_DeterminantVertex(torvaRel.CommonDataLineVertex vertex)
        {
            internalVertex = vertex;
            height = vertex.Z;
        }
        public GARVOTOR_DeterminantVertex(torvaRel.CommonDataLineVertex vertex, torvaRel.CommonDataLineVertex prevVertex, double distance)
        {
            internalVertex = vertex;
            height = vertex.Z;
            previousVertex = prevVertex;
            distanceToPreviousVertex = distance;
        }

        public torvaRel.CommonDataLineVertex _InternalVertex
        {
            get
            {
                return internalVertex;
            }
            set
            {
                internalVertex = value;
            }

        }
        public double _Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }


        }
        public bool _SlopeCalc
        {
            get
            {
                return slopeCalc;
            }
            set
            {
                slopeCalc = value;
            }
        }
        /// <summary>
        /// Both offsets are kept side by side, and this property reads and writes the one chosen by
        /// slopeCalc, so switching slopeCalc keeps the other offset for later.
        /// </summary>
        public double _OffsetHeight
        {
            get
            {
                if (slopeCalc)
                {
                    return slopeOffsetHeight;
                }
                else
                {
                    return decimalOffsetHeight;
                }
            }
            set
            {
                if (slopeCalc)
                {
                    slopeOffsetHeight = value;
                }
                else
                {
                    decimalOffsetHeight = value;
                }
            }
        }
        public torvaRel.CommonDataLineVertex _PreviousVertex
        {
            get
            {
                return previousVertex;
            }
            set
            {
                previousVertex = value;
            }
        }
        public double _DistanceToPreviousVertex
        {
            get
            {
                return distanceToPreviousVertex;
            }

            set
            {
                distanceToPreviousVertex = value;
            }
        }
        public void calcCurrentVertexHeight()
        {
            // Plain mode adds the height offset to the base height, e.g. 12 + 0.5 = 12.5.
            if (!slopeCalc)
            {
                internalVertex.Z = height + _OffsetHeight;
                return;
            }

            // Slope mode takes the gradient in percent from the previous vertex to the base
            // height, adds the percent offset, and applies the result over the same distance.
            // Example: height 12, previous Z 10, distance 50 and offset 1 give test 2, gradient 4
            // + 1 = 5, heightDiff 2.5 and Z 12.5. The distance must be nonzero for a finite
            // result.
            double test = this.height - previousVertex.Z;
            double gradient = ((100 * test) / this.distanceToPreviousVertex) + _OffsetHeight;
            double heightDiff = (this.distanceToPreviousVertex * gradient) / 100.00;
            internalVertex.Z = previousVertex.Z + heightDiff;
        }
    }


}
