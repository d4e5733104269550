/*
 * Places new survey points or edits a chosen base point, in absolute or relative coordinates, and
 * previews the result as temporary graphics. A base point comes in through SetSelectedBasePoint or
 * SelectPoint. Those methods keep the picked project object in _originalBasePoint and a working
 * point in _basePoint. The UI then writes CurrentX/Y/Z, Calculate turns them into NewX/Y/Z, and
 * DrawCurrentData draws the base point, a connecting line and the new point. AddNewPoint,
 * ChangeBasePointCoord and ChangeBasePointCode hand the result to the static helpers of the base
 * class. Work with GC is bracketed by StartFunction and EndFunction.
 * baseModulePointEditUI._Instance must be registered before any method that reports coordinates or
 * reads number, code or height from it.
 */
using System;
using System.Drawing;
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
    /// <summary>
    /// A single shared instance is reached through Instance; the private constructor keeps other
    /// code from creating more.
    /// </summary>
    public class baseModulePointEdit : baseModulePointEditBaseClass
    {
        /// <summary>
        /// Singelton-Klasse
        /// </summary>
        #region
        //Variablen
        private static baseModulePointEdit _instance = null;
        private static readonly object _padlock = new object();


        /// <summary>
        /// Simple Singelton
        /// </summary>
        public static baseModulePointEdit Instance
        {
            get
            {
                // Every read of Instance takes the lock, not only the first, so two threads
                // reading it at once still create exactly one object.
                lock (_padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new baseModulePointEdit();
                    }
                    return _instance;
                }
            }
        }
        private baseModulePointEdit()
        {

        }
        #endregion


        /// <summary>
        /// Hilfsvariablen
        /// </summary>
        #region 
        private lorlaZa.graphicInteractiveContext GC;
        /// <summary>
        /// Holds the point object as the project stores it; it stays null when only a coordinate
        /// was picked. ChangeBasePointCoord and ChangeBasePointCode refuse to run while it is null.
        /// </summary>
        private InterfacePointBase _originalBasePoint = null;
        /// <summary>
        /// Starts as a point at default coordinates, so Calculate and DrawCurrentData can run
        /// before any base point is chosen. SelectPoint overwrites it with whatever the selection
        /// returns.
        /// </summary>
        private InterfacePointBase _basePoint = new GeometrieManager.GeoPoint3D();
        private string _nameBasePoint = "";
        private string _codeBasePoint = "";

        /// <summary>
        /// The user's entry: absolute coordinates in Absolute mode, offsets from the base point in
        /// Relative mode.
        /// </summary>
        public double CurrentX = 0d;
        public double CurrentY = 0d;
        public double CurrentZ = 0d;

        /// <summary>
        /// The result of Calculate, or a plain copy of Current* for free points; these values are
        /// drawn and stored.
        /// </summary>
        public double NewX = 0d;
        public double NewY = 0d;
        public double NewZ = 0d;

        /// <summary>
        /// Keeps the last values typed in the UI, so that switching FreeZMode to byUser can restore
        /// CurrentZ from InputZ after a pick has overwritten it.
        /// </summary>
        public double InputX = 0d;
        public double InputY = 0d;
        public double InputZ = 0d;

        /// <summary>
        /// Added to heights read from a text or from Horizon. For example, a text value of 101.25
        /// with DeltaZ 0.3 gives CurrentZ 101.55.
        /// </summary>
        public double DeltaZ = 0d;

        public ModeDef FunctionMode = ModeDef.Absolute;
        private FreeZModeDef freeZMode = FreeZModeDef.isNull;

        public string PointCode = "";
        public string CustomPointNumber = "";

        /// <summary>
        /// Read only in the byHorizon branch of AddOneFreePoint.
        /// </summary>
        public isl_interface_dgmHorizon Horizon = null;
        public bool UseCustomPointNumber = false;
        /// <summary>
        /// When true, AddOneFreePoint and SelectPoint ask for a numeric text for the height.
        /// AddOneFreePoint then skips the FreeZMode branches entirely.
        /// </summary>
        public bool SelectTextForHeight = false;
        #endregion

        public FreeZModeDef FreeZMode
        {
            get { return freeZMode; }
            set
            {
                freeZMode = value;
                // Switching to byUser puts the last typed height back into CurrentZ; the other
                // modes leave CurrentZ alone until the next free point is picked.
                if (freeZMode == FreeZModeDef.byUser) CurrentZ = InputZ;
            }
        }





        /// <summary>
        /// Berechnung des aktuellen Koordinaten
        /// </summary>
        public void Calculate()
        {
            // New* is set from Current* first, so it holds defined values even when the method
            // returns early for a missing base point.
            NewX = CurrentX;
            NewY = CurrentY;
            NewZ = CurrentZ;

            if (_basePoint == null) return;

            if (FunctionMode == ModeDef.Absolute)
            {
                NewX = CurrentX;
                NewY = CurrentY;
                NewZ = CurrentZ;
                return;
            }

            // In Relative mode, the offsets are added to the base point. For example, base (100,
            // 200, 50) with current (2, -3, 0.5) gives (102, 197, 50.5).
            NewX = _basePoint.X + CurrentX;
            NewY = _basePoint.Y + CurrentY;
            NewZ = _basePoint.Z + CurrentZ;
        }

        /// <summary>
        /// Darstellung der berechneten Koordinaten
        /// </summary>
        public void DrawCurrentData()
        {
            if (_basePoint == null) return;
            // With no context yet, one is opened and closed so that GC is not null for the drawing
            // calls below.
            if (GC == null)
            {
                StartFunction();
                EndFunction();
            }

            // The preview is recalculated on every redraw, so it always reflects the latest entry
            // and mode.
            Calculate();

            // Clearing first leaves a single preview visible. The base point is drawn in red, then
            // the line and new point follow in the highlight color, larger than the base point.
            GC.TGL.Clear();
            GC.TGL.AddAdaptiveModes(true, true);
            GC.TGL.AddColorDef(Color.Red);
            GC.TGL.AddPoint3D(_basePoint.X, _basePoint.Y, _basePoint.Z, 5, 3);
            GC.TGL.AddHighlightColor();
            GC.TGL.AddLine3D(_basePoint.X, _basePoint.Y, _basePoint.Z, NewX, NewY, NewZ);
            GC.TGL.AddPoint3D(NewX, NewY, NewZ, 8, 5);

            GC.RedrawTemp();
        }

        /// <summary>
        /// Beenden der Funktion und eventuell offenen Zeichnung
        /// </summary>
        public void ClearDrawing()
        {
            // Does nothing before the first StartFunction, while GC is still null.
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
            // Each call replaces GC with a new context from the shared graphic connection. Callers
            // pair it with EndFunction.
            GC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
        }


        /// <summary>
        /// Beenden der aktuellen Selektionsfunktion
        /// </summary>
        public void EndFunction()
        {
            // Calls CloseContext on GC, so GC must have been set by StartFunction at least once;
            // otherwise this throws NullReferenceException.
            GC.CloseContext();
        }


        /// <summary>
        /// Einstellen des Absolutmodus für die Koordinatenberechnung
        /// </summary>
        public void SetModeAbsolute()
        {
            // The mode is stored even without a base point; the base coordinates are loaded and
            // shown only when one exists.
            FunctionMode = ModeDef.Absolute;

            if (_basePoint == null) return;
            // Loading the base coordinates as the entry makes the new point start on the base
            // point until the user changes a value.
            CurrentX = _basePoint.X;
            CurrentY = _basePoint.Y;
            CurrentZ = _basePoint.Z;
            baseModulePointEditUI._Instance.DisplayCurrentCoord(CurrentX, CurrentY, CurrentZ);
            DrawCurrentData();
        }


        /// <summary>
        /// Einstellen des Relativmodus für die Koordinatenberechnung
        /// </summary>
        public void SetModeRelative()
        {
            FunctionMode = ModeDef.Relative;

            if (_basePoint == null) return;
            // Zero offsets likewise put the new point on the base point when switching to Relative
            // mode.
            CurrentX = 0d;
            CurrentY = 0d;
            CurrentZ = 0d;
            baseModulePointEditUI._Instance.DisplayCurrentCoord(CurrentX, CurrentY, CurrentZ);
            DrawCurrentData();
        }


        /// <summary>
        /// Hinzufügen von mehreren Punkten im freien Modus
        /// </summary>
        public void AddFreePoints()
        {
            bool weiter = false;

            // Repeats until AddOneFreePoint returns false, which happens when the user cancels the
            // point pick or the byUser height entry.
            do weiter = AddOneFreePoint();
            while (weiter);
        }


        /// <summary>
        /// Hinzufügen von einem Punkte im freien Modus
        /// </summary>
        public bool AddOneFreePoint()
        {
            // The return value tells AddFreePoints whether to ask for another point.
            bool retorno = true;

            // Each pass opens its own context and closes it at the end, so every point is picked
            // in a fresh context.
            StartFunction();
            GC.DisplayText("Wählen sie einen Punkt aus, um ihn als Neupunkt hinzuzufügen");

            if(GC.PickOrSelectPoint())
            {
                // Only X and Y come from the pick. Z is set below, either from a height text when
                // SelectTextForHeight is on, or else by FreeZMode.
                CurrentX = GC.SelectedCoordX;
                CurrentY = GC.SelectedCoordY;

                GC.TGL.Clear();
                GC.TGL.AddHighlightColor();
                GC.TGL.AddAdaptiveModes(true, true);
                // This preview is drawn before the new height is chosen, so it still uses the
                // CurrentZ left from the previous point or entry.
                GC.TGL.AddPoint3D(CurrentX, CurrentY, CurrentZ, 5);
                GC.RedrawTemp();

                if (SelectTextForHeight)
                {
                    GC.DisplayText("Wählen sie einen Text mit einer Höhenzahl aus, oder fahren sie weiter fort");
                    // If no numeric text is picked, CurrentZ keeps its previous value and DeltaZ
                    // is not added.
                    if (GC.SelectNumericAtText(out double wert))
                    {
                        CurrentZ = wert + DeltaZ;
                        GC.DisplayText("Neue Höhe: " + string.Format("{0:0.000}", CurrentZ) + " übernommen");
                    }
                }
                else if (freeZMode == FreeZModeDef.isNull) CurrentZ = 0;
                else if (freeZMode == FreeZModeDef.byUser)
                {
                    // A cancelled height entry skips storing this point and also ends the
                    // AddFreePoints loop.
                    if (baseModulePointEditUI._Instance.InputHeight(ref CurrentZ) == false) retorno = false;
                }
                else if (freeZMode == FreeZModeDef.byHorizon)
                {
                    GeoPoint calcpoint = new GeoPoint(CurrentX, CurrentY);
                    // When the horizon has no height at this position, 0 is used; DeltaZ is added
                    // in both cases. For example, no height with DeltaZ 1.5 gives 1.5.
                    if (Horizon.IF_GetZCoordOnPoint(calcpoint, out double slopevalue, out double height))
                        CurrentZ = height;
                    else CurrentZ = 0d;
                    CurrentZ += DeltaZ;
                }


                if (retorno)
                {
                    // Passing false makes AddNewPoint copy Current* instead of running Calculate,
                    // so the picked coordinates are stored without base-point offsets.
                    AddNewPoint(false);
                    GC.DisplayText("Wählen sie einen Punkt aus, um ihn als Neupunkt hinzuzufügen");
                }
            }
            else retorno = false;

            EndFunction();
            return retorno;
        }


        /// <summary>
        /// Eingemessenen Basispunkt übergeben und falls möglich auch gleich die Koordinanten
        /// als aktuelle Eingabekoordinaten aufnehmen.
        /// </summary>
        /// <param name="basepoint"></param>
        public void SetSelectedBasePoint(InterfacePointBase basepoint)
        {
            // The passed object is kept as _originalBasePoint, and _basePoint is rebuilt as a
            // GeoPoint3D from it.
            _originalBasePoint = basepoint;
            _basePoint = new GeometrieManager.GeoPoint3D(_originalBasePoint);
            // Name and code are only refreshed for named points; for other point types, the
            // previous base point's name and code remain.
            if (_originalBasePoint is CommonDataNamedPoint)
            {
                _nameBasePoint = ((CommonDataNamedPoint)_originalBasePoint).Name;
                _codeBasePoint = ((CommonDataNamedPoint)_originalBasePoint).Code;
            }

            // In Relative mode, the existing offsets are kept, so the new point moves along with
            // the new base point.
            if (FunctionMode == ModeDef.Absolute)
            {
                CurrentX = _basePoint.X;
                CurrentY = _basePoint.Y;
                CurrentZ = _basePoint.Z;
                baseModulePointEditUI._Instance.DisplayCurrentCoord(CurrentX, CurrentY, CurrentZ);
            }

            baseModulePointEditUI._Instance.DisplayBasePointData(_nameBasePoint, _basePoint);


            // EndFunction needs GC to have been set by an earlier StartFunction.
            EndFunction();
            DrawCurrentData();
        }


        /// <summary>
        /// Neuen Punkt auswählen, der im System hinterlegt wurde um ihn als Basispunkt
        /// für das einmessen zu verwenden. Das Ergebnis steht danach in den Memberndaten
        /// zur Verfügung
        /// </summary>
        /// <param name="selectiontype"></param>
        /// <param name="hasOriginalPoint"></param>
        public void SelectPoint(Type selectiontype, out bool hasOriginalPoint)
        {
            hasOriginalPoint = false;

            // The selection writes straight into the base-point fields. If it reports failure,
            // only the redraw at the end runs.
            if (SelectBasePoint(selectiontype, false, out _basePoint, out _originalBasePoint, out _nameBasePoint, out _codeBasePoint))
            {
                // zvalue starts at the base height and is replaced only when a height text is
                // picked. It reaches CurrentZ in Absolute mode only, and _basePoint keeps its own
                // Z either way.
                double zvalue = _basePoint.Z;

                if (_originalBasePoint != null) hasOriginalPoint = true;

                if (SelectTextForHeight)
                {
                    GC.DisplayText("Wählen sie einen Text mit einer Höhenzahl aus, oder fahren sie weiter fort");
                    if (GC.SelectNumericAtText(out double wert))
                    {
                        zvalue = wert + DeltaZ;
                        GC.DisplayText("Neue Höhe: " + string.Format("{0:0.000}", zvalue) + " übernommen");
                    }

                    EndFunction();
                }


                if (FunctionMode == ModeDef.Absolute)
                {
                    CurrentX = _basePoint.X;
                    CurrentY = _basePoint.Y;
                    CurrentZ = zvalue;
                    baseModulePointEditUI._Instance.DisplayCurrentCoord(CurrentX, CurrentY, CurrentZ);
                }

                baseModulePointEditUI._Instance.DisplayBasePointData(_nameBasePoint, _basePoint);
            }

            DrawCurrentData();
        }


        /// <summary>
        /// Erfassen an einem X-Wert
        /// </summary>
        /// <param name="x"></param>
        public bool MeasureX(out double x)
        {
            // Returns the X distance from the base point to the picked point. For example, base X
            // 100 and picked X 112.5 give 12.5. On cancel, x is 0 and the result is false.
            x = 0; bool retorno = false;

            StartFunction();
            GC.DisplayText("Wählen sie einen Punkt aus, den sie vom Basispunkt aus als X-Variable haben wollen");
            GC.InitSelection();

            // While the cursor moves, CallDraggingX previews the measured distance, and only point
            // objects are offered for selection.
            GC.SetDraggingFunction(CallDraggingX);
            GC.AddSelectionByType(typeof(InterfacePointBase));

            if (GC.PickOrSelectPoint())
            {
                GeoPoint3D dumppoint = new GeoPoint3D();
                dumppoint.setCoord(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                x = dumppoint.X - _basePoint.X;
                retorno = true;
            }
            else
            {
                x = 0;
            }


            EndFunction();
            DrawCurrentData();
            return retorno;
        }


        private void CallDraggingX(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddAdaptiveModes(true, true);

            // Only X follows the cursor. Y stays at the base Y plus CurrentY, so the preview shows
            // the measured X against the current Y offset.
            double wert = dragging.World.X - _basePoint.X;
            GeoPoint dump = new GeoPoint(_basePoint.X + wert, _basePoint.Y + CurrentY);
            dragging.DGL.AddLine2D(_basePoint, dump);
            dragging.DGL.AddPoint2D(dump.X, dump.Y, 5);
        }


        /// <summary>
        /// Erfassen an einem Y-Wert
        /// </summary>
        /// <param name="y"></param>
        public bool MeasureY(out double y)
        {
            // Works like MeasureX but returns the Y distance from the base point, with
            // CallDraggingY as the preview.
            y = 0; bool retorno = false;

            StartFunction();
            GC.DisplayText("Wählen sie einen Punkt aus, den sie vom Basispunkt aus als X-Variable haben wollen");
            GC.InitSelection();

            GC.SetDraggingFunction(CallDraggingY);
            GC.AddSelectionByType(typeof(InterfacePointBase));

            if (GC.PickOrSelectPoint())
            {
                GeoPoint3D dumppoint = new GeoPoint3D();
                dumppoint.setCoord(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                y = dumppoint.Y - _basePoint.Y;
                retorno = true;
            }
            else
            {
                y = 0;
            }

            EndFunction();
            DrawCurrentData();
            return retorno;
        }


        private void CallDraggingY(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddAdaptiveModes(true, true);

            // Only Y follows the cursor. X stays at the base X plus CurrentX.
            double wert = dragging.World.Y - _basePoint.Y;
            GeoPoint dump = new GeoPoint(_basePoint.X + CurrentX, _basePoint.Y + wert);
            dragging.DGL.AddLine2D(_basePoint, dump);
            dragging.DGL.AddPoint2D(dump.X, dump.Y, 5);
        }


        /// <summary>
        /// Rückgabe des selektierten Base-Punkt
        /// </summary>
        /// <returns></returns>
        public InterfacePointBase GetSelectedPoint()
        {
            // Null when the base point was not a project object, for example after SelectPoint
            // returned no original point.
            return _originalBasePoint;
        }


        /// <summary>
        /// Übergabe der selektierten Basis-Punkt-Koordinaten als Endergebnis
        /// falls kein originaler Basepunkt ausgewählt wurde
        /// </summary>
        public InterfacePointBase GetBasePoint()
        {
            // The working base point, available even when no project object was selected.
            return _basePoint;
        }


        /// <summary>
        /// Funktion zur Ausführung des Neipunkthinzufügen von der Schnittstelle aus
        /// </summary>
        public void PerformAddNewPoint()
        {
            // Gives AddNewPoint its own context, since AddNewPoint clears GC.TGL at its end.
            StartFunction();
            AddNewPoint();
            EndFunction();
        }


        /// <summary>
        /// Neuen Ausbaupunkt hinzufügen
        /// </summary>
        public void AddNewPoint(bool calculate = true)
        {
            // Relative offsets need a base point; without one the user is warned and nothing is
            // stored.
            if (FunctionMode == ModeDef.Relative && _basePoint == null)
            {
                Message.ShowMessageBox("Für den Relativmodus muss immer ein Basispunkt ausgewählt werden", 
                    "Zuerst Basispunkt auswählen", IconTypes.Warnung);
                return;
            }


            //Berechnung der Neuen Punktkoordinaten
            if (calculate) Calculate();
            else
            {
                NewX = CurrentX;
                NewY = CurrentY;
                NewZ = CurrentZ;
            }


            // The default number is the highest existing number plus one. For example, a highest
            // number of 1041 gives "1042".
            string pntnumber = (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString();
            if (UseCustomPointNumber)
            {
                // The custom number is read from the UI on each call and kept in
                // CustomPointNumber.
                CustomPointNumber = baseModulePointEditUI._Instance.GetCurrentPointNumber();
                pntnumber = CustomPointNumber;

                // A number that already exists stops the method with a warning before anything is
                // stored.
                if (CheckPointnumberUsed(CustomPointNumber))
                {
                    Message.ShowMessageBox("Die Punktnummer [" + CustomPointNumber +
                        "] ist bereits im System vorhanden. Bitte Punktnummer ändern!",
                        "Punktnummernkonflikt", IconTypes.Warnung);
                    return;
                }
            }

            // The code is read from the UI and also kept in PointCode, which ChangeBasePointCode
            // uses later.
            PointCode = baseModulePointEditUI._Instance.GetCurrentPointCode();
            AddNewPoint(NewX, NewY, NewZ, pntnumber.ToString(), PointCode, true);

            // Clears the preview and refreshes the project's buffered nodes so the new point
            // appears.
            GC.TGL.Clear();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }


        /// <summary>
        /// Funktion zum Ändern eines Punktes
        /// </summary>
        public void ChangeBasePointCoord()
        {
            // Only a point that exists in the project can be changed, so a bare coordinate
            // selection is rejected.
            if (_originalBasePoint == null)
            {
                Message.ShowMessageBox("Für diesen Modus muss immer ein Basispunkt ausgewählt werden",
                    "Zuerst Basispunkt auswählen", IconTypes.Warnung);

                return;
            }


            //Berechnung der Neuen Punktkoordinaten
            Calculate();
            // The original point receives the calculated New* values. In Absolute mode that is the
            // entered coordinate; in Relative mode it is the base point plus the offsets.
            bool backwert = ChangeBasePointCoord(_originalBasePoint, NewX, NewY, NewZ);
        }


        /// <summary>
        /// Kode für den Basispunkt neu setzen
        /// </summary>
        public void ChangeBasePointCode()
        {
            if (_originalBasePoint == null)
            {
                Message.ShowMessageBox("Für diesen Modus muss immer ein Basispunkt ausgewählt werden",
                    "Zuerst Basispunkt auswählen", IconTypes.Warnung);
                return;
            }


            // Uses the PointCode field as it stands. Within this class, it is refreshed from the
            // UI only in AddNewPoint.
            bool backwert = ChangeBasePointCode(_originalBasePoint, PointCode);
        }


        /// <summary>
        /// Punktgruppe von einem Projektpunkt holen
        /// </summary>
        /// <param name="basePoint"></param>
        /// <returns></returns>
        static public CommonDataPointGroupBase GetPointgroupByPoint(InterfacePointBase basePoint)
        {
            // Returns the first group in list order whose FindPoint finds the point. It returns
            // null for a null point or when no group matches.
            if(basePoint != null)
            {
                foreach (CommonDataPointGroupBase group in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
                    if (group.FindPoint(basePoint) != null) return group;
            }

            return null;
        }


        #region PublicEnums
        /// <summary>
        /// Selects how Calculate reads Current*: as absolute coordinates or as offsets from the
        /// base point.
        /// </summary>
        public enum ModeDef
        {
            Absolute = 0,
            Relative = 1
        }

        /// <summary>
        /// Height source for free points: isNull sets 0, byUser asks through InputHeight, and
        /// byHorizon reads Horizon and adds DeltaZ.
        /// </summary>
        public enum FreeZModeDef
        {
            isNull = 0,
            byUser = 1,
            byHorizon = 2
        }
        #endregion


    }
}
