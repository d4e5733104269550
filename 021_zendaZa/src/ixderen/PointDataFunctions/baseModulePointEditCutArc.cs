/*
 * Builds a new point where two circles intersect. The user picks two reference points and gives
 * two radii, then clicks near the intersection they want to keep. SelectRefPoints, SelectRefPoint1
 * and SelectRefPoint2 fill RefPoint1 and RefPoint2. findPointByCut then computes CutPoint1 and
 * CutPoint2, asks for a rough location through a second interactive context, and replaces
 * ResultPoint with the nearer cut point. refreshHeight derives NewValueZ from the chosen height
 * mode, and AddNewPoint stores the point under a new number, while the shared fields plus the calc
 * flag decide what DrawCurrentData previews.
 */
using System;
using ralvelin;
using System.Drawing;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using torvaRel;
using talneRa;
using solvino;
using lorlaZa;
using caltaBex;
using fenreNo;

namespace ixderen.PointDataFunctions
{
    /// <summary>
    /// Holds the whole construction state in instance fields shared by the selection, calculation
    /// and drawing methods; the empty virtual Display hooks near the end are left for a derived
    /// class to fill.
    /// </summary>
    public class baseModulePointEditCutArc : baseModulePointEditBaseClass
    {
        #region Attr

            /// <summary>
            /// Set only by EstablishConnection, not by the constructor, so _Instance stays null
            /// until that call and then refers to the most recent caller.
            /// </summary>
            private static baseModulePointEditCutArc _instance;
            /// <summary>
            /// Main interactive context, replaced by each StartFunction call and used both for
            /// reference picking and for all temporary drawing.
            /// </summary>
            private graphicInteractiveContext GC;
            /// <summary>
            /// Separate context opened only for the result-location pick in getRefpointCoord, kept
            /// apart from GC.
            /// </summary>
            private graphicInteractiveContext GC2;

            /// <summary>
            /// Null until StartFunction first runs; DrawCurrentData draws nothing while it is null.
            /// </summary>
            private graphicDataSourceModule GI;
            public isl_interface_dgmHorizon Horizon;
            public string CustomPointNumber = "";
            public string CurrentPointCode = "";
            /// <summary>
            /// Default mode; SetCurrentHeightMode never maps an integer to ByInput.
            /// </summary>
            public ZModeDef CurrentHeightMode = ZModeDef.ByInput;
            public bool UseCustomPointNumber;

            public double CurrentHeightValue;
            /// <summary>
            /// Offset added to the horizon height, and only in ByHorizon mode.
            /// </summary>
            public double CurrentDeltaZ;
            /// <summary>
            /// Holds the raw picked coordinate after getRefpointCoord and is then replaced by the
            /// chosen cut point in findPointByCut; null whenever resetValues has run.
            /// </summary>
            private InterfacePointBase ResultPoint;

            private InterfacePointBase RefPoint1;
            private InterfacePointBase RefPoint2;
            /// <summary>
            /// The two circle intersections; both null until findCutPoints finds at least two cuts.
            /// </summary>
            private GeoPoint CutPoint1;
            private GeoPoint CutPoint2;

            /// <summary>
            /// Circle radii around RefPoint1 and RefPoint2; a zero radius is drawn as a point
            /// marker instead of a circle.
            /// </summary>
            private double Radius1;
            private double Radius2;

            /// <summary>
            /// Height given to the new point; AddNewPoint uses it instead of ResultPoint.Z.
            /// </summary>
            private double NewValueZ;

            /// <summary>
            /// False previews only the reference points, true previews the arcs and their
            /// intersections (see DrawCurrentData).
            /// </summary>
            private bool calc;
            /// <summary>
            /// 0 while the first reference point is picked, 1 while the second is; read by the
            /// dragging preview.
            /// </summary>
            private int selectCounter;

        #endregion

        #region construct

            public baseModulePointEditCutArc()
            {
            }

            public static baseModulePointEditCutArc _Instance
            {
                get { return _instance; }
            }
            
