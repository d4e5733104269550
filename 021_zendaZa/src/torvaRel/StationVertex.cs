/*
 * Defines a line vertex that carries a station value and orders vertices by it, so lists of them
 * can be sorted along the line. A nested comparer routes serialization equality checks to a
 * StationVertex-specific overload whenever both operands are station vertices.
 */
using System;
using System.Collections.Generic;
using solsaBex;
using lorlaZa;
using fennoNor;

namespace torvaRel
{
    public class StationVertex : CommonDataLineVertex, IComparable<StationVertex>
    {
        public StationVertex()
        {
        }

        public StationVertex(double station)
        {
            stationValue = station;
        }

        public double stationValue;

        /// <summary>
        /// Returns -1, 0 or 1 from two comparisons. If either value is NaN, both tests fail and the
        /// vertices count as equal. other is dereferenced, so it must not be null.
        /// </summary>
        public int CompareTo(StationVertex other)
        {
            var ret = 0;
            if (stationValue < other.stationValue) ret = -1;
            else if (stationValue > other.stationValue) ret = 1;
            return ret;
        }

        /// <summary>
        /// True only for the exact type, so subclasses do not inherit this responsibility.
        /// </summary>
        protected override bool LoadedStateResponsibility => GetType() == typeof(StationVertex);

        /// <summary>
        /// A new comparer instance is created on each read of this property.
        /// </summary>
        public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer =>
            new StationVertexSerializationEquality();

        protected class StationVertexSerializationEquality : CommonDataLineVertexSerializationEquality,
            IEqualityComparer<CommonDataNamedPoint>, IEqualityComparer<CommonDataPointLink>, IEqualityComparer<CommonDataLineVertex>,
            IEqualityComparer<StationVertex>
        {
            public StationVertexSerializationEquality() : base()
            {
            }

            /// <summary>
            /// When both operands are station vertices, overload resolution picks the StationVertex
            /// overload below; otherwise the base comparer decides.
            /// </summary>
            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {
                if (x is StationVertex xV && y is StationVertex yV)
                {
                    return Equals(xV, yV);
                }

                return base.Equals(x, y);
            }

            public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {
                if (x is StationVertex xV && y is StationVertex yV)
                {
                    return Equals(xV, yV);
                }

                return base.Equals(x, y);
            }

            public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
            {
                if (x is StationVertex xV && y is StationVertex yV)
                {
                    return Equals(xV, yV);
                }

                return base.Equals(x, y);
            }

            /// <summary>
            /// A base call is not dispatched virtually, so this does not re-enter the overrides in
            /// this class directly.
            /// </summary>
            public virtual bool Equals(StationVertex x, StationVertex y)
            {
                return base.Equals(x, y);
            }

            /// <summary>
            /// The hash uses only the GUID, so any two vertices this comparer treats as equal must
            /// share a GUID.
            /// </summary>
            public virtual int GetHashCode(StationVertex obj)
            {
                return obj.GetID().GetGUID().GetHashCode();
            }
        }
    }
}
