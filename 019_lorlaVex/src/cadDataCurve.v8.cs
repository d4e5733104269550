/*
 * Two drawable 2D curve entities, a straight segment and an arc, each hold a start and an end
 * vertex, and the arc also holds a radius. Each one serializes its own fields before the base
 * entity data. It draws into the context's display list only when SetEntityDrawingData succeeds,
 * and a transformation moves its vertices in place. The interface accessors hand out the live
 * vertex objects, and the coordinate setters copy X and Y into those same objects instead of
 * replacing them.
 */
using lorlaZa;
using System.Drawing.Drawing2D;
using caldero;

namespace lorlaVex
{
    #region line
    /// <summary>
    /// die gerade Linie als grafische Darstellung
    /// </summary>
    public class cadDataCurveLine2D : cadDataCurveBase2D, solsaBex.garvotor_interface_CADLAYER_Line
    {
        #region member
        /// <summary>
        /// Created along with the object, so the serializer and SetStartCoord have a vertex to fill
        /// without a null check; the StartVertex setter can still swap it out.
        /// </summary>
        private cadDataVertex2D startVertex = new cadDataVertex2D();
        private cadDataVertex2D endVertex = new cadDataVertex2D();
        #endregion

        public cadDataCurveLine2D() : base() { }

        /// <summary>
        /// The ref-style callback lets this one method fill fields on load as well as write them,
        /// so the call order is the stored layout: start, end, then base data. New fields go after
        /// the existing ones.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            startVertex.DefineSerializationData(cb);
            endVertex.DefineSerializationData(cb);
            base.DefineSerializationData(cb);
        }

        #region Eigenschaften

        public cadDataVertex2D StartVertex
        {
            get { return startVertex; }
            set { startVertex = value; }
        }
        public cadDataVertex2D EndVertex
        {
            get { return endVertex; }
            set { endVertex = value; }
        }
        #endregion
        #region Zeichnen

        /// <summary>
        /// Nothing is drawn when SetEntityDrawingData reports false. Otherwise the segment goes to
        /// the display list, and ResetEntityDrawingData closes the pair, so any early return added
        /// between the two must also reset.
        /// </summary>
        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            if (!SetEntityDrawingData(drawContext))
            {
                return;
            }
            drawContext.InternalGL.AddLine2D(this.StartVertex, this.EndVertex);
            ResetEntityDrawingData(drawContext);
        }
        #endregion
        #region Transformation
        /// <summary>
        /// Both end points are transformed in place; the segment has no other geometry to update.
        /// </summary>
        public override void transformCadObject(galnono.transformationDefinitionBase transform)
        {
            startVertex.Transform(transform);
            endVertex.Transform(transform);
        }
        #endregion

        public override string ToString()
        {
            return "cadDataCurveLine2D";
        }

        /// <summary>
        /// Copies only X and Y into the existing vertex object, so code holding the StartVertex
        /// reference sees the new position.
        /// </summary>
        public void SetStartCoord(solsaBex.InterfacePointBase point)
        {
            startVertex.X = point.X;
            startVertex.Y = point.Y;
        }

        public void SetEndCoord(solsaBex.InterfacePointBase point)
        {
            endVertex.X = point.X;
            endVertex.Y = point.Y;
        }
        /// <summary>
        /// Returns the live vertex, not a copy, so changes made through the interface alter this
        /// line.
        /// </summary>
        public solsaBex.garvotor_interface_CADLAYER_Vertex3D IF_GetStartVertex()
        {
            return StartVertex;
        }
        public solsaBex.garvotor_interface_CADLAYER_Vertex3D IF_GetEndVertex()
        {
            return EndVertex;
        }
    }
    #endregion

    #region Arc
    /// <summary>
    /// An arc described only by start, end and radius, with no centre or direction field; AddArc2D
    /// receives exactly these three values.
    /// </summary>
    public class cadDataCurveArc2D : cadDataCurveBase2D, solsaBex.garvotor_interface_CADLAYER_Arc
    {
        #region member
        private cadDataVertex2D startVertex = new cadDataVertex2D();
        private cadDataVertex2D endVertex =new cadDataVertex2D();
        private double radius;
        #endregion

        public cadDataCurveArc2D() : base() { }

        /// <summary>
        /// The radius follows the two vertices in the stored layout and comes before the base data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            startVertex.DefineSerializationData(cb);
            endVertex.DefineSerializationData(cb);
            cb.AddDouble(ref radius);
            base.DefineSerializationData(cb);
        }

        #region Eigenschaften

        public cadDataVertex2D StartVertex
        {
            get { return startVertex; }
            set { startVertex = value; }
        }
        public cadDataVertex2D EndVertex
        {
            get { return endVertex; }
            set { endVertex = value; }
        }
        public double Radius
        {
            get { return radius; }
            set { radius = value; }
        }
        #endregion
        #region Zeichnen

        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            if (!SetEntityDrawingData(drawContext))
            {
                return;
            }
            drawContext.InternalGL.AddArc2D(this.StartVertex, this.EndVertex, this.Radius);
            ResetEntityDrawingData(drawContext);
        }

        #endregion
        #region Transformation
        /// <summary>
        /// The radius goes through TransformLength rather than a point transform, because it is a
        /// distance and not a position.
        /// </summary>
        public override void transformCadObject(galnono.transformationDefinitionBase transform)
        {
            startVertex.Transform(transform);
            endVertex.Transform(transform);
            transform.TransformLength(ref radius);
        }
        #endregion

        public override string ToString()
        {
            return "cadDataCurveArc2D";
        }

        public void SetStartCoord(solsaBex.InterfacePointBase point)
        {
            startVertex.X = point.X;
            startVertex.Y = point.Y;
        }

        public void SetEndCoord(solsaBex.InterfacePointBase point)
        {
            endVertex.X = point.X;
            endVertex.Y = point.Y;
        }
        public solsaBex.garvotor_interface_CADLAYER_Vertex3D IF_GetStartVertex()
        {
            return StartVertex;
        }
        public solsaBex.garvotor_interface_CADLAYER_Vertex3D IF_GetEndVertex()
        {
            return EndVertex;
        }

        /// <summary>
        /// Passes Radius through unchanged for the CAD layer interface.
        /// </summary>
        public double IF_GetRadius()
        {
            return Radius;
        }
    }
    #endregion

}
