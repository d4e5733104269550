/*
 * Runs the interactive steps of line editing on a shared graphic context: picking a line or a
 * vertex, building a new line from picked points, and redrawing and firing the edit callback after
 * a change. SelectLine and CreateNewLineLocalDirect open a context in GIC and close it again.
 * SelectVertex opens none and works on whatever GIC holds. A line counts as a project line only
 * when it sits in a group of the master project's line source. The enums and delegate types for
 * length, height, direction and creation modes are declared alongside.
 */
using System;
using lorlaZa;
using torvaRel;
using System.Collections.Generic;
using solsaBex;
using GeometrieManager;
using dalnoRix;
using System.ComponentModel;
using dalbetia;
using fennoNor;

namespace ixderen.LineDataFunctions
{
    public partial class baseModuleLineEdit
    {
        #region selection functions
        public bool SelectLine(string displayText = "Bitte die Linie auswählen!", bool onlyLinesourceAllowed = true)
        {
            //Einzeichnungen von Temporären Linien ohne den Dateninhalt zu verändern
            bool KeepDrawingLocal = this.KeepDrawingTGLMode;
            // The saved flag is passed negated to the new context, and the flag is reset so that
            // it affects only this one selection.
            KeepDrawingTGLMode = false;

            GIC = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!KeepDrawingLocal);
            GIC.DisplayText(displayText);
            GIC.AddSelectionByType(typeof(torvaRel.CommonDataNamedLine));
            // Both named lines and complex CAD curves can be picked; a curve is later unwrapped to
            // the line inside it.
            GIC.AddSelectionByType(typeof(solsaBex.garvotor_interface_CAD_complexCurve));
            if (onlyLinesourceAllowed)
                GIC.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(this.CheckObjectSelection));
            if (GIC.SelectObject() == InputKind.InputSelect)
            {
                if (GIC.SelectedObject is torvaRel.CommonDataNamedLine)
                    CurrentLine = (CommonDataNamedLine)GIC.SelectedObject;
                else if (GIC.SelectedObject is solsaBex.garvotor_interface_CAD_complexCurve)
                {
                    // The curve itself is kept in LastSelectedLine, while CurrentLine gets the
                    // internal line it returns, so editing acts on that inner line.
                    LastSelectedLine = GIC.SelectedObject as garvotor_interface_CAD_complexCurve;
                    CurrentLine = (CommonDataNamedLine)(object)((garvotor_interface_CAD_complexCurve)GIC.SelectedObject).IF_GetInternalLine();
                }

                GIC.DisplayText("Linie ausgewählt!");
                GIC.CloseContextOnly();
                return true;
            }
            GIC.CloseContextOnly();
            return false;
        }
        /// <summary>
        /// Accepts only named lines that are found in the project line source. It returns false for
        /// any object that is not a CommonDataNamedLine, complex curves included.
        /// </summary>
        public bool CheckObjectSelection(object connectedObject)
        {
            if (connectedObject is torvaRel.CommonDataNamedLine)
            {
                if (IsLinesourceLine((CommonDataNamedLine)connectedObject))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// CurrentVertex is cleared first, and CallDraggingSelectVertex is set to run while the
        /// mouse moves. Only an accepted coordinate input keeps the vertex, stores it via
        /// SaveLastVertexData and returns true. Any other input result leaves CurrentVertex null
        /// and returns false.
        /// </summary>
        public bool SelectVertex(string message, bool selectEndpoint)
        {
            bool completed = false;
            SelectEndPointMode = selectEndpoint;
            CurrentVertex = null;
            GIC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(CallDraggingSelectVertex));
            GIC.DisplayText(message);
            if (GIC.InputCoord(false) == InputKind.InputCoord)
            {
                SaveLastVertexData();
                completed = true;
            }
            else
                CurrentVertex = null;
            return completed;
        }
        #endregion
        #region project functions
        /// <summary>
        /// Searches linearly over every group and every line of the master project's line source,
        /// comparing with ==. It returns on the first match, so the cost grows with the total line
        /// count.
        /// </summary>
        public static bool IsLinesourceLine(CommonDataNamedLine selectedLine)
        {
            foreach (CommonDataLineGroupInternal linegroup in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                foreach (CommonDataNamedLine namedLine in linegroup.LineList)
                {
                    if (namedLine == selectedLine)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds a fresh list on each call, so adding to or removing from it leaves the groups
        /// untouched, but the line objects in it are the ones the groups hold.
        /// </summary>
        public System.Collections.Generic.List<torvaRel.CommonDataNamedLine> GetAllLines()
        {
            System.Collections.Generic.List<torvaRel.CommonDataNamedLine> allLines = new System.Collections.Generic.List<torvaRel.CommonDataNamedLine>();
            foreach (CommonDataLineGroupInternal linegroup in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                allLines.AddRange(linegroup.LineList);
            }
            return allLines;
        }
        #endregion
        #region global functions

        /// <summary>
        /// Moving is allowed unless the option reads "nein". If reading the option throws, the
        /// empty catch keeps the default true.
        /// </summary>
        public bool IsVertexChangeAllowed()
        {
            bool change = true;
            try
            {
                if (ixderen.baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed == InterfaceOptionsGlobal.YesNoDef.nein)
                    change = false;
            }
            catch { }
            return change;
        }
        #endregion
        #region redraw functions
        public void CallRedraw()
        {
            CallRedraw(false);
        }
        /// <summary>
        /// Redraws in a fixed order: the current line, then its draw buffer if it has one, then the
        /// buffer of a secondary object the editor was opened from, then the project's buffered
        /// nodes, and the CAD module only when asked. The line and secondary-object steps are
        /// skipped when those are null.
        /// </summary>
        public void CallRedraw(bool redrawCADModule)
        {
            if (CurrentLine != null)
            {
                CurrentLine.Redraw();
                if (CurrentLine is lorlaZa.garvotor_interface_bufferedDrawable)
                {
                    ((garvotor_interface_bufferedDrawable)CurrentLine).GetDrawDataBuffer().Redraw();
                }
            }
            //falls Liniendarstellung von einem Secondary-Objekt aus geöffnet wurde
            if (CurrentRedrawObject != null)
            {
                CurrentRedrawObject.GetDrawDataBuffer().Redraw();
            }
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            if (redrawCADModule)
            {
                InterfaceModuleCAD.Instance.IF_Redraw();
            }
        }
        public void CallRefreshWithCallback(bool useTempMode)
        {
            CallRefreshWithCallback(useTempMode, false);
        }
        /// <summary>
        /// The notification goes out first. The edit callback fires once either way: before the
        /// redraw when useTempMode is false, or after it inside CallClosingRefreshWithCallback when
        /// it is true. A set highlight object is highlighted again after temporary and dragging
        /// data are cleared.
        /// </summary>
        public void CallRefreshWithCallback(bool useTempMode, bool redrawCADModule)
        {
            bool reference = NotificationBaseClass.CallStandardNotification(CurrentLine);

            if (!useTempMode)
                FireEditLineCallback();

            CallClosingRefreshWithCallback(useTempMode, redrawCADModule);

            if (CurrentHighlightObject != null)
            {
                ixderen.baseModuleInterface._Instance.GC.MainDataSource.ClearTempAndDraggingData();
                ixderen.baseModuleInterface._Instance.GC.HighlightObject(CurrentHighlightObject, true, false, true);
            }
        }
        void CallClosingRefreshWithCallback(bool useTempMode)
        {
            CallClosingRefreshWithCallback(useTempMode, false);
        }
        void CallClosingRefreshWithCallback(bool useTempMode, bool redrawCADModule)
        {
            CallRedraw(redrawCADModule);

            if (useTempMode)
                FireEditLineCallback();
        }
        #endregion

        /// <summary>
        /// Builds a line by repeated picking: a named point is added with AddNamedPoint and an
        /// InterfacePointBase with AddNewPoint, while other objects add nothing. Because the
        /// context comes from CreateInteractiveContextWithException, a cancel arrives as
        /// InputFunctionCancelledException. That exception is caught, so the method still reaches
        /// the vertex check and closes the context.
        /// </summary>
        public bool CreateNewLineLocalDirect()
        {
            bool created = false;
            Init();
            GIC = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContextWithException();
            GIC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingMouseMove));
            GIC.SetKeyEventDelegate(new graphicInteractiveContext.CallOnKeyEventDelegate(this.CallOnKeyEvent));
            CurrentLine = new CommonDataNamedLine();
            GIC.DisplayText("Neue Linie definieren");
            // Without an explicit type, only named points are offered for picking;
            // UseSelectionLayer narrows the pick further when set.
            if (null != this.UseSelectionType)
            {
                GIC.AddSelectionByType(this.UseSelectionType);
            }
            else
            {
                GIC.AddSelectionByType(typeof(CommonDataNamedPoint));
            }
            if (this.UseSelectionLayer != null)
            {
                GIC.UseSelectionByLayer(this.UseSelectionLayer);
            }
            try
            {
                while (GIC.SelectObject() == InputKind.InputSelect)
                {
                    if (GIC.SelectedObject is torvaRel.CommonDataNamedPoint)
                    {
                        torvaRel.CommonDataNamedPoint point = (torvaRel.CommonDataNamedPoint)GIC.SelectedObject;
                        CommonDataLineVertex vertex = CurrentLine.AddNamedPoint(point);
                    }
                    else if (GIC.SelectedObject is solsaBex.InterfacePointBase)
                    {
                        solsaBex.InterfacePointBase point = (solsaBex.InterfacePointBase)GIC.SelectedObject;
                        CommonDataLineVertex vertex = CurrentLine.AddNewPoint(point);
                    }
                    GIC.DisplayText("Nächste Linie auswählen");
                }
            }
            catch (InputFunctionCancelledException)
            {
                CallRedraw();
            }
            // A line needs at least two vertices. Two picks give a Count of 2 and true; a single
            // pick gives 1 and false, although CurrentLine keeps that one vertex.
            if (CurrentLine.VertexList.Count > 1)
                created = true;

            ClearSelectionData();
            GIC.CloseContext();
            return created;
        }

        #region dach

        [TypeConverter(typeof(SelroRo))]
        public enum LineLengthMode
        {
            [Description(" Die Länge wird frei in der Grafik ausgewählt")]
            Free,
            [Description(" Die Länge wird über einen fest eingegebenen Wert gesetzt")]
            Value,
            [Description(" Beide Seiten der Linie bis zur Traufelinie des Daches verlängern (Rohbau-Modul)")]
            ExtendBothSitesToRoof,
            [Description(" Nur eine Seite der Linie bis zur Traufelinie des Daches verlängern (Rohbau-Modul)")]
            ExtendOneSiteToRoof
        }

        [TypeConverter(typeof(SelroRo))]
        public enum ZModeDef
        {
            [Description("Null")]
            IsNull,
            [Description("durch Eingabe")]
            IsFix,
            [Description("über Punkte")]
            ByInput,
            [Description("durch Textwahl")]
            ByText,
            [Description("aus Horizont")]
            ByHorizon,
            [Description("Interpolation der Nachbarpunkte")]
            ByNeighborpoints,
            [Description("aus Pseudo-DGM")]
            ByPseudoHorizon,
            allNodesSameHeight,
            // Height modes of the roof lines of easyRB, named by 012.
            RB_Dachlinien_individuell,
            _RelativOberkante,
            _Absolut,
            // Height modes whose accordion header icon 012 picks.
            sectionHeights,
            map3dFile
        }
        /// <summary>
        /// Takes the current line and a 2D point and returns a 3D point.
        /// </summary>
        public delegate GeoPoint3D Delegate_GetNearbyCutPointOnRBDachline(CommonDataNamedLine currentLine, GeoPoint nextPoint);
        public delegate void Delegate_DrawRBDachlines();
        #endregion

        public enum CreationMode
        {
            /// <summary>
            /// The numeric values are set explicitly, so reordering the members leaves each value
            /// unchanged.
            /// </summary>
            Line = 0,
            Arc3 = 1,
            Arc2 = 2,
            Segment = 3
        }
        public enum VertexChangeHeightMode
        {
            [Description("Höhe beibehalten")]
            Keep,
            [Description("Höhe vom Punkt übernehmen")]
            FromPoint,
            [Description("Punktverlinkung aufbauen")]
            Link
        }
        [TypeConverter(typeof(SelroRo))]
        public enum LineDirectionMode
        {
            [Description("frei")]
            Free,
            [Description("tangential")]
            Tangential,
            [Description("orthogonal")]
            Orthogonal,
            [Description("orthogonal fortsetzen")]
            OrthogonalConnect
        }
        public delegate void EditLineObjectCallback(CommonDataNamedLine line);
        public delegate void EditLineEndFunctionCallback();

        public enum UserDrawModeDef
        {
            Normal,
            SubCurveSelect,
            FromLayer
        }
    }
}
