/*
 * Implements a singleton DevExpress user control where the user picks one of three things for a gm
 * object: an ordered list of PositionStufe items, a layer definition or a macro, each on its own
 * tab. The user can also edit the Breite, Dicke, SpezifischesGewicht and UserFactor of the focused
 * position. A caller gets the instance from _Instance, prepares it with
 * prepareControlForPositionEdit and InitializeView, and adds positions through
 * fillGridControlWithSelectedPosition. selectedPositions is the working list, and
 * getSelectedLVData rebuilds dataTableSelectedPositions from it after every change. Focusing a
 * grid row sets currentPosition, and the text edits write back into it by reflection, using the
 * member name stored in each edit's Tag. The accept button sets Accepted and raises
 * CloseRequested; the caller then reads the list, the layer, the macro, SelectionMode and
 * volumeStackDirectionDef.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static solvino.Einheiten;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using zendeRa;
using sytaTec;
using fennoNor;
using System.Reflection;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars;
using torviVik;
using static fennoNor.Parser;
using solvino;
using calvaTec.DataStructures;
using calvaTec;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using torvaRel;
using DevExpress.XtraEditors.DXErrorProvider;
using solvino.drareTra;

namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    /// <summary>
    /// Fulfils IClosableControl by raising CloseRequested from the accept button; the host decides
    /// how to close and can check Accepted afterwards to tell acceptance from other closing.
    /// </summary>
    public class xctrlLeistungsverzeichnisSelection : DevExpress.XtraEditors.XtraUserControl, IClosableControl
    {
        /// <summary>
        /// Raised in this class only by simpleButtonAccept_Click, after Accepted has been set to
        /// true.
        /// </summary>
        public event Action CloseRequested;

        private static xctrlLeistungsverzeichnisSelection _instance;
        /// <summary>
        /// The constructor is private, so this lazy getter is the only way to obtain the control.
        /// The DataView is built once, right after creation, because addColumnsToSelectedPositions
        /// must run only once: adding a second column with an existing name to a DataTable throws
        /// DuplicateNameException.
        /// </summary>
        public static xctrlLeistungsverzeichnisSelection _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlLeistungsverzeichnisSelection();
                    _instance.dataViewSelectedPositions = new DataView(_instance.addColumnsToSelectedPositions());
                }
                return _instance;
            }
        }
        /// <summary>
        /// Reset to false by InitializeView and set to true only by the accept button, so a value
        /// left over from an earlier use of the singleton is cleared on each InitializeView.
        /// </summary>
        public bool Accepted { get; private set; }
        
        /// <summary>
        /// The order of this list is the order of the grid rows and of getSelectedPositionList.
        /// When prepareControlForPositionEdit runs without byObjectType, this field refers to the
        /// caller's own list, so adding, removing and moving change that list in place.
        /// </summary>
        private List<PositionStufe> selectedPositions = new List<PositionStufe>();
        /// <summary>
        /// Kept in step with the tab pane: page index 0 gives Position, 1 gives Layer and 2 gives
        /// Macro. It keeps the enum default, Position, until the page changes.
        /// </summary>
        public SelectionModeDef SelectionMode;
        /// <summary>
        /// One table instance for the control's lifetime; its rows are cleared and rebuilt from
        /// selectedPositions, and its three columns are read-only.
        /// </summary>
        private DataTable dataTableSelectedPositions = new DataTable();

        /// <summary>
        /// The position the property edits write to. It is set from the focused grid row and
        /// becomes null when that row cannot be matched.
        /// </summary>
        private PositionStufe currentPosition;
        private DataView dataViewSelectedPositions;
        

        /// <summary>
        /// Taken from the gm object, or Downward when there is none, in
        /// prepareControlForPositionEdit, then overwritten whenever the radio group changes.
        /// </summary>
        public calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef volumeStackDirectionDef;

        private bool positionChangeAborted = true;
        /// <summary>
        /// True only while moveSelectedItem rebinds the grid, so the FocusedRowChanged handler does
        /// not reload values in the middle of the move.
        /// </summary>
        private bool positionFromSelectionRemoved = false;
        private bool _byObjectType = false;
        public objectKind _objectKind;

        /// <summary>
        /// One list per gm object kind, filled by setCurrentPositionListByObject; each later call
        /// for the same kind replaces the stored reference.
        /// </summary>
        public List<PositionStufe> currentLinePositionList = new List<PositionStufe>();
        public List<PositionStufe> currentAreaPositionList = new List<PositionStufe>();
        public List<PositionStufe> currentSymbolPositionList = new List<PositionStufe>();

        /// <summary>
        /// The Tags hold member names that setterFunc later resolves by reflection. nameof is
        /// evaluated at compile time, so the null currentPosition is never dereferenced here, and
        /// renaming a PositionStufe member updates the Tag with it.
        /// </summary>
        private xctrlLeistungsverzeichnisSelection()
        {
            InitializeComponent();
            this.textEditBreite.Tag = nameof(currentPosition.Breite);
            this.textEditDicke.Tag = nameof(currentPosition.Dicke);
            this.textEditFaktor.Tag = nameof(currentPosition.UserFactor);
            this.textEditSpezGewicht.Tag = nameof(currentPosition.SpezifischesGewicht);
            setIcons();
        }
        /// <summary>
        /// Skipped in the designer, where DesignMode is true, so the image manager is only used at
        /// run time; each icon is requested at 24 by 24.
        /// </summary>
        private void setIcons()
        {
            if(base.DesignMode == false)
            {
                simpleButtonNachOben.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"navigationup-24", true, 24, 24);
                simpleButtonNachUnten.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"navigationdown-24", true, 24, 24);
                simpleButtonLöschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"delete-24", true, 24, 24);
            }
        }
        /// <summary>
        /// With byObjectType, the object type combo is shown and filled, and the selection starts
        /// empty. Otherwise the combo is hidden and the caller's list is used. In both cases the
        /// grid is then rebuilt, units the gm object disables are blocked in the selection grid,
        /// the Faktor input mask is set for the object kind, and the stack direction radio is
        /// synced.
        /// </summary>
        public void prepareControlForPositionEdit(gmObjectBase gmobj, List<PositionStufe> positionsFromNode, bool byObjectType = false)
        {
            _byObjectType = byObjectType;

            if (byObjectType)
            {
                comboBoxEditObjekttyp.Properties.Items.Clear();
                this.layoutControlItemObjekttyp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                comboBoxEditObjekttyp.Properties.Items.AddRange(gmModuleInterface._Instance.GetObjectTypes());
                selectedPositions = new List<PositionStufe>();
                // Preselects the first object type, so selectedObjectType has a value right after
                // preparation.
                comboBoxEditObjekttyp.SelectedIndex = 0;
            }
            else
            {
                this.layoutControlItemObjekttyp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                selectedPositions = new List<PositionStufe>();
                // Replaces the list created on the line before, so selectedPositions now refers to
                // the caller's list rather than a copy.
                selectedPositions = positionsFromNode;
            }
            
            gridControlSelectedPositions.DataSource = getSelectedLVData();
            gridViewSelectedPositions.BestFitColumns();
            List<Einheit> disabledeUnitsList = new List<Einheit>();

            // Without a gm object the disabled-unit list stays empty, so an empty string array
            // reaches disableSpecificRowsByUnit and no units are blocked.
            if (gmobj != null)
            { 
                disabledeUnitsList = gmobj.GetDisabledUnits(); 
                xctrlBasisMacroSelection.SetData(gmobj);
            }
            else
            { 
                disabledeUnitsList.Clear();
            }

            // The selection grid takes unit names as strings, so each Einheit value is turned into
            // its ToString name.
            string[] disabledList = disabledeUnitsList.ConvertAll(x => x.ToString()).ToArray();
            xctrlGridPositionsauswahlNeu1.disableSpecificRowsByUnit(disabledList);
            xctrlGridPositionsauswahlNeu1.CurrentGMObject = gmobj;
            // Point symbols accept only digit strings for the factor, through the RegEx mask
            // "\d+", and the label reads Multiplikator. All other objects have no mask and the
            // label Faktor.
            if (gmobj is gmObjectPointsymbol)
            {
                this.textEditFaktor.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                this.textEditFaktor.Properties.Mask.EditMask = "\\d+";
                this.layoutControlItemFaktor.Text = "Multiplikator";
            }
            else
            {
                this.textEditFaktor.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
                this.textEditFaktor.Properties.Mask.EditMask = "";
                this.layoutControlItemFaktor.Text = "Faktor";
            }

            // The cast to the radio index assumes the enum's integer values follow the radio
            // items' order, index 0 "nach Unten" and 1 "nach Oben".
            // radioGroupSchichtaufbau_SelectedIndexChanged applies the same mapping in reverse.
            volumeStackDirectionDef = gmobj == null ? calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef.Downward : gmobj.VolumeStackDirection;
            radioGroupSchichtaufbau.SelectedIndex = (int)volumeStackDirectionDef;
        }
        /// <summary>
        /// Clears Accepted and refreshes the grid, the layer sub-control and the macro sub-control,
        /// so state from an earlier use of the singleton does not carry over.
        /// </summary>
        public void InitializeView()
        {
            this.Accepted = false;
            gridControlSelectedPositions.DataSource = getSelectedLVData();
            gridViewSelectedPositions.BestFitColumns();
            xctrlEasyGMLayerSelection1.LoadData();
            xctrlBasisMacroSelection.LoadData();
            enableSelectionButtons();
        }
        /// <summary>
        /// Only meaningful after prepareControlForPositionEdit ran with byObjectType true, which
        /// fills the combo and selects index 0.
        /// </summary>
        public string selectedObjectType()
        {
            return this.comboBoxEditObjekttyp.EditValue.ToString();
        }
        public bool IsPositionChangeAborted()
        {
            return positionChangeAborted;
        }
        /// <summary>
        /// Column order matters: ValueOZ must stay first, because
        /// gridViewSelectedPositions_FocusedRowChanged matches rows back to positions through
        /// ItemArray[0].
        /// </summary>
        private DataTable addColumnsToSelectedPositions()
        {
            dataTableSelectedPositions.Columns.Add("ValueOZ", typeof(string)).ReadOnly = true;
            dataTableSelectedPositions.Columns.Add("PosBezeichnung", typeof(string)).ReadOnly = true;
            dataTableSelectedPositions.Columns.Add("Kurzbezeichnung", typeof(string)).ReadOnly = true;
            return dataTableSelectedPositions;
        }
        /// <summary>
        /// Clears all rows and adds one per selected position, in list order, so grid data-source
        /// row i is selectedPositions[i]; for example, two positions give rows 0 and 1.
        /// PosBezeichnung shows the style comment when StyleLink yields a style and "kein Style
        /// zugewiesen" otherwise. A null list gives an empty table. The same table instance is
        /// always returned, and the buttons and the highlighting in the selection grid are
        /// refreshed as side effects.
        /// </summary>
        private DataTable getSelectedLVData()
        {
            dataTableSelectedPositions.Clear();
            if (selectedPositions != null)
            {
                foreach (PositionStufe pos in selectedPositions)
                {
                    DataRow dr = dataTableSelectedPositions.NewRow();
                    dr["ValueOZ"] = pos.ValueOZ;
                    dr["Kurzbezeichnung"] = pos.Kurztext;
                    dr["PosBezeichnung"] = "kein Style zugewiesen";
                    if (pos.StyleLink.GetStyle() != null)
                    {
                        dr["PosBezeichnung"] = pos.StyleLink.GetStyle().styleComment;
                    }
                    
                    dataTableSelectedPositions.Rows.Add(dr);
                }
            }
            enableSelectionButtons();
            xctrlGridPositionsauswahlNeu1.highlightSelectedPositions(selectedPositions);
            return dataTableSelectedPositions;
        }
        /// <summary>
        /// Wraps the layer chosen on the Schichten tab; the result has zero entries or one, and the
        /// cast requires the selected definition to be a
        /// solsaBex.garvotor_interface_oberbauten3D_oberbau.
        /// </summary>
        public List<gmLayerConnectionLocal.LayerDefinition> GetLayerDefinitionList()
        {
            List<gmLayerConnectionLocal.LayerDefinition> layerDefinitions = new List<gmLayerConnectionLocal.LayerDefinition>();
            if (xctrlEasyGMLayerSelection1.SelectedLayerDef != null)
            {
                layerDefinitions.Add(new gmLayerConnectionLocal.LayerDefinition((solsaBex.garvotor_interface_oberbauten3D_oberbau)xctrlEasyGMLayerSelection1.SelectedLayerDef));
            }
            return layerDefinitions;
        }

        /// <summary>
        /// GetMacro and GetMacroSetting only pass through what the Makros tab's sub-control
        /// currently holds.
        /// </summary>
        internal garvotorProfileMacro GetMacro()
        {
           return this.xctrlBasisMacroSelection.SelectedMacro;
        }

        internal object GetMacroSetting()
        {
            return this.xctrlBasisMacroSelection.SelectedMacroSetting;
        }
        /// <summary>
        /// Returns true to keep the form open, and only when the user answers No in the dialog. An
        /// existing gm object never blocks. With no positions on the Positionen tab (index 0), the
        /// user is always asked. Otherwise the user is asked only on the Schichten tab (index 1)
        /// with no layer chosen. For example, 3 positions on tab 0 closes silently, and 0 positions
        /// on tab 1 with no layer asks.
        /// </summary>
        public bool ShouldPreventFormClose(gmObjectBase gm)
        {
            if (gm != null)
                return false;

            bool askUser;
            if (this.getSelectedPositionList().Count != 0 || this.tabPaneSelection.SelectedPageIndex != 0)
            {
                askUser = this.getSelectedLayerDefinition() == null && this.tabPaneSelection.SelectedPageIndex == 1;
            }
            else
            {
                askUser = true;
            }

            if (askUser == false)
                return false;

            var result = garvotorMessageBox.ShowMessage(
                "Es wurde noch keine Positionen ausgewählt!" + Environment.NewLine +
                    "Soll die Anwendung trotzdem geschlossen werden?" + Environment.NewLine + Environment.NewLine +
                    "Anschließend kann über das Kontextmenü im Projektbaum 'Positionen neu aufbauen' aufgerufen werden", this);
            return result == DialogResult.No;
        }
        /// <summary>
        /// Forwards to the macro sub-control; the null-conditional call does nothing if that field
        /// is null.
        /// </summary>
        public void CloseCurrentContexts()
        {
            this.xctrlBasisMacroSelection?.CloseCurrentContexts();
        }
        /// <summary>
        /// A position already in the list, by List.Contains equality, is not added twice; it is
        /// only focused again and its values are reloaded. The focused row handle is taken from the
        /// list index, which works because the table is built in list order.
        /// </summary>
        public void fillGridControlWithSelectedPosition(PositionStufe position, gmObjectBase gmobj)
        {
            if (!selectedPositions.Contains(position))
            {
                selectedPositions.Add(position);
                DialogLeistungsverzeichnisSelection.ClearValueWithoutDefault(new[] { position }); //metadata from last position because we need emties start-values
            }

            gridControlSelectedPositions.DataSource = getSelectedLVData();
            gridControlSelectedPositions.RefreshDataSource();
            gridViewSelectedPositions.FocusedRowHandle = selectedPositions.IndexOf(position);
            enableSelectionButtons();
            gridViewSelectedPositions.BestFitColumns(true);
            loadPositionValues(position, gmobj);
            xctrlGridPositionsauswahlNeu1.highlightSelectedPositions(selectedPositions);
        }
        /// <summary>
        /// lockTextEdits stops the EditValueChanged handler from writing the values being loaded
        /// back into currentPosition and validating them. It is cleared before focus and the combo
        /// are touched. For areas the combo items are "Dicke","Breite"; for other non-symbol
        /// objects they are "Breite","Dicke". The combo handler always maps index 0 to ByWidth and
        /// 1 to ByThickness.
        /// </summary>
        private void loadPositionValues(PositionStufe position, gmObjectBase gmobj)
        {
            lockTextEdits = true;

            layoutControlGroupPosition.Text = "Position: " + position.ValueOZ;

            textEditBreite.EditValue = position.Breite;
            textEditDicke.EditValue = position.Dicke;
            textEditSpezGewicht.EditValue = position.SpezifischesGewicht;
            textEditFaktor.EditValue = position.UserFactor;

            lockTextEdits = false;
            if (gmobj is gmObjectArea)
            {
                textEditDicke.Focus();
                if (position.Einheit.ToString() == Einheit.m2.ToString())
                {
                    setComboBoxAreaCalculationType("Dicke", "Breite");
                }
                else
                {
                    layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            else
            {
                if (gmobj is gmObjectPointsymbol)
                {
                    layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    textEditBreite.Focus();
                    if (position.Einheit.ToString() == Einheit.m2.ToString())
                    {
                        setComboBoxAreaCalculationType("Breite", "Dicke");
                    }
                    else
                    {
                        layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                }
            }
            // If this changes the index, comboBoxEditAreaCalculationType_SelectedIndexChanged
            // writes the type to currentPosition and re-runs the Dicke check.
            comboBoxEditAreaCalculationType.SelectedIndex = (int)position.AreaCalculationTypeDef;
        }
        /// <summary>
        /// Makes the calculation-type row visible and rebuilds its two items in the given order.
        /// </summary>
        private void setComboBoxAreaCalculationType(string widthName, string thicknessName)
        {
            layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            comboBoxEditAreaCalculationType.Properties.Items.Clear();
            int i1 = comboBoxEditAreaCalculationType.Properties.Items.Add(widthName);
            int i2 = comboBoxEditAreaCalculationType.Properties.Items.Add(thicknessName);
        }
        /// <summary>
        /// The focused data-source row index equals the list index because getSelectedLVData adds
        /// rows in list order. With an empty list nothing happens.
        /// </summary>
        private void removePositionFromSelection()
        {
            if (selectedPositions.Count != 0)
            {
                selectedPositions.RemoveAt(gridViewSelectedPositions.GetFocusedDataSourceRowIndex());
                gridViewSelectedPositions.DeleteSelectedRows();
                gridControlSelectedPositions.DataSource = getSelectedLVData();
            }
        }
        private void simpleButtonLöschen_Click(object sender, EventArgs e)
        {
            removePositionFromSelection();
        }
        /// <summary>
        /// Set only by loadPositionValues, around the programmatic value loads.
        /// </summary>
        bool lockTextEdits;
        /// <summary>
        /// Shared by all four property edits and ignored while values are loading or no position is
        /// current. Faktor on a point symbol is stored as the raw text, with a two-decimal preview
        /// in the tooltip when Parser.TryEvaluate succeeds. On other objects the text must parse as
        /// a double in the current culture and is stored as that number's string; otherwise an
        /// error is shown and nothing is written. An empty Faktor is stored as "".
        /// </summary>
        private void textEdits_EditValueChanged(object sender, EventArgs e)
        {
            if (lockTextEdits)
                return;


            TextEdit textEdit = (TextEdit)sender;

            double tmpDbl;
            object valueObj;
            string tmpStr;
            gmObjectPointsymbol gmPointsymbol;
            double result;

            if (currentPosition != null)
            {
                tmpDbl = 0;
                valueObj = tmpDbl;
                // Removes the error shown for the previous value before this one is checked.
                dxErrorProvider1.RefreshControl(textEdit); //clear error

                // separate string for Faktor
                if (textEdit == textEditFaktor)
                {
                    textEdit.ToolTip = "";
                    if (textEdit.Text != "")
                    {
                        if ((gmPointsymbol = xctrlGridPositionsauswahlNeu1.CurrentGMObject as gmObjectPointsymbol) != null)
                        {
                            List<Einheit> disabledList = gmPointsymbol.GetDisabledUnits();

                            if (Parser.TryEvaluate(textEdit.Text, out result, Parser.Mode.Normal))
                            {
                                textEdit.ToolTip = string.Format("wird als {0:##0.00} eingetragen", result);
                            }

                            valueObj = textEdit.Text;
                        }
                        else
                        {
                            // the entry should also be a number
                            if (double.TryParse(textEdit.Text, out double tmpMultiPlikator))
                            {
                                valueObj = tmpMultiPlikator.ToString();
                            }
                            else
                            {
                                dxErrorProvider1.SetError(textEdit, "Der Wert '" + textEdit.Text + "' muss ein Symbol repräsentieren! \n" + Environment.NewLine + "Eingabe nicht möglich");
                                return;
                            }
                        }
                    }
                    else
                    {
                        valueObj = textEdit.Text;
                    }
                }
                // all other text edits
                else
                {
                    // An empty string, or text that does not parse, leaves tmpDbl at 0; for
                    // example "abc" is stored as 0.
                    if (!(textEdit.EditValue is string && (string)textEdit.EditValue == ""))
                    {
                        double.TryParse(textEdit.EditValue.ToString(), out tmpDbl);
                    }
                    valueObj = tmpDbl;
                }
                // For Faktor tmpDbl stays 0, so this check and the Dicke check below apply only to
                // the numeric edits. A negative value shows an error and is not written.
                if (tmpDbl < 0)
                {
                    dxErrorProvider1.SetError(textEdit, "Der Wert '" + tmpDbl + "' darf nicht kleiner als 0 sein! \n" + Environment.NewLine + "Eingabe nicht möglich");
                    return;
                }
                //Check for Dicke
                if (textEdit == textEditDicke && tmpDbl == 0)
                {
                    //only by areas
                    if (currentPosition.Einheit.ToString() != Einheit.m3.ToString())
                    {
                        //if thickness is selected as calc source
                        if (comboBoxEditAreaCalculationType.SelectedIndex == 1)
                        {
                            dxErrorProvider1.SetError(textEdit, "Der Wert '" + tmpDbl + "' darf nicht 0 sein! \n" + Environment.NewLine + "Eingabe nicht möglich");
                            return;
                        }
                    }
                }


                dxErrorProvider1.SetError(textEdit, "");
                dxErrorProvider1.RefreshControl(textEdit);

                // The Tag is the member name assigned in the constructor.
                tmpStr = textEdit.Tag.ToString();

                setterFunc(currentPosition, tmpStr, valueObj);
            }
        }
        /// <summary>
        /// Looks for a public property with the given name first, then a public field, and assigns
        /// the value. The value has to fit the member's type, a double for the measures and a
        /// string for Faktor here. If neither member exists, a message box reports the name and
        /// nothing is set.
        /// </summary>
        void setterFunc(object obj, string memberName, object value)
        {
            Type type = obj.GetType();

            PropertyInfo member = type.GetProperty(memberName);

            if (member != null)
            {
                member.SetValue(obj, value);

                return;
            }

            FieldInfo field = type.GetField(memberName);

            if (field != null)
            {
                field.SetValue(obj, value);

                return;
            }

            DialogResult result = garvotorMessageBox.ShowMessage("Feld " + memberName + " konnte nicht gesetzt werden", "oh nein", null);
        }

        /// <summary>
        /// Moves currentPosition one place up or down in selectedPositions, then rebuilds the grid.
        /// Up at index 0 or down at the last index does nothing. Example: [A,B,C] with B current,
        /// moved up: RemoveAt(1) gives [A,C], Insert(0,B) gives [B,A,C], and row 0 is focused.
        /// </summary>
        private void moveSelectedItem(bool upwards)
        {
            if (gridViewSelectedPositions.GetFocusedRow() != null)
            {
                int newPos = selectedPositions.IndexOf(currentPosition);
                int pos = newPos;
                bool change = false;

                if (upwards == true && newPos != 0)
                {
                    newPos = newPos - 1;
                    change = true;
                }
                else if (upwards == false)
                {
                    if (newPos != selectedPositions.Count - 1)
                    {
                        newPos = newPos + 1;
                        change = true;
                    }
                }

                if (change == true)
                {
                    // Raised while the grid is rebound so the FocusedRowChanged that follows does
                    // not reload currentPosition mid-move.
                    positionFromSelectionRemoved = true;
                    selectedPositions.RemoveAt(pos);
                    selectedPositions.Insert(newPos, currentPosition);
                    gridControlSelectedPositions.DataSource = getSelectedLVData();
                    gridViewSelectedPositions.FocusedRowHandle = newPos;
                    positionFromSelectionRemoved = false;
                    enableSelectionButtons();
                }
            }
        }
        /// <summary>
        /// Both arrow buttons use this handler; the sender is compared by reference to tell up from
        /// down.
        /// </summary>
        private void simpleButtonMoveSelectedItem_Click(object sender, EventArgs e)
        {
            if ((SimpleButton)sender == simpleButtonNachOben)
            {
                moveSelectedItem(true);
            }
            else
            {
                moveSelectedItem(false);
            }
        }
        /// <summary>
        /// Returns a new list holding the same PositionStufe objects, so callers can change the
        /// returned list without reordering the control's own list.
        /// </summary>
        public List<PositionStufe> getSelectedPositionList()
        {
            List<PositionStufe> posList = new List<PositionStufe>();
            foreach (PositionStufe pos in selectedPositions)
            {
                posList.Add(pos);
            }
            return posList;
        }
        public GARVOTOR_Oberbau getSelectedLayerDefinition()
        {
            return xctrlEasyGMLayerSelection1.SelectedLayerDef;
        }
        /// <summary>
        /// Every call in this class passes three arguments, so factor keeps its default of true and
        /// the Faktor edit always ends up enabled.
        /// </summary>
        private void enableTextEdits(bool breite, bool dicke, bool gewicht, bool factor = true)
        {
            textEditBreite.Enabled = breite;
            textEditDicke.Enabled = dicke;
            textEditSpezGewicht.Enabled = gewicht;
            textEditFaktor.Enabled = factor;
        }
        /// <summary>
        /// Stores the list under the gm object's kind and sets which edits are enabled. Lines
        /// enable all three measures. Areas disable Breite and set it to 0.0; outside loading, that
        /// change goes through textEdits_EditValueChanged and, with a current position, stores 0 as
        /// its Breite. Point symbols leave only Faktor enabled. Other object types change nothing.
        /// </summary>
        public void setCurrentPositionListByObject(gmObjectBase gmobj, List<PositionStufe> positionsListe)
        {
            if (gmobj is gmObjectLine)
            {
                currentLinePositionList = positionsListe;
                enableTextEdits(true, true, true);
                layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                if (gmobj is gmObjectArea)
                {
                    currentAreaPositionList = positionsListe;
                    textEditBreite.EditValue = 0.0;
                    enableTextEdits(false, true, true);
                    layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    if (gmobj is gmObjectPointsymbol)
                    {
                        currentSymbolPositionList = positionsListe;
                        enableTextEditsPointsymbol();
                    }
                }
            }
        }
        /// <summary>
        /// Flags an empty selection on the grid, then joins the error texts of all controls into
        /// one message, leaving out a text already contained in it.
        /// </summary>
        private void xctrlLeistungsverzeichnisSelection_Leave(object sender, EventArgs e)
        {
            // Zusammenfassen der Fehlermeldungen auf gleiche Fehlerursache 
            if(selectedPositions.Count == 0)
                dxErrorProvider1.SetError(gridControlSelectedPositions, "Keine Positionen ausgewählt!");

            if (dxErrorProvider1.HasErrors)
            {
                string s = "";
                string errDesc = "";
                foreach (Control c in dxErrorProvider1.GetControlsWithError())
                {
                    if (s.Length > 0)
                        s += Environment.NewLine;
                    errDesc = dxErrorProvider1.GetError(c);
                    if (!s.Contains(errDesc))
                    {
                        s += errDesc;
                    }
                }
                garvotorMessageBox.ShowMessage(s, "Ungültige Eingabe");
            }
            e = EventArgs.Empty;
        }
        /// <summary>
        /// Löschen is enabled whenever the grid has rows. Up is disabled on the first row and down
        /// on the last; for example, with 3 rows and row 2 focused, down is disabled. With no rows,
        /// up and down stay enabled, and moveSelectedItem then returns early because no row is
        /// focused.
        /// </summary>
        private void enableSelectionButtons()
        {
            bool selected = false;
            bool top = false;
            bool bottom = false;
            if (gridViewSelectedPositions.RowCount > 0)
            {
                if (gridViewSelectedPositions.FocusedRowHandle == 0)
                {
                    top = true;
                }
                if (gridViewSelectedPositions.FocusedRowHandle == (gridViewSelectedPositions.RowCount - 1))
                {
                    bottom = true;
                }
                selected = true;
            }
            simpleButtonLöschen.Enabled = selected;
            simpleButtonNachOben.Enabled = !top;
            simpleButtonNachUnten.Enabled = !bottom;
        }
        /// <summary>
        /// Refreshes the buttons after the grid removes a row, so their state follows the new row
        /// count.
        /// </summary>
        private void gridViewSelectedPositions_RowDeleted(object sender, DevExpress.Data.RowDeletedEventArgs e)
        {
            enableSelectionButtons();
        }
        /// <summary>
        /// First chooses edits from the unit alone: m3 enables all three measures, m and Stck
        /// enable none, and any other unit enables Breite and Dicke. With a gm object the second
        /// block overrides the first. Areas keep Breite off, lines keep Breite and Dicke on, and
        /// Gewicht is enabled only for m3. For example, a line with unit m ends as Breite and Dicke
        /// on, Gewicht off. This method only hides the calculation-type row; loadPositionValues
        /// shows it again for m2.
        /// </summary>
        private void enableTextEditsByCurrency(PositionStufe position, gmObjectBase gmobj)
        {
            if (position.Einheit.ToString() == Einheit.m3.ToString())
            {
                enableTextEdits(true, true, true);
            }
            else
            {
                if (position.Einheit.ToString() == Einheit.m.ToString() || position.Einheit.ToString() == Einheit.Stck.ToString())
                {
                    enableTextEdits(false, false, false);
                }
                else
                {
                    enableTextEdits(true, true, false);
                }
            }
            if (gmobj != null)
            {
                if (gmobj is gmObjectArea)
                {
                    if (position.Einheit.ToString() == Einheit.m3.ToString())
                    {
                        layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        enableTextEdits(false, true, true);
                    }
                    else
                    {
                        if (position.Einheit.ToString() == Einheit.m2.ToString())
                        {
                            enableTextEdits(false, true, false);
                        }
                        else
                        {
                            layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            enableTextEdits(false, true, false);
                        }
                    }
                }
                else
                {
                    if (gmobj is gmObjectPointsymbol)
                    {
                        enableTextEditsPointsymbol();
                    }
                    else
                    {
                        if (position.Einheit.ToString() == Einheit.m3.ToString())
                        {
                            layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            enableTextEdits(true, true, true);
                        }
                        else
                        {
                            if (position.Einheit.ToString() == Einheit.m2.ToString())
                            {
                                enableTextEdits(true, true, false);
                            }
                            else
                            {
                                layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                enableTextEdits(true, true, false);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Point symbols edit only the factor; the three measures are disabled and the
        /// calculation-type row is hidden.
        /// </summary>
        private void enableTextEditsPointsymbol()
        {
            layoutControlItemAreaCalculationType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            enableTextEdits(false, false, false);
        }
        private void gridViewSelectedPositions_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Skipped while the list is empty and during moveSelectedItem. On success the position
            // is also selected in the selection grid, the edits are enabled for its unit, and its
            // values are loaded, in that order.
            if (selectedPositions.Count > 0 && !positionFromSelectionRemoved)
            {
                try
                {
                    // The grid row is matched back to a position by the first column (ValueOZ), so
                    // two selected positions with the same ValueOZ always resolve to the first
                    // one; any exception (no focused row, no match) clears currentPosition and
                    // skips loading values.
                    currentPosition = selectedPositions.First(x => x.ValueOZ == gridViewSelectedPositions.GetFocusedDataRow().ItemArray[0].ToString());
                    xctrlGridPositionsauswahlNeu1.selectPosition(currentPosition);
                }
                catch
                {
                    currentPosition = null;
                    enableSelectionButtons();
                    return;
                }

                enableTextEditsByCurrency(currentPosition, xctrlGridPositionsauswahlNeu1.CurrentGMObject);
                loadPositionValues(currentPosition, xctrlGridPositionsauswahlNeu1.CurrentGMObject);
                enableSelectionButtons();
            }
        }

        /// <summary>
        /// The Description attributes carry the German display texts for each direction.
        /// </summary>
        [Description("Ausrichtung Volumenstapel")]
        public enum VolumeStackDirectionDef
        {
            [Description("nach Unten")]
            Downward,
            [Description("nach Oben")]
            Updward
        }
        /// <summary>
        /// Index 0 ("nach Unten") gives Downward, and any other index gives Updward.
        /// </summary>
        private void radioGroupSchichtaufbau_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroupSchichtaufbau.SelectedIndex == 0)
            {
                volumeStackDirectionDef = calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef.Downward;
            }
            else
            {
                volumeStackDirectionDef = calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef.Updward;
            }
        }

        /// <summary>
        /// Page indices follow the Pages order set in InitializeComponent: 0 is Positionen, 1 is
        /// Schichten and 2 is Makros, a page configured there with PageVisible false. Any other
        /// index leaves SelectionMode unchanged.
        /// </summary>
        private void tabPaneSelection_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            if (tabPaneSelection.SelectedPageIndex == 0)
            {
                SelectionMode = SelectionModeDef.Position;
            }
            else if (tabPaneSelection.SelectedPageIndex == 1)
            {
                SelectionMode = SelectionModeDef.Layer;
            }
            else if (tabPaneSelection.SelectedPageIndex == 2)
            {
                SelectionMode = SelectionModeDef.Macro;
            }
        }

        public enum SelectionModeDef
        {
            Position, Layer, Macro
        }

        public enum objectKind
        {
            Fläche,
            Linie,
            Symbol
        }

        /// <summary>
        /// Index 0 gives ByWidth and every other index, including -1, gives ByThickness. The Dicke
        /// check is then re-run with textEditDicke as the sender, because whether a Dicke of 0 is
        /// allowed depends on this choice.
        /// </summary>
        private void comboBoxEditAreaCalculationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEditAreaCalculationType.SelectedIndex == 0)
            {
                currentPosition.AreaCalculationTypeDef = CommonDataPosition.AreaCalculationTypeDef.ByWidth;
            }
            else
            {
                currentPosition.AreaCalculationTypeDef = CommonDataPosition.AreaCalculationTypeDef.ByThickness;
            }
            textEdits_EditValueChanged(this.textEditDicke, null);
        }

        /// <summary>
        /// Sets Accepted before raising CloseRequested, so handlers of that event already see true.
        /// </summary>
        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            this.Accepted = true;
            this.CloseRequested?.Invoke();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components owns dxErrorProvider1, which is created with it, so disposing components
        /// releases the error provider as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The Pages order set here fixes the tab indices that
        /// tabPaneSelection_SelectedPageChanged and ShouldPreventFormClose rely on. All four
        /// property edits share textEdits_EditValueChanged, and both arrow buttons share
        /// simpleButtonMoveSelectedItem_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPaneSelection = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabNavigationPageSchichten = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.xctrlEasyGMLayerSelection1 = new xctrlEasyGMLayerSelection();
            this.tabNavigationPageMakros = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.xctrlBasisMacroSelection = new xctrlBasisMacroSelection();
            this.tabNavigationPagePositionen = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlPositin = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlGridPositionsauswahlNeu1 = new xctrlGridPositionsauswahlNeu();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.radioGroupSchichtaufbau = new DevExpress.XtraEditors.RadioGroup();
            this.comboBoxEditAreaCalculationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditDicke = new DevExpress.XtraEditors.TextEdit();
            this.textEditSpezGewicht = new DevExpress.XtraEditors.TextEdit();
            this.textEditFaktor = new DevExpress.XtraEditors.TextEdit();
            this.textEditBreite = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonNachOben = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNachUnten = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLöschen = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlSelectedPositions = new DevExpress.XtraGrid.GridControl();
            this.gridViewSelectedPositions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxEditObjekttyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlPositionsauswahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupPosition = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDicke = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGewicht = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFaktor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAreaCalculationType = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemObjekttyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabPaneSelection)).BeginInit();
            this.tabPaneSelection.SuspendLayout();
            this.tabNavigationPageSchichten.SuspendLayout();
            this.tabNavigationPageMakros.SuspendLayout();
            this.tabNavigationPagePositionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPositin)).BeginInit();
            this.layoutControlPositin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSchichtaufbau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAreaCalculationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDicke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSpezGewicht.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFaktor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSelectedPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditObjekttyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPositionsauswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDicke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGewicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFaktor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaCalculationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObjekttyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPaneSelection
            // 
            this.tabPaneSelection.Controls.Add(this.tabNavigationPageSchichten);
            this.tabPaneSelection.Controls.Add(this.tabNavigationPageMakros);
            this.tabPaneSelection.Controls.Add(this.tabNavigationPagePositionen);
            this.tabPaneSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPaneSelection.Location = new System.Drawing.Point(9, 9);
            this.tabPaneSelection.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.tabPaneSelection.Name = "tabPaneSelection";
            this.tabPaneSelection.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPagePositionen,
            this.tabNavigationPageSchichten,
            this.tabNavigationPageMakros});
            this.tabPaneSelection.RegularSize = new System.Drawing.Size(584, 621);
            this.tabPaneSelection.SelectedPage = this.tabNavigationPagePositionen;
            this.tabPaneSelection.Size = new System.Drawing.Size(584, 621);
            this.tabPaneSelection.TabIndex = 19;
            this.tabPaneSelection.Text = "tabPane1";
            this.tabPaneSelection.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.tabPaneSelection_SelectedPageChanged);
            // 
            // tabNavigationPageSchichten
            // 
            this.tabNavigationPageSchichten.Caption = "Schichten";
            this.tabNavigationPageSchichten.Controls.Add(this.xctrlEasyGMLayerSelection1);
            this.tabNavigationPageSchichten.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.Text;
            this.tabNavigationPageSchichten.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.tabNavigationPageSchichten.Name = "tabNavigationPageSchichten";
            this.tabNavigationPageSchichten.PageText = "";
            this.tabNavigationPageSchichten.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.Text;
            this.tabNavigationPageSchichten.Size = new System.Drawing.Size(602, 628);
            // 
            // xctrlEasyGMLayerSelection1
            // 
            this.xctrlEasyGMLayerSelection1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlEasyGMLayerSelection1.Location = new System.Drawing.Point(0, 0);
            this.xctrlEasyGMLayerSelection1.Margin = new System.Windows.Forms.Padding(4);
            this.xctrlEasyGMLayerSelection1.Name = "xctrlEasyGMLayerSelection1";
            this.xctrlEasyGMLayerSelection1.Size = new System.Drawing.Size(602, 628);
            this.xctrlEasyGMLayerSelection1.TabIndex = 0;
            // 
            // tabNavigationPageMakros
            // 
            this.tabNavigationPageMakros.Caption = "Makros";
            this.tabNavigationPageMakros.Controls.Add(this.xctrlBasisMacroSelection);
            this.tabNavigationPageMakros.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.tabNavigationPageMakros.Name = "tabNavigationPageMakros";
            this.tabNavigationPageMakros.PageVisible = false;
            this.tabNavigationPageMakros.Size = new System.Drawing.Size(602, 628);
            // 
            // xctrlBasisMacroSelection
            // 
            this.xctrlBasisMacroSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlBasisMacroSelection.Location = new System.Drawing.Point(0, 0);
            this.xctrlBasisMacroSelection.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xctrlBasisMacroSelection.Name = "xctrlBasisMacroSelection";
            this.xctrlBasisMacroSelection.Size = new System.Drawing.Size(602, 628);
            this.xctrlBasisMacroSelection.TabIndex = 0;
            // 
            // tabNavigationPagePositionen
            // 
            this.tabNavigationPagePositionen.Caption = "Positionen";
            this.tabNavigationPagePositionen.Controls.Add(this.layoutControl2);
            this.tabNavigationPagePositionen.Margin = new System.Windows.Forms.Padding(2);
            this.tabNavigationPagePositionen.Name = "tabNavigationPagePositionen";
            this.tabNavigationPagePositionen.Size = new System.Drawing.Size(584, 588);
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.layoutControlPositin);
            this.layoutControl2.Controls.Add(this.radioGroupSchichtaufbau);
            this.layoutControl2.Controls.Add(this.comboBoxEditAreaCalculationType);
            this.layoutControl2.Controls.Add(this.textEditDicke);
            this.layoutControl2.Controls.Add(this.textEditSpezGewicht);
            this.layoutControl2.Controls.Add(this.textEditFaktor);
            this.layoutControl2.Controls.Add(this.textEditBreite);
            this.layoutControl2.Controls.Add(this.simpleButtonNachOben);
            this.layoutControl2.Controls.Add(this.simpleButtonNachUnten);
            this.layoutControl2.Controls.Add(this.simpleButtonLöschen);
            this.layoutControl2.Controls.Add(this.gridControlSelectedPositions);
            this.layoutControl2.Controls.Add(this.comboBoxEditObjekttyp);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-956, 843, 812, 500);
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(584, 588);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // layoutControlPositin
            // 
            this.layoutControlPositin.Controls.Add(this.xctrlGridPositionsauswahlNeu1);
            this.layoutControlPositin.Location = new System.Drawing.Point(24, 337);
            this.layoutControlPositin.Margin = new System.Windows.Forms.Padding(2);
            this.layoutControlPositin.Name = "layoutControlPositin";
            this.layoutControlPositin.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1192, -868, 812, 500);
            this.layoutControlPositin.Root = this.layoutControlGroup2;
            this.layoutControlPositin.Size = new System.Drawing.Size(536, 227);
            this.layoutControlPositin.TabIndex = 15;
            this.layoutControlPositin.Text = "layoutControl1";
            // 
            // xctrlGridPositionsauswahlNeu1
            // 
            this.xctrlGridPositionsauswahlNeu1.CurrentGMObject = null;
            this.xctrlGridPositionsauswahlNeu1.Location = new System.Drawing.Point(2, 2);
            this.xctrlGridPositionsauswahlNeu1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.xctrlGridPositionsauswahlNeu1.Name = "xctrlGridPositionsauswahlNeu1";
            this.xctrlGridPositionsauswahlNeu1.Size = new System.Drawing.Size(532, 223);
            this.xctrlGridPositionsauswahlNeu1.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(536, 227);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlGridPositionsauswahlNeu1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(48, 11);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(536, 227);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // radioGroupSchichtaufbau
            // 
            this.radioGroupSchichtaufbau.Location = new System.Drawing.Point(24, 299);
            this.radioGroupSchichtaufbau.Margin = new System.Windows.Forms.Padding(2);
            this.radioGroupSchichtaufbau.Name = "radioGroupSchichtaufbau";
            this.radioGroupSchichtaufbau.Properties.Columns = 2;
            this.radioGroupSchichtaufbau.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "nach Unten"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "nach Oben")});
            this.radioGroupSchichtaufbau.Size = new System.Drawing.Size(536, 34);
            this.radioGroupSchichtaufbau.StyleController = this.layoutControl2;
            this.radioGroupSchichtaufbau.TabIndex = 14;
            this.radioGroupSchichtaufbau.SelectedIndexChanged += new System.EventHandler(this.radioGroupSchichtaufbau_SelectedIndexChanged);
            // 
            // comboBoxEditAreaCalculationType
            // 
            this.comboBoxEditAreaCalculationType.Location = new System.Drawing.Point(438, 198);
            this.comboBoxEditAreaCalculationType.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxEditAreaCalculationType.Name = "comboBoxEditAreaCalculationType";
            this.comboBoxEditAreaCalculationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAreaCalculationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAreaCalculationType.Size = new System.Drawing.Size(110, 20);
            this.comboBoxEditAreaCalculationType.StyleController = this.layoutControl2;
            this.comboBoxEditAreaCalculationType.TabIndex = 13;
            this.comboBoxEditAreaCalculationType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAreaCalculationType_SelectedIndexChanged);
            // 
            // textEditDicke
            // 
            this.textEditDicke.Location = new System.Drawing.Point(438, 126);
            this.textEditDicke.Margin = new System.Windows.Forms.Padding(2);
            this.textEditDicke.Name = "textEditDicke";
            this.textEditDicke.Size = new System.Drawing.Size(110, 20);
            this.textEditDicke.StyleController = this.layoutControl2;
            this.textEditDicke.TabIndex = 12;
            this.textEditDicke.EditValueChanged += new System.EventHandler(this.textEdits_EditValueChanged);
            // 
            // textEditSpezGewicht
            // 
            this.textEditSpezGewicht.Location = new System.Drawing.Point(438, 150);
            this.textEditSpezGewicht.Margin = new System.Windows.Forms.Padding(2);
            this.textEditSpezGewicht.Name = "textEditSpezGewicht";
            this.textEditSpezGewicht.Size = new System.Drawing.Size(110, 20);
            this.textEditSpezGewicht.StyleController = this.layoutControl2;
            this.textEditSpezGewicht.TabIndex = 11;
            this.textEditSpezGewicht.EditValueChanged += new System.EventHandler(this.textEdits_EditValueChanged);
            // 
            // textEditFaktor
            // 
            this.textEditFaktor.Location = new System.Drawing.Point(438, 174);
            this.textEditFaktor.Margin = new System.Windows.Forms.Padding(2);
            this.textEditFaktor.Name = "textEditFaktor";
            this.textEditFaktor.Size = new System.Drawing.Size(110, 20);
            this.textEditFaktor.StyleController = this.layoutControl2;
            this.textEditFaktor.TabIndex = 10;
            this.textEditFaktor.EditValueChanged += new System.EventHandler(this.textEdits_EditValueChanged);
            // 
            // textEditBreite
            // 
            this.textEditBreite.Location = new System.Drawing.Point(438, 102);
            this.textEditBreite.Margin = new System.Windows.Forms.Padding(2);
            this.textEditBreite.Name = "textEditBreite";
            this.textEditBreite.Size = new System.Drawing.Size(110, 20);
            this.textEditBreite.StyleController = this.layoutControl2;
            this.textEditBreite.TabIndex = 9;
            this.textEditBreite.EditValueChanged += new System.EventHandler(this.textEdits_EditValueChanged);
            // 
            // simpleButtonNachOben
            // 
            this.simpleButtonNachOben.Location = new System.Drawing.Point(276, 69);
            this.simpleButtonNachOben.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButtonNachOben.Name = "simpleButtonNachOben";
            this.simpleButtonNachOben.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonNachOben.StyleController = this.layoutControl2;
            this.simpleButtonNachOben.TabIndex = 8;
            this.simpleButtonNachOben.Click += new System.EventHandler(this.simpleButtonMoveSelectedItem_Click);
            // 
            // simpleButtonNachUnten
            // 
            this.simpleButtonNachUnten.Location = new System.Drawing.Point(276, 93);
            this.simpleButtonNachUnten.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButtonNachUnten.Name = "simpleButtonNachUnten";
            this.simpleButtonNachUnten.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonNachUnten.StyleController = this.layoutControl2;
            this.simpleButtonNachUnten.TabIndex = 7;
            this.simpleButtonNachUnten.Click += new System.EventHandler(this.simpleButtonMoveSelectedItem_Click);
            // 
            // simpleButtonLöschen
            // 
            this.simpleButtonLöschen.Location = new System.Drawing.Point(276, 117);
            this.simpleButtonLöschen.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButtonLöschen.Name = "simpleButtonLöschen";
            this.simpleButtonLöschen.Size = new System.Drawing.Size(22, 123);
            this.simpleButtonLöschen.StyleController = this.layoutControl2;
            this.simpleButtonLöschen.TabIndex = 6;
            this.simpleButtonLöschen.TabStop = false;
            this.simpleButtonLöschen.Click += new System.EventHandler(this.simpleButtonLöschen_Click);
            // 
            // gridControlSelectedPositions
            // 
            this.gridControlSelectedPositions.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlSelectedPositions.Location = new System.Drawing.Point(24, 69);
            this.gridControlSelectedPositions.MainView = this.gridViewSelectedPositions;
            this.gridControlSelectedPositions.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlSelectedPositions.Name = "gridControlSelectedPositions";
            this.gridControlSelectedPositions.Size = new System.Drawing.Size(248, 171);
            this.gridControlSelectedPositions.TabIndex = 5;
            this.gridControlSelectedPositions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSelectedPositions});
            // 
            // gridViewSelectedPositions
            // 
            this.gridViewSelectedPositions.ColumnPanelRowHeight = 0;
            this.gridViewSelectedPositions.DetailHeight = 284;
            this.gridViewSelectedPositions.FooterPanelHeight = 0;
            this.gridViewSelectedPositions.GridControl = this.gridControlSelectedPositions;
            this.gridViewSelectedPositions.GroupRowHeight = 0;
            this.gridViewSelectedPositions.LevelIndent = 0;
            this.gridViewSelectedPositions.Name = "gridViewSelectedPositions";
            this.gridViewSelectedPositions.OptionsView.ShowGroupPanel = false;
            this.gridViewSelectedPositions.PreviewIndent = 0;
            this.gridViewSelectedPositions.RowHeight = 0;
            this.gridViewSelectedPositions.ViewCaptionHeight = 0;
            this.gridViewSelectedPositions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSelectedPositions_FocusedRowChanged);
            this.gridViewSelectedPositions.RowDeleted += new DevExpress.Data.RowDeletedEventHandler(this.gridViewSelectedPositions_RowDeleted);
            // 
            // comboBoxEditObjekttyp
            // 
            this.comboBoxEditObjekttyp.Location = new System.Drawing.Point(148, 45);
            this.comboBoxEditObjekttyp.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxEditObjekttyp.Name = "comboBoxEditObjekttyp";
            this.comboBoxEditObjekttyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditObjekttyp.Size = new System.Drawing.Size(412, 20);
            this.comboBoxEditObjekttyp.StyleController = this.layoutControl2;
            this.comboBoxEditObjekttyp.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup7,
            this.layoutControlGroup8,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(584, 588);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlPositionsauswahl});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 254);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(564, 314);
            this.layoutControlGroup7.Text = "Positionsauswahl";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.radioGroupSchichtaufbau;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(54, 38);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(540, 38);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlPositionsauswahl
            // 
            this.layoutControlPositionsauswahl.Control = this.layoutControlPositin;
            this.layoutControlPositionsauswahl.Location = new System.Drawing.Point(0, 38);
            this.layoutControlPositionsauswahl.Name = "layoutControlPositionsauswahl";
            this.layoutControlPositionsauswahl.Size = new System.Drawing.Size(540, 231);
            this.layoutControlPositionsauswahl.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlPositionsauswahl.TextVisible = false;
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupPosition,
            this.layoutControlItem10,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem3,
            this.layoutControlItemObjekttyp});
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Size = new System.Drawing.Size(564, 244);
            this.layoutControlGroup8.Text = "Ausgewählte Positionen";
            // 
            // layoutControlGroupPosition
            // 
            this.layoutControlGroupPosition.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBreite,
            this.layoutControlItemDicke,
            this.layoutControlItemGewicht,
            this.layoutControlItemFaktor,
            this.layoutControlItemAreaCalculationType,
            this.emptySpaceItem1});
            this.layoutControlGroupPosition.Location = new System.Drawing.Point(278, 24);
            this.layoutControlGroupPosition.Name = "layoutControlGroupPosition";
            this.layoutControlGroupPosition.Size = new System.Drawing.Size(262, 175);
            this.layoutControlGroupPosition.Text = "Position";
            // 
            // layoutControlItemBreite
            // 
            this.layoutControlItemBreite.AllowHtmlStringInCaption = true;
            this.layoutControlItemBreite.Control = this.textEditBreite;
            this.layoutControlItemBreite.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemBreite.Name = "layoutControlItemBreite";
            this.layoutControlItemBreite.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItemBreite.Text = "Breite";
            this.layoutControlItemBreite.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItemDicke
            // 
            this.layoutControlItemDicke.AllowHtmlStringInCaption = true;
            this.layoutControlItemDicke.Control = this.textEditDicke;
            this.layoutControlItemDicke.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemDicke.Name = "layoutControlItemDicke";
            this.layoutControlItemDicke.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItemDicke.Text = "Dicke";
            this.layoutControlItemDicke.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItemGewicht
            // 
            this.layoutControlItemGewicht.AllowHtmlStringInCaption = true;
            this.layoutControlItemGewicht.Control = this.textEditSpezGewicht;
            this.layoutControlItemGewicht.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemGewicht.Name = "layoutControlItemGewicht";
            this.layoutControlItemGewicht.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItemGewicht.Text = "Spez. Gewicht";
            this.layoutControlItemGewicht.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItemFaktor
            // 
            this.layoutControlItemFaktor.Control = this.textEditFaktor;
            this.layoutControlItemFaktor.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemFaktor.Name = "layoutControlItemFaktor";
            this.layoutControlItemFaktor.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItemFaktor.Text = "Faktor";
            this.layoutControlItemFaktor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItemAreaCalculationType
            // 
            this.layoutControlItemAreaCalculationType.AllowHtmlStringInCaption = true;
            this.layoutControlItemAreaCalculationType.Control = this.comboBoxEditAreaCalculationType;
            this.layoutControlItemAreaCalculationType.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemAreaCalculationType.Name = "layoutControlItemAreaCalculationType";
            this.layoutControlItemAreaCalculationType.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItemAreaCalculationType.Text = "Berechnung über";
            this.layoutControlItemAreaCalculationType.TextSize = new System.Drawing.Size(112, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(238, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.simpleButtonNachUnten;
            this.layoutControlItem10.Location = new System.Drawing.Point(252, 48);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButtonLöschen;
            this.layoutControlItem9.Location = new System.Drawing.Point(252, 72);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(10, 13);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(26, 127);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.simpleButtonNachOben;
            this.layoutControlItem11.Location = new System.Drawing.Point(252, 24);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControlSelectedPositions;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(53, 11);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(252, 175);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItemObjekttyp
            // 
            this.layoutControlItemObjekttyp.Control = this.comboBoxEditObjekttyp;
            this.layoutControlItemObjekttyp.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemObjekttyp.Name = "layoutControlItemObjekttyp";
            this.layoutControlItemObjekttyp.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItemObjekttyp.Text = "Objekttyp";
            this.layoutControlItemObjekttyp.TextSize = new System.Drawing.Size(112, 13);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.FixedStyle = DevExpress.XtraLayout.SplitterItemFixedStyles.LeftTop;
            this.splitterItem1.Location = new System.Drawing.Point(0, 244);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(564, 10);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButtonAccept.Location = new System.Drawing.Point(9, 630);
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Size = new System.Drawing.Size(584, 22);
            this.simpleButtonAccept.TabIndex = 16;
            this.simpleButtonAccept.Text = "Übernehmen";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // xctrlLeistungsverzeichnisSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabPaneSelection);
            this.Controls.Add(this.simpleButtonAccept);
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Name = "xctrlLeistungsverzeichnisSelection";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(602, 661);
            this.Leave += new System.EventHandler(this.xctrlLeistungsverzeichnisSelection_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.tabPaneSelection)).EndInit();
            this.tabPaneSelection.ResumeLayout(false);
            this.tabNavigationPageSchichten.ResumeLayout(false);
            this.tabNavigationPageMakros.ResumeLayout(false);
            this.tabNavigationPagePositionen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPositin)).EndInit();
            this.layoutControlPositin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSchichtaufbau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAreaCalculationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDicke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSpezGewicht.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFaktor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSelectedPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditObjekttyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPositionsauswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDicke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGewicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFaktor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaCalculationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObjekttyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Its container is this control; textEdits_EditValueChanged sets and clears errors on it,
        /// and the Leave handler collects them into one message.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        public DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageSchichten;
        /// <summary>
        /// Public, and its SelectedPageIndex is read by ShouldPreventFormClose to decide whether to
        /// ask before closing.
        /// </summary>
        public DevExpress.XtraBars.Navigation.TabPane tabPaneSelection;
        /// <summary>
        /// The Schichten tab's selector; getSelectedLayerDefinition and GetLayerDefinitionList read
        /// its SelectedLayerDef.
        /// </summary>
        public xctrlEasyGMLayerSelection xctrlEasyGMLayerSelection1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageMakros;
        private xctrlBasisMacroSelection xctrlBasisMacroSelection;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPagePositionen;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditObjekttyp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemObjekttyp;
        private DevExpress.XtraGrid.GridControl gridControlSelectedPositions;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSelectedPositions;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAreaCalculationType;
        private DevExpress.XtraEditors.TextEdit textEditDicke;
        private DevExpress.XtraEditors.TextEdit textEditSpezGewicht;
        private DevExpress.XtraEditors.TextEdit textEditFaktor;
        private DevExpress.XtraEditors.TextEdit textEditBreite;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNachOben;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNachUnten;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLöschen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBreite;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFaktor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGewicht;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDicke;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAreaCalculationType;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPosition;
        private DevExpress.XtraEditors.RadioGroup radioGroupSchichtaufbau;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControlPositin;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlPositionsauswahl;
        /// <summary>
        /// Grid of selectable positions. Its CurrentGMObject, set in prepareControlForPositionEdit,
        /// decides how the Faktor is checked and which edits are enabled.
        /// </summary>
        private xctrlGridPositionsauswahlNeu xctrlGridPositionsauswahlNeu1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        /// <summary>
        /// Docked at the bottom outside the tab pane, so accepting is possible from any tab.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
    }
}
