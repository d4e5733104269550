/*
 * Lets the user build a new point from a picked base point, a horizontal direction, a slope and a
 * height, and previews it as a temporary line and marker. Each parameter setter stores its value
 * and calls DrawCurrentData, which recomputes the target through calcPosition and redraws, so
 * SetGraphicConnection must run before any setter is used. The slope turns the height difference
 * into a horizontal distance, which is laid off from the base point along the direction. The new
 * point takes that plan position and a Z that is either the height itself or base Z plus height.
 * SelectBasePoint and MeasureAngle open and close an interactive context for picking, and
 * AddNewPoint stores the previewed point under the next free number or a custom one, while empty
 * virtual hooks let derived classes display the values.
 */
using System;
using GeometrieManager;
using torvaRel;
using solsaBex;

namespace ixderen.PointDataFunctions
{
    /// <summary>
    /// Input for Polar Slopeheight data
    /// </summary>
    public class baseModulePointEditPolarSlopeHeight : baseModulePointEditBaseClass
    {
        /// <summary>
        /// Unit of the direction angle; its values match the integers accepted by
        /// SetCurrentAngleUnit.
        /// </summary>
        public enum AngleUnit
        {
            Degree = 0,
            Gradian = 1
        }
        /// <summary>
        /// Unit of the slope value; Formule multiplies the height difference by the slope value
        /// instead of dividing by a gradient.
        /// </summary>
        public enum SlopeUnit
        {
            Percent = 0,
            Degree = 1,
            Gradian = 2,
            Formule = 3
        }

        /// <summary>
        /// Interactive context created by StartFunction for picking; it stays assigned after
        /// EndFunction, and AddNewPoint uses it to clear the temporary graphics.
        /// </summary>
        private lorlaZa.graphicInteractiveContext GC;
        /// <summary>
        /// Graphic connection assigned by SetGraphicConnection; drawing, clearing and context
        /// creation all go through it.
        /// </summary>
        private lorlaZa.graphicDataSourceModule GI;

        // Parameter Struct

        private string NameBasePoint = "";

        /// <summary>
        /// Plan position computed by calcPosition, null while no base point exists or when the
        /// distance is infinite; AddNewPoint takes the height from NewValueZ instead.
        /// </summary>
        private InterfacePointBase ResultPoint = null;
        /// <summary>
        /// Base point built from the picked coordinates; the result point is only computed once it
        /// is set.
        /// </summary>
        private InterfacePointBase OriginalBasePoint = null;

        /// <summary>
        /// Final height of the new point, set on each recalculation.
        /// </summary>
        private double NewValueZ = 0.0;

        /// <summary>
        /// Receives the number from GetCurrentPointNumber when AddNewPoint uses a custom number.
        /// </summary>
        public string CustomPointNumber = "";
        public string CurrentPointCode = "";
        public bool UseCustomPointNumber = false;

        /// <summary>
        /// Absolute height or relative ?
        /// Parameter
        /// </summary>
        private bool currentHeightAbsolute = false;
        /// <summary>
        /// Height
        /// Parameter
        /// </summary>
        private double currentHeightValue = 0.0;

        /// <summary>
        ///  Angle of Direction
        /// </summary>
        private double functionValueAngle = 0.0;
        /// <summary>
        /// Inclination / Gradient (Slope)
        /// </summary>
        private double functionValueSlope = 0.0;

        /// <summary>
        /// Unit to mesasure angle
        /// </summary>
        public AngleUnit CurrentAngleUnit = AngleUnit.Gradian;
        /// <summary>
        /// Unit to measure slope
        /// </summary>
        public SlopeUnit CurrentSlopeUnit;

        /// <summary>
        /// Establish graphic connection context
        /// </summary>
        public void SetGraphicConnection()
        {
            GI = ixderen.baseModuleInterface._Instance.graphicConnection;
        }
        /// <summary>
        /// Parameter Get/Set
        /// </summary>
        public bool CurrentHeightAbsolute
        {
            get { return currentHeightAbsolute; }
            set
            {
                currentHeightAbsolute = value;
                // Every change redraws the preview, which dereferences GI, so the graphic
                // connection must already be set.
                DrawCurrentData();
            }
        }
        /// <summary>
        /// Parameter Get/Set
        /// </summary>
        public double CurrentHeightValue
        {
            get { return currentHeightValue; }
            set
            {
                currentHeightValue = value;
                DrawCurrentData();
            }
        }