            public void EstablishConnection()
            {
                _instance = this;
            }

            /// <summary>
            /// Maps 0 to ByRefPoint1, 1 to ByRefPoint2 and every other value, including 2, to
            /// ByHorizon.
            /// </summary>
            public void SetCurrentHeightMode(int mode)
            {
                if (mode == 0)
                {
                    CurrentHeightMode = ZModeDef.ByRefPoint1;
                } else if (mode == 1)
                {
                    CurrentHeightMode = ZModeDef.ByRefPoint2;
                }
                else
                {
                    CurrentHeightMode = ZModeDef.ByHorizon;
                }
            }
        #endregion

        #region drawingfunctions
            
            /// <summary>
            /// Clears the temporary list and redraws only the reference points that are set, so it
            /// also works after a single pick.
            /// </summary>
            private void drawCenterPoints()
            {
                GC.TGL.Clear();
                GC.TGL.AddAdaptiveModes(true, false);
                GC.TGL.AddColorDef(Color.Blue, Color.Black);
                if (RefPoint1 != null)
                {
                    GC.TGL.AddPoint2D(RefPoint1.X, RefPoint1.Y, 5);
                }
                if (RefPoint2 != null)
                {
                    GC.TGL.AddPoint2D(RefPoint2.X, RefPoint2.Y, 5);
                }
                GC.RedrawTemp();
            }

            public void ClearDrawing()
            {
                if (GC != null)
                {
                    GC.TGL.Clear();
                    GC.RedrawTemp();
                }
            }

            /// <summary>
            /// Does not clear the temporary list, so the red cut markers are added on top of the
            /// arcs drawn just before by drawCutArcs; needs both cut points set.
            /// </summary>
            private void drawIntersectPoints()
            {
                GC.TGL.AddColorDef(Color.Red, Color.Black);
                GC.TGL.AddBorderFillModes(true, false);
                GC.TGL.AddAdaptiveModes(false, false);

                GC.TGL.AddPoint2D(CutPoint1.X, CutPoint1.Y, 1, 0.2);
                GC.TGL.AddPoint2D(CutPoint2.X, CutPoint2.Y, 1, 0.2);
                GC.RedrawTemp();
            }

            /// <summary>
            /// Needs both reference points; each is drawn as a circle of its radius, or as a point
            /// marker when the radius is exactly zero.
            /// </summary>
            private void drawCutArcs()
            {
                GC.TGL.Clear();
                GC.TGL.AddAdaptiveModes(false, false);
                GC.TGL.AddBorderFillModes(true, false);
                GC.TGL.AddColorDef(Color.Blue, Color.Black);
                if (Radius1 != 0)
                {
                    GC.TGL.AddCircle2D(RefPoint1.X, RefPoint1.Y, Radius1, 0.01);
                }
                else
                {
                    GC.TGL.AddPoint2D(RefPoint1.X, RefPoint1.Y, 5);
                }
                if (Radius2 != 0)
                {
                    GC.TGL.AddCircle2D(RefPoint2.X, RefPoint2.Y, Radius2, 0.01);
                }
                else
                {
                    GC.TGL.AddPoint2D(RefPoint2.X, RefPoint2.Y, 5);
                }
                GC.RedrawTemp();
            }

            /// <summary>
            /// Shows the chosen result point with a line to each reference point, each line
            /// labelled with the radius value of its circle.
            /// </summary>
            private void drawSelectedPoint()
            {
                double textHight = 0.5;

                GC.TGL.Clear();
                GC.TGL.AddAdaptiveModes(true, false);
                GC.TGL.AddBorderFillModes(true, true);

                GC.TGL.AddColorDef(Color.Red, Color.Black);
                GC.TGL.AddPoint2D(ResultPoint.X, ResultPoint.Y, 5);
                GC.TGL.AddColorDef(Color.Blue, Color.Blue);
                GC.TGL.AddLine2D(RefPoint1, ResultPoint,0.02);
                GC.TGL.AddLine2D(RefPoint2, ResultPoint,0.02);
                GC.TGL.AddTextOnLine2D("r² = " + Radius1, RefPoint1.X, RefPoint1.Y, ResultPoint.X, ResultPoint.Y, textHight, 2,false);
                GC.TGL.AddTextOnLine2D("r² = " + Radius2, RefPoint2.X, RefPoint2.Y, ResultPoint.X, ResultPoint.Y, textHight, 2,false);
                
                GC.RedrawTemp();
            }

