/*
 * Supplies the Windows Forms side of line editing. Each override of baseModuleLineEdit does one of
 * three things: it docks a creation, change or tool panel into the main form's dock panel, it asks
 * for a value through a small dialog, or it forwards a query to the active creation control. The
 * static MyPanelMode chooses that control, so the Display methods that set it decide where later
 * style and height calls go. Queries swallow exceptions and fall back to null, false, zero or the
 * default mode. Interactive measuring runs in static methods and keeps its polyline, dialog and
 * context in static fields that all instances share.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GeometrieManager;
using ixderen.LineDataFunctions;
using zendaZa.ixderen.LineDataFunctions;
using lorsaTra.Basis.Linienspeicher;
using lorsaTra.Common;
using torvaRel;
using solsaBex;
using lorlaZa;
using ObreDex;
using caltaBex;
using ixderen;
using lorsaTra.easyRB;
using lorsaTra;
using lorsaTra.easyGM;
using lorsaTra.easyVL;

namespace lorsaTra.Basis
{
    public class BaseModuleLineEditUI : baseModuleLineEdit
    {
        
        /// <summary>
        /// Shared target of SetLineCreationMode, SetArcModeEnabled, SwitchLinemode and
        /// SwitchLinemodeLength. While it is null, those calls throw inside their try blocks and so
        /// do nothing.
        /// </summary>
        public static xctrlKonstruktionLinienzugAnlegenModus currentConstructionTypeControl = null;
        
        /// <summary>
        /// Static, so all instances share it. getCurrentStyleControl and
        /// getCurrentLineCreationControl read it to choose the singleton they forward to, and
        /// RemoveCreateControl sets it back to GM.
        /// </summary>
        public static BaseModuleLineEditUI.panelMode MyPanelMode = BaseModuleLineEditUI.panelMode.GM;
        
        /// <summary>
        /// Created on first use by DisplayCreateControlByConnectingPolylines and reused after that.
        /// </summary>
        private xctrlKonstruktionLinienzugAnlegen panelLineCreate;
        
        /// <summary>
        /// Set lazily to the extended panel singleton by DisplayCreateControlExtension.
        /// </summary>
        private xctrlKonstruktionLinienzugAnlegenErweitert panelLineCreateExtension;

        /// <summary>
        /// Cached reference to the start panel singleton, assigned by the line-creation Display
        /// methods.
        /// </summary>
        private xctrlKonstruktionLinienzugAnlegenStart panelLineCreateStart;
        
        /// <summary>
        /// Points picked in the current measurement. It is cleared when a measurement starts or
        /// ends, and the dragging preview reads it.
        /// </summary>
        private static GeoObjectPolyline3D MeasurePolyline = new GeoObjectPolyline3D();

        /// <summary>
        /// Last picked point, refreshed on every mouse move while at least one point exists.
        /// </summary>
        private static GeoPoint3D MeasurePA = new GeoPoint3D();
        
        /// <summary>
        /// World point of the cursor at the latest mouse move.
        /// </summary>
        private static GeoPoint3D MeasurePE = new GeoPoint3D();

        /// <summary>
        /// Control shown inside the measuring dialog. It is set and cleared together with
        /// measureDialog, so both always refer to the same dialog.
        /// </summary>
        private static MeasureControlInterface measureControl = null;
  
        private static frmDialog measureDialog = null;
		
        /// <summary>
        /// Context of the running measurement. EventCloseForm uses it to cancel the pending input
        /// when the dialog is closed.
        /// </summary>
        private static graphicInteractiveContext CurrentContext = null;

        public override void enableFromPointSequence(bool enabled)
        {
            try
            {
                // Forwards to the control that MyPanelMode selects. In Extended mode there is
                // none, so the call does nothing.
                garvotor_interface_LineCreationControl current = getCurrentLineCreationControl();
                if (current != null)
                {
                    current.IF_EnableFromPointSequence(enabled);
                }
            }
            catch { }
        }

        public override void setHeightStatus(baseModuleLineEdit.ZModeDef zMode)
        {
            try
            {
                garvotor_interface_LineCreationControl current = getCurrentLineCreationControl();
                if (current != null)
                {
                    // The helper gets the active control's height-mode accordion element and
                    // applies zMode to it.
                    AccordionControlHelper.SetHeightStatus(zMode,current.IF_GetAccordionControlElementHeightMode());
                }
            }
            catch { }
        }

        
        public override void DisplayCreateControlToCreateLine(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode, bool allowLabeling)
        {
            ixderen.baseModuleInterface._Instance.TestVisiblityOfGroup(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup);
            ((ModuleBase)ixderen.baseModuleInterface._Instance).GC.StartProgressOverlay("Control", null, null); 
            try
            {            
                panelLineCreateStart = xctrlKonstruktionLinienzugAnlegenStart._Instance;
                MyPanelMode = panelMode.GM;
                panelLineCreateStart.SetData();
                panelLineCreateStart.SetControlVisibility(useStyle, fromBackgroundLayer, allowCloseMode, true, true);
                if (useStyle)
                {
                    panelLineCreateStart.SetStyleVisibility(allowLabeling, false);
                }
                // The panel is passed as a factory lambda that returns the singleton, whereas the
                // other Display methods pass an instance directly.
                MainForm._Instance.addControlToDockPanel("Linie erstellen", false, true, true, () => { return xctrlKonstruktionLinienzugAnlegenStart._Instance; });                
            }
            catch (Exception ex)
            {
                DialogResult dlgResult = garvotorMessageBox.ShowMessage(ex.Message, "Error", null);
            }
            ((ModuleBase)ixderen.baseModuleInterface._Instance).GC.StopProgressOverlay();
        }

        
        public override void DisplayControlLineCreation(ILineCreationToolPointProvider pointaccess, ILineCreationToolModuleConnection connection = null)
        {
            // Each call builds a new quick-entry control around the given point provider and the
            // optional module connection.
            xctrlKonstruktionLinienzugSchnellerfassung xctrlKonstruktionLinienzugSchnellerfassung = new xctrlKonstruktionLinienzugSchnellerfassung(pointaccess, connection);
            MainForm._Instance.addControlToDockPanel("Linie Erstellen", false, xctrlKonstruktionLinienzugSchnellerfassung);
        }

        
        public override void DisplayCreateControlTrimFunction()
        {            
            MainForm._Instance.addControlToDockPanel("Linien-/Flächen-Überschneidung", false, xctrlBasisTrimFunction.Instance);            
        }

        
        public override void DisplayCreateControlToReplaceCircles()
        {
            MainForm._Instance.addControlToDockPanel("Kreis auflösen", false, new xctrlKonstruktionLinienzugKreisAufloesen());
        }

        
        public override void DisplayControlToSplitLinesOnDGM()
        {
            MainForm._Instance.addControlToDockPanel("Linie an DGM teilen", false, new xctrlLinienAnDGMTeilen());
        }

        
        public override void CreateCircle()
        {
            MainForm._Instance.addControlToDockPanel("Segmentierung Kreis", false, new xCtrlSegmentedCircle());
        }

        
        public override void DisplayCreateControlToCreateLineByConnectingPolylines(bool useStyle)
        {
            panelLineCreateStart = xctrlKonstruktionLinienzugAnlegenStart._Instance;
            MyPanelMode = panelMode.GM;
            panelLineCreateStart.SetData(xctrlKonstruktionLinienzugAnlegenStart.CreateMode.Linien_Sammeln);
            panelLineCreateStart.SetControlVisibility(useStyle);
            MainForm._Instance.addControlToDockPanel("Linie erstellen", false, panelLineCreateStart);            
        }

        
        public override void DisplayCreateControl(bool useStyle, bool fromBackgroundLayer)
        {
            // Defaults allowCloseMode to false.
            DisplayCreateControl(useStyle, fromBackgroundLayer, false);
        }

        
        public override void DisplayCreateControl(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode)
        {
            // Defaults HB_RoofMode to false.
            DisplayCreateControl(useStyle, fromBackgroundLayer, allowCloseMode, false);
        }

        
        public override void DisplayCreateControl(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode, bool HB_RoofMode)
        {
            // Fetched on the first call only; later calls reuse the cached start panel.
            if (panelLineCreateStart == null)
            {
                panelLineCreateStart = xctrlKonstruktionLinienzugAnlegenStart._Instance;
            }
            MyPanelMode = panelMode.GM;
            panelLineCreateStart.SetControlVisibility(useStyle, fromBackgroundLayer, allowCloseMode, false, false);
            panelLineCreateStart.SetData(xctrlKonstruktionLinienzugAnlegenStart.CreateMode.Other);
            string panelName = "Linie erstellen";
            // Roof mode changes only the dock panel title; the panel is configured the same way in
            // both cases.
            if (HB_RoofMode) { panelName = "Dach erstellen"; }
            MainForm._Instance.addControlToDockPanel(panelName, false, panelLineCreateStart);            
        }

        
        public override void DisplayCreateControlByConnectingPolylines(bool useStyle)
        {
            // Without a style, nothing is docked and MyPanelMode stays unchanged.
            if (!useStyle)
            {
                return;
            }
            if (panelLineCreate == null)
            {
                panelLineCreate = new xctrlKonstruktionLinienzugAnlegen();
            }
            MyPanelMode = panelMode.GM;
            panelLineCreate.SetControlVisibility(true, useStyle);
            MainForm._Instance.addControlToDockPanel("Linie erstellen", false, panelLineCreate);
        }

        
        public override void DisplayCreateControlExtension(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode)
        {
            if (panelLineCreateExtension == null)
            {
                panelLineCreateExtension = xctrlKonstruktionLinienzugAnlegenErweitert._Instance;
            }
            // Extended mode sends style queries to the extended panel, while
            // getCurrentLineCreationControl returns null for this mode.
            MyPanelMode = panelMode.Extended;
            panelLineCreateExtension.SetControlVisibility(useStyle, fromBackgroundLayer, allowCloseMode);
            MainForm._Instance.addControlToDockPanel("Linie erstellen", false, panelLineCreateExtension);
        }

        
        public override void RemoveCreateControl()
        {
            // The mode is reset before the panel is removed, so later style and height queries go
            // to the GM control again.
            MyPanelMode = panelMode.GM;
            MainForm._Instance.clearControlsDockPanel(false);
        }

        
        public override void DisplayChangeControl(EditLineSettings settings)
        {
            xctrlKonstruktionLinienzugAendern xctrlKonstruktionLinienzugAendern = new xctrlKonstruktionLinienzugAendern();
            xctrlKonstruktionLinienzugAendern.SetSettings(settings);
            MainForm._Instance.addControlToDockPanel("Linie ändern", false, xctrlKonstruktionLinienzugAendern);
        }

        
        public override void RemoveChangeControl()
        {
            MainForm._Instance.clearControlsDockPanel(false);
            // Clears the dock panel first, then drops the base class's edit-line callback.
            baseModuleLineEdit.RemoveEditLineCallback();
        }

        
        public override bool getRemoveOriginLines()
        {
            // Always reads the start panel singleton, whatever MyPanelMode is.
            return xctrlKonstruktionLinienzugAnlegenStart._Instance.getRemoveOriginLines();
        }

        private IStyleControl getCurrentStyleControl()
        {
            try
            {
                // Extended and Start map to their own panel singletons. GM, SupplyPipe and RB all
                // fall back to the connecting-polyline panel, and the as cast gives null if that
                // singleton does not implement IStyleControl.
                if (MyPanelMode == panelMode.Extended)
                {
                    return xctrlKonstruktionLinienzugAnlegenErweitert._Instance;
                }
                if (MyPanelMode == panelMode.Start)
                {
                    return xctrlKonstruktionLinienzugAnlegenStart._Instance;
                }
                return xctrlKonstruktionLinienzugAnlegen._Instance as IStyleControl;
            }
            catch { }
            return null;
        }

        
        public override GARVOTORStyleLine GetCurrentLineStyle()
        {
            // Stays null when no style control is available or the control throws.
            GARVOTORStyleLine result = null;
            try
            {
                IStyleControl current = getCurrentStyleControl();
                if (current != null)
                {
                    result = current.GetCurrentLineStyle();
                }
            }
            catch
            {
                result = null;                
            }
            return result;
        }


        public override GARVOTORStyleSurface GetCurrentSurfaceStyle()
        {
            GARVOTORStyleSurface result = null;
            try
            {
                IStyleControl current = getCurrentStyleControl();
                if (current != null)
                {
                    result = current.GetCurrentSurfaceStyle();
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }


        public override bool GetCurrentLabelingFlag()
        {
            // False is the fallback both for a missing control and for an exception.
            bool result = false;
            try
            {
                IStyleControl current = getCurrentStyleControl();
                if (current != null)
                {
                    result = current.GetCurrentLabelingFlag();
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public override void SetLineCreationMode(baseModuleLineEdit.CreationMode mode)
        {
            try
            {
                currentConstructionTypeControl.SetMode(mode);
            }
            catch { }
        }

        
        public override void SetArcModeEnabled(bool enabled)
        {
            try
            { 
                currentConstructionTypeControl.SetArcModeEnabled(enabled); 
            } 
            catch { }
        }

        
        public override void SetLinemodeLength(int mode)
        {
            // Defers only to the base implementation. Unlike SwitchLinemodeLength, it does not
            // notify the construction type control.
            base.SetLinemodeLength(mode);
        }

        
        public override double getDefaultDepth()
        {
            // The default depth always comes from the supply pipe singleton, whatever the panel
            // mode is.
            return xctrlNewSupplyPipe._Instance.getDefaultDepth();
        }

        private garvotor_interface_LineCreationControl getCurrentLineCreationControl()
        {
            try
            {
                garvotor_interface_LineCreationControl result = null;
                // Extended has no case and yields null, which callers treat as no active control.
                switch (MyPanelMode)
                {
                    case panelMode.GM:
                        {                            
                            result = xctrlEasyGMObjektErstellenNeu._Instance;
                            break;
                        }
                    case panelMode.Start:
                        {                            
                            result = xctrlKonstruktionLinienzugAnlegenStart._Instance;
                            break;
                        }
                    case panelMode.SupplyPipe:
                        {
                            result = xctrlNewSupplyPipe._Instance as garvotor_interface_LineCreationControl;
                            break;
                        }
                    case panelMode.RB:
                        {
                            result = xctrlDachlinienErstellen._Instance;
                            break;
                        }
                }
                return result;
            }
            catch { }
            return null;
        }


        public override double GetFixLineHeight()
        {
            double result = 0;
            try
            {
                // UseHeightMode comes from the base class. If it is off, or no control is active,
                // the fixed height is 0.
                if (UseHeightMode)
                {
                    garvotor_interface_LineCreationControl current = getCurrentLineCreationControl();
                    if (current != null)
                    {
                        result = current.IF_GetLineHeight();
                    }
                }
            }
            catch { }
            return result;
        }


        public override baseModuleLineEdit.ZModeDef getCurrentHeightMode()
        {
            // The zero value of ZModeDef is returned when no control is active or the control
            // throws.
            baseModuleLineEdit.ZModeDef result = default(baseModuleLineEdit.ZModeDef);
            try
            {
                garvotor_interface_LineCreationControl current = getCurrentLineCreationControl();
                if (current != null)
                {
                    result = current.IF_GetCurrentHeightMode();
                }
            }
            catch { }
            return result;
        }


        public override void ResetZModeDialog()
        {
            // A literal 0 converts implicitly to the enum, so this sets the dialog mode to the
            // zero value of ZModeDef.
            xctrlHeightMode.ZModeDialog = 0;
        }


        public override ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef InputHeight(bool freeInput, ref double newZValue, double xcoord = 0d, double ycoord = 0d, bool isEditMode = false)
        {
            // With free input, the height-mode dialog opens at the given coordinates. Otherwise
            // the active control's mode is returned and newZValue is left unchanged.
            if (freeInput)
            {
                HeightModeControl heightModeControl = new HeightModeControl();
                baseModuleLineEdit.ZModeDef result = heightModeControl.showHeightModeDialog(xcoord, ycoord, isEditMode, ref newZValue);
                // Only ByInput is kept in xctrlHeightMode.ZModeDialog after the dialog; any other
                // choice is reset to 0. The entered value is stored in dialogInputValue in every
                // case.
                if (xctrlHeightMode.ZModeDialog != baseModuleLineEdit.ZModeDef.ByInput)
                {
                    xctrlHeightMode.ZModeDialog = 0;
                }
                xctrlHeightMode.dialogInputValue = newZValue;
                return result;
            }
            return getCurrentHeightMode();
        }

        public override bool InputLengthOrRadius(string lengthOrRadius, bool freeInput, ref double newZValue)
        {
            // The title is the passed word followed by eingeben, for example Radius eingeben, and
            // the dialog opens at the cursor.
            garvotorInputValue garvotorInputValue = new garvotorInputValue(lengthOrRadius + " eingeben", Cursor.Position.X, Cursor.Position.Y);
            // With freeInput the field starts empty; otherwise it is prefilled with the current
            // value.
            if (!freeInput)
            {
                garvotorInputValue.SetValue(newZValue);
            }
            garvotorInputValue.ShowDialog();
            // newZValue is overwritten with the dialog value before the cancel check, so it
            // changes even when the method returns false.
            newZValue = garvotorInputValue.GetValue();
            if (garvotorInputValue.IsCanceled())
            {
                return false;
            }
            return true;
        }

        public override bool InputCutOffset(ref double newZValue, bool freeInput = false)
        {
            // The cursor coordinates are widened to double here, and the other overload truncates
            // them back to int.
            return InputCutOffset(ref newZValue, (double)Cursor.Position.X, (double)Cursor.Position.Y, freeInput);
        }

        public override bool InputCutOffset(ref double newZValue, double xcoord, double ycoord, bool freeInput = false)
        {
            garvotorInputValue garvotorInputValue = new garvotorInputValue("Schnittoffset eingeben", (int)xcoord, (int)ycoord);
            if (!freeInput)
            {
                garvotorInputValue.SetValue(newZValue);
            }
            garvotorInputValue.ShowDialog();
            newZValue = garvotorInputValue.GetValue();
            if (garvotorInputValue.IsCanceled())
            {
                return false;
            }
            return true;
        }
       
        public override void SetFixHeight()
        {
            // A running start panel takes priority: it gets the focus and the method stops. Only
            // otherwise does the easyGM control's fixed-height field get the focus, and if neither
            // case applies nothing happens.
            if (xctrlKonstruktionLinienzugAnlegenStart.isRunning)
            {
                xctrlKonstruktionLinienzugAnlegenStart._Instance.hoehenControl.setFocusOnFixHeightInputField();
                return;
            }
            if (xctrlKonstruktionLinienzugAnlegenModus.createMode == xctrlKonstruktionLinienzugAnlegenModus.mode.easyGM || xctrlEasyGMObjektErstellenNeu.drawObjectActive)
            {
                xctrlEasyGMObjektErstellenNeu._Instance.xctrlHeightMode1.setFocusOnFixHeightInputField();
            }
        }

        public override double InputHeightAtConnectingPoints(double height1, double height2)
        {
            double result = 0;
            garvotorInputHeightAtConnectingPoints h = new garvotorInputHeightAtConnectingPoints("Höhen eingeben", Cursor.Position.X, Cursor.Position.Y);
            h.SetValues(height1, height2);
            h.ShowDialog();
            // GetValue returns a single value rather than one per height. Cancelling returns 0,
            // whatever the dialog holds.
            result = h.GetValue();
            if (h.IsCanceled())
            {
                return 0;
            }
            return result;
        }

        
        public override void ShowChangeHeightModeDialog()
        {
            System.Windows.Forms.Form changeDlg = new xFrmSetMovedVertexHeight();
            // The manual start position is what makes Windows Forms honour the Location set below.
            // The dialog then opens modally at the mouse position of the current dragging
            // connection.
            changeDlg.StartPosition = FormStartPosition.Manual;            
            double x = GIC.CurrentDraggingConnection.Mouse.X;
            double y = GIC.CurrentDraggingConnection.Mouse.Y;
            changeDlg.Location = new System.Drawing.Point((int)x, (int)y);
            changeDlg.ShowDialog();
        }
       
        
        public static void MeasureFunctionMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            // Before the first pick nothing is drawn, and the display list is left as it was.
            if (MeasurePolyline.PL.Count > 0)
            {
                MeasurePA.set3D(MeasurePolyline.PL[MeasurePolyline.PL.Count - 1]);
                MeasurePE.set3D(dragging.World);
                // Clearing first keeps only the current preview: the picked polyline in red at
                // width 2, plus a magenta rubber band from the last pick to the cursor. For
                // example, after picks A and B, moving to C shows A–B in red and B–C in magenta.
                dragging.DGL.Clear();
                dragging.DGL.AddAdaptiveModesOn();
                dragging.DGL.AddBorderFillModes(true, false);
                dragging.DGL.AddColorDef(Color.Red);
                dragging.DGL.AddLineWidth(2.0);
                dragging.DGL.AddPolyline2D(MeasurePolyline.Create2DPolyline());
                dragging.DGL.AddColorDef(Color.Magenta);
                dragging.DGL.AddLine2D(MeasurePA, dragging.World);
                dragging.DGL.AddAdaptiveModesOff();
            }
        }

        public static void EventCloseForm()
        {
            // InteractiveMeasure registers this as the dialog's close event. It depends on
            // CurrentContext having been set before the dialog opened.
            BaseModuleLineEditUI.CurrentContext.CancelCurrentInput();
        }

        
        public override void CallMeasureFunctionControl(graphicInteractiveContext GC)
        {
            // The profile flag defaults to false.
            CallMeasureFunctionControl(GC, false);
        }

        
        public override void CallMeasureFunctionControl(graphicInteractiveContext GC, bool isProfile)
        {
            // Runs the static measurement without an owner form.
            InteractiveMeasure(GC, isProfile, null);
        }

        
        public static void InteractiveMeasure(graphicInteractiveContext GC)
        {
            InteractiveMeasure(GC, false, null);
        }

        
        public static void InteractiveMeasure(graphicInteractiveContext GC, bool isProfile, System.Windows.Forms.Form owner = null)
        {
            BaseModuleLineEditUI.CurrentContext = GC;  //wichtig, Wert muss gesetzt sein bevor ein Dialog aufgeht.
            // Um von einem xFrm_PointInfo zB mehrfach vermessen aufrufen zu können, diese Abfrage
            if (BaseModuleLineEditUI.measureDialog != null)
            {
                // A dialog left open by an earlier call is closed first. The finally clears both
                // statics even if Close throws, so a new dialog can always be created.
                try
                {
                    BaseModuleLineEditUI.measureDialog.Close();
                }
                catch { }
                finally
                {
                    BaseModuleLineEditUI.measureControl = null;
                    BaseModuleLineEditUI.measureDialog = null;
                }
            }
            // Profile measuring uses the smaller distance control, and the same flag is passed to
            // every SetData call.
            if (isProfile)
            {
                BaseModuleLineEditUI.measureControl = new xctrlMessenDistanceSmall();                
            }
            else
            {
                BaseModuleLineEditUI.measureControl = new xctrlMessenDistance();
            }

            // Any measure control must also derive from XtraUserControl, because the interface
            // reference is cast to it here.
            BaseModuleLineEditUI.measureDialog = new frmDialog("Vermessung", true, true, (DevExpress.XtraEditors.XtraUserControl)BaseModuleLineEditUI.measureControl);   
                BaseModuleLineEditUI.measureDialog.SetCloseFormEvent(EventCloseForm);
    
            // Show is modeless, so the pick loop below runs while the dialog stays open.
            BaseModuleLineEditUI.measureDialog.Show(owner);
            // Selection is limited to InterfacePointBase objects. During input, every mouse move
            // draws the preview through MeasureFunctionMouseMove.
            GC.InitSelectionByType();
            GC.AddSelectionByType( typeof(InterfacePointBase) );
            GC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(MeasureFunctionMouseMove));
            // Starts from an empty polyline so that points from an earlier measurement are not
            // carried over.
            BaseModuleLineEditUI.MeasurePolyline.Clear();
            while (true)
            {
                if (BaseModuleLineEditUI.MeasurePolyline.PL.Count == 0)
                {
                    GC.DisplayText("");
                    GC.DisplayText("(MEAM)Punkte picken oder");
                }
                else
                {
                    GC.DisplayText("Nächsten Punkt");
                }
                InputKind resultKind = GC.InputCoordAndSelect();
                // Both plain coordinates and special events count as a pick. After each pick, the
                // whole polyline is sent to the control.
                if (resultKind == InputKind.InputSpecialEvent || resultKind == InputKind.InputCoord)
                {
                    GeoPoint3D nextPick = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                    BaseModuleLineEditUI.MeasurePolyline.PL.Add(nextPick);
                    if (BaseModuleLineEditUI.measureControl != null)
                    {
                        BaseModuleLineEditUI.measureControl.SetData(BaseModuleLineEditUI.MeasurePolyline, isProfile);
                    }
                }
                else
                {
                    // Any other input ends the current measurement. With no points it leaves the
                    // loop; with points it clears them and, unless the user cancelled, waits for a
                    // new first point. For example, after picks A and B, one non-cancel end clears
                    // them, and a second end with no points exits.
                    if (BaseModuleLineEditUI.MeasurePolyline.PL.Count <= 0)
                    {
                        break;
                    }
                    BaseModuleLineEditUI.MeasurePolyline.Clear();
                    if (BaseModuleLineEditUI.measureControl != null)
                    {
                        BaseModuleLineEditUI.measureControl.SetData(BaseModuleLineEditUI.MeasurePolyline, isProfile);
                    }
                    // Beenden mit Escape dann nur einmal, nicht immer wieder neu starten:
                    if(GC.IsCancelledByUser())
                     break;
                }
            }
            try
            {
                // Cleanup mirrors the start: the dialog is closed if it still exists, both statics
                // are set to null, and then the context is closed.
                BaseModuleLineEditUI.measureDialog?.Close();
            }
            catch { }
            finally
            {
                BaseModuleLineEditUI.measureControl = null;
                BaseModuleLineEditUI.measureDialog = null;
            }
            GC.CloseContext();
        }

        
        public override void SwitchLinemode()
        {
            try
            {
                // Exceptions, including the one from a null currentConstructionTypeControl, are
                // swallowed.
                currentConstructionTypeControl.SwitchLinemode();
            }
            catch { }
        }

        
        public override void SwitchLinemodeLength()
        {
            // The base state is switched before the construction type control is told, and a
            // failure in the control does not undo the base switch.
            base.SwitchLinemodeLength();
            try
            { 
                currentConstructionTypeControl.SwitchLinemodeLength(); 
            } catch { }
        }



        /// <summary>
        /// Aktueller Paneltype
        /// </summary>
        public enum panelMode
        {
            /// <summary>
            /// Implicit values start at 0 with GM, so GM is the zero value of this enum. Appending
            /// new members keeps the numbers of the existing ones.
            /// </summary>
            GM,
            Extended,
            Start,
            SupplyPipe,          // zusätzliche Panelmodes dürfen nur hierhingehängt werden!
            RB
        }


        /// <summary>
        /// Interface für CallMeasureFunctionControl.
        /// </summary>
        public interface MeasureControlInterface
        {
            /// <summary>
            /// Receives the whole polyline after every pick, and an empty one when a measurement is
            /// cleared.
            /// </summary>
            void SetData(GeoObjectPolyline3D polyline, bool isProfile);
        }
    }
}
