/*
 * A grip-based editing tool built on graphicInteractiveGripTool: a selection step fills the
 * inherited selectedObjectList, and an editing step then works on that list. The selection comes
 * from PerformSelectionOnly, which adds one object per call, or from SetSelectedObject(s), which
 * replaces the list. PerformGripOnly then loads grip points and runs an interactive loop of
 * picking a grip point and giving its new position. PerformEditHullcurve hands editing to the
 * first selected object instead. _EditMode decides which interface type may be picked, which
 * openings are refused, and whether extra per-object calculation runs after each grip change.
 */
using GeometrieManager;
using ixderen.LineDataFunctions;
using solsaBex;
using solvino;
using lorlaZa;
using isl_messageBuilding;
using gardeZo;
using caltaBex;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Linq;
using static lorlaZa.graphicInteractiveContext;
using static lorlaZa.graphicInteractiveGripTool;
using static System.Windows.Forms.AxHost;

namespace evneVio
{
    public class HB_EditTool : graphicInteractiveGripTool
    {
        /// <summary>
        /// Selects one of three behaviours: the type filter in PerformSelectionOnly, the opening
        /// check for SizeEdit and LineEdit, and the GripEdit-only recalculation in
        /// CalculateAndDrawHBData.
        /// </summary>
        public EditMode _EditMode;

        /// <summary>
        /// Changed asks for a redraw of all grip objects; the redraw itself runs through
        /// CallRedrawByObject.
        /// </summary>
        private static class CurrentGeoContainerList
        {
            public static bool Changed;
        }

        /// <summary>
        /// Prompt text number id. The table of these texts is not part of the project, so the
        /// prompt stays empty.
        /// </summary>
        private static string LS(int id)
        {
            return string.Empty;
        }

        public HB_EditTool()
            : base()
        {
        }

        //Selection only - and add to list
        public bool PerformSelectionOnly()
        {
            // Stays false unless a new object is actually added, so ending the pick with anything
            // other than a selection returns false.
            bool ok = false;
            GC.DisplayText("");
            GC.DisplayText(LS(20737));
            // The filter is reset before exactly one interface type is added; a mode outside the
            // three listed adds no type at all.
            GC.InitSelection();

            if (_EditMode == EditMode.GripEdit)
            {
                GC.AddSelectionByType(typeof(HB_interface_editGrip));
            }
            else if (_EditMode == EditMode.SizeEdit)
            {
                GC.AddSelectionByType(typeof(HB_interface_editSize));
            }
            else if (_EditMode == EditMode.LineEdit)
            {
                GC.AddSelectionByType(typeof(HB_interface_editHullcurve));
            }

            // Each rejected or already listed pick prompts again, and the first accepted new pick
            // breaks out. So at most one object is added per call.
            while (GC.SelectObject() == InputKind.InputSelect)
            {
                bool selectionOk = true;

                if (GC.SelectedObject is HB_GeoWand)
                {
                    HB_GeoWand geoWand = (HB_GeoWand)GC.SelectedObject;
                    // Walls tied to a floor offset are refused in every edit mode, with an error
                    // message shown before the next pick.
                    if (geoWand.IsFloorOffsetWall())
                    {
                        Fachkonzept._Instance.OpenErrorMessage(isl_messageBuilding.baseModuleMsgConstructor._Instance.buildLocalizedMessage(messagesIDs.MID_WallCanNotBeChangedByItsLinkToCoverData));
                        selectionOk = false;
                    }
                }
                else if (GC.SelectedObject is HB_GeoDurchbruch)
                {
                    // Openings are refused only in size and line editing, and only when
                    // _VerticalHullcurveMode is set. In GripEdit they always pass.
                    if (_EditMode == EditMode.SizeEdit || _EditMode == EditMode.LineEdit)
                    {
                        HB_GeoDurchbruch geoOpening = (HB_GeoDurchbruch)GC.SelectedObject;
                        if (geoOpening._VerticalHullcurveMode)
                        {
                            Fachkonzept._Instance.OpenErrorMessage(isl_messageBuilding.baseModuleMsgConstructor._Instance.buildLocalizedMessage(messagesIDs.MID_HB_OpeningSizeCanNotBeModified));
                            selectionOk = false;
                        }
                    }
                }

                // The Contains check keeps the list free of duplicates. A duplicate pick does not
                // end the loop; the user is simply prompted again.
                if (selectionOk)
                    if (!selectedObjectList.Contains(GC.SelectedObject))
                    {
                        selectedObjectList.Add((garvotor_interface_grip)GC.SelectedObject);
                        ok = true;
                        break;
                    }
            }
            return ok;
        }

        //Select and de/mark a grip point - move grip points
        public void SetSelectedObject(garvotor_interface_grip gripObject)
        {
            // Wraps the single object in a new one-element list, so both setters replace the whole
            // selection the same way.
            List<garvotor_interface_grip> tempSelectedObjectList = new List<garvotor_interface_grip>() { gripObject };
            SetSelectedObjects(tempSelectedObjectList);
        }

        public void SetSelectedObjects(List<garvotor_interface_grip> objectList)
        {
            // Only the reference is stored, so later changes the caller makes to its list also
            // change the tool's selection.
            selectedObjectList = objectList;
        }

