/*
 * Builds a point sequence from a point group and hands it to one of three creation routines.
 * LoadData fills the point-group combo; loadDataFromPointgroup then fills the code list and calls
 * CreateFilteredList and RefreshSeletedtPoints. CreateFilteredList rebuilds FilteredPointList from
 * the code and height filters, sorts it and refills both endpoint combos. RefreshSeletedtPoints
 * asks the base module for the points between the chosen start and end names and stores them in
 * SelectedPointList. Filter and endpoint changes repeat these steps and preview the line. The
 * create button dispatches on CreationMode, whose setter also hides parts of the UI.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using torvaRel;
using zalroRia;
using A = System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyGMLinienzugErstellen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Selects which routine createPolyline calls and which controls the CreationMode setter
        /// hides.
        /// </summary>
        public  enum creationMode {Default, LineStorage, SupplyPipe}
        /// <summary>
        /// Starts true; only the cancel button changes it, setting it to false just before it is
        /// passed to CloseParentForm.
        /// </summary>
        public bool _IsCancel = true;

        /// <summary>
        /// Set by loadDataFromPointgroup; LoadHeightRange and CreateFilteredList dereference it, so
        /// they assume a group has been loaded first.
        /// </summary>
        private CommonDataNamedPointGroupInternal CurrentPointgroup;
        /// <summary>
        /// An empty string stands for "no code restriction"; it is set only in LoadPointcodeData.
        /// </summary>
        private string CurrentPointCode = string.Empty;
        /// <summary>
        /// CurrentMinZ and CurrentMaxZ are reparsed from the height text boxes on every
        /// CreateFilteredList call, so they are not kept between calls.
        /// </summary>
        private double CurrentMinZ;
        private double CurrentMaxZ;
        /// <summary>
        /// This list is cleared and refilled in place, so its instance stays the same;
        /// SelectedPointList, by contrast, is replaced by a new result on each refresh.
        /// </summary>
        private List<CommonDataNamedPoint> FilteredPointList = new List<CommonDataNamedPoint>();
        private List<CommonDataNamedPoint> SelectedPointList = new List<CommonDataNamedPoint>();

        /// <summary>
        /// Starts false and gates the group and code combo handlers, so that filling those combos
        /// from code does not start a reload.
        /// </summary>
        private bool fireEvents;
        private creationMode _CreationMode;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_LinienzugErzeugen;
        private DevExpress.XtraEditors.TextEdit textEdit_FilterHoeheBis;
        private DevExpress.XtraEditors.TextEdit textEdit_FilterHoeheVon;
        private DevExpress.XtraEditors.CheckEdit checkEditFilterPunkthoehe;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.CheckEdit checkEditFilterPunktcode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBisPunkt;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVonPunkt;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFilterPunktcode;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditVonPunkt;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditBisPunkt;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonLinienzugErzeugen;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_Cancel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPunktgruppe;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SELECTPE;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SELECTPA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditPunktgruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditFilterPunktcode;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditFilterPunktcode;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditFilterPunkthoehe;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_FilterHoeheVon;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_FilterHoeheBis;
        private DevExpress.XtraEditors.CheckButton checkButtonLinie;
        private DevExpress.XtraEditors.CheckButton checkButtonFläche;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFläche;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinie;

        /// <summary>
        /// Image assignment runs after InitializeComponent because the buttons must exist first.
        /// </summary>
        public xctrlEasyGMLinienzugErstellen()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Hides both the create and cancel buttons, for hosts that trigger creation themselves
        /// through the public getters.
        /// </summary>
        public void disableButtons()
        {
            lc_simpleButtonLinienzugErzeugen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_simpleButton_Cancel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Unchecking Fläche fires its CheckedChanged handler, which checks Linie, so
        /// getCreateAsArea then returns false.
        /// </summary>
        public void disableAreaMode()
        {
            layoutControlItemFläche.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItemLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            checkButtonFläche.Checked = false;
        }

        public void disableButtonClose()
        {
            lc_simpleButton_Cancel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        /// <summary>
        /// Returns the list itself rather than a copy; it becomes stale after the next
        /// RefreshSeletedtPoints, which assigns a new list.
        /// </summary>
        public List<CommonDataNamedPoint> GetSelectedPointList()
        {
            return SelectedPointList;
        }

        public bool getCreateAsArea()
        {
            return checkButtonFläche.Checked ? true : false ;
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            _IsCancel = false;
            SurfaceManagement.Functions.CloseParentForm(this, _IsCancel);
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();

        }
        /// <summary>
        /// The setter only ever hides controls and never shows them again, so setting Default after
        /// LineStorage or SupplyPipe leaves the area toggles hidden.
        /// </summary>
        public creationMode CreationMode
        {
            get { return _CreationMode; }
            set
            {
                _CreationMode = value;
                switch (_CreationMode)
                {
                    case creationMode.Default:
                        return;

                    case creationMode.LineStorage:
                        disableAreaMode();
                        return;

                    case creationMode.SupplyPipe:
                        disableAreaMode();
                        disableButtonClose();
                        return;
                }

            }
        }

        private void simpleButton_LinienzugErzeugen_Click(object sender, EventArgs e)
        {
            // Removes the preview line drawn by the endpoint and height handlers before the real
            // object is created.
            ixderen.baseModuleInterface._Instance.ClearTempGrafic();
            createPolyline();
        }

        /// <summary>
        /// Default takes the area flag from the other control's static instance when one exists,
        /// otherwise from this control's own toggle. LineStorage does not pass SelectedPointList.
        /// SupplyPipe passes the list as it is.
        /// </summary>
        private void createPolyline()
        {

            switch (CreationMode)
            {
                case creationMode.Default:
                    if (easyGM.xctrlEasyGMObjektErstellenNeu._Instance == null)
                    {
                        calvaTec.gmModuleInterface._Instance.CreateByPointlist(SelectedPointList, getCreateAsArea());
                    }
                    else
                    {
                        calvaTec.gmModuleInterface._Instance.CreateByPointlist(SelectedPointList, easyGM.xctrlEasyGMObjektErstellenNeu._Instance.checkButtonFläche.Checked);
                    }
                    return;

                case creationMode.LineStorage:
                    lorsaTra.Basis.xctrlKonstruktionLinienzugAnlegenStart._Instance.createLine();
                    return;

                case creationMode.SupplyPipe:
                    lorsaTra.xctrlNewSupplyPipe._Instance.CreateSupplyPipe(SelectedPointList);
                    return;
            }

            // Reached only for a value outside the three enum members, for example one produced by
            // casting an integer.
            DialogResult result = garvotorMessageBox.ShowMessage("Unbekannter CreationMode", "Fehler", null);

        }

        private void checkEditFilterPunktcode_CheckedChanged(object sender, EventArgs e)
        {
            
            LoadPointcodeData();
        }

        private void comboBoxEditVonPunktBisPunkt_TextChanged(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            // An error is shown only when both names are equal and at least one is non-empty; for
            // example, both "P1" mark the combo that raised the event. Two empty texts clear the
            // error.
            if (!String.IsNullOrEmpty(comboBoxEditVonPunkt.Text) || !String.IsNullOrEmpty(comboBoxEditBisPunkt.Text))
            {
                if (comboBoxEditVonPunkt.Text == comboBoxEditBisPunkt.Text)
                {
                    dxErrorProvider1.SetError((ComboBoxEdit)sender, "Alles 0");
                }
            }

        }

        private void xctrlEasyGMLinienzugErstellen_Load(object sender, EventArgs e)
        {

        }

        public void LoadData()
        {
            // The cursor is set on the main form, so the wait cursor covers the whole application
            // window while the groups are listed.
            MainForm._Instance.Cursor = Cursors.WaitCursor;
            comboBoxEditPunktgruppe.Properties.Items.Clear();
            foreach (CommonDataPointGroupBase item in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                int index = comboBoxEditPunktgruppe.Properties.Items.Add(item);
            }
            // On the first call fireEvents is still false, so the index change made here loads no
            // points. Points load only when loadDataFromPointgroup runs, either called directly or
            // through a later selection change.
            if ((comboBoxEditPunktgruppe.Properties.Items.Count > 0) && (comboBoxEditPunktgruppe.SelectedIndex != 0))
            {
                comboBoxEditPunktgruppe.SelectedIndex = 0;
            }
            fireEvents = true;
            MainForm._Instance.Cursor = Cursors.Default;
        }

        public void loadDataFromPointgroup()
        {
            // The null check covers an empty selection. The explicit cast requires the selected
            // item to be this internal group type.
            CurrentPointgroup = (CommonDataNamedPointGroupInternal)comboBoxEditPunktgruppe.SelectedItem;
            if (CurrentPointgroup == null)
            {
                DialogResult result =  garvotorMessageBox.ShowMessage("Auswahl einer Punktgruppe nicht möglich", "Punktgruppe", null);
                return;
            }
            // For groups with more than 5000 points the user is asked first; answering No returns
            // and leaves the previous filtered and selected lists unchanged.
            if (CurrentPointgroup.originalPointList.Count > 5000)
            {
                if (garvotorMessageBox.ShowMessage("Das Laden von vielen Punkten (>5000) kann einen Moment Zeit kosten. Sollen die Punkte geladen weden?", null) == DialogResult.No)
                {
                    return;
                }
            }
            // Suppresses the code combo's SelectedIndexChanged while its items are replaced and
            // index 0 is selected. CurrentPointCode is therefore not updated here and keeps its
            // previous value.
            fireEvents = false;
            comboBoxEditFilterPunktcode.Properties.Items.Clear();
            comboBoxEditFilterPunktcode.Properties.Items.AddRange(CurrentPointgroup.GetPointCodes());
            if(comboBoxEditFilterPunktcode.Properties.Items.Count>0)
            {
                comboBoxEditFilterPunktcode.SelectedIndex = 0;
            }
            CreateFilteredList();
            RefreshSeletedtPoints();
            fireEvents = true;
        }

        private void comboBoxEditPunktgruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents) return;
            loadDataFromPointgroup();
        }

        private void comboBoxEditFilterPunktcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents) return;
            // Index 0 counts as "no code filter". Choosing any later entry ticks the checkbox, and
            // if that changes its state, its own handler also calls LoadPointcodeData.
            checkEditFilterPunktcode.Checked = comboBoxEditFilterPunktcode.SelectedIndex > 0;
            LoadPointcodeData();
        }

        private void LoadPointcodeData()
        {
            MainForm._Instance.Cursor = Cursors.WaitCursor;
            // Either condition clears the code, so an unticked box or the first list entry both
            // mean all codes.
            if (!checkEditFilterPunktcode.Checked || comboBoxEditFilterPunktcode.SelectedIndex == 0)
            {
                CurrentPointCode = string.Empty;
            }
            else
            {
                CurrentPointCode = comboBoxEditFilterPunktcode.Text;
            }
            CreateFilteredList();
            RefreshSeletedtPoints();
            MainForm._Instance.Cursor = Cursors.Default;
        }

        private void LoadHeightRange()
        {
            double minZ;
            double maxZ;
            // When no range is found, the boxes show "-". If the height filter is later rebuilt,
            // parsing "-" fails and gives 0, so the range becomes 0 to 0.
            if (CurrentPointgroup.GetHeightRangeByCode(CurrentPointCode, out minZ, out maxZ))
            {
                textEdit_FilterHoeheVon.Text = minZ.ToString();
                textEdit_FilterHoeheBis.Text = maxZ.ToString();
            }
            else
            {
                textEdit_FilterHoeheVon.Text = "-";
                textEdit_FilterHoeheBis.Text = "-";
            }

        }

        private void CreateFilteredList()
        {
            // Double.TryParse uses the current culture and writes 0 on failure. For example, under
            // a German culture "12,5" parses to 12.5, while text such as "abc" gives 0.
            CurrentMinZ = 0;
            CurrentMaxZ = 0;
            Double.TryParse(textEdit_FilterHoeheVon.Text, out CurrentMinZ);
            Double.TryParse(textEdit_FilterHoeheBis.Text, out CurrentMaxZ);
            FilteredPointList.Clear();
            foreach (CommonDataNamedPoint currentPoint in CurrentPointgroup.GetOriginalPointList())
            {
                bool accepted = true;
                if (checkEditFilterPunktcode.Checked)
                {
                    // String.CompareTo is a culture-sensitive comparison, so a point passes only
                    // when its code compares equal to CurrentPointCode.
                    if (currentPoint.Code.CompareTo(CurrentPointCode) != 0)
                    {
                        accepted = false;
                    }

                }

                if (checkEditFilterPunkthoehe.Checked)
                {
                    // Both bounds are inclusive: with a range of 10 to 20, Z values of 10 and 20
                    // pass but 20.01 does not. If the lower bound is above the upper one, no point
                    // passes.
                    if (currentPoint.Z < CurrentMinZ || currentPoint.Z > CurrentMaxZ)
                    {
                        accepted = false;
                    }

                }

                if (accepted)
                {
                    FilteredPointList.Add(currentPoint);
                }
            }
            // When GetNumericPart succeeds for both names, their integers decide the order, so 2
            // comes before 10 even though "10" sorts before "2" as text. Equal numbers return 0
            // without a name tiebreak. If either extraction fails, the plain string comparison
            // decides.
            FilteredPointList.Sort((t1, t2) =>
            {
                int i1 = 0;
                if (talneRa.dataFunctions.GetNumericPart(t1.Name, out i1))
                {
                    int i2 = 0;
                    if (talneRa.dataFunctions.GetNumericPart(t2.Name, out i2))
                    {
                        if (i1 < i2)
                        {
                            return -1;
                        }
                        else if (i1 > i2)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }

                return t1.Name.CompareTo(t2.Name);
            });
            // The previous endpoint names are kept so the same points can be reselected after
            // refilling. If a name is no longer in the list, its index stays 0 and the first point
            // is selected.
            string vonName = comboBoxEditVonPunkt.Text;
            string bisName = comboBoxEditBisPunkt.Text;
            int indexOfSelectedVon = 0;
            int indexofSelectedBis = 0;
            comboBoxEditVonPunkt.Properties.Items.Clear();
            comboBoxEditBisPunkt.Properties.Items.Clear();
            int counter = 0;
            foreach (CommonDataNamedPoint currentPoint in FilteredPointList)
            {
                int indexAddVon = comboBoxEditVonPunkt.Properties.Items.Add(currentPoint);
                int indexAddBis = comboBoxEditBisPunkt.Properties.Items.Add(currentPoint);
                if (currentPoint.Name == vonName)
                {
                    indexOfSelectedVon = counter;
                }
                if (currentPoint.Name == bisName)
                {
                    indexofSelectedBis = counter;
                }
                counter++;
            }
            // Any exception from these assignments is swallowed, so the rebuild still completes
            // when an index cannot be applied.
            try
            {
                // A change of index fires the endpoint SelectedIndexChanged handlers, which
                // refresh SelectedPointList and redraw the preview.
                comboBoxEditVonPunkt.SelectedIndex = indexOfSelectedVon;
                comboBoxEditBisPunkt.SelectedIndex = indexofSelectedBis;
            }
            catch
            {

            }

        }

        private void comboBoxEditVonPunkt_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSeletedtPoints();
            // Redraws the temporary preview line through the current selection after each
            // start-point change; the end-point handler below does the same.
            ixderen.baseModuleInterface._Instance.PreViewLineByPoints(SelectedPointList);
        }

        private void comboBoxEditBisPunkt_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSeletedtPoints();
            ixderen.baseModuleInterface._Instance.PreViewLineByPoints(SelectedPointList);
        }

        private void RefreshSeletedtPoints()
        {
            // The selection is computed from the endpoint texts, meaning point names, not indexes,
            // and always within the current FilteredPointList.
            SelectedPointList = ixderen.baseModuleInterface._Instance.GetSelectedPoints(FilteredPointList, comboBoxEditVonPunkt.Text, comboBoxEditBisPunkt.Text);
        }

        private void checkEditFilterPunkthoehe_CheckedChanged(object sender, EventArgs e)
        {
            // The range is filled from the current code only when the filter is switched on.
            // Writing the two boxes also fires their EditValueChanged handlers, which rebuild the
            // list as well.
            if (checkEditFilterPunkthoehe.Checked)
            {
                LoadHeightRange();
            }
            CreateFilteredList();
            RefreshSeletedtPoints();
        }

        private void textEdit_FilterHoeheVon_EditValueChanged(object sender, EventArgs e)
        {
            // With the height filter off, edits to the bound do not rebuild the list; the
            // selection is still refreshed and previewed.
            if (checkEditFilterPunkthoehe.Checked)
            {
                CreateFilteredList();
            }
            RefreshSeletedtPoints();
            ixderen.baseModuleInterface._Instance.PreViewLineByPoints(SelectedPointList);
        }

        private void textEdit_FilterHoeheBis_EditValueChanged(object sender, EventArgs e)
        {
            if (checkEditFilterPunkthoehe.Checked)
            {
                CreateFilteredList();
            }
            RefreshSeletedtPoints();
            ixderen.baseModuleInterface._Instance.PreViewLineByPoints(SelectedPointList);
        }
        /// <summary>
        /// Lets the user pick a point in the graphic and selects it as the start point by matching
        /// its name against the start combo's items. The counter stays -1 when the pick is not a
        /// selection or the point is filtered out, and the combo is then left unchanged.
        /// </summary>
        private void simpleButton_SELECTPA_Click(object sender, EventArgs e)
        {
            int counter = -1;
            lorlaZa.graphicInteractiveContext context = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            context.DisplayText("Punkt im Plan auswählen");
            context.AddSelectionByType(typeof(CommonDataNamedPoint));
            if (context.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                CommonDataNamedPoint selectedPoint = (CommonDataNamedPoint)context.SelectedObject;
                {
                    int innerCounter = 0;
                    foreach (CommonDataNamedPoint item in comboBoxEditVonPunkt.Properties.Items)
                    {
                        if (item.Name == selectedPoint.Name)
                        {
                            counter = innerCounter;
                            break;
                        }
                        innerCounter++;
                    }
                }
            }
            // The context is closed before the combo is changed, so the resulting preview is drawn
            // after the interactive session has ended.
            context.CloseContext();
            if(counter >= 0)
            {
                comboBoxEditVonPunkt.SelectedIndex = counter;
            }
        }

        /// <summary>
        /// Same as the start-point pick, but it searches and sets the end-point combo.
        /// </summary>
        private void simpleButton_SELECTPE_Click(object sender, EventArgs e)
        {
            int counter = -1;
            lorlaZa.graphicInteractiveContext context = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            context.DisplayText("Punkt im Plan auswählen");
            context.AddSelectionByType(typeof(CommonDataNamedPoint));
            if (context.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                CommonDataNamedPoint selectedPoint = (CommonDataNamedPoint)context.SelectedObject;
                {
                    int innerCounter = 0;
                    foreach (CommonDataNamedPoint item in comboBoxEditBisPunkt.Properties.Items)
                    {
                        if (item.Name == selectedPoint.Name)
                        {
                            counter = innerCounter;
                            break;
                        }
                        innerCounter++;
                    }
                }
            }
            context.CloseContext();
            if (counter >= 0)
            {
                comboBoxEditBisPunkt.SelectedIndex = counter;
            }
        }

        /// <summary>
        /// The partner's handler is detached while its state is set, so the two toggles stay
        /// opposite without calling back into each other. Checking Fläche sets Linie to false, and
        /// Linie's handler does not run to change Fläche again.
        /// </summary>
        private void checkButtonFläche_CheckedChanged(object sender, EventArgs e)
        {
            this.checkButtonLinie.CheckedChanged -= new System.EventHandler(this.checkButtonLinie_CheckedChanged);
            this.checkButtonLinie.Checked = !this.checkButtonFläche.Checked;
            this.checkButtonLinie.CheckedChanged += new System.EventHandler(this.checkButtonLinie_CheckedChanged);
        }

        private void checkButtonLinie_CheckedChanged(object sender, EventArgs e)
        {
            this.checkButtonFläche.CheckedChanged -= new System.EventHandler(this.checkButtonFläche_CheckedChanged);
            this.checkButtonFläche.Checked = !this.checkButtonLinie.Checked;
            this.checkButtonFläche.CheckedChanged += new System.EventHandler(this.checkButtonFläche_CheckedChanged);
        }

        /// <summary>
        /// Each image is requested by resource name at 24 by 24 pixels from the shared image
        /// manager.
        /// </summary>
        private void setIcons()
        {            
            this.checkButtonFläche.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AL+LTP_0.PNG", true, 24, 24);
            this.checkButtonLinie.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AL+LTP_1.PNG", true, 24, 24);
            this.simpleButton_SELECTPA.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("LOE_PICK_PULLDOWN_POINT_1.PNG", true, 24, 24);
            this.simpleButton_SELECTPE.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("LOE_PICK_PULLDOWN_POINT_1.PNG", true, 24, 24);
            this.simpleButton_LinienzugErzeugen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("os.object.445.ico", true, 24, 24);
            this.simpleButton_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Iconbenchmark.png", true, 24, 24);

        }

        /// <summary>
        /// Disposes the designer container, which owns components created with it, such as the
        /// error provider.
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
        /// Creates the layout and its controls and wires the events. Both endpoint combos share one
        /// TextChanged handler, and their text editing is disabled, so values come only from the
        /// list or from a pick in the graphic.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.checkButtonLinie = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonFläche = new DevExpress.XtraEditors.CheckButton();
            this.simpleButton_SELECTPE = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SELECTPA = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_LinienzugErzeugen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_simpleButtonLinienzugErzeugen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButton_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFläche = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.comboBoxEditPunktgruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_FilterHoeheBis = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_FilterHoeheVon = new DevExpress.XtraEditors.TextEdit();
            this.checkEditFilterPunkthoehe = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditFilterPunktcode = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditBisPunkt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVonPunkt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditFilterPunktcode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lc_comboBoxEditVonPunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditBisPunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditFilterPunkthoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_FilterHoeheVon = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_FilterHoeheBis = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditFilterPunktcode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditFilterPunktcode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditPunktgruppe = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinienzugErzeugen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFläche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktgruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FilterHoeheBis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FilterHoeheVon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFilterPunkthoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFilterPunktcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBisPunkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVonPunkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFilterPunktcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditVonPunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBisPunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFilterPunkthoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_FilterHoeheVon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_FilterHoeheBis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFilterPunktcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFilterPunktcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPunktgruppe)).BeginInit();
            this.SuspendLayout();

            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.checkButtonLinie);
            this.layoutControlMain.Controls.Add(this.checkButtonFläche);
            this.layoutControlMain.Controls.Add(this.simpleButton_SELECTPE);
            this.layoutControlMain.Controls.Add(this.comboBoxEditPunktgruppe);
            this.layoutControlMain.Controls.Add(this.simpleButton_SELECTPA);
            this.layoutControlMain.Controls.Add(this.textEdit_FilterHoeheBis);
            this.layoutControlMain.Controls.Add(this.textEdit_FilterHoeheVon);
            this.layoutControlMain.Controls.Add(this.checkEditFilterPunkthoehe);
            this.layoutControlMain.Controls.Add(this.simpleButton_Cancel);
            this.layoutControlMain.Controls.Add(this.checkEditFilterPunktcode);
            this.layoutControlMain.Controls.Add(this.comboBoxEditBisPunkt);
            this.layoutControlMain.Controls.Add(this.comboBoxEditVonPunkt);
            this.layoutControlMain.Controls.Add(this.comboBoxEditFilterPunktcode);
            this.layoutControlMain.Controls.Add(this.simpleButton_LinienzugErzeugen);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1177, -1165, 812, 500);
            this.layoutControlMain.Padding = new System.Windows.Forms.Padding(2);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(458, 188);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";

            this.checkButtonLinie.Location = new System.Drawing.Point(231, 74);
            this.checkButtonLinie.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkButtonLinie.Name = "checkButtonLinie";
            this.checkButtonLinie.Size = new System.Drawing.Size(225, 22);
            this.checkButtonLinie.StyleController = this.layoutControlMain;
            this.checkButtonLinie.TabIndex = 23;
            this.checkButtonLinie.Text = "Linie";
            this.checkButtonLinie.CheckedChanged += new System.EventHandler(this.checkButtonLinie_CheckedChanged);

            this.checkButtonFläche.Location = new System.Drawing.Point(2, 74);
            this.checkButtonFläche.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkButtonFläche.Name = "checkButtonFläche";
            this.checkButtonFläche.Size = new System.Drawing.Size(225, 22);
            this.checkButtonFläche.StyleController = this.layoutControlMain;
            this.checkButtonFläche.TabIndex = 22;
            this.checkButtonFläche.Text = "Fläche";
            this.checkButtonFläche.CheckedChanged += new System.EventHandler(this.checkButtonFläche_CheckedChanged);

            this.simpleButton_SELECTPE.Location = new System.Drawing.Point(433, 124);
            this.simpleButton_SELECTPE.Name = "simpleButton_SELECTPE";
            this.simpleButton_SELECTPE.Size = new System.Drawing.Size(23, 20);
            this.simpleButton_SELECTPE.StyleController = this.layoutControlMain;
            this.simpleButton_SELECTPE.TabIndex = 18;
            this.simpleButton_SELECTPE.Click += new System.EventHandler(this.simpleButton_SELECTPE_Click);

            this.simpleButton_SELECTPA.Location = new System.Drawing.Point(433, 100);
            this.simpleButton_SELECTPA.Name = "simpleButton_SELECTPA";
            this.simpleButton_SELECTPA.Size = new System.Drawing.Size(23, 20);
            this.simpleButton_SELECTPA.StyleController = this.layoutControlMain;
            this.simpleButton_SELECTPA.TabIndex = 17;
            this.simpleButton_SELECTPA.Click += new System.EventHandler(this.simpleButton_SELECTPA_Click);

            this.simpleButton_Cancel.Location = new System.Drawing.Point(231, 164);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(225, 22);
            this.simpleButton_Cancel.StyleController = this.layoutControlMain;
            this.simpleButton_Cancel.TabIndex = 12;
            this.simpleButton_Cancel.Text = "Abbrechen";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);

            this.simpleButton_LinienzugErzeugen.Location = new System.Drawing.Point(2, 164);
            this.simpleButton_LinienzugErzeugen.Name = "simpleButton_LinienzugErzeugen";
            this.simpleButton_LinienzugErzeugen.Size = new System.Drawing.Size(225, 22);
            this.simpleButton_LinienzugErzeugen.StyleController = this.layoutControlMain;
            this.simpleButton_LinienzugErzeugen.TabIndex = 11;
            this.simpleButton_LinienzugErzeugen.Text = "Linienzug erzeugen";
            this.simpleButton_LinienzugErzeugen.Click += new System.EventHandler(this.simpleButton_LinienzugErzeugen_Click);

            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditVonPunkt,
            this.lc_comboBoxEditBisPunkt,
            this.lc_simpleButtonLinienzugErzeugen,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.lc_checkEditFilterPunkthoehe,
            this.lc_textEdit_FilterHoeheVon,
            this.lc_textEdit_FilterHoeheBis,
            this.emptySpaceItem1,
            this.lc_checkEditFilterPunktcode,
            this.lc_comboBoxEditFilterPunktcode,
            this.lc_comboBoxEditPunktgruppe,
            this.lc_simpleButton_Cancel,
            this.layoutControlItemFläche,
            this.layoutControlItemLinie});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(458, 188);
            this.layoutControlGroup1.TextVisible = false;

            this.lc_simpleButtonLinienzugErzeugen.Control = this.simpleButton_LinienzugErzeugen;
            this.lc_simpleButtonLinienzugErzeugen.CustomizationFormText = "lc_simpleButtonLinienzugErzeugen";
            this.lc_simpleButtonLinienzugErzeugen.Location = new System.Drawing.Point(0, 162);
            this.lc_simpleButtonLinienzugErzeugen.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_simpleButtonLinienzugErzeugen.MinSize = new System.Drawing.Size(10, 26);
            this.lc_simpleButtonLinienzugErzeugen.Name = "lc_simpleButtonLinienzugErzeugen";
            this.lc_simpleButtonLinienzugErzeugen.Size = new System.Drawing.Size(229, 26);
            this.lc_simpleButtonLinienzugErzeugen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonLinienzugErzeugen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonLinienzugErzeugen.TextVisible = false;

            this.layoutControlItem3.Control = this.simpleButton_SELECTPE;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(431, 122);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(27, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;

            this.layoutControlItem1.Control = this.simpleButton_SELECTPA;
            this.layoutControlItem1.CustomizationFormText = "Anfangspunkt wählen";
            this.layoutControlItem1.Location = new System.Drawing.Point(431, 98);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(27, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Anfangspunkt wählen";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;

            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 146);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(458, 16);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);

            this.lc_simpleButton_Cancel.Control = this.simpleButton_Cancel;
            this.lc_simpleButton_Cancel.CustomizationFormText = "lc_simpleButton_Cancel";
            this.lc_simpleButton_Cancel.Location = new System.Drawing.Point(229, 162);
            this.lc_simpleButton_Cancel.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_simpleButton_Cancel.MinSize = new System.Drawing.Size(10, 26);
            this.lc_simpleButton_Cancel.Name = "lc_simpleButton_Cancel";
            this.lc_simpleButton_Cancel.Size = new System.Drawing.Size(229, 26);
            this.lc_simpleButton_Cancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButton_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_Cancel.TextVisible = false;

            this.layoutControlItemFläche.Control = this.checkButtonFläche;
            this.layoutControlItemFläche.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemFläche.MinSize = new System.Drawing.Size(10, 26);
            this.layoutControlItemFläche.Name = "layoutControlItemFläche";
            this.layoutControlItemFläche.Size = new System.Drawing.Size(229, 26);
            this.layoutControlItemFläche.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemFläche.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFläche.TextVisible = false;

            this.layoutControlItemLinie.Control = this.checkButtonLinie;
            this.layoutControlItemLinie.Location = new System.Drawing.Point(229, 72);
            this.layoutControlItemLinie.MinSize = new System.Drawing.Size(10, 26);
            this.layoutControlItemLinie.Name = "layoutControlItemLinie";
            this.layoutControlItemLinie.Size = new System.Drawing.Size(229, 26);
            this.layoutControlItemLinie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLinie.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLinie.TextVisible = false;

            this.dxErrorProvider1.ContainerControl = this;

            this.comboBoxEditPunktgruppe.Location = new System.Drawing.Point(91, 2);
            this.comboBoxEditPunktgruppe.Name = "comboBoxEditPunktgruppe";
            this.comboBoxEditPunktgruppe.Properties.AutoHeight = false;
            this.comboBoxEditPunktgruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPunktgruppe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPunktgruppe.Size = new System.Drawing.Size(365, 20);
            this.comboBoxEditPunktgruppe.StyleController = this.layoutControlMain;
            this.comboBoxEditPunktgruppe.TabIndex = 13;
            this.comboBoxEditPunktgruppe.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPunktgruppe_SelectedIndexChanged);

            this.textEdit_FilterHoeheBis.Location = new System.Drawing.Point(297, 50);
            this.textEdit_FilterHoeheBis.Name = "textEdit_FilterHoeheBis";
            this.textEdit_FilterHoeheBis.Properties.AutoHeight = false;
            this.textEdit_FilterHoeheBis.Size = new System.Drawing.Size(159, 20);
            this.textEdit_FilterHoeheBis.StyleController = this.layoutControlMain;
            this.textEdit_FilterHoeheBis.TabIndex = 10;
            this.textEdit_FilterHoeheBis.EditValueChanged += new System.EventHandler(this.textEdit_FilterHoeheBis_EditValueChanged);

            this.textEdit_FilterHoeheVon.Location = new System.Drawing.Point(109, 50);
            this.textEdit_FilterHoeheVon.Name = "textEdit_FilterHoeheVon";
            this.textEdit_FilterHoeheVon.Properties.AutoHeight = false;
            this.textEdit_FilterHoeheVon.Size = new System.Drawing.Size(162, 20);
            this.textEdit_FilterHoeheVon.StyleController = this.layoutControlMain;
            this.textEdit_FilterHoeheVon.TabIndex = 9;
            this.textEdit_FilterHoeheVon.EditValueChanged += new System.EventHandler(this.textEdit_FilterHoeheVon_EditValueChanged);

            this.checkEditFilterPunkthoehe.Location = new System.Drawing.Point(2, 50);
            this.checkEditFilterPunkthoehe.Name = "checkEditFilterPunkthoehe";
            this.checkEditFilterPunkthoehe.Properties.AutoHeight = false;
            this.checkEditFilterPunkthoehe.Properties.Caption = "Höhe";
            this.checkEditFilterPunkthoehe.Size = new System.Drawing.Size(77, 20);
            this.checkEditFilterPunkthoehe.StyleController = this.layoutControlMain;
            this.checkEditFilterPunkthoehe.TabIndex = 8;
            this.checkEditFilterPunkthoehe.CheckedChanged += new System.EventHandler(this.checkEditFilterPunkthoehe_CheckedChanged);

            this.checkEditFilterPunktcode.Location = new System.Drawing.Point(2, 26);
            this.checkEditFilterPunktcode.Name = "checkEditFilterPunktcode";
            this.checkEditFilterPunktcode.Properties.AutoHeight = false;
            this.checkEditFilterPunktcode.Properties.Caption = "Punktcode";
            this.checkEditFilterPunktcode.Size = new System.Drawing.Size(77, 20);
            this.checkEditFilterPunktcode.StyleController = this.layoutControlMain;
            this.checkEditFilterPunktcode.TabIndex = 7;
            this.checkEditFilterPunktcode.CheckedChanged += new System.EventHandler(this.checkEditFilterPunktcode_CheckedChanged);

            this.comboBoxEditBisPunkt.Location = new System.Drawing.Point(91, 124);
            this.comboBoxEditBisPunkt.Name = "comboBoxEditBisPunkt";
            this.comboBoxEditBisPunkt.Properties.AutoHeight = false;
            this.comboBoxEditBisPunkt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBisPunkt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditBisPunkt.Size = new System.Drawing.Size(338, 18);
            this.comboBoxEditBisPunkt.StyleController = this.layoutControlMain;
            this.comboBoxEditBisPunkt.TabIndex = 6;
            this.comboBoxEditBisPunkt.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBisPunkt_SelectedIndexChanged);
            this.comboBoxEditBisPunkt.TextChanged += new System.EventHandler(this.comboBoxEditVonPunktBisPunkt_TextChanged);

            this.comboBoxEditVonPunkt.Location = new System.Drawing.Point(91, 100);
            this.comboBoxEditVonPunkt.Name = "comboBoxEditVonPunkt";
            this.comboBoxEditVonPunkt.Properties.AutoHeight = false;
            this.comboBoxEditVonPunkt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVonPunkt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditVonPunkt.Size = new System.Drawing.Size(338, 18);
            this.comboBoxEditVonPunkt.StyleController = this.layoutControlMain;
            this.comboBoxEditVonPunkt.TabIndex = 5;
            this.comboBoxEditVonPunkt.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditVonPunkt_SelectedIndexChanged);
            this.comboBoxEditVonPunkt.TextChanged += new System.EventHandler(this.comboBoxEditVonPunktBisPunkt_TextChanged);

            this.comboBoxEditFilterPunktcode.Location = new System.Drawing.Point(82, 26);
            this.comboBoxEditFilterPunktcode.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxEditFilterPunktcode.Name = "comboBoxEditFilterPunktcode";
            this.comboBoxEditFilterPunktcode.Properties.AutoHeight = false;
            this.comboBoxEditFilterPunktcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFilterPunktcode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFilterPunktcode.Size = new System.Drawing.Size(374, 20);
            this.comboBoxEditFilterPunktcode.StyleController = this.layoutControlMain;
            this.comboBoxEditFilterPunktcode.TabIndex = 4;
            this.comboBoxEditFilterPunktcode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFilterPunktcode_SelectedIndexChanged);

            this.lc_comboBoxEditVonPunkt.Control = this.comboBoxEditVonPunkt;
            this.lc_comboBoxEditVonPunkt.CustomizationFormText = "von Punkt";
            this.lc_comboBoxEditVonPunkt.Location = new System.Drawing.Point(0, 98);
            this.lc_comboBoxEditVonPunkt.MaxSize = new System.Drawing.Size(0, 22);
            this.lc_comboBoxEditVonPunkt.MinSize = new System.Drawing.Size(9, 22);
            this.lc_comboBoxEditVonPunkt.Name = "lc_comboBoxEditVonPunkt";
            this.lc_comboBoxEditVonPunkt.Size = new System.Drawing.Size(431, 24);
            this.lc_comboBoxEditVonPunkt.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditVonPunkt.Text = "von Punkt";
            this.lc_comboBoxEditVonPunkt.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_comboBoxEditVonPunkt.TextSize = new System.Drawing.Size(56, 12);
            this.lc_comboBoxEditVonPunkt.TextToControlDistance = 33;

            this.lc_comboBoxEditBisPunkt.Control = this.comboBoxEditBisPunkt;
            this.lc_comboBoxEditBisPunkt.CustomizationFormText = "bis Punkt";
            this.lc_comboBoxEditBisPunkt.Location = new System.Drawing.Point(0, 122);
            this.lc_comboBoxEditBisPunkt.MaxSize = new System.Drawing.Size(0, 22);
            this.lc_comboBoxEditBisPunkt.MinSize = new System.Drawing.Size(9, 22);
            this.lc_comboBoxEditBisPunkt.Name = "lc_comboBoxEditBisPunkt";
            this.lc_comboBoxEditBisPunkt.Size = new System.Drawing.Size(431, 24);
            this.lc_comboBoxEditBisPunkt.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditBisPunkt.Text = "bis Punkt";
            this.lc_comboBoxEditBisPunkt.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_comboBoxEditBisPunkt.TextSize = new System.Drawing.Size(56, 12);
            this.lc_comboBoxEditBisPunkt.TextToControlDistance = 33;

            this.lc_checkEditFilterPunkthoehe.Control = this.checkEditFilterPunkthoehe;
            this.lc_checkEditFilterPunkthoehe.CustomizationFormText = "lc_checkEditFilterPunkthoehe";
            this.lc_checkEditFilterPunkthoehe.Location = new System.Drawing.Point(0, 48);
            this.lc_checkEditFilterPunkthoehe.MaxSize = new System.Drawing.Size(81, 0);
            this.lc_checkEditFilterPunkthoehe.MinSize = new System.Drawing.Size(81, 22);
            this.lc_checkEditFilterPunkthoehe.Name = "lc_checkEditFilterPunkthoehe";
            this.lc_checkEditFilterPunkthoehe.Size = new System.Drawing.Size(81, 24);
            this.lc_checkEditFilterPunkthoehe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditFilterPunkthoehe.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditFilterPunkthoehe.TextVisible = false;

            this.lc_textEdit_FilterHoeheVon.Control = this.textEdit_FilterHoeheVon;
            this.lc_textEdit_FilterHoeheVon.CustomizationFormText = "von";
            this.lc_textEdit_FilterHoeheVon.Location = new System.Drawing.Point(81, 48);
            this.lc_textEdit_FilterHoeheVon.MinSize = new System.Drawing.Size(9, 22);
            this.lc_textEdit_FilterHoeheVon.Name = "lc_textEdit_FilterHoeheVon";
            this.lc_textEdit_FilterHoeheVon.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 2, 2, 2);
            this.lc_textEdit_FilterHoeheVon.ShowInCustomizationForm = false;
            this.lc_textEdit_FilterHoeheVon.Size = new System.Drawing.Size(192, 24);
            this.lc_textEdit_FilterHoeheVon.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_FilterHoeheVon.Text = "von";
            this.lc_textEdit_FilterHoeheVon.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_textEdit_FilterHoeheVon.TextSize = new System.Drawing.Size(22, 13);
            this.lc_textEdit_FilterHoeheVon.TextToControlDistance = 5;

            this.lc_textEdit_FilterHoeheBis.Control = this.textEdit_FilterHoeheBis;
            this.lc_textEdit_FilterHoeheBis.CustomizationFormText = "bis";
            this.lc_textEdit_FilterHoeheBis.Location = new System.Drawing.Point(273, 48);
            this.lc_textEdit_FilterHoeheBis.MinSize = new System.Drawing.Size(9, 22);
            this.lc_textEdit_FilterHoeheBis.Name = "lc_textEdit_FilterHoeheBis";
            this.lc_textEdit_FilterHoeheBis.Size = new System.Drawing.Size(185, 24);
            this.lc_textEdit_FilterHoeheBis.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_FilterHoeheBis.Text = "bis";
            this.lc_textEdit_FilterHoeheBis.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_textEdit_FilterHoeheBis.TextSize = new System.Drawing.Size(17, 13);
            this.lc_textEdit_FilterHoeheBis.TextToControlDistance = 5;

            this.lc_checkEditFilterPunktcode.Control = this.checkEditFilterPunktcode;
            this.lc_checkEditFilterPunktcode.CustomizationFormText = "lc_checkEditFilterPunktcode";
            this.lc_checkEditFilterPunktcode.Location = new System.Drawing.Point(0, 24);
            this.lc_checkEditFilterPunktcode.MaxSize = new System.Drawing.Size(81, 0);
            this.lc_checkEditFilterPunktcode.MinSize = new System.Drawing.Size(81, 22);
            this.lc_checkEditFilterPunktcode.Name = "lc_checkEditFilterPunktcode";
            this.lc_checkEditFilterPunktcode.Size = new System.Drawing.Size(81, 24);
            this.lc_checkEditFilterPunktcode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditFilterPunktcode.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditFilterPunktcode.TextVisible = false;

            this.lc_comboBoxEditFilterPunktcode.Control = this.comboBoxEditFilterPunktcode;
            this.lc_comboBoxEditFilterPunktcode.CustomizationFormText = "Punktcode";
            this.lc_comboBoxEditFilterPunktcode.Location = new System.Drawing.Point(81, 24);
            this.lc_comboBoxEditFilterPunktcode.MinSize = new System.Drawing.Size(9, 22);
            this.lc_comboBoxEditFilterPunktcode.Name = "lc_comboBoxEditFilterPunktcode";
            this.lc_comboBoxEditFilterPunktcode.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 2, 2, 2);
            this.lc_comboBoxEditFilterPunktcode.Size = new System.Drawing.Size(377, 24);
            this.lc_comboBoxEditFilterPunktcode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditFilterPunktcode.Text = "Punktcode";
            this.lc_comboBoxEditFilterPunktcode.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditFilterPunktcode.TextVisible = false;

            this.lc_comboBoxEditPunktgruppe.Control = this.comboBoxEditPunktgruppe;
            this.lc_comboBoxEditPunktgruppe.CustomizationFormText = "Punktgruppe";
            this.lc_comboBoxEditPunktgruppe.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditPunktgruppe.MinSize = new System.Drawing.Size(9, 22);
            this.lc_comboBoxEditPunktgruppe.Name = "lc_comboBoxEditPunktgruppe";
            this.lc_comboBoxEditPunktgruppe.Size = new System.Drawing.Size(458, 24);
            this.lc_comboBoxEditPunktgruppe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditPunktgruppe.Text = "Punktgruppe";
            this.lc_comboBoxEditPunktgruppe.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_comboBoxEditPunktgruppe.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_comboBoxEditPunktgruppe.TextSize = new System.Drawing.Size(56, 12);
            this.lc_comboBoxEditPunktgruppe.TextToControlDistance = 33;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Name = "xctrlEasyGMLinienzugErstellen";
            this.Size = new System.Drawing.Size(458, 188);
            this.Load += new System.EventHandler(this.xctrlEasyGMLinienzugErstellen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinienzugErzeugen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFläche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktgruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FilterHoeheBis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FilterHoeheVon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFilterPunkthoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFilterPunktcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBisPunkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVonPunkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFilterPunktcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditVonPunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBisPunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFilterPunkthoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_FilterHoeheVon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_FilterHoeheBis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFilterPunktcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFilterPunktcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPunktgruppe)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
