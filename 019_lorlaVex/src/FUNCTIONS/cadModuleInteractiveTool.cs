using GeometrieManager;
using torvaRel;
using lorlaZa;
using galvoTo;
using mitaZo;
using System;
using System.Collections.Generic;
using System.Linq;
using solsaBex;

namespace lorlaVex.FUNCTIONS
{
    /// <summary>
    /// Shared interaction helper; state such as the selection and the selected line persists
    /// between functions through the static instance.
    /// </summary>
    public class cadModuleInteractiveTool
    {
        private CadModuleFunctionBaseClass CurrentPerformedFunction;

        /// <summary>
        /// Aktuell genutztes Datenhandling fuer Graphic
        /// </summary>
        public CadModuleFunctionToolBase CurrentFunctionTool;



        public cadModuleInteractiveTool()
        {

        }

        /// <summary>
        /// Interaktiver Kontext der aktuell ausgefuehrten Funktion
        /// </summary>
        private InteractiveFunctionContext IC
        {
            // Only valid after SetCurrentFunctionObject; before that CurrentPerformedFunction is
            // null.
            get { return CurrentPerformedFunction.IC; }
        }


        /// <summary>
        /// CurrentCADfunktionTool der auszufuehrenden Funktion, die selbst Instanz eines Tools sein muss, setzt GraphicInterface des Moduls
        /// </summary>
        /// <param name="funobj"></param>
        public void SetCurrentFunctionObject(CadModuleFunctionBaseClass funobj)
        {
            // The module graphic must be set before any selection call, since picking and
            // highlighting draw through it.
            InteractiveFunctionTool._Instance.SetModuleGraphic(cadModuleInterface.GI);
            CurrentPerformedFunction = funobj;
        }

        private static cadModuleInteractiveTool _instance = new cadModuleInteractiveTool();

        /// <summary>
        /// Instanz des DefaultTools
        /// </summary>
        public static cadModuleInteractiveTool _Instance
        {
            get
            {

                return _instance;
            }
        }


        #region Selection

        private List<object> _selectedObjectList = new List<object>();

        // Darstellung aller ausgewählten Objekte
        public IReadOnlyList<object> SelectedObjectList
        {
            // A read-only view; callers cannot bypass the duplicate check by adding to the list
            // directly.
            get { return _selectedObjectList.AsReadOnly(); }
        }

        // Object Referenzen zur Vermeidung von Doppeleinträgen
        HashSet<Object> _selectedObjectCheck = new HashSet<object>(new ReferenceEqualityComparer<Object>());
        public bool AddSelectedObject(object obj)
        {
            if (!_selectedObjectCheck.Contains(obj))
            {
                _selectedObjectList.Add(obj);
                _selectedObjectCheck.Add(obj);
                return true;
            }

            return false;
        }


        public void InitSelection()
        {
            _selectedObjectList.Clear();
            _selectedObjectCheck.Clear();
        }

        public void HighlightSelection()
        {
            // The temporary layer is rebuilt from scratch, so deselected objects disappear from
            // the highlight.
            IC.GIC.TGL.Clear();

            // Grobe Highlightanzeige auf Hintergrund

            // Einstellen der Highlightfarbe
            IC.GIC.TGL.AddColorDef(System.Drawing.Color.Cyan);

            // Überspringen des Z-Testes zum sichtbar machen auf dem Bildschirm
            IC.GIC.TGL.StartOverlayMode();

            // Zeichnung der gewählten Objekte
            foreach (var obj in SelectedObjectList)
            {
                if (obj is lorlaZa.garvotor_interface_drawable)
                {
                    ((garvotor_interface_drawable)obj).drawObject(IC.GIC.TGL);
                }
            }

            // Zurueckschalten
            IC.GIC.TGL.StopOverlayMode();

            // Darstellung
            IC.GIC.RedrawTemp();
        }



        // Waehlt Objekte aus
        public bool SelectObjects()
        {
            return SelectObjects(typeof(cadDataObjectBase));
        }


        /// <summary>
        /// waehlt Objekt der Uebergebenen Klasse aus
        /// </summary>
        /// <param name="selectiontype"></param>
        /// <param name="checkMoveAllowed">prüft zusätzlich isGripFunctionEnabled</param>
        /// <returns></returns>
        public bool SelectObjects(Type selectiontype, bool checkMoveAllowed = false)
        {
            // Loeschen des alten Containers
            InitSelection();

            // Keeps picking until the user cancels; the result is true if at least one object was
            // collected.
            while (true)
            {
                // Aufrufen der Objektauswahl fuer beliebiges Glied der Konstruktion
                IC.InitSelection();
                if (!IC.SelectObject(selectiontype))
                {
                    break;
                }

                // Ist das Objekt noch gesperrt? Nur bei Einzelauswahl zu pruefen
                if (checkMoveAllowed && IC.LastSelectedObject is garvotor_interface_grip_selection)
                {
                    // Locked objects are skipped silently and picking continues.
                    if (!((garvotor_interface_grip_selection)IC.LastSelectedObject).CheckIsGripFunctionEnabled())
                        continue;
                }

                // Ordnet das Objekt bei funktionellem Unterschied in die funktionellen Container ein
                bool dummy = AddSelectedObject(IC.LastSelectedObject);
                HighlightSelection();
            }

            return SelectedObjectList.Any();
        }


        /// <summary>
        /// Waehlt ein Objekt aus
        /// </summary>
        /// <returns></returns>
        public bool SelectObject()
        {
            return SelectObject(typeof(cadDataObjectBase));
        }

        public bool SelectObject(Type selectiontype)
        {
            return SelectObject(selectiontype, true);
        }

