/*
 * Builds a new point, or moves an existing one, from a polar offset (a length and an angle) laid
 * off from a picked base point. In absolute mode the offset is measured from the base point alone,
 * and in relative mode from a baseline running to a second picked point. Picks run through a
 * short-lived interactive context that StartFunction opens and EndFunction closes, while dragging
 * callbacks draw rubber-band previews. Every setter of length, angle, height or delta Z calls
 * DrawCurrentData, which recomputes the target into NewValueX/Y/Z, draws it and passes it to
 * DisplayPointData. AddNewPoint and ChangeBasePoint commit those last computed values.
 */
using System;
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using caltaBex;
using fenreNo;

namespace ixderen.PointDataFunctions
{
    public class baseModulePointEditPolar : baseModulePointEditBaseClass
    {
        /// <summary>
        /// Its meaning depends on CurrentHeightMode: the absolute height for ByInput, a percentage
        /// for ByPercent, an angle for ByDegree and a divisor for ByFormule.
        /// </summary>
        private double currentHeightValue = 0.0;

        /// <summary>
        /// Added to the horizon height; it is read only in ByHorizon mode.
        /// </summary>
        private double currentDeltaZ = 0.0;

        /// <summary>
        /// Polar distance from the base point; in relative mode its sign picks which way along the
        /// baseline the angle is measured from, and its absolute value is the length laid off.
        /// </summary>
        private double functionValueLength = 0.0;

        /// <summary>
        /// Polar angle in CurrentAngleUnit; getNewPoint converts it to radians.
        /// </summary>
        private double functionValueLengthAngle = 0.0;

        /// <summary>
        /// Context from the latest StartFunction; null until then, and DrawCurrentData keeps
        /// drawing on it after EndFunction.
        /// </summary>
        private graphicInteractiveContext GC;

        private graphicDataSourceModule GI;

        /// <summary>
        /// Base point coordinates; null until the first confirmed pick, and each pick assigns a
        /// fresh instance built from the picked coordinates rather than the selected object.
        /// </summary>
        private GeoPoint3D LinePA;

        /// <summary>
        /// Baseline end; SelectLine overwrites the coordinates of this one instance, so a cancelled
        /// second pick leaves the earlier values.
        /// </summary>
        private GeoPoint3D LinePE = new GeoPoint3D();

        /// <summary>
        /// Stays empty when the pick hit free space or an object that isn't a CommonDataNamedPoint.
        /// </summary>
        private string NameLinePA = "";

        private string NameLinePE = "";

        /// <summary>
        /// The object picked as baseline end by SelectLine; ChangeBasePoint edits it and refuses
        /// while it is null, which is how SelectPoint and every new SelectLine leave it until an
        /// object is picked.
        /// </summary>
        private InterfacePointBase OriginalBasePoint;

        /// <summary>
        /// 0 during SelectLine's first pick and 1 during its second; CallDraggingMoveBasePoint
        /// reads it to decide whether to draw the rubber-band line.
        /// </summary>
        private int selectCounter;

        /// <summary>
        /// Result of the last successful DrawCurrentData, consumed by AddNewPoint and
        /// ChangeBasePoint.
        /// </summary>
        public double NewValueX = 0.0;
        public double NewValueY = 0.0;
        public double NewValueZ = 0.0;

        /// <summary>
        /// Start and computed point used by the height modes; DrawCurrentData gives both the start
        /// point's Z.
        /// </summary>
        private CommonDataNamedPoint CALCLinePA = new CommonDataNamedPoint();

        private CommonDataNamedPoint CALCLinePE = new CommonDataNamedPoint();

        /// <summary>
        /// Code stored on points created by AddNewPoint or changed by ChangeBasePoint.
        /// </summary>
        public string CurrentPointCode = "";

        /// <summary>
        /// Used as the point number only when UseCustomPointNumber is true; AddNewPoint refreshes
        /// it from GetCurrentPointNumber first.
        /// </summary>
        public string CustomPointNumber = "";

        /// <summary>
        /// Absolute mode ignores LinePE; relative mode measures angles from the baseline LinePA to
        /// LinePE.
        /// </summary>
        public PointModeDef CurrentPointMode = PointModeDef.PointModeAbsolute;

        public ZModeDef CurrentHeightMode = ZModeDef.ByInput;

        public AngleUnit CurrentAngleUnit = AngleUnit.Gradian;

