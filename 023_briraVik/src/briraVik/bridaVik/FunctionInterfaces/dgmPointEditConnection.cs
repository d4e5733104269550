/*
 * Connects a generic point-editing tool to the current terrain horizon through one shared
 * instance. Methods that start a new action (add, select, select inside, remove, highest number)
 * first reload the current horizon from the module UI and show a warning when there is none. The
 * change methods work on the horizon stored by that earlier call. Point selection is interactive:
 * a dragging callback keeps the cursor coordinate and the nearest vertex in fields, and
 * SelectBasePoint reads them once the mouse input ends. Each edit redraws the horizon's draw
 * buffer, and most of them also redraw the whole graphic context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GeometrieManager;
using solbeNia;
using solsaBex;
using lorlaZa;
using zalroRia;
using briraVik;
using torvaRel;
using caldero;
using talneRa;
using bridaVik;
using bridaVik.DataStructures;
using caltaBex;
using fennoNor;
using fenreNo;
using zendaZa.ixderen.PointDataFunctions;

namespace briraVik.bridaVik.FunctionInterfaces
{
    public class dgmPointEditConnection: IBaseModulePointEditInterface
    {
       
    #region Singleton

        private dgmPointEditConnection() { }
        private static dgmPointEditConnection _instance = null;
        private static readonly object _padlock = new object();

        /// <summary>
        /// Lazy singleton: the lock is taken on every access, so only one instance is ever created
        /// even when first access comes from several threads.
        /// </summary>
        public static dgmPointEditConnection Instance
        {
            get
            {
                lock (_padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new dgmPointEditConnection();
                    }
                    return _instance;
                }
            }
        }
         #endregion

        /// <summary>
        /// Set by GetCurrentHorizon. Methods that skip that check rely on a value stored by an
        /// earlier call and throw if none was stored.
        /// </summary>
        private dgmHorizon CurrentHorizon=null;

        #region IBaseModulePointEditInterface

        public bool AddNewPoint(double xc, double yc, double zc, string name, string code)
        {
            if (this.GetCurrentHorizon() == false) return false;
            // The vertex is inserted into the existing triangulation without a full
            // retriangulation. Only the horizon's draw buffer is redrawn afterwards.
            constrainedTriangulationVertex register = CurrentHorizon.FastInsertPointToTriangulation(xc, yc, zc, name,code);
            this.CurrentHorizon.GetDrawDataBuffer().Redraw();

            return true;
        }

        /// <summary>
        /// Coordinates are written straight into the caller's point object. There is no
        /// retriangulation, only redraws, and CurrentHorizon must already be set.
        /// </summary>
        public bool ChangeBasePointCoord(InterfacePointBase originalpoint, double xc, double yc, double zc)
        {
            originalpoint.X = xc;
            originalpoint.Y = yc;
            originalpoint.Z = zc;
         
            this.CurrentHorizon.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.GC.RedrawAll();

            return true;
        }

        public bool ChangeBasePointCode(InterfacePointBase originalpoint, string code)
        {
            // The code is written to originalpoint when it is a triangulation vertex.
            constrainedTriangulationVertex vertex = originalpoint as constrainedTriangulationVertex;
            if (CurrentHorizon == null || vertex == null) return false;

            vertex.Code = code;
            this.CurrentHorizon.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.GC.RedrawAll();

            return true;
        }

        /// <summary>
        /// Both fields are shared with SelectBasePoint: the dragging callback writes them while the
        /// mouse moves, and the selection reads them when input ends.
        /// </summary>
        GeoPoint3D CurrentDraggingCoord = new GeoPoint3D();
        constrainedTriangulationVertex CurrentVertex=null;
        public void DrawDraggingDrawEdge(graphicInteractiveContext.DraggingData dragging)
        {
            this.CurrentDraggingCoord.set3D(dragging.World);

            // A pick radius of 15 screen pixels is turned into world units, so the snap distance
            // stays the same on screen at any zoom.
            double checkdistance = dragging.GC.UsedDataSourceModule.ConvertPixelToWorldCoordinates(15);

            dragging.DGL.AddAdaptiveModesOn();
            dragging.DGL.AddLineWidth(3.0);
            dragging.DGL.AddColorDef(Color.Blue);
            dragging.DGL.AddBorderFillModes(true, false);

            // The vertex nearest the cursor within that radius, or null, is stored on every mouse
            // move. The last value is what SelectBasePoint sees.
            this.CurrentVertex = dgmModuleUI.SelectHorizonVertex(this.CurrentHorizon, dragging.World, checkdistance);
            if (CurrentVertex != null)
            {
                dragging.DGL.AddLineWidth(2.0);
                this.CurrentVertex.drawObjectSelectionHighlight(dragging.DGL);
            }
        }

        public bool SelectBasePoint(Type selectiontype, bool onlyOriginalPoints, out  solsaBex.InterfacePointBase selpoint, out solsaBex.InterfacePointBase originalpoint, out string pointname, out string pointcode)
        {
            bool ret = false;
            selpoint = null;
            originalpoint = null;
            pointname = string.Empty;
            pointcode = string.Empty;

            if (this.GetCurrentHorizon() == false) return false;

            graphicInteractiveContext context = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            context.SetDraggingFunction(DrawDraggingDrawEdge);
            context.DisplayText("Punkt selektieren ...");
            // MouseMove blocks until input ends, and during it DrawDraggingDrawEdge runs as the
            // dragging function.
            InputKind kind = context.MouseMove();
            if (kind == InputKind.InputCoord)
            {
                // A snapped vertex is returned both as the selected point and as the original
                // point, with its name and code.
                if (this.CurrentVertex != null)
                {
                    selpoint = originalpoint = this.CurrentVertex;
                    pointname = this.CurrentVertex.Name;
                    pointcode = this.CurrentVertex.Code;
                    ret = true;
                }

                else
                {
                    // With no vertex in reach, the cursor coordinate object is handed over and
                    // replaced, with no original point and empty name and code.
                    selpoint = this.CurrentDraggingCoord;
                    this.CurrentDraggingCoord = new GeoPoint3D();
                    ret = true;
                }
            }
            // The context is closed on every normal path, including input that is not a
            // coordinate, in which case the method returns false.
            context.CloseContext();
            return ret;
        }

        /// <summary>
        /// Tests every horizon vertex against the inside tool and appends matches to addlist. The
        /// mode and filter are not used, which SelectPointsInsideHasModeSupport reports by
        /// returning false. The result is true whenever addlist is not empty, counting entries it
        /// already had.
        /// </summary>
        public bool SelectPointsInside(GeoToolInside inside, List<solsaBex.InterfacePointBase> addlist, BaseModulePointEditConnection.SelectInsideMode mode, CommonDataPointFilter filter)
        {
            if (this.GetCurrentHorizon() == false) return false;
            foreach (var vertex in this.CurrentHorizon.IF_GetVertexList())
            {
                if (inside.CheckPointInside(vertex))
                {
                    addlist.Add(vertex);
                }
            }

            return (addlist.Count > 0);
        }

        public bool SelectPointsInsideHasModeSupport()
        {
            return false;
        }

        /// <summary>
        /// X and Y are always shifted, while Z is either set or shifted: with Z at 100 and zoffset
        /// 2, absolute gives 2 and relative gives 102.
        /// </summary>
        public bool ChangePointCoord(List<solsaBex.InterfacePointBase> pointlist, double xoffset, double yoffset, double zoffset, bool offsetZabsolute)
        {
            foreach (InterfacePointBase point in pointlist)
            {
                point.X += xoffset;
                point.Y += yoffset;
                if (offsetZabsolute)
                    point.Z = zoffset;
                else
                    point.Z += zoffset;
            }
            this.CurrentHorizon.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.GC.RedrawAll();
            return true;
        }

        public bool ChangePointCode(List<solsaBex.InterfacePointBase> pointlist, string code)
        {
            foreach (InterfacePointBase point in pointlist)
            {
                // Points that are not triangulation vertices are skipped without notice.
                constrainedTriangulationVertex vertex = point as constrainedTriangulationVertex;
                if (vertex != null)
                    vertex.Code = code;
            }
            this.CurrentHorizon.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.GC.RedrawAll();

            return true;
        }

        public bool RemovePoints(List<solsaBex.InterfacePointBase> pointlist)
        {
            if (this.GetCurrentHorizon() == false) return false;
            List<isl_interface_dgmHorizonVertex> vertexlist = this.CurrentHorizon.IF_GetVertexList();

            // sucht alle vertices und löscht sie
            foreach (var select in pointlist)
            {
                // Matches by reference, and stops at the first match for each selected point.
                // Selected points that are not in the horizon are ignored.
                for (int i = 0; i < vertexlist.Count; i++)
                {
                    isl_interface_dgmHorizonVertex check = vertexlist[i];
                    if (select == check)
                    {
                        this.CurrentHorizon.IF_RemoveVertex(check);
                        break;
                    }
                    
                }
            }
            // After all removals the horizon is triangulated again with edge control, and then
            // hulls and border lines are recalculated so they match the reduced point set.
            bool ret = this.CurrentHorizon.IF_PerformTriangulationWithEdgeControl(true);
            this.CurrentHorizon.PerformCalculateHullsAndBorderlines(false);

            this.CurrentHorizon.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.GC.RedrawAll();
            return true;
        }
       
        public bool EnablePointgroupSelection()
        {
            return false;
        }

        public int GetHeighestPointnumber()
        {
            // Returns 0 when no horizon is available, after the warning has been shown.
            if (this.GetCurrentHorizon() == false) return 0;
            return this.CurrentHorizon.GetHighestPointNumber();
        }
        #endregion

        private bool GetCurrentHorizon()
        {
            // The horizon is reloaded from the module UI on each call, so a change of the current
            // horizon in the UI takes effect at the next action.
            this.CurrentHorizon =  dgmModuleUI._Instance.CurrentHorizon;
            if (this.CurrentHorizon == null)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Kein Urgelände vorhanden.", "Urgelände", IconTypes.Warnung);
                return false;
            }
            return true;
        }
        
        public bool CheckPointnumberUsed(string number)
        {
            // Asks the module interface and does not need a current horizon.
            return (dgmModuleInterface._Instance.IsPointnumberUsed(number));
        }
    }
}
