/*
 * Edits a category tree together with each property's list of string values. The tree control
 * xctrlPropertyTreeList1 holds the current root and selection, and the wrapper properties below
 * read and write them. Its NodeSelected callback runs RefreshDataBySelection, which rebinds the
 * value list, updates the toolbar and tooltips, refills the type combo and hides the edit panel.
 * Toolbar Add and Edit set _isCreationMode, fill the edit panel and show it; Confirm then creates
 * a category, container or property, or renames the selection. Handlers that change data set
 * _hasChanged, which only the two Save handlers clear.
 */
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using veltaNia;
using lorsaTra.Basis.Filter.UI.PopUps;
using caldero;
using solvino;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using talneRa;
using DevExpress.XtraEditors.Controls;


namespace lorsaTra
{
    /// <summary>
    /// Editor for the category tree shown in xctrlPropertyTreeList1. Edits change the tree in
    /// place, and the Save buttons copy it to garvotorPropertyCategoriesTool. Discard puts back the
    /// snapshot taken on Load.
    /// </summary>
    public class xCtrlPropertyCategories : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Deep copy of the tree taken on Load. It stays null if there was no root then. Discard
        /// clones it again rather than handing it out, so the snapshot can be restored more than
        /// once.
        /// </summary>
        private garvotorPropertyCategorie _backupRootCategory;

        /// <summary>
        /// Set by each handler that changes the tree or a value list and cleared by both Save
        /// handlers. Discard reads it to decide whether to ask before restoring.
        /// </summary>
        private bool _hasChanged;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRemoveProperty;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEditProperty;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddProperty;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDiscard;
        private DevExpress.XtraEditors.ListBoxControl listBoxProperty;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButtonConfirm;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonConfirm;
        private DevExpress.XtraEditors.TextEdit textEditItemName;
        private DevExpress.XtraLayout.LayoutControlItem lci_textEditItemName;
        private DevExpress.XtraEditors.TextEdit textEditAttVal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupNavigation;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEdit;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditType;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAttributes;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAdd;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRemove;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCSVImport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOldData;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveCopy;
        private xctrlPropertyTreeList xctrlPropertyTreeList1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Icons are set after InitializeComponent because the bar items and buttons must exist
        /// first. The two subscriptions link tree selection to the value list and the edit panel.
        /// </summary>
        public xCtrlPropertyCategories()
        {
            InitializeComponent();

            SetIcons();

            // FocusedNodeChanged only pre-selects the first value; the fuller refresh comes
            // through NodeSelected.
            xctrlPropertyTreeList1.FocusedNodeChanged += treeList_FocusedNodeChanged;
            xctrlPropertyTreeList1.NodeSelected += RefreshDataBySelection;
        }

        /// <summary>
        /// Gets or sets the root category shown in the tree list
        /// </summary>
        private garvotorPropertyCategorie RootCategory
        {
            get { return xctrlPropertyTreeList1.RootCategory; }
            // Assigning replaces the tree's root directly; every caller in this class follows with
            // RefreshTreeListData so the tree redraws.
            set { xctrlPropertyTreeList1.RootCategory = value; }
        }

        /// <summary>
        /// Parent of the selected node as the tree reports it. EditItem checks name clashes against
        /// it, because a renamed node sits among that parent's children.
        /// </summary>
        private DisplayPropertyItem ParentDisplayItem
        {
            get { return xctrlPropertyTreeList1.ParentDisplayItem; }
        }

        /// <summary>
        /// The create and remove handlers set this to a new DisplayPropertyItem around the new
        /// node, or around the removed node's parent, before calling RefreshTreeListData.
        /// </summary>
        private DisplayPropertyItem CurrentDisplayItem
        {
            get { return xctrlPropertyTreeList1.CurrentDisplayItem; }
            set { xctrlPropertyTreeList1.CurrentDisplayItem = value; }
        }

        /// <summary>
        /// The value-list handlers treat null as "no property selected" and stop in TestSubObject
        /// or RefreshValues.
        /// </summary>
        public propertyDefinition CurrentProperty
        {
            get { return xctrlPropertyTreeList1.CurrentProperty; }
        }

        /// <summary>
        /// True while the edit panel creates a child of the selection, false while it edits the
        /// selection itself. It starts true, so the hidden fields begin in create form.
        /// </summary>
        private bool _isCreationMode = true;

        /// <summary>
        /// Decides whether the type combo offers PropertyTypes or CategoryTypes. In create mode a
        /// selected container means the new child is a property; a selected property also counts in
        /// either mode. Example: a container is selected and Add is clicked, so this is true. With
        /// the same container and Edit clicked it is false, so the container is edited with
        /// category types.
        /// </summary>
        bool IsPropertyMode
        {
            get
            {
                if(CurrentDisplayItem == null)
                {
                    // No selection means category mode, which is how a first root is created.
                    return false;
                }

                if(_isCreationMode && CurrentDisplayItem.InternalProperty is garvotorPropertyContainer)
                {
                    return true;
                }

                return CurrentDisplayItem.InternalProperty is propertyDefinition;
            }
        }

        /// <summary>
        /// Loads each toolbar and button image from the shared image manager at 24x24 pixels. Add,
        /// Edit and Remove use the same image on the toolbar and on the value-list buttons.
        /// </summary>
        private void SetIcons()
        {
            barButtonItemAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("addobject.png", true, 24, 24);
            barButtonItemEdit.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit.png", true, 24, 24);
            barButtonItemRemove.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delobject.png", true, 24, 24);
            barButtonItemSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotorSave.png", true, 24, 24);
            barButtonItemSaveCopy.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("saveas.png", true, 24, 24);
            barButtonItemCSVImport.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("EinladungDurchgeben.png", true, 24, 24);
            barButtonItemOldData.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotorNew.png", true, 24, 24);
            simpleButtonAddProperty.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("addobject.png", true, 24, 24);
            simpleButtonEditProperty.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit.png", true, 24, 24);
            simpleButtonRemoveProperty.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delobject.png", true, 24, 24);
            simpleButtonApply.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("okay.png", true, 24, 24);
            simpleButtonDiscard.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("DenkmalBedroht2.png", true, 24, 24);

        }

