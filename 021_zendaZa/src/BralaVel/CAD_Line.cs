/*
 * Models a straight 3D line segment between two vertices and connects it to transforming, extents,
 * drawing, grip editing, subcurve selection and the layer interfaces. Geometry calls go straight
 * to StartVertex and EndVertex. Drawing and grip editing use only X and Y; Z is kept and is passed
 * on in subcurve selection. The grip function serves three phases of the grip tool: it reports
 * grip points, applies moved grips, and redraws when the tool closes.
 */
using System;

using caldero;
using lorlaZa;
using solsaBex;

namespace BralaVel
{
    [Serializable]
    public class CAD_Line : CAD_Curve, SerializationInterface , garvotor_interface_grip, garvotor_interface_subcurveSelect,garvotor_interface_CADLAYER_Line ,garvotor_interface_CADLAYER_Curve
    {
        /// <summary>
        /// Both vertices are created with the object, so they exist even for a line built with the
        /// empty constructor.
        /// </summary>
        public CAD_Vertex_3D StartVertex = new CAD_Vertex_3D();

        public CAD_Vertex_3D EndVertex = new CAD_Vertex_3D();
       

        public CAD_Line() 
        {
           
        }

        /// <summary>
        /// The Z of both vertices stays at whatever a new CAD_Vertex_3D holds.
        /// </summary>
        public CAD_Line(double xa,double ya,double xe,double ye)
        {
            StartVertex.X = xa;
            StartVertex.Y = ya;
            EndVertex.X = xe;
            EndVertex.Y = ye; 
        }
        public CAD_Line(double xa, double ya, double za, double xe, double ye, double ze)
        {
            StartVertex.X = xa;
            StartVertex.Y = ya;
            StartVertex.Z = za;
            EndVertex.X = xe;
            EndVertex.Y = ye;
            EndVertex.Z = ze; 
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(this.StartVertex);
            cb.AddObject(this.EndVertex);
           
            base.DefineSerializationData(cb);
        }

        public override string ToString()
        {
            return "3D Linie";
        }

        
  
        public override CAD_Vertex_3D GetStartVertex()
        {
            return this.StartVertex;
        }

        public override CAD_Vertex_3D GetEndVertex()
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

        public override bool drawObject(localDisplayList GL)
        {
            GL.AddLineWidth(LineWidth);
            // The line is drawn in plan from X and Y only; the Z values never reach the display
            // list.
            displayObjectLine3D line = GL.AddLine2D(this.StartVertex.X, this.StartVertex.Y, this.EndVertex.X, this.EndVertex.Y);
            // A hidden line is still added to the display list, marked invisible but kept
            // selectable.
            if (this.GetIsVisible() == false)
            {
                line.SetIsVisible(false);
                line.SetIsSelectable(true);
            }
            GL.SetConnectedObject(this);
            return true;
        }

        #region garvotor_interface_grip Member

        /// <summary>
        /// Grip indices: 0 is the start point, 1 is a move handle built from both vertices, and 2
        /// is the end point; ChangeObjectByGrip relies on these same numbers.
        /// </summary>
        public override void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                grip.AddGripPoint(this.StartVertex.X, this.StartVertex.Y, 0);
                grip.AddGripPointMoveOffset(this.StartVertex, this.EndVertex, 1);
                grip.AddGripPoint(this.EndVertex.X, this.EndVertex.Y, 2);
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                double offx;
                double offy;
                foreach (graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
                {
                    // The start and end grips set absolute X and Y from the grip's coordinates.
                    if (gp.index == 0)
                    {
                        this.StartVertex.X = gp.xcoord;
                        this.StartVertex.Y = gp.ycoord;
                    }
                    else if (gp.index == 1)
                    {
                        // The move handle gives an offset that is added to both vertices and then
                        // reset on the grip point. Example: an offset of (2, -1) moves a line from
                        // (0,0)-(4,0) to (2,-1)-(6,-1).
                        gp.GetOffsetValues(out offx,out offy);
                        gp.ResetOffsetValues();
                        this.StartVertex.X = this.StartVertex.X + offx;
                        this.StartVertex.Y = this.StartVertex.Y + offy;
                        this.EndVertex.X = this.EndVertex.X + offx;
                        this.EndVertex.Y = this.EndVertex.Y + offy;
                    }
                    else if (gp.index == 2)
                    {
                        this.EndVertex.X = gp.xcoord;
                        this.EndVertex.Y = gp.ycoord;
                    }
                }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                // When the grip session for this object closes, the line is redrawn with its
                // edited vertices.
                Redraw();
            }
        }

        #endregion



        #region garvotor_interface_subcurveSelect Member

        /// <summary>
        /// Copies both endpoints, Z included, into a line subcurve descriptor and always reports
        /// success.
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
        /// The line counts as inside only when both endpoints pass the tool's point test; with one
        /// endpoint inside the result is IsOutside, and there is no partial result.
        /// </summary>
        public override InsideTypeDef CheckInside(GeometrieManager.GeoToolInside tool)
        {
            InsideTypeDef iRet=InsideTypeDef.IsOutside;
            if (tool.CheckPointInside(StartVertex))
            {
                if (tool.CheckPointInside(EndVertex))
                {
                    iRet =  InsideTypeDef.IsInside;
                }
            }
            return iRet;
        }
        #region garvotor_interface_CADLAYER_Line Member

        /// <summary>
        /// The layer interface accessors return the vertex fields themselves, as GetStartVertex and
        /// GetEndVertex do.
        /// </summary>
        public garvotor_interface_CADLAYER_Vertex3D IF_GetStartVertex()
        {
            return this.StartVertex;
        }

        public garvotor_interface_CADLAYER_Vertex3D IF_GetEndVertex()
        {
            return this.EndVertex;
        }

        #endregion
    }
}
