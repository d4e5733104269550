/*
 * Edits the point filters of the current master project: a filter is picked by name from a combo
 * box, and its three enable flags and three text criteria (codes, numbers, height) are shown in
 * editors. CurrentFilter is the shared state: LoadData copies it into the editors and SaveData
 * copies the editors back into it. FillComboBox runs on Load and after a filter is created or
 * deleted, and selecting an entry runs SelectedIndexChanged, which saves the filter being left,
 * loads the new one and makes it the project's current filter. Two layout groups swap visibility
 * between the editing view and the create-by-name view, and Close saves, closes the parent form
 * and asks the main form to reload filter data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using garvotor_Imagemanagement;
using caltaBex;
using torvaRel;

namespace lorsaTra
{
    public class xctrlBasisPunktfilter : XtraUserControl
    {
        /// <summary>
        /// Filter whose values the editors show and SaveData writes to; null before the first
        /// selection, after a delete, or while the project has no filters.
        /// </summary>
        private CommonDataPointFilter CurrentFilter;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Close;
        private DevExpress.XtraEditors.CheckEdit checkEdit_USEHEIGHT;
        private DevExpress.XtraEditors.CheckEdit checkEdit_USENUMBER;
        private DevExpress.XtraEditors.SimpleButton but_FilterAbbrechen;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFilter;
        private DevExpress.XtraEditors.CheckEdit checkEdit_USECODE;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_USECODE;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_USENUMBER;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_USEHEIGHT;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_Close;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFilter;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditFilter;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_FilterAbbrechen;
        private DevExpress.XtraEditors.TextEdit textEditFilterName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditFilterName;
        private BarManager barManager1;
        private Bar bar2;
        private BarButtonItem barButtonItemFilterAnlegen;
        private BarButtonItem barButtonItemFilterLoeschen;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.TextEdit textEdit_HEIGHT;
        private DevExpress.XtraEditors.TextEdit textEdit_NUMBERS;
        private DevExpress.XtraEditors.TextEdit textEdit_CODES;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_CODES;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_NUMBERS;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_HEIGHT;
        private SimpleButton but_FilterAnlegen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_FilterAnlegen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFilterAnlegen;
        private CheckedComboBoxEdit checkedComboBoxEdit_POINTGROUP;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedComboBoxEdit_POINTGROUP;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public xctrlBasisPunktfilter()
        {
            // Only builds the controls and wires events; filter data is read in the Load handler.
            InitializeComponent();
        }
        /// <summary>
        /// Images come from the Management singleton at 24x24, one per toolbar item, layout group
        /// caption and button.
        /// </summary>
        private void setIcons()
        {
            barButtonItemFilterAnlegen.ImageOptions.Image = Management._Instance.GetImage("NewFile24x24.png", true, 24, 24);
            barButtonItemFilterLoeschen.ImageOptions.Image = Management._Instance.GetImage("DeleteFile24x24.png", true, 24, 24);

            layoutControlGroupFilterAnlegen.CaptionImageOptions.Image = Management._Instance.GetImage("NewFile24x24.png", true, 24, 24);
            layoutControlGroupFilter.CaptionImageOptions.Image = Management._Instance.GetImage("ItemList24x24 .png", true, 24, 24);

            but_FilterAnlegen.ImageOptions.Image = Management._Instance.GetImage("Save24x24.png", true, 24, 24);
            but_FilterAbbrechen.ImageOptions.Image = Management._Instance.GetImage("Cancel24x24.png", true, 24, 24);
            simpleButton_Close.ImageOptions.Image = Management._Instance.GetImage("Exit24x24.png", true, 24, 24);

        }
        private void simpleButton_Close_Click(object sender, EventArgs e)
        {
            SaveAndCloseForm();
        }
        /// <summary>
        /// SaveData runs first so the filter already holds the editor values when the main form
        /// reloads; the reload also runs when closeForm is false, so callers can store and refresh
        /// without closing.
        /// </summary>
        public void SaveAndCloseForm(bool closeForm = true)
        {
            SaveData();
            if (closeForm)
            {
                SurfaceManagement.Functions.CloseParentForm(this,false);
            }
            MainForm._Instance.ReloadFilterDataEverywhere();
        }
        private void comboBoxEditFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filters are looked up by their displayed name, so the combo text must match a filter
            // name exactly. The selection is also pushed to the project as its current filter, so
            // other views follow it.
            // The editor values go back into the filter being left before the new one is loaded.
            if (CurrentFilter != null)
            {
                SaveData();
            }
            CurrentFilter = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.GetByName(comboBoxEditFilter.Text);
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.CurrentPointFilter = CurrentFilter;
            LoadData();
        }
      
        /// <summary>
        /// Because FillComboBox selects the last entry, the filter shown when the control opens is
        /// the last one in the project's list, and it also becomes the project's current filter.
        /// </summary>
        private void xctrlBasisPunktfilter_Load(object sender, EventArgs e)
        {
            setIcons();
            FillComboBox();
        }

        /// <summary>
        /// Rebuilds the combo from the project's filter list by name, for example filters A, B, C
        /// give three entries with C, index 2, selected. With no filters the editors are cleared
        /// instead and CurrentFilter is left as it was.
        /// </summary>
        private void FillComboBox()
        {
            comboBoxEditFilter.Properties.Items.Clear();
            foreach (var x in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.PointFilterList)
            {
                comboBoxEditFilter.Properties.Items.Add(x.Name);
            }
            if (comboBoxEditFilter.Properties.Items.Count > 0)
            {
                comboBoxEditFilter.SelectedIndex = comboBoxEditFilter.Properties.Items.Count - 1;
            }
            else
            {
                // Matches the designer's initial EditValue, so an empty list shows the same text
                // as a fresh control.
                comboBoxEditFilter.Text = "Set Filter";
                checkEdit_USECODE.Checked = false;
                checkEdit_USENUMBER.Checked = false;
                checkEdit_USEHEIGHT.Checked = false;
                this.textEdit_CODES.Text = "";
                this.textEdit_NUMBERS.Text = "";
                this.textEdit_HEIGHT.Text = "";
            }
           
        }
        /// <summary>
        /// Lists every point group of the project and checks the entry that is the project's
        /// current point group.
        /// </summary>
        private void FillPointgroupComboBox()
        {
            checkedComboBoxEdit_POINTGROUP.Properties.Items.Clear();
            foreach (CommonDataPointGroupBase x in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                checkedComboBoxEdit_POINTGROUP.Properties.Items.Add(x);
            }
            CommonDataNamedPointGroupInternal CurrentPointGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
            for (int i = 0; i < checkedComboBoxEdit_POINTGROUP.Properties.Items.Count; i++)
            {
                // The comparison is by reference, so only the very instance held as
                // CurrentPointGroup gets checked.
                if (checkedComboBoxEdit_POINTGROUP.Properties.Items[i].Value == (object)CurrentPointGroup)
                {
                    checkedComboBoxEdit_POINTGROUP.Properties.Items[i].CheckState = CheckState.Checked;
                }
            }
           
        }
        private void LoadData()
        {
            // With no filter the editors keep whatever they show, for example the values cleared
            // by FillComboBox.
            if (CurrentFilter == null)
            {
                return;
            }
            checkEdit_USECODE.Checked = CurrentFilter.UseFilterCodes;
            checkEdit_USENUMBER.Checked = CurrentFilter.UseFilterNumbers;
            checkEdit_USEHEIGHT.Checked = CurrentFilter.UseFilterHeight;
            this.textEdit_CODES.Text = CurrentFilter.FilterCodes;
            this.textEdit_NUMBERS.Text = CurrentFilter.FilterNumbers;
            this.textEdit_HEIGHT.Text = CurrentFilter.FilterHeight;
        }
        private void SaveData()
        {
            if (CurrentFilter == null)
            {
                CreateFilter();// Es kann nicht sein das kein Filter da ist, wir erstellen einen
                // CreateFilter does nothing when the name box is empty, so CurrentFilter can still
                // be null here and the editor values are then not stored anywhere.
                if (CurrentFilter == null)
                {
                    return;
                }
            }
            // All six values are written every time, so a filter always ends up with exactly what
            // the editors show at that moment.
            CurrentFilter.UseFilterCodes = checkEdit_USECODE.Checked;
            CurrentFilter.UseFilterNumbers = checkEdit_USENUMBER.Checked;
            CurrentFilter.UseFilterHeight = checkEdit_USEHEIGHT.Checked;
            CurrentFilter.FilterCodes = this.textEdit_CODES.Text;
            CurrentFilter.FilterNumbers = this.textEdit_NUMBERS.Text;
            CurrentFilter.FilterHeight = this.textEdit_HEIGHT.Text;
        }

        private void comboBoxEditName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void CreateFilter()
        {
            // An empty name creates nothing and leaves the filter list and CurrentFilter
            // unchanged.
            if (this.textEditFilterName.Text.Length > 0)
            {
                // A previously shown filter keeps its editor values, and the editors then show the
                // created filter. Without one, the editor values are kept for the created filter.
                bool hadFilter = CurrentFilter != null;
                if (hadFilter)
                {
                    SaveData();
                }
                CurrentFilter = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.GetOrCreateByName(textEditFilterName.Text);
                if (hadFilter)
                {
                    LoadData();
                }
                // Refilling the list selects its last entry, which raises SelectedIndexChanged.
                // That stores the editor values in CurrentFilter, then replaces CurrentFilter with
                // the filter of that name and reloads the editors
                // from it. Any code after CreateFilter therefore works with that filter and with
                // the editor values it holds.
                FillComboBox();
            }
        }

        /// <summary>
        /// Switches to the create view; Delete stays disabled until CancelCreation enables it
        /// again.
        /// </summary>
        private void barButtonItemFilterAnlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItemFilterLoeschen.Enabled = false;
            layoutControlGroupFilterAnlegen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlGroupFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The form is resized only when this panel sits directly on a garvotorForm. With any
            // other parent the visibility switch happens without a resize.
            garvotorForm owningFormB = this.Parent as garvotorForm;
            if (owningFormB != null)
            {
                owningFormB.AdjustFormSize();
            }
        }

        /// <summary>
        /// Deletes the selected filter from the project's list; with no selection or an empty list
        /// nothing happens.
        /// </summary>
        private void barButtonItemFilterLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentFilter != null)
            {
                if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.PointFilterList.Count > 0)
                {
                    bool removePointFilterRes = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.PointFilterList.Remove(CurrentFilter);
                    // Both references are cleared before FillComboBox, so the SelectedIndexChanged
                    // it may raise skips SaveData and writes nothing into the removed filter; any
                    // remaining filter, the last in the list, is then selected and loaded.
                    CurrentFilter = null;
                    projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.CurrentPointFilter = null;
                    FillComboBox();
                }
            }
        }

        /// <summary>
        /// CancelCreation runs even when the name was empty and nothing was created; the name box
        /// is not cleared, so the next creation starts with the previous name.
        /// </summary>
        private void but_FilterAnlegen_Click(object sender, EventArgs e)
        {
            CreateFilter();
            CancelCreation();
        }

        private void but_FilterAbbrechen_Click(object sender, EventArgs e)
        {
            CancelCreation();
        }

        /// <summary>
        /// Undoes barButtonItemFilterAnlegen_ItemClick: Delete is enabled again, the editing view
        /// is shown and the parent garvotorForm, if any, is resized.
        /// </summary>
        private void CancelCreation()
        {
            barButtonItemFilterLoeschen.Enabled = true;
            layoutControlGroupFilterAnlegen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            garvotorForm owningFormB = this.Parent as garvotorForm;
            if (owningFormB != null)
            {
                owningFormB.AdjustFormSize();
            }
        }
        #region Vom Designer generiert
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // components also holds barManager1, which InitializeComponent creates with
                    // it, so disposing the container releases the bar manager as well.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkedComboBoxEdit_POINTGROUP = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemFilterAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFilterLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.but_FilterAnlegen = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_HEIGHT = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_NUMBERS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CODES = new DevExpress.XtraEditors.TextEdit();
            this.textEditFilterName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Close = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_USENUMBER = new DevExpress.XtraEditors.CheckEdit();
            this.but_FilterAbbrechen = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_USEHEIGHT = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditFilter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_USECODE = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButton_Close = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupFilter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_USECODE = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_USENUMBER = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_USEHEIGHT = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lc_textEdit_CODES = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_NUMBERS = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_HEIGHT = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkedComboBoxEdit_POINTGROUP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupFilterAnlegen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_FilterAnlegen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditFilterName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_FilterAbbrechen = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_POINTGROUP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_HEIGHT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NUMBERS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CODES.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFilterName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_USENUMBER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_USEHEIGHT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_USECODE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_USECODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_USENUMBER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_USEHEIGHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_CODES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_NUMBERS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_HEIGHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedComboBoxEdit_POINTGROUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilterAnlegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FilterAnlegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFilterName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FilterAbbrechen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkedComboBoxEdit_POINTGROUP);
            this.layoutControl1.Controls.Add(this.but_FilterAnlegen);
            this.layoutControl1.Controls.Add(this.textEdit_HEIGHT);
            this.layoutControl1.Controls.Add(this.textEdit_NUMBERS);
            this.layoutControl1.Controls.Add(this.textEdit_CODES);
            this.layoutControl1.Controls.Add(this.textEditFilterName);
            this.layoutControl1.Controls.Add(this.simpleButton_Close);
            this.layoutControl1.Controls.Add(this.checkEdit_USENUMBER);
            this.layoutControl1.Controls.Add(this.but_FilterAbbrechen);
            this.layoutControl1.Controls.Add(this.checkEdit_USEHEIGHT);
            this.layoutControl1.Controls.Add(this.comboBoxEditFilter);
            this.layoutControl1.Controls.Add(this.checkEdit_USECODE);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 51);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(743, 0, 591, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(473, 455);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkedComboBoxEdit_POINTGROUP
            // 
            this.checkedComboBoxEdit_POINTGROUP.Location = new System.Drawing.Point(182, 183);
            this.checkedComboBoxEdit_POINTGROUP.Margin = new System.Windows.Forms.Padding(6);
            this.checkedComboBoxEdit_POINTGROUP.MenuManager = this.barManager1;
            this.checkedComboBoxEdit_POINTGROUP.Name = "checkedComboBoxEdit_POINTGROUP";
            this.checkedComboBoxEdit_POINTGROUP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit_POINTGROUP.Size = new System.Drawing.Size(287, 44);
            this.checkedComboBoxEdit_POINTGROUP.StyleController = this.layoutControl1;
            this.checkedComboBoxEdit_POINTGROUP.TabIndex = 20;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemFilterAnlegen,
            this.barButtonItemFilterLoeschen});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 2;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main Menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFilterAnlegen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFilterLoeschen)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main Menu";
            // 
            // barButtonItemFilterAnlegen
            // 
            this.barButtonItemFilterAnlegen.Caption = "New Filter";
            this.barButtonItemFilterAnlegen.Id = 0;
            this.barButtonItemFilterAnlegen.Name = "barButtonItemFilterAnlegen";
            this.barButtonItemFilterAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFilterAnlegen_ItemClick);
            // 
            // barButtonItemFilterLoeschen
            // 
            this.barButtonItemFilterLoeschen.Caption = "Delete Filter";
            this.barButtonItemFilterLoeschen.Id = 1;
            this.barButtonItemFilterLoeschen.Name = "barButtonItemFilterLoeschen";
            this.barButtonItemFilterLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFilterLoeschen_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(6);
            this.barDockControlTop.Size = new System.Drawing.Size(473, 51);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 506);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(6);
            this.barDockControlBottom.Size = new System.Drawing.Size(473, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 51);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(6);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 455);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(473, 51);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(6);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 455);
            // 
            // but_FilterAnlegen
            // 
            this.but_FilterAnlegen.Location = new System.Drawing.Point(4, 92);
            this.but_FilterAnlegen.Margin = new System.Windows.Forms.Padding(6);
            this.but_FilterAnlegen.Name = "but_FilterAnlegen";
            this.but_FilterAnlegen.Size = new System.Drawing.Size(227, 34);
            this.but_FilterAnlegen.StyleController = this.layoutControl1;
            this.but_FilterAnlegen.TabIndex = 19;
            this.but_FilterAnlegen.Text = "Save";
            this.but_FilterAnlegen.Click += new System.EventHandler(this.but_FilterAnlegen_Click);
            // 
            // textEdit_HEIGHT
            // 
            this.textEdit_HEIGHT.Location = new System.Drawing.Point(187, 333);
            this.textEdit_HEIGHT.Margin = new System.Windows.Forms.Padding(6);
            this.textEdit_HEIGHT.MenuManager = this.barManager1;
            this.textEdit_HEIGHT.Name = "textEdit_HEIGHT";
            this.textEdit_HEIGHT.Size = new System.Drawing.Size(282, 44);
            this.textEdit_HEIGHT.StyleController = this.layoutControl1;
            this.textEdit_HEIGHT.TabIndex = 18;
            // 
            // textEdit_NUMBERS
            // 
            this.textEdit_NUMBERS.Location = new System.Drawing.Point(187, 283);
            this.textEdit_NUMBERS.Margin = new System.Windows.Forms.Padding(6);
            this.textEdit_NUMBERS.MenuManager = this.barManager1;
            this.textEdit_NUMBERS.Name = "textEdit_NUMBERS";
            this.textEdit_NUMBERS.Size = new System.Drawing.Size(282, 44);
            this.textEdit_NUMBERS.StyleController = this.layoutControl1;
            this.textEdit_NUMBERS.TabIndex = 17;
            // 
            // textEdit_CODES
            // 
            this.textEdit_CODES.Location = new System.Drawing.Point(187, 233);
            this.textEdit_CODES.Margin = new System.Windows.Forms.Padding(6);
            this.textEdit_CODES.MenuManager = this.barManager1;
            this.textEdit_CODES.Name = "textEdit_CODES";
            this.textEdit_CODES.Size = new System.Drawing.Size(282, 44);
            this.textEdit_CODES.StyleController = this.layoutControl1;
            this.textEdit_CODES.TabIndex = 16;
            // 
            // textEditFilterName
            // 
            this.textEditFilterName.Location = new System.Drawing.Point(106, 5);
            this.textEditFilterName.Margin = new System.Windows.Forms.Padding(6);
            this.textEditFilterName.Name = "textEditFilterName";
            this.textEditFilterName.Size = new System.Drawing.Size(363, 44);
            this.textEditFilterName.StyleController = this.layoutControl1;
            this.textEditFilterName.TabIndex = 15;
            // 
            // simpleButton_Close
            // 
            this.simpleButton_Close.Location = new System.Drawing.Point(4, 416);
            this.simpleButton_Close.Margin = new System.Windows.Forms.Padding(6);
            this.simpleButton_Close.Name = "simpleButton_Close";
            this.simpleButton_Close.Size = new System.Drawing.Size(465, 34);
            this.simpleButton_Close.StyleController = this.layoutControl1;
            this.simpleButton_Close.TabIndex = 14;
            this.simpleButton_Close.Text = "Close";
            this.simpleButton_Close.Click += new System.EventHandler(this.simpleButton_Close_Click);
            // 
            // checkEdit_USENUMBER
            // 
            this.checkEdit_USENUMBER.Location = new System.Drawing.Point(4, 283);
            this.checkEdit_USENUMBER.Margin = new System.Windows.Forms.Padding(6);
            this.checkEdit_USENUMBER.Name = "checkEdit_USENUMBER";
            this.checkEdit_USENUMBER.Properties.Caption = "Use Point Numbers";
            this.checkEdit_USENUMBER.Size = new System.Drawing.Size(177, 29);
            this.checkEdit_USENUMBER.StyleController = this.layoutControl1;
            this.checkEdit_USENUMBER.TabIndex = 9;
            // 
            // but_FilterAbbrechen
            // 
            this.but_FilterAbbrechen.Location = new System.Drawing.Point(237, 92);
            this.but_FilterAbbrechen.Margin = new System.Windows.Forms.Padding(6);
            this.but_FilterAbbrechen.Name = "but_FilterAbbrechen";
            this.but_FilterAbbrechen.Size = new System.Drawing.Size(232, 34);
            this.but_FilterAbbrechen.StyleController = this.layoutControl1;
            this.but_FilterAbbrechen.TabIndex = 6;
            this.but_FilterAbbrechen.Text = "Cancel";
            this.but_FilterAbbrechen.Click += new System.EventHandler(this.but_FilterAbbrechen_Click);
            // 
            // checkEdit_USEHEIGHT
            // 
            this.checkEdit_USEHEIGHT.Location = new System.Drawing.Point(4, 333);
            this.checkEdit_USEHEIGHT.Margin = new System.Windows.Forms.Padding(6);
            this.checkEdit_USEHEIGHT.Name = "checkEdit_USEHEIGHT";
            this.checkEdit_USEHEIGHT.Properties.Caption = "Use Heights";
            this.checkEdit_USEHEIGHT.Size = new System.Drawing.Size(177, 29);
            this.checkEdit_USEHEIGHT.StyleController = this.layoutControl1;
            this.checkEdit_USEHEIGHT.TabIndex = 11;
            // 
            // comboBoxEditFilter
            // 
            this.comboBoxEditFilter.EditValue = "Set Filter";
            this.comboBoxEditFilter.Location = new System.Drawing.Point(182, 132);
            this.comboBoxEditFilter.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEditFilter.Name = "comboBoxEditFilter";
            this.comboBoxEditFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFilter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFilter.Size = new System.Drawing.Size(287, 44);
            this.comboBoxEditFilter.StyleController = this.layoutControl1;
            this.comboBoxEditFilter.TabIndex = 4;
            this.comboBoxEditFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFilter_SelectedIndexChanged);
            this.comboBoxEditFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxEditName_KeyPress);
            // 
            // checkEdit_USECODE
            // 
            this.checkEdit_USECODE.Location = new System.Drawing.Point(4, 233);
            this.checkEdit_USECODE.Margin = new System.Windows.Forms.Padding(6);
            this.checkEdit_USECODE.Name = "checkEdit_USECODE";
            this.checkEdit_USECODE.Properties.Caption = "Use Point Code";
            this.checkEdit_USECODE.Size = new System.Drawing.Size(177, 29);
            this.checkEdit_USECODE.StyleController = this.layoutControl1;
            this.checkEdit_USECODE.TabIndex = 7;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.lc_simpleButton_Close,
            this.layoutControlGroupFilter,
            this.layoutControlGroupFilterAnlegen});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(473, 455);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 378);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 33);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(106, 33);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(471, 33);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButton_Close
            // 
            this.lc_simpleButton_Close.Control = this.simpleButton_Close;
            this.lc_simpleButton_Close.CustomizationFormText = "Take Selection";
            this.lc_simpleButton_Close.Location = new System.Drawing.Point(0, 411);
            this.lc_simpleButton_Close.Name = "lc_simpleButton_Close";
            this.lc_simpleButton_Close.Size = new System.Drawing.Size(471, 40);
            this.lc_simpleButton_Close.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_Close.TextVisible = false;
            // 
            // layoutControlGroupFilter
            // 
            this.layoutControlGroupFilter.CustomizationFormText = "Define Filter";
            this.layoutControlGroupFilter.GroupBordersVisible = false;
            this.layoutControlGroupFilter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditFilter,
            this.lc_checkEdit_USECODE,
            this.lc_checkEdit_USENUMBER,
            this.lc_checkEdit_USEHEIGHT,
            this.simpleSeparator1,
            this.lc_textEdit_CODES,
            this.lc_textEdit_NUMBERS,
            this.lc_textEdit_HEIGHT,
            this.lc_checkedComboBoxEdit_POINTGROUP});
            this.layoutControlGroupFilter.Location = new System.Drawing.Point(0, 127);
            this.layoutControlGroupFilter.Name = "layoutControlGroupFilter";
            this.layoutControlGroupFilter.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupFilter.Size = new System.Drawing.Size(471, 251);
            this.layoutControlGroupFilter.Spacing = new DevExpress.XtraLayout.Utils.Padding(9, 9, 9, 9);
            this.layoutControlGroupFilter.Text = "Define Filter";
            this.layoutControlGroupFilter.TextVisible = false;
            // 
            // lc_comboBoxEditFilter
            // 
            this.lc_comboBoxEditFilter.Control = this.comboBoxEditFilter;
            this.lc_comboBoxEditFilter.CustomizationFormText = "Select Filter";
            this.lc_comboBoxEditFilter.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditFilter.Name = "lc_comboBoxEditFilter";
            this.lc_comboBoxEditFilter.Size = new System.Drawing.Size(471, 50);
            this.lc_comboBoxEditFilter.Text = "Select Filter";
            this.lc_comboBoxEditFilter.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_comboBoxEditFilter.TextSize = new System.Drawing.Size(173, 25);
            this.lc_comboBoxEditFilter.TextToControlDistance = 5;
            // 
            // lc_checkEdit_USECODE
            // 
            this.lc_checkEdit_USECODE.Control = this.checkEdit_USECODE;
            this.lc_checkEdit_USECODE.CustomizationFormText = "lc_checkEdit_USECODE";
            this.lc_checkEdit_USECODE.Location = new System.Drawing.Point(0, 101);
            this.lc_checkEdit_USECODE.MaxSize = new System.Drawing.Size(183, 44);
            this.lc_checkEdit_USECODE.MinSize = new System.Drawing.Size(183, 44);
            this.lc_checkEdit_USECODE.Name = "lc_checkEdit_USECODE";
            this.lc_checkEdit_USECODE.Size = new System.Drawing.Size(183, 50);
            this.lc_checkEdit_USECODE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEdit_USECODE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_checkEdit_USECODE.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_USECODE.TextToControlDistance = 0;
            this.lc_checkEdit_USECODE.TextVisible = false;
            // 
            // lc_checkEdit_USENUMBER
            // 
            this.lc_checkEdit_USENUMBER.Control = this.checkEdit_USENUMBER;
            this.lc_checkEdit_USENUMBER.CustomizationFormText = "lc_checkEdit_USENUMBER";
            this.lc_checkEdit_USENUMBER.Location = new System.Drawing.Point(0, 151);
            this.lc_checkEdit_USENUMBER.MaxSize = new System.Drawing.Size(183, 44);
            this.lc_checkEdit_USENUMBER.MinSize = new System.Drawing.Size(183, 44);
            this.lc_checkEdit_USENUMBER.Name = "lc_checkEdit_USENUMBER";
            this.lc_checkEdit_USENUMBER.Size = new System.Drawing.Size(183, 50);
            this.lc_checkEdit_USENUMBER.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEdit_USENUMBER.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_checkEdit_USENUMBER.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_USENUMBER.TextToControlDistance = 0;
            this.lc_checkEdit_USENUMBER.TextVisible = false;
            // 
            // lc_checkEdit_USEHEIGHT
            // 
            this.lc_checkEdit_USEHEIGHT.Control = this.checkEdit_USEHEIGHT;
            this.lc_checkEdit_USEHEIGHT.CustomizationFormText = "lc_checkEdit_USEHEIGHT";
            this.lc_checkEdit_USEHEIGHT.Location = new System.Drawing.Point(0, 201);
            this.lc_checkEdit_USEHEIGHT.MaxSize = new System.Drawing.Size(183, 44);
            this.lc_checkEdit_USEHEIGHT.MinSize = new System.Drawing.Size(183, 44);
            this.lc_checkEdit_USEHEIGHT.Name = "lc_checkEdit_USEHEIGHT";
            this.lc_checkEdit_USEHEIGHT.Size = new System.Drawing.Size(183, 50);
            this.lc_checkEdit_USEHEIGHT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEdit_USEHEIGHT.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_checkEdit_USEHEIGHT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_USEHEIGHT.TextToControlDistance = 0;
            this.lc_checkEdit_USEHEIGHT.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 50);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(471, 1);
            // 
            // lc_textEdit_CODES
            // 
            this.lc_textEdit_CODES.Control = this.textEdit_CODES;
            this.lc_textEdit_CODES.CustomizationFormText = "lc_textEdit_CODES";
            this.lc_textEdit_CODES.Location = new System.Drawing.Point(183, 101);
            this.lc_textEdit_CODES.Name = "lc_textEdit_CODES";
            this.lc_textEdit_CODES.Size = new System.Drawing.Size(288, 50);
            this.lc_textEdit_CODES.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEdit_CODES.TextVisible = false;
            // 
            // lc_textEdit_NUMBERS
            // 
            this.lc_textEdit_NUMBERS.Control = this.textEdit_NUMBERS;
            this.lc_textEdit_NUMBERS.CustomizationFormText = "lc_textEdit_NUMBERS";
            this.lc_textEdit_NUMBERS.Location = new System.Drawing.Point(183, 151);
            this.lc_textEdit_NUMBERS.Name = "lc_textEdit_NUMBERS";
            this.lc_textEdit_NUMBERS.Size = new System.Drawing.Size(288, 50);
            this.lc_textEdit_NUMBERS.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEdit_NUMBERS.TextVisible = false;
            // 
            // lc_textEdit_HEIGHT
            // 
            this.lc_textEdit_HEIGHT.Control = this.textEdit_HEIGHT;
            this.lc_textEdit_HEIGHT.CustomizationFormText = "lc_textEdit_HEIGHT";
            this.lc_textEdit_HEIGHT.Location = new System.Drawing.Point(183, 201);
            this.lc_textEdit_HEIGHT.Name = "lc_textEdit_HEIGHT";
            this.lc_textEdit_HEIGHT.Size = new System.Drawing.Size(288, 50);
            this.lc_textEdit_HEIGHT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEdit_HEIGHT.TextVisible = false;
            // 
            // lc_checkedComboBoxEdit_POINTGROUP
            // 
            this.lc_checkedComboBoxEdit_POINTGROUP.Control = this.checkedComboBoxEdit_POINTGROUP;
            this.lc_checkedComboBoxEdit_POINTGROUP.CustomizationFormText = "Pointgroup";
            this.lc_checkedComboBoxEdit_POINTGROUP.Location = new System.Drawing.Point(0, 51);
            this.lc_checkedComboBoxEdit_POINTGROUP.Name = "lc_checkedComboBoxEdit_POINTGROUP";
            this.lc_checkedComboBoxEdit_POINTGROUP.Size = new System.Drawing.Size(471, 50);
            this.lc_checkedComboBoxEdit_POINTGROUP.Text = "Pointgroup";
            this.lc_checkedComboBoxEdit_POINTGROUP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_checkedComboBoxEdit_POINTGROUP.TextSize = new System.Drawing.Size(173, 39);
            this.lc_checkedComboBoxEdit_POINTGROUP.TextToControlDistance = 5;
            this.lc_checkedComboBoxEdit_POINTGROUP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroupFilterAnlegen
            // 
            this.layoutControlGroupFilterAnlegen.CustomizationFormText = "New Filter";
            this.layoutControlGroupFilterAnlegen.GroupBordersVisible = false;
            this.layoutControlGroupFilterAnlegen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_FilterAnlegen,
            this.lc_textEditFilterName,
            this.lc_but_FilterAbbrechen,
            this.emptySpaceItem1});
            this.layoutControlGroupFilterAnlegen.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupFilterAnlegen.Name = "layoutControlGroupFilterAnlegen";
            this.layoutControlGroupFilterAnlegen.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupFilterAnlegen.Size = new System.Drawing.Size(471, 127);
            this.layoutControlGroupFilterAnlegen.Spacing = new DevExpress.XtraLayout.Utils.Padding(9, 9, 9, 9);
            this.layoutControlGroupFilterAnlegen.Text = "New Filter";
            this.layoutControlGroupFilterAnlegen.TextVisible = false;
            this.layoutControlGroupFilterAnlegen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_but_FilterAnlegen
            // 
            this.lc_but_FilterAnlegen.Control = this.but_FilterAnlegen;
            this.lc_but_FilterAnlegen.CustomizationFormText = "lc_but_FilterAnlegen";
            this.lc_but_FilterAnlegen.Location = new System.Drawing.Point(0, 87);
            this.lc_but_FilterAnlegen.Name = "lc_but_FilterAnlegen";
            this.lc_but_FilterAnlegen.Size = new System.Drawing.Size(233, 40);
            this.lc_but_FilterAnlegen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_FilterAnlegen.TextVisible = false;
            // 
            // lc_textEditFilterName
            // 
            this.lc_textEditFilterName.Control = this.textEditFilterName;
            this.lc_textEditFilterName.CustomizationFormText = "Filtername";
            this.lc_textEditFilterName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditFilterName.Name = "lc_textEditFilterName";
            this.lc_textEditFilterName.Size = new System.Drawing.Size(471, 50);
            this.lc_textEditFilterName.Text = "Filtername";
            this.lc_textEditFilterName.TextSize = new System.Drawing.Size(86, 25);
            // 
            // lc_but_FilterAbbrechen
            // 
            this.lc_but_FilterAbbrechen.Control = this.but_FilterAbbrechen;
            this.lc_but_FilterAbbrechen.CustomizationFormText = "Abbrechen";
            this.lc_but_FilterAbbrechen.Location = new System.Drawing.Point(233, 87);
            this.lc_but_FilterAbbrechen.Name = "lc_but_FilterAbbrechen";
            this.lc_but_FilterAbbrechen.Size = new System.Drawing.Size(238, 40);
            this.lc_but_FilterAbbrechen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_FilterAbbrechen.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 50);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 37);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(106, 37);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(471, 37);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlBasisPunktfilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "xctrlBasisPunktfilter";
            this.Size = new System.Drawing.Size(473, 506);
            this.Load += new System.EventHandler(this.xctrlBasisPunktfilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_POINTGROUP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_HEIGHT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NUMBERS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CODES.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFilterName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_USENUMBER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_USEHEIGHT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_USECODE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_USECODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_USENUMBER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_USEHEIGHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_CODES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_NUMBERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_HEIGHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedComboBoxEdit_POINTGROUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilterAnlegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FilterAnlegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFilterName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FilterAbbrechen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