        public bool PerformGripOnly()
        {
            // An empty selection returns false before any grip data is loaded. Callers must
            // therefore select first.
            if (selectedObjectList.Count < 1)
                return (false);

            // Called with true once here, and with false after every finished or cancelled move
            // further down.
            LoadAndCalculateInternalData(true);

            if (UsedGripPointCount > 0)
            {
                CallDrawGrippointData();

                currentFunction = CurrentFunctionDef.ChangeObjectByGrip;

                // Each pass picks one grip point and then its target. The loop repeats until
                // CancelComplete is set or an unhandled input breaks out.
                do
                {
                    GC.DisplayText(LS(20738));
                    GC.InitSelection();
                    GC.AddSelectionByType(typeof(GripPoint));
                    GC.SelectWithTemporaryGrafic(); // -> selection of a grippoint -> selected grippoint represents a 3D point but grip is moved in 2D

                    InputKind Input = GC.SelectObject();
                    if (Input == InputKind.InputSelect)
                    {
                        CurrentGripPoint = (GripPoint)GC.SelectedObject;
                        // The old coordinates are kept so that a cancelled move can put the point
                        // back when CancelWithRestoreData is set.
                        double oldX = CurrentGripPoint.X;
                        double oldY = CurrentGripPoint.Y;

                        GC.InitSelection();
                        // When GetMoveSelectionType returns null, no type is added to the filter
                        // for the target input.
                        if (GetMoveSelectionType() != null)
                        {
                            GC.AddSelectionByType(GetMoveSelectionType());
                        }

                        // The drag callback is registered before the target input and removed
                        // again in both handled outcomes below.
                        GC.SetDraggingFunction(this.CallDraggingGripPointMouseMove); // if coord is altered -> using a detect function to recalc some data
                        GC.DisplayText(LS(20739));
                        GC.ResetSelectWithTemporaryGrafic();
                        GC.SetPerformSelectionWithSubObjects();
                        // Reset first, so that an input mode that is neither free nor selection
                        // leaves InputNothing and reaches the final else, which ends the loop.
                        Input = InputKind.InputNothing;
                        if (currentInputMode == CurrentInputModeDef.InputModeFree)
                        {
                            Input = GC.InputCoordAndSelect();
                        }
                        else if (currentInputMode == CurrentInputModeDef.InputModeSelection)
                        {
                            Input = GC.InputCoord(false);
                        }

                        // On cancel the point is restored if wanted. Then changing, cancelling and
                        // closing run in that order, and the grip data is reloaded and redrawn so
                        // the next pass starts from current data.
                        if (Input == InputKind.InputCanceled || Input == InputKind.InputCanceled)
                        {
                            GC.RemoveDraggingFunction(); // draging function not needed any more

                            if (CancelWithRestoreData == true)
                            {
                                CurrentGripPoint.xcoord = oldX;
                                CurrentGripPoint.ycoord = oldY;
                            }

                            PerformGripChanging();
                            PerformGripCancel();
                            PerformGripClosing();

                            LoadAndCalculateInternalData(false);
                            currentFunction = CurrentFunctionDef.ChangeObjectByGrip;
                            CalculateAndDrawHBData();

                            CallDrawGrippointData();
                        }
                        else if (Input == InputKind.InputCoord || Input == InputKind.InputSelect)
                        {
                            GC.RemoveDraggingFunction(); // draging function not needed any more

                            // The flag is set before the redraw call, so the redraw covers all
                            // grip objects and not just the first one's original object.
                            CurrentGeoContainerList.Changed = true; // force redraw for all gripObjects
                            projectManagermentInterface._Instance.CurrentMasterProject.CallRedrawByObject(gripObjectList[0].originalObject);

                            LoadAndCalculateInternalData(false);
                            currentFunction = CurrentFunctionDef.ChangeObjectByGrip;
                            CalculateAndDrawHBData();

                            CallDrawGrippointData();
                        }
                        else
                        {
                            // Any other target input leaves the loop without calling the grip
                            // cancel or closing steps.
                            break;
                        }
                    }
                    else if (Input == InputKind.InputNothing || Input == InputKind.InputCanceled) // break input with right
                    {
                        PerformGripCancel();
                        break;
                    }
                } while (CancelComplete == false); // repeat process until canceld
            }
            else
            {
                GC.DisplayText(LS(20740));
            }
            // Returned on both paths, including the one where no grip points were found.
            return HasDataChanged;
        }

        private void CalculateAndDrawHBData()
        {
            if (_EditMode == EditMode.GripEdit)
            {
                // refreshAll runs inside the loop, so it runs once for each selected object after
                // that object's PerformLastCalculation.
                for (int i = 0; i < selectedObjectList.Count; i++)
                {
                    ((HB_interface_editGrip)selectedObjectList[i]).PerformLastCalculation(); // additional calculation/data handling after grip change of HB
                    Fachkonzept._Instance.refreshAll(); // can't redraw fast enough (wall - drawingObject -wall) -> firect draw data by proyect management
                }
            }
        }

        public bool PerformEditHullcurve()
        {
            if (selectedObjectList.Count < 1)
                return (false);

            // Only the first selected object is checked; any further entries in the list are
            // ignored here.
            if (selectedObjectList[0] is HB_interface_editHullcurve)
            {
                ((HB_interface_editHullcurve)selectedObjectList[0]).PerformEditHullcurve();
                return (true);
            }
            else
            {
                return (false);
            }
        }

        public void CloseEditControl()
        {
            baseModuleLineEdit._Instance.RemoveChangeControl();
        }
    }
}