        /// <summary>
        /// Maps 0, 1 and 2 to Percent, Degree and Gradian; every other value, including negatives,
        /// falls through to Formule.
        /// </summary>
        public void SetCurrentSlopeUnit(int unit)
        {
            if (unit == 0)
            {
                CurrentSlopeUnit = SlopeUnit.Percent;
                return;
            }

            if (unit == 1)
            {
                CurrentSlopeUnit = SlopeUnit.Degree;
                return;
            }

            if (unit == 2)
            {
                CurrentSlopeUnit = SlopeUnit.Gradian;
                return;
            }

            this.CurrentSlopeUnit = SlopeUnit.Formule;
        }
        /// <summary>
        /// Accepts only 0 and 1; any other value leaves CurrentAngleUnit unchanged.
        /// </summary>
        public void SetCurrentAngleUnit(int unit)
        {
            if (unit == 0)
            {
                this.CurrentAngleUnit = AngleUnit.Degree;
                return;
            }

            if (unit == 1)
            {
                this.CurrentAngleUnit = AngleUnit.Gradian;
            }
        }

        /// <summary>
        /// Value of function, angle of direction
        /// </summary>
        public double FunctionValueAngle
        {
            get { return functionValueAngle; }
            set
            {
                functionValueAngle = value;
                DrawCurrentData();
            }
        }

        /// <summary>
        /// Value of function, angle of escarpment
        /// </summary>
        public double FunctionValueSlope
        {
            get { return functionValueSlope; }
            set
            {
                functionValueSlope = value;
                DrawCurrentData();
            }
        }


        /// <summary>
        /// Draw the temporary graphic elements and Redraw in main screen
        /// </summary>
        public void DrawCurrentData()
        {
            lorlaZa.localDisplayList newLoc = GI.CreateTemporaryDisplayList();

            //envision primitives (points) static mode
            GI.TGL.AddAdaptiveModes(true, false);
            GI.TGL.AddBorderFillModes(true, false);
            GI.TGL.AddHighlightColor();

            // Calculate new Point
            calcPosition();

            // Draw points
            if (OriginalBasePoint != null && ResultPoint != null)
            {
                // The preview is drawn only when both points exist, so a missing base point or an
                // infinite distance shows no line or marker.
                GI.TGL.AddLine2D(OriginalBasePoint, ResultPoint);
                GI.TGL.AddPoint3D(ResultPoint, 5);
            }
            // Redraw, default = false
            GI.RedrawTemp();
        }

        /// <summary>
        /// Clear the temp graphic and redraw
        /// </summary>
        public void ClearDrawing()
        {
            // Does nothing while no graphic connection is set.
            if (GI != null)
            {
                GI.TGL.Clear();
                GI.RedrawTemp();
            }
        }

        /// <summary>
        /// Open the interactive context
        /// </summary>
        public void StartFunction()
        {
            // Each call replaces GC; EndFunction must follow to close the context.
            GC = GI.CreateInteractiveContext();
        }

        /// <summary>
        /// Close the interactive context
        /// </summary>
        public void EndFunction()
        {
            GC.CloseContextOnly();
        }

        /// <summary>
        /// Select base point
        /// </summary>
        public void SelectBasePoint()
        {
            // The context is closed at the end whether or not a point was picked.
            StartFunction();
            GC.DisplayText(LocalizeDefaultHandler.LocString(144516));
            GC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            if (GC.PickOrSelectPoint())
            {
                // The base point is built from the picked coordinate values, not from the picked
                // object itself.
                var basePoint = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                OriginalBasePoint = basePoint;
                // The name is reset first, so a pick that is not a named point leaves it empty
                // instead of keeping the previous name.
                NameBasePoint = "";

                if (GC.SelectedObject != null)
                {
                    if (GC.SelectedObject is CommonDataNamedPoint)
                    {
                        NameBasePoint = ((CommonDataNamedPoint)GC.SelectedObject).Name;

                    }
                }
                CallDisplayBasePointData();
            }
            EndFunction();
            // The redraw also runs after a cancelled pick, showing the preview for the earlier
            // base point, if any.
            DrawCurrentData();
        }

        private void calcPosition()
        {
            // The plan position comes from the stored direction; the height is handled separately
            // below.
            ResultPoint = this.calcPosition(functionValueAngle);

            NewValueZ = currentHeightValue;
            // A relative height is added to the base Z, for example base Z 120.5 and height 2 give
            // 122.5; without a base point the height is used as it stands.
            if (!currentHeightAbsolute && OriginalBasePoint != null)
            {
                NewValueZ = OriginalBasePoint.Z + currentHeightValue;
            }
            if (OriginalBasePoint != null)
            {
               CallDisplayNewPointData();               
            }
        }

