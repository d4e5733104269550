/*
 * Implements the module-specific callbacks that the shared gmModuleUI base class calls into. Most
 * overrides forward to a singleton control (_Instance), dock a control into MainForm's panel, or
 * show a modal dialog. The main data path starts in CallSetObjectPositionData: it walks the
 * position list, initialises and saves standard values per unit and object kind, copies the first
 * new position's values onto the object, then calls CallSetObjectSettings. CallSetObjectSettings
 * shows the settings dialog when no settings are passed and copies the settings onto the object.
 * Mode answers depend on the static xctrlLVCreation.PositionMode and on the SelectionMode of the
 * selection-control singleton, so these must be set before the mode queries are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorsaTra.Basis;
using lorsaTra.Common;
using lorsaTra.easyGM.garvotor_positionsWahl;
using torvaRel;
using solsaBex;
using solvino;
using pelveNo;
using calvaTec;
using calvaTec.DataStructures;
using garvotor_Imagemanagement;
using fennoNor;
using fennoNor.fenreNo;
using sytaTec;
using jaldaVex;
using fenreNo;
using zendeRa;
using caltaBex;

// Alle Klassen, die der Allgemeinen Logik aus calvaTec bekannt sein müssen, sind in dieser Datei enthalten.
namespace lorsaTra.easyGM
{
    /// <summary>
    /// <see cref="calvaTec.gmModuleUI"/> ist die Klasse, welche die erforderlichen Rückruffunktionen aus der allgemeinen Logik
    /// aufruft.
    /// </summary>
    public class LocalGmModuleUI : gmModuleUI
    {
        #region private members----------------------------------------------------------------------------

        /// <summary>
        /// Position tree whose checked positions are reported through PerformCurrentPositionChange;
        /// while it is null, CallPositionSelectionChanged and SetControlPositionChange both return
        /// at once without doing anything.
        /// </summary>
        pelveNo.xctrlPositionsauswahl _positionControl;

        #endregion
        #region Common'garvotor_interface methods

        #region Interface CommonDisplayModeIF

        /// <summary>
        /// Ereignis wird aufgerufen wenn die Projektnodes das erste male eingelesen werden
        /// und damit die Projektnodes in CommonNodeCollector neu geladen werden
        /// </summary>
        public override event System.EventHandler GroupDataReloaded
        {
            // The accessors pass subscriptions straight to the group tree-list singleton, so
            // handlers live on that control's event and not on this object; removing a handler
            // must use the same delegate instance that was added.
            add { xctrlEasyGMTreeListGroup._Instance.GroupDataReloaded += value; }
            remove { xctrlEasyGMTreeListGroup._Instance.GroupDataReloaded -= value; }
        }

        /// <summary>
        /// Visibility changes are handled entirely by the object-data control singleton; nothing is
        /// stored here.
        /// </summary>
        public override void PerformEventVisibilityChange(CommonDataObjectNode node)
        {
            XctrlEasyGMObjektdaten._Instance.PerformEventVisibilityChange(node);
        }

        #endregion

        #region Interface CommonWorkingModeIF
        /// <summary>
        /// Same as passing null: couple mode is stopped and the creation control is docked with an
        /// empty title.
        /// </summary>
        public override void CallObjectCreation()
        {
            CallObjectCreation(null);
        }

        /// <summary>
        /// Chooses between couple mode and normal creation from the argument. A non-null couple
        /// object starts couple mode and gives the panel the cutting title; null stops couple mode
        /// and leaves the title empty. Both paths then dock a freshly read creation control.
        /// </summary>
        public override void CallObjectCreation(isl_interface_DA11_parentCoupleObject coupleObject)
        {
            string title = "";

            if (coupleObject != null)
            {
                StartCoupleMode(coupleObject);
                title = "@A1Type_Objektzuschneidung";
            }
            else
            {
                StopCoupleMode();
                title = "";
            }

            // The singleton is cleared before it is read back, so the control that is filled and
            // docked is whatever the _Instance getter supplies after the reset, not the instance
            // used by an earlier call.
            xctrlEasyGMObjektErstellenNeu._Instance = null;
            xctrlEasyGMObjektErstellenNeu newObjekt = xctrlEasyGMObjektErstellenNeu._Instance;
            // SetData runs before docking, so the control is already filled when it becomes
            // visible in the panel.
            newObjekt.SetData();

            MainForm._Instance.addControlToDockPanel(title, false, newObjekt);
        }

        public override void SetAxisStations()
        {
            // A new axis-station control is created on every call; earlier instances are not
            // reused.
            xctrlEasyGMAchsstationen ctrl = new xctrlEasyGMAchsstationen();
            MainForm._Instance.addControlToDockPanel("@A1Achsstationen", false, ctrl);
        }

        #endregion

        #region Interface CommonDockingIF
        public override void ClearDockPanelRight()
        {
            // The false flag matches the one passed to every addControlToDockPanel call in this
            // class, so this clears the same panel those calls fill.
            MainForm._Instance.ClearDockPanel(false);
        }

        public override void ShowEasyAZDialog()
        {
            // A new measurement control is created and docked on each call.
            xctrlEasyAZMain ctrl = new xctrlEasyAZMain();

            MainForm._Instance.addControlToDockPanel("@B1Aufmass", false, ctrl);
        }
        #endregion

        #region Interface CommonPositionsIF

        /// <summary>
        /// Registered as a client of _PositionChangedEvent in SetControlPositionChange, so it runs
        /// when the user changes the checks. It ignores its argument, reads the currently checked
        /// positions and reports them through the gmModuleUI singleton rather than through this
        /// instance.
        /// </summary>
        private void CallPositionSelectionChanged(object obj)
        {
            if (_positionControl == null)
            {
                return;
            }

            List<PositionStufe> poslist = _positionControl.getCheckedPositions();

            gmModuleUI._Instance.PerformCurrentPositionChange(poslist);
        }

        #endregion

        #region Interface CommonObjectSettingsIF

        /// <summary>
        /// Line is the fallback: any exception thrown while reading the creation control is
        /// swallowed and Line is returned instead.
        /// </summary>
        public override gmModuleUI.Objectkind GetCurrentCreationKind()
        {
            gmModuleUI.Objectkind retvalue = gmModuleUI.Objectkind.Line;
            try
            {
                retvalue = xctrlEasyGMObjektErstellenNeu._Instance.GetCurrentCreationKind();
            }
            catch { };
            return retvalue;
        }

        public override void setParallelDistanceByMainPosition(double parallelDistance)
        {
            // Forwards the distance to the settings-control singleton; ShowControlObjectSettings
            // calls this with the line width of the object being edited.
            xctrlEasyGMObjekterstellungOptionen._Instance.setParallelDistanceByMainPosition(parallelDistance);
        }

        /// <summary>
        /// Der Aufruf der Dialog wird wegen des statischen Fensters auf die Dialogklasse verschoben
        /// </summary>
        /// <param name="cadobj"></param>
        public override void ShowControlObjectSettings(gmObjectBase cadobj, bool inSeries = false)
        {
            // The settings control is a singleton and is reset on every call, so no values from
            // the previous object carry over into this dialog.
            xctrlEasyGMObjekterstellungOptionen objecttypedefctrl = xctrlEasyGMObjekterstellungOptionen._Instance;
            objecttypedefctrl.resetValues();

            if (cadobj is gmObjectLine)
            {
                if (!CallGetIsLayerMode())
                {
                    objecttypedefctrl.showParallelSection(true);
                    setParallelDistanceByMainPosition(((gmObjectLine)cadobj).LineWidth);
                    objecttypedefctrl.isSymbolMode(false, false);
                }
                else
                {
                    objecttypedefctrl.showParallelSection(false);
                    objecttypedefctrl.isSymbolMode(false, false);
                }
            }
            else
            {
                objecttypedefctrl.showParallelSection(false);

                if (cadobj is gmObjectPointsymbol)
                {
                    objecttypedefctrl.isSymbolMode(true, inSeries);
                }
                else
                {
                    objecttypedefctrl.isSymbolMode(false, false);
                }

            }
            // The combo boxes are filled before setValues copies the object's values into the
            // control; this keeps the same order as the reset and configuration steps above.
            objecttypedefctrl.fillComboBoxes();
            objecttypedefctrl.setValues(cadobj);

            // The form is sized 10 units larger than the control in both directions. For example,
            // a 400 by 300 control gives a 410 by 310 form.
            XtraDialogForm form = new DevExpress.XtraEditors.XtraDialogForm();
            form.Height = objecttypedefctrl.Height + 10;
            form.Width = objecttypedefctrl.Width + 10;
            // This placeholder is replaced inside the closing handler by the first SimpleButton
            // found on the form.
            SimpleButton button = new DevExpress.XtraEditors.SimpleButton();

            // A close without a defined reason, such as one caused by setting DialogResult, is
            // cancelled while the button does not have focus. Enter is sent synchronously to the
            // focused control instead, so the close only goes through once the button holds focus.
            form.FormClosing += delegate (Object sender, FormClosingEventArgs e)
            {
                button = form.Controls.OfType<SimpleButton>().FirstOrDefault();

                if (e.CloseReason == CloseReason.None)
                {
                    if (!button.Focused)
                    {
                        SendKeys.SendWait("{ENTER}");
                        e.Cancel = true;
                    }
                }
            };

            // Shown modally with the main form as owner and a single OK button at default index 0;
            // the call returns only after the form has closed.
            form.ShowMessageBoxDialog(new XtraDialogArgs(MainForm._Instance, objecttypedefctrl, "@B1EigenschaftenObjekt", new[] { DialogResult.OK }, 0));
            form.TopLevel = true;
            form.TopMost = true;

            // The current values are kept as the new old values only when the dialog ends with OK;
            // any other result leaves the saved values as they were.
            if (form.DialogResult == DialogResult.OK)
            {
                objecttypedefctrl.SaveOldValues();
            }
        }

        public override string GetObjectTypeFromPositionSelectionControl()
        {
            // Reads the object type from the position-selection singleton without opening any
            // dialog.
            return xctrlLeistungsverzeichnisSelection._Instance.selectedObjectType();
        }

        public override List<PositionStufe> CallControlPositionChange(gmWorkObject gmobj, out bool accepted, bool byObjectType = false)
        {
            // A new dialog object is created per call; whether the change was accepted is reported
            // through the out parameter that the dialog sets.
            DialogLeistungsverzeichnisSelection diag = new DialogLeistungsverzeichnisSelection();

            return diag.CallControlPositionChange(gmobj, out accepted, byObjectType);
        }

        public override void SetStateOfAbzugsflächenButtons(bool enabled)
        {
            // Forwards the enabled state to the ribbon singleton.
            xRibbonEasyGM._Instance.SetStateOfAbzugsflächenButtons(enabled);
        }

        public override List<PositionStufe> ShowDialogForPositionSelection(gmObjectBase gmobj)
        {
            // A new dialog is created each time. SetPositions ignores the returned list and reads
            // the selection singleton's SelectionMode after the dialog has closed instead.
            DialogLeistungsverzeichnisSelection diag = new DialogLeistungsverzeichnisSelection();

            return diag.ShowPositionSelectionDialog(gmobj, "@A1Positionsauswahl", Management._Instance.GetDxSvgImage("gm_objekterfassung"));
        }

        #region Set Position List
        /// <summary>
        /// Es können alle Positionen/Schichten gesetzt werden. Der Fall, dass die Selection der Position/Schicht beschänkt werden muss, interressiert hier nicht.
        /// </summary>
        /// <param name="poslist"></param>
        public override void SetControlPositionChange(List<sytaTec.PositionStufe> poslist)
        {
            // Nothing happens until a position control exists.
            if (_positionControl == null)
            {
                return;
            }

            // Clients are cleared before the check states are set, and this handler is registered
            // again afterwards. As a result, the check changes made here are not reported back
            // through CallPositionSelectionChanged. Only this class's handler is registered again
            // by this method.
            xctrlPositionsauswahl._PositionChangedEvent.ClearClients();

            _positionControl.SetTreeNodeCheckStatesByPositions(poslist);

            xctrlPositionsauswahl._PositionChangedEvent.RegisterClient(CallPositionSelectionChanged, this);
        }
        #endregion

        public override void CallControlLayerChange(calvaTec.DataStructures.gmLayerConnectionLocal.LayerDefinition layer)
        {
            // A new layer-edit control is created per call and set to the given layer before it is
            // docked.
            xctrlEasyGMEditSchicht ctrl = new xctrlEasyGMEditSchicht();
            ctrl.SetCurrentSchicht(layer);

            MainForm._Instance.addControlToDockPanel("@A1Schichteneigenschaften", false, ctrl);
        }
        #endregion

        #region Interface CommonNodeActionIF
        /// <summary>
        /// Event 
        /// ReloadNodes
        /// RefreshNodeData
        /// </summary>
        public override void CallReloadNodes()
        {
            // Reloading is done entirely by the object-data control singleton.
            XctrlEasyGMObjektdaten._Instance.ReloadNodes();
        }
        public override void AddNewNodeToModuleTree(CommonDataObjectNode parentNode, CommonDataObjectNode newNode)
        {
            // Insertion into the tree is delegated to the object-data control; the parent node
            // decides where the new node appears.
            XctrlEasyGMObjektdaten._Instance.AddNewNodeToModuleTree(parentNode, newNode);
        }
        public override void CallRefreshNodeAndPropertygrid()
        {
            // Both property grids are refreshed, the layer-management grid first and then the
            // object-data grid.
            xctrlBasisEbenenverwaltung.Instance.RefreshPropertyGrid();
            XctrlEasyGMObjektdaten._Instance.RefreshPropertyGrid();
        }
        #endregion

        #region Interface CommonReadPositionCreationIF
        public override List<PositionStufe> CallGetCurrentPositionDataCreation()
        {
            // If the selection control throws, an empty list is returned instead of null or an
            // exception; otherwise its result is passed through unchanged.
            List<PositionStufe> poslist = null;

            try
            {
                poslist = xctrlLeistungsverzeichnisSelection._Instance.getSelectedPositionList();
            }
            catch
            {
                poslist = new List<PositionStufe>();
            }
            return poslist;
        }

        #endregion

        #region Interface CommonReadPositionCreationIF
        public override bool CallGetIsPositionMode(gmObjectBase gmObject)
        {
            // The answer comes from SetPositions, whose switch reads the static
            // xctrlLVCreation.PositionMode directly; depending on that mode, the call may open the
            // position dialog.
            return SetPositions(gmObject, xctrlLVCreation.PositionMode);
        }

        public bool SetPositions(gmObjectBase gmobj, xctrlLVCreation.PositionModes mode)
        {
            // Opens the position dialog for the object and ignores the list it returns; the answer
            // then depends only on the singleton's SelectionMode afterwards. Position gives true,
            // while Layer, Macro and any other mode give false.
            bool SelectPositions()
            {
                ShowDialogForPositionSelection(gmobj);
                if (xctrlLeistungsverzeichnisSelection._Instance.SelectionMode
                    == xctrlLeistungsverzeichnisSelection.SelectionModeDef.Position)
                {
                    return true;
                }
                else if (xctrlLeistungsverzeichnisSelection._Instance.SelectionMode
                    == xctrlLeistungsverzeichnisSelection.SelectionModeDef.Layer)
                {
                    return false;
                }
                else
                {
                    return false;
                }
            }

            // WithPosition opens the dialog; WithoutPosition returns false without any dialog;
            // FromObject first lets the user pick positions interactively, then opens the dialog.
            // Any other mode value returns false.
            switch (xctrlLVCreation.PositionMode)
            {
                case xctrlLVCreation.PositionModes.WithPosition:
                    {
                        return SelectPositions();
                    }
                case xctrlLVCreation.PositionModes.WithoutPosition:
                    {
                        return false;
                    }
                case xctrlLVCreation.PositionModes.FromObject:
                    {
                        // The interactively picked positions are written into the node of the
                        // object's work object before the dialog opens, so the node already holds
                        // them when the dialog is shown.
                        List<CommonDataPosition> posList = SetPositionWithInteractiveSelection(false);
                        CommonDataPositionList poslistcommon = CommonDataPositionTool.RefreshNodeData
                            (gmModuleInterface._Instance.GetWorkObject(gmobj).gmNode, posList, false);
                        return SelectPositions();
                    }
            }
            return false;
        }

        public override bool CallGetIsLayerMode()
        {
            // Layer mode holds only when positions are enabled (WithPosition) and the selection
            // control is in Layer mode. For example, WithoutPosition returns false whatever the
            // selection mode is. ShowControlObjectSettings relies on this answer to hide the
            // parallel section for lines.
            switch (xctrlLVCreation.PositionMode)
            {
                case xctrlLVCreation.PositionModes.WithPosition:
                    {
                        if (xctrlLeistungsverzeichnisSelection._Instance.SelectionMode
                            == xctrlLeistungsverzeichnisSelection.SelectionModeDef.Layer)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    };
                default:
                    {
                        return false;
                    }
            }
        }

        public override bool CallGetIsMacroMode()
        {
            // Same rule as layer mode, but for Macro: true only for WithPosition combined with the
            // Macro selection mode; every other combination returns false.
            switch (xctrlLVCreation.PositionMode)
            {
                case xctrlLVCreation.PositionModes.WithPosition:
                    {
                        if (xctrlLeistungsverzeichnisSelection._Instance.SelectionMode
                        == xctrlLeistungsverzeichnisSelection.SelectionModeDef.Macro)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
            }
            return false;
        }

        public override List<gmLayerConnectionLocal.LayerDefinition> CallGetCurrentLayerDefinitionDataCreation()
        {
            // Layer definitions, the macro and the macro setting below are all read from the same
            // selection singleton that decides the modes above.
            return xctrlLeistungsverzeichnisSelection._Instance.GetLayerDefinitionList();
        }

        public override garvotorProfileMacro CallGetCurrentMacroDataCreation()
        {
            return xctrlLeistungsverzeichnisSelection._Instance.GetMacro();
        }

        public override object CallGetCurrentMacroSettingDataCreation()
        {
            return xctrlLeistungsverzeichnisSelection._Instance.GetMacroSetting();
        }

        #endregion

        #region Interface CommonSetObjectSettingsIF
        public override void CallSetObjectSettings(gmObjectBase cadobj, bool withUserColor, gmModuleUI.gmCreationSettings settings = null, bool inSeries = false)
        {
            // The base method receives null settings, whatever settings were passed in; the values
            // given here are applied only by the code below.
            base.CallSetObjectSettings(cadobj, withUserColor, null);

            // For point symbols this is the final colour source. For all other objects it is
            // replaced further down by settings.ColorSource.
            if (withUserColor)
                cadobj.colorSource = gmObjectBase.ColorSourceDef.ByUser;
            else
                cadobj.colorSource = gmObjectBase.ColorSourceDef.ByPosition;

            // With no settings passed, the settings dialog is shown and the shared
            // gmCreationSettings singleton is used as the source for everything below.
            if (settings == null)
            {
                ShowControlObjectSettings(cadobj, inSeries);
                settings = gmCreationSettings._Instance;
            }

            // Point symbols take only the size factor and part count. All other objects take the Z
            // offset, colour and colour source, and lines additionally take width and line style.
            gmObjectPointsymbol sobj = cadobj as gmObjectPointsymbol;
            if (sobj != null)
            {
                sobj.GetSymbolDefinition().IF_SetSizeFactor(settings.ScaleFactor);
                sobj.PartCount = settings.SymbolQuantity;
            }
            else
            {
                cadobj.VolumeOffsetZ = settings.ValueDeltaZ;
                cadobj.colorSource = withUserColor == true ? gmObjectBase.ColorSourceDef.ByUser : gmObjectBase.ColorSourceDef.ByPosition;
                // This assignment decides the effective colour source for non-symbol objects,
                // whatever withUserColor was.
                cadobj.colorSource = settings.ColorSource;
                cadobj.userColor = settings.ObjectColor;

                gmObjectLine lineobj = cadobj as gmObjectLine;
                if (lineobj != null)
                {
                    lineobj.LineWidth = settings.ParallelDistance;
                    lineobj.GetCommonDataNamedLine().LineStyle = settings.LineStyle;
                }
            }


            // The flag colour and the reference-line visibility are set for every object kind,
            // including point symbols.
            cadobj.InternalPosFlagOptions.PosFlagColor = settings.PositionFlagColor;
            cadobj.PosFlagLineVisible = settings.ShowReferenceLine;

            // In series mode the naming fields stay untouched. Outside series mode an empty
            // Description keeps the current name, while the second name and the group name are
            // always overwritten, even with empty values.
            if (!inSeries)
            {
                //wird nur gesetzt, wenn nicht im Serie-Modus
                if (settings.Description != string.Empty)
                    cadobj.Name = settings.Description;
                cadobj.SecondName = settings.SecondDescription;
                cadobj.AdditionalGroupName = settings.GroupName;
            }

            // The object type is taken from the settings in every case, series mode included.
            cadobj.ObjectType = settings.ObjectType;

            // The two flags are mapped from booleans to Yes or No; the reference line uses
            // ShowReferenceLine, the same value already written to PosFlagLineVisible above.
            cadobj.displayPosFlag = settings.ShowPositionFlag == true ? gmObjectBase.DisplayPosflagDef.Yes : gmObjectBase.DisplayPosflagDef.No;


            cadobj.displayReferenceLinie = settings.ShowReferenceLine == true ? gmObjectBase.DisplayPosflagDef.Yes : gmObjectBase.DisplayPosflagDef.No;
            // Pushes the flag visibility to the text of the object's own node, using the display
            // value that was just set.
            bool visibility = CommonDataTextTool.SetPosFlagVisibility(cadobj.OwnObjectNode, (cadobj.displayPosFlag == gmObjectBase.DisplayPosflagDef.Yes));

            // Point symbols keep their stack direction; every other object takes the direction
            // currently set in the selection control.
            if (!(cadobj is gmObjectPointsymbol))
                cadobj.VolumeStackDirection = xctrlLeistungsverzeichnisSelection._Instance.volumeStackDirectionDef;

            // For lines, parallel-area creation is always switched off here, and the direction
            // only chooses the side and the width. For example, Rechts with a distance of 0.5
            // gives AreaSide Rechts and LineWidth 0.5. None leaves AreaSide as it was.
            gmObjectLine lobj = cadobj as gmObjectLine;
            if (lobj != null)
            {
                lobj.AreaSideCreate = gmObjectLine.AreaSideCreateDef.nein;
                if (settings.ParallelDirection == gmCreationSettings.parallelDirection.None)
                {
                    lobj.AreaSideCreate = gmObjectLine.AreaSideCreateDef.nein;
                }
                else if (settings.ParallelDirection == gmCreationSettings.parallelDirection.Links)
                {
                    lobj.AreaSide = gmObjectLine.AreaSideDef.Links;
                    lobj.LineWidth = settings.ParallelDistance;
                }
                else if (settings.ParallelDirection == gmCreationSettings.parallelDirection.Rechts)
                {
                    lobj.AreaSide = gmObjectLine.AreaSideDef.Rechts;
                    lobj.LineWidth = settings.ParallelDistance;
                }
                else if (settings.ParallelDirection == gmCreationSettings.parallelDirection.Mitte)
                {
                    lobj.AreaSide = gmObjectLine.AreaSideDef.Mittig;
                    lobj.LineWidth = settings.ParallelDistance;
                }


            }
        }
        #endregion

        #region Interface CommonSetObjectPositionsIF
        public override bool CallSetObjectPositionData(gmObjectBase cadobj, CommonDataPositionList poslist, bool isNew, gmModuleUI.gmCreationSettings settings = null)
        {
            // The base method runs first with the original list and settings, before any position
            // is checked or removed here.
            base.CallSetObjectPositionData(cadobj, poslist, isNew, settings);

            bool retcode = true;
            int loop; // Zählvariable notwendig wg. vorzeitiger Beendigung


            // True only until the first position has been looked at. A new position in that slot
            // copies thickness, colour and width onto the object. A position that is not new, or
            // that finishes its step normally, switches this off. Only a metre position on an area
            // skips ahead and leaves it on.
            bool dothickness = true;

            string errorMessage = "";

            var errorPositions = new List<CommonDataPosition>();

            // Each position is treated according to its unit and the object kind. Positions that
            // are not new are skipped entirely. Units other than m, m2, m3 and t get no standard
            // values but still reach the thickness step.
            for (loop = 0; loop < poslist.InternalList.Count; loop++)
            {
                CommonDataPosition pos = poslist.InternalList[loop];

                if (pos.IsNewPosition == false)
                {
                    dothickness = false;
                    continue;
                }

                // Running metres cannot be put on areas; those positions are collected as errors.
                // Point symbols get nothing. Lines initialise and save width, thickness and
                // factor. Other objects save width and factor.
                if (pos.GetUnit() == Einheiten.Einheit.m)
                {
                    if (cadobj is gmObjectArea)
                    {

                        // Each rejected position adds one line made of its number, a dash and its
                        // short text; the whole message is shown once after the loop.
                        errorMessage += pos.GetPosNr() + " - " + pos.IF_GetKurztext() +
                                        System.Environment.NewLine;
                        retcode = false;
                        errorPositions.Add(pos);
                        continue;
                    }

                    if (cadobj is gmObjectPointsymbol)
                    {

                    }
                    else if (cadobj is gmObjectLine)
                    {
                        InitAndSaveStandardValues(pos, true, true, false, true);
                    }
                    else
                    {
                        InitAndSaveStandardValues(pos, true, false, false, true);
                    }
                }
                else if (pos.GetUnit() == Einheiten.Einheit.m2)
                {
                    // Square metres: areas save thickness and factor, take the horizon flag and
                    // copy the area calculation type onto the internal position. Lines save width,
                    // thickness and factor and also copy the calculation type. Symbols get
                    // nothing, and other objects save width and factor.
                    if (cadobj is gmObjectArea)
                    {
                        InitAndSaveStandardValues(pos, false, true, false, true);
                        setHorizoKzGmObjectArea((gmObjectArea)cadobj);
                        pos.GetInternalPosition().AreaCalculationTypeDef = pos.AreaCalculationType;
                    }
                    else if (cadobj is gmObjectPointsymbol)
                    {

                    }
                    else if (cadobj is gmObjectLine)
                    {
                        InitAndSaveStandardValues(pos, true, true, false, true);
                        pos.GetInternalPosition().AreaCalculationTypeDef = pos.AreaCalculationType;
                    }
                    else
                    {
                        InitAndSaveStandardValues(pos, true, false, false, true);
                    }
                }
                else if (pos.GetUnit() == Einheiten.Einheit.m3)
                {
                    // Cubic metres: areas save thickness and factor and take the horizon flag.
                    // Lines and other objects save width, thickness and factor. Point symbols get
                    // nothing.
                    if (cadobj is gmObjectArea)
                    {
                        InitAndSaveStandardValues(pos, false, true, false, true);
                        setHorizoKzGmObjectArea((gmObjectArea)cadobj);
                    }
                    else if (cadobj is gmObjectPointsymbol)
                    {

                    }
                    else if (cadobj is gmObjectLine)
                    {
                        InitAndSaveStandardValues(pos, true, true, false, true);
                    }
                    else
                    {
                        InitAndSaveStandardValues(pos, true, true, false, true);
                    }
                }
                else if (pos.GetUnit() == Einheiten.Einheit.t)
                {
                    // Tonnes also save weight. Areas save thickness, weight and factor plus the
                    // horizon flag. Lines save all four values. Any other object, point symbols
                    // included, saves thickness, weight and factor.
                    if (cadobj is gmObjectArea)
                    {
                        InitAndSaveStandardValues(pos, false, true, true, true);
                        setHorizoKzGmObjectArea((gmObjectArea)cadobj);
                    }
                    else if (cadobj is gmObjectLine)
                    {
                        InitAndSaveStandardValues(pos, true, true, true, true);
                    }
                    else
                    {
                        InitAndSaveStandardValues(pos, false, true, true, true);
                    }
                }

                // Runs only for the first new position that reaches this point. For example, with
                // a metre position followed by a square-metre position on an area, the first is
                // rejected before this step, so the second one sets the extrusion height and
                // colour.
                if (dothickness)
                {
                    cadobj.ExtrusionHeight = pos.Thickness;
                    cadobj.userColor = pos.GetDisplayColor();
                    if (cadobj is gmObjectLine)
                    {
                        gmObjectLine lineobj = (gmObjectLine)cadobj;
                        lineobj.LineWidth = pos.Width;
                    }
                }

                dothickness = false;
            }

            // The user colour is chosen only when the list is empty at this point. Rejected
            // positions are removed only afterwards, so a list holding only rejected positions
            // still counts as non-empty here.
            bool withUserColor = poslist.InternalList.Count == 0;
            // Settings are applied after all positions are processed; null settings make
            // CallSetObjectSettings show its dialog. Series mode is always off on this path.
            CallSetObjectSettings(cadobj, withUserColor, settings, false);

            // Rejected positions are removed only after the loop, because removing them inside the
            // index-based loop would shift the remaining entries.
            foreach (CommonDataPosition position in errorPositions)
            {
                poslist.InternalList.Remove(position);
            }

            if (errorMessage != "")
            {
                string objectName = "";

                // Any object that is neither a line nor an area is named a symbol in the message.
                if (cadobj is gmObjectLine)
                {
                    objectName = "line";
                }
                else if (cadobj is gmObjectArea)
                {
                    objectName = "area";
                }
                else
                {
                    objectName = "symbol";
                }

                MessageBox.Show("@A1Positions for " + objectName + " @A1WereSkipped" + System.Environment.NewLine + System.Environment.NewLine + errorMessage, "garvotorGM_MessageBoxNoPosition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // False means at least one position was rejected and removed from the caller's list;
            // the remaining positions are still applied.
            return retcode;
        }

        /// <summary>
        /// Each flag runs the Init and Save pair for one value, in the fixed order width,
        /// thickness, weight, factor. All flags false does nothing.
        /// </summary>
        private static void InitAndSaveStandardValues(CommonDataPosition pos, bool width, bool thickness, bool weight, bool factor)
        {
            if (width)
            {
                pos.InitStandardWidth();
                pos.SaveStandardWidth();
            }
            if (thickness)
            {
                pos.InitStandardThickness();
                pos.SaveStandardThickness();
            }
            if (weight)
            {
                pos.InitStandardWeight();
                pos.SaveStandardWeight();
            }
            if (factor)
            {
                pos.InitStandardUserFactor();
                pos.SaveStandardUserFactor();
            }
        }
        #endregion

        #region Interface CommonSetObjectPositionsMinimalInteractionIF
        /// <summary>
        /// Works like CallSetObjectPositionData, but asks the user per new position through the
        /// static line-and-area input control. Each position's values are loaded into that control,
        /// the input is opened unless the position's ReconstructionOZ is already in
        /// PositionWithSetValues, and the values are then read back into the position. The caller
        /// owns PositionWithSetValues and can keep it across calls, so one input per OZ is enough.
        /// </summary>
        public override bool CallSetObjectPositionDataMinimalInteraction(gmObjectBase cadobj, CommonDataPositionList poslist, bool isNew, ref List<CommonDataPosition> PositionWithSetValues)
        {
            bool retcode = true;

            bool dothickness = true;

            // Only for lines, the current parallel settings are passed into the input control.
            // AreaSide encodes Links as -1, Mittig as 0 and Rechts as 1. Other objects pass false
            // and 0.
            bool AreaOpenLine = false;
            int AreaSide = 0;
            if (cadobj is gmObjectLine)
            {
                gmObjectLine lineobj = (gmObjectLine)cadobj;
                if (lineobj.AreaSideCreate == gmObjectLine.AreaSideCreateDef.ja)
                    AreaOpenLine = true;
                else
                    AreaOpenLine = false;

                if (lineobj.AreaSide == gmObjectLine.AreaSideDef.Links)
                    AreaSide = -1;
                else if (lineobj.AreaSide == gmObjectLine.AreaSideDef.Mittig)
                    AreaSide = 0;
                else if (lineobj.AreaSide == gmObjectLine.AreaSideDef.Rechts)
                    AreaSide = 1;
            }

            bool lastPosition = false;

            for (int loop = 0; loop < poslist.InternalList.Count; loop++)
            {
                CommonDataPosition pos = poslist.InternalList[loop];

                // Marks the last index before the IsNewPosition check. If the last position is not
                // new, or is rejected with continue, the last-position block below does not run
                // for this list.
                if (loop >= poslist.InternalList.Count - 1)
                {
                    lastPosition = true;
                }

                if (pos.IsNewPosition == false)
                {
                    dothickness = false;
                    continue;
                }

                if (pos.GetUnit() == Einheiten.Einheit.m)
                {
                    if (cadobj is gmObjectArea)
                    {
                        // A running-metre position on an area shows a message, sets the result to
                        // false and skips the position; the list itself is not changed.
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("@Für Laufendmeter können sie keine Flächen erstellen");
                        retcode = false;
                        continue;
                    }
                    else if (cadobj is gmObjectPointsymbol)
                    {
                        // A running-metre position on a point symbol is rejected the same way and
                        // skipped.
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("@Für Einheit können Sie keine Einheiten zugeordnet werden");
                        retcode = false;
                        continue;
                    }
                    else if (cadobj is gmObjectLine)
                    {
                        // The standard width and thickness are loaded into the position first, so
                        // the input control opens with these values as its defaults.
                        pos.InitStandardWidth();
                        pos.InitStandardThickness();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                            true, true, false, true,
                            pos.Width, pos.Thickness,
                            pos.SpecificWeight, AreaOpenLine, AreaSide,
                            false, true);

                        // The input opens only if no position with the same ReconstructionOZ has
                        // been stored yet. For example, with two positions sharing an OZ and the
                        // first saved, the second gets no input and takes the values the control
                        // still holds.
                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            // Only positions whose input was confirmed for saving are added, so
                            // later positions with the same OZ skip the input.
                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        // The values are read back even when the input was skipped; in that case
                        // they are whatever the static control holds from the last input.
                        pos.Width = xctrlEasyGMLinienFlaeche.ValueWidth;
                        pos.Thickness = xctrlEasyGMLinienFlaeche.ValueThickness;
                        pos.SaveStandardWidth();
                        pos.SaveStandardThickness();
                    }
                    else
                    {
                        pos.InitStandardWidth();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                           true, false, false, true,
                           pos.Width, pos.Thickness,
                           pos.SpecificWeight, AreaOpenLine, AreaSide,
                           false, true);

                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                    }
                    // For the other-object branch this is where the width is taken over; for lines
                    // it repeats the width just assigned inside the branch.
                    pos.Width = xctrlEasyGMLinienFlaeche.ValueWidth;
                    pos.SaveStandardWidth();
                }
                else if (pos.GetUnit() == Einheiten.Einheit.m2)
                {
                    // For square metres on an area only the thickness is asked for and saved, and
                    // the horizon flag is set afterwards.
                    if (cadobj is gmObjectArea)
                    {
                        pos.InitStandardThickness();

                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                        false, true, false, false,
                        pos.Width, pos.Thickness,
                        pos.SpecificWeight, AreaOpenLine, AreaSide,
                        false, true);

                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        pos.Thickness = xctrlEasyGMLinienFlaeche.ValueThickness;
                        pos.SaveStandardThickness();
                        setHorizoKzGmObjectArea((gmObjectArea)cadobj);
                    }
                    else if (cadobj is gmObjectPointsymbol)
                    {
                        // There is no continue here, unlike the m, m3 and t symbol branches. The
                        // thickness and last-position steps below therefore still run for this
                        // position.
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("@Für Einheit können Sie keine Einheiten zugeordnet werden");
                        retcode = false;
                    }
                    else if (cadobj is gmObjectLine)
                    {
                        // Square metres on a line ask for width and thickness and save both, the
                        // same as running metres on a line.
                        pos.InitStandardWidth();
                        pos.InitStandardThickness();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                               true, true, false, true,
                               pos.Width, pos.Thickness,
                               pos.SpecificWeight, AreaOpenLine,
                               AreaSide, false, true);
                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        pos.Width = xctrlEasyGMLinienFlaeche.ValueWidth;
                        pos.Thickness = xctrlEasyGMLinienFlaeche.ValueThickness;
                        pos.SaveStandardWidth();
                        pos.SaveStandardThickness();
                    }
                    else
                    {
                        // Other objects ask only for the width for square metres.
                        pos.InitStandardWidth();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                        true, false, false, true,
                        pos.Width, pos.Thickness,
                        pos.SpecificWeight, AreaOpenLine,
                               AreaSide, false, true);
                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        pos.Width = xctrlEasyGMLinienFlaeche.ValueWidth;
                        pos.SaveStandardWidth();
                    }
                }
                else if (pos.GetUnit() == Einheiten.Einheit.m3)
                {
                    // Cubic metres on an area ask for the thickness and set the horizon flag, like
                    // square metres on an area.
                    if (cadobj is gmObjectArea)
                    {
                        pos.InitStandardThickness();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                           false, true, false, false,
                            pos.Width, pos.Thickness,
                            pos.SpecificWeight,
                             AreaOpenLine, AreaSide, false, true);
                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        pos.Thickness = xctrlEasyGMLinienFlaeche.ValueThickness;
                        pos.SaveStandardThickness();
                        setHorizoKzGmObjectArea((gmObjectArea)cadobj);
                    }
                    else if (cadobj is gmObjectPointsymbol)
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("@Für Einheit können Sie keine Einheiten zugeordnet werden");
                        retcode = false;
                        continue;
                    }
                    else if (cadobj is gmObjectLine)
                    {
                        // For cubic metres, lines and any other object both ask for width and
                        // thickness.
                        pos.InitStandardWidth();
                        pos.InitStandardThickness();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                            true, true, false, true,
                            pos.Width, pos.Thickness,
                            pos.SpecificWeight, AreaOpenLine,
                              AreaSide, false, true);
                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        pos.Width = xctrlEasyGMLinienFlaeche.ValueWidth;
                        pos.Thickness = xctrlEasyGMLinienFlaeche.ValueThickness;
                        pos.SaveStandardWidth();
                        pos.SaveStandardThickness();
                    }
                    else
                    {
                        pos.InitStandardWidth();
                        pos.InitStandardThickness();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                            true, true, false, true,
                            pos.Width, pos.Thickness,
                            pos.SpecificWeight, AreaOpenLine,
                              AreaSide, false, true);
                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        pos.Width = xctrlEasyGMLinienFlaeche.ValueWidth;
                        pos.Thickness = xctrlEasyGMLinienFlaeche.ValueThickness;
                        pos.SaveStandardWidth();
                        pos.SaveStandardThickness();
                    }
                }
                else if (pos.GetUnit() == Einheiten.Einheit.t)
                {
                    // Tonnes on an area ask for thickness and specific weight and save both, then
                    // set the horizon flag.
                    if (cadobj is gmObjectArea)
                    {
                        pos.InitStandardThickness();
                        pos.InitStandardWeight();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                            false, true,
                            true, false,
                             pos.Width, pos.Thickness,
                            pos.SpecificWeight,
                            AreaOpenLine, AreaSide, false, true);
                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        pos.Thickness = xctrlEasyGMLinienFlaeche.ValueThickness;
                        pos.SpecificWeight = xctrlEasyGMLinienFlaeche.ValueWeight;
                        pos.SaveStandardThickness();
                        pos.SaveStandardWeight();
                        setHorizoKzGmObjectArea((gmObjectArea)cadobj);
                    }
                    else if (cadobj is gmObjectPointsymbol)
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("@Für Einheit können Sie keine Einheiten zugeordnet werden");
                        retcode = false;
                        continue;
                    }
                    else if (cadobj is gmObjectLine)
                    {
                        // For tonnes, lines and any other object ask for width, thickness and
                        // specific weight and save all three.
                        pos.InitStandardWidth();
                        pos.InitStandardThickness();
                        pos.InitStandardWeight();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                            true, true,
                            true, true,
                            pos.Width, pos.Thickness,
                            pos.SpecificWeight,
                            AreaOpenLine, AreaSide, false, true);
                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        pos.Width = xctrlEasyGMLinienFlaeche.ValueWidth;
                        pos.Thickness = xctrlEasyGMLinienFlaeche.ValueThickness;
                        pos.SpecificWeight = xctrlEasyGMLinienFlaeche.ValueWeight;
                        pos.SaveStandardWidth();
                        pos.SaveStandardThickness();
                        pos.SaveStandardWeight();
                    }
                    else
                    {
                        pos.InitStandardWidth();
                        pos.InitStandardThickness();
                        pos.InitStandardWeight();
                        xctrlEasyGMLinienFlaeche.SetData(pos.GetPosNr(), pos.GetPosText(),
                        true, true,
                        true, true,
                         pos.Width, pos.Thickness,
                        pos.SpecificWeight,
                        AreaOpenLine, AreaSide, false, true);

                        if (PositionWithSetValues.FindAll((position) => position.ReconstructionOZ == pos.ReconstructionOZ).Count == 0)
                        {
                            bool dr = xctrlEasyGMLinienFlaeche.CallInput(isNew, lastPosition);

                            if (xctrlEasyGMLinienFlaeche.IsSaveForPos == true)
                            {
                                PositionWithSetValues.Add(pos);
                            }
                        }
                        pos.Width = xctrlEasyGMLinienFlaeche.ValueWidth;
                        pos.Thickness = xctrlEasyGMLinienFlaeche.ValueThickness;
                        pos.SpecificWeight = xctrlEasyGMLinienFlaeche.ValueWeight;
                        pos.SaveStandardWidth();
                        pos.SaveStandardThickness();
                        pos.SaveStandardWeight();
                    }
                }

                // Only the first new position that reaches this step sets the object. Its
                // thickness becomes the extrusion height. A line takes the user-defined width when
                // it is greater than zero, otherwise the position width; for example, a
                // user-defined width of 0 with a position width of 0.25 gives 0.25.
                if (dothickness)
                {
                    cadobj.ExtrusionHeight = pos.Thickness;


                    if (cadobj is gmObjectLine)
                    {
                        if (dothickness)
                        {
                            gmObjectLine lineobj = (gmObjectLine)cadobj;
                            if (xctrlEasyGMLinienFlaeche.ValueWidthUserDefined > 0)
                            {
                                lineobj.LineWidth = xctrlEasyGMLinienFlaeche.ValueWidthUserDefined;
                            }
                            else
                            {
                                lineobj.LineWidth = pos.Width;
                            }
                        }
                    }

                    dothickness = false;
                }

                // Object-wide settings are read from the input control once, after the last
                // position. For lines, the side follows the sign of ParallelSide: for example, -2
                // gives Links, 0 gives Mittig and 3 gives Rechts.
                if (lastPosition)
                {
                    cadobj.VolumeOffsetZ = xctrlEasyGMLinienFlaeche.ValueDeltaZ;
                    cadobj.VolumeStackDirection = xctrlLeistungsverzeichnisSelection._Instance.volumeStackDirectionDef;
                    cadobj.PosFlagLineVisible = xctrlEasyGMLinienFlaeche.PosFlagLineVisible;

                    if (cadobj is gmObjectLine)
                    {
                        gmObjectLine lineobj = (gmObjectLine)cadobj;

                        if (xctrlEasyGMLinienFlaeche.CreateParallel == true)
                        {
                            lineobj.AreaSideCreate = gmObjectLine.AreaSideCreateDef.ja;
                        }
                        else
                        {
                            lineobj.AreaSideCreate = gmObjectLine.AreaSideCreateDef.nein;
                        }
                        if (xctrlEasyGMLinienFlaeche.ParallelSide < 0)
                        {
                            lineobj.AreaSide = gmObjectLine.AreaSideDef.Links;
                        }
                        else if (xctrlEasyGMLinienFlaeche.ParallelSide == 0)
                        {
                            lineobj.AreaSide = gmObjectLine.AreaSideDef.Mittig;
                        }
                        else if (xctrlEasyGMLinienFlaeche.ParallelSide > 0)
                        {
                            lineobj.AreaSide = gmObjectLine.AreaSideDef.Rechts;
                        }
                    }

                }
            }

            return retcode;
        }
        /// <summary>
        /// The horizon flag is stored only when the area calculation mode is HorizonCut, and it is
        /// stored as the string form of the input control's horizonKz. In other modes CutHorizonKZ
        /// is left unchanged.
        /// </summary>
        private void setHorizoKzGmObjectArea(calvaTec.DataStructures.gmObjectArea area)
        {
            if (gmModuleInterface._Instance._InternalOptions.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.HorizonCut)
            {
                area.CutHorizonKZ = xctrlEasyGMLinienFlaeche.horizonKz.ToString();
            }
        }
        #endregion

        #region Interface CommonSetObjectSymbolDialogIF
        /// <summary>
        /// Passes the chosen catalog and symbol to the base class; the two further values are
        /// always null on this path.
        /// </summary>
        private void CallSymbolSelectionDelegate(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
        {
            base.SetCurrentSymbolSelection(catalog, symbol, null, null);
        }
        /// <summary>
        /// Holds the non-modal symbol dialog so that CallClosePointSymbolDialog can close it later.
        /// </summary>
        frmDialog symbolSelectionDialog;
        public override void CallShowPointSymbolDialog()
        {
            // The static delegate is set before the dialog opens, so a symbol chosen in the
            // control reaches CallSymbolSelectionDelegate. Show is non-modal and returns at once.
            xctrlKonstruktionSymbole.CallSelectionDelegateFunction = this.CallSymbolSelectionDelegate;

            symbolSelectionDialog = new frmDialog("@A1SelectSymbol", true, true, new xctrlKonstruktionSymbole());
            symbolSelectionDialog.Show();
        }

        public override void CallClosePointSymbolDialog()
        {
            // When no dialog is open this does nothing. After closing, the reference is cleared,
            // so a repeated call also does nothing.
            if (symbolSelectionDialog == null)
                return;

            symbolSelectionDialog.Close();
            symbolSelectionDialog = null;
        }

        #endregion

        #region Interface SurfaceStyleProviderIF

        public override ObreDex.GARVOTORStyleSurface GetCurrentStyle()
        {
            // No surface style is provided; callers receive null.
            return null;
        }

        #endregion

        #region Interface allgUndoTool
        /// <summary>
        /// Undo enable requests are accepted and ignored.
        /// </summary>
        public override void SetUndoEnableMode(bool mode)
        {
        }
        #endregion

        #region Interface allgGM_ObjectKind

        /// <summary>
        /// Verhindert Benutzereingriff in den Objektbaum
        /// </summary>
        /// <param name="locked">true lockiert die Benutzereingaben, false erlaubt sie</param>
        public override void CallLockModeLeftWindow(bool locked)
        {
            // The lock is skipped while the object-data control does not exist; otherwise locked
            // disables the control and false enables it again.
            if (XctrlEasyGMObjektdaten._Instance == null)
                return;
            XctrlEasyGMObjektdaten._Instance.Enabled = !locked;
        }
        public override void PerformNodeRefreshValuesComplete()
        {
            // Refreshes the tree values starting at the root node of the current master project.
            UIToolTreeListUpdate.RefreshValues(projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode);
        }
        public override void RefreshCurrentPropertygrid()
        {
            XctrlEasyGMObjektdaten._Instance.RefreshPropertyGrid();
        }
        public override void CallReloadGroupControl()
        {
            // Reloading the group data raises the GroupDataReloaded event whose subscriptions are
            // forwarded at the top of this class.
            xctrlEasyGMTreeListGroup._Instance.ReloadGroupData();
        }
        public override void CallSelectObjectTreenode(gmObjectBase gmobj)
        {
            // Focus follows the object: the object-data control selects the node that belongs to
            // the given object.
            XctrlEasyGMObjektdaten._Instance.SetCurrentFocusedNodeByObject(gmobj);
        }
        public override void CallChangeControl(gmObjectBase gmobj)
        {
        }
        public override List<CommonDataPointGroupBase> CallSelectPointGroup()
        {
            // The selection is limited to 100 groups. The result of the modal dialog is not
            // checked, so the selected groups are returned however the dialog was closed. An empty
            // list is returned when the control had nothing to select.
            xctrlEasyGRPunktspeichergruppenAuswahl control = new xctrlEasyGRPunktspeichergruppenAuswahl();
            control.ListHeader = "@B1Einfügen im Punktegruppen";
            control.MaxSelectableCount = 100;

            frmDialog dlg = new frmDialog("@B1Einfügen im Punktegruppen", true, true, control);
            DialogResult t = dlg.ShowDialog();


            if (control.NoSelectableElements == true)
            {
                return new List<CommonDataPointGroupBase>();
            }
            else
            {
                return control.GetSelectedPoinGroups();
            }
        }
        #endregion

        #region Interface allgGM_FormUndo
        public override void ShowUndoDialog()
        {
            // The trash dialog is modal and works on the shared undo-tool instance; its result is
            // not used.
            garvotorForm dialog = new garvotorForm("@B1Papierkorb", false, true, true);
            dialog.AddControl(new xctrlPapierkorb(garvotor_gmUndoTool.Instance));
            DialogResult drc = dialog.ShowDialog();
        }
        #endregion

        #region Interface allgGM_FormUndo
        public override void ShowNewNumberingDialog()
        {
            // The numbering control is a singleton, so every call adds the same instance to a new
            // form.
            garvotorForm dialog = new garvotorForm("Neuen Nummerierung", false, true, true);
            dialog.AddControl(xctrlEasyGMNummerNeu._Instance);
            DialogResult drc = dialog.ShowDialog();
        }
        #endregion

        #region Interface allgGM_FormUndo
        public override void ShowBillingCriteriaAssignment()
        {
            // The implementation is taken from the container and passed on; the assignment itself
            // is handled by the project UI singleton.
            calvaTec.GMBillingCriteriaAssignmentTool Classassignment = ImplementationContainer<GMBillingCriteriaAssignmentTool>.Instance.Implementation;
            projectManagermentUI._Instance.ShowBillingCriteriaAssignment(Classassignment);
        }
        #endregion
        #region call Height Determination
        /// <summary>
        /// UI Aufruf der Höhenbestimmung aus einer Böschungsneigung 
        /// </summary>
        public override void CallHeightDetermination()
        {
            // The docked height-determination control is a singleton, so repeated calls dock the
            // same instance.
            MainForm._Instance.addControlToDockPanel("@A1Hoehenbestimmung", false, xctrlEasyGMLinienhoeheAusBoeschungsneigung._Instance);
        }
        #endregion call Height Determination
        #endregion

        public override void EditStationedArea()
        {
            // The message starts with a default text. It is replaced only when an area without
            // stationing is selected, and it is shown whenever no control was docked.
            bool addWin = false;
            string message = "StationierteAufmaß Fehler Uricht. Msgbox msg ist Test";
            // A missing selection, or a selected object that is not an area, leaves area null and
            // leads straight to the default message.
            gmObjectArea area = SelectedObject?.gmObject as gmObjectArea;
            if (area != null)
            {
                // Only areas that carry stationing data open the calculation control; any other
                // area replaces the message with the not-stationed hint.
                if (area.InternalStationedArea != null)
                {
                    xctrlEasyGMStationiertesAufmassBerechnen ctrl = new xctrlEasyGMStationiertesAufmassBerechnen(area, true);
                    MainForm._Instance.addControlToDockPanel("@A1Objektzuschneidung", false, ctrl);
                    addWin = true;
                }
                else
                {
                    message = "@A1DasObjektIstNichtStationiert (Bauten)";
                }
            }
            if (!addWin)
            {
                DialogResult dlr = garvotorMessageBox.ShowMessage(message, "@A1Hinweis", new[] { DialogResult.OK });
            }
        }
    }
}
