/*
 * Computes a central point for a line chosen in the drawing and stores it as a new project point.
 * SelectArea takes the picked object's named line as BaseLine and seeds X and Y with the gravity
 * point of its closed 2D polyline. Setting NewValueX, NewValueY or CurrentDeltaZ triggers
 * DrawCurrentData. That method settles the height from CurrentHeightMode, draws a line from every
 * vertex to the point and reports the position through DisplayPointData. SetConstructionData
 * chooses the height mode from UI input, and AddNewPoint stores the current values through the
 * base class helpers. Instance is available only after EstablishConnection has been called on an
 * object, possibly a subclass overriding the virtual hooks.
 */
using System;
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using caltaBex;
using fenreNo;


namespace ixderen.PointDataFunctions
{
    public class baseModulePointEditAreaCenter : baseModulePointEditBaseClass
    {
        /// <summary>
        /// Stays null until EstablishConnection is called.
        /// </summary>
        private static baseModulePointEditAreaCenter _instance;

        private lorlaZa.graphicInteractiveContext GC;
        private lorlaZa.graphicDataSourceModule GI;

        private double newValueX = 0;
        private double newValueY = 0;
        private double newValueZ = 0;

        private double currentDeltaZ = 0;

        public ZModeDef CurrentHeightMode = ZModeDef.ByInput;
        public string CurrentPointCode = "";
        public string CustomPointNumber = "";

        /// <summary>
        /// While null, DrawCurrentData draws nothing and GetCenterPoint cannot be used.
        /// </summary>
        private CommonDataNamedLine BaseLine = null;

        public isl_interface_dgmHorizon Horizon = null;
        public bool UseCustomPointNumber = false;



        public static baseModulePointEditAreaCenter Instance
        {
            get { return _instance; }
        }

        public void EstablishConnection()
        {
            _instance = this;
        }

        public double NewValueX
        {
            get
            {
                return newValueX;

            }
            // Setting X or Y redraws at once, so edits show in the preview; the NewValueZ setter
            // does not redraw.
            set
            {
                newValueX = value;
                DrawCurrentData();
            }
        }
        public double NewValueY
        {
            get
            {
                return newValueY;

            }
            set
            {
                newValueY = value;
                DrawCurrentData();
            }
        }

