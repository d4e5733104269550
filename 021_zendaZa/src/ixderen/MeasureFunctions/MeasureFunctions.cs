/*
 * Interactive tools that place measurement dimensions by asking the user for points in a graphic
 * context, with a live preview while the mouse moves. Each tool's Perform creates a measure
 * object, styles it from the shared CurrentStyle, opens a context through StartFunction, registers
 * its static DraggingMouseMove callback, and then loops on InputCoordAndSelect while advancing a
 * static Mode counter. The callback and Perform share the tool's static MeasureObject and Mode, so
 * the preview moves whichever point the current prompt asks for. Finished measures pass through
 * AddNewMeasure to either the project's measure source or TargetForNewMeasureObjects, and
 * StopFunction closes the context. Direct, Slope, Radius and Angle commit each measure and start a
 * new one, while Horizontal, Vertical and Station collect an open-ended vertex list until input
 * ends.
 */
using System;
using fennoNor;
using torvaRel;
using ralvelin;
using solvino;
using System.Drawing;
using solsaBex;
using caltaBex;
using System.Windows.Forms;
using System.CodeDom;
using System.Security.Policy;
using lorlaZa;
using Clipper2Lib;
using GeometrieManager;
using System.Xml.Schema;

namespace ixderen.MeasureFunctions
{
    /// <summary>
    /// Holds the settings shared by every measure tool and the steps around one interaction:
    /// opening the context, styling a measure and storing it.
    /// </summary>
    public class baseModuleMeasureToolBase
    {
        /// <summary>
        /// Only StartFunction assigns this, so StartFunction must run before SetDraggingFunction,
        /// the input loop or StopFunction use it.
        /// </summary>
        protected graphicInteractiveContext GC;

        /// <summary>
        /// Static and shared by all tools. When null, contexts come from the module's graphic
        /// connection and measures go to the current master project. When set, both the context and
        /// the destination come from this object.
        /// </summary>
        public static IMeasureSource TargetForNewMeasureObjects = null;
        /// <summary>
        /// Each measure gets a new GARVOTORStyleLink built from whatever this holds at the moment
        /// SetMeasureData or AddNewMeasure runs.
        /// </summary>
        public static ObreDex.GARVOTORStyleMeasure CurrentStyle = null;
        /// <summary>
        /// Only its GroupName is read, and only when no target is set. Null gives an empty group
        /// name.
        /// </summary>
        public static MeasureGroupBaseClass CurrentMeasureGroup = null;

        public baseModuleMeasureToolBase()
        {
        }

        /// <summary>
        /// Picks the context source from TargetForNewMeasureObjects, so the check happens once per
        /// Perform and not per measure.
        /// </summary>
        public void StartFunction()
        {
            if (TargetForNewMeasureObjects == null)
            {
                GC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            }
            else
            {
                GC = TargetForNewMeasureObjects.GetMeasureIC();
            }
        }

        /// <summary>
        /// Requires a prior StartFunction, since GC stays null until then.
        /// </summary>
        public void StopFunction()
        {
            GC.CloseContext();
        }

        /// <summary>
        /// Called right after each new measure object is created, so the object has a style link
        /// before any preview drawing.
        /// </summary>
        public void SetMeasureData(MeasureBaseClass measure)
        {
            measure.StyleLink = new ObreDex.GARVOTORStyleLink(CurrentStyle);
        }


