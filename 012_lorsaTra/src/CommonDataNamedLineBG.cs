/*
 * Ties named lines to a vertex type that can be backed by a BGSegment. CommonDataNamedLineBG
 * overrides the vertex factory so that every vertex it creates is a CommonDataLineVertexBG. Such a
 * vertex is either new, or bound to an existing segment whose first point gives its coordinates.
 * Its serialization comparer sends comparisons between two such vertices to the plain line-vertex
 * comparison. Its hash codes come from the vertex ID's GUID.
 */
using static Baugrube.Data;
using GeometrieManager;
using torvaRel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Windows.Forms;

namespace lorsaTra { 
    public class CommonDataNamedLineBG : CommonDataNamedLine
    {
        //------------------------------------------------------------

        #region Constructors

        #region Constructor

        public CommonDataNamedLineBG() {
        }
        #endregion

        #endregion

   

        #region Methods

        /// <summary>
        /// Factory hook for this line type; vertices made here go through the parameterless
        /// constructor and therefore start out marked as new.
        /// </summary>
        public override CommonDataLineVertex CallCreateVertex()
        {
            return new CommonDataLineVertexBG();
        }
        #endregion
    }
    //---------------------------------------------------------------------
    public class CommonDataLineVertexBG : CommonDataLineVertex
    {

        #region ctors

        /// <summary>
        /// A vertex built this way has no segment behind it, so it is flagged as new.
        /// </summary>
        public CommonDataLineVertexBG() : base()
        {         
            this.isNewVertex = true;
        }

        /// <summary>
        /// Binds the vertex to an existing segment, clears the new flag, and copies X, Y and Z from
        /// the segment's first point, read as a GeoPoint.
        /// </summary>
        public CommonDataLineVertexBG(BGSegment internalSegment)
        {
            this.isNewVertex = false;
            this.internalSegment = internalSegment;
            this.X = ((GeoPoint)internalSegment.FirstSegmentPoint).X;
            this.Y = ((GeoPoint)internalSegment.FirstSegmentPoint).Y;
            this.Z = ((GeoPoint)internalSegment.FirstSegmentPoint).Z;
        }
        #endregion
        #region properties
        public bool IsNewVertex
        {
            get { return this.isNewVertex; }
            set { this.isNewVertex = value; }
        }

        public BGSegment InternalSegment
        {

            get { return internalSegment; }
            set { internalSegment = value; }
        }

        #endregion
        #region private

        bool isNewVertex;
        BGSegment internalSegment;



        #endregion

        
        #region Methods
        protected override bool LoadedStateResponsibility
        {
            get
            {
                // Exact type comparison, so any subclass of CommonDataLineVertexBG gets false here
                // unless it overrides this itself.
                return this.GetType() == typeof(CommonDataLineVertexBG);
            }
        }

        public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer
        {
            get
            {
                // Each read of the property hands out a fresh comparer instance.
                return new CommonDataLineVertexBGSerializationEquality();
            }
        }
        #endregion
        #region Classes
        #region CommonDataLineVertexBGSerializationEquality
        //#################################################################
        protected class CommonDataLineVertexBGSerializationEquality : CommonDataLineVertex.CommonDataLineVertexSerializationEquality,
                IEqualityComparer<CommonDataNamedPoint>, 
                IEqualityComparer<CommonDataPointLink>,
                IEqualityComparer<CommonDataLineVertex>,
                IEqualityComparer<CommonDataLineVertexBG>
        {
            public CommonDataLineVertexBGSerializationEquality()
            {
            }
            //------------------------------------------------------------
            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {
                // Only a pair of two BG vertices goes to the typed overload; mixed pairs and other
                // types fall back to the base comparison.
                if (x is CommonDataLineVertexBG lvx) {
                    if (y is CommonDataLineVertexBG lvy) {
                        return this.Equals(lvx, lvy);
                    }
                }
                return base.Equals(x, y);
            }
            //------------------------------------------------------------
            public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {
                // Same routing as the CommonDataNamedPoint overload, for callers holding the
                // vertices as point links.
                if (x is CommonDataLineVertexBG lvx) {
                    if (y is CommonDataLineVertexBG lvy) {
                        return this.Equals(lvx, lvy);
                    }
                }
                return base.Equals(x, y);
            }
            //------------------------------------------------------------
            public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
            {
                // Same routing again, for callers holding the vertices as line vertices.
                if (x is CommonDataLineVertexBG lvx) {
                    if (y is CommonDataLineVertexBG lvy) {
                        return this.Equals(lvx, lvy);
                    }
                }
                return base.Equals(x, y);
            }
            //------------------------------------------------------------
            public bool Equals(CommonDataLineVertexBG x, CommonDataLineVertexBG y)
            {
                // Casting and calling base reaches the base class's line-vertex comparison rather
                // than the override above, so there is no loop back into this class, and BG
                // vertices compare exactly as plain line vertices.
                return base.Equals((CommonDataLineVertex)x, (CommonDataLineVertex)y);
            }
            //------------------------------------------------------------
            public virtual int GetHashCode(CommonDataLineVertexBG obj)
            {
                // The hash uses the GUID of the vertex's ID, read through its CommonDataNamedPoint
                // view, and not its coordinates or segment.
                return ((CommonDataNamedPoint)obj).GetID().GetGUID().GetHashCode();
            }
        }
        #endregion
        #endregion Classes
    }
}