        /// <summary>
        /// Height surface queried in ByHorizon mode; SetConstructionData replaces it only when that
        /// mode is chosen.
        /// </summary>
        public isl_interface_dgmHorizon Horizon = null;

        public bool UseCustomPointNumber = false;

        /// <summary>
        /// Call before SetConstructionData, because the height mode index is mapped through a table
        /// chosen by the point mode.
        /// </summary>
        public void SetPointModeCreate()
        {
            CurrentPointMode = PointModeDef.PointModeAbsolute;
        }

        public void SetPointModeEdit()
        {
            CurrentPointMode = PointModeDef.PointModeRelative;
        }

        /// <summary>
        /// Setting any of these preview inputs redraws at once; DrawCurrentData draws nothing until
        /// a base point exists.
        /// </summary>
        public double CurrentHeightValue
        {
            get
            {
                return currentHeightValue;
            }
            set
            {
                currentHeightValue = value;
                DrawCurrentData();
            }
        }

        public double CurrentDeltaZ
        {
            get
            {
                return currentDeltaZ;
            }
            set
            {
                currentDeltaZ = value;
                DrawCurrentData();
            }
        }

        /// <summary>
        /// Maps a list index to a height mode with a separate table per point mode: relative offers
        /// ByEndPoint and ByInterpolation at 2 and 3, while absolute, having no end point, skips
        /// them, so index 2 means ByEndPoint in relative but ByPercent in absolute. Any other
        /// index, negative included, selects ByHorizon.
        /// </summary>
        public void SetCurrentHeightMode(int mode)
        {
            if (CurrentPointMode == PointModeDef.PointModeRelative)
            {
                switch (mode)
                {
                    case 0:
                        CurrentHeightMode = ZModeDef.ByInput;
                        return;
                    case 1:
                        CurrentHeightMode = ZModeDef.ByStartPoint;
                        return;
                    case 2:
                        CurrentHeightMode = ZModeDef.ByEndPoint;
                        return;
                    case 3:
                        CurrentHeightMode = ZModeDef.ByInterpolation;
                        return;
                    case 4:
                        CurrentHeightMode = ZModeDef.ByPercent;
                        return;
                    case 5:
                        CurrentHeightMode = ZModeDef.ByDegree;
                        return;
                    case 6:
                        CurrentHeightMode = ZModeDef.ByFormule;
                        break;
                    default:
                        CurrentHeightMode = ZModeDef.ByHorizon;
                        break;
                }
                return;
            }
            if (CurrentPointMode != PointModeDef.PointModeAbsolute)
            {
                return;
            }
            switch (mode)
            {
                case 0:
                    CurrentHeightMode = ZModeDef.ByInput;
                    return;
                case 1:
                    CurrentHeightMode = ZModeDef.ByStartPoint;
                    return;
                case 2:
                    CurrentHeightMode = ZModeDef.ByPercent;
                    return;
                case 3:
                    CurrentHeightMode = ZModeDef.ByDegree;
                    return;
                case 4:
                    CurrentHeightMode = ZModeDef.ByFormule;
                    return;
                default:
                    CurrentHeightMode = ZModeDef.ByHorizon;
                    break;
            }
        }

        /// <summary>
        /// 0 selects degrees and 1 gradians; any other value leaves the unit unchanged.
        /// </summary>
        public void SetCurrentAngleUnit(int unit)
        {
            if (unit == 0)
            {
                CurrentAngleUnit = AngleUnit.Degree;
                return;
            }
            if (unit != 1)
            {
                return;
            }
            CurrentAngleUnit = AngleUnit.Gradian;
        }

        public double FunctionValueLength
        {
            get
            {
                return functionValueLength;
            }
            set
            {
                functionValueLength = value;
                DrawCurrentData();
            }
        }

        public double FunctionValueLengthAngle
        {
            get
            {
                return functionValueLengthAngle;
            }
            set
            {
                functionValueLengthAngle = value;
                DrawCurrentData();
            }
        }

        /// <summary>
        /// Empties the temporary preview layer and repaints; before StartFunction GC is null and
        /// nothing happens.
        /// </summary>
        public void ClearDrawing()
        {
            if (GC != null)
            {
                GC.TGL.Clear();
                GC.RedrawTemp();
            }
        }

