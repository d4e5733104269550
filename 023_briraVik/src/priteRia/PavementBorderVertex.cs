/*
 * A border-line vertex that carries a station and a vertex type. For each side of a gap it also
 * holds a gap mode and a macro offset, along with a slope, a floor angle and a macro base line.
 * SetSpecialValues fills the side fields according to the type, and CreateNewCopy derives a
 * duplicate shifted in station. A nested comparer adapts the base serialization equality to this
 * type.
 */
using System;
using System.Collections.Generic;
using torvaRel;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using fennoNor;

namespace priteRia
{
    public class PavementBorderVertex : VolumeCreationVertex
    {
        /// <summary>
        /// Stays intern until SetSpecialValues or CreateNewCopy sets it; the property has no
        /// setter.
        /// </summary>
        private VertexTypes vertexType = VertexTypes.intern;
        /// <summary>
        /// Slope and floor angle start at negative infinity rather than zero, so a read before
        /// assignment returns that value.
        /// </summary>
        private double pavementSlope = double.NegativeInfinity;
        private double angleFloor = double.NegativeInfinity;
        private GapTypeModes gapTypeBefore;
        private GapTypeModes gapTypeBehind;
        /// <summary>
        /// Both offsets stay null until SetSpecialValues or the property setters fill them.
        /// </summary>
        private double? macroOffsetBefore;
        private double? macroOffsetBehind;
        private List<PavementProfilePoint> macroBaseLine = new List<PavementProfilePoint>();

        public PavementBorderVertex() : base()
        {

        }

        public VertexTypes VertexType
        {
            get
            {
                return vertexType;
            }
        }

        public double PavementSlope
        {
            get
            {
                return pavementSlope;
            }
            set
            {
                pavementSlope = value;
            }
        }


        public double AngleFloor
        {
            get
            {
                return angleFloor;
            }
            set
            {
                angleFloor = value;
            }
        }

        public GapTypeModes GapTypeBefore
        {
            get
            {
                return this.gapTypeBefore;
            }
            set
            {
                this.gapTypeBefore = value;
            }
        }

        public List<PavementProfilePoint> MacroBaseLine
        {
            get
            {
                return this.macroBaseLine;
            }
            set
            {
                this.macroBaseLine = value;
            }
        }


        public GapTypeModes GapTypeBehind
        {
            get
            {
                return this.gapTypeBehind;
            }
            set
            {
                this.gapTypeBehind = value;
            }
        }

        public double? MacroOffsetBefore
        {
            get
            {
                return this.macroOffsetBefore;
            }
            set
            {
                this.macroOffsetBefore = value;
            }
        }

        public double? MacroOffsetBehind
        {
            get
            {
                return this.macroOffsetBehind;
            }
            set
            {
                this.macroOffsetBehind = value;
            }
        }

        /// <summary>
        /// Returns the station, formatted by garvotorFormat with 3 as the second argument, then a
        /// tab and the vertex type.
        /// </summary>
        public override string ToString()
        {
            return garvotorFormat.format(this.station, 3) + "\t" + vertexType.ToString();
        }



        /// <summary>
        /// A behind vertex gets the values on its before side, a before vertex on its behind side,
        /// and any other type on both sides. For example, SetSpecialValues(behind, m, 0.5) sets
        /// GapTypeBefore to m and MacroOffsetBefore to 0.5 and leaves the behind fields unchanged.
        /// </summary>
        public void SetSpecialValues(VertexTypes extType, GapTypeModes gapTypeExt, double offset)
        {
            this.vertexType = extType;
            if (vertexType == VertexTypes.behind)
            {
                this.gapTypeBefore = gapTypeExt;
                this.macroOffsetBefore = offset;
            }
            else if (vertexType == VertexTypes.before)
            {
                this.gapTypeBehind = gapTypeExt;
                this.macroOffsetBehind = offset;
            }
            else
            {
                this.gapTypeBefore = gapTypeExt;
                this.macroOffsetBefore = offset;
                this.gapTypeBehind = gapTypeExt;
                this.macroOffsetBehind = offset;
            }
        }

