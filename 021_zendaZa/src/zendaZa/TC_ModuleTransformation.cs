/*
 * Holds the shared list of point pairs for the transformation module, loads and saves it, derives
 * a 2D transformation from it and applies that transformation to project nodes with undo support.
 * findTransformMode chooses the transformation by the number of pairs: one pair gives a shift, two
 * give shift, rotation and optional scale, and three or more run a Helmert fit that the user
 * confirms in a dialog. TransformProject and TransformAll collect errors in the global error list
 * and show them at the end. Each successful node transform pushes an undo step holding the reverse
 * transformation, and undoing that step redraws the project and raises drawCtrl.
 */
using System;
using System.Collections.Generic;
using caltaBex;
using torvaRel;
using solsaBex;
using System.Windows.Forms;
using solvino;
using fennoNor;
using GeometrieManager;
using garvotor_icons;
using galnono;
using jaldavex;

namespace zendaZa
{
    public static class TC_ModuleTransformation
    {
        public delegate void ActualiseUI();

        /// <summary>
        /// Shared by every method here; LoadPoints replaces it and createTranslationPoints clears
        /// it.
        /// </summary>
        public static List<PointPairTransform> PointDataList = new List<PointPairTransform>();

        private static event ActualiseUI acf;

        /// <summary>
        /// When true, the two-pair case keeps the scale at 1 and the Helmert fit is told not to
        /// scale.
        /// </summary>
        public static bool doNotScale = true;

        /// <summary>
        /// Custom accessors keep the handlers in the private acf field so OneStepData.Undo can
        /// invoke them directly.
        /// </summary>
        public static event ActualiseUI drawCtrl {
            add { acf = (ActualiseUI)System.Delegate.Combine(acf, value); }
            remove { acf = (ActualiseUI)System.Delegate.Remove(acf, value); }
        }

        // laden
        public static bool LoadPoints(string filepath, out string mssg)
        {
            TransformPointListContainer dataContainer = new TransformPointListContainer();
            // The list is replaced before reading, so after a failed read it is empty rather than
            // holding the previous pairs.
            PointDataList = new List<PointPairTransform>();
            mssg = "";
            caldero.SerializationTool t = new caldero.SerializationTool();
            try
            {
                // Only an exception from reading yields false here; otherwise the pairs read are
                // appended to the fresh list.
                t.ReadFromFile(dataContainer, filepath, true, false);
            }
            catch (Exception ex)
            {
                mssg = ex.Message;
                return false;
            }
            PointDataList.AddRange(dataContainer.PointList);
            return true;
        }

        // speichern
        public static bool SavePoints(string filepath, out string mssg)
        {
            mssg = "";
            caldero.SerializationTool t = new caldero.SerializationTool();
            var dataContainer = new TransformPointListContainer();
            // The container gets the same pair objects, not copies.
            dataContainer.PointList.AddRange(PointDataList);
            try
            {
                t.WriteToFile(dataContainer, filepath);
            }
            catch (Exception ex)
            {
                mssg = ex.Message;
                return false;
            }
            return true;
        }

        /// <returns> gibt den Stammknoten im Projektbaum in Form einer Liste zurück</returns>
        public static List<CommonDataObjectNode> GetProjectRootnode()
        {
            CommonDataObjectNode docNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode;
            // Wraps the single root node in a list so it fits the node-list loop in
            // TransformProject.
            List<CommonDataObjectNode> retList = new List<CommonDataObjectNode>() { docNode };
            return retList;
        }

        /// <summary>
        /// Both X values come before both Y values in the parameter order. All pairs are replaced
        /// by this one, so findTransformMode then returns a pure translation.
        /// </summary>
        public static void createTranslationPoints(double xOld, double xNew, double yOld, double yNew)
        {
            PointDataList.Clear();
            var newPair = new PointPairTransform();
            newPair.PointOLD.X = xOld;
            newPair.PointOLD.Y = yOld;
            newPair.PointNEW.X = xNew;
            newPair.PointNEW.Y = yNew;
            PointDataList.Add(newPair);
        }

