/*
 * Edits the settings of one horizon (name, number, three colours, display mode, group name) and
 * picks the point and line data it is built from. A caller first fills the public fields, usually
 * through SetInitValues and SetProperties. The Load handler then fills the editors from those
 * fields and from the current master project's point and line groups. OK copies the editors back
 * into the fields and into _InternalDGM's property data. In interactive mode, a toggle switches to
 * picking points and lines through a non-modal polygon filter dialog that shares polygonFilter. OK
 * then adds that data to the horizon and raises DGMEditFinishedEvent with Caller. OK and Cancel
 * both close that dialog and the parent form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using torvaRel;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using solvino;
using garvotor_Imagemanagement;
using caltaBex;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
    /// <summary>
    /// The fields are public so a caller can preset them before Load and read the results after OK.
    /// Load copies the fields into the editors, and OK copies the editors back into the fields.
    /// </summary>
    public class xctrlEasyDGMHorizontAnlegen : XtraUserControl
    {
        #region Variablen

        /// <summary>
        /// The horizon being edited, normally assigned by SetInitValues. It must be set before OK
        /// is clicked, because but_OK_Click writes its property data without a null check.
        /// </summary>
        public dgmHorizon _InternalDGM;

        //externes Event
        public event DGMEditFinishedEventHandler DGMEditFinishedEvent;
        public delegate void DGMEditFinishedEventHandler(object sender, garvotor_DGMEditFinishedEventArgs e);
        public double _HorizontKantenlaenge = 500;
        public string _HorizontName = "";
        public Color _HorizontFarbe = Color.LimeGreen;
        public Color _RandlinieFarbe = Color.LimeGreen;
        public Color _BruchkanteFarbe = Color.LimeGreen;
        /// <summary>
        /// Passed on in the event args. SetProperties reports failure when interactive mode is
        /// requested and this is null.
        /// </summary>
        public object Caller;
        /// <summary>
        /// Overwritten by SetGlobalDGMOption or SetInitValues. Load selects the display mode combo
        /// entry whose description maps back to this value.
        /// </summary>
        public dgmHorizonProperty.HorizonDisplayModeType _HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;

        /// <summary>
        /// A value of 0 means not set: Load then asks dgmModuleInterface for the next number. The
        /// spin edit itself limits the value to 10..99.
        /// </summary>
        public int _HorizontKZ;

        /// <summary>
        /// Result of OK: a real combo selection or a group built from polygonFilter. If the dummy
        /// entry is selected in combo mode, the previous value is kept, which may still be null.
        /// </summary>
        public CommonDataPointGroupBase _PointGroup;
        /// <summary>
        /// Preselected in the point combo during Load when a project group compares equal to it
        /// with ==.
        /// </summary>
        public CommonDataNamedPointGroupInternal CurrentPointGroup;
        /// <summary>
        /// Read only in Load: when false, the point combo stays empty and disabled.
        /// </summary>
        public bool SelectPointGroup = true;
        /// <summary>
        /// When false, the point combo is disabled as soon as a real group gets selected.
        /// </summary>
        public bool enableComboBoxEdit_Pointgroup = true;
        public string _HorizontGroupName = string.Empty;
        /// <summary>
        /// In combo mode this list is replaced only if at least one line group is checked;
        /// otherwise it keeps its earlier content.
        /// </summary>
        public List<CommonDataLineGroupBase> _LineGroups = new List<CommonDataLineGroupBase>();
        /// <summary>
        /// Load checks the project line group that is this same object (reference comparison).
        /// </summary>
        public CommonDataLineGroupInternal CurrentLineGroup ;
        public bool SelectLineGroup = true;
        public bool enableComboBoxEdit_LineGroup = true;
        /// <summary>
        /// Set from interactivForm. When true, Load shows the data mode row, and OK adds the points
        /// and lines to the horizon and raises the event.
        /// </summary>
        internal bool enableDataModeSwitch = false;
        /// <summary>
        /// Shared with the filter control in the sub dialog, so the selection made there is what OK
        /// reads through identifySelectedObjects, Points and Lines.
        /// </summary>
        private easyDGM.HorizonPolygonFilter polygonFilter = new easyDGM.HorizonPolygonFilter();
        /// <summary>
        /// Non-null only while the filter dialog is open. SubDialog_FormClosed resets it, so at
        /// most one dialog exists at a time.
        /// </summary>
        private frmDialog subDialog;

        /// <summary>
        /// The dummy is always item 0 of the point combo. Index 0 is never taken as a point group,
        /// and its name is never copied into the horizon name.
        /// </summary>
        private string dummyGroupName = "-- Keine Auswahl --"; // Anzeigename "keine Auswahl" und ungenutzer Name des Dummy

        #endregion Variablen

        #region Ctor

        public xctrlEasyDGMHorizontAnlegen()
        {
            this.InitializeComponent();
        }

        #endregion Ctor

        #region Methoden

        /// <summary>
        /// Copies the edit settings into the fields that Load and OK read, so call it before the
        /// control loads. Every field is assigned even when the result is false; false comes only
        /// from interactive mode with a null caller.
        /// </summary>
        public bool SetProperties(HorizonDataEditProperties editProperties)
        {
            bool valude = true;
            this.CurrentPointGroup = editProperties.pointgroup;
            this.SelectPointGroup = editProperties.selectpointgroup;
            this.enableComboBoxEdit_Pointgroup = editProperties.enableComboBoxEdit_Pointgroup;
            this.CurrentLineGroup = editProperties.linegroup;
            this.SelectLineGroup = editProperties.selectLineGroup;
            this.enableComboBoxEdit_LineGroup = editProperties.enableCheckedComboboxEdit_LineGroup;
            this.enableDataModeSwitch = editProperties.interactivForm;
            this.Caller = editProperties.caller;
            if (this.enableDataModeSwitch)
            {
                if (this.Caller == null)
                {
                    valude = false;
                }
            }
            return valude;
        }

        /// <summary>
        /// Call before Load so the preselected display mode follows the global module options.
        /// </summary>
        internal void SetGlobalDGMOption()
        {
            _HorizonDisplayMode = dgmProjectData._Instance.GlobalModuleOptions.DisplayMode;
        }

        private void setIcons()
        {
            but_OK.ImageOptions.Image = Management._Instance.GetImage("save", true, 24, 24);
            but_Cancel.ImageOptions.Image = Management._Instance.GetImage("x", true, 24, 24);
            but_EditSelection.ImageOptions.Image = Management._Instance.GetImage("edit16  white", true, 16, 16);
        }

        /// <summary>
        /// The steps run in this order: number, name check, colours, data source, display mode and
        /// group name, then writing into _InternalDGM, global options, interactive additions and
        /// finally closing.
        /// </summary>
        private void but_OK_Click(object sender, EventArgs e)
        {
            // Any exception from the conversion is swallowed, and the previous _HorizontKZ stays.
            try { this._HorizontKZ = (int)this.spinEditHorizontKZ.Value; } catch { }

            // An empty name shows the message and returns with the form still open. Only
            // _HorizontKZ has been updated by then. A name made only of spaces passes this check.
            if (tb_HorizontName.Text == string.Empty)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Sie müssen einen Namen für den Horizont" + Environment.NewLine + "angeben bevor fortgefahren werden kann!", "Error");
                return;
            }
            else
            {
                this._HorizontName = tb_HorizontName.Text;
            }

            this._HorizontFarbe = colorPickEdit_HorizontFarbe.Color;
            this._BruchkanteFarbe = colorPickEdit_BruchkanteFarbe.Color;
            this._RandlinieFarbe = colorPickEdit_RandlinieFarbe.Color;

            if (!this.toggleSwitch_DataMode.IsOn)
            {
                // Index 0 is the dummy and -1 means no selection; in both cases _PointGroup is
                // left unchanged.
                if (this.comboBoxEdit_POINTGROUP.SelectedIndex > 0)
                {
                    this._PointGroup = (CommonDataPointGroupBase)this.comboBoxEdit_POINTGROUP.SelectedItem;
                }
                if (this.comboBoxEditLineGroup.Properties.Items.GetCheckedValues().Count != 0)
                {
                    this._LineGroups.Clear();
                    foreach (object item in this.comboBoxEditLineGroup.Properties.Items.GetCheckedValues())
                    {
                        this._LineGroups.Add((CommonDataLineGroupBase)item);
                    }
                }
            }
            else
            {

                    // Runs first so that Points and Lines reflect the current filter polygon
                    // before they are copied.
                    this.polygonFilter.identifySelectedObjects();
                    CommonDataNamedPointGroupInternal cdnp = new CommonDataNamedPointGroupInternal();
                    foreach (var item in this.polygonFilter.Points)
                    {
                        // Each filtered point is added to a fresh group through
                        // AddNewPointWithPointnumberCheck.
                        var cdnpvertex = cdnp.AddNewPointWithPointnumberCheck(item);
                       
                    }
                  
                    this._PointGroup = cdnp;

                    // All filtered lines go into one new line group, which replaces the whole
                    // previous list.
                    CommonDataLineGroupInternal cdlg = new CommonDataLineGroupInternal();
                    cdlg.LineList.AddRange(this.polygonFilter.Lines);
                    this._LineGroups.Clear();
                    this._LineGroups.Add(cdlg);
                
            }

            // The combo holds description strings, so the text is mapped back to the enum value;
            // this is the reverse of addEnumertationToControl.
            this._HorizonDisplayMode = EnumTools.GetENumValueFromDescription<dgmHorizonProperty.HorizonDisplayModeType>(this.comboBoxEdit_DisplayMode.EditValue.ToString());
            this._HorizontGroupName = this.tb_HorizontGroupName.Text;

            this._InternalDGM.InternalPropertyData.Name = this._HorizontName;
            // Stored as a string; SetInitValues parses it back to an int.
            this._InternalDGM.InternalPropertyData.Kennziffer = this._HorizontKZ.ToString();
            this._InternalDGM.InternalPropertyData.TriangleColor = this._HorizontFarbe;
            this._InternalDGM.InternalPropertyData.EdgeColor = this._BruchkanteFarbe;
            this._InternalDGM.InternalPropertyData.HullColor = this._RandlinieFarbe;
            this._InternalDGM.InternalPropertyData.HorizonDisplayMode = this._HorizonDisplayMode;
            this._InternalDGM.InternalPropertyData.GruppenName = this._HorizontGroupName;

            // Copies the global text and point sizes into the horizon after the user's values have
            // been written.
            this.SetGlobalModulOption();
            // Only in interactive mode are the points, tagged SurveyImport, and the line groups
            // added here. Otherwise they remain in _PointGroup and _LineGroups for the caller.
            if (this.enableDataModeSwitch)
            {
                this._InternalDGM.AddPoints(_PointGroup, isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition.SurveyImport);
                this._InternalDGM.AddLineGroups(_LineGroups);
                this.OnRaiseDGMEditFinishedEvent(new garvotor_DGMEditFinishedEventArgs(_InternalDGM, this.Caller));
            }
            // The filter dialog is closed before the parent form. Cancel passes true to
            // CloseParentForm where OK passes false.
            this.CloseSubDialog();

            lorsaTra.SurfaceManagement.Functions.CloseParentForm(this, false);
        }

        private void SetGlobalModulOption()
        {
            this.SetDGMOption();
            this.SetPointOption();
        }

        /// <summary>
        /// Copies the global triangle text name and size into the horizon's property data.
        /// </summary>
        private void SetDGMOption()
        {
            dgmHorizonProperty iddmp = this._InternalDGM.InternalPropertyData;
            var globalOptions = dgmProjectData._Instance.GlobalModuleOptions;
            iddmp.TriangleDataTextName = globalOptions.TriangleDataTextName;
            iddmp.TriangleDataTextSize = globalOptions.TriangleDataTextSize;
        }

        /// <summary>
        /// Copies the global horizon point diameter and point text size into the horizon's local
        /// point options.
        /// </summary>
        private void SetPointOption()
        {
            commonDataPointOptions cdp = this._InternalDGM.InternalPropertyData.LocalPointOptions;
            var globalOptions = dgmProjectData._Instance.GlobalModuleOptions;
            cdp.PointDataDiameter = globalOptions.HorizonPointSize;
            cdp.PointDataTextSize = globalOptions.HorizonPointTextSize;
        }

        /// <summary>
        /// Nothing is written into _InternalDGM, and the event is not raised.
        /// </summary>
        private void but_Cancel_Click(object sender, EventArgs e)
        {
            this.CloseSubDialog();
            lorsaTra.SurfaceManagement.Functions.CloseParentForm(this, true);
        }

        /// <summary>
        /// After Close, SubDialog_FormClosed resets subDialog to null.
        /// </summary>
        private void CloseSubDialog()
        {
            if (this.subDialog != null)
            {
                this.subDialog.Close();
            }
        }

        /// <summary>
        /// Any exception ends the remaining setup silently, leaving later editors such as name,
        /// colours and display mode unfilled.
        /// </summary>
        private void xctrlEasyDGMHorizontAnlegen_Load(object sender, EventArgs e)
        {
            try
            {
                this.setIcons();

                // Cleared even when SelectPointGroup is false, so a disabled combo shows no
                // entries.
                this.comboBoxEdit_POINTGROUP.Properties.Items.Clear();
                if (this.SelectPointGroup) // punktgruppe auswählen
                {
                    this.comboBoxEdit_POINTGROUP.Enabled = true;

                    // The dummy entry gives a "no selection" choice and is the default at index 0.
                    var dummy = new CommonDataNamedPointGroupInternal();
                    dummy.GroupName = this.dummyGroupName;
                    var index = this.comboBoxEdit_POINTGROUP.Properties.Items.Add(dummy);
                    var selectIndex = 0;
                    foreach (var item in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
                    {
                        var w = item;
                        var curIndex = this.comboBoxEdit_POINTGROUP.Properties.Items.Add(w);

                        if (this.CurrentPointGroup != null)
                        {
                            // selectIndex becomes the index just added. For example, with the
                            // dummy at 0 and project groups at 1 and 2, a match on the second
                            // group gives 2.
                            if (w == this.CurrentPointGroup)
                            {
                                selectIndex = this.comboBoxEdit_POINTGROUP.Properties.Items.Count - 1;
                            }
                        }
                    }

                    if (this.comboBoxEdit_POINTGROUP.Properties.Items.Count > 0)
                    {
                        // Setting the index raises SelectedIndexChanged, which copies a real
                        // group's name into the name box.
                        this.comboBoxEdit_POINTGROUP.SelectedIndex = selectIndex;
                    }

                    var name = ((CommonDataPointGroupBase)this.comboBoxEdit_POINTGROUP.SelectedItem).GroupName;
                    if (name != this.dummyGroupName)
                    {
                        this._HorizontName = name;
                    }
                }
                else // nicht benutzbar machen
                {
                    this.comboBoxEdit_POINTGROUP.Enabled = false;
                }

                if (this.SelectLineGroup) // linienGruppe auswählen
                {
                    this.comboBoxEditLineGroup.Enabled = true;
                    var count = 0;
                    foreach (var item in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
                    {
                        var w = item;
                        var curIndex = this.comboBoxEditLineGroup.Properties.Items.Add(w);
                        // The cast to object forces a reference comparison between the project
                        // group and CurrentLineGroup.
                        if (this.CurrentLineGroup != null && (object)w == this.CurrentLineGroup)
                        {
                            this.comboBoxEditLineGroup.Properties.Items[curIndex].CheckState = CheckState.Checked;
                        }
                        count++;
                    }
                }
                else // nicht benutzbar machen
                {
                    this.comboBoxEditLineGroup.Enabled = false;
                }

                // The designer starts the spin edit at 10 and limits it to 10..99.
                if (this._HorizontKZ == 0)
                {
                    this.spinEditHorizontKZ.Value = dgmModuleInterface._Instance.GetNextKZ();
                }
                else
                {
                    this.spinEditHorizontKZ.Value = this._HorizontKZ;
                }

                // These four layout items are hidden in the designer and are shown only in
                // interactive mode.
                if (this.enableDataModeSwitch)
                {
                    this.lci_DataMode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.lci_EditSelection.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.lci_Auswahlmodus.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                  
                }

                // Runs after the group selection, so a name taken from the selected point group is
                // what the box shows.
                this.tb_HorizontName.Text = this._HorizontName;
                this.colorPickEdit_HorizontFarbe.Color = this._HorizontFarbe;
                this.colorPickEdit_RandlinieFarbe.Color = this._RandlinieFarbe;
                this.colorPickEdit_BruchkanteFarbe.Color = this._BruchkanteFarbe;
                this.comboBoxEdit_DisplayMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                // An empty exclude list adds every display mode value.
                this.addEnumertationToControl(this.comboBoxEdit_DisplayMode, typeof(dgmHorizonProperty.HorizonDisplayModeType), new List<Enum>());
                this.selectEnumeration<dgmHorizonProperty.HorizonDisplayModeType>(this.comboBoxEdit_DisplayMode, this._HorizonDisplayMode);
            }
            catch
            { }
        }

        /// <summary>
        /// Selects the first item whose text maps back to enumValue. Items that fail to map are
        /// skipped by the catch, and without any match the selection stays unchanged.
        /// </summary>
        private void selectEnumeration<T>(ComboBoxEdit comboBox, T enumValue)
        {
            foreach (var item in comboBox.Properties.Items)
            {
                try
                {
                    if (EnumTools.GetENumValueFromDescription<T>(item.ToString()).Equals(enumValue))
                    {
                        comboBox.SelectedItem = item;
                        break;
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Call before Load. A Kennziffer that does not parse as an int leaves _HorizontKZ
        /// unchanged; if it is still 0, Load fetches the next number.
        /// </summary>
        internal void SetInitValues(dgmHorizon dgm)
        {
            this._HorizontName = dgm.InternalPropertyData.Name;
            int kennziffer = 0;
            if (int.TryParse(dgm.InternalPropertyData.Kennziffer, out kennziffer))
            {
                this._HorizontKZ = kennziffer;
            }
            this._HorizontFarbe = dgm.InternalPropertyData.TriangleColor;
            this._BruchkanteFarbe = dgm.InternalPropertyData.EdgeColor;
            this._RandlinieFarbe = dgm.InternalPropertyData.HullColor;
            this._HorizonDisplayMode = dgm.InternalPropertyData.HorizonDisplayMode;
            this._HorizontGroupName = dgm.InternalPropertyData.GruppenName;
            this._InternalDGM = dgm;
        }

        /// <summary>
        /// The dummy entry changes nothing. A real group's name replaces the horizon name, and the
        /// combo then locks if enableComboBoxEdit_Pointgroup is false.
        /// </summary>
        private void comboBoxEdit_POINTGROUP_SelectedIndexChanged(object sender, EventArgs e)
        {
            var name = ((CommonDataPointGroupBase)this.comboBoxEdit_POINTGROUP.SelectedItem).GroupName;
            if (name != this.dummyGroupName)
            {
                this.tb_HorizontName.Text = name;

                if (!this.enableComboBoxEdit_Pointgroup)
                {
                    this.comboBoxEdit_POINTGROUP.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Adds the description text, not the enum value itself, so reading a selection back needs
        /// GetENumValueFromDescription.
        /// </summary>
        private void addEnumertationToControl(ComboBoxEdit comboBoxEdit, Type enumerationType, List<Enum> excludelist)
        {
            foreach (Enum value in Enum.GetValues(enumerationType))
            {
                if (excludelist.Count > 0)
                {
                    if (excludelist.Contains(value)) { continue; }
                }
                comboBoxEdit.Properties.Items.Add(value.GetDescription());
            }
        }

        /// <summary>
        /// Copying the delegate first means a handler removed between the null check and the call
        /// cannot cause a null invocation.
        /// </summary>
        protected virtual void OnRaiseDGMEditFinishedEvent(garvotor_DGMEditFinishedEventArgs e)
        {
            DGMEditFinishedEventHandler handler = this.DGMEditFinishedEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion Methoden

        /// <summary>
        /// OK decides by IsOn which data source to use. Switching on disables both group combos,
        /// enables the edit button and opens the filter dialog.
        /// </summary>
        private void toggleSwitch_DataMode_Toggled(object sender, EventArgs e)
        {
            if (!this.toggleSwitch_DataMode.IsOn)
            {
                this.SelectPointGroup = true;
                this.SelectLineGroup = true;
                this.comboBoxEdit_POINTGROUP.Enabled = true;
                this.comboBoxEditLineGroup.Enabled = true;
                this.but_EditSelection.Enabled = false;
            }
            else
            {
                this.SelectPointGroup = false;
                this.SelectLineGroup = false;
                this.comboBoxEdit_POINTGROUP.Enabled = false;
                this.comboBoxEditLineGroup.Enabled = false;
                this.but_EditSelection.Enabled = true;
                this.ShowEditControl();
            }
        }

        /// <summary>
        /// Does nothing when the filter dialog is already open.
        /// </summary>
        private void but_EditSelection_Click(object sender, EventArgs e)
        {
            this.ShowEditControl();
        }

        /// <summary>
        /// Show is non-modal, so this control stays usable while points are picked. The filter
        /// control works on the shared polygonFilter.
        /// </summary>
        private void ShowEditControl()
        {
            if (this.subDialog == null)
            {
                easyDGM.xctrlEasyDGMPolygonFilter xctrl = new easyDGM.xctrlEasyDGMPolygonFilter();
                xctrl.PolygonFilter = this.polygonFilter;

                this.subDialog = new frmDialog("Punkte auswählen", false, true, xctrl, "Punkte erfolgreich ausgewählt");

                this.subDialog.FormClosed += SubDialog_FormClosed;
                this.subDialog.Show();
            }
        }

        /// <summary>
        /// Clearing the reference lets the next ShowEditControl create a new dialog.
        /// </summary>
        private void SubDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.subDialog = null;
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private SimpleButton but_Cancel;
        private SimpleButton but_OK;
        private SpinEdit spinEditHorizontKZ;
        private ColorPickEdit colorPickEdit_HorizontFarbe;
        private TextEdit tb_HorizontName;
        private DevExpress.XtraLayout.LayoutControlItem lc_HorizontName_tb;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorPickEdit_HorizontFarbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_SpinEdit_HorizontKZ;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
        private ComboBoxEdit comboBoxEdit_POINTGROUP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPOINTGROUP;
        private TextEdit tb_HorizontGroupName;
        private DevExpress.XtraLayout.LayoutControlItem lc_TextEdit_Gruppe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLineGroup;
        private CheckedComboBoxEdit comboBoxEditLineGroup;
        private ColorPickEdit colorPickEdit_BruchkanteFarbe;
        private ColorPickEdit colorPickEdit_RandlinieFarbe;
        private DevExpress.XtraLayout.LayoutControlItem lci_RandlinieFarbe;
        private DevExpress.XtraLayout.LayoutControlItem lci_BruchkanteFarbe;
        private ComboBoxEdit comboBoxEdit_DisplayMode;
        private DevExpress.XtraLayout.LayoutControlItem lci_DisplayMode;
        private ToggleSwitch toggleSwitch_DataMode;
        private DevExpress.XtraLayout.LayoutControlItem lci_DataMode;
        private SimpleButton but_EditSelection;
        private DevExpress.XtraLayout.LayoutControlItem lci_EditSelection;
        private LabelControl label_Auswahlmodus;
        private DevExpress.XtraLayout.LayoutControlItem lci_Auswahlmodus;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the data mode row starts hidden, the edit button starts disabled, and
        /// the number spin edit starts at 10 within 10..99.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.label_Auswahlmodus = new LabelControl();
            this.but_EditSelection = new SimpleButton();
            this.toggleSwitch_DataMode = new ToggleSwitch();
            this.comboBoxEdit_DisplayMode = new ComboBoxEdit();
            this.colorPickEdit_BruchkanteFarbe = new ColorPickEdit();
            this.colorPickEdit_RandlinieFarbe = new ColorPickEdit();
            this.tb_HorizontGroupName = new TextEdit();
            this.but_Cancel = new SimpleButton();
            this.but_OK = new SimpleButton();
            this.spinEditHorizontKZ = new SpinEdit();
            this.comboBoxEdit_POINTGROUP = new ComboBoxEdit();
            this.colorPickEdit_HorizontFarbe = new ColorPickEdit();
            this.tb_HorizontName = new TextEdit();
            this.comboBoxEditLineGroup = new CheckedComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Auswahlmodus = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_DataMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_EditSelection = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLineGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPOINTGROUP = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_SpinEdit_HorizontKZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_HorizontName_tb = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorPickEdit_HorizontFarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_BruchkanteFarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_RandlinieFarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_DisplayMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_TextEdit_Gruppe = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_DataMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DisplayMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_BruchkanteFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_RandlinieFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_HorizontGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHorizontKZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_POINTGROUP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_HorizontFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_HorizontName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLineGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Auswahlmodus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DataMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EditSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPOINTGROUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_SpinEdit_HorizontKZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_HorizontName_tb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEdit_HorizontFarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BruchkanteFarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_RandlinieFarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DisplayMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_TextEdit_Gruppe)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.label_Auswahlmodus);
            this.layoutControl1.Controls.Add(this.but_EditSelection);
            this.layoutControl1.Controls.Add(this.toggleSwitch_DataMode);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_DisplayMode);
            this.layoutControl1.Controls.Add(this.colorPickEdit_BruchkanteFarbe);
            this.layoutControl1.Controls.Add(this.colorPickEdit_RandlinieFarbe);
            this.layoutControl1.Controls.Add(this.tb_HorizontGroupName);
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Controls.Add(this.spinEditHorizontKZ);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_POINTGROUP);
            this.layoutControl1.Controls.Add(this.colorPickEdit_HorizontFarbe);
            this.layoutControl1.Controls.Add(this.tb_HorizontName);
            this.layoutControl1.Controls.Add(this.comboBoxEditLineGroup);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(-1468, 685, 988, 670);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(667, 651);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // label_Auswahlmodus
            // 
            this.label_Auswahlmodus.Appearance.Options.UseTextOptions = true;
            this.label_Auswahlmodus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.label_Auswahlmodus.Location = new Point(178, 55);
            this.label_Auswahlmodus.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.label_Auswahlmodus.Name = "label_Auswahlmodus";
            this.label_Auswahlmodus.Size = new Size(91, 36);
            this.label_Auswahlmodus.StyleController = this.layoutControl1;
            this.label_Auswahlmodus.TabIndex = 18;
            // 
            // but_EditSelection
            // 
            this.but_EditSelection.Enabled = false;
            this.but_EditSelection.Location = new Point(610, 55);
            this.but_EditSelection.Margin = new System.Windows.Forms.Padding(0);
            this.but_EditSelection.Name = "but_EditSelection";
            this.but_EditSelection.Size = new Size(37, 36);
            this.but_EditSelection.StyleController = this.layoutControl1;
            this.but_EditSelection.TabIndex = 17;
            this.but_EditSelection.Click += new EventHandler(this.but_EditSelection_Click);
            // 
            // toggleSwitch_DataMode
            // 
            this.toggleSwitch_DataMode.Location = new Point(386, 55);
            this.toggleSwitch_DataMode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.toggleSwitch_DataMode.Name = "toggleSwitch_DataMode";
            this.toggleSwitch_DataMode.Properties.AutoHeight = false;
            this.toggleSwitch_DataMode.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.toggleSwitch_DataMode.Properties.OffText = "";
            this.toggleSwitch_DataMode.Properties.OnText = "Punkte auswählen";
            this.toggleSwitch_DataMode.Size = new Size(218, 36);
            this.toggleSwitch_DataMode.StyleController = this.layoutControl1;
            this.toggleSwitch_DataMode.TabIndex = 16;
            this.toggleSwitch_DataMode.Toggled += new EventHandler(this.toggleSwitch_DataMode_Toggled);
            // 
            // comboBoxEdit_DisplayMode
            // 
            this.comboBoxEdit_DisplayMode.Location = new Point(178, 447);
            this.comboBoxEdit_DisplayMode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.comboBoxEdit_DisplayMode.Name = "comboBoxEdit_DisplayMode";
            this.comboBoxEdit_DisplayMode.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_DisplayMode.Size = new Size(469, 44);
            this.comboBoxEdit_DisplayMode.StyleController = this.layoutControl1;
            this.comboBoxEdit_DisplayMode.TabIndex = 15;
            // 
            // colorPickEdit_BruchkanteFarbe
            // 
            this.colorPickEdit_BruchkanteFarbe.EditValue = Color.Empty;
            this.colorPickEdit_BruchkanteFarbe.Location = new Point(178, 347);
            this.colorPickEdit_BruchkanteFarbe.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.colorPickEdit_BruchkanteFarbe.Name = "colorPickEdit_BruchkanteFarbe";
            this.colorPickEdit_BruchkanteFarbe.Properties.AutomaticColor = Color.Black;
            this.colorPickEdit_BruchkanteFarbe.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colorPickEdit_BruchkanteFarbe.Size = new Size(469, 44);
            this.colorPickEdit_BruchkanteFarbe.StyleController = this.layoutControl1;
            this.colorPickEdit_BruchkanteFarbe.TabIndex = 14;
            // 
            // colorPickEdit_RandlinieFarbe
            // 
            this.colorPickEdit_RandlinieFarbe.EditValue = Color.Empty;
            this.colorPickEdit_RandlinieFarbe.Location = new Point(178, 397);
            this.colorPickEdit_RandlinieFarbe.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.colorPickEdit_RandlinieFarbe.Name = "colorPickEdit_RandlinieFarbe";
            this.colorPickEdit_RandlinieFarbe.Properties.AutomaticColor = Color.Black;
            this.colorPickEdit_RandlinieFarbe.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colorPickEdit_RandlinieFarbe.Size = new Size(469, 44);
            this.colorPickEdit_RandlinieFarbe.StyleController = this.layoutControl1;
            this.colorPickEdit_RandlinieFarbe.TabIndex = 13;
            // 
            // tb_HorizontGroupName
            // 
            this.tb_HorizontGroupName.Location = new Point(178, 497);
            this.tb_HorizontGroupName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tb_HorizontGroupName.Name = "tb_HorizontGroupName";
            this.tb_HorizontGroupName.Size = new Size(469, 44);
            this.tb_HorizontGroupName.StyleController = this.layoutControl1;
            this.tb_HorizontGroupName.TabIndex = 11;
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new Point(333, 608);
            this.but_Cancel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new Size(330, 38);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 8;
            this.but_Cancel.Text = "";
            this.but_Cancel.Click += new EventHandler(this.but_Cancel_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new Point(4, 608);
            this.but_OK.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new Size(323, 38);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 7;
            this.but_OK.Text = "";
            this.but_OK.Click += new EventHandler(this.but_OK_Click);
            // 
            // spinEditHorizontKZ
            // 
            this.spinEditHorizontKZ.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditHorizontKZ.Location = new Point(178, 197);
            this.spinEditHorizontKZ.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.spinEditHorizontKZ.Name = "spinEditHorizontKZ";
            this.spinEditHorizontKZ.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditHorizontKZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.spinEditHorizontKZ.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.spinEditHorizontKZ.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinEditHorizontKZ.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditHorizontKZ.Size = new Size(469, 44);
            this.spinEditHorizontKZ.StyleController = this.layoutControl1;
            this.spinEditHorizontKZ.TabIndex = 6;
            // 
            // comboBoxEdit_POINTGROUP
            // 
            this.comboBoxEdit_POINTGROUP.Location = new Point(178, 147);
            this.comboBoxEdit_POINTGROUP.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.comboBoxEdit_POINTGROUP.Name = "comboBoxEdit_POINTGROUP";
            this.comboBoxEdit_POINTGROUP.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_POINTGROUP.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_POINTGROUP.Size = new Size(469, 44);
            this.comboBoxEdit_POINTGROUP.StyleController = this.layoutControl1;
            this.comboBoxEdit_POINTGROUP.TabIndex = 10;
            this.comboBoxEdit_POINTGROUP.SelectedIndexChanged += new EventHandler(this.comboBoxEdit_POINTGROUP_SelectedIndexChanged);
            // 
            // colorPickEdit_HorizontFarbe
            // 
            this.colorPickEdit_HorizontFarbe.EditValue = Color.Empty;
            this.colorPickEdit_HorizontFarbe.Location = new Point(178, 297);
            this.colorPickEdit_HorizontFarbe.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.colorPickEdit_HorizontFarbe.Name = "colorPickEdit_HorizontFarbe";
            this.colorPickEdit_HorizontFarbe.Properties.AutomaticColor = Color.Black;
            this.colorPickEdit_HorizontFarbe.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colorPickEdit_HorizontFarbe.Size = new Size(469, 44);
            this.colorPickEdit_HorizontFarbe.StyleController = this.layoutControl1;
            this.colorPickEdit_HorizontFarbe.TabIndex = 5;
            // 
            // tb_HorizontName
            // 
            this.tb_HorizontName.Location = new Point(178, 247);
            this.tb_HorizontName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tb_HorizontName.Name = "tb_HorizontName";
            this.tb_HorizontName.Size = new Size(469, 44);
            this.tb_HorizontName.StyleController = this.layoutControl1;
            this.tb_HorizontName.TabIndex = 4;
            // 
            // comboBoxEditLineGroup
            // 
            this.comboBoxEditLineGroup.EditValue = "";
            this.comboBoxEditLineGroup.Location = new Point(178, 97);
            this.comboBoxEditLineGroup.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.comboBoxEditLineGroup.Name = "comboBoxEditLineGroup";
            this.comboBoxEditLineGroup.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEditLineGroup.Size = new Size(469, 44);
            this.comboBoxEditLineGroup.StyleController = this.layoutControl1;
            this.comboBoxEditLineGroup.TabIndex = 12;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lc_but_OK,
            this.lc_but_Cancel,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 2);
            this.layoutControlGroup1.Size = new Size(667, 651);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 558);
            this.emptySpaceItem1.MinSize = new Size(149, 37);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(665, 45);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // lc_but_OK
            // 
            this.lc_but_OK.Control = this.but_OK;
            this.lc_but_OK.CustomizationFormText = "lc_but_OK";
            this.lc_but_OK.Location = new Point(0, 603);
            this.lc_but_OK.MaxSize = new Size(0, 44);
            this.lc_but_OK.MinSize = new Size(81, 44);
            this.lc_but_OK.Name = "lc_but_OK";
            this.lc_but_OK.Size = new Size(329, 44);
            this.lc_but_OK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_OK.TextSize = new Size(0, 0);
            this.lc_but_OK.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Cancel;
            this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
            this.lc_but_Cancel.Location = new Point(329, 603);
            this.lc_but_Cancel.MaxSize = new Size(0, 44);
            this.lc_but_Cancel.MinSize = new Size(103, 44);
            this.lc_but_Cancel.Name = "lc_but_Cancel";
            this.lc_but_Cancel.Size = new Size(336, 44);
            this.lc_but_Cancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Cancel.TextSize = new Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Auswahlmodus,
            this.emptySpaceItem2,
            this.lci_DataMode,
            this.lci_EditSelection,
            this.layoutControlItemLineGroup,
            this.layoutControlItemPOINTGROUP,
            this.lc_SpinEdit_HorizontKZ,
            this.lc_HorizontName_tb,
            this.lc_colorPickEdit_HorizontFarbe,
            this.lci_BruchkanteFarbe,
            this.lci_RandlinieFarbe,
            this.lci_DisplayMode,
            this.lc_TextEdit_Gruppe});
            this.layoutControlGroup2.Location = new Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new Size(665, 558);
            this.layoutControlGroup2.Text = "";
            // 
            // lci_Auswahlmodus
            // 
            this.lci_Auswahlmodus.Control = this.label_Auswahlmodus;
            this.lci_Auswahlmodus.Location = new Point(0, 0);
            this.lci_Auswahlmodus.MaxSize = new Size(0, 42);
            this.lci_Auswahlmodus.MinSize = new Size(164, 42);
            this.lci_Auswahlmodus.Name = "lci_Auswahlmodus";
            this.lci_Auswahlmodus.Size = new Size(255, 42);
            this.lci_Auswahlmodus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_Auswahlmodus.Text = "";
            this.lci_Auswahlmodus.TextLocation = DevExpress.Utils.Locations.Left;
            this.lci_Auswahlmodus.TextSize = new Size(142, 25);
            this.lci_Auswahlmodus.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(255, 0);
            this.emptySpaceItem2.MaxSize = new Size(0, 42);
            this.emptySpaceItem2.MinSize = new Size(109, 42);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(111, 42);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            this.emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_DataMode
            // 
            this.lci_DataMode.Control = this.toggleSwitch_DataMode;
            this.lci_DataMode.Location = new Point(366, 0);
            this.lci_DataMode.MaxSize = new Size(0, 42);
            this.lci_DataMode.MinSize = new Size(219, 42);
            this.lci_DataMode.Name = "lci_DataMode";
            this.lci_DataMode.Size = new Size(224, 42);
            this.lci_DataMode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_DataMode.TextSize = new Size(0, 0);
            this.lci_DataMode.TextVisible = false;
            this.lci_DataMode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_EditSelection
            // 
            this.lci_EditSelection.Control = this.but_EditSelection;
            this.lci_EditSelection.Location = new Point(590, 0);
            this.lci_EditSelection.MaxSize = new Size(43, 42);
            this.lci_EditSelection.MinSize = new Size(43, 42);
            this.lci_EditSelection.Name = "lci_EditSelection";
            this.lci_EditSelection.Size = new Size(43, 42);
            this.lci_EditSelection.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_EditSelection.TextSize = new Size(0, 0);
            this.lci_EditSelection.TextVisible = false;
            this.lci_EditSelection.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemLineGroup
            // 
            this.layoutControlItemLineGroup.Control = this.comboBoxEditLineGroup;
            this.layoutControlItemLineGroup.Location = new Point(0, 42);
            this.layoutControlItemLineGroup.MaxSize = new Size(0, 50);
            this.layoutControlItemLineGroup.MinSize = new Size(255, 50);
            this.layoutControlItemLineGroup.Name = "layoutControlItemLineGroup";
            this.layoutControlItemLineGroup.Size = new Size(633, 50);
            this.layoutControlItemLineGroup.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLineGroup.Text = "";
            this.layoutControlItemLineGroup.TextSize = new Size(142, 25);
            // 
            // layoutControlItemPOINTGROUP
            // 
            this.layoutControlItemPOINTGROUP.Control = this.comboBoxEdit_POINTGROUP;
            this.layoutControlItemPOINTGROUP.CustomizationFormText = "";
            this.layoutControlItemPOINTGROUP.Location = new Point(0, 92);
            this.layoutControlItemPOINTGROUP.MaxSize = new Size(0, 50);
            this.layoutControlItemPOINTGROUP.MinSize = new Size(255, 50);
            this.layoutControlItemPOINTGROUP.Name = "layoutControlItemPOINTGROUP";
            this.layoutControlItemPOINTGROUP.Size = new Size(633, 50);
            this.layoutControlItemPOINTGROUP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPOINTGROUP.Text = "";
            this.layoutControlItemPOINTGROUP.TextSize = new Size(142, 25);
            // 
            // lc_SpinEdit_HorizontKZ
            // 
            this.lc_SpinEdit_HorizontKZ.Control = this.spinEditHorizontKZ;
            this.lc_SpinEdit_HorizontKZ.CustomizationFormText = "";
            this.lc_SpinEdit_HorizontKZ.Location = new Point(0, 142);
            this.lc_SpinEdit_HorizontKZ.MaxSize = new Size(0, 50);
            this.lc_SpinEdit_HorizontKZ.MinSize = new Size(255, 50);
            this.lc_SpinEdit_HorizontKZ.Name = "lc_SpinEdit_HorizontKZ";
            this.lc_SpinEdit_HorizontKZ.Size = new Size(633, 50);
            this.lc_SpinEdit_HorizontKZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_SpinEdit_HorizontKZ.Text = "";
            this.lc_SpinEdit_HorizontKZ.TextSize = new Size(142, 25);
            // 
            // lc_HorizontName_tb
            // 
            this.lc_HorizontName_tb.Control = this.tb_HorizontName;
            this.lc_HorizontName_tb.CustomizationFormText = "";
            this.lc_HorizontName_tb.Location = new Point(0, 192);
            this.lc_HorizontName_tb.MaxSize = new Size(0, 50);
            this.lc_HorizontName_tb.MinSize = new Size(226, 50);
            this.lc_HorizontName_tb.Name = "lc_HorizontName_tb";
            this.lc_HorizontName_tb.Size = new Size(633, 50);
            this.lc_HorizontName_tb.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_HorizontName_tb.Text = "";
            this.lc_HorizontName_tb.TextSize = new Size(142, 25);
            // 
            // lc_colorPickEdit_HorizontFarbe
            // 
            this.lc_colorPickEdit_HorizontFarbe.Control = this.colorPickEdit_HorizontFarbe;
            this.lc_colorPickEdit_HorizontFarbe.CustomizationFormText = "";
            this.lc_colorPickEdit_HorizontFarbe.Location = new Point(0, 242);
            this.lc_colorPickEdit_HorizontFarbe.MaxSize = new Size(0, 50);
            this.lc_colorPickEdit_HorizontFarbe.MinSize = new Size(283, 50);
            this.lc_colorPickEdit_HorizontFarbe.Name = "lc_colorPickEdit_HorizontFarbe";
            this.lc_colorPickEdit_HorizontFarbe.Size = new Size(633, 50);
            this.lc_colorPickEdit_HorizontFarbe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_colorPickEdit_HorizontFarbe.Text = "";
            this.lc_colorPickEdit_HorizontFarbe.TextSize = new Size(142, 25);
            // 
            // lci_BruchkanteFarbe
            // 
            this.lci_BruchkanteFarbe.Control = this.colorPickEdit_BruchkanteFarbe;
            this.lci_BruchkanteFarbe.Location = new Point(0, 292);
            this.lci_BruchkanteFarbe.MaxSize = new Size(0, 50);
            this.lci_BruchkanteFarbe.MinSize = new Size(283, 50);
            this.lci_BruchkanteFarbe.Name = "lci_BruchkanteFarbe";
            this.lci_BruchkanteFarbe.Size = new Size(633, 50);
            this.lci_BruchkanteFarbe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_BruchkanteFarbe.Text = "";
            this.lci_BruchkanteFarbe.TextSize = new Size(142, 25);
            // 
            // lci_RandlinieFarbe
            // 
            this.lci_RandlinieFarbe.Control = this.colorPickEdit_RandlinieFarbe;
            this.lci_RandlinieFarbe.Location = new Point(0, 342);
            this.lci_RandlinieFarbe.MaxSize = new Size(0, 50);
            this.lci_RandlinieFarbe.MinSize = new Size(283, 50);
            this.lci_RandlinieFarbe.Name = "lci_RandlinieFarbe";
            this.lci_RandlinieFarbe.Size = new Size(633, 50);
            this.lci_RandlinieFarbe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_RandlinieFarbe.Text = "";
            this.lci_RandlinieFarbe.TextSize = new Size(142, 25);
            // 
            // lci_DisplayMode
            // 
            this.lci_DisplayMode.Control = this.comboBoxEdit_DisplayMode;
            this.lci_DisplayMode.Location = new Point(0, 392);
            this.lci_DisplayMode.MaxSize = new Size(0, 50);
            this.lci_DisplayMode.MinSize = new Size(255, 50);
            this.lci_DisplayMode.Name = "lci_DisplayMode";
            this.lci_DisplayMode.Size = new Size(633, 50);
            this.lci_DisplayMode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_DisplayMode.Text = "";
            this.lci_DisplayMode.TextSize = new Size(142, 25);
            // 
            // lc_TextEdit_Gruppe
            // 
            this.lc_TextEdit_Gruppe.Control = this.tb_HorizontGroupName;
            this.lc_TextEdit_Gruppe.Location = new Point(0, 442);
            this.lc_TextEdit_Gruppe.MaxSize = new Size(0, 50);
            this.lc_TextEdit_Gruppe.MinSize = new Size(226, 50);
            this.lc_TextEdit_Gruppe.Name = "lc_TextEdit_Gruppe";
            this.lc_TextEdit_Gruppe.Size = new Size(633, 50);
            this.lc_TextEdit_Gruppe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_TextEdit_Gruppe.Text = "";
            this.lc_TextEdit_Gruppe.TextSize = new Size(142, 25);
            // 
            // xctrlEasyDGMHorizontAnlegen
            // 
            this.AutoScaleDimensions = new SizeF(10F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "xctrlEasyDGMHorizontAnlegen";
            this.Size = new Size(667, 651);
            this.Load += new EventHandler(this.xctrlEasyDGMHorizontAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_DataMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DisplayMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_BruchkanteFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_RandlinieFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_HorizontGroupName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHorizontKZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_POINTGROUP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_HorizontFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_HorizontName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLineGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Auswahlmodus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DataMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EditSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPOINTGROUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_SpinEdit_HorizontKZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_HorizontName_tb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEdit_HorizontFarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BruchkanteFarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_RandlinieFarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DisplayMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_TextEdit_Gruppe)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
