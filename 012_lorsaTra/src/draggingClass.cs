/*
 * Lets the user draw an axis interactively as a chain of straight lines and circular arcs, then
 * stores that chain as axis stations. InputDraggingSample opens an interactive context, registers
 * InputDraggingSampleMouseMove as the dragging callback and loops over point picks. On each cursor
 * move the callback rebuilds the preview in newline or newarc and sets isValid, and the next pick
 * stores a copy of that preview in axisGeoConnectedCurve. CurrentMode, isConnectedMode,
 * isBigger180Degress and CurrentRadius steer how the preview is built and are read on every move.
 * When picking ends, the collected curves become stations on the given axis, which is registered
 * and the views refreshed.
 */
using AchsManager;
using System;
using System.IO;
using System.CodeDom.Compiler;
using GeometrieManager;
using System.Runtime.CompilerServices;
using zendaZa;
using solsaBex;
using lorlaZa;
using caltaBex;
using BralaVel;

namespace lorsaTra
{
    /// <summary>
    /// Keeps the drawing state in fields shared between the mouse-move callback and the pick loop;
    /// one static instance is held, replaced by every constructor call.
    /// </summary>
    public class draggingClass
    {
        public enum SelectionMode
        {
            Points,
            Lines
        }
        /// <summary>
        /// Chooses which curve kind the preview builds; the mouse-move handler has branches for
        /// LineMode and ArcMode.
        /// </summary>
        public enum GeomMode
        {
            LineMode,
            ArcMode,
            ClothoideMode
        }

        /// <summary>Instanz, der Scriptklasse.</summary>
        private static draggingClass instance;

        /// <summary>
        /// Start point for the next curve: set from each accepted pick and, once the chain has
        /// curves, overwritten on each move with the end of the last curve. InputDraggingSample
        /// reads both being 0.0 as no start point yet.
        /// </summary>
        public double lastx = 0;
        public double lasty = 0;
        /// <summary>
        /// Set after the first pick; until then the mouse-move handler draws only the stored chain.
        /// </summary>
        public bool hasPoint = false;
        /// <summary>
        /// When set, new curves follow the direction at the chain end: a line after an arc is
        /// projected onto the arc's end tangent, and an arc starts tangentially.
        /// </summary>
        public bool isConnectedMode = false;
        /// <summary>
        /// Makes arc previews use Create180 and lets them be built without the tangent check
        /// succeeding.
        /// </summary>
        public bool isBigger180Degress = false;
        /// <summary>
        /// Set on the static instance while InputDraggingSample runs and cleared at its end.
        /// </summary>
        public bool isInActiveFunction = false;

        public draggingClass.SelectionMode _SelectionMode;

        /// <summary>
        /// Receives the distance output of CheckPointOnLineDistance.
        /// </summary>
        private double dist;
        public draggingClass.GeomMode CurrentMode = draggingClass.GeomMode.LineMode;
        public CAD_ConversionTool conversionTool = new CAD_ConversionTool();
        /// <summary>
        /// Preview curves rebuilt on every move; InputDraggingSample stores copies, so these
        /// objects can be reused for the next preview.
        /// </summary>
        public GeometrieManager.GeoLine newline = new GeometrieManager.GeoLine();
        public GeometrieManager.GeoArc newarc = new GeometrieManager.GeoArc();
        /// <summary>
        /// Cleared at the start of every move and set only once a preview was built; a pick while
        /// it is false stores nothing.
        /// </summary>
        public bool isValid = true;
        /// <summary>
        /// Scratch points for the tangent checks: lpa is the chain end, lpe a far point along the
        /// end direction, lpc the cursor, which CheckPointOnLineDistance receives by ref.
        /// </summary>
        private GeometrieManager.GeoPoint lpa = new GeometrieManager.GeoPoint();
        private GeometrieManager.GeoPoint lpe = new GeometrieManager.GeoPoint();
        private GeometrieManager.GeoPoint lpc = new GeometrieManager.GeoPoint();
        /// <summary>
        /// Grows by each stored curve's length to show a running value in the panel, while
        /// initialStartStationValue keeps the value passed in, from which the stations are numbered
        /// at the end.
        /// </summary>
        private double startStationValue = -1.0;
        private double initialStartStationValue = -1.0;
        /// <summary>
        /// Arc radius magnitude; the handler gives it a sign from the side the cursor is on.
        /// </summary>
        public double CurrentRadius = 10.0;
        /// <summary>
        /// Chain of accepted curves, drawn in every preview and turned into stations at the end.
        /// </summary>
        public GeoConnectedCurve axisGeoConnectedCurve = new GeoConnectedCurve();