        /// <summary>
        /// Builds the style link again from the current CurrentStyle, so a style changed during the
        /// interaction applies to the stored measure.
        /// </summary>
        public void AddNewMeasure(MeasureBaseClass measure)
        {
            measure.StyleLink = new ObreDex.GARVOTORStyleLink(CurrentStyle);
            if (TargetForNewMeasureObjects == null)
            {
                // A missing group falls back to an empty name instead of passing null on.
                string name = CurrentMeasureGroup?.GroupName ?? string.Empty;

                // After adding to the project's source, both the node tree and the graphics are
                // refreshed so the new measure appears in each.
                projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.AddNewMeasure(measure, name, true);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
            else
            {
                // With an explicit target the group name is always empty and only the graphics are
                // refreshed, not the nodes.
                TargetForNewMeasureObjects.AddNewMeasure(measure, "", true);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }
    }

    /// <summary>
    /// Places a horizontal dimension from a start point, an end point and a dimension line point,
    /// followed by any number of extra vertices.
    /// </summary>
    public class baseModuleMeasureToolHorizontal : baseModuleMeasureToolBase
    {
        /// <summary>
        /// Static so the static DraggingMouseMove can reach it. Perform replaces it at the start of
        /// each run.
        /// </summary>
        static MeasureHorizontal MeasureObject;
        /// <summary>
        /// Counts the inputs accepted so far: 0 start, 1 end, 2 dimension line, 3 and up extra
        /// vertices.
        /// </summary>
        static int Mode;

        public baseModuleMeasureToolHorizontal()
        {
        }

        /// <summary>
        /// Runs on each mouse move and writes the cursor's world coordinate into the point that
        /// matches Mode. Mode 0 only moves the start point. Mode 1 draws a line from start to
        /// cursor. Mode 2 and later draw the whole measure.
        /// </summary>
        static public void DraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddAdaptiveModes(true, false);
            dragging.DGL.AddLineWidth(3.0);

            if (Mode == 0)
            {
                MeasureObject.StartPoint.SetCoord(dragging.World);
            }
            else if (Mode == 1)
            {
                MeasureObject.EndPoint.SetCoord(dragging.World);

                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddLine2D(MeasureObject.StartPoint, MeasureObject.EndPoint);

            }
            else if (Mode == 2)
            {
                MeasureObject.LinePoint.SetCoord(dragging.World);
                MeasureObject.drawObject(dragging.DGL);
            }
            else if (Mode >= 3)
            {
                // Perform appends a vertex each time Mode reaches 3 or more, so the list is not
                // empty here. The last entry is the vertex that is currently following the cursor.
                MeasureObject.PointList[MeasureObject.PointList.Count - 1].SetCoord(dragging.World);
                bool ok = MeasureObject.drawObject(dragging.DGL);
            }
        }

        /// <summary>
        /// Example: clicks for start, end and dimension line raise Mode to 3 and append one
        /// cursor-following vertex. Two more clicks raise it to 5 and leave three vertices. When
        /// input then ends, the unconfirmed last vertex is removed and two extra vertices remain.
        /// </summary>
        public void Perform()
        {
            bool ok = true;
            MeasureObject = new MeasureHorizontal();
            this.SetMeasureData(MeasureObject);

            this.StartFunction();
            this.GC.SetDraggingFunction(DraggingMouseMove);
            baseModuleMeasureToolHorizontal.Mode = 0;
            while (true)
            {
                if (Mode == 0)
                {
                    GC.DisplayText("Measure Point 1 (Start Point)");
                }
                else if (Mode == 1)
                {
                    GC.DisplayText("Measure Point 2 (End Point)");
                }
                else if (Mode == 2)
                {
                    GC.DisplayText("Measure Point Dimension Line");
                }
                else if (Mode >= 3)
                {
                    GC.DisplayText("Select Next Vertex Point");
                }

                // Named points become selectable again before every input request.
                GC.AddSelectionByType(typeof(CommonDataNamedPoint));
                InputKind kind = GC.InputCoordAndSelect();

                // A coordinate or InputNothing both count as an accepted step. Any other input
                // kind ends the loop.
                if (kind != InputKind.InputCoord && kind != InputKind.InputNothing)
                {
                    break;
                }

                // Incrementing first means the new vertex is added after the dimension line point
                // is accepted, so the preview immediately has a point to move.
                Mode++;
                if (Mode >= 3)
                {
                    MeasureVertexBase newVertex = new MeasureVertexBase();
                    MeasureObject.PointList.Add(newVertex);
                }
            }

            // If the context reports this kind of cancellation, ok becomes false and the measure
            // is dropped whatever Mode has reached.
            if (GC.IsCancelledNotByUser())
            {
                ok = false;
            }
            else
            {
                // The last vertex was only following the cursor and was never confirmed. The Count
                // guard covers the runs that stopped before any vertex was appended.
                if (MeasureObject.PointList.Count > 0)
                {
                    MeasureObject.PointList.RemoveAt(MeasureObject.PointList.Count - 1);
                }
            }

            // Mode above 1 means both the start and end points were accepted. Stopping after one
            // click leaves Mode at 1, and nothing is stored.
            if (ok && Mode > 1)
                this.AddNewMeasure(MeasureObject);

            this.StopFunction();
        }
    }

