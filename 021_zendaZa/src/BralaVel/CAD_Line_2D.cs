/*
 * Models a plain 2D line segment between two CAD_Vertex_2D points and adds a length helper. It
 * follows the 3D line: transforms, projection and extents are passed to both vertices. Drawing
 * adds one 2D line that is hidden but still selectable when the object is not visible, and
 * subcurve selection hands both endpoints to the interaction layer. It has no grip editing and no
 * layer interface.
 */
using System;

using caldero;
using lorlaZa;

namespace BralaVel
{
    [Serializable]
    public class CAD_Line_2D : CAD_Curve, SerializationInterface, garvotor_interface_subcurveSelect
    {
        /// <summary>
        /// The vertices are created with the object, so the constructors only need to set
        /// coordinates.
        /// </summary>
        public CAD_Vertex_2D StartVertex = new CAD_Vertex_2D();

        public CAD_Vertex_2D EndVertex = new CAD_Vertex_2D();

        public CAD_Line_2D()
        {

        }

        public CAD_Line_2D(double xa, double ya, double xe, double ye)
        {
            StartVertex.X = xa;
            StartVertex.Y = ya;
            EndVertex.X = xe;
            EndVertex.Y = ye;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            SerializationInterface i = cb.AddObject(this.StartVertex);
            SerializationInterface i2 = cb.AddObject(this.EndVertex);

            base.DefineSerializationData(cb);
        }

        public override string ToString()
        {
            return "2D Linie";
        }

        /// <summary>
        /// Typed accessors for the 2D vertices; they return the fields themselves.
        /// </summary>
        public CAD_Vertex_2D GetStartVertex2D()
        {
            return this.StartVertex;
        }

        public CAD_Vertex_2D GetEndVertex2D()
        {
            return this.EndVertex;
        }

        public override void Transform(galnono.transformationDefinitionBase transform)
        {
            this.StartVertex.Transform(transform);
            this.EndVertex.Transform(transform);
        }

        public override void TransformProject(galnono.transformationDefinitionBase transform)
        {
            this.StartVertex.TransformProject(transform);
            this.EndVertex.TransformProject(transform);
        }

        public override bool GetExtents(GeometrieManager.GeoExtents ext)
        {
            bool btmp = this.StartVertex.GetExtents(ext);
            btmp = this.EndVertex.GetExtents(ext);
            return true;
        }

        /// <summary>
        /// Same drawing steps as the 3D line: set the width, add the segment, hide it when
        /// invisible while keeping it selectable, and link the display entry to this object.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            GL.AddLineWidth(LineWidth);
            displayObjectLine3D line = GL.AddLine2D(this.StartVertex.X, this.StartVertex.Y, this.EndVertex.X, this.EndVertex.Y);
            if (this.GetIsVisible() == false)
            {
                line.SetIsVisible(false);
                line.SetIsSelectable(true);
            }
            GL.SetConnectedObject(this);
            return true;
        }

        /// <summary>
        /// Planar distance between the endpoints; for (0,0) to (3,4) it returns 5.
        /// </summary>
        public double GetLength2D()
        {
            return GeometrieManager.GeoTool.Get().PointDistance(this.StartVertex, this.EndVertex);
        }

        #region garvotor_interface_subcurveSelect Member

        /// <summary>
        /// Reads Z from both 2D vertices as well, so the descriptor gets three coordinates per
        /// endpoint.
        /// </summary>
        public bool SubcurveSelection(lorlaZa.graphicInteractiveContextSubcurveData data)
        {
            graphicInteractiveContextSubcurveDataLine subdata = new graphicInteractiveContextSubcurveDataLine();
            subdata.StartPoint.setCoord(this.StartVertex.X, this.StartVertex.Y, this.StartVertex.Z);
            subdata.EndPoint.setCoord(this.EndVertex.X, this.EndVertex.Y, this.EndVertex.Z);
            data.SubCurve = subdata;
            return true;
        }

        #endregion

        /// <summary>
        /// Inside only when both endpoints are inside the tool's region; otherwise the result is
        /// IsOutside.
        /// </summary>
        public override InsideTypeDef CheckInside(GeometrieManager.GeoToolInside tool)
        {
            InsideTypeDef iRet = InsideTypeDef.IsOutside;
            if (tool.CheckPointInside(StartVertex))
            {
                if (tool.CheckPointInside(EndVertex))
                {
                    iRet = InsideTypeDef.IsInside;
                }
            }
            return iRet;
        }
    }
}