        #endregion

        #region functions
            
            /// <summary>
            /// Fetches the shared graphic connection and opens a fresh interactive context in GC;
            /// each selection method calls this first and EndFunction last.
            /// </summary>
            public void StartFunction()
            {
                GI = baseModuleInterface._Instance.graphicConnection;
                GC = GI.CreateInteractiveContext();
            }

            public void EndFunction()
            {
                GC.CloseContextOnly();
            }
            
            /// <summary>
            /// Picks both reference points in one pass; the second prompt appears only when the
            /// first pick succeeded. Both are stored as new coordinate points, even when an
            /// existing point was picked. Afterwards the previous result is discarded and only the
            /// reference points are redrawn.
            /// </summary>
            public void SelectRefPoints()
            {
                StartFunction();
                selectCounter = 0;
                GC.DisplayText(".:: Bitte TOP fuer den Ausgangspunkt angeben ::.");
                GC.SetDraggingFunction(CallDraggingMoveBasePoint);
                GC.AddSelectionByType(typeof(InterfacePointBase));
                if (GC.PickOrSelectPoint())
                {
                    RefPoint1 = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                    CallDisplayPointData();

                    selectCounter = 1;
                    GC.DisplayText(".:: Bitte TOP fuer den Endpunkt angeben ::.");
                    GC.AddSelectionByType(typeof (InterfacePointBase));
                    if (GC.PickOrSelectPoint())
                    {
                        RefPoint2 = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                        CallDisplayPointData();
                    }
                }
                EndFunction();
                resetValues();
                DrawCurrentData();
            }

            /// <summary>
            /// Unlike SelectRefPoints, a selected object is kept as the point itself, while an
            /// entered coordinate becomes a new point; any other input leaves RefPoint1 unchanged.
            /// </summary>
            public void SelectRefPoint1()
            {
               StartFunction();
                selectCounter = 0;
                GC.DisplayText(".:: Bitte TOP fuer den Ausgangspunkt angeben ::.");
                GC.SetDraggingFunction(CallDraggingMoveBasePoint);
                GC.AddSelectionByType(typeof(InterfacePointBase));
                InputKind kind = GC.InputCoordAndSelect();
                if (kind == InputKind.InputSelect)
                {
                    RefPoint1 = (InterfacePointBase)GC.SelectedObject;
                    CallDisplayPointData();
                }
                else if (kind == InputKind.InputCoord)
                {
                    RefPoint1 = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                    CallDisplayPointData();
                }
                EndFunction();
                resetValues();
                DrawCurrentData();
            }

            public void SelectRefPoint2()
            {
                StartFunction();
                // Set to 1 so the dragging preview shows RefPoint1 while the second point is
                // chosen.
                selectCounter = 1;
                GC.DisplayText(".:: Bitte TOP fuer den Endpunkt angeben ::.");
                GC.SetDraggingFunction(CallDraggingMoveBasePoint);
                GC.AddSelectionByType(typeof(InterfacePointBase));
                InputKind kind = GC.InputCoordAndSelect();
                if (kind == InputKind.InputSelect)
                {
                    RefPoint2 = (InterfacePointBase)GC.SelectedObject;
                    CallDisplayPointData();
                }
                else if (kind == InputKind.InputCoord)
                {
                    RefPoint2 = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                    CallDisplayPointData();
                }
                EndFunction();
                resetValues();
                DrawCurrentData();
            }

