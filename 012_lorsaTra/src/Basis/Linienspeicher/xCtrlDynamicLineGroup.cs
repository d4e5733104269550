/*
 * Edits a set of typed regions over one line group of the current master project, then shifts that
 * group's vertex elevations and lets the user undo, save or load the set. The shared fields
 * currentGroupDefinition and currentRegion carry state between the button and list handlers, and
 * most handlers return early or show a message when the field they need is null. A region goes
 * through three steps: a border line is picked, a type is chosen, and then it is added to the
 * definition's Regions. localDL is registered with the graphics once in Load and is redrawn from
 * the definition, while the selected region's border is drawn in the separate temporary layer.
 * fireEvents keeps the combo handlers quiet until Load has finished and while the type combo is
 * reset in code.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using telneDor;
using lorlaZa;
using gardeZo;
using caltaBex;
using caldero;
using fennoNor;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using localDisplayListImplementation = lorlaZa.localDisplayListImplementation;
using lorsaTra;
using System.IO;
using WelvaNix;

namespace lorsaTra.Basis.Linienspeicher
{
    /// <summary>
    /// A user control that must sit on a form, because butCancel_Click closes ParentForm.
    /// </summary>
    public class xCtrlDynamicLineGroup : XtraUserControl // XtraUserControl
    {
        /// <summary>
        /// Display list registered with the graphics in Load; DrawRegions clears it and refills it
        /// from the definition's regions.
        /// </summary>
        private localDisplayList localDL = new localDisplayListImplementation();
        /// <summary>
        /// Starts as false, so the items Load adds do not run the combo handlers; it is also turned
        /// off briefly when butAdd_Click resets the type combo.
        /// </summary>
        private bool fireEvents;
        /// <summary>
        /// Null until a line group is first selected or a file is loaded; butNew_Click and a load
        /// without a resolvable group set it back to null.
        /// </summary>
        private DynamicLineDefinition currentGroupDefinition;
        /// <summary>
        /// The region being picked or edited, which may not yet be in the definition's Regions;
        /// IniRegion and butAdd_Click test for exactly that case.
        /// </summary>
        private DynamicLineRegion currentRegion;
        /// <summary>
        /// Wraps the dynamicRegionTypes values for comboLineType and maps an enum value back to its
        /// combo item through getOwnEnumValue.
        /// </summary>
        private OwnEnumValues enumList = new OwnEnumValues(typeof(dynamicRegionTypes));

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private ListBoxControl listBoxControl1;
        private SimpleButton butChange;
        private SimpleButton butAdd;
        private SimpleButton butDel;
        private SimpleButton butCalc;
        private TextEdit textEditDeltaZ;
        private ComboBoxEdit comboLineType;
        private TextEdit textEditName;
        private SimpleButton butPickLine;
        private SimpleButton butLoad;
        private SimpleButton butSave;
        private ComboBoxEdit comboLineGroup;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private TextEdit textEditDefinitionName;
        private LayoutControlItem layoutControlItem13;
        private SimpleButton butCancel;
        private LayoutControlItem layoutControlItem14;
        private SimpleButton ButUndo;
        private LayoutControlItem layoutControlItem15;
        private SimpleButton butNew;
        private LayoutControlItem layoutControlItem16;
        private SimpleButton BuEditLine;
        private LayoutControlItem layoutControlItem17;

        public xCtrlDynamicLineGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both combos, registers localDL with the graphics list, and only then turns on
        /// fireEvents so the fills raise no handler work.
        /// </summary>
        private void xCtrlDynamicLineGroup_Load(object sender, EventArgs e)
        {
            foreach (CommonDataLineGroupInternal lineGroup in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                comboLineGroup.Properties.Items.Add(lineGroup);
            }

            comboLineType.Properties.Items.AddRange(enumList.EnumValues);
            displayObjectList myDL = baseModuleInterface._Instance.GC.GL.AddDisplayList(localDL);
            fireEvents = true;
        }

        /// <summary>
        /// The first selection creates the definition and copies the group's name into an empty
        /// definition-name box; later selections only repoint LineGroup, keeping the regions.
        /// </summary>
        private void comboLineGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents)
                return;

            comboLineGroup.ErrorText = "";
            if (currentGroupDefinition == null)
            {
                currentGroupDefinition = new DynamicLineDefinition
                {
                    LineGroup = (CommonDataLineGroupInternal)comboLineGroup.SelectedItem
                };
                if (this.textEditDefinitionName.Text == "")
                    this.textEditDefinitionName.Text = currentGroupDefinition.LineGroup.Name;
            }
            else
                currentGroupDefinition.LineGroup = (CommonDataLineGroupInternal)comboLineGroup.SelectedItem;
        }

        /// <summary>
        /// Guard used by the pick and calculate handlers: shows an info message and returns false
        /// when no definition exists.
        /// </summary>
        private bool testDefinition()
        {
            if (currentGroupDefinition == null)
            {
                garvotorMessageBox.ShowMessage(baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600254, 195, (string[])null), MessageBoxTexte.Info);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Guard used by delete, add and change: shows a hint and returns false when no region is
        /// current.
        /// </summary>
        private bool TestPolygon()
        {
            if (currentRegion == null)
            {
                garvotorMessageBox.ShowMessage(baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600255, 196, (string[])null), MessageBoxTexte.Hinweis);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The chosen type is written to the region at once, so butChange_Click only needs to copy
        /// the name. An empty name box is filled with the type's description plus the current
        /// region count, e.g. two regions already stored gives "&lt;description&gt; 2".
        /// </summary>
        private void comboLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents || currentRegion == null)
                return;

            dynamicRegionTypes value = (dynamicRegionTypes)((OwnEnumValue)comboLineType.SelectedItem).EnumerationValue;
            if (textEditName.Text == "")
                textEditName.Text = EnumTools.GetDescriptionFromEnumVal(value) + " " + currentGroupDefinition.Regions.Count;
            currentRegion.DynamicRegionType = value;
            comboLineType.ErrorText = "";
        }

        /// <summary>
        /// If the current region was never stored, the user is asked whether to add it before it is
        /// replaced by a new empty region; answering No drops it.
        /// </summary>
        private void IniRegion()
        {
            if (currentRegion != null && !currentGroupDefinition.ContainsRegion(currentRegion) && garvotorMessageBox.ShowMessage(baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600256, 197, (string[])null) + ": " + currentRegion.Name + ", " + baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600257, 198, (string[])null), (IWin32Window)null) == DialogResult.Yes)
                currentGroupDefinition.Regions.Add(currentRegion);
            currentRegion = new DynamicLineRegion();
        }

        /// <summary>
        /// The new region is not in Regions yet, so DrawRegions does not show it until butAdd_Click
        /// stores it.
        /// </summary>
        private void butPickLine_Click(object sender, EventArgs e)
        {
            if (!testDefinition())
                return;

            IniRegion();
            currentRegion.Border = SelectNewBorder();
            DrawRegions();
        }

        /// <summary>
        /// Returns null when nothing is picked or the line has fewer than two vertices; an open
        /// line is closed on the picked object itself, not on a copy.
        /// </summary>
        private CommonDataNamedLine SelectNewBorder()
        {
            CommonDataNamedLine pickedLine = baseModuleLineEdit._Instance.GetPickedLine();
            if (pickedLine == null || pickedLine.VertexList.Count < 2)
                return null;
            if (!pickedLine.IsClosed())
                pickedLine.Close();
            return pickedLine;
        }

        /// <summary>
        /// Replaces only the border of the current region; a failed pick leaves the border null.
        /// </summary>
        private void BuEditLine_Click(object sender, EventArgs e)
        {
            if (currentRegion == null)
                return;
            currentRegion.Border = SelectNewBorder();
            DrawRegions();
        }

        /// <summary>
        /// After removal RefreshList rebinds the list and, if regions remain, makes the first one
        /// current.
        /// </summary>
        private void butDel_Click(object sender, EventArgs e)
        {
            if (!TestPolygon())
                return;
            if (garvotorMessageBox.ShowMessage(baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600263, 203, (string[])null) + " \"" + currentRegion.Name + "\" " + baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600264, 204, (string[])null), (IWin32Window)null) == DialogResult.Yes)
            {
                currentGroupDefinition.Regions.Remove(currentRegion);
                RefreshList();
            }
        }

        /// <summary>
        /// A type must be chosen and must not be unDefined; the test compares the combo's display
        /// text with the description of unDefined.
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
            if (!TestPolygon())
                return;

            if (comboLineType.SelectedItem == null || comboLineType.Text == EnumTools.GetDescriptionFromEnumVal(dynamicRegionTypes.unDefined))
            {
                comboLineType.ErrorText = baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600255, 196, (string[])null);
                return;
            }
            currentRegion.DynamicRegionType = (dynamicRegionTypes)((OwnEnumValue)comboLineType.SelectedItem).EnumerationValue;
            // The name is copied from the text box before the duplicate test, so ContainsRegion
            // sees the final name.
            SetDataRegion();
            if (!currentGroupDefinition.ContainsRegion(currentRegion))
            {
                currentGroupDefinition.Regions.Add(currentRegion);
            }
            else
            {
                garvotorMessageBox.ShowMessage(baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600265, 205, (string[])null) + " \"" + currentRegion.Name + "\" " + baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600266, 206, (string[])null), "");
            }
            // Resets the form for the next region: the name is cleared, no region is current, and
            // the type returns to unDefined with fireEvents off so
            // comboLineType_SelectedIndexChanged does not run.
            RefreshList();
            this.textEditName.Text = "";
            currentRegion = null;
            fireEvents = false;
            comboLineType.SelectedItem = enumList.getOwnEnumValue(dynamicRegionTypes.unDefined);
            fireEvents = true;
            DrawRegions();
        }

        /// <summary>
        /// The confirmation shows the region's current text followed by the new name and type;
        /// answering No leaves the region untouched.
        /// </summary>
        private void butChange_Click(object sender, EventArgs e)
        {
            if (!TestPolygon())
                return;
            if (comboLineType.SelectedItem == null || comboLineType.Text == EnumTools.GetDescriptionFromEnumVal(dynamicRegionTypes.unDefined))
            {
                comboLineType.ErrorText = baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600255, 196, (string[])null);
            }
            else
            {
                string str = textEditName.Text + ", " + comboLineType.Text;
                if (garvotorMessageBox.ShowMessage(baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600267, 207, (string[])null) + currentRegion.ToString() + " " + baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600268, 208, (string[])null) + "\n" + str + "?", (IWin32Window)null) == DialogResult.No)
                    return;

                // Only the name is applied here; the type was already written when the combo
                // changed.
                SetDataRegion();
                RefreshList();
                DrawRegions();
            }
        }

        /// <summary>
        /// Runs only if testRegions passes. CreateBackup comes before any change so ButUndo_Click
        /// can restore the heights.
        /// </summary>
        private void butCalc_Click(object sender, EventArgs e)
        {
            if (!testDefinition())
                return;

            if (!currentGroupDefinition.testRegions())
            {
                garvotorMessageBox.ShowMessage(baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600269, 209, (string[])null), "");
            }
            else
            {
                currentGroupDefinition.CreateBackup();
                garvotorFormat.TryParse(this.textEditDeltaZ.Text, out double resultDouble);
                string protocol;
                // A delta of zero skips ChangeElevations and its protocol message, but the heights
                // are still shown and undo is still enabled.
                if (resultDouble != 0)
                {
                    this.currentGroupDefinition.ChangeElevations(resultDouble, out protocol);
                    garvotorMessageBox.ShowMessage(protocol, MessageBoxTexte.InfoError);
                }
                this.currentGroupDefinition.LineGroup.ShowVertexHeights();
                this.ButUndo.Enabled = true;
            }
        }

        /// <summary>
        /// Needs a definition with a line group, and asks for confirmation when there are no
        /// regions.
        /// </summary>
        private void butSave_Click(object sender, EventArgs e)
        {
            if (currentGroupDefinition == null)
            {
                garvotorMessageBox.ShowMessage(baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600270, 210, (string[])null), "");
            }
            else
            {
                if (currentGroupDefinition.LineGroup == null)
                {
                    this.comboLineGroup.ErrorText = baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600271, 211, (string[])null);
                }
                else
                {
                    if (currentGroupDefinition.Regions.Count == 0 && garvotorMessageBox.ShowMessage(baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600272, 212, (string[])null), (IWin32Window)null) == DialogResult.No)
                        return;
                    SetData();
                    // The file name is the definition name plus ".djd" in the project folder, e.g.
                    // name "North" gives "<Projektpfad>\North.djd".
                    string path = WelvaNix.Projekt._Instance._Projektpfad + "\\" + this.currentGroupDefinition.Name + ".djd";
                    if (File.Exists(path) && garvotorMessageBox.ShowMessage("Datei \"" + this.currentGroupDefinition.Name + "\" existiert bereits\n\nDatei überschreiben?", (IWin32Window)null) == DialogResult.No)
                        return;
                    SerializationTool serializationTool = new SerializationTool();
                    try
                    {
                        serializationTool.WriteToFile((SerializationInterface)currentGroupDefinition, path);
                    }
                    catch (Exception ex)
                    {
                        // Serialization errors are shown to the user rather than passed on.
                        garvotorMessageBox.ShowMessage(ex.Message, "Bereichsdefinition speichern");
                    }
                }
            }
        }

        /// <summary>
        /// An empty FileName after the dialog is treated as cancel. The file is read into a new
        /// definition object that replaces the current one before reading starts.
        /// </summary>
        private void butLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.InitialDirectory = Projekt._Instance._Projektpfad;
            openFileDialog.Filter = baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600239, 214, (string[])null);
            openFileDialog.ShowDialog();
            if (openFileDialog.FileName == "")
                return;
            SerializationTool serializationTool = new SerializationTool();
            this.currentGroupDefinition = new DynamicLineDefinition();
            if (!serializationTool.ReadFromFile(currentGroupDefinition, openFileDialog.FileName, true, false))
            {
                garvotorMessageBox.ShowMessage(ixderen.baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600235, 209, (string[])null) + ": " + openFileDialog.FileName, (IWin32Window)null);
            }
            else if (currentGroupDefinition.LineGroup == null)
            {
                garvotorMessageBox.ShowMessage(ixderen.baseModuleInterface._Instance.GC.ControlManager.Language.GetText(600273, 213, (string[])null), "");
                // A definition whose line group cannot be resolved is discarded, leaving no
                // current definition or region.
                this.currentGroupDefinition = null;
                currentRegion = null;
                RefreshList();
            }
            else
            {
                // SetCtrls selects the group in the combo, and that selection handler repoints
                // LineGroup to the same object.
                SetCtrls();
                DrawRegions();
            }
        }

        /// <summary>
        /// Setting DataSource to null first forces the list to rebind even when the same Regions
        /// collection is assigned again.
        /// </summary>
        private void RefreshList()
        {
            listBoxControl1.DataSource = null;
            if (this.currentGroupDefinition != null)
            {
                listBoxControl1.DataSource = this.currentGroupDefinition.Regions;
                // Makes the first region current so the edit and delete handlers have a target
                // after a load or deletion.
                if (this.currentGroupDefinition.Regions.Count > 0)
                    currentRegion = currentGroupDefinition.Regions[0];
                BuEditLine.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the definition's name and group into the controls and refreshes the region list.
        /// </summary>
        private void SetCtrls()
        {
            if (currentGroupDefinition == null)
                return;
            textEditDefinitionName.Text = currentGroupDefinition.Name;
            comboLineGroup.SelectedItem = currentGroupDefinition.LineGroup;
            RefreshList();
        }

        /// <summary>
        /// Setting the combo item runs comboLineType_SelectedIndexChanged, which writes the same
        /// type back to currentRegion.
        /// </summary>
        private void SetCtrlsRegion()
        {
            if (currentRegion == null)
                return;
            textEditName.Text = currentRegion.Name;
            comboLineType.SelectedItem = enumList.getOwnEnumValue(currentRegion.DynamicRegionType);
        }

        /// <summary>
        /// The definition name is copied from the text box only here, so an edited name is applied
        /// at save time.
        /// </summary>
        private void SetData()
        {
            if (currentGroupDefinition == null)
                return;
            currentGroupDefinition.Name = textEditDefinitionName.Text;
        }

        /// <summary>
        /// Copies the name box into the current region; called by the add and change handlers.
        /// </summary>
        private void SetDataRegion()
        {
            if (currentRegion == null)
                return;
            currentRegion.Name = textEditName.Text;
        }

        /// <summary>
        /// Clears the temporary layer and draws the current region's border in magenta; a region
        /// without a border only clears the layer.
        /// </summary>
        private void drawRegionTemp()
        {
            if (currentRegion == null)
                return;
            baseModuleInterface._Instance.GC.TGL.Clear();
            baseModuleInterface._Instance.GC.TGL.AddColorDef(Color.Magenta);
            if (currentRegion.Border != null)
                baseModuleInterface._Instance.GC.TGL.AddPolyline2D(currentRegion.Border.CreatePolyline2D(), 0.01);
            baseModuleInterface._Instance.GC.RedrawTemp();
        }

        /// <summary>
        /// Rebuilds localDL from the stored regions only and redraws the whole view.
        /// </summary>
        private void DrawRegions()
        {
            if (currentGroupDefinition == null)
                return;

            localDL.Clear();
            foreach (DynamicLineRegion region in currentGroupDefinition.Regions)
                region.drawObject(localDL);
            baseModuleInterface._Instance.GC.RedrawAll();
        }

        /// <summary>
        /// Empties the local display list so its regions vanish from the view when the control
        /// closes.
        /// </summary>
        private void ClearLocalGrafic()
        {
            localDL.Clear();
            baseModuleInterface._Instance.GC.RedrawAll();
        }

        /// <summary>
        /// Selecting a list entry makes that region current, loads its name and type into the
        /// editors, and highlights its border.
        /// </summary>
        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentRegion = (DynamicLineRegion)listBoxControl1.SelectedItem;
            SetCtrlsRegion();
            drawRegionTemp();
        }

        /// <summary>
        /// Clears the drawn regions before closing the hosting form.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            ClearLocalGrafic();
            this.ParentForm.Close();
        }

        /// <summary>
        /// Restores the heights saved by the last calculation and disables undo, so only one step
        /// can be undone.
        /// </summary>
        private void ButUndo_Click(object sender, EventArgs e)
        {
            if (currentGroupDefinition == null)
                return;
            currentGroupDefinition.RestoreBackup();
            currentGroupDefinition.LineGroup.ShowVertexHeights();
            ButUndo.Enabled = false;
        }

        /// <summary>
        /// Any edit of the delta value enables calculation; butCalc starts out disabled.
        /// </summary>
        private void textEditDeltaZ_EditValueChanged(object sender, EventArgs e)
        {
            butCalc.Enabled = true;
        }

        /// <summary>
        /// Drops the definition and region; the next line-group selection creates a new definition.
        /// </summary>
        private void butNew_Click(object sender, EventArgs e)
        {
            textEditDefinitionName.Text = "";
            currentGroupDefinition = null;
            currentRegion = null;
            RefreshList();
        }

        /// <summary>
        /// Disposes the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers; BuEditLine, ButUndo and butCalc start
        /// disabled, and the handlers enable them later.
        /// </summary>
        private void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            this.layoutControl1 = new LayoutControl();
            this.BuEditLine = new SimpleButton();
            this.butNew = new SimpleButton();
            this.ButUndo = new SimpleButton();
            this.butCancel = new SimpleButton();
            this.textEditDefinitionName = new TextEdit();
            this.listBoxControl1 = new ListBoxControl();
            this.butChange = new SimpleButton();
            this.butAdd = new SimpleButton();
            this.butDel = new SimpleButton();
            this.butCalc = new SimpleButton();
            this.textEditDeltaZ = new TextEdit();
            this.comboLineType = new ComboBoxEdit();
            this.textEditName = new TextEdit();
            this.butPickLine = new SimpleButton();
            this.butLoad = new SimpleButton();
            this.butSave = new SimpleButton();
            this.comboLineGroup = new ComboBoxEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem17 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.layoutControlItem16 = new LayoutControlItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.textEditDefinitionName.Properties).BeginInit();
            ((ISupportInitialize)this.listBoxControl1).BeginInit();
            ((ISupportInitialize)this.textEditDeltaZ.Properties).BeginInit();
            ((ISupportInitialize)this.comboLineType.Properties).BeginInit();
            ((ISupportInitialize)this.textEditName.Properties).BeginInit();
            ((ISupportInitialize)this.comboLineGroup.Properties).BeginInit();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem7).BeginInit();
            ((ISupportInitialize)this.layoutControlItem8).BeginInit();
            ((ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem6).BeginInit();
            ((ISupportInitialize)this.layoutControlItem9).BeginInit();
            ((ISupportInitialize)this.layoutControlItem10).BeginInit();
            ((ISupportInitialize)this.layoutControlItem11).BeginInit();
            ((ISupportInitialize)this.layoutControlItem12).BeginInit();
            ((ISupportInitialize)this.layoutControlItem5).BeginInit();
            ((ISupportInitialize)this.layoutControlItem17).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((ISupportInitialize)this.layoutControlItem13).BeginInit();
            ((ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem14).BeginInit();
            ((ISupportInitialize)this.layoutControlItem15).BeginInit();
            ((ISupportInitialize)this.layoutControlItem16).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.BuEditLine);
            this.layoutControl1.Controls.Add(this.butNew);
            this.layoutControl1.Controls.Add(this.ButUndo);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.textEditDefinitionName);
            this.layoutControl1.Controls.Add(this.listBoxControl1);
            this.layoutControl1.Controls.Add(this.butChange);
            this.layoutControl1.Controls.Add(this.butAdd);
            this.layoutControl1.Controls.Add(this.butDel);
            this.layoutControl1.Controls.Add(this.butCalc);
            this.layoutControl1.Controls.Add(this.textEditDeltaZ);
            this.layoutControl1.Controls.Add(this.comboLineType);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.butPickLine);
            this.layoutControl1.Controls.Add(this.butLoad);
            this.layoutControl1.Controls.Add(this.butSave);
            this.layoutControl1.Controls.Add(this.comboLineGroup);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(514, 444);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // BuEditLine
            // 
            this.BuEditLine.Enabled = false;
            this.BuEditLine.Location = new Point(259, 164);
            this.BuEditLine.Name = "";
            this.BuEditLine.Size = new Size(238, 22);
            this.BuEditLine.StyleController = this.layoutControl1;
            this.BuEditLine.TabIndex = 20;
            this.BuEditLine.Text = "";
            this.BuEditLine.Click += new EventHandler(this.BuEditLine_Click);
            // 
            // butNew
            // 
            this.butNew.Location = new Point(259, 12);
            this.butNew.Name = "";
            this.butNew.Size = new Size(114, 22);
            this.butNew.StyleController = this.layoutControl1;
            this.butNew.TabIndex = 19;
            this.butNew.Text = "";
            this.butNew.Click += new EventHandler(this.butNew_Click);
            // 
            // ButUndo
            // 
            this.ButUndo.Enabled = false;
            this.ButUndo.Location = new Point(382, 384);
            this.ButUndo.Name = "";
            this.ButUndo.Size = new Size(120, 22);
            this.ButUndo.StyleController = this.layoutControl1;
            this.ButUndo.TabIndex = 18;
            this.ButUndo.Text = "";
            this.ButUndo.Click += new EventHandler(this.ButUndo_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new Point(259, 410);
            this.butCancel.Name = "";
            this.butCancel.Size = new Size(243, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 17;
            this.butCancel.Text = "";
            this.butCancel.Click += new EventHandler(this.butCancel_Click);
            // 
            // textEditDefinitionName
            // 
            this.textEditDefinitionName.Location = new Point(120, 12);
            this.textEditDefinitionName.Name = "";
            this.textEditDefinitionName.Size = new Size(135, 20);
            this.textEditDefinitionName.StyleController = this.layoutControl1;
            this.textEditDefinitionName.TabIndex = 16;
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.Location = new Point(17, 190);
            this.listBoxControl1.Name = "";
            this.listBoxControl1.Size = new Size(480, 185);
            this.listBoxControl1.StyleController = this.layoutControl1;
            this.listBoxControl1.TabIndex = 15;
            this.listBoxControl1.SelectedIndexChanged += new EventHandler(this.listBoxControl1_SelectedIndexChanged);
            // 
            // butChange
            // 
            this.butChange.Location = new Point(17, 164);
            this.butChange.Name = "";
            this.butChange.Size = new Size(238, 22);
            this.butChange.StyleController = this.layoutControl1;
            this.butChange.TabIndex = 14;
            this.butChange.Text = "";
            this.butChange.Click += new EventHandler(this.butChange_Click);
            // 
            // butAdd
            // 
            this.butAdd.Location = new Point(259, 138);
            this.butAdd.Name = "";
            this.butAdd.Size = new Size(238, 22);
            this.butAdd.StyleController = this.layoutControl1;
            this.butAdd.TabIndex = 13;
            this.butAdd.Text = "";
            this.butAdd.Click += new EventHandler(this.butAdd_Click);
            // 
            // butDel
            // 
            this.butDel.Location = new Point(17, 138);
            this.butDel.Name = "";
            this.butDel.Size = new Size(238, 22);
            this.butDel.StyleController = this.layoutControl1;
            this.butDel.TabIndex = 12;
            this.butDel.Text = "";
            this.butDel.Click += new EventHandler(this.butDel_Click);
            // 
            // butCalc
            // 
            this.butCalc.Enabled = false;
            this.butCalc.Location = new Point(259, 384);
            this.butCalc.Name = "";
            this.butCalc.Size = new Size(119, 22);
            this.butCalc.StyleController = this.layoutControl1;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.butCalc.SuperTip = superToolTip1;
            this.butCalc.TabIndex = 11;
            this.butCalc.Text = "";
            this.butCalc.Click += new EventHandler(this.butCalc_Click);
            // 
            // textEditDeltaZ
            // 
            this.textEditDeltaZ.Location = new Point(120, 384);
            this.textEditDeltaZ.Name = "";
            this.textEditDeltaZ.Properties.MaskSettings.Set("", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditDeltaZ.Properties.MaskSettings.Set("", "");
            this.textEditDeltaZ.Size = new Size(135, 20);
            this.textEditDeltaZ.StyleController = this.layoutControl1;
            this.textEditDeltaZ.TabIndex = 10;
            this.textEditDeltaZ.EditValueChanged += new EventHandler(this.textEditDeltaZ_EditValueChanged);
            // 
            // comboLineType
            // 
            this.comboLineType.Location = new Point(367, 114);
            this.comboLineType.Name = "";
            this.comboLineType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboLineType.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.comboLineType.Size = new Size(130, 20);
            this.comboLineType.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "";
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.comboLineType.SuperTip = superToolTip2;
            this.comboLineType.TabIndex = 9;
            this.comboLineType.SelectedIndexChanged += new EventHandler(this.comboLineType_SelectedIndexChanged);
            // 
            // textEditName
            // 
            this.textEditName.Location = new Point(125, 114);
            this.textEditName.Name = "";
            this.textEditName.Size = new Size(130, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 8;
            // 
            // butPickLine
            // 
            this.butPickLine.Location = new Point(17, 88);
            this.butPickLine.Name = "";
            this.butPickLine.Size = new Size(480, 22);
            this.butPickLine.StyleController = this.layoutControl1;
            this.butPickLine.TabIndex = 7;
            this.butPickLine.Text = "";
            this.butPickLine.Click += new EventHandler(this.butPickLine_Click);
            // 
            // butLoad
            // 
            this.butLoad.Location = new Point(377, 12);
            this.butLoad.Name = "";
            this.butLoad.Size = new Size(125, 22);
            this.butLoad.StyleController = this.layoutControl1;
            this.butLoad.TabIndex = 6;
            this.butLoad.Text = "";
            this.butLoad.Click += new EventHandler(this.butLoad_Click);
            // 
            // butSave
            // 
            this.butSave.Location = new Point(12, 410);
            this.butSave.Name = "";
            this.butSave.Size = new Size(243, 22);
            this.butSave.StyleController = this.layoutControl1;
            this.butSave.TabIndex = 5;
            this.butSave.Text = "";
            this.butSave.Click += new EventHandler(this.butSave_Click);
            // 
            // comboLineGroup
            // 
            this.comboLineGroup.Location = new Point(120, 38);
            this.comboLineGroup.Name = "";
            this.comboLineGroup.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboLineGroup.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.comboLineGroup.Size = new Size(382, 20);
            this.comboLineGroup.StyleController = this.layoutControl1;
            this.comboLineGroup.TabIndex = 4;
            this.comboLineGroup.SelectedIndexChanged += new EventHandler(this.comboLineGroup_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem7,
                this.layoutControlItem8,
                this.layoutControlGroup1,
                this.layoutControlItem13,
                this.layoutControlItem3,
                this.layoutControlItem14,
                this.layoutControlItem15,
                this.layoutControlItem16});
            this.Root.Name = "";
            this.Root.Size = new Size(514, 444);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboLineGroup;
            this.layoutControlItem1.Location = new Point(0, 26);
            this.layoutControlItem1.Name = "";
            this.layoutControlItem1.Size = new Size(494, 24);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextSize = new Size(96, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.butSave;
            this.layoutControlItem2.Location = new Point(0, 398);
            this.layoutControlItem2.Name = "";
            this.layoutControlItem2.Size = new Size(247, 26);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEditDeltaZ;
            this.layoutControlItem7.Location = new Point(0, 372);
            this.layoutControlItem7.Name = "";
            this.layoutControlItem7.Size = new Size(247, 26);
            this.layoutControlItem7.Text = "";
            this.layoutControlItem7.TextSize = new Size(96, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.butCalc;
            this.layoutControlItem8.Location = new Point(247, 372);
            this.layoutControlItem8.Name = "";
            this.layoutControlItem8.Size = new Size(123, 26);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem6,
                this.layoutControlItem9,
                this.layoutControlItem10,
                this.layoutControlItem11,
                this.layoutControlItem12,
                this.layoutControlItem5,
                this.layoutControlItem17,
                this.layoutControlItem4});
            this.layoutControlGroup1.Location = new Point(0, 50);
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new Size(494, 322);
            this.layoutControlGroup1.Text = "";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboLineType;
            this.layoutControlItem6.Location = new Point(242, 26);
            this.layoutControlItem6.Name = "";
            this.layoutControlItem6.Size = new Size(242, 24);
            this.layoutControlItem6.Text = "";
            this.layoutControlItem6.TextSize = new Size(96, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.butDel;
            this.layoutControlItem9.Location = new Point(0, 50);
            this.layoutControlItem9.Name = "";
            this.layoutControlItem9.Size = new Size(242, 26);
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.butAdd;
            this.layoutControlItem10.Location = new Point(242, 50);
            this.layoutControlItem10.Name = "";
            this.layoutControlItem10.Size = new Size(242, 26);
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.butChange;
            this.layoutControlItem11.Location = new Point(0, 76);
            this.layoutControlItem11.Name = "";
            this.layoutControlItem11.Size = new Size(242, 26);
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.listBoxControl1;
            this.layoutControlItem12.Location = new Point(0, 102);
            this.layoutControlItem12.Name = "";
            this.layoutControlItem12.Size = new Size(484, 189);
            this.layoutControlItem12.TextSize = new Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditName;
            this.layoutControlItem5.Location = new Point(0, 26);
            this.layoutControlItem5.Name = "";
            this.layoutControlItem5.Size = new Size(242, 24);
            this.layoutControlItem5.Text = "";
            this.layoutControlItem5.TextSize = new Size(96, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.BuEditLine;
            this.layoutControlItem17.Location = new Point(242, 76);
            this.layoutControlItem17.Name = "";
            this.layoutControlItem17.Size = new Size(242, 26);
            this.layoutControlItem17.TextSize = new Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.butPickLine;
            this.layoutControlItem4.Location = new Point(0, 0);
            this.layoutControlItem4.Name = "";
            this.layoutControlItem4.Size = new Size(484, 26);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEditDefinitionName;
            this.layoutControlItem13.Location = new Point(0, 0);
            this.layoutControlItem13.Name = "";
            this.layoutControlItem13.Size = new Size(247, 26);
            this.layoutControlItem13.Text = "";
            this.layoutControlItem13.TextSize = new Size(96, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.butLoad;
            this.layoutControlItem3.Location = new Point(365, 0);
            this.layoutControlItem3.Name = "";
            this.layoutControlItem3.Size = new Size(129, 26);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.butCancel;
            this.layoutControlItem14.Location = new Point(247, 398);
            this.layoutControlItem14.Name = "";
            this.layoutControlItem14.Size = new Size(247, 26);
            this.layoutControlItem14.TextSize = new Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.ButUndo;
            this.layoutControlItem15.Location = new Point(370, 372);
            this.layoutControlItem15.Name = "";
            this.layoutControlItem15.Size = new Size(124, 26);
            this.layoutControlItem15.TextSize = new Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.butNew;
            this.layoutControlItem16.Location = new Point(247, 0);
            this.layoutControlItem16.Name = "";
            this.layoutControlItem16.Size = new Size(118, 26);
            this.layoutControlItem16.TextSize = new Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // xCtrlDynamicLineGroup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "";
            this.Size = new Size(514, 444);
            this.Load += new EventHandler(this.xCtrlDynamicLineGroup_Load);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.textEditDefinitionName.Properties).EndInit();
            ((ISupportInitialize)this.listBoxControl1).EndInit();
            ((ISupportInitialize)this.textEditDeltaZ.Properties).EndInit();
            ((ISupportInitialize)this.comboLineType.Properties).EndInit();
            ((ISupportInitialize)this.textEditName.Properties).EndInit();
            ((ISupportInitialize)this.comboLineGroup.Properties).EndInit();
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem7).EndInit();
            ((ISupportInitialize)this.layoutControlItem8).EndInit();
            ((ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((ISupportInitialize)this.layoutControlItem6).EndInit();
            ((ISupportInitialize)this.layoutControlItem9).EndInit();
            ((ISupportInitialize)this.layoutControlItem10).EndInit();
            ((ISupportInitialize)this.layoutControlItem11).EndInit();
            ((ISupportInitialize)this.layoutControlItem12).EndInit();
            ((ISupportInitialize)this.layoutControlItem5).EndInit();
            ((ISupportInitialize)this.layoutControlItem17).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            ((ISupportInitialize)this.layoutControlItem13).EndInit();
            ((ISupportInitialize)this.layoutControlItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem14).EndInit();
            ((ISupportInitialize)this.layoutControlItem15).EndInit();
            ((ISupportInitialize)this.layoutControlItem16).EndInit();
            this.ResumeLayout(false);
        }
    }


}