        public double NewValueZ
        {
            get
            {
                return newValueZ;

            }
            set
            {
                // No redraw here, which lets DrawCurrentData assign through this property without
                // calling itself again.
                newValueZ = value;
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


        public void DrawCurrentData()
        {
            // Any exception while drawing is swallowed, for example one from a null GC or a null
            // Horizon in ByHorizon mode, and the preview is left unchanged.
            try
            {
                if (BaseLine != null)
                {
                    GC.TGL.Clear();
                    GC.TGL.AddHighlightColor();
                    GC.TGL.AddAdaptiveModes(true, true);
                    int i = 1;

                    // Height is settled on every redraw. IsNull forces 0, ByInput keeps the value
                    // set through NewValueZ, and ByHorizon reads the horizon at X/Y and adds
                    // currentDeltaZ. For example, a horizon height of 48.2 with a delta of 0.5
                    // gives 48.7.
                    if (CurrentHeightMode == ZModeDef.IsNull) newValueZ = 0;
                    else if (CurrentHeightMode == ZModeDef.ByInput)
                    {
                    }
                    else if (CurrentHeightMode == ZModeDef.ByHorizon)
                    {
                        GeoPoint calcpoint = new GeoPoint(newValueX, newValueY);
                        if (Horizon.IF_GetZCoordOnPoint(calcpoint, out double slopevalue, out double height))
                            newValueZ = height;
                        else newValueZ = 0d;
                        NewValueZ += currentDeltaZ;
                    }


                    // One line from each vertex to the point shows where it lies relative to the
                    // outline.
                    foreach (CommonDataLineVertex point in BaseLine.VertexList)
                    {
                        displayObjectLine3D dumpline = GC.TGL.AddLine2D(point.X, point.Y, newValueX, newValueY);
                        i++;
                    }

                    GC.TGL.AddPoint2D(newValueX, newValueY, 5);

                    DisplayPointData(newValueX, newValueY);

                    GC.RedrawTemp();
                }
            }
            catch { }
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
        /// Starten der Selektionsfunktion
        /// </summary>
        public void StartFunction()
        {
            GI = baseModuleInterface._Instance.graphicConnection;
            GC = GI.CreateInteractiveContext();
        }


        /// <summary>
        /// Beenden der aktuellen Selektionsfunktion
        /// </summary>
        public void EndFunction()
        {
            GC.CloseContextOnly();
        }


        /// <summary>
        /// Bereich auswählen, für den der Spannungspunkt berechnet werden soll
        /// </summary>
        public void SelectArea()
        {
            // BaseLine is cleared first, so a cancelled or unusable pick leaves nothing to draw.
            BaseLine = null;

            StartFunction();
            GC.DisplayText("Linienzug wählen, für den die Spannungspunkt berechnet werden soll");
            GC.AddSelectionByType(typeof(garvotor_interface_gmObjectBase));
            if (GC.SelectObject() == InputKind.InputSelect)
            {
                if (GC.SelectedObject is garvotor_interface_gmObjectBase)
                {
                    garvotor_interface_gmObjectBase data = (garvotor_interface_gmObjectBase)GC.SelectedObject;
                    BaseLine = ((CommonDataNamedLine)(data.IF_GetCommonDataNamedLine()));

                    if(BaseLine != null)
                    {
                        GeoObjectPolyline polyline = BaseLine.CreatePolyline2D();
                        // The polyline is closed before its gravity point is calculated, so the
                        // calculation covers the enclosed area.
                        bool retorno = polyline.Close();
                        GeoPoint point = new GeoPoint();
                        polyline.CalculateGravityPoint(ref point);
                        // If no gravity point comes back, X and Y keep their previous values.
                        if (point != null)
                        {
                            newValueX = point.X;
                            newValueY = point.Y;
                        }
                    }
                }
            }
            EndFunction();
            DrawCurrentData();
        }


        public void SetConstructionData(string heightText, int heightMode, isl_interface_dgmHorizon horizon)
        {
            double tempZvalue = 0;

            // Text that parses as a number wins and sets ByInput with that height. Otherwise a
            // negative heightMode gives IsNull, and any other value gives ByHorizon with the
            // passed horizon. For example, "12.5" gives ByInput 12.5, while "" with -1 gives
            // IsNull.
            if (double.TryParse(heightText, out tempZvalue))
            {
                CurrentHeightMode = ZModeDef.ByInput;
                NewValueZ = tempZvalue;
            }
            else if (heightMode < 0)
            {
                CurrentHeightMode = ZModeDef.IsNull;
            }
            else
            {
                CurrentHeightMode = ZModeDef.ByHorizon;
                Horizon = horizon;
            }

            DrawCurrentData();
        }



        /// <summary>
        /// Returns the center of BaseLine's bounding box only if that center lies inside the
        /// polyline, and null otherwise. For a U-shaped outline, the box center can fall in the
        /// gap, giving null.
        /// </summary>
        public GeoPoint GetCenterPoint()
        {
            GeoPoint retpoint = null;

            GeoToolInside inside = new GeoToolInside();
            bool addworked = inside.AddLine(BaseLine.CreatePolyline2D());

            GeoExtents ext = BaseLine.GetExtents();

            if (inside.CheckPointInside(ext.CenterPoint)) retpoint = ext.CenterPoint;

            return retpoint;
        }



        /// <summary>
        /// Neuen Ausbaupunkt hinzufügen
        /// </summary>
        public void AddNewPoint()
        {
            // Numbering works as in baseModulePointEdit: the highest number plus one unless a
            // custom number is used, and a number already in use aborts with a warning.
            string pntnumber = (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString();
            if(UseCustomPointNumber)
            {
                CustomPointNumber = GetCurrentPointNumber();
                pntnumber = CustomPointNumber;
                if(CheckPointnumberUsed(CustomPointNumber))
                {
                    Message.ShowMessageBox("Die Punktnummer [" + CustomPointNumber +
                        "] ist bereits im System vorhanden. Bitte Punktnummer ändern!",
                        "Punktnummernkonflikt", IconTypes.Warnung);

                    return;
                }
            }

           // Stores the X, Y and Z held at this moment, that is, the values last set or settled by
           // DrawCurrentData.
           AddNewPoint(newValueX, newValueY, newValueZ, pntnumber.ToString(), CurrentPointCode, true);

            GC.TGL.Clear();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        public virtual string GetCurrentPointNumber()
        {
            // Returns the stored custom number, or an empty string when custom numbers are off;
            // subclasses may override it to read from their own input.
            if (UseCustomPointNumber) return CustomPointNumber;
            else return "";
        }

        /// <summary>
        /// Empty hook called by DrawCurrentData on every redraw; subclasses override it to show the
        /// position.
        /// </summary>
        public virtual void DisplayPointData(double xc, double yc) { }


        public enum ZModeDef
        {
            IsNull = 0,
            ByInput = 1,
            ByHorizon = 2
        }
    }

}