            /// <summary>
            /// Dragging preview. While the second point is being picked (selectCounter 1), the
            /// first point is shown for orientation when RefPoint1 is set.
            /// </summary>
            private void CallDraggingMoveBasePoint(graphicInteractiveContext.DraggingData dragging)
            {
                
                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddAdaptiveModes(true, false);
                if (selectCounter != 0 && RefPoint1 != null)
                {
                    dragging.DGL.AddPoint2D(RefPoint1.X, RefPoint1.Y, 5);
                }
            }

            /// <summary>
            /// Does nothing unless both reference points are set. In ByHorizon mode it looks up the
            /// horizon height at ResultPoint's X/Y, falls back to 0.0 when the lookup fails, then
            /// adds CurrentDeltaZ; e.g. height 102.5 and delta 0.3 give 102.8. Ends by passing the
            /// result to the display hook.
            /// </summary>
            public void refreshHeight()
            {
                if (RefPoint1 != null)
                {
                    if (RefPoint2 != null)
                    {
                        if (CurrentHeightMode == ZModeDef.ByRefPoint1)
                        {
                            NewValueZ = RefPoint1.Z;
                        }
                        else if (CurrentHeightMode == ZModeDef.ByRefPoint2)
                        {
                            NewValueZ = RefPoint2.Z;
                        }
                        else if (CurrentHeightMode == ZModeDef.ByInput)
                        {
                            NewValueZ = CurrentHeightValue;
                        }
                        else if (CurrentHeightMode == ZModeDef.ByHorizon)
                        {
                            GeoPoint resultPoint2D = new GeoPoint(ResultPoint.X, ResultPoint.Y); 
                            double valueZ;
                            double resultZ;

                            if (Horizon.IF_GetZCoordOnPoint(resultPoint2D, out valueZ, out resultZ))
                            {
                                NewValueZ = resultZ;
                            }
                            else
                            {
                                NewValueZ = 0.0;
                            }
                            NewValueZ += CurrentDeltaZ;
                        }
                        CallDisplayCutPointData();
                    }
                }
            }

            /// <summary>
            /// Asks for one location in its own context GC2 and stores it in ResultPoint, rounded
            /// to three decimals (12.34567 becomes 12.346). With isPointSelect it takes an existing
            /// named point with its Z; otherwise an entered coordinate with Z 0. Returns false and
            /// leaves ResultPoint untouched when input is cancelled or the selected object cannot
            /// be cast.
            /// </summary>
            public bool getRefpointCoord(bool isPointSelect, string commandText)
            {
                double coordX = 0;
                double coordY = 0;
                double coordZ = 0;

                GC2 = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(false);

                GC2.DisplayText(commandText);
                if (isPointSelect)
                {
                    GC2.AddSelectionByType(typeof(CommonDataNamedPoint));
                    if (GC2.SelectObject() == InputKind.InputSelect)
                    {
                        try
                        {
                            // Casts via CommonDataNamedPoint to the vector point type; a failed
                            // cast is caught below and reported as false.
                            valtenia.VectorGeometry.Point p = (valtenia.VectorGeometry.Point)(CommonDataNamedPoint)GC2.SelectedObject;
                            coordX = p.X;
                            coordY = p.Y;
                            coordZ = p.Z;
                        }
                        catch 
                        {
                            GC2.CloseContext();
                            return false;
                        }
                    }
                    else
                    {
                        GC2.CloseContext();
                        return false;
                    }
                }
                else
                {
                    if (GC2.InputCoord(false) == InputKind.InputCoord)
                    {
                        coordX = GC2.SelectedCoordX;
                        coordY = GC2.SelectedCoordY;
                        coordZ = 0;
                    }
                    else
                    {
                        GC2.CloseContext();
                        return false;
                    }
                }
                ResultPoint = new GeoPoint3D(coordX, coordY, coordZ);
                ResultPoint.X = Math.Round(coordX, 3);
                ResultPoint.Y = Math.Round(coordY, 3);
                ResultPoint.Z = Math.Round(coordZ, 3);

                GC2.CloseContextOnly();
                return true;
            }