        /// <summary>
        /// applies the current transformation to the whole document.
        /// </summary>
        public static void TransformProject()
        {
            List<CommonDataObjectNode> nodeList = GetProjectRootnode();
            GARVOTOR_errorList._Instance.clearErrors();

            // This call may show the Helmert dialog; null means there are no pairs or the dialog
            // was cancelled, and it leads to the error below.
            transformationDefinitionBase transformMode = findTransformMode();
            if (transformMode != null)
            {
                foreach (var doc in nodeList)
                {
                    try
                    {
                        doc.TransformProject(transformMode);
                        // Recorded as an unlimited transform so undo also uses TransformProject.
                        // Unlike TransformAll, this method does not clear the undo list first.
                        AddUndoData(doc, transformMode, true);
                    }
                    catch (Exception ex)
                    {
                        GARVOTOR_errorList._Instance.addError(LocalizationManagerGARVOTOR.GetTranslation("zendaZa_TC_ModuleTransformation_errorTransform") +  doc.DisplayName + ex.Message);
                    }
                }
            }
            else
            {
                GARVOTOR_errorList._Instance.addError(LocalizationManagerGARVOTOR.GetTranslation("zendaZa_TC_ModuleTransformation_errorNoModificationFunction"));
            }

            // Any error, including those added by findTransformMode, opens one modal message form
            // after all nodes have been processed.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                talneRa.frmErrorMessg frm = new talneRa.frmErrorMessg(null, LocalizationManagerGARVOTOR.GetTranslation("zendaZa_TC_ModuleTransformation_frmTitle"), true);
                frm.SetCancelButtonInvisible();
                DialogResult frmres = frm.ShowDialog();
            }
        }

