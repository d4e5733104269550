/*
 * Shows the objects of one chosen kind from the shared WeldeLin.Get() collections in a checkable
 * list, lets the user narrow them through the shared filter dialog, and reports the user's choices
 * through events. Callers set the kind with SetObjectType and any exclusions with SetExcludedList
 * or SetExcludedObject before the control loads. On Load, loadList wraps each object that is not
 * excluded in a checkedKanalObject inside CheckedList, then FillList copies the wrappers into the
 * list box. While isFilter is set, FillList skips objects whose isSelected is false. Ticking a row
 * updates both the wrapper's isChecked and the object's isSelected, and isLoadingCheckedList stops
 * this during rebuilds done in code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraEditors;

using WeldeLin.toolClasses;

using garvotor_Imagemanagement;


namespace WeldeLin
{
    /// <summary>
    /// A user control with no data source of its own; every row's Value is a weldelinObjekt
    /// reference that is shared with the global collections.
    /// </summary>
    public class xCtrlSelectObjectsWithFilter : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Selects the collection that loadObjectList reads; until SetObjectType is called it holds
        /// the enum's default value.
        /// </summary>
        FilterObjectTypes objectType;

        /// <summary>
        /// When true, FillList lists only objects whose isSelected is true; DoFilter sets it, and
        /// DoDeleteFilter and ClearControl clear it.
        /// </summary>
        bool isFilter = false;

        /// <summary>
        /// Holds one wrapper per loaded object, including rows hidden by the filter, so hidden rows
        /// keep their check state while filtered out.
        /// </summary>
        public List<checkedKanalObject> CheckedList = new List<checkedKanalObject>();
        /// <summary>
        /// Compared by reference in isExcluded; each call to SetExcludedList replaces it rather
        /// than adding to it.
        /// </summary>
        List<weldelinObjekt> excludedList = new List<weldelinObjekt>();

        /// <summary>
        /// Set while the list box is rebuilt or checked in code, so
        /// checkedListBoxControlObj_ItemChecking leaves CheckedList and isSelected unchanged.
        /// </summary>
        bool isLoadingCheckedList = false;

        /// <summary>
        /// These three flags only mirror what the matching properties last applied to the layout;
        /// writing a field directly changes nothing on screen.
        /// </summary>
        bool allowConfirm = true;
        bool allowFilter = true;
        bool allowMultiselect = true;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSetFilter;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSetFilter;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteFilter;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonDeleteFilter;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlObj;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkedListBoxControlObj;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUnselectAll;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonUnselectAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelMssg;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        #region Construction

        public xCtrlSelectObjectsWithFilter()
        {
            InitializeComponent();
            setIcons();
        }

        #endregion

        public event EventHandler ObjectsChosen;
        public event EventHandler ObjectSelected;
        public event EventHandler SetFilter;
        public event EventHandler DelFilter;

        #region Settings

        /// <summary>
        /// Hides the layout item, not only the button, so the layout control can give the freed row
        /// to the other items.
        /// </summary>
        bool AllowConfirm
        {
            get { return allowConfirm; }
            set
            {
                allowConfirm = value;
                if (allowConfirm)
                    lci_simpleButtonOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                else
                    lci_simpleButtonOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        bool AllowFilter
        {
            get { return allowFilter; }
            set
            {
                allowFilter = value;
                if (allowFilter)
                {
                    lci_simpleButtonSetFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lci_simpleButtonDeleteFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    lci_simpleButtonSetFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lci_simpleButtonDeleteFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Single mode switches the list to radio-style checks and hides Select All and Unselect
        /// All, which only make sense with several checks.
        /// </summary>
        bool AllowMultiselect
        {
            get { return allowMultiselect; }
            set
            {
                allowMultiselect = value;
                if (allowMultiselect)
                {
                    this.checkedListBoxControlObj.CheckMode = CheckMode.Multiple;
                    this.checkedListBoxControlObj.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
                    lci_simpleButtonSelectAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lci_simpleButtonUnselectAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    this.checkedListBoxControlObj.CheckMode = CheckMode.Single;
                    this.checkedListBoxControlObj.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
                    lci_simpleButtonSelectAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lci_simpleButtonUnselectAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns null when nothing is selected or the selected item does not hold a
        /// weldelinObjekt.
        /// </summary>
        public weldelinObjekt SelectedObjekt
        {
            get
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem line = this.checkedListBoxControlObj.SelectedItem as DevExpress.XtraEditors.Controls.CheckedListBoxItem;
                if (line != null)
                {
                    weldelinObjekt loadedLine = line.Value as weldelinObjekt;
                    if (loadedLine != null)
                        return loadedLine;
                }

                return null;
            }
            set
            {
                // Matches rows by reference, not by equality; if no row holds value,
                // FirstOrDefault yields null and null is assigned to SelectedItem.
                this.checkedListBoxControlObj.SelectedItem = this.checkedListBoxControlObj.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().FirstOrDefault(i => (object)i.Value == (object)value);
            }
        }

        public void setIcons()
        {
            // Filter
            this.simpleButtonSetFilter.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(CommonImageListIndices.tblFilterApply, true, 24, 24);
            this.simpleButtonDeleteFilter.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(CommonImageListIndices.tblFilterRemove, true, 24, 24);
            this.simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(CommonImageListIndices.Use, true, 24, 24);
            this.simpleButtonSelectAll.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(CommonImageListIndices.MarkAll, true, 24, 24);
            this.simpleButtonUnselectAll.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(CommonImageListIndices.Demarkall, true, 24, 24);
        }

        #region Events

        protected virtual void Fire_ObjectsChosen()
        {
            // The null check makes raising the event a no-op when no handler is attached.
            if (this.ObjectsChosen != null)
                this.ObjectsChosen(this, EventArgs.Empty);
        }

        protected virtual void Fire_ObjectSelected()
        {
            if (this.ObjectSelected != null)
                this.ObjectSelected(this, EventArgs.Empty);
        }

        protected virtual void Fire_SetFilter()
        {
            if (this.SetFilter != null)
                this.SetFilter(this, EventArgs.Empty);
        }

        protected virtual void Fire_DelFilter()
        {
            if (this.DelFilter != null)
                this.DelFilter(this, EventArgs.Empty);
        }
        #endregion

        #region Set Object

        public void SetObjectType(FilterObjectTypes type)
        {
            this.objectType = type;
        }

        /// <summary>
        /// Goes through the properties so each flag also updates its layout items; this can be
        /// called before or after the control loads.
        /// </summary>
        public void SetDataOptions(bool showConfirmButton, bool showFilter = true, bool useMultiselect = true)
        {
            this.AllowConfirm = showConfirmButton;
            this.AllowFilter = showFilter;
            this.AllowMultiselect = useMultiselect;
        }
        #endregion

        /// <summary>
        /// The list is built only here, so the object type and exclusions must be set before the
        /// control is first shown; later changes need loadList or ClearControl.
        /// </summary>
        private void xCtrlSelectObjectsWithFilter_Load(object sender, EventArgs e)
        {
            this.loadList();
        }

        #region Excluded List
        /// <summary>
        /// Replaces any earlier exclusions with a new one-element list.
        /// </summary>
        public void SetExcludedObject(weldelinObjekt obj)
        {
            List<weldelinObjekt> liObj = new List<weldelinObjekt>();
            liObj.Add(obj);
            this.SetExcludedList(liObj);
        }

        /// <summary>
        /// Keeps the caller's list instance, so the caller's later changes to it affect the next
        /// loadList; isExcluded enumerates it, so it must not be null when loadList runs.
        /// </summary>
        public void SetExcludedList(List<weldelinObjekt> list)
        {
            this.excludedList = list;
        }

        /// <summary>
        /// Always returns a new list; an objectType outside the four handled cases gives an empty
        /// list and so an empty control.
        /// </summary>
        public List<weldelinObjekt> loadObjectList()
        {
            // Define list for return
            List<weldelinObjekt> retVal = new List<weldelinObjekt>();

            switch (this.objectType)
            {
                case FilterObjectTypes.Schacht:
                    // The cast relies on interface covariance over the dictionary's value
                    // collection; it throws InvalidCastException if the values are not
                    // weldelinObjekt instances.
                    retVal.AddRange((IEnumerable<weldelinObjekt>)WeldeLin.Get().dictManholes.Values);
                    break;
                case FilterObjectTypes.Haltung:
                    retVal.AddRange((IEnumerable<weldelinObjekt>)WeldeLin.Get().dictPipes.Values);
                    break;
                case FilterObjectTypes.Anschluß:
                    retVal.AddRange((IEnumerable<weldelinObjekt>)WeldeLin.Get().dictConnectors.Values);
                    break;
                case FilterObjectTypes.SchachtAnAnschluß:
                    retVal.AddRange((IEnumerable<weldelinObjekt>)WeldeLin.Get().getManholesAtConnectors());
                    break;
            }

            return retVal;
        }


        /// <summary>
        /// Clearing first drops every earlier check state, because each wrapper is built anew from
        /// the object.
        /// </summary>
        public void loadList()
        {
            this.CheckedList.Clear();

            foreach (weldelinObjekt actOptions in this.loadObjectList())
            {
                if (!this.isExcluded(actOptions))
                    CheckedList.Add(new checkedKanalObject(actOptions));
            }

            this.FillList();
        }

        /// <summary>
        /// A linear search by reference identity; with 200 objects and 3 exclusions, a reload makes
        /// up to 600 comparisons.
        /// </summary>
        bool isExcluded(weldelinObjekt checkObj)
        {
            bool retVal = false;

            foreach (weldelinObjekt actObj in this.excludedList)
            {
                if ((object)checkObj == (object)actObj)
                {
                    retVal = true;
                    break;
                }
            }

            return retVal;
        }

        #endregion


        /// <summary>
        /// The check mark comes from the wrapper's isChecked, while visibility under the filter
        /// comes from the object's isSelected; for example, 5 wrappers with 2 objects selected give
        /// 2 rows when filtering and 5 rows when not.
        /// </summary>
        public void FillList()
        {
            isLoadingCheckedList = true;
            checkedListBoxControlObj.Items.Clear();

            foreach (checkedKanalObject actOptions in CheckedList)
            {
                if (actOptions.internalKanalObject.isSelected == false && isFilter) continue;

                checkedListBoxControlObj.Items.Add(actOptions.internalKanalObject, actOptions.isChecked);
            }

            isLoadingCheckedList = false;
        }

        /// <summary>
        /// Fills the box straight from the global dictionaries, ignoring CheckedList and
        /// exclusions, and checks rows by isSelected; any other ftype leaves the box empty. Rows
        /// whose object has no wrapper in CheckedList update nothing when ticked, because the
        /// ItemChecking handler finds no match.
        /// </summary>
        public void checkItemsOnGlobalListState(FilterObjectTypes ftype)
        {
            isLoadingCheckedList = true;
            checkedListBoxControlObj.Items.Clear();

            if (ftype == FilterObjectTypes.Schacht)
            {
                foreach (GarvotorSchacht act in WeldeLin.Get().dictManholes.Values)
                {
                    int pos = checkedListBoxControlObj.Items.Add(act, act.isSelected);
                }
            }
            else if (ftype == FilterObjectTypes.Haltung)
            {
                foreach (GarvotorHaltung act in WeldeLin.Get().dictPipes.Values)
                {
                    int pos = checkedListBoxControlObj.Items.Add(act, act.isSelected);
                }
            }
            else if (ftype == FilterObjectTypes.Anschluß)
            {
                foreach (GarvotorHausanschluss act in WeldeLin.Get().dictConnectors.Values)
                {
                    checkedListBoxControlObj.Items.Add(act, act.isSelected);
                }
            }

            isLoadingCheckedList = false;
        }

        public void ClearControl()
        {
            isFilter = false;
            loadList();
        }

        /// <summary>
        /// With a null formula and at least one user formula defined, the method shows a message
        /// and returns with no checks changed; with a null formula and none defined, it clears all
        /// checks. Otherwise each wrapper and each visible row is checked exactly when its object
        /// hasFormula.
        /// </summary>
        public void SetCheckedByFormula(GARVOTOR_UserFormula actFormula)
        {
            if (actFormula == null)
            {
                int anzFormeln = WeldeLin.Get()._UserFormulas.Count;
                if (anzFormeln > 0)
                {
                    DialogResult res = garvotorMessageBox.ShowMessage("Es ist keine Formel ausgewählt.",
                        "Die aktuellen Formeln sind nicht mehr sichtbar, werde aber im Projekt noch weitergeführt.\r\nDie Pläne werden beim nächsten Öffnen korrekt geladen." +
                        "\r\nMit \"File\", \"rebuild ...\", kann man aber die Formeln auch nachträglich einfragen.");
                    return;
                }
            }

            // The flag is set after the early return, so that exit cannot leave the guard stuck
            // true. While it is set, object isSelected values stay as they were.
            isLoadingCheckedList = true;

            // Verteile in CheckedList
            if (actFormula != null)
            {
                int cntCheckedList = 0;
                while (cntCheckedList < CheckedList.Count)
                {
                    if (CheckedList[cntCheckedList].internalKanalObject.hasFormula(actFormula))
                    {
                        CheckedList[cntCheckedList].isChecked = true;
                    }
                    else
                    {
                        CheckedList[cntCheckedList].isChecked = false;
                    }

                    cntCheckedList++;
                }

                // Verteile in Liste
                int cntItems = 0;
                // A separate pass is needed because, with the filter on, the box can hold fewer
                // rows than CheckedList; every row's Value must be a weldelinObjekt for the cast.
                while (cntItems < checkedListBoxControlObj.Items.Count)
                {
                    if (((weldelinObjekt)checkedListBoxControlObj.Items[cntItems].Value).hasFormula(actFormula))
                    {
                        checkedListBoxControlObj.SetItemChecked(cntItems, true);
                    }
                    else
                    {
                        checkedListBoxControlObj.SetItemChecked(cntItems, false);
                    }
                    cntItems++;
                }
            }
            else  // actFormular is null
            {
                int cntCheckedList = 0;
                while (cntCheckedList < CheckedList.Count)
                {
                    CheckedList[cntCheckedList].isChecked = false;
                    cntCheckedList++;
                }

                // Verteile in Liste
                int cntItems = 0;
                while (cntItems < checkedListBoxControlObj.Items.Count)
                {
                    checkedListBoxControlObj.SetItemChecked(cntItems, false);
                    cntItems++;
                }
            }

            isLoadingCheckedList = false;
        }


        /// <summary>
        /// The filter dialog is one shared instance, so it is retyped with this control's
        /// objectType before each showing. If the dialog's isSelected stays false, the list and
        /// events stay untouched.
        /// </summary>
        void setFilter()
        {
            xFrmGlobalMultipleFilter.Instance.setType(objectType);

            var filterResult = xFrmGlobalMultipleFilter.Instance.ShowDialog();
            if (xFrmGlobalMultipleFilter.Instance.isSelected == false)
                return;

            this.DoFilter();
            this.Fire_SetFilter();
        }

        /// <summary>
        /// Public and silent so a caller reacting to another control's SetFilter can refresh this
        /// one without raising SetFilter again.
        /// </summary>
        public void DoFilter()
        {
            this.isFilter = true;
            FillList();
        }

        public void DeleteFilter()
        {
            this.DoDeleteFilter();
            this.Fire_DelFilter();
        }

        /// <summary>
        /// deSelectAll runs before FillList, so the rebuilt list shows the state left after that
        /// call.
        /// </summary>
        public void DoDeleteFilter()
        {
            this.isFilter = false;
            clsEditTools._Instance.deSelectAll();

            FillList();
        }

        #region Events

        private void simpleButtonSetFilter_Click(object sender, EventArgs e)
        {
            setFilter();
        }

        private void simpleButtonDelFilter_Click(object sender, EventArgs e)
        {
            this.DeleteFilter();
        }

        /// <summary>
        /// The loop does not stop at the first match, so every wrapper holding the same object is
        /// updated. Keeping isSelected in step matters because FillList filters on it.
        /// </summary>
        private void checkedListBoxControlObj_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            if (isLoadingCheckedList)
                return;

            foreach (checkedKanalObject actChObj in this.CheckedList)
            {
                if ((object)actChObj.internalKanalObject == checkedListBoxControlObj.Items[e.Index].Value)
                {
                    if (e.NewValue == CheckState.Checked)
                    {
                        actChObj.isChecked = true;
                        actChObj.internalKanalObject.isSelected = true;
                    }
                    else
                    {
                        actChObj.isChecked = false;
                        actChObj.internalKanalObject.isSelected = false;
                    }
                }
            }
        }


        /// <summary>
        /// Only reaches rows currently in the box, so objects hidden by the filter keep their check
        /// state. Unlike SetCheckedByFormula, no guard is set here, so any ItemChecking that
        /// SetItemChecked raises still updates the wrappers and isSelected.
        /// </summary>
        private void simpleButtonMarkAll_Click(object sender, EventArgs e)
        {
            int cntItems = 0;
            while (cntItems < checkedListBoxControlObj.Items.Count)
            {
                checkedListBoxControlObj.SetItemChecked(cntItems, true);
                cntItems++;
            }
        }

        private void simpleButtonDemarkAll_Click(object sender, EventArgs e)
        {
            this.deMarkAll();
        }

        public void enAbleList()
        {
            this.labelMssg.Text = "";
            this.checkedListBoxControlObj.Enabled = true;
        }

        /// <summary>
        /// Unchecks before disabling, because a disabled list would leave stale checks that the
        /// user can't clear.
        /// </summary>
        public void disAbleList()
        {
            this.labelMssg.Text = "Es are keine Kanal für die ausgewählte Option vorhanden.";
            this.deMarkAll();
            this.checkedListBoxControlObj.Enabled = false;
        }

        /// <summary>
        /// Like the Select All handler, this runs without the loading guard and reaches only the
        /// visible rows.
        /// </summary>
        public void deMarkAll()
        {
            int cntItems = 0;
            while (cntItems < checkedListBoxControlObj.Items.Count)
            {
                checkedListBoxControlObj.SetItemChecked(cntItems, false);
                cntItems++;
            }
        }

        /// <summary>
        /// The event carries no data; handlers read CheckedList, or SelectedObjekt, from the
        /// sender.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            this.Fire_ObjectsChosen();
        }
        /// <summary>
        /// Raised when the highlighted row changes, which is separate from ticking a check box.
        /// </summary>
        private void checkedListBoxControlObj_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Fire_ObjectSelected();
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposing the components container also releases the child controls and layout items
        /// created in InitializeComponent.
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
        /// Builds a fixed layout with the filter buttons in the top row, the message label below
        /// them, the list filling the middle, the Select All and Unselect All buttons under it and
        /// the full-width OK button at the bottom. The event handlers, including Load, are attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelMssg = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUnselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.checkedListBoxControlObj = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButtonDeleteFilter = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSetFilter = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_simpleButtonSetFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonDeleteFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkedListBoxControlObj = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonSelectAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonUnselectAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlObj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSetFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonDeleteFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkedListBoxControlObj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonUnselectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelMssg);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.simpleButtonUnselectAll);
            this.layoutControl1.Controls.Add(this.simpleButtonSelectAll);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlObj);
            this.layoutControl1.Controls.Add(this.simpleButtonDeleteFilter);
            this.layoutControl1.Controls.Add(this.simpleButtonSetFilter);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(551, 494);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelMssg
            // 
            this.labelMssg.Appearance.ForeColor = System.Drawing.Color.FromArgb(101, 179, 58);
            this.labelMssg.Appearance.Options.UseForeColor = true;
            this.labelMssg.Location = new System.Drawing.Point(2, 28);
            this.labelMssg.Name = "labelMssg";
            this.labelMssg.Size = new System.Drawing.Size(4, 13);
            this.labelMssg.StyleController = this.layoutControl1;
            this.labelMssg.TabIndex = 10;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(2, 470);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(547, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 9;
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonUnselectAll
            // 
            this.simpleButtonUnselectAll.Location = new System.Drawing.Point(277, 444);
            this.simpleButtonUnselectAll.Name = "simpleButtonUnselectAll";
            this.simpleButtonUnselectAll.Size = new System.Drawing.Size(272, 22);
            this.simpleButtonUnselectAll.StyleController = this.layoutControl1;
            this.simpleButtonUnselectAll.TabIndex = 8;
            this.simpleButtonUnselectAll.Click += new System.EventHandler(this.simpleButtonDemarkAll_Click);
            // 
            // simpleButtonSelectAll
            // 
            this.simpleButtonSelectAll.Location = new System.Drawing.Point(2, 444);
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Size = new System.Drawing.Size(271, 22);
            this.simpleButtonSelectAll.StyleController = this.layoutControl1;
            this.simpleButtonSelectAll.TabIndex = 7;
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.simpleButtonMarkAll_Click);
            // 
            // checkedListBoxControlObj
            // 
            this.checkedListBoxControlObj.CheckOnClick = true;
            this.checkedListBoxControlObj.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlObj.Location = new System.Drawing.Point(2, 45);
            this.checkedListBoxControlObj.Name = "checkedListBoxControlObj";
            this.checkedListBoxControlObj.Size = new System.Drawing.Size(547, 395);
            this.checkedListBoxControlObj.StyleController = this.layoutControl1;
            this.checkedListBoxControlObj.TabIndex = 6;
            this.checkedListBoxControlObj.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.checkedListBoxControlObj_ItemChecking);
            this.checkedListBoxControlObj.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlObj_SelectedIndexChanged);
            // 
            // simpleButtonDeleteFilter
            // 
            this.simpleButtonDeleteFilter.Location = new System.Drawing.Point(277, 2);
            this.simpleButtonDeleteFilter.Name = "simpleButtonDeleteFilter";
            this.simpleButtonDeleteFilter.Size = new System.Drawing.Size(272, 22);
            this.simpleButtonDeleteFilter.StyleController = this.layoutControl1;
            this.simpleButtonDeleteFilter.TabIndex = 5;
            this.simpleButtonDeleteFilter.Click += new System.EventHandler(this.simpleButtonDelFilter_Click);
            // 
            // simpleButtonSetFilter
            // 
            this.simpleButtonSetFilter.Location = new System.Drawing.Point(2, 2);
            this.simpleButtonSetFilter.Name = "simpleButtonSetFilter";
            this.simpleButtonSetFilter.Size = new System.Drawing.Size(271, 22);
            this.simpleButtonSetFilter.StyleController = this.layoutControl1;
            this.simpleButtonSetFilter.TabIndex = 4;
            this.simpleButtonSetFilter.Click += new System.EventHandler(this.simpleButtonSetFilter_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_simpleButtonSetFilter,
            this.lci_simpleButtonDeleteFilter,
            this.lci_checkedListBoxControlObj,
            this.lci_simpleButtonSelectAll,
            this.lci_simpleButtonUnselectAll,
            this.lci_simpleButtonOK,
            this.layoutControlItem7});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(551, 494);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_simpleButtonSetFilter
            // 
            this.lci_simpleButtonSetFilter.Control = this.simpleButtonSetFilter;
            this.lci_simpleButtonSetFilter.Location = new System.Drawing.Point(0, 0);
            this.lci_simpleButtonSetFilter.Name = "lci_simpleButtonSetFilter";
            this.lci_simpleButtonSetFilter.Size = new System.Drawing.Size(275, 26);
            this.lci_simpleButtonSetFilter.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSetFilter.TextVisible = false;
            // 
            // lci_simpleButtonDeleteFilter
            // 
            this.lci_simpleButtonDeleteFilter.Control = this.simpleButtonDeleteFilter;
            this.lci_simpleButtonDeleteFilter.Location = new System.Drawing.Point(275, 0);
            this.lci_simpleButtonDeleteFilter.Name = "lci_simpleButtonDeleteFilter";
            this.lci_simpleButtonDeleteFilter.Size = new System.Drawing.Size(276, 26);
            this.lci_simpleButtonDeleteFilter.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonDeleteFilter.TextVisible = false;
            // 
            // lci_checkedListBoxControlObj
            // 
            this.lci_checkedListBoxControlObj.Control = this.checkedListBoxControlObj;
            this.lci_checkedListBoxControlObj.Location = new System.Drawing.Point(0, 43);
            this.lci_checkedListBoxControlObj.Name = "lci_checkedListBoxControlObj";
            this.lci_checkedListBoxControlObj.Size = new System.Drawing.Size(551, 399);
            this.lci_checkedListBoxControlObj.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkedListBoxControlObj.TextVisible = false;
            // 
            // lci_simpleButtonSelectAll
            // 
            this.lci_simpleButtonSelectAll.Control = this.simpleButtonSelectAll;
            this.lci_simpleButtonSelectAll.Location = new System.Drawing.Point(0, 442);
            this.lci_simpleButtonSelectAll.Name = "lci_simpleButtonSelectAll";
            this.lci_simpleButtonSelectAll.Size = new System.Drawing.Size(275, 26);
            this.lci_simpleButtonSelectAll.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectAll.TextVisible = false;
            // 
            // lci_simpleButtonUnselectAll
            // 
            this.lci_simpleButtonUnselectAll.Control = this.simpleButtonUnselectAll;
            this.lci_simpleButtonUnselectAll.Location = new System.Drawing.Point(275, 442);
            this.lci_simpleButtonUnselectAll.Name = "lci_simpleButtonUnselectAll";
            this.lci_simpleButtonUnselectAll.Size = new System.Drawing.Size(276, 26);
            this.lci_simpleButtonUnselectAll.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonUnselectAll.TextVisible = false;
            // 
            // lci_simpleButtonOK
            // 
            this.lci_simpleButtonOK.Control = this.simpleButtonOK;
            this.lci_simpleButtonOK.Location = new System.Drawing.Point(0, 468);
            this.lci_simpleButtonOK.Name = "lci_simpleButtonOK";
            this.lci_simpleButtonOK.Size = new System.Drawing.Size(551, 26);
            this.lci_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonOK.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelMssg;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(551, 17);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // xCtrlSelectObjectsWithFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlSelectObjectsWithFilter";
            this.Size = new System.Drawing.Size(551, 494);
            this.Load += new System.EventHandler(this.xCtrlSelectObjectsWithFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlObj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSetFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonDeleteFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkedListBoxControlObj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonUnselectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