            /// <summary>
            /// Runs the whole cut: clears earlier results, turns on arc drawing, intersects the
            /// circles, asks for a point near the wanted intersection and keeps the nearer cut
            /// point with its height. Returns null when there is no cut or the pick is cancelled,
            /// because resetValues cleared ResultPoint first.
            /// </summary>
            public InterfacePointBase findPointByCut(double r1, double r2)
            {
                resetValues();
                calc = true;
                Radius1 = r1;
                Radius2 = r2;
                DrawCurrentData();
                if (findCutPoints())
                {
                    // Redrawn now that the cut points exist; ResultPoint is still null, so the
                    // intersections are marked.
                    DrawCurrentData();

                    if (getRefpointCoord(false, ".:: Bitte TOP fuer den Schnittpunkt angeben ::."))
                    {
                        // ResultPoint still holds the picked location here, which findNearestPoint
                        // compares against before it is overwritten.
                        ResultPoint = findNearestPoint();
                        refreshHeight();
                        DrawCurrentData();
                    }
                }
                return ResultPoint;
            }

            /// <summary>
            /// Clears only the calculation results and the calc flag; reference points and radii
            /// stay.
            /// </summary>
            private void resetValues()
            {
                calc = false;
                CutPoint1 = null;
                CutPoint2 = null;
                ResultPoint = null;
            }

