/*
 * Defines the constrained triangulation container and the vertex type used for terrain horizons.
 * The container's vertex factory returns horizon vertices, so points it reads back get name, code
 * and origin. The container serializes its point list itself: a count, then for each vertex a
 * reference registration, X, Y, Z, name and code, followed by groups, both edge lists and the
 * internal point, edge and hull data. The vertex draws itself as a shaded magenta circle for
 * highlighting. It supports grip editing that moves only X and Y, and redraws its parent horizon
 * when the grip closes.
 */
using torvaRel;
using solsaBex;
using solvino.lorlaZa.Interfaces;
using lorlaZa;
using caldero;
using zalroRia;


namespace bridaVik.DataStructures
{
    #region dgmHorizonConstrainedTriangulationContainer
    public class dgmHorizonConstrainedTriangulationContainer : constrainedTriangulationContainer
    {
        #region constructor
        public dgmHorizonConstrainedTriangulationContainer()
        {
        }
        #endregion

        #region create instances for topology serialisation
        /// <summary>
        /// Called by the read branch of DefineSerializationData, so each vertex restored from a
        /// stream is a dgmHorizonConstrainedTriangulationVertex.
        /// </summary>
        public override TriangulationPoint CreateTriangulationPointInstance()
        {
            return new dgmHorizonConstrainedTriangulationVertex();
        }
        #endregion

        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            switch (cb.SerializationVersion)
            {
                case 1:
                    break;
            }
            // A second version marker follows the first; reading must meet both markers in this
            // order.
            cb.HandleVersion(1);
            switch (cb.SerializationVersion)
            {
                case 1:
                    break;
            }
            // Read and write must handle the same fields in the same order; a field added to only
            // one branch would shift every later value in the stream.
            switch (cb.CurrentTool.CurrentMode)
            {
                case SerializationTool.SerializationModeDef.SerializationModeRead:
                    {
                        // In read mode this yields the stored vertex count; the matching call in
                        // the write branch records PointList.Count.
                        long cnt = cb.AddLong(0);
                        for (int i = 0; i < cnt; i++)
                        {
                            constrainedTriangulationVertex vertinstance = (constrainedTriangulationVertex)CreateTriangulationPointInstance();
                            // Registration comes before the coordinates, as in the write branch,
                            // so the reference order matches the vertex order.
                            cb.AddReferencedObject(vertinstance);
                            vertinstance.X = cb.AddDouble(vertinstance.X);
                            vertinstance.Y = cb.AddDouble(vertinstance.Y);
                            vertinstance.Z = cb.AddDouble(vertinstance.Z);
                            vertinstance.Name = cb.AddString(vertinstance.Name);
                            vertinstance.Code = cb.AddString(vertinstance.Code);
                            int h = PointList.Add(vertinstance);
                        }
                    }
                    break;
                case SerializationTool.SerializationModeDef.SerializationModeWrite:
                    {
                        long cnt = cb.AddLong(PointList.Count);
                        // Each entry is cast to constrainedTriangulationVertex; any other point
                        // type in PointList throws InvalidCastException here.
                        foreach (constrainedTriangulationVertex vert in PointList)
                        {
                            cb.AddReferencedObject(vert);
                            double h = cb.AddDouble(vert.X);
                            h = cb.AddDouble(vert.Y);
                            h = cb.AddDouble(vert.Z);
                            string s = cb.AddString(vert.Name);
                            s = cb.AddString(vert.Code);
                        }
                    }
                    break;
            }
            // Groups, edge lists and the internal data follow the points in a fixed order that
            // reading relies on.
            cb.AddObject(Groups);
            cb.AddGenericObjectList((System.Collections.IList)UserDefinedEdges);
            cb.AddGenericObjectList((System.Collections.IList)TriangulationDefinedEdges);
            SerializationInterface gb = cb.AddObject(internalPointData);
            SerializationInterface tb = cb.AddObject(internalEdgeData);
            SerializationInterface eb = cb.AddObject(internalHullData);
        }
        #endregion
    }

    #endregion

    #region dgmHorizonConstrainedTriangulationVertex
    /// <summary>
    /// Horizon vertex with its own name, code and origin, a link to its parent horizon, highlight
    /// drawing and grip editing in plan.
    /// </summary>
    public class dgmHorizonConstrainedTriangulationVertex : constrainedTriangulationVertex, isl_interface_dgmHorizonVertex, garvotor_interface_grip, garvotor_interface_dwgdxf_CURRENT, garvotor_interface_grip_selection, garvotor_interface_drawable_highlight, GraphicCanvasDrawingObjectInterface
    {
        #region private members
        private string name = string.Empty;
        private string code = string.Empty;
        /// <summary>
        /// Defaults to SurveyImport; only version 2 streams store it, so vertices read from version
        /// 1 keep this default.
        /// </summary>
        public isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition VertexOrigin = isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition.SurveyImport;
        /// <summary>
        /// When null, the layer name falls back to "Vertex" and closing a grip skips the redraw.
        /// </summary>
        public dgmHorizon ParentHorizon = null;
        #endregion

        #region constructor
        public dgmHorizonConstrainedTriangulationVertex()
        {
        }

        /// <summary>
        /// Copies coordinates and name from the named point; code stays empty and origin stays
        /// SurveyImport.
        /// </summary>
        public dgmHorizonConstrainedTriangulationVertex(CommonDataNamedPoint point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
            this.Name = point.GetName();
        }
        #endregion

        public bool drawObjectForHighlight(lorlaZa.localDisplayList GL)
        {
            // Registers this object for direct canvas drawing; the shape itself comes from
            // DrawToDrawingCanvas.
            GL.AddDrawDirectToCanvas(this);
            return true;
        }

        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            // The radius is in pixels and the centre is turned into pixels, so the marker keeps a
            // 10 pixel radius at any zoom.
            double rad = 10;

            canvas.TransformCoordWorldToPixel(X, Y, out double px, out double py);
            double borderwidth = 2.0;

            canvas.SetTransparencyPercent(50);
            canvas.SetCurrentBorderFillMode(true, true);
            canvas.SetCurrentColorBorder(System.Drawing.Color.DarkMagenta);
            canvas.SetCurrentColorFill(System.Drawing.Color.Magenta);
            canvas.SetCurrentLineWidth(borderwidth);
            canvas.DrawShadowON(System.Drawing.Color.Black, 50);
            canvas.DrawCirclePIXEL(px, py, rad, borderwidth);
            canvas.DrawShadowOFF();
            canvas.SetTransparencyPercentOFF();
            // Drawing modes are reset after the circle so later canvas drawing is not left at 50
            // percent transparency and filled.
            canvas.SetCurrentBorderFillMode(true, false);
            return true;
        }

        public bool CheckIsGripFunctionEnabled()
        {
            // Grip editing is enabled only when the global option AllowVertexMove is ja.
            if (dgmProjectData._Instance.GlobalModuleOptions.AllowVertexMove == InterfaceOptionsGlobal.YesNoDef.ja)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string IF_DwgDxf_GetObjectLayerName()
        {
            if (ParentHorizon != null)
            {
                return ParentHorizon.InternalPropertyData.Name;
            }
            return "Vertex";
        }

        public virtual void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            switch (grip.gripTool.currentFunction)
            {
                case graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData:
                    // Offers one grip at X and Y with Z 0, so grip editing works in plan only.
                    grip.AddGripPoint(X, Y, 0);
                    break;
                case graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip:
                    // With several changed grips the last one wins; Z is never changed by a grip.
                    foreach (graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
                    {
                        X = gp.X;
                        Y = gp.Y;
                    }
                    break;
                case graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject:
                    // The parent's draw buffer is redrawn once when the grip closes, not on each
                    // move.
                    if (ParentHorizon != null)
                    {
                        ParentHorizon.GetDrawDataBuffer().Redraw();
                        dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
                    }
                    break;
            }
        }

        #region Interface zur Selektion im Modellbaum
        public override string IF_GetSelectionText()
        {
            // Example: name P1 with an empty code gives "Knoten  Name: P1".
            string text = "Knoten";
            if (Name.Length > 0)
            {
                text += "  Name: " + Name + "";
            }
            if (Code.Length > 0)
            {
                text += "  Code: " + Code + "";
            }
            return text;
        }
        #endregion

        #region overrides from TriangulationPoint
        public override string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public override string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        public override isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition IF_GetOrigin()
        {
            return VertexOrigin;
        }
        #endregion

        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 2 stores name, code and origin; a version 1 stream holds only name and code,
            // leaving the origin at its default.
            cb.HandleVersion(2);
            switch (cb.SerializationVersion)
            {
                case 2:
                    cb.AddString(ref name);
                    cb.AddString(ref code);
                    VertexOrigin = (isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition)cb.AddEnum((int)VertexOrigin);
                    break;
                case 1:
                    cb.AddString(ref name);
                    cb.AddString(ref code);
                    break;
            }
            // Base data follows this class's fields, so the stream order is name, code, origin,
            // then the base data.
            base.DefineSerializationData(cb);
        }
        #endregion
    }
    #endregion
}
