/*
 * Defines a line vertex used for volume creation that stores, besides its coordinates, a station,
 * a parallel distance and a height offset. Callers place it with SetData, attach the offsets with
 * SetExtraData, and read the shifted height through NewZ. Its nested comparer follows the same
 * pattern as the other vertex types, dispatching to a typed overload when both operands are volume
 * creation vertices.
 */
using System;
using System.Collections.Generic;
using solsaBex;
using solvino;
using lorlaZa;
using fennoNor;

namespace torvaRel
{
    public class VolumeCreationVertex : CommonDataLineVertex
    {
        public VolumeCreationVertex()
        {
        }

        private double parallelDist;
        private double deltaZ;
        public double ParallelDistance => parallelDist;
        public double DeltaZ => deltaZ;
        /// <summary>
        /// Computed on each read, so it follows later changes to Z. For example, Z = 100 and deltaZ
        /// = -2.5 give 97.5.
        /// </summary>
        public double NewZ => Z + deltaZ;
        protected double station;

        public double Station
        {
            get => station;
            set => station = value;
        }

        /// <summary>
        /// The text shows only the station, not the coordinates.
        /// </summary>
        public override string ToString()
        {
            return garvotorFormat.format(station, 3);
        }

        /// <summary>
        /// X and Y come from p, but the height comes from z rather than from p.
        /// </summary>
        public void SetData(InterfacePointBase p, double z)
        {
            X = p.X;
            Y = p.Y;
            Z = z;
        }

        /// <summary>
        /// Both offsets are replaced together. Until this is called they stay 0, and NewZ equals Z.
        /// </summary>
        public void SetExtraData(double dist , double dZ)
        {
            parallelDist = dist;
            deltaZ = dZ;
        }

        /// <summary>
        /// True only for the exact type, not for subclasses.
        /// </summary>
        protected override bool LoadedStateResponsibility => GetType() == typeof(VolumeCreationVertex);

        public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer =>
            new VolumeCreationVertexSerializationEquality();

        protected class VolumeCreationVertexSerializationEquality : CommonDataLineVertexSerializationEquality,
            IEqualityComparer<CommonDataNamedPoint>, IEqualityComparer<CommonDataPointLink>, IEqualityComparer<CommonDataLineVertex>,
            IEqualityComparer<VolumeCreationVertex>
        {
            public VolumeCreationVertexSerializationEquality() : base()
            {
            }

            /// <summary>
            /// When both operands are volume creation vertices, overload resolution picks the typed
            /// overload below; otherwise the base comparer decides.
            /// </summary>
            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {
                if (x is VolumeCreationVertex xV && y is VolumeCreationVertex yV)
                {
                    return Equals(xV, yV);
                }

                return base.Equals(x, y);
            }

            public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {
                if (x is VolumeCreationVertex xV && y is VolumeCreationVertex yV)
                {
                    return Equals(xV, yV);
                }

                return base.Equals(x, y);
            }

            public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
            {
                if (x is VolumeCreationVertex xV && y is VolumeCreationVertex yV)
                {
                    return Equals(xV, yV);
                }

                return base.Equals(x, y);
            }

            public virtual bool Equals(VolumeCreationVertex x, VolumeCreationVertex y)
            {
                return base.Equals(x, y);
            }

            /// <summary>
            /// The hash depends only on the GUID, so any two vertices this comparer treats as equal
            /// must have matching GUIDs.
            /// </summary>
            public virtual int GetHashCode(VolumeCreationVertex obj)
            {
                return obj.GetID().GetGUID().GetHashCode();
            }
        }
    }
}