    /// <summary>
    /// The vertical counterpart of the horizontal tool, with the same sequence of inputs and the
    /// same vertex handling.
    /// </summary>
    public class baseModuleMeasureToolVertical : baseModuleMeasureToolBase
    {
        /// <summary>
        /// Shared with the static callback and replaced at each Perform.
        /// </summary>
        static MeasureVertical MeasureObject;
        static int Mode;

        public baseModuleMeasureToolVertical()
        {
        }

        /// <summary>
        /// Mode 0 moves the start point, 1 rubber-bands the start-to-end line, 2 moves the
        /// dimension line point, and 3 and up move the newest vertex. From Mode 2 on, the whole
        /// measure is drawn.
        /// </summary>
        static public void DraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddAdaptiveModes(true, false);
            dragging.DGL.AddLineWidth(3.0);

            if (Mode == 0)
            {
                MeasureObject.StartPoint.SetCoord(dragging.World);
            }
            else if (Mode == 1)
            {
                MeasureObject.EndPoint.SetCoord(dragging.World);

                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddLine2D(MeasureObject.StartPoint, MeasureObject.EndPoint);
            }
            else if (Mode == 2)
            {
                MeasureObject.LinePoint.SetCoord(dragging.World);
                bool ok = MeasureObject.drawObject(dragging.DGL);
            }
            else if (Mode >= 3)
            {
                MeasureObject.PointList[MeasureObject.PointList.Count - 1].SetCoord(dragging.World);
                bool ok = MeasureObject.drawObject(dragging.DGL);
            }
        }

        /// <summary>
        /// Follows the same steps as the horizontal tool. The trailing vertex is removed unless the
        /// cancellation check fails, and storing needs both endpoints to be accepted.
        /// </summary>
        public void Perform()
        {
            bool ok = true;
            MeasureObject = new MeasureVertical();
            this.SetMeasureData(MeasureObject);

            this.StartFunction();
            this.GC.SetDraggingFunction(DraggingMouseMove);
            baseModuleMeasureToolVertical.Mode = 0;
            while (true)
            {
                if (Mode == 0)
                {
                    GC.DisplayText("Measure Point 1 (Start Point)");
                }
                else if (Mode == 1)
                {
                    GC.DisplayText("Measure Point 2 (End Point)");
                }
                else if (Mode == 2)
                {
                    GC.DisplayText("Measure Point Dimension Line");
                }
                else if (Mode >= 3)
                {
                    GC.DisplayText("Select Next Vertex Point");
                }

                GC.AddSelectionByType(typeof(CommonDataNamedPoint));
                InputKind kind = GC.InputCoordAndSelect();

                if (kind != InputKind.InputCoord && kind != InputKind.InputNothing)
                {
                    break;
                }

                Mode++;
                // From the third accepted input on, each step appends the vertex that the preview
                // will move next.
                if (Mode >= 3)
                {
                    MeasureVertexBase newVertex = new MeasureVertexBase();
                    MeasureObject.PointList.Add(newVertex);
                }
            }

            if (GC.IsCancelledNotByUser())
            {
                ok = false;
            }
            else
            {
                // Drops the vertex that was following the cursor when input ended.
                if (MeasureObject.PointList.Count > 0)
                {
                    MeasureObject.PointList.RemoveAt(MeasureObject.PointList.Count - 1);
                }
            }

            // Stores only when ok is true and at least the start and end points were accepted.
            if (ok && Mode > 1)
                this.AddNewMeasure(MeasureObject);

            this.StopFunction();
        }
    }