        /// <summary>
        /// Copies only X, Y and Z, so the copy has an empty MacroBaseLine and the default slope and
        /// angle. The gap mode and offset always go to the before side, whatever extType is.
        /// </summary>
        public PavementBorderVertex CreateNewCopy(VertexTypes extType, GapTypeModes gapType, double macroOffset, bool changeStation)
        {
            PavementBorderVertex newCopy = new PavementBorderVertex();

            newCopy.X = this.X;
            newCopy.Y = this.Y;
            newCopy.Z = this.Z;

            newCopy.vertexType = extType;

            newCopy.GapTypeBefore = gapType;
            newCopy.MacroOffsetBefore = macroOffset;

            // The shift follows this vertex's own type, not extType. For a before vertex at
            // station 10 the copy sits at 9.999; for any other type it sits at 10.001.
            if (changeStation)
            {
                if (vertexType == VertexTypes.before)
                {
                    newCopy.station = this.station - 0.001;
                }
                else
                {
                    newCopy.station = this.station + 0.001;
                }
            }
            else
            {
                newCopy.station = this.station;
            }

            return newCopy;
        }

        /// <summary>
        /// For any instance of this class, GetType() returns PavementBorderVertex or a subclass and
        /// never VolumeCreationVertex itself, so this is false.
        /// </summary>
        protected override bool LoadedStateResponsibility
        {
            get
            {
                return this.GetType() == typeof(torvaRel.VolumeCreationVertex);
            }
        }

        public override System.Collections.Generic.IEqualityComparer<torvaRel.CommonDataNamedPoint> SerializationEqualityComparer
        {
            get
            {
                // Each read builds a new comparer.
                return new PavementBorderVertexSerializationEquality();
            }
        }

        /// <summary>
        /// Each base-typed overload casts both arguments to PavementBorderVertex. When both casts
        /// succeed it routes to the typed overload; otherwise the base comparer decides.
        /// </summary>
        protected class PavementBorderVertexSerializationEquality : VolumeCreationVertex.VolumeCreationVertexSerializationEquality,
            System.Collections.Generic.IEqualityComparer<torvaRel.CommonDataNamedPoint>,
            System.Collections.Generic.IEqualityComparer<torvaRel.CommonDataPointLink>,
            System.Collections.Generic.IEqualityComparer<torvaRel.CommonDataLineVertex>,
            System.Collections.Generic.IEqualityComparer<torvaRel.VolumeCreationVertex>,
            System.Collections.Generic.IEqualityComparer<PavementBorderVertex>
        {
            public PavementBorderVertexSerializationEquality()
            {
            }

            public override bool Equals(torvaRel.CommonDataNamedPoint x, torvaRel.CommonDataNamedPoint y)
            {
                PavementBorderVertex typedX = x as PavementBorderVertex;
                if (typedX != null)
                {
                    PavementBorderVertex typedY = y as PavementBorderVertex;
                    if (typedY != null)
                    {
                        return this.Equals(typedX, typedY);
                    }
                }
                return base.Equals(x, y);
            }
            public override bool Equals(torvaRel.CommonDataPointLink x, torvaRel.CommonDataPointLink y)
            {
                PavementBorderVertex typedX = x as PavementBorderVertex;
                if (typedX != null)
                {
                    PavementBorderVertex typedY = y as PavementBorderVertex;
                    if (typedY != null)
                    {
                        return this.Equals(typedX, typedY);
                    }
                }
                return base.Equals(x, y);
            }
            public override bool Equals(torvaRel.CommonDataLineVertex x, torvaRel.CommonDataLineVertex y)
            {
                PavementBorderVertex typedX = x as PavementBorderVertex;
                if (typedX != null)
                {
                    PavementBorderVertex typedY = y as PavementBorderVertex;
                    if (typedY != null)
                    {
                        return this.Equals(typedX, typedY);
                    }
                }
                return base.Equals(x, y);
            }
            public override bool Equals(torvaRel.VolumeCreationVertex x, torvaRel.VolumeCreationVertex y)
            {
                PavementBorderVertex typedX = x as PavementBorderVertex;
                if (typedX != null)
                {
                    PavementBorderVertex typedY = y as PavementBorderVertex;
                    if (typedY != null)
                    {
                        return this.Equals(typedX, typedY);
                    }
                }
                return base.Equals(x, y);
            }
            /// <summary>
            /// Adds no comparison of this class's own fields; the result comes from the base
            /// comparer.
            /// </summary>
            public virtual bool Equals(PavementBorderVertex x, PavementBorderVertex y)
            {
                return base.Equals(x, y);
            }
            /// <summary>
            /// Hashes the GUID of the vertex's ID, so vertices with the same ID share a hash. obj
            /// must not be null.
            /// </summary>
            public virtual int GetHashCode(PavementBorderVertex obj)
            {
                return obj.GetID().GetGUID().GetHashCode();
            }
        }
    }
}