        /// <summary>Konstruktor Klasse Script Function.</summary>
        public draggingClass()
        {
            // Each construction replaces the shared instance, so _Instance returns the most
            // recently created object.
            draggingClass.instance = this;
        }

        /// <summary>Getmethode, um die Dynamicklasse zu übergeben.</summary>
        public static draggingClass _Instance
        {
            get
            {
                // Creates an instance lazily when none was built yet.
                if (draggingClass.instance == null)
                    draggingClass.instance = new draggingClass();
                return draggingClass.instance;
            }
        }

        /// <summary>
        /// Dragging callback run on each cursor move: clears the preview list, draws the stored
        /// chain in red and, when a start point exists, builds the next line or arc to the cursor
        /// and draws it in green with a length label rounded to three decimals (12.34567 gives
        /// S=12.346). Every path that draws a preview sets isValid.
        /// </summary>
        public void InputDraggingSampleMouseMove(graphicInteractiveContext.DraggingData dragging)
        {

            // Reset first so that a move which yields no preview keeps the next pick from storing
            // a stale curve.
            isValid = false;
            dragging.DGL.Clear();
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Red);

            dragging.DGL.AddConnectedCurve2D(axisGeoConnectedCurve);
            GeoCurve lastCurve;

            if (hasPoint)
            {
                // Once the chain has curves its end replaces the picked point as start, so a line
                // projected onto a tangent still joins the chain at the curve end.
                lastCurve = axisGeoConnectedCurve.GetLastCurve();
                if(lastCurve != null)
                {
                    lastx = lastCurve.GetEndpoint().X;
                    lasty = lastCurve.GetEndpoint().Y;
                }
                if (CurrentMode == draggingClass.GeomMode.LineMode)
                {
                    // normalCase false means the cursor could not be projected and nothing is
                    // drawn; noPointzBringt false means newline already holds the projected line.
                    bool normalCase = true;
                    bool noPointzBringt = true;
                    if (lastCurve != null)
                    {
                        if (isConnectedMode)
                        {
                            if(lastCurve is GeoArc)
                            {
                                double direction = ((GeoArc)lastCurve).GetDirectionAngle();
                                double px = lastx;
                                double py = lasty;
                                double epx = 0.0;
                                double epy = 0.0;
                                // A point 1,000,000 units along the arc's end direction makes
                                // lpa–lpe a long segment standing for the tangent.
                                GeometrieManager.GeoTool.Get().CalculatePointVectorCoord(px, py, 1000000.0, direction, out epx, out epy);
                                this.lpa.setCoord(px, py);
                                this.lpe.setCoord(epx, epy);
                                this.lpc.setCoord(dragging.World.X, dragging.World.Y);
                                // The line is drawn only when the check yields MeetAbsolute, and
                                // then it ends at the coordinates left in lpc, keeping it on the
                                // tangent; otherwise the preview is dropped.
                                if (GeometrieManager.GeoTool.Get().CheckPointOnLineDistance((InterfacePointBase)this.lpa, (InterfacePointBase)this.lpe, (InterfacePointBase)this.lpc, ref this.lpc, out this.dist) == GeoTool.MeetPointDef.MeetAbsolute)
                                { 
                                    GeometrieManager.GeoTool.MeetPointDef meetPoint = GeometrieManager.GeoTool.Get().CheckPointOnLineDistance((InterfacePointBase)this.lpa, (InterfacePointBase)this.lpe, (InterfacePointBase)this.lpc, ref this.lpc, out this.dist);
                                    this.newline.SetCoord(px, py, lpc.X, lpc.Y);

                                    noPointzBringt = false;
                                }
                                else
                                {
                                    normalCase = false;
                                }
                            } else
                            {
                                // After a line, or with isConnectedMode off, the line runs
                                // straight from the start to the cursor.
                                normalCase = true;
                                noPointzBringt = true;
                            }
                        } else
                        {
                            normalCase = true;
                            noPointzBringt = true;
                        }
                    }
                    if (normalCase)
                    {
                        if (noPointzBringt)
                            this.newline.SetCoord(lastx, lasty, dragging.World.X, dragging.World.Y);
                        dragging.DGL.AddColorDef(System.Drawing.Color.Green, System.Drawing.Color.Green);
                        dragging.DGL.AddLine2D(this.newline.SP.X, this.newline.SP.Y, this.newline.EP.X, this.newline.EP.Y);
                        string lengthLabel = "S=" + Math.Round(this.newline.GetLength(), 3).ToString();
                        dragging.DGL.AddText2D(lengthLabel, newline.GetEndpoint().X, newline.GetEndpoint().Y, 12, 0.0);
                        isValid = true;
                        return;
                    }
                    
                }
                else if (this.CurrentMode == draggingClass.GeomMode.ArcMode)
                {
                    if (lastCurve != null)
                    {
                        if (this.isConnectedMode)
                        {
                            // Tangent arc: the centre lies one radius from the chain end at right
                            // angles to the end direction, on the cursor's side, and the arc ends
                            // on that circle in the direction of the cursor.
                            double direction = lastCurve.GetDirectionAngle();
                            double px = lastCurve.GetEndpoint().X;
                            double py = lastCurve.GetEndpoint().Y;
                            double newDirection = 0.0;
                            double endpointOfDirection_X = 0.0;
                            double endpointOfDirection_Y = 0.0;
                            bool result = GeometrieManager.GeoTool.Get().CalculatePointVectorCoord(px, py, 1000000.0, direction, out endpointOfDirection_X, out endpointOfDirection_Y);
                            this.lpa.setCoord(px, py);
                            this.lpe.setCoord(endpointOfDirection_X, endpointOfDirection_Y);
                            this.lpc.setCoord(dragging.World.X, dragging.World.Y);
                            double radius = this.CurrentRadius;
                            // Without isBigger180Degress the arc is built only when the check
                            // returns MeetAbsolute.
                            if (GeometrieManager.GeoTool.Get().CheckPointOnLineDistance((InterfacePointBase)this.lpa, (InterfacePointBase)this.lpe, (InterfacePointBase)this.lpc, ref this.lpc, out this.dist) == GeoTool.MeetPointDef.MeetAbsolute || this.isBigger180Degress)
                            {
                                double moveRadius = radius;
                                // Cursor left of the tangent turns the direction by +π/2 and
                                // passes the radius negative, so CurrentRadius 10 gives -10; on
                                // the right it turns by -π/2 and stays 10.
                                if (GeometrieManager.GeoTool.Get().GetPointSide(px, py, endpointOfDirection_X, endpointOfDirection_Y, dragging.World.X, dragging.World.Y) == GeoTool.SideDef.SideLeft)
                                {
                                    newDirection = direction + (Math.PI / 2.0); ;
                                    moveRadius *= -1.0;
                                }
                                else
                                {
                                    newDirection = direction - (Math.PI / 2.0);
                                }
                                // endpointOfDirection is reused and now receives the centre of the
                                // circle.
                                result = GeometrieManager.GeoTool.Get().CalculatePointVectorCoord(px, py, radius, newDirection, out endpointOfDirection_X, out endpointOfDirection_Y);
                                double pointDirection = GeometrieManager.GeoTool.Get().CoordDirection(endpointOfDirection_X, endpointOfDirection_Y, dragging.World.X, dragging.World.Y);

                                // Moves from the centre toward the cursor by one radius: with
                                // radius 10 and the cursor 25 units from the centre, the arc end
                                // is 10 units from the centre on that line.
                                result = GeometrieManager.GeoTool.Get().CalculatePointVectorCoord(endpointOfDirection_X, endpointOfDirection_Y, radius, pointDirection, out endpointOfDirection_X, out endpointOfDirection_Y);

                                // Create builds the arc from start, end and signed radius;
                                // Create180 is used when the larger arc is wanted.
                                if (!this.isBigger180Degress)
                                {
                                    this.isValid = this.newarc.Create(px, py, endpointOfDirection_X, endpointOfDirection_Y, moveRadius);
                                }
                                else
                                {
                                    this.isValid = this.newarc.Create180(px, py, endpointOfDirection_X, endpointOfDirection_Y, moveRadius);
                                }
                                if (isValid)
                                {
                                    dragging.DGL.AddColorDef(System.Drawing.Color.Green, System.Drawing.Color.Green);
                                    displayObjectArc2D currentArc = dragging.DGL.AddArc2D(this.newarc);
                                    string lengthLabel = "S=" + Math.Round(this.newarc.GetLength(), 3).ToString();
                                    dragging.DGL.AddText2D(lengthLabel, endpointOfDirection_X, endpointOfDirection_Y, 12, 0.0);
                                    dragging.DGL.AddColorDef(System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray);
                                    // Dark grey line from the arc start to the arc end.
                                    displayObjectLine3D currentLine = dragging.DGL.AddLine2D(this.lpa.X, this.lpa.Y, endpointOfDirection_X, endpointOfDirection_Y);
                                    isValid = true;
                                    return;
                                }
                            }
                        } else
                        {
                            
                            // Free arc: runs from the chain end straight to the cursor with the
                            // signed radius, the sign again taken from the cursor's side of the
                            // end direction.
                            double direction = lastCurve.GetDirectionAngle();
                            double px = lastCurve.GetEndpoint().X;
                            double py = lastCurve.GetEndpoint().Y;
                            double endpointOfDirection_X = 0.0;
                            double endpointOfDirection_Y = 0.0;
                            bool result = GeometrieManager.GeoTool.Get().CalculatePointVectorCoord(px, py, 1000000.0, direction, out endpointOfDirection_X, out endpointOfDirection_Y);
                            this.lpa.setCoord(px, py);
                            this.lpe.setCoord(endpointOfDirection_X, endpointOfDirection_Y);
                            this.lpc.setCoord(dragging.World.X, dragging.World.Y);
                            double radius = this.CurrentRadius;                            
                            double moveRadius = radius;
                            if (GeometrieManager.GeoTool.Get().GetPointSide(px, py, endpointOfDirection_X, endpointOfDirection_Y, dragging.World.X, dragging.World.Y) == GeoTool.SideDef.SideLeft)
                            {
                                moveRadius *= -1.0;
                            }
                            this.isValid = this.newarc.Create(px, py, dragging.World.X, dragging.World.Y, moveRadius);                            
                            if (isValid)
                            {
                                dragging.DGL.AddColorDef(System.Drawing.Color.Green, System.Drawing.Color.Green);
                                displayObjectArc2D currentArc = dragging.DGL.AddArc2D(this.newarc);
                                string lengthLabel = "S=" + Math.Round(this.newarc.GetLength(), 3).ToString();
                                dragging.DGL.AddText2D(lengthLabel, endpointOfDirection_X, endpointOfDirection_Y, 12, 0.0);
                                dragging.DGL.AddColorDef(System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray);
                                isValid = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Only a start point exists: the arc runs from it to the cursor with the
                        // unsigned CurrentRadius.
                        double pointDirection = GeometrieManager.GeoTool.Get().CoordDirection(lastx, lasty, dragging.World.X, dragging.World.Y);
                        double endpointOfDirection_X = 0.0;
                        double endpointOfDirection_Y = 0.0;
                        bool result = GeometrieManager.GeoTool.Get().CalculatePointVectorCoord(lastx, lasty, 1000000.0, pointDirection, out endpointOfDirection_X, out endpointOfDirection_Y);
                        this.lpa.setCoord(lastx, lasty);
                        this.lpe.setCoord(endpointOfDirection_X, endpointOfDirection_Y);
                        this.lpc.setCoord(dragging.World.X, dragging.World.Y);
                        double radius = this.CurrentRadius;
                        this.isValid = this.newarc.Create(lastx, lasty, dragging.World.X, dragging.World.Y, radius);
                        if (isValid)
                        {
                            
                            dragging.DGL.AddColorDef(System.Drawing.Color.Green, System.Drawing.Color.Green);
                            displayObjectArc2D currentArc = dragging.DGL.AddArc2D(this.newarc);
                            string lengthLabel = "S=" + Math.Round(this.newarc.GetLength(), 3).ToString();
                            dragging.DGL.AddText2D(lengthLabel, endpointOfDirection_X, endpointOfDirection_Y, 12, 0.0);
                            dragging.DGL.AddColorDef(System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray);
                            isValid = true;
                        }

                    }
                }
            }
        }


        /// <summary>
        /// Runs the pick loop for tempAxis with stations starting at actstartStationValue, then
        /// turns the collected curves into stations and registers the axis.
        /// </summary>
        public void InputDraggingSample(Data.AxisObject tempAxis, double actstartStationValue)
        {
            _Instance.isInActiveFunction = true;
            graphicInteractiveContext graphicInteractiveContext = AchsManager.amModuleInterface._Instance.GC.CreateInteractiveContext();
            // Registers this object's handler, so the callback and the loop share the same fields.
            graphicInteractiveContext.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(InputDraggingSampleMouseMove));
            graphicInteractiveContext.DisplayText("Startpunkt wählen:");
            startStationValue = actstartStationValue;
            initialStartStationValue = actstartStationValue;
            while (graphicInteractiveContext.PickOrSelectPoint())
            {
                // False only when lastx and lasty are both 0.0, as before the first pick, so the
                // first pick only sets the start point.
                if (lastx != lasty || lastx != 0.0)
                {
                    // An invalid preview skips the rest of the iteration, so the start point stays
                    // as it was.
                    if (!this.isValid)
                        continue;
                    if (this.CurrentMode == draggingClass.GeomMode.LineMode)
                    {
                        // A copy is stored because newline is rebuilt on the next move; the
                        // running station is then shown, e.g. 100 plus a line of 25 shows 125.
                        axisGeoConnectedCurve.AddCurve(newline.CreateNewCopy());
                        startStationValue += newline.GetLength();
                        xctrlEasyAMDynamischeAchseingabe._Instance.setValuesWhileDragging("btnStart", string.Format("{0}", startStationValue), true);
                    }
                    else if (this.CurrentMode == draggingClass.GeomMode.ArcMode)
                    {
                        axisGeoConnectedCurve.AddCurve(newarc.CreateNewCopy());
                        startStationValue += newarc.GetLength();
                        xctrlEasyAMDynamischeAchseingabe._Instance.setValuesWhileDragging("btnStart", string.Format("{0}", startStationValue), true);
                    }

                }
                // The picked coordinates become the start for the next preview until a chain end
                // overrides them.
                lastx = graphicInteractiveContext.SelectedCoordX;
                lasty = graphicInteractiveContext.SelectedCoordY;
                hasPoint = true;
            }
            graphicInteractiveContext.CloseContext();
            // Stations are numbered again from the value passed in, not from the running one.
            double startPointStationing = initialStartStationValue;
            GeoCurve curve = new GeoCurve();
            Data.AxisStation station = null;
            // Each curve gives one station at its start with the running station value, the arc
            // radius or 0 for lines, start coordinates and direction angle. Example: start 100, a
            // line of 20, then an arc of 15.7 gives stations 100, 120 and 135.7. An empty chain
            // adds no stations.
            for(int i=0;i<axisGeoConnectedCurve.CurveList.Count;i++)
            {
                curve = axisGeoConnectedCurve.CurveList[i];
                station = new Data.AxisStation();
                station.StationValue = startPointStationing;
                startPointStationing = startPointStationing + curve.GetLength();
                if (curve is GeoArc)
                {
                    GeoArc arc = (GeoArc)curve;
                    station.RadiusValue = arc.RADIUS;
                } else {
                    station.RadiusValue = 0.0;
                }
                station.RechtsValue = curve.GetStartpoint().X;
                station.HochValue = curve.GetStartpoint().Y;
                station.ParameterValue = 0.0;
                station.ArcValue = curve.GetDirectionAngle();
                tempAxis.AddStation(station);
                // The last curve also adds a closing station at its end point, with the same
                // radius and direction angle as its start station.
                if (i == axisGeoConnectedCurve.CurveList.Count - 1)
                {
                    station = new Data.AxisStation();
                    station.StationValue = startPointStationing;
                    if (curve is GeoArc)
                    {
                        GeoArc arc = (GeoArc)curve;
                        station.RadiusValue = arc.RADIUS;
                    }
                    else
                    {
                        station.RadiusValue = 0.0;
                    }
                    station.RechtsValue = curve.GetEndpoint().X;
                    station.HochValue = curve.GetEndpoint().Y;
                    station.ParameterValue = 0.0;
                    station.ArcValue = curve.GetDirectionAngle();
                    tempAxis.AddStation(station);
                }

            }
            // The axis is added to the shared list even without stations, then its geometry and
            // labels are built and the tree view and graphic refreshed.
            Data._Instance.listOfAxes.Add(tempAxis);
            System.Data.DataTable table = tempAxis.initializeGeometry();
            tempAxis.calculateLabeling();
            xctrlEasyAMAchsen._Instance.refreshTreeView(tempAxis, true);
            AchsManager.amModuleInterface._Instance.RefreshModuleGraphic();
            // Cleared on the shared instance, matching where it was set.
            draggingClass._Instance.isInActiveFunction= false;


        }


    }
}
