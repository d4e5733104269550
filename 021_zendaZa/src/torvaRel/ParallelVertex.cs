/*
 * Vertex of traced lines that records the cut point met there and whether it ends the original
 * first segment, which MoveStart uses to restore the start. A nested comparer supplies
 * serialization equality and hashes by the vertex's GUID.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using ixderen;
using solsaBex;
using GeometrieManager;

namespace torvaRel
{
    public class ParallelVertex : CommonDataLineVertex
    {
        /// <summary>
        /// Set during tracing to the cut point at which the segment ending here starts; null
        /// otherwise.
        /// </summary>
        public CutPoint Cpoint;

        private bool isOriginalStartVertex;
        /// <summary>
        /// Copies only the coordinates; Cpoint and the start flag stay unset.
        /// </summary>
        public ParallelVertex(InterfacePointBase point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        public ParallelVertex()
        {

        }
        public bool IsOriginalStartVertex { get { return isOriginalStartVertex; } set { isOriginalStartVertex = value; } }

        /// <summary>
        /// True only for an exact ParallelVertex, not for a subclass.
        /// </summary>
        protected override bool LoadedStateResponsibility { get { return GetType() == typeof(ParallelVertex); ; } }

        /// <summary>
        /// A new comparer is returned on every access.
        /// </summary>
        public override System.Collections.Generic.IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer => new ParallelVertexSerializationEquality();

        protected class ParallelVertexSerializationEquality : CommonDataLineVertexSerializationEquality, IEqualityComparer<ParallelVertex>

        {
            /// <summary>
            /// Only a pair of two StationVertex objects is sent to the overload for that type;
            /// every other pair uses the base comparison, and the two overloads below follow the
            /// same rule.
            /// </summary>
            public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
            {

                if (x is StationVertex stX)
                {
                    if (y is StationVertex stY)
                    {
                        return Equals(stX, stY);
                    }
                    return base.Equals(x, y);
                }

                return base.Equals(x, y);
            }
            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {

                if (x is StationVertex stX)
                {
                    if (y is StationVertex stY)
                    {
                        return Equals(stX, stY);
                    }
                    return base.Equals(x, y);
                }

                return base.Equals(x, y);
            }

            public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {

                if (x is StationVertex stX)
                {
                    if (y is StationVertex stY)
                    {
                        return Equals(stX, stY);
                    }
                    return base.Equals(x, y);
                }

                return base.Equals(x, y);
            }
            #region virtual reinhängen
            public virtual bool Equals(ParallelVertex x, ParallelVertex y)
            {

                return base.Equals(x, y);
            }

            /// <summary>
            /// Two vertices whose IDs share a GUID get the same hash.
            /// </summary>
            public virtual int GetHashCode(ParallelVertex obj)
            {
                return obj.GetID().GetGUID().GetHashCode();
            }
            #endregion



        }
    }
}