        private void xCtrlPropertyCategories_Load(object sender, EventArgs e)
        {
            // Returns early in DesignMode, so the backup and the tool queries run only at run
            // time.
            if (DesignMode)
            {
                return;
            }

            // This snapshot is what Discard restores, so it has to be taken before any edit.
            CreateBackup();

            // CSV import and old-data loading are turned off once both component types and
            // categories hold data. Both of those actions replace RootCategory completely.
            if (garvotor_ComponentTypes._Instance.Hasdata() && garvotorPropertyCategoriesTool.HasData())
            {
                barButtonItemCSVImport.Enabled = false;
                barButtonItemOldData.Enabled = false;
            }
        }

        /// <summary>
        /// With no root there is nothing to clone, and _backupRootCategory keeps its previous
        /// value.
        /// </summary>
        private void CreateBackup()
        {
            if (RootCategory == null)
            {
                return;
            }

            // A deep clone is needed because edits change the tree in place, and a plain reference
            // would change along with it.
            _backupRootCategory = SerializationTool.DeepClone(RootCategory);
        }

        /// <summary>
        /// Pre-selects the first value of a newly focused property so textEditAttVal shows it. A
        /// property with no values leaves the list selection unchanged.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (CurrentProperty != null)
            {
                if (CurrentProperty.ValueList.Count > 0)
                {
                    listBoxProperty.SelectedIndex = 0;
                }
            }
        }

        private void RefreshTreeListData()
        {
            xctrlPropertyTreeList1.RefreshTreeListData();
        }

        /// <summary>
        /// Order matters here. SetTypeData must fill the combo before SetItemValuesInUI selects an
        /// entry in it. Hiding the edit panel last cancels any pending Add or Edit when the
        /// selection moves. _isCreationMode is not reset, so the fields follow the last mode used.
        /// </summary>
        private void RefreshDataBySelection(DisplayPropertyItem item)
        {
            // Reuses the list's current index. RefreshValues turns it into -1 when the newly
            // selected property has no values.
            RefreshValues(listBoxProperty.SelectedIndex);
            EnableItemButtonsByItem(item);
            SetToolTips(item);
            SetTypeData();
            SetItemValuesInUI(item);
            SetEditGroupVisibility(false);
        }

        /// <summary>
        /// Edit and Remove need a selection. Add is blocked only when a property is selected, so
        /// with nothing selected Add stays enabled and a root can be created.
        /// </summary>
        private void EnableItemButtonsByItem(DisplayPropertyItem item)
        {
            bool isItemSelected = item != null;
            barButtonItemEdit.Enabled = isItemSelected;
            barButtonItemRemove.Enabled = isItemSelected;

            bool _isPropertySelected = item?.InternalProperty is propertyDefinition;

            barButtonItemAdd.Enabled = !_isPropertySelected;
        }

        private void SetToolTips(DisplayPropertyItem item)
        {
            // A selected container yields the title "container - create" and names property as the
            // new child. Anything else, including no selection, is treated as a category whose new
            // child is a category.
            bool isContainerSelected = item?.InternalProperty is garvotorPropertyContainer;
            string selectedItemName = isContainerSelected ? "container" : "category";
            string nextCategory = isContainerSelected ? "property" : "category";

            if (barButtonItemAdd.SuperTip == null)
            {
                barButtonItemAdd.SuperTip = new DevExpress.Utils.SuperToolTip();
            }
            // Cleared first so repeated selections do not pile up items. This also replaces the
            // fixed Add tooltip that InitializeComponent sets.
            barButtonItemAdd.SuperTip.Items.Clear();

            DevExpress.Utils.ToolTipTitleItem titleAdd = barButtonItemAdd.SuperTip.Items.AddTitle(selectedItemName + " - create");
            DevExpress.Utils.ToolTipItem addItem = barButtonItemAdd.SuperTip.Items.Add("Creates a new " + selectedItemName + " element below the selected entry: " + nextCategory);
        }

        private void SetTypeData()
        {
            lci_comboBoxEditType.Text = IsPropertyMode
                ? "Property type:"
                : "Category type:";

            // In property mode Except removes PropertyTypes.Double from the choices, while
            // category mode offers every CategoryTypes value. TestPropertyType also rejects
            // Double, so a property cannot be confirmed with it.
            Array enumValues = IsPropertyMode
                ? Enum.GetValues(typeof(PropertyTypes)).OfType<Enum>().Except((Enum)PropertyTypes.Double).ToArray()
                : Enum.GetValues(typeof(CategoryTypes));
            SetTypeData(enumValues);
        }

        private void SetTypeData(Array enumValues)
        {
            // Cleared before AddRange so switching between property and category mode never mixes
            // the two enums.
            comboBoxEditType.Properties.Items.Clear();
            comboBoxEditType.Properties.Items.AddRange(enumValues);
        }

        /// <summary>
        /// Create mode starts with an empty name; edit mode copies the selection's name. When
        /// creating a category, the proposed type is one level below the selection: nothing
        /// selected gives headline, a headline gives content, and anything else gives container.
        /// Example: a content node is selected and Add proposes container.
        /// </summary>
        private void SetItemValuesInUI(DisplayPropertyItem displayObject)
        {
            textEditItemName.Text = _isCreationMode ? string.Empty : displayObject?.Name;

            if (IsPropertyMode)
            {
                // Create mode preselects Double, which TestPropertyType refuses, so a type has to
                // be chosen. Edit mode shows the property's own type.
                comboBoxEditType.SelectedItem = _isCreationMode
                    ? (object)PropertyTypes.Double
                    : displayObject.PropertyType;
            }
            else if (_isCreationMode)
            {
                if (displayObject == null)
                {
                    comboBoxEditType.SelectedItem = CategoryTypes.headline;
                }
                else
                {
                    comboBoxEditType.SelectedItem = displayObject.CategoryType == CategoryTypes.headline
                        ? CategoryTypes.content
                        : CategoryTypes.container;
                }
            }
            else
            {
                // Shows the category's current type; SetEditGroupVisibility decides whether it can
                // be changed.
                comboBoxEditType.SelectedItem = displayObject.CategoryType;
            }
        }

        private void barButtonItemAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The flag is set before SetTypeData and SetItemValuesInUI because both read it
            // through IsPropertyMode.
            _isCreationMode = true;
            SetTypeData();
            SetItemValuesInUI(CurrentDisplayItem);
            SetEditGroupVisibility(true);
        }

        private void barButtonItemEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same sequence as Add with the flag cleared, so the fields come from the selection
            // instead of from defaults.
            _isCreationMode = false;
            SetTypeData();
            SetItemValuesInUI(CurrentDisplayItem);
            SetEditGroupVisibility(true);
        }

        private void SetEditGroupVisibility(bool isVisible)
        {
            // Only showing updates the button caption and the combo state; hiding just collapses
            // the group.
            if (isVisible)
            {
                simpleButtonConfirm.Text = _isCreationMode ? "Create" : "Edit";

                // The type can change when creating under an existing root, or for a current
                // property that has no values yet. A property's type is therefore locked once
                // values exist. Example: creating the first root leaves the combo disabled, and
                // CreateCategory makes that root a headline either way.
                comboBoxEditType.Enabled = (RootCategory != null && _isCreationMode)
                    || (CurrentProperty != null && CurrentProperty.ValueList.Count == 0);
            }

            layoutControlGroupEdit.Visibility = isVisible
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void barButtonItemRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CurrentDisplayItem == null)
            {
                return;
            }

            // Removing the root goes through DeleteAll, which clears the whole tree after a
            // confirmation.
            if (CurrentDisplayItem.InternalProperty == RootCategory)
            {
                DeleteAll();
                return;
            }

            garvotorPropertyCategorieBase parent;
            // RemoveMyself unlinks the node and returns its parent, and that parent becomes the
            // selection. On false nothing changes and _hasChanged keeps its value.
            if (!CurrentDisplayItem.RemoveMyself(out parent))
            {
                return;
            }

            CurrentDisplayItem = new DisplayPropertyItem(parent);
            _hasChanged = true;
            RefreshTreeListData();
        }

        private void DeleteAll()
        {
            // Answering No leaves everything untouched. On Yes the tool's root is set to null
            // immediately, without waiting for a Save.
            if (garvotorMessageBox.ShowMessageYesNo("Do you really want to delete all categories?", "Question", null) == DialogResult.No)
            {
                return;
            }

            textEditItemName.Text = "";
            garvotorPropertyCategoriesTool.RootCategory = null;
            RootCategory = null;
            CurrentDisplayItem = null;
            // Unbound because no property remains whose values could be shown.
            listBoxProperty.DataSource = null;
            _hasChanged = true;
            RefreshTreeListData();
        }

        private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The tool receives the tree before the question. Answering No still leaves this tree
            // with the tool and skips only saveCategories and the reset of _hasChanged.
            garvotorPropertyCategoriesTool.RootCategory = RootCategory;

            if (garvotorMessageBox.ShowMessageYesNo("Do you want to save the categories?", "Question", null) == DialogResult.No)
            {
                return;
            }

            garvotorPropertyCategoriesTool.saveCategories();
            _hasChanged = false;
        }

        /// <summary>
        /// Asks for a file name prefilled with the tool's currentFileName, resolves it with
        /// GetTotalPath and asks before overwriting an existing file. Cancel or No stops before the
        /// tool is touched.
        /// </summary>
        private void barButtonItemSaveCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            garvotorForm form = new garvotorForm("Save copy", false, false, true);
            xCrtlGetFileName fileNameControl = new xCrtlGetFileName(garvotorPropertyCategoriesTool.currentFileName);
            form.AddControl(fileNameControl);
            form.ShowDialog();

            if (form.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            string totalPath = garvotorPropertyCategoriesTool.GetTotalPath(fileNameControl.FileName);

            if (File.Exists(totalPath))
            {
                if (garvotorMessageBox.ShowMessage("The file " + fileNameControl.FileName + " already exists. Do you want to overwrite it?", null) == DialogResult.No)
                {
                    return;
                }
            }

            garvotorPropertyCategoriesTool.RootCategory = RootCategory;
            garvotorPropertyCategoriesTool.saveCategories(totalPath);
            _hasChanged = false;
        }

        private void barButtonItemCSVImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "CSV files (*.csv)|*.csv";
            openFileDialog.ShowDialog();

            // An empty FileName means the open dialog closed without a choice.
            if (openFileDialog.FileName == "")
            {
                return;
            }

            garvotorForm form = new garvotorForm("File preview", false, false, true);
            xCtrlFilePreView preview = new xCtrlFilePreView(openFileDialog.FileName);
            form.AddControl(preview);
            form.ShowDialog();

            if (form.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // The preview must be confirmed first. The loaded tree then replaces RootCategory
            // completely, using the encoding reported by the preview control.
            RootCategory = garvotorPropertyCategoriesTool.LoadFromCSV(openFileDialog.FileName, preview.CurrentEncoding);
            _hasChanged = true;
            RefreshTreeListData();
        }

        private void barButtonItemOldData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Replaces the tree with what LoadCategories reads from the fixed name
            // PropertyCategories.xml, without asking first.
            RootCategory = garvotorPropertyCategoriesTool.LoadCategories("PropertyCategories.xml");
            _hasChanged = true;
            RefreshTreeListData();
        }

        /// <summary>
        /// Edit mode always goes to EditItem. In create mode, property mode adds a property;
        /// otherwise the combo's CategoryTypes value decides. Example: with no root, even a
        /// container choice falls through to CreateCategory, which builds a headline root.
        /// </summary>
        private void simpleButtonConfirm_Click(object sender, EventArgs e)
        {
            if (!_isCreationMode)
            {
                EditItem();
                return;
            }

            if (IsPropertyMode)
            {
                CreateProperty();
                return;
            }

            // Needs a CategoryTypes item to be selected; SetItemValuesInUI always selects one in
            // category create mode.
            CategoryTypes categoryType = (CategoryTypes)comboBoxEditType.SelectedItem;

            if (categoryType == CategoryTypes.container && RootCategory != null)
            {
                CreateContainer();
                return;
            }

            CreateCategory(categoryType);
        }

        /// <summary>
        /// Name clashes are checked against the selection, which becomes the new node's parent.
        /// With no root, a headline root is built whatever type was chosen and becomes the
        /// selection. Otherwise the new category is linked under the selection and selected.
        /// </summary>
        private void CreateCategory(CategoryTypes categoryType)
        {
            if (!TestName(CurrentDisplayItem))
            {
                return;
            }

            if (RootCategory == null)
            {
                RootCategory = new garvotorPropertyCategorie();
                RootCategory.Name = textEditItemName.Text;
                RootCategory.CategoryType = CategoryTypes.headline;
                CurrentDisplayItem = new DisplayPropertyItem(RootCategory);
            }
            else
            {
                // Under an existing root with no selection there is no parent to link to, so
                // nothing is created.
                if (CurrentDisplayItem == null)
                {
                    return;
                }

                garvotorPropertyCategorie category = new garvotorPropertyCategorie();
                category.Name = textEditItemName.Text;
                category.CategoryType = categoryType;
                CurrentDisplayItem.LinkChild(category);
                CurrentDisplayItem = new DisplayPropertyItem(category);
            }

            _hasChanged = true;
            SetEditGroupVisibility(false);
            RefreshTreeListData();
        }

        private void CreateContainer()
        {
            if (!TestName(CurrentDisplayItem))
            {
                return;
            }

            // TestName accepts a null parent, so this check is what stops creation without a
            // selection.
            if (CurrentDisplayItem == null)
            {
                return;
            }

            // Same flow as a child category, but the node is a garvotorPropertyContainer, which
            // CreateProperty can later fill with properties.
            garvotorPropertyContainer container = new garvotorPropertyContainer();
            container.Name = textEditItemName.Text;
            CurrentDisplayItem.LinkChild(container);
            CurrentDisplayItem = new DisplayPropertyItem(container);

            _hasChanged = true;
            SetEditGroupVisibility(false);
            RefreshTreeListData();
        }

        private void CreateProperty()
        {
            // Only a container selection can receive a property; AddProperty attaches it and
            // returns it so the selection can move to it.
            garvotorPropertyContainer container = CurrentDisplayItem?.InternalProperty as garvotorPropertyContainer;

            if (container == null)
            {
                return;
            }

            // The || short-circuits, so a bad name skips the type check and its error text.
            if (!TestName(CurrentDisplayItem) || !TestPropertyType())
            {
                return;
            }

            propertyDefinition property = container.AddProperty(textEditItemName.Text, (PropertyTypes)comboBoxEditType.SelectedItem);
            CurrentDisplayItem = new DisplayPropertyItem(property);

            _hasChanged = true;
            SetEditGroupVisibility(false);
            RefreshTreeListData();
        }

        private void EditItem()
        {
            // The new name is checked against the parent's children, and the type rule is the same
            // one used when creating.
            if (!TestName(ParentDisplayItem) || !TestPropertyType())
            {
                return;
            }

            CurrentDisplayItem.Name = textEditItemName.Text;

            if (comboBoxEditType.SelectedItem is PropertyTypes propertyType)
            {
                CurrentDisplayItem.PropertyType = propertyType;
            }

            _hasChanged = true;
            SetEditGroupVisibility(false);
            RefreshTreeListData();
        }

        /// <summary>
        /// Runs every check before returning; a later failure overwrites ErrorText. Duplicates are
        /// checked only when there is a parent and its CategoryType is not container. Example: an
        /// empty name always ends with "Please enter a name." because that check runs last.
        /// </summary>
        private bool TestName(DisplayPropertyItem parentItem)
        {
            bool isValid = true;

            if (parentItem != null && parentItem.CategoryType != CategoryTypes.container)
            {
                if (parentItem.ContainsName(textEditItemName.Text))
                {
                    textEditItemName.ErrorText = "This name already exists.";
                    isValid = false;
                }
            }

            if (textEditItemName.Text == string.Empty)
            {
                textEditItemName.ErrorText = "Please enter a name.";
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Passes in category mode and for any property type except Double, the value that create
        /// mode preselects. In property mode a selected combo item is required.
        /// </summary>
        private bool TestPropertyType()
        {
            if (!IsPropertyMode || !comboBoxEditType.SelectedItem.Equals(PropertyTypes.Double))
            {
                return true;
            }

            comboBoxEditType.ErrorText = "Please select a valid property type.";
            return false;
        }

        /// <summary>
        /// Copies the chosen value into textEditAttVal so Edit can change it; clearing the
        /// selection empties the field.
        /// </summary>
        private void listBoxValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            textEditAttVal.Text = listBoxProperty.SelectedItem == null
                ? string.Empty
                : listBoxProperty.SelectedItem.ToString();
        }

        /// <summary>
        /// Appends the value after checks and selects the new last entry. Example: with 3 values,
        /// RefreshValues(3) selects the fourth.
        /// </summary>
        private void simpleButtonAddProperty_Click(object sender, EventArgs e)
        {
            if (!TestSubObject() || !TestAttribute())
            {
                return;
            }

            CurrentProperty.ValueList.Add(textEditAttVal.Text);
            _hasChanged = true;
            RefreshValues(CurrentProperty.ValueList.Count - 1);
        }

        private void simpleButtonEditProperty_Click(object sender, EventArgs e)
        {
            if (!TestSubObject() || !TestAttribute())
            {
                return;
            }

            // With no list selection nothing is replaced, but the list is still rebound and
            // _hasChanged is set.
            if (listBoxProperty.SelectedIndex > -1)
            {
                CurrentProperty.ValueList[listBoxProperty.SelectedIndex] = textEditAttVal.Text;
            }

            _hasChanged = true;
            RefreshValues(listBoxProperty.SelectedIndex);
        }

        private void simpleButtonRemoveProperty_Click(object sender, EventArgs e)
        {
            if (!TestSubObject())
            {
                return;
            }

            // Keeps the selection at the same position and steps back when the last entry is
            // removed. Example: with 3 values, removing index 2 leaves 2 values; 2+1 > 2, so the
            // index becomes 1. Removing the only value gives -1.
            int selectedIndex = listBoxProperty.SelectedIndex;

            if (selectedIndex > -1)
            {
                CurrentProperty.ValueList.RemoveAt(selectedIndex);

                if (selectedIndex + 1 > CurrentProperty.ValueList.Count)
                {
                    selectedIndex--;
                }
            }

            _hasChanged = true;
            RefreshValues(selectedIndex);
        }

        /// <summary>
        /// Unlike the field checks, a missing property is reported in a message box.
        /// </summary>
        private bool TestSubObject()
        {
            bool hasProperty = CurrentProperty != null;

            if (!hasProperty)
            {
                garvotorMessageBox.ShowMessage("Please select a property first.", "Note", null);
            }

            return hasProperty;
        }

        /// <summary>
        /// Needs CurrentProperty, which TestSubObject checks first. For Double properties,
        /// garvotorFormat.TryParse decides what counts as a number; other types accept any
        /// non-empty text. Empty text on a Double property ends with the number error, because that
        /// check runs last.
        /// </summary>
        private bool TestAttribute()
        {
            bool isValid = true;

            if (textEditAttVal.Text == string.Empty)
            {
                textEditAttVal.ErrorText = "Please enter a value.";
                isValid = false;
            }

            if (CurrentProperty.PropertyType == PropertyTypes.Double)
            {
                double value;
                if (!garvotorFormat.TryParse(textEditAttVal.Text, out value))
                {
                    textEditAttVal.ErrorText = "The value is not a valid number.";
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Without a property, SetPropertyButtonsEnabled disables and clears the value area.
        /// Otherwise the list is rebound to CurrentProperty.ValueList, and an empty list forces
        /// index -1.
        /// </summary>
        private void RefreshValues(int selectedIndex = 0)
        {
            bool hasProperty = CurrentProperty != null;
            SetPropertyButtonsEnabled(hasProperty);

            if (!hasProperty)
            {
                return;
            }

            // Setting DataSource to null first makes the control bind afresh, even when the same
            // list object is assigned again after being changed.
            listBoxProperty.DataSource = null;
            listBoxProperty.DataSource = CurrentProperty.ValueList;

            if (CurrentProperty.ValueList.Count == 0)
            {
                selectedIndex = -1;
            }

            listBoxProperty.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// The blanket enable is followed by a check because Edit and Remove need at least one
        /// value. When disabling, the value field and list are cleared so values from the previous
        /// property do not remain.
        /// </summary>
        private void SetPropertyButtonsEnabled(bool enable)
        {
            layoutControlGroupAttributes.Enabled = enable;
            simpleButtonAddProperty.Enabled = enable;
            simpleButtonEditProperty.Enabled = enable;
            simpleButtonRemoveProperty.Enabled = enable;
            textEditAttVal.Enabled = enable;

            if (enable)
            {
                bool hasValues = CurrentProperty.ValueList.Count > 0;
                simpleButtonEditProperty.Enabled = hasValues;
                simpleButtonRemoveProperty.Enabled = hasValues;
                return;
            }

            textEditAttVal.Text = string.Empty;
            listBoxProperty.DataSource = null;
        }

        /// <summary>
        /// Closes the parent form without saving or restoring, so the tree keeps its edits.
        /// </summary>
        private void simpleButtonApply_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        /// <summary>
        /// Asks only when _hasChanged is set. It then gives the tool a fresh clone of the backup,
        /// leaving the backup itself unchanged.
        /// </summary>
        private void simpleButtonDiscard_Click(object sender, EventArgs e)
        {
            if (_hasChanged)
            {
                if (garvotorMessageBox.ShowMessageYesNo("Do you really want to discard all changes?", "Question", null) == DialogResult.No)
                {
                    return;
                }
            }

            garvotorPropertyCategoriesTool.RootCategory = SerializationTool.DeepClone(_backupRootCategory);
            ParentForm.Close();
        }

        /// <summary>
        /// Shared by the name, value and type editors: any change clears the error text set by the
        /// Test methods.
        /// </summary>
        private void EditValueChanged(object sender, EventArgs e)
        {
            (sender as DevExpress.XtraEditors.BaseEdit).ErrorText = string.Empty;
        }

        /// <summary>
        /// components owns barManager1, so disposing it also releases the toolbar.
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
        /// An enum value is shown by its Description attribute when it has one; other values keep
        /// their default text.
        /// </summary>
        void comboBoxEditType_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            var enumVal = e.Value as Enum;

            if (enumVal != null)
            {
                DescriptionAttribute attr;
                if (enumVal.TryGetAttribute(out attr)) // If there is a Description attribute
                {
                    e.DisplayText = attr.Description; // I want to use that for display text
                }
            }
        }

        /// <summary>
        /// Does the same for the drop-down entries, so the open and the closed combo show the same
        /// text.
        /// </summary>
        void comboBoxEditType_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            var enumVal = e.Value as Enum;

            if (enumVal == null)
            {
                return;
            }

            if (enumVal.TryGetAttribute(out DescriptionAttribute attr)) // If there is a Description attribute
            {
                e.DisplayText = attr.Description; // I want to use that for display text
            }
        }

        /// <summary>
        /// Builds the layout: an edit group hidden at start, the navigation tree, the value group
        /// and an OK/Discard row. It adds a top toolbar with Add, Edit, Remove, Save, Save copy,
        /// CSV import and Load old data, with group separators before Save and CSV import. The
        /// buttons and editors are wired to the handlers above, and the three value buttons start
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DevExpress.Utils.SuperToolTip superToolTipAdd = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemAdd = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemAdd = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipEdit = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemEdit = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemEdit = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipRemove = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemRemove = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemRemove = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipSave = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemSave = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemSave = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipSaveCopy = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemSaveCopy = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemSaveCopy = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipCSVImport = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemCSVImport = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemCSVImport = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipOldData = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemOldData = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemOldData = new DevExpress.Utils.ToolTipItem();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            xctrlPropertyTreeList1 = new xctrlPropertyTreeList();
            comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
            simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            textEditAttVal = new DevExpress.XtraEditors.TextEdit();
            textEditItemName = new DevExpress.XtraEditors.TextEdit();
            simpleButtonConfirm = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonRemoveProperty = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonEditProperty = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonAddProperty = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDiscard = new DevExpress.XtraEditors.SimpleButton();
            listBoxProperty = new DevExpress.XtraEditors.ListBoxControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupNavigation = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupEdit = new DevExpress.XtraLayout.LayoutControlGroup();
            lci_simpleButtonConfirm = new DevExpress.XtraLayout.LayoutControlItem();
            lci_textEditItemName = new DevExpress.XtraLayout.LayoutControlItem();
            lci_comboBoxEditType = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupAttributes = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barButtonItemAdd = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemEdit = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemRemove = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemSaveCopy = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemCSVImport = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemOldData = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)comboBoxEditType.Properties).BeginInit();
            ((ISupportInitialize)textEditAttVal.Properties).BeginInit();
            ((ISupportInitialize)textEditItemName.Properties).BeginInit();
            ((ISupportInitialize)listBoxProperty).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem24).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlGroupNavigation).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlGroupEdit).BeginInit();
            ((ISupportInitialize)lci_simpleButtonConfirm).BeginInit();
            ((ISupportInitialize)lci_textEditItemName).BeginInit();
            ((ISupportInitialize)lci_comboBoxEditType).BeginInit();
            ((ISupportInitialize)layoutControlGroupAttributes).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem15).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(xctrlPropertyTreeList1);
            layoutControl1.Controls.Add(comboBoxEditType);
            layoutControl1.Controls.Add(simpleButtonApply);
            layoutControl1.Controls.Add(textEditAttVal);
            layoutControl1.Controls.Add(textEditItemName);
            layoutControl1.Controls.Add(simpleButtonConfirm);
            layoutControl1.Controls.Add(simpleButtonRemoveProperty);
            layoutControl1.Controls.Add(simpleButtonEditProperty);
            layoutControl1.Controls.Add(simpleButtonAddProperty);
            layoutControl1.Controls.Add(simpleButtonDiscard);
            layoutControl1.Controls.Add(listBoxProperty);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 55);
            layoutControl1.Margin = new Padding(4, 4, 4, 4);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(805, 561);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // xctrlPropertyTreeList1
            // 
            xctrlPropertyTreeList1.CurrentDisplayItem = null;
            xctrlPropertyTreeList1.Location = new Point(18, 135);
            xctrlPropertyTreeList1.Margin = new Padding(5, 5, 5, 5);
            xctrlPropertyTreeList1.Name = "xctrlPropertyTreeList1";
            xctrlPropertyTreeList1.RootCategory = null;
            xctrlPropertyTreeList1.Size = new Size(769, 149);
            xctrlPropertyTreeList1.TabIndex = 31;
            // 
            // comboBoxEditType
            // 
            comboBoxEditType.Location = new Point(469, 44);
            comboBoxEditType.Margin = new Padding(4, 4, 4, 4);
            comboBoxEditType.Name = "comboBoxEditType";
            comboBoxEditType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditType.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            comboBoxEditType.Properties.CustomItemDisplayText += comboBoxEditType_Properties_CustomItemDisplayText;
            comboBoxEditType.Properties.CustomDisplayText += comboBoxEditType_Properties_CustomDisplayText;
            comboBoxEditType.Size = new Size(318, 22);
            comboBoxEditType.StyleController = layoutControl1;
            comboBoxEditType.TabIndex = 29;
            comboBoxEditType.SelectedIndexChanged += EditValueChanged;
            // 
            // simpleButtonApply
            // 
            simpleButtonApply.Location = new Point(14, 520);
            simpleButtonApply.Margin = new Padding(4, 4, 4, 4);
            simpleButtonApply.Name = "simpleButtonApply";
            simpleButtonApply.Size = new Size(383, 27);
            simpleButtonApply.StyleController = layoutControl1;
            simpleButtonApply.TabIndex = 28;
            simpleButtonApply.Text = "OK";
            simpleButtonApply.Click += simpleButtonApply_Click;
            // 
            // textEditAttVal
            // 
            textEditAttVal.Location = new Point(158, 322);
            textEditAttVal.Margin = new Padding(4, 4, 4, 4);
            textEditAttVal.Name = "textEditAttVal";
            textEditAttVal.Size = new Size(629, 22);
            textEditAttVal.StyleController = layoutControl1;
            textEditAttVal.TabIndex = 19;
            textEditAttVal.EditValueChanged += EditValueChanged;
            // 
            // textEditItemName
            // 
            textEditItemName.Location = new Point(84, 44);
            textEditItemName.Margin = new Padding(4, 4, 4, 4);
            textEditItemName.Name = "textEditItemName";
            textEditItemName.Size = new Size(315, 22);
            textEditItemName.StyleController = layoutControl1;
            textEditItemName.TabIndex = 13;
            textEditItemName.EditValueChanged += EditValueChanged;
            // 
            // simpleButtonConfirm
            // 
            simpleButtonConfirm.Location = new Point(18, 70);
            simpleButtonConfirm.Margin = new Padding(4, 4, 4, 4);
            simpleButtonConfirm.Name = "simpleButtonConfirm";
            simpleButtonConfirm.Size = new Size(769, 27);
            simpleButtonConfirm.StyleController = layoutControl1;
            simpleButtonConfirm.TabIndex = 12;
            simpleButtonConfirm.Text = "Create";
            simpleButtonConfirm.Click += simpleButtonConfirm_Click;
            // 
            // simpleButtonRemoveProperty
            // 
            simpleButtonRemoveProperty.Enabled = false;
            simpleButtonRemoveProperty.Location = new Point(532, 352);
            simpleButtonRemoveProperty.Margin = new Padding(4, 4, 4, 4);
            simpleButtonRemoveProperty.Name = "simpleButtonRemoveProperty";
            simpleButtonRemoveProperty.Size = new Size(255, 27);
            simpleButtonRemoveProperty.StyleController = layoutControl1;
            simpleButtonRemoveProperty.TabIndex = 11;
            simpleButtonRemoveProperty.Text = "Remove";
            simpleButtonRemoveProperty.Click += simpleButtonRemoveProperty_Click;
            // 
            // simpleButtonEditProperty
            // 
            simpleButtonEditProperty.Enabled = false;
            simpleButtonEditProperty.Location = new Point(275, 352);
            simpleButtonEditProperty.Margin = new Padding(4, 4, 4, 4);
            simpleButtonEditProperty.Name = "simpleButtonEditProperty";
            simpleButtonEditProperty.Size = new Size(253, 27);
            simpleButtonEditProperty.StyleController = layoutControl1;
            simpleButtonEditProperty.TabIndex = 10;
            simpleButtonEditProperty.Text = "Edit";
            simpleButtonEditProperty.Click += simpleButtonEditProperty_Click;
            // 
            // simpleButtonAddProperty
            // 
            simpleButtonAddProperty.Enabled = false;
            simpleButtonAddProperty.Location = new Point(18, 352);
            simpleButtonAddProperty.Margin = new Padding(4, 4, 4, 4);
            simpleButtonAddProperty.Name = "simpleButtonAddProperty";
            simpleButtonAddProperty.Size = new Size(253, 27);
            simpleButtonAddProperty.StyleController = layoutControl1;
            simpleButtonAddProperty.TabIndex = 9;
            simpleButtonAddProperty.Text = "Add";
            simpleButtonAddProperty.Click += simpleButtonAddProperty_Click;
            // 
            // simpleButtonDiscard
            // 
            simpleButtonDiscard.Location = new Point(401, 520);
            simpleButtonDiscard.Margin = new Padding(4, 4, 4, 4);
            simpleButtonDiscard.Name = "simpleButtonDiscard";
            simpleButtonDiscard.Size = new Size(390, 27);
            simpleButtonDiscard.StyleController = layoutControl1;
            simpleButtonDiscard.TabIndex = 7;
            simpleButtonDiscard.Text = "Discard";
            simpleButtonDiscard.Click += simpleButtonDiscard_Click;
            // 
            // listBoxProperty
            // 
            listBoxProperty.Cursor = Cursors.Default;
            listBoxProperty.Location = new Point(18, 383);
            listBoxProperty.Margin = new Padding(4, 4, 4, 4);
            listBoxProperty.Name = "listBoxProperty";
            listBoxProperty.Size = new Size(769, 129);
            listBoxProperty.StyleController = layoutControl1;
            listBoxProperty.TabIndex = 5;
            listBoxProperty.SelectedIndexChanged += listBoxValues_SelectedIndexChanged;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem24,
                layoutControlItem4,
                layoutControlGroupNavigation,
                layoutControlGroupEdit,
                layoutControlGroupAttributes});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new Size(805, 561);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = simpleButtonApply;
            layoutControlItem24.Location = new Point(0, 506);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new Size(387, 31);
            layoutControlItem24.TextSize = new Size(0, 0);
            layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = simpleButtonDiscard;
            layoutControlItem4.Location = new Point(387, 506);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(394, 31);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroupNavigation
            // 
            layoutControlGroupNavigation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1});
            layoutControlGroupNavigation.Location = new Point(0, 91);
            layoutControlGroupNavigation.Name = "layoutControlGroupNavigation";
            layoutControlGroupNavigation.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroupNavigation.Size = new Size(781, 187);
            layoutControlGroupNavigation.Text = "Navigation";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = xctrlPropertyTreeList1;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(773, 153);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupEdit
            // 
            layoutControlGroupEdit.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                lci_simpleButtonConfirm,
                lci_textEditItemName,
                lci_comboBoxEditType});
            layoutControlGroupEdit.Location = new Point(0, 0);
            layoutControlGroupEdit.Name = "layoutControlGroupEdit";
            layoutControlGroupEdit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroupEdit.Size = new Size(781, 91);
            layoutControlGroupEdit.Text = "Edit";
            layoutControlGroupEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_simpleButtonConfirm
            // 
            lci_simpleButtonConfirm.Control = simpleButtonConfirm;
            lci_simpleButtonConfirm.Location = new Point(0, 26);
            lci_simpleButtonConfirm.Name = "lci_simpleButtonConfirm";
            lci_simpleButtonConfirm.Size = new Size(773, 31);
            lci_simpleButtonConfirm.TextSize = new Size(0, 0);
            lci_simpleButtonConfirm.TextVisible = false;
            // 
            // lci_textEditItemName
            // 
            lci_textEditItemName.Control = textEditItemName;
            lci_textEditItemName.Location = new Point(0, 0);
            lci_textEditItemName.Name = "lci_textEditItemName";
            lci_textEditItemName.Size = new Size(385, 26);
            lci_textEditItemName.Text = "Name:";
            lci_textEditItemName.TextSize = new Size(52, 16);
            // 
            // lci_comboBoxEditType
            // 
            lci_comboBoxEditType.Control = comboBoxEditType;
            lci_comboBoxEditType.Location = new Point(385, 0);
            lci_comboBoxEditType.Name = "lci_comboBoxEditType";
            lci_comboBoxEditType.Size = new Size(388, 26);
            lci_comboBoxEditType.Text = "Property type:";
            lci_comboBoxEditType.TextSize = new Size(52, 16);
            // 
            // layoutControlGroupAttributes
            // 
            layoutControlGroupAttributes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem7,
                layoutControlItem8,
                layoutControlItem2,
                layoutControlItem15,
                layoutControlItem6});
            layoutControlGroupAttributes.Location = new Point(0, 278);
            layoutControlGroupAttributes.Name = "layoutControlGroupAttributes";
            layoutControlGroupAttributes.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroupAttributes.Size = new Size(781, 228);
            layoutControlGroupAttributes.Text = "Values";
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = simpleButtonEditProperty;
            layoutControlItem7.Location = new Point(257, 30);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(257, 31);
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = simpleButtonRemoveProperty;
            layoutControlItem8.Location = new Point(514, 30);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(259, 31);
            layoutControlItem8.TextSize = new Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = listBoxProperty;
            layoutControlItem2.Location = new Point(0, 61);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(773, 133);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = textEditAttVal;
            layoutControlItem15.Location = new Point(0, 0);
            layoutControlItem15.MaxSize = new Size(0, 30);
            layoutControlItem15.MinSize = new Size(206, 30);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new Size(773, 30);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.Text = "Value:";
            layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem15.TextSize = new Size(112, 14);
            layoutControlItem15.TextToControlDistance = 28;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = simpleButtonAddProperty;
            layoutControlItem6.Location = new Point(0, 30);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(257, 31);
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // barManager1
            // 
            barManager1.AllowCustomization = false;
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                barButtonItemAdd,
                barButtonItemEdit,
                barButtonItemRemove,
                barButtonItemCSVImport,
                barButtonItemOldData,
                barButtonItemSave,
                barButtonItemSaveCopy});
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 13;
            // 
            // bar2
            // 
            bar2.BarName = "Tools";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemAdd),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemEdit),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemRemove),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemSave, true),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemSaveCopy),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemCSVImport, true),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemOldData)});
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Tools";
            // 
            // barButtonItemAdd
            // 
            barButtonItemAdd.Caption = "Add";
            barButtonItemAdd.Id = 0;
            barButtonItemAdd.Name = "barButtonItemAdd";
            toolTipTitleItemAdd.Text = "Add";
            toolTipItemAdd.Text = "Creates a new element below the selected entry.";
            superToolTipAdd.Items.Add(toolTipTitleItemAdd);
            superToolTipAdd.Items.Add(toolTipItemAdd);
            barButtonItemAdd.SuperTip = superToolTipAdd;
            barButtonItemAdd.ItemClick += barButtonItemAdd_ItemClick;
            // 
            // barButtonItemEdit
            // 
            barButtonItemEdit.Caption = "Edit";
            barButtonItemEdit.Id = 1;
            barButtonItemEdit.Name = "barButtonItemEdit";
            toolTipTitleItemEdit.Text = "Edit";
            toolTipItemEdit.Text = "Edits the name and type of the selected entry.";
            superToolTipEdit.Items.Add(toolTipTitleItemEdit);
            superToolTipEdit.Items.Add(toolTipItemEdit);
            barButtonItemEdit.SuperTip = superToolTipEdit;
            barButtonItemEdit.ItemClick += barButtonItemEdit_ItemClick;
            // 
            // barButtonItemRemove
            // 
            barButtonItemRemove.Caption = "Remove";
            barButtonItemRemove.Id = 2;
            barButtonItemRemove.Name = "barButtonItemRemove";
            toolTipTitleItemRemove.Text = "Remove";
            toolTipItemRemove.Text = "Removes the selected entry.";
            superToolTipRemove.Items.Add(toolTipTitleItemRemove);
            superToolTipRemove.Items.Add(toolTipItemRemove);
            barButtonItemRemove.SuperTip = superToolTipRemove;
            barButtonItemRemove.ItemClick += barButtonItemRemove_ItemClick;
            // 
            // barButtonItemSave
            // 
            barButtonItemSave.Caption = "Save";
            barButtonItemSave.Id = 10;
            barButtonItemSave.Name = "barButtonItemSave";
            toolTipTitleItemSave.Text = "Save categories";
            toolTipItemSave.Text = "Saves the categories to the current file.";
            superToolTipSave.Items.Add(toolTipTitleItemSave);
            superToolTipSave.Items.Add(toolTipItemSave);
            barButtonItemSave.SuperTip = superToolTipSave;
            barButtonItemSave.ItemClick += barButtonItemSave_ItemClick;
            // 
            // barButtonItemSaveCopy
            // 
            barButtonItemSaveCopy.Caption = "Save copy";
            barButtonItemSaveCopy.Id = 11;
            barButtonItemSaveCopy.Name = "barButtonItemSaveCopy";
            toolTipTitleItemSaveCopy.Text = "Save copy of categories";
            toolTipItemSaveCopy.Text = "Saves the categories to a file with a new name.";
            superToolTipSaveCopy.Items.Add(toolTipTitleItemSaveCopy);
            superToolTipSaveCopy.Items.Add(toolTipItemSaveCopy);
            barButtonItemSaveCopy.SuperTip = superToolTipSaveCopy;
            barButtonItemSaveCopy.ItemClick += barButtonItemSaveCopy_ItemClick;
            // 
            // barButtonItemCSVImport
            // 
            barButtonItemCSVImport.Caption = "CSV import";
            barButtonItemCSVImport.Id = 8;
            barButtonItemCSVImport.Name = "barButtonItemCSVImport";
            toolTipTitleItemCSVImport.Text = "Import from CSV";
            toolTipItemCSVImport.Text = "Imports the categories from a CSV file.";
            superToolTipCSVImport.Items.Add(toolTipTitleItemCSVImport);
            superToolTipCSVImport.Items.Add(toolTipItemCSVImport);
            barButtonItemCSVImport.SuperTip = superToolTipCSVImport;
            barButtonItemCSVImport.ItemClick += barButtonItemCSVImport_ItemClick;
            // 
            // barButtonItemOldData
            // 
            barButtonItemOldData.Caption = "Load old data";
            barButtonItemOldData.Id = 9;
            barButtonItemOldData.Name = "barButtonItemOldData";
            toolTipTitleItemOldData.Text = "Load existing data";
            toolTipItemOldData.Text = "Loads the categories from the previous data format.";
            superToolTipOldData.Items.Add(toolTipTitleItemOldData);
            superToolTipOldData.Items.Add(toolTipItemOldData);
            barButtonItemOldData.SuperTip = superToolTipOldData;
            barButtonItemOldData.ItemClick += barButtonItemOldData_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Margin = new Padding(4, 4, 4, 4);
            barDockControlTop.Size = new Size(805, 55);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 616);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Margin = new Padding(4, 4, 4, 4);
            barDockControlBottom.Size = new Size(805, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 55);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Margin = new Padding(4, 4, 4, 4);
            barDockControlLeft.Size = new Size(0, 561);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(805, 55);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Margin = new Padding(4, 4, 4, 4);
            barDockControlRight.Size = new Size(0, 561);
            // 
            // xCtrlPropertyCategories
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Margin = new Padding(4, 4, 4, 4);
            Name = "xCtrlPropertyCategories";
            Size = new Size(805, 616);
            Load += xCtrlPropertyCategories_Load;
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)comboBoxEditType.Properties).EndInit();
            ((ISupportInitialize)textEditAttVal.Properties).EndInit();
            ((ISupportInitialize)textEditItemName.Properties).EndInit();
            ((ISupportInitialize)listBoxProperty).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem24).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlGroupNavigation).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlGroupEdit).EndInit();
            ((ISupportInitialize)lci_simpleButtonConfirm).EndInit();
            ((ISupportInitialize)lci_textEditItemName).EndInit();
            ((ISupportInitialize)lci_comboBoxEditType).EndInit();
            ((ISupportInitialize)layoutControlGroupAttributes).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem15).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