            /// <summary>
            /// Chooses the preview from the state: without calc it shows reference points; with
            /// calc it shows the arcs, plus intersection markers until a result is chosen and the
            /// result with its lines afterwards.
            /// </summary>
            public void DrawCurrentData()
            {
                if (GI != null)
                {
                    if (!calc)
                    {
                        drawCenterPoints();
                    }
                    else
                    {
                        drawCutArcs();
                        if ((CutPoint1 != null) || (CutPoint2 != null))
                        {
                            if (ResultPoint == null)
                            {
                                drawIntersectPoints();
                            }
                            else
                            {
                                drawSelectedPoint();
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Intersects full circles around both reference points. Only more than one cut counts
            /// as success; a single cut or none shows the error message. E.g. centres (0,0) and
            /// (10,0) with r1 6 and r2 8 meet at (3.6, 4.8) and (3.6, -4.8).
            /// </summary>
            public bool findCutPoints()
            {
                CutPoint1 = null;
                CutPoint2 = null;

                GeoArc arc1 = new GeoArc();
                arc1.Create(RefPoint1.X, RefPoint1.Y, Radius1);
                GeoArc arc2 = new GeoArc();
                bool hasArc2 = arc2.Create(RefPoint2.X, RefPoint2.Y, Radius2);

                GeoToolIntersection inter = new GeoToolIntersection();
                GeoToolIntersectionPoint inter1 = new GeoToolIntersectionPoint();
                GeoToolIntersectionPoint inter2 = new GeoToolIntersectionPoint();

                inter.SetData(arc1, arc2);
                if (inter.Perform())
                {
                    if (inter.GetCutCount() > 1)
                    {
                        inter1 = inter.GetCutPoint(0);
                        inter2 = inter.GetCutPoint(1);
                        CutPoint1 = inter1.createCopy();
                        CutPoint2 = inter2.createCopy();
                        return true;
                    }
                    else
                    {
                        displayCutArcError();
                        return false;
                    }
                }
                displayCutArcError();
                return false;
            }

            /// <summary>
            /// Reports the distance between the two reference points next to the sum of both radii;
            /// e.g. points 10 apart with radii 3 and 4 show 10 against 7, so the circles cannot
            /// meet.
            /// </summary>
            private void displayCutArcError()
            {
                double dist = GeoTool.Get().CoordDistance2D(RefPoint1.X, RefPoint1.Y, RefPoint2.X, RefPoint2.Y);
                DisplayMessageBox("Es laesst sich kein vollstaendiger Schnitt mit den Entfernungen feststellen. Entfernung r1 geforderter SP:" + formatTool.formatedStr(dist, 3) + ";" + Environment.NewLine + "Summe r1+r2:" + formatTool.formatedStr(Radius1 + Radius2, 3) + ";");
            }

            /// <summary>
            /// Compares the picked ResultPoint with both cut points and returns the closer one; on
            /// a tie it returns CutPoint2. E.g. a pick at (4,3) lies 1.84 from (3.6,4.8) and 7.81
            /// from (3.6,-4.8), so the first is chosen. Needs both cut points and ResultPoint set.
            /// </summary>
            public InterfacePointBase findNearestPoint()
            {
                InterfacePointBase point = null;
                if (GeoTool.Get().PointDistance(CutPoint1, ResultPoint) < GeoTool.Get().PointDistance(CutPoint2, ResultPoint))
                {
                    point = CutPoint1.createCopy();
                }
                else
                {
                    point = CutPoint2.createCopy();
                }
                return point;
            }

            /// <summary>
            /// Does nothing without a result. The default number is the highest existing point
            /// number plus one; with custom numbering the number comes from GetCurrentPointNumber,
            /// and an already used number aborts with a message, leaving the result in place.
            /// </summary>
            public void AddNewPoint()
            {
                if (ResultPoint != null)
                {
                    string newPointNumber = (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString();
                    if (this.UseCustomPointNumber)
                    {
                        this.CustomPointNumber = GetCurrentPointNumber();
                        newPointNumber = CustomPointNumber;
                        if (CheckPointnumberUsed(CustomPointNumber))
                        {
                            Message.ShowMessageBox("Es existiert bereits ein Punkt '" + CustomPointNumber + "'" + System.Environment.NewLine + "Der Punkt wurde nicht ersetllt", "Info", IconTypes.Information);
                            return;
                        }
                    }
                    // Z comes from NewValueZ, so refreshHeight must have run for the chosen height
                    // mode.
                    AddNewPoint(ResultPoint.X, ResultPoint.Y, NewValueZ, newPointNumber.ToString(), CurrentPointCode, true);
                    // Clears the temporary graphics list and the result; the reference points stay
                    // for the next construction.
                    GC.TGL.Clear();
                    resetValues();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                }
            }

            /// <summary>
            /// Prefers the second reference point, falling back to the first, which may also be
            /// null.
            /// </summary>
            public InterfacePointBase GetSelectedPoint()
            {
                if (RefPoint2 != null)
                {
                    return RefPoint2;
                }
                else
                {
                    return RefPoint1;
                }
            }

            public void CallDisplayPointData()
            {
                DisplayBasePointData(RefPoint1, RefPoint2);
            }

            public void CallDisplayCutPointData()
            {
                DisplayCutPointData(ResultPoint, NewValueZ);
            }

            /// <summary>
            /// Returns CustomPointNumber when custom numbering is on and an empty string otherwise;
            /// being virtual, a derived class can supply the number from its own input.
            /// </summary>
            public virtual string GetCurrentPointNumber()
            {
                if (this.UseCustomPointNumber)
                {
                    return CustomPointNumber;
                }
                else
                {
                    return "";
                }
            }

            /// <summary>
            /// Empty hooks: the base class shows nothing, so point data and cut errors appear only
            /// where a derived class overrides them.
            /// </summary>
            public virtual void DisplayBasePointData(InterfacePointBase refPoint1, InterfacePointBase refPoint2)
            {
            }

            public virtual void DisplayCutPointData(InterfacePointBase cutPoint, double zValue)
            {
            }

            public virtual void DisplayMessageBox(string message)
            {
            }
        #endregion

        #region emun

            /// <summary>
            /// The numeric values match SetCurrentHeightMode's inputs for the first two modes only.
            /// </summary>
            public enum ZModeDef
            {
                ByRefPoint1 = 0, ByRefPoint2 = 1, ByInput = 2, ByHorizon = 3
            }

        #endregion
    }
}