        /// <summary>
        /// Returns the horizontal position reached from the base point along the given direction,
        /// or null while no base point is picked or the distance is infinite. The slope turns the
        /// height difference into a horizontal distance.
        /// </summary>
        private GeoPoint calcPosition(double angle)
        {
            double rvHeight = this.currentHeightValue;
            // In absolute mode the height difference is the gap between the target height and the
            // base Z and so is never negative; in relative mode a negative height passes on as a
            // negative distance.
            if (this.currentHeightAbsolute && OriginalBasePoint != null)
            {
                if (this.currentHeightValue > this.OriginalBasePoint.Z)
                {
                    rvHeight = currentHeightValue - OriginalBasePoint.Z;
                }
                else
                {
                    rvHeight = OriginalBasePoint.Z - currentHeightValue;
                }

            }
            // Fallback distance when no slope unit branch matches.
            double rvS = 999999999;

            try
            {
                // Percent: distance = height * 100 / slope, so height 2 at 5 % gives 40; a slope
                // of 0 yields infinity and the method returns null.
                if (this.CurrentSlopeUnit == SlopeUnit.Percent)
                {
                    rvS = rvHeight * 100 / functionValueSlope;
                }
                else if (this.CurrentSlopeUnit == SlopeUnit.Degree)
                {
                    // Degrees are turned into radians for the tangent; 45 degrees gives tan 1, so
                    // height 2 gives distance 2.
                    double rvx = Math.Tan(this.functionValueSlope / 180.0 * Math.PI);
                    rvS = rvHeight / rvx;
                   
                }
                else if (this.CurrentSlopeUnit == SlopeUnit.Gradian)
                {
                    // Gradians use 200 per half turn, so 50 gon also gives tan 1.
                    double rvx = Math.Tan(this.functionValueSlope / 200.0 * Math.PI);
                    rvS = rvHeight / rvx;

                }
                else if (this.CurrentSlopeUnit == SlopeUnit.Formule)
                {
                    // The height is multiplied by the value, so height 2 and value 1.5 give a
                    // distance of 3.
                    rvS = rvHeight * functionValueSlope;
                }
            }
            catch
            {
            }

            // 0/0, such as zero height with zero slope, gives NaN, which becomes a zero offset so
            // the point falls on the base.
            if (Double.IsNaN(rvS))
            {
                rvS = 0;
            }

            // An infinite distance has no position; callers treat null as nothing to draw or add.
            if (Double.IsInfinity(rvS))
            {
                return null;
            }

            if (OriginalBasePoint != null)
            {
                var point = new GeoPoint();

                // Gon are converted first, then the value is taken as degrees and turned into
                // radians for CalculatePointVector.
                if (this.CurrentAngleUnit == AngleUnit.Gradian)
                {
                    angle = GeoTool.Get().ConvertFromNGON(angle);
                }

                angle = angle * Math.PI / 180.0;
                GeoTool.Get().TrimAngle(angle);

                bool res = GeoTool.Get().CalculatePointVector(OriginalBasePoint, rvS, angle, ref point);

                return point;
            }
            return null;
        }


        /// <summary>
        /// Define the particular setup. Angle and slope
        /// </summary>
        /// <param name="angleUnit"></param>
        /// <param name="slopeUnit"></param>
        public void SetConstructionData(int angleUnit, int slopeUnit)
        {
            // Both units are set before the single redraw, so the preview reflects the new pair.
            SetCurrentAngleUnit(angleUnit);
            SetCurrentSlopeUnit(slopeUnit);

            DrawCurrentData();
        }
        /// <summary>
        /// Return selected point in use, as base point
        /// </summary>
        /// <returns></returns>
        public InterfacePointBase GetSelectedPoint()
        {
            return OriginalBasePoint;
        }