        /// <summary>
        /// waehlt ein Objektypus aus
        /// </summary>
        /// <param name="selectiontype"></param>
        /// <param name="clearSelection"></param>
        /// <returns></returns>
        public bool SelectObject(Type selectiontype, bool clearSelection)
        {
            // Loeschen des alten Containers
            if (clearSelection)
                InitSelection();


            // Aufrufen der Objektauswahl fuer beliebiges Glied der Konstruktion

            IC.InitSelection();
            if (IC.SelectObject(selectiontype))
            {
                // Ordnet das Objekt bei funktionellem Unterschied in die funktionellen Container ein
                bool dummy = AddSelectedObject(IC.LastSelectedObject);
                HighlightSelection();
                return true;
            }


            return false;
        }

        #endregion

        #region SelectLine

        /// <summary>
        /// procedure to select a line segment of a cadDataCurveNameLineSpecialVersion
        /// 
        /// - the selectedLine-Object is always cleared to be ready for the next function call, afterwards it can always be tested via SelectedLine.VertexList.Count
        /// </summary>
        /// <returns>true when a line is selected, false for error</returns>
        torvaRel.CommonDataNamedLine selectedLine = new CommonDataNamedLine();
        public bool SelectLineSegment()
        {
            return SelectLineSegment(true);
        }
        public bool SelectLineSegment(bool clearSelection)
        {
            // Loeschen des alten Containers
            if (clearSelection)
                InitSelection();


            // Aufrufen der Objektauswahl fuer beliebiges Glied der Konstruktion
            IC.InitSelection();
            if (IC.SelectObject(typeof(cadDataCurveNamedLineSpecialVersion)))
            {
                // Selektiere Objekt

                var curvenamedlineObj = (cadDataCurveNamedLineSpecialVersion)IC.LastSelectedObject;
                selectedLine = curvenamedlineObj.InternalLine;
              
                // Lines with more than two vertices need a second click to choose one segment; a
                // two-point line is its own segment, and shorter lines are rejected.
                if (selectedLine.VertexList.Count > 2)
                {
                    // mehr als zwei Punkte --> Zweite Selektion von einzelnem Linienteil
                    IC.DisplayText(Properties.cadMessages.setSegmentOf);
                    IC.GIC.SetDraggingFunction(CallDraggingSegmentSelect);
                    if (IC.GIC.InputCoord() == InputKind.InputCoord)
                    {
                        IFGeometricCurveVertex linepa = null;
                        IFGeometricCurveVertex linepe = null;
                        GeoPoint dragPoint = new GeoPoint(IC.GIC.selectedCoordX, IC.GIC.selectedCoordY);
                        if (SegmentSelect(selectedLine, dragPoint, out linepa, out linepe))
                        {
                            CommonDataNamedLine line = new CommonDataNamedLine();
                            line.AddPoint(linepa.X, linepa.Y, linepa.Z, linepa.Radius);
                            var vertex = line.AddPoint(linepe.X, linepe.Y, linepe.Z, linepe.Radius);

                            // The new two-point line is a fresh instance, so it is always added;
                            // only the whole parent object is handed to the function tool.
                            if (AddSelectedObject(line))
                            {
                                CurrentFunctionTool.SetData(new List<object>() { curvenamedlineObj });
                            }
                            HighlightSelection();
                            IC.GIC.RemoveDraggingFunction();
                            return true;
                        }
                    }
                    // The dragging callback must be removed on every exit path, otherwise it keeps
                    // firing on later input.
                    IC.GIC.RemoveDraggingFunction();
                }
                else if (selectedLine.VertexList.Count == 2)
                {
                    var line = selectedLine;
                    if (AddSelectedObject(line))
                    {
                        CurrentFunctionTool.SetData(new List<object>() { curvenamedlineObj });
                    }
                    HighlightSelection();
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        private void CallDraggingSegmentSelect(graphicInteractiveContext.DraggingData dragging)
        {
            IFGeometricCurveVertex linepa = null;
            IFGeometricCurveVertex linepe = null;

            torvaRel.CommonDataNamedLine line = selectedLine;

            // Draws the segment under the cursor while dragging, using the same hit test as the
            // final click.
            if (SegmentSelect(line, dragging.World, out linepa, out linepe))
            {
                // Zeichnen des Elements
                dragging.DGL.AddAdaptiveModes(false, false);
                dragging.DGL.AddBorderFillModes(true, false);
                dragging.DGL.AddHighlightColor();
                dragging.DGL.StartHighlightMode();
                dragging.DGL.AddLine2D(linepa, linepe, 0.3);
                dragging.DGL.StopHighlightMode();
            }
        }

        private bool SegmentSelect(torvaRel.CommonDataNamedLine line, GeoPoint checkpoint, out IFGeometricCurveVertex linepa, out IFGeometricCurveVertex linepe)
        {
            linepa = null;
            linepe = null;

            //Anwahl der gesuchten Teillinie aus Linienverlauf

            //Auflösung der zu untersuchenden Linie
            var extendLineElement = new IFToolClassComplexCurve(line);

            // bufferLineSegment is never assigned, so this method always returns false.
            IFToolClassComplexCurve.CurveSegment bufferLineSegment = null;


            if (bufferLineSegment != null)
            {
                if (!bufferLineSegment.IsArc())
                {
                    linepa = bufferLineSegment.IFGeometricSegmentGetStartVertex();
                    linepe = bufferLineSegment.IFGeometricSegmentGetEndVertex();
                    // Segments of 0.001 or shorter are treated as not found.
                    if ((GeoTool.Get().PointDistance(linepa, linepe) > 0.001))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