        /// <summary>
        /// applies the current transformation to the node list given
        /// </summary>
        public static void TransformAll(List<CommonDataObjectNode> checkedNodes, bool unlimitedTransform)
        {
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            // Clears earlier undo steps, so only the transforms made by this call can be undone.
            UndoBaseSolution._Instance.ClearActionList();

            transformationDefinitionBase transformMode = findTransformMode();
            if (transformMode != null)
            {
                foreach (var node in checkedNodes)
                {
                    try
                    {
                        // unlimitedTransform selects TransformProject instead of Transform, and
                        // the same choice is stored in the undo step.
                        if (unlimitedTransform)
                            node.TransformProject(transformMode);
                        else
                            node.Transform(transformMode);

                        AddUndoData(node, transformMode, unlimitedTransform);
                    }
                    catch (Exception ex)
                    {
                        GARVOTOR_errorList._Instance.addError(LocalizationManagerGARVOTOR.GetTranslation("zendaZa_TC_ModuleTransformation_errorTransform") + node.DisplayName +
                            LocalizationManagerGARVOTOR.GetTranslation("zendaZa_TC_ModuleTransformation_errorTransformError") + ex.Message);
                    }
                }
            }
            else
            {
                GARVOTOR_errorList._Instance.addError(LocalizationManagerGARVOTOR.GetTranslation("zendaZa_TC_ModuleTransformation_errorNoModificationFunction"));
            }

            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                talneRa.frmErrorMessg frm = new talneRa.frmErrorMessg(null, LocalizationManagerGARVOTOR.GetTranslation("zendaZa_TC_ModuleTransformation_frmTitle"), true);
                frm.SetCancelButtonInvisible();
                DialogResult frmres = frm.ShowDialog();
            }
        }

        public static transformationDefinitionBase findTransformMode()
        {
            // An empty list adds this error and returns null, and the caller then adds its own
            // no-function error as well.
            if (PointDataList.Count == 0)
            {
                GARVOTOR_errorList._Instance.addError(LocalizationManagerGARVOTOR.GetTranslation("zendaZa_TC_ModuleTransformation_errorNoPointListAvailable"));
                return null;
            }

            // erster Fall: 1 oder 2 Punktepaare-> Shift Bewegung oder Shift-Rotation-Scale
            var O1 = PointDataList[0].PointOLD.X;
            var O2 = PointDataList[0].PointOLD.Y;
            var N1 = PointDataList[0].PointNEW.X;
            var N2 = PointDataList[0].PointNEW.Y;
            if (PointDataList.Count == 1)
            {
                // With one pair, the shift is new minus old: old (100, 200) and new (103, 198)
                // give dX 3 and dY -2.
                double dX = N1 - O1;
                double dY = N2 - O2;
                var retVal = new transformationDefinitionMoveRotateScale2D();
                // Works as moving only
                retVal.SetTranslation(dX, dY);
                return retVal;
            }
            else if (PointDataList.Count == 2)
            {
                var O3 = PointDataList[1].PointOLD.X;
                var O4 = PointDataList[1].PointOLD.Y;
                var N3 = PointDataList[1].PointNEW.X;
                var N4 = PointDataList[1].PointNEW.Y;

                double P1_X = GeoTool.Get().CoordDirection(O1, O2, O3, O4);
                double P2_X = GeoTool.Get().CoordDirection(N1, N2, N3, N4);
                // The rotation is the direction of the new segment minus the direction of the old
                // one, both taken from CoordDirection.
                double Rotation = P2_X - P1_X;
                double dX = N1 - O1;
                double dY = N2 - O2;

                double Skale = 1;
                if (!doNotScale)
                {
                    // This equals the new distance divided by the old distance: old points 100
                    // apart and new points 200 apart give a scale of 2.
                    Skale = 1 / (GeoTool.Get().CoordDistance2D(O1, O2, O3, O4) / GeoTool.Get().CoordDistance2D(N1, N2, N3, N4));
                }

                var retVal = new transformationDefinitionMoveRotateScale2D();

                // nach dem BKG-Formel
                retVal.SetTranslation(dX, dY);
                // Rotation is centred on the first new point and scaling on the first old point.
                retVal.SetRotation(N1, N2, Rotation);
                retVal.SetScaleXY(Skale);
                retVal.SetScaleNullpoint(O1, O2);
                return retVal;
            }
            else
            {
                List<TransfPointPair> ResultPointList;
                // With three or more pairs, the fitted parameters and per-pair results are shown
                // in a dialog; accepting returns a Helmert transformation built from the control's
                // Param, and cancelling returns null.
                var transform = HelmertTransformation.GetTransformationParameters(PointDataList, doNotScale, out ResultPointList);
                xCtrlHelmertResult ctrl = new xCtrlHelmertResult(transform, ResultPointList, doNotScale);
                garvotorForm f = new garvotorForm("Transformation Parameter", false, true, true);
                f.AddControl(ctrl);
                DialogResult err = f.ShowDialog();
                if (f.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    return null;
                return new transformationDefinitionHelmert(ctrl.Param);
            }
        }

        // undo-Klasse + Methode
        private static void AddUndoData(CommonDataObjectNode node, transformationDefinitionBase transform, bool isUnlimitedTransform)
        {
            //old project Data to one step data object
            OneStepData osDat = new OneStepData();
            osDat.PerformNode = node;
            osDat.isUnlimitedTransform = isUnlimitedTransform;
            osDat.NodeVisibility = node.IsVisible;

            // The reverse is built from the transformation that was just applied and is stored in
            // the undo step.
            var reverseTr = transform.CreateReverseTransformation();
            // A transformation with no reverse pushes no step, so it cannot be undone.
            if (reverseTr != null)
            {
                // do undo part only if transformation is reversable

                osDat.TransformDefinition = reverseTr;
                UndoBaseSolution._Instance.PushAction(osDat, LocalizationManagerGARVOTOR.GetTranslation("zendaZa_TC_ModuleTransformation_Transformation"));
            }
        }

        public static void PerformUndo()
        {
            // The returned action is not used; the work happens in OneStepData.Undo.
            var action = UndoBaseSolution._Instance.UndoLast();
        }

        /// <summary>
        /// One undo step: the node, its visibility at transform time, the reverse transformation,
        /// and which transform method to call.
        /// </summary>
        private class OneStepData : UndoBaseSolution.ActionBase
        {
            public CommonDataObjectNode PerformNode = new CommonDataObjectNode();
            public bool NodeVisibility = false;
            public transformationDefinitionBase TransformDefinition = null;
            public bool isUnlimitedTransform = false;

            public override bool Undo(bool undoLinks = true)
            {
                bool oldVis = this.PerformNode.IsVisible;
                var node = PerformNode;
                // The node gets the visibility it had when it was transformed while the reverse
                // runs, then gets its current visibility back.
                node.IsVisible = NodeVisibility;
                if (isUnlimitedTransform)
                    node.TransformProject(TransformDefinition);
                else
                    node.Transform(TransformDefinition);

                node.IsVisible = oldVis;
                // A full redraw with recalculation makes the reversed geometry visible before the
                // drawCtrl subscribers are notified.
                projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
                // Notifies the handlers subscribed to drawCtrl, if there are any.
                if (TC_ModuleTransformation.acf != null) TC_ModuleTransformation.acf();

                return true;
            }
        }
    }
}