        /// <summary>
        /// Each call creates a new interactive context from the module's graphic connection; every
        /// pick method pairs it with EndFunction.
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
        /// A single pick sets only the base point. OriginalBasePoint is cleared, so ChangeBasePoint
        /// refuses afterwards; LinePA changes only on a confirmed pick, but the preview is redrawn
        /// either way.
        /// </summary>
        public void SelectPoint()
        {
            OriginalBasePoint = null;
            StartFunction();
            GC.DisplayText("Pick a point! <ESC>-close <SHIFT>-select existing point");
            GC.SetDraggingFunction(CallDraggingMoveBasePoint);
            GC.AddSelectionByType(typeof(InterfacePointBase));
            if (GC.PickOrSelectPoint())
            {
                LinePA = new GeoPoint3D();
                LinePA.setCoord(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                NameLinePA = "";
                // SelectedObject is null when a free position is picked, and then only the
                // coordinates are kept.
                if (GC.SelectedObject != null)
                {
                    if (GC.SelectedObject is CommonDataNamedPoint)
                    {
                        NameLinePA = ((CommonDataNamedPoint)GC.SelectedObject).Name;
                    }
                }
                CallDisplayLineData();
            }
            EndFunction();
            DrawCurrentData();
        }

        /// <summary>
        /// Line data is shown only when both picks are confirmed; the preview is redrawn in every
        /// case.
        /// </summary>
        public void SelectLine()
        {
            OriginalBasePoint = null;
            StartFunction();
            // Reset before the first pick so the dragging preview draws no line until LinePA
            // exists.
            selectCounter = 0;
            GC.DisplayText("Pick a point! <ESC>-close <SHIFT>-select existing point");
            GC.SetDraggingFunction(CallDraggingMoveBasePoint);
            GC.AddSelectionByType(typeof(InterfacePointBase));
            if (GC.PickOrSelectPoint())
            {
                LinePA = new GeoPoint3D();
                LinePA.setCoord(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                NameLinePA = "";
                if (GC.SelectedObject != null && GC.SelectedObject is CommonDataNamedPoint)
                {
                    NameLinePA = ((CommonDataNamedPoint)GC.SelectedObject).Name;
                }
                // From here on, in relative mode, the dragging callback draws a rubber band from
                // LinePA to the cursor.
                selectCounter = 1;
                GC.DisplayText("Pick a end point! <ESC>-close <SHIFT>-select existing point");
                // If this pick is cancelled, LinePA is already updated but LinePE keeps its
                // earlier coordinates and the line data isn't shown.
                if (GC.PickOrSelectPoint())
                {
                    LinePE.setCoord(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                    NameLinePE = "";
                    if (GC.SelectedObject != null)
                    {
                        // Only a picked object becomes OriginalBasePoint; a free end position
                        // leaves it null, so ChangeBasePoint will refuse.
                        OriginalBasePoint = (InterfacePointBase)GC.SelectedObject;
                        if (GC.SelectedObject is CommonDataNamedPoint)
                        {
                            NameLinePE = ((CommonDataNamedPoint)GC.SelectedObject).Name;
                        }
                    }
                    CallDisplayLineData();
                }
            }
            EndFunction();
            DrawCurrentData();
        }

        /// <summary>
        /// Called on each mouse move during SelectPoint and SelectLine picks; in relative mode,
        /// while selectCounter is 1, it adds a line from LinePA to the cursor on the dragging
        /// layer.
        /// </summary>
        private void CallDraggingMoveBasePoint(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddAdaptiveModes(true, false);
            new GeoPoint(dragging.World.X, dragging.World.Y);
            if (CurrentPointMode == PointModeDef.PointModeRelative)
            {
                if (selectCounter == 0)
                {
                    new GeoPoint(LinePE.X, LinePE.Y);
                    return;
                }
                dragging.DGL.AddLine2D(LinePA, dragging.World);
                new GeoPoint(LinePA.X, LinePA.Y);
                new GeoPoint(dragging.World.X, dragging.World.Y);
            }
        }

        /// <summary>
        /// The unit and height mode are set before the redraw; Horizon is replaced only when the
        /// chosen mode is ByHorizon, so an earlier horizon is otherwise kept.
        /// </summary>
        public void SetConstructionData(int angleUnit, int heightMode, isl_interface_dgmHorizon horizon)
        {
            SetCurrentAngleUnit(angleUnit);
            SetCurrentHeightMode(heightMode);
            if (CurrentHeightMode == ZModeDef.ByHorizon)
            {
                Horizon = horizon;
            }
            DrawCurrentData();
        }

        /// <summary>
        /// In absolute mode the end point is passed as null with zero lengths and deltas; in
        /// relative mode the 2D and 3D lengths and the coordinate differences from LinePA to LinePE
        /// are passed.
        /// </summary>
        public void CallDisplayLineData()
        {
            GeoPoint3D linePA = LinePA;
            GeoPoint3D linePE = null;
            double length = 0.0;
            double length2 = 0.0;
            double delta = 0.0;
            double delta2 = 0.0;
            double delta3 = 0.0;
            if (CurrentPointMode == PointModeDef.PointModeRelative)
            {
                linePE = LinePE;
                length = GeoTool.Get().PointDistance(LinePA, LinePE);
                length2 = GeoTool.Get().PointDistance3D(LinePA, LinePE);
                delta = LinePE.X - LinePA.X;
                delta2 = LinePE.Y - LinePA.Y;
                delta3 = LinePE.Z - LinePA.Z;
            }
            DisplayLineData(linePA, NameLinePA, linePE, NameLinePE, length, length2, delta, delta2, delta3);
        }

        /// <summary>
        /// Any exception, for example when ByHorizon has no Horizon set, or when called before
        /// StartFunction, ends the update silently, so DisplayPointData and the repaint are
        /// skipped.
        /// </summary>
        public void DrawCurrentData()
        {
            try
            {
                // Absolute mode needs only the base point; relative mode also needs the end point.
                if ((CurrentPointMode == PointModeDef.PointModeAbsolute && LinePA != null) || (CurrentPointMode == PointModeDef.PointModeRelative && LinePA != null && LinePE != null))
                {
                    GC.TGL.Clear();
                    GC.TGL.AddHighlightColor();
                    GC.TGL.AddAdaptiveModes(true, false);
                    GeoPoint lpa = new GeoPoint(LinePA.X, LinePA.Y);
                    GeoPoint lpe = null;
                    new GeoPoint3D(LinePA.X, LinePA.Y, LinePA.Z);
                    // Only relative mode draws the baseline and passes an end point to
                    // getNewPoint; in absolute mode lpe stays null and getNewPoint doesn't read
                    // it.
                    if (CurrentPointMode != PointModeDef.PointModeAbsolute && CurrentPointMode == PointModeDef.PointModeRelative)
                    {
                        GC.TGL.AddLine2D(LinePA.X, LinePA.Y, LinePE.X, LinePE.Y);
                        lpe = new GeoPoint(LinePE.X, LinePE.Y);
                        new GeoPoint3D(LinePE.X, LinePE.Y, LinePE.Z);
                    }
                    GeoPoint newPoint = getNewPoint(lpa, lpe);
                    // Both CALC points carry the start Z, so the slope-based modes below add their
                    // rise to the start height.
                    CALCLinePA.X = lpa.X;
                    CALCLinePA.Y = lpa.Y;
                    CALCLinePA.Z = LinePA.Z;
                    CALCLinePE.X = newPoint.X;
                    CALCLinePE.Y = newPoint.Y;
                    CALCLinePE.Z = LinePA.Z;
                    GC.TGL.AddLine2D(lpa, newPoint);
                    GC.TGL.AddPoint2D(newPoint.X, newPoint.Y, 5.0);
                    NewValueX = newPoint.X;
                    NewValueY = newPoint.Y;
                    // Z starts at 0, and the branch for the current height mode sets it.
                    NewValueZ = 0.0;
                    if (CurrentHeightMode == ZModeDef.ByStartPoint)
                    {
                        NewValueZ = LinePA.Z;
                    }
                    else if (CurrentHeightMode == ZModeDef.ByEndPoint)
                    {
                        NewValueZ = LinePE.Z;
                    }
                    else if (CurrentHeightMode == ZModeDef.ByInterpolation)
                    {
                        // With equal end heights heightDifference is zero, runPerRise becomes infinite and the
                        // distance divided by it adds 0, so the start height is kept.
                        double heightDifference = LinePE.Z - LinePA.Z;
                        // runPerRise is horizontal run per metre of rise along the baseline; dividing
                        // the new point's horizontal distance by it gives the rise at that
                        // distance. Example: baseline 100 m long from Z 10 to Z 15 gives runPerRise =
                        // 20, so a point 40 m away gets 10 + 40 / 20 = 12.
                        double runPerRise = GeoTool.Get().CoordDistance2D(LinePA.X, LinePA.Y, LinePE.X, LinePE.Y) / heightDifference;
                        NewValueZ = CALCLinePA.Z + GeoTool.Get().CoordDistance2D(CALCLinePA.X, CALCLinePA.Y, CALCLinePE.X, CALCLinePE.Y) / runPerRise;
                    }
                    else if (CurrentHeightMode == ZModeDef.ByInput)
                    {
                        NewValueZ = currentHeightValue;
                    }
                    else if (CurrentHeightMode == ZModeDef.ByPercent)
                    {
                        // The rise is a percentage of the horizontal distance: 40 m at a value of
                        // 5 gives start Z + 2.
                        NewValueZ = CALCLinePE.Z + GeoTool.Get().CoordDistance2D(CALCLinePE.X, CALCLinePE.Y, CALCLinePA.X, CALCLinePA.Y) / 100.0 * currentHeightValue;
                    }
                    else if (CurrentHeightMode == ZModeDef.ByDegree)
                    {
                        // currentHeightValue is read with 200 units per half turn, so 50 gives
                        // tan(π/4) = 1 and a rise equal to the horizontal distance.
                        double slope = Math.Tan(currentHeightValue / 200.0 * Math.PI);
                        NewValueZ = CALCLinePE.Z + GeoTool.Get().CoordDistance2D(CALCLinePE.X, CALCLinePE.Y, CALCLinePA.X, CALCLinePA.Y) * slope;
                    }
                    else if (CurrentHeightMode == ZModeDef.ByFormule)
                    {
                        // currentHeightValue acts as horizontal run per unit of rise: 40 m at a
                        // value of 20 adds 2.
                        NewValueZ = CALCLinePE.Z + GeoTool.Get().CoordDistance2D(CALCLinePE.X, CALCLinePE.Y, CALCLinePA.X, CALCLinePA.Y) / currentHeightValue;
                    }
                    else if (CurrentHeightMode == ZModeDef.ByHorizon)
                    {
                        GeoPoint lpt = new GeoPoint(NewValueX, NewValueY);
                        double lheight;
                        double lvalue;
                        // The height taken is the last out value; when the query fails, 0 is used
                        // before the delta is added.
                        if (Horizon.IF_GetZCoordOnPoint(lpt, out lheight, out lvalue))
                        {
                            NewValueZ = lvalue;
                        }
                        else
                        {
                            NewValueZ = 0.0;
                        }
                        // currentDeltaZ is applied only in this mode.
                        NewValueZ += currentDeltaZ;
                    }
                    DisplayPointData(NewValueX, NewValueY, NewValueZ);
                    GC.RedrawTemp();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the stored length and angle; the dragging previews call the four-argument form with
        /// a measured length or angle instead.
        /// </summary>
        private GeoPoint getNewPoint(GeoPoint lpa, GeoPoint lpe)
        {
            return getNewPoint(lpa, lpe, functionValueLength, functionValueLengthAngle);
        }

        private GeoPoint getNewPoint(GeoPoint lpa, GeoPoint lpe, double distance, double angle)
        {
            if (CurrentPointMode == PointModeDef.PointModeRelative)
            {
                // In relative gradian mode the value is shifted by 90 after ConvertFromNGON, and
                // the next line treats the result as degrees; TransformAngleToValue adds the 90
                // back, so measured angles round-trip.
                if (CurrentAngleUnit == AngleUnit.Gradian)
                {
                    angle = GeoTool.Get().ConvertFromNGON(angle);
                    angle -= 90.0;
                }
                angle = angle * Math.PI / 180.0;
                GeoTool.Get().TrimAngle(angle);
            }
            else if (CurrentPointMode == PointModeDef.PointModeAbsolute)
            {
                if (CurrentAngleUnit == AngleUnit.Gradian)
                {
                    angle = GeoTool.Get().ConvertFromNGON(angle);
                }
                angle = angle * Math.PI / 180.0;
            }
            GeoPoint geoPoint = new GeoPoint();
            double start = 0.0;
            // A positive distance measures the angle from the direction LinePA→LinePE; zero or
            // negative uses the reverse direction, so -10 at angle 0 puts the point 10 behind
            // LinePA on the baseline. In absolute mode the reference is 0 and the sign is dropped.
            if (distance > 0.0)
            {
                if (CurrentPointMode == PointModeDef.PointModeRelative)
                {
                    start = GeoTool.Get().PointDirection(lpa, lpe);
                }
            }
            else if (CurrentPointMode == PointModeDef.PointModeRelative)
            {
                start = GeoTool.Get().PointDirection(lpe, lpa);
            }
            // Example: absolute degrees, length 10 and angle 90 give start + angle = π/2, a point
            // 10 from lpa in the direction GeoTool assigns to π/2.
            GeoTool.Get().CalculatePointVector(lpa, Math.Abs(distance), start + angle, ref geoPoint);
            return geoPoint;
        }

        /// <summary>
        /// Returns the coordinate copy made at the base pick, not the selected object, and null
        /// before any pick.
        /// </summary>
        public InterfacePointBase GetSelectedPoint()
        {
            return LinePA;
        }

        /// <summary>
        /// Commits the last preview as a new point. The number defaults to one above the project's
        /// highest; with UseCustomPointNumber it comes from GetCurrentPointNumber, and the action
        /// is cancelled if CheckPointnumberUsed reports it taken.
        /// </summary>
        public void AddNewPoint()
        {
            if (LinePA == null)
            {
                Message.ShowMessageBox("No base point selected!", "Custom point edit", IconTypes.Information);
                return;
            }
            string aPointnumber = (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString();
            if (UseCustomPointNumber)
            {
                CustomPointNumber = GetCurrentPointNumber();
                aPointnumber = CustomPointNumber;
                if (CheckPointnumberUsed(CustomPointNumber))
                {
                    Message.ShowMessageBox("A point with the given pointnumber " + CustomPointNumber + " already exists! Cancel action.", "Edit custom point", IconTypes.Warnung);
                    return;
                }
            }
            AddNewPoint(NewValueX, NewValueY, NewValueZ, aPointnumber, CurrentPointCode, true);
            GC.TGL.Clear();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Moves the picked end point to the previewed coordinates and code. The object is changed
        /// only after the checks below pass, so a cancel leaves it untouched.
        /// </summary>
        public void ChangeBasePoint()
        {
            // Set only by SelectLine when its end pick hits an object.
            if (OriginalBasePoint == null)
            {
                Message.ShowMessageBox("No point selected!", "Edit custom point", IconTypes.Information);
                return;
            }
            bool found = false;
            CommonDataNamedPointGroupInternal constructionPointGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.ConstructionPointGroup;
            // Without a construction group nothing is changed and no message is shown.
            if (constructionPointGroup == null)
            {
                return;
            }
            CommonDataPointGroupBase aGroup = null;
            CommonDataNamedPoint existingPnt = null;

            // Every group except the construction group is searched for the end point; if several
            // match, the last one wins because the loop doesn't stop.
            foreach (CommonDataPointGroupBase commonDataPointGroupBase in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                if (commonDataPointGroupBase != constructionPointGroup)
                {
                    CommonDataNamedPoint commonDataNamedPoint = commonDataPointGroupBase.FindPoint(LinePE);
                    if (commonDataNamedPoint != null)
                    {
                        found = true;
                        aGroup = commonDataPointGroupBase;
                        existingPnt = commonDataNamedPoint;
                    }
                }
            }

            // When the end point lives in an ordinary group, it is moved into the construction
            // group under its own number, but only if no construction point already sits at the
            // new XY.
            if (found)
            {
                if (null != constructionPointGroup.FindPoint2D(NewValueX, NewValueY))
                {
                    Message.ShowMessageBox("A point at the same coordinates already exists! Cancel action.", "Edit custom point", IconTypes.Warnung);
                    return;
                }
                string aPointnumber = (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString();
                if (existingPnt != null)
                {
                    aPointnumber = existingPnt.Name;
                }
                // existingPnt is never null here, so aPointnumber is its own name, which its
                // removal frees; only a newly assigned number is checked for use.
                if (existingPnt == null && projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.IsPointnumberUsed(aPointnumber))
                {
                    Message.ShowMessageBox("A point with the given pointnumber " + aPointnumber + " already exists! Cancel action.", "Edit custom point", IconTypes.Warnung);
                    return;
                }
                aGroup.RemovePoint(existingPnt);
                CommonDataNamedPoint commonDataNamedPoint2 = constructionPointGroup.AddNewPointWithPointnumberCheck(aPointnumber, NewValueX, NewValueY, NewValueZ, CurrentPointCode);
            }
            // These run whether or not the point was moved, so a point found in no group is still
            // edited in place.
            OriginalBasePoint.X = NewValueX;
            OriginalBasePoint.Y = NewValueY;
            OriginalBasePoint.Z = NewValueZ;
            if (OriginalBasePoint is CommonDataNamedPoint)
            {
                ((CommonDataNamedPoint)OriginalBasePoint).Code = CurrentPointCode;
            }
            // Point links, the construction group's draw buffer and the buffered nodes are
            // refreshed so dependent data and the display follow the new coordinates.
            bool fd = projectManagermentInterface._Instance.CallRefreshPointLinks(null);
            constructionPointGroup.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Takes a direction in radians, subtracts the baseline direction (0 in absolute mode) and
        /// returns degrees or the gradian value. When the direction is below the base, 2π is taken
        /// off the base so the result stays positive: base 1.0 and direction 0.5 give 2π - 0.5 ≈
        /// 5.78 rad ≈ 331.35°.
        /// </summary>
        private double TransformAngleToValue(double angle)
        {
            double baseDirection = 0.0;
            if (CurrentPointMode == PointModeDef.PointModeRelative)
            {
                baseDirection = GeoTool.Get().PointDirection(LinePA, LinePE);
            }
            if (angle < baseDirection)
            {
                baseDirection -= Math.PI * 2;
            }
            angle = (angle - baseDirection) / Math.PI * 180.0;
            if (CurrentAngleUnit == AngleUnit.Gradian)
            {
                if (CurrentPointMode == PointModeDef.PointModeRelative)
                {
                    angle += 90.0;
                }
                angle = GeoTool.Get().ConvertToNGON(angle);
            }
            return angle;
        }

        /// <summary>
        /// Reads both polar values from one pick relative to LinePA: the distance from
        /// PointDistance, which CallDisplayLineData passes as the 2D length, and the direction
        /// converted by TransformAngleToValue. The results come back only through the out values,
        /// as zeros with false when the pick is cancelled; the stored length and angle stay as they
        /// were.
        /// </summary>
        public bool MeasureFreeValues(out double distance, out double angle)
        {
            bool result = false;
            distance = 0.0;
            angle = 0.0;
            StartFunction();
            GC.DisplayText("Pick a point! <ESC>-close <SHIFT>-select existing point");
            GC.InitSelection();
            GC.SetDraggingFunction(CallDraggingMoveNewPoint);
            GC.AddSelectionByType(typeof(InterfacePointBase));
            if (GC.PickOrSelectPoint())
            {
                GeoPoint3D geoPoint3D = new GeoPoint3D();
                geoPoint3D.setCoord(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                distance = GeoTool.Get().PointDistance(LinePA, geoPoint3D);
                angle = GeoTool.Get().CoordDirection(LinePA.X, LinePA.Y, geoPoint3D.X, geoPoint3D.Y);
                angle = TransformAngleToValue(angle);
                result = true;
            }
            EndFunction();
            DrawCurrentData();
            return result;
        }

        /// <summary>
        /// Shows the baseline in relative mode, plus a line to the raw cursor position.
        /// </summary>
        private void CallDraggingMoveNewPoint(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddAdaptiveModes(true, false);
            if (CurrentPointMode == PointModeDef.PointModeRelative)
            {
                dragging.DGL.AddLine2D(LinePA, LinePE);
            }
            dragging.DGL.AddLine2D(LinePA, dragging.World);
            dragging.DGL.AddPoint2D(dragging.World.X, dragging.World.Y, 5.0);
        }

        /// <summary>
        /// Returns the horizontal distance from LinePA to the pick without storing it; the result
        /// is false with 0 when the pick is cancelled.
        /// </summary>
        public bool MeasureDistance(out double distance)
        {
            bool result = false;
            distance = 0.0;
            StartFunction();
            GC.DisplayText("Pick a point! <ESC>-close <SHIFT>-select existing point");
            GC.InitSelection();
            GC.SetDraggingFunction(CallDraggingDistance);
            GC.AddSelectionByType(typeof(InterfacePointBase));
            if (GC.PickOrSelectPoint())
            {
                GeoPoint3D geoPoint3D = new GeoPoint3D();
                geoPoint3D.setCoord(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                distance = GeoTool.Get().PointDistance(LinePA, geoPoint3D);
                result = true;
            }
            EndFunction();
            DrawCurrentData();
            return result;
        }

        /// <summary>
        /// Keeps the current angle and uses the cursor's distance from LinePA as the length, so the
        /// marker slides along the fixed direction; this distance is positive, so the forward
        /// baseline direction is always the reference.
        /// </summary>
        private void CallDraggingDistance(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddAdaptiveModes(true, false);
            if (CurrentPointMode == PointModeDef.PointModeRelative)
            {
                dragging.DGL.AddLine2D(LinePA, LinePE);
            }
            GeoPoint newPoint = getNewPoint(LinePA, LinePE, GeoTool.Get().PointDistance(LinePA, dragging.World), functionValueLengthAngle);
            dragging.DGL.AddLine2D(LinePA, newPoint);
            dragging.DGL.AddPoint2D(newPoint.X, newPoint.Y, 5.0);
        }

        /// <summary>
        /// Measures the direction from LinePA to the pick, converted as in MeasureFreeValues,
        /// without changing the stored angle.
        /// </summary>
        public bool MeasureAngle(out double angle)
        {
            bool result = false;
            angle = 0.0;
            StartFunction();
            GC.DisplayText("Pick a point! <ESC>-close <SHIFT>-select existing point");
            GC.InitSelection();
            GC.SetDraggingFunction(CallDraggingAngle);
            GC.AddSelectionByType(typeof(InterfacePointBase));
            if (GC.PickOrSelectPoint())
            {
                GeoPoint3D geoPoint3D = new GeoPoint3D();
                geoPoint3D.setCoord(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                angle = GeoTool.Get().CoordDirection(LinePA.X, LinePA.Y, geoPoint3D.X, geoPoint3D.Y);
                angle = TransformAngleToValue(angle);
                result = true;
            }
            EndFunction();
            DrawCurrentData();
            return result;
        }

        /// <summary>
        /// Converts the cursor direction to an angle value and back through getNewPoint at the
        /// current length, so the marker follows the cursor's direction; with a zero or negative
        /// length in relative mode the reversed reference puts it on the opposite side.
        /// </summary>
        private void CallDraggingAngle(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddAdaptiveModes(true, false);
            if (CurrentPointMode == PointModeDef.PointModeRelative)
            {
                dragging.DGL.AddLine2D(LinePA, LinePE);
            }
            double angleValue = GeoTool.Get().CoordDirection(LinePA.X, LinePA.Y, dragging.World.X, dragging.World.Y);
            angleValue = TransformAngleToValue(angleValue);
            GeoPoint newPoint = getNewPoint(LinePA, LinePE, FunctionValueLength, angleValue);
            dragging.DGL.AddLine2D(LinePA, newPoint);
            dragging.DGL.AddPoint2D(newPoint.X, newPoint.Y, 5.0);
        }

        /// <summary>
        /// The base version returns CustomPointNumber or an empty string; subclasses can override
        /// it to supply the number from their own input.
        /// </summary>
        public virtual string GetCurrentPointNumber()
        {
            if (UseCustomPointNumber)
            {
                return CustomPointNumber;
            }
            return "";
        }

        /// <summary>
        /// Empty hook called by CallDisplayLineData after confirmed picks; subclasses override it
        /// to show the line data.
        /// </summary>
        public virtual void DisplayLineData(InterfacePointBase LinePA, string NamePA, InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ)
        {
        }

        /// <summary>
        /// Empty hook that receives each recomputed target from DrawCurrentData.
        /// </summary>
        public virtual void DisplayPointData(double xc, double yc, double zc)
        {
        }

        public enum AngleUnit
        {
            Degree,
            Gradian
        }

        public enum PointModeDef
        {
            PointModeAbsolute,
            PointModeRelative
        }

        /// <summary>
        /// The order here differs from the indexes SetCurrentHeightMode accepts, so go through that
        /// method rather than casting an int.
        /// </summary>
        public enum ZModeDef
        {
            ByStartPoint,
            ByEndPoint,
            ByInterpolation,
            ByInput,
            ByPercent,
            ByDegree,
            ByFormule,
            ByHorizon
        }
    }
}