        /// <summary>
        /// Adds a new point to System
        /// </summary>
        public void AddNewPoint()
        {
            // Nothing is added while no point is computed; by default the new point takes one more
            // than the project's highest point number, for example 1041 gives "1042".
            if (ResultPoint != null)
            {
                // Get details providet by user
                String name = ((caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber()) + 1).ToString();

                // Check if we trying to use a custom name and check name
                if (UseCustomPointNumber)
                {
                    // A custom number that is already in use aborts with an error message and adds
                    // nothing.
                    CustomPointNumber = GetCurrentPointNumber();
                    name = CustomPointNumber;
                    if (CheckPointnumberUsed(CustomPointNumber))
                    {
                        fenreNo.Message.ShowMessageBox(LocalizeDefaultHandler.LocString(142249) + CustomPointNumber + LocalizeDefaultHandler.LocString(142310), LocalizeDefaultHandler.LocString(142500), fenreNo.IconTypes.Error);
                        return;
                    }
                }

                // Uses the plan position of the preview together with the height from NewValueZ.
                baseModulePointEditBaseClass.AddNewPoint(ResultPoint.X, ResultPoint.Y, NewValueZ, name.ToString(), CurrentPointCode, true);

                // Clear temp drawing
                GC.TGL.Clear();

                // Refresh
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            }
        }

      

        /// <summary>
        /// Returns false without opening a context when no base point is set; on success the out
        /// angle is in the current angle unit but is not stored, so the caller must assign it to
        /// FunctionValueAngle.
        /// </summary>
        public bool MeasureAngle(out double angle)
        {
            bool res = false;
            angle = 0;

            if (OriginalBasePoint == null)
            {
                return res;
            }
            StartFunction();

            GC.DisplayText(LocalizeDefaultHandler.LocString(142102));
            GC.InitSelection();
            // While picking, the dragging callback previews the point for the cursor direction.
            GC.SetDraggingFunction(CallDraggingMoveAngle);
            GC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            if (GC.PickOrSelectPoint())
            {

                var p = new GeoPoint3D();
                p.setCoord(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);

                angle = GeoTool.Get().CoordDirection(OriginalBasePoint.X, OriginalBasePoint.Y, p.X, p.Y);
                // The direction is divided by pi and multiplied by 180, so it is taken as radians
                // and becomes degrees, for example pi/2 gives 90.
                angle = (angle / Math.PI) * 180.0;

                if (this.CurrentAngleUnit == AngleUnit.Gradian)
                {
                    // Converting to gon keeps the angle in the unit that calcPosition expects as
                    // input.
                    angle = GeoTool.Get().ConvertToNGON(angle);
                }

                res = true;
            }
            EndFunction();
            DrawCurrentData();
            return res;
        }

        /// <summary>
        /// Runs on each drag step and relies on OriginalBasePoint, which MeasureAngle checks before
        /// installing this callback.
        /// </summary>
        private void CallDraggingMoveAngle(lorlaZa.graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddAdaptiveModes(true, false);

            double angle = GeoTool.Get().CoordDirection(OriginalBasePoint.X, OriginalBasePoint.Y, dragging.World.X, dragging.World.Y);
            angle = (angle / Math.PI) * 180.0;

            if (this.CurrentAngleUnit == AngleUnit.Gradian)
            {
                angle = GeoTool.Get().ConvertToNGON(angle);
            }

            // Uses the stored slope and height; only the direction follows the cursor.
            var p = this.calcPosition(angle);

            if (OriginalBasePoint != null && p != null)
            {
                dragging.DGL.AddLine2D(OriginalBasePoint, p);
                dragging.DGL.AddPoint3D(p, 5);
                return;
            }
            if (OriginalBasePoint != null && p == null)
            {
               // With no finite distance, only the base point is marked.
               dragging.DGL.AddPoint3D(OriginalBasePoint, 5);
                return;
            }
        }

        public void CallDisplayBasePointData()
        {
            DisplayBasePointData(this.NameBasePoint, this.OriginalBasePoint);
        }

        public void CallDisplayNewPointData()
        {
            // Shows the result position, or the base position when there is no result, or 0,0 when
            // neither exists; Z is always NewValueZ.
            double x = 0;
            double y = 0;
            if (ResultPoint != null)
            {
                x = ResultPoint.X;
                y = ResultPoint.Y;
            }
            else if(OriginalBasePoint != null)
            {
                x = OriginalBasePoint.X;
                y = OriginalBasePoint.Y;
            }

            DisplayNewPointData(x, y,NewValueZ);
        }

        public virtual string GetCurrentPointNumber()
        {
            // Returns an empty string unless a custom number is in use; derived classes may
            // override this to supply the number.
            if (UseCustomPointNumber)
            {
                return CustomPointNumber;
            }
            return "";
        }

        /// <summary>
        /// Empty hooks for derived classes to display the data; they are called after a base point
        /// pick and after each recalculation that has a base point.
        /// </summary>
        public virtual void DisplayBasePointData(string number, InterfacePointBase basePoint)
        {
            
        }

        public virtual void DisplayNewPointData(double xc, double yc, double zc)
        {

        }
    }
}
