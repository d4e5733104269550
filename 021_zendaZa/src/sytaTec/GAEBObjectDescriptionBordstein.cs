/*
 * Describes an object by one standard position link, two Zulage position links and a list of
 * radius ranges. Each range pairs an upper radius bound with a position and a SteinTypDef.
 * GetRadiusDefinition scans that list in its stored order and returns the first range whose
 * BisRadius covers the absolute radius, so the list should be sorted ascending, for example with
 * List.Sort, which uses CompareTo on BisRadius. Serialization writes the ranges, then the three
 * positions, then the inherited name.
 */
using System;
using caldero;
using System.Collections.Generic;

namespace sytaTec
{
    public class GAEBObjectDescriptionBordstein : GAEBObjectDescriptionBase
    {
        private GAEBObjectDescriptionPositionBase standardOZ = new GAEBObjectDescriptionPositionBase();
        private GAEBObjectDescriptionPositionZulage absenkerOZ = new GAEBObjectDescriptionPositionZulage();
        private GAEBObjectDescriptionPositionZulage flachbordOZ = new GAEBObjectDescriptionPositionZulage();

        /// <summary>
        /// GetRadiusDefinition depends on the order of this list as it stands. Sorting it with
        /// List.Sort orders the ranges by ascending BisRadius.
        /// </summary>
        public List<GAEBObjectDescriptionBordsteinRadiusbereich> RadiusbereichList = new List<GAEBObjectDescriptionBordsteinRadiusbereich>();

        public class GAEBObjectDescriptionBordsteinRadiusbereich : SerializationInterface, IComparable<GAEBObjectDescriptionBordsteinRadiusbereich>
        {
            public enum SteinTypDef
            {
                Radienstein, Halberstein, Ganzerstein
            };
            /// <summary>
            /// Only bisRadius is consulted by GetRadiusDefinition. vonRadius is stored and
            /// serialized but plays no part in that lookup.
            /// </summary>
            private double vonRadius;
            private double bisRadius;
            private SteinTypDef steinTyp;
            private GAEBObjectDescriptionPositionZulage position = new GAEBObjectDescriptionPositionZulage();

            /// <summary>
            /// Initialisiert GAEBObjectDescriptionBordsteinRadiusbereich.
            /// </summary>
            public GAEBObjectDescriptionBordsteinRadiusbereich()
            {
            }

            /// <summary>
            /// Orders ranges by upper bound alone, so two ranges with the same BisRadius compare as
            /// equal. A null argument throws NullReferenceException.
            /// </summary>
            public int CompareTo(GAEBObjectDescriptionBordsteinRadiusbereich other)
            {
                return bisRadius.CompareTo(other.bisRadius);
            }

            /// <summary>
            /// Defines the serialization data.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                // The order of the Add calls defines the stream layout and must stay the same for
                // reading and writing.
                cb.HandleVersion(1);
                cb.AddDouble(ref vonRadius);
                cb.AddDouble(ref bisRadius);
                var x = cb.AddObject(position);
                // The enum travels as an int and is cast back, so reading restores steinTyp from
                // the stored number.
                steinTyp = (SteinTypDef)cb.AddEnum((int)steinTyp);
            }

            public double VonRadius { get => vonRadius; set => vonRadius = value; }
            public double BisRadius { get => bisRadius; set => bisRadius = value; }
            public GAEBObjectDescriptionPositionZulage Position { get => position; set => position = value; }
            public SteinTypDef SteinTyp { get => steinTyp; set => steinTyp = value; }

            public override string ToString()
            {
                // The text shows the upper bound in metres, the OZ of the resolved position, and
                // the stone type.
                return "<= " + bisRadius + "m, Pos.: " + position.GetInternalPosition().ValueOZ + "\t\t\t" + steinTyp.ToString();
            }
        }

        public GAEBObjectDescriptionBordstein()
        {

        }

        /// <summary>
        /// GetRadiusDefinition
        /// </summary>
        public GAEBObjectDescriptionBordsteinRadiusbereich GetRadiusDefinition(double radius)
        {
            // Stays null when no range reaches the radius, so callers must handle a null result.
            GAEBObjectDescriptionBordsteinRadiusbereich ret = null;
            foreach (var rb in RadiusbereichList)
            {
                // With ranges of BisRadius 5, 10 and 20 in ascending order, a radius of -7 becomes
                // 7 and selects the range with bound 10. A radius of 25 matches no range and
                // yields null.
                if (rb.BisRadius >= Math.Abs(radius))
                {
                    ret = rb;
                    break;
                }
            }
            return ret;
        }

        public GAEBObjectDescriptionPositionBase StandardOZ { get => standardOZ; set => standardOZ = value; }
        public GAEBObjectDescriptionPositionZulage AbsenkerOZ { get => absenkerOZ; set => absenkerOZ = value; }
        public GAEBObjectDescriptionPositionZulage FlachbordOZ { get => flachbordOZ; set => flachbordOZ = value; }



        /// <summary>
        /// Defines the serialization data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Writes the ranges, then standardOZ, absenkerOZ and flachbordOZ, and the base name
            // last. Reordering these calls breaks existing data.
            cb.HandleVersion(1);
            cb.AddGenericObjectList(RadiusbereichList);
            var a = cb.AddObject(standardOZ);
            var b = cb.AddObject(absenkerOZ);
            var c = cb.AddObject(flachbordOZ);
            base.DefineSerializationData(cb);
        }

    }
}