    /// <summary>
    /// Places point-to-point dimensions repeatedly within one session. Each measure needs three
    /// inputs and is stored as soon as the third arrives.
    /// </summary>
    public class baseModuleMeasureToolDirect : baseModuleMeasureToolBase
    {
        static MeasureDirect MeasureObject;
        static int Mode;

        public baseModuleMeasureToolDirect()
        {
        }

        static public void DraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddAdaptiveModes(true, false);
            dragging.DGL.AddLineWidth(3.0);

            if (Mode == 0)
            {
                MeasureObject.StartPoint.SetCoord(dragging.World);
            }
            else if (Mode == 1)
            {
                MeasureObject.EndPoint.SetCoord(dragging.World);

                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddLine2D(MeasureObject.StartPoint, MeasureObject.EndPoint);
            }
            else
            {
                MeasureObject.LinePoint.SetCoord(dragging.World);
                bool ok = MeasureObject.drawObject(dragging.DGL);
            }
        }

        public void Perform()
        {
            MeasureObject = new MeasureDirect();
            this.SetMeasureData(MeasureObject);

            this.StartFunction();
            this.GC.SetDraggingFunction(DraggingMouseMove);
            baseModuleMeasureToolDirect.Mode = 0;
            while (true)
            {
                if (Mode == 0)
                {
                    GC.DisplayText("Measure Point 1 (Start Point)");
                }
                else if (Mode == 1)
                {
                    GC.DisplayText("Measure Point 2 (End Point)");
                }
                else if (Mode == 2)
                {
                    GC.DisplayText("Measure Point Dimension Line");
                }

                GC.AddSelectionByType(typeof(CommonDataNamedPoint));
                InputKind kind = GC.InputCoordAndSelect();

                if (kind != InputKind.InputCoord && kind != InputKind.InputNothing)
                {
                    break;
                }

                // Example: the third accepted input raises Mode to 3. The measure is stored, a
                // fresh styled object replaces it and Mode returns to 0, so the next click starts
                // a new dimension.
                Mode++;
                if (Mode > 2)
                {
                    this.AddNewMeasure(MeasureObject);

                    MeasureObject = new MeasureDirect();
                    this.SetMeasureData(MeasureObject);
                    baseModuleMeasureToolDirect.Mode = 0;
                }
            }

            // If input ends partway through a measure, that partial object is never stored.
            this.StopFunction();
        }
    }

    /// <summary>
    /// Places a station measure: two line points and then a growing list of station points.
    /// </summary>
    public class baseModuleMeasureToolStation : baseModuleMeasureToolBase
    {
        /// <summary>
        /// Shared with the static callback and replaced at each Perform.
        /// </summary>
        static MeasureStation MeasureObject;
        static int Mode;

        public baseModuleMeasureToolStation()
        {
        }

        static public void DraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddAdaptiveModes(true, false);
            dragging.DGL.AddLineWidth(3.0);

            if (Mode == 0)
            {
                // Uses LineStartPoint and LineEndPoint instead of the StartPoint and EndPoint used
                // by the other tools.
                MeasureObject.LineStartPoint.SetCoord(dragging.World);
            }
            else if (Mode == 1)
            {
                MeasureObject.LineEndPoint.SetCoord(dragging.World);
                dragging.DGL.AddHighlightColor();
                bool ok = MeasureObject.drawObject(dragging.DGL);
            }
            else
            {
                // Perform appends a station point as soon as Mode reaches 2, so at least one entry
                // exists whenever this branch runs.
                MeasureObject.StationPointList[MeasureObject.StationPointList.Count - 1].SetCoord(dragging.World);
                dragging.DGL.AddHighlightColor();
                bool ok = MeasureObject.drawObject(dragging.DGL);
            }
        }

        public void Perform()
        {
            bool ok = true;
            MeasureObject = new MeasureStation();
            this.SetMeasureData(MeasureObject);

            this.StartFunction();
            this.GC.SetDraggingFunction(DraggingMouseMove);
            // Station points start right after the line end is accepted, one input earlier than
            // the vertices of the horizontal and vertical tools.
            baseModuleMeasureToolStation.Mode = 0;
            while (true)
            {
                if (Mode == 0)
                {
                    GC.DisplayText("Measure Point 1 (Start Point)");
                }
                else if (Mode == 1)
                {
                    GC.DisplayText("Measure Point 2 (End Point)");
                }
                else if (Mode >= 2)
                {
                    GC.DisplayText("Select Next Vertex Point");
                }

                GC.AddSelectionByType(typeof(CommonDataNamedPoint));
                InputKind kind = GC.InputCoordAndSelect();

                if (kind != InputKind.InputCoord && kind != InputKind.InputNothing)
                {
                    break;
                }

                Mode++;
                // Example: start and end clicks raise Mode to 2 and append the first
                // cursor-following station point. Each further click appends another one.
                if (Mode >= 2)
                {
                    MeasureVertexBase newVertex = new MeasureVertexBase();
                    MeasureObject.StationPointList.Add(newVertex);
                }
            }

            if (GC.IsCancelledNotByUser())
            {
                ok = false;
            }
            else
            {
                // Removes the station point that was still following the cursor when input ended.
                if (MeasureObject.StationPointList.Count > 0)
                {
                    MeasureObject.StationPointList.RemoveAt(MeasureObject.StationPointList.Count - 1);
                }
            }

            // Like the horizontal and vertical tools, this adds the dimension only once the line
            // start and end points have been confirmed.
            if (ok && Mode > 1)
                this.AddNewMeasure(MeasureObject);

            this.StopFunction();
        }
    }

    /// <summary>
    /// Places slope measures from two points and stores each one after the second input.
    /// </summary>
    public class baseModuleMeasureToolSlope : baseModuleMeasureToolBase
    {
        static MeasureSlope MeasureObject;
        static int Mode;

        public baseModuleMeasureToolSlope()
        {
        }

        static public void DraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddAdaptiveModes(true, false);
            dragging.DGL.AddLineWidth(3.0);

            // Only Modes 0 and 1 occur during dragging, because Perform resets Mode to 0 after the
            // second input. Drawing starts with the end point.
            if (Mode == 0)
            {
                MeasureObject.StartPoint.SetCoord(dragging.World);
            }
            else if (Mode == 1)
            {
                MeasureObject.EndPoint.SetCoord(dragging.World);

                bool ok = MeasureObject.drawObject(dragging.DGL);
            }
        }

        public void Perform()
        {
            MeasureObject = new MeasureSlope();
            this.SetMeasureData(MeasureObject);

            this.StartFunction();
            this.GC.SetDraggingFunction(DraggingMouseMove);
            baseModuleMeasureToolSlope.Mode = 0;
            while (true)
            {
                if (Mode == 0)
                {
                    GC.DisplayText("Measure Point 1 (Start Point)");
                }
                else if (Mode == 1)
                {
                    GC.DisplayText("Measure Point 2 (End Point)");
                }

                GC.AddSelectionByType(typeof(CommonDataNamedPoint));
                InputKind kind = GC.InputCoordAndSelect();

                if (kind != InputKind.InputCoord && kind != InputKind.InputNothing)
                {
                    break;
                }

                // The preview's dragged point is replaced by a new vertex built from the context's
                // selected coordinates, so the stored start is the accepted position and not the
                // last mouse-move position.
                if (Mode == 0)
                {

                    MeasureVertexBase begin = new MeasureVertexBase();
                    begin.X = GC.SelectedCoordX;
                    begin.Y = GC.SelectedCoordY;
                    begin.Z = GC.SelectedCoordZ;

                    MeasureObject.StartPoint = begin;
                }
                else if (Mode == 1)
                {

                    // The end point is rebuilt from the selected coordinates in the same way
                    // before the measure is stored.
                    MeasureVertexBase end = new MeasureVertexBase();
                    end.X = GC.SelectedCoordX;
                    end.Y = GC.SelectedCoordY;
                    end.Z = GC.SelectedCoordZ;

                    MeasureObject.EndPoint = end;
                }


                Mode++;
                // Example: the second accepted input raises Mode to 2, so the measure is stored, a
                // fresh object is styled and Mode returns to 0 for the next slope.
                if (Mode > 1)
                {
                    this.AddNewMeasure(MeasureObject);
                    MeasureObject = new MeasureSlope();
                    this.SetMeasureData(MeasureObject);
                    baseModuleMeasureToolSlope.Mode = 0;
                }
            }

            this.StopFunction();
        }
    }

    /// <summary>
    /// Places radius measures from a start point, a radius point and an end point. Each measure is
    /// stored after the third input, and a new one begins.
    /// </summary>
    public class baseModuleMeasureToolRadius : baseModuleMeasureToolBase
    {
        static MeasureRadius MeasureObject;
        static int Mode;

        public baseModuleMeasureToolRadius()
        {
        }

        static public void DraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddAdaptiveModes(true, false);
            dragging.DGL.AddLineWidth(3.0);

            if (Mode == 0)
            {
                MeasureObject.StartPoint.SetCoord(dragging.World);
            }
            else if (Mode == 1)
            {
                // Draws a highlighted line from the start point to the cursor while the radius
                // point is being chosen.
                MeasureObject.RadiusPoint.SetCoord(dragging.World);

                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddLine2D(MeasureObject.StartPoint, MeasureObject.RadiusPoint);
            }
            else
            {
                // This branch runs only in Mode 2. It moves the end point and draws the full
                // measure.
                MeasureObject.EndPoint.SetCoord(dragging.World);
                bool ok = MeasureObject.drawObject(dragging.DGL);
            }
        }

        public void Perform()
        {
            MeasureObject = new MeasureRadius();
            this.SetMeasureData(MeasureObject);

            this.StartFunction();
            this.GC.SetDraggingFunction(DraggingMouseMove);
            baseModuleMeasureToolRadius.Mode = 0;
            while (true)
            {
                if (Mode == 0)
                {
                    GC.DisplayText("Measure Point 1 (Start Point)");
                }
                else if (Mode == 1)
                {
                    GC.DisplayText("Select Radius Point");
                }
                else if (Mode == 2)
                {
                    GC.DisplayText("Measure Point Dimension Line");
                }

                GC.AddSelectionByType(typeof(CommonDataNamedPoint));
                InputKind kind = GC.InputCoordAndSelect();

                if (kind != InputKind.InputCoord && kind != InputKind.InputNothing)
                {
                    break;
                }

                // The third accepted input raises Mode to 3, which stores the measure, replaces it
                // with a new styled object and returns Mode to 0.
                Mode++;
                if (Mode > 2)
                {
                    this.AddNewMeasure(MeasureObject);
                    MeasureObject = new MeasureRadius();
                    this.SetMeasureData(MeasureObject);
                    baseModuleMeasureToolRadius.Mode = 0;
                }
            }

            this.StopFunction();
        }
    }

    /// <summary>
    /// Places angle measures from a center, a start point and an end point. The turning direction
    /// is taken from the side of the center-to-start line on which the end point first clearly
    /// lies.
    /// </summary>
    public class baseModuleMeasureToolAngle : baseModuleMeasureToolBase
    {
        static MeasureAngle MeasureObject;
        static int Mode;
        /// <summary>
        /// Stays SideUndefined until the end point has moved far enough from the center-to-start
        /// line. Perform resets it for each new angle.
        /// </summary>
        static GeoTool.SideDef Side = GeoTool.SideDef.SideUndefined;
        static GeoTool.SideDef LastSide = GeoTool.SideDef.SideUndefined;

        public baseModuleMeasureToolAngle()
        {
        }


        static public void DraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddAdaptiveModes(true, false);
            dragging.DGL.AddLineWidth(3.0);

            if (Mode == 0)
            {
                MeasureObject.CenterPoint.SetCoord(dragging.World);
            }
            else if (Mode == 1)
            {
                MeasureObject.StartPoint.SetCoord(dragging.World);

                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddLine2D(MeasureObject.CenterPoint, MeasureObject.StartPoint);
            }
            else
            {
                MeasureObject.EndPoint.SetCoord(dragging.World);
                // Until Side is decided, the end point moves but the measure is not drawn.
                GeoPoint MeetPoint = null;
                double distance = 0;
                if (Side == GeoTool.SideDef.SideUndefined)
                {
                    MeetPoint = new GeoPoint();
                    // CheckPointOnLineDistance fills distance for the end point relative to the
                    // center and start points. Only that distance is used below.
                    GeoTool.MeetPointDef meet = GeoTool.Get().CheckPointOnLineDistance(
                        MeasureObject.CenterPoint, MeasureObject.StartPoint, MeasureObject.EndPoint, ref MeetPoint, out distance);

                    // The threshold is one twentieth of the center-to-start distance. With 100
                    // units between those points, the side is fixed once distance exceeds 5.
                    if (distance > GeoTool.Get().PointDistance(MeasureObject.CenterPoint, MeasureObject.StartPoint) / 20.0)
                    {
                        // The side is fixed by the first move past the threshold and is not
                        // checked again. It is only reset when Perform starts a new angle,
                        // so moving back across the line later does not flip the direction.
                        Side = GeoTool.Get().GetPointSide(MeasureObject.CenterPoint, MeasureObject.StartPoint, MeasureObject.EndPoint);
                        // Left gives counter-clockwise. Every other side value, including one that
                        // is not left or right, gives clockwise.
                        if (Side == GeoTool.SideDef.SideLeft)
                        {
                            MeasureObject.Direction = MeasureAngle.DirectionTypeDef.CounterClockwise;
                        }
                        else
                        {
                            MeasureObject.Direction = MeasureAngle.DirectionTypeDef.Clockwise;
                        }
                    }
                }
                else
                {
                    // Drawing begins on the mouse move after the one that fixed Side.
                    bool ok = MeasureObject.drawObject(dragging.DGL);
                }

                LastSide = Side;

            }
        }

        public void Perform()
        {
            MeasureObject = new MeasureAngle();
            // Both side fields are cleared before the first angle, so an earlier session cannot
            // preset the direction.
            LastSide = Side = GeoTool.SideDef.SideUndefined;
            this.SetMeasureData(MeasureObject);

            this.StartFunction();
            this.GC.SetDraggingFunction(DraggingMouseMove);
            baseModuleMeasureToolAngle.Mode = 0;
            while (true)
            {
                if (Mode == 0)
                {
                    GC.DisplayText("Select Angle Center Point");
                }
                else if (Mode == 1)
                {
                    GC.DisplayText("Measure Point 1 (Start Point)");
                }
                else if (Mode == 2)
                {
                    GC.DisplayText("Measure Point 2 (End Point)");
                }

                GC.AddSelectionByType(typeof(CommonDataNamedPoint));
                InputKind kind = GC.InputCoordAndSelect();

                if (kind != InputKind.InputCoord && kind != InputKind.InputNothing)
                {
                    break;
                }

                Mode++;
                // The third accepted input stores the angle, clears the side fields and starts a
                // new angle at Mode 0.
                if (Mode > 2)
                {
                    this.AddNewMeasure(MeasureObject);
                    MeasureObject = new MeasureAngle();
                    LastSide = Side = GeoTool.SideDef.SideUndefined;
                    this.SetMeasureData(MeasureObject);
                    baseModuleMeasureToolAngle.Mode = 0;
                }
            }

            this.StopFunction();
        }
    }
}
