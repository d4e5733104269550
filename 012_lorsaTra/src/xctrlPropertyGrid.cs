/*
 * Shows an object's property data in a DevExpress property grid, split into named groups that the
 * user steps through with a combo box and previous/next buttons. Data arrives either from an
 * isl_interface_property, whose GetPropertyData runs under a lock before the refresh is run on the
 * UI thread through Invoke, or as ready-made data through SetPropertyData. Both paths fill the
 * combo box with group names and go through SetCurrentData and SetSelectedObject, which show the
 * filtered group object, attach its custom editors and register it for resource recall. Edits are
 * validated and saved by the selected object, then notification, redraw and refresh run later
 * through BeginInvoke. _currentPropertyData and _currentGroupIndex are the shared state that all
 * navigation reads.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using garvotor_Imagemanagement;
using veltaNia.garvotor_commonUI;
using caltaBex;
using System;
using System.Drawing;
using System.Windows.Forms;
using torvaRel;
using solsaBex;
using lorlaZa;
using dalbetia;
using Color = System.Drawing.Color;
namespace lorsaTra
{
    public partial class xctrlPropertyGrid : XtraUserControl, dalbetia_interface
    {
        /// <summary>
        /// Source object of the shown data; SetPropertyData sets it to null, which turns
        /// RefreshCurrentData and the post-edit follow-up into no-ops.
        /// </summary>
        private isl_interface_property _currentPropertyObject;
        /// <summary>
        /// Group list source; navigation, SetCurrentData and GetCurrentObjectWithFilter index into
        /// it with _currentGroupIndex without a null check.
        /// </summary>
        private graphicInteractivePropertyData _currentPropertyData;
        private CommonDataObjectNode _currentPropertyNode;
        /// <summary>
        /// Index into the group list, kept equal to comboBoxList.SelectedIndex by the buttons and
        /// the combo handler.
        /// </summary>
        private int                  _currentGroupIndex;
        /// <summary>
        /// Request passed to GetPropertyData; SetPropertyObject rebuilds it on each call and sets
        /// ShortInfo mode when asked.
        /// </summary>
        private garvotor_interface_property_data _infoData;
        /// <summary>
        /// Red is only the initial value; SetPropertyObject stores the grid's real colour here
        /// before painting it GreenYellow, and the refresh puts it back.
        /// </summary>
        private Color _standardBackColor = Color.Red;
        /// <summary>
        /// Description control size taken from the designer, used once to reset its auto height.
        /// </summary>
        private Size _originalSize;

        /// <summary>
        /// When true, every refresh after SetPropertyObject hands the loaded data and object to the
        /// project management interface.
        /// </summary>
        public bool PerformModuleNotification { get; set; }

        public xctrlPropertyGrid()
        {
            InitializeComponent();
            // Read before AutoHeight is switched on, so it keeps the designer's fixed 50-pixel
            // height.
            _originalSize = propertyDescriptionControl.Size;
            propertyDescriptionControl.AutoHeight = true;

        }

        /// <summary>
        /// Layout is suspended so the recursive expansion does not relayout the grid for each row.
        /// </summary>
        public void PerformExpandAll()
        {
            propertyGridControl.SuspendLayout();
            PerformExpandSubRows(propertyGridControl.Rows);
            propertyGridControl.ResumeLayout();
        }

        /// <summary>
        /// Depth-first walk; only rows with children are expanded and descended into.
        /// </summary>
        private void PerformExpandSubRows(VGridRows rowlist)
        {
            for (int i = 0; i < rowlist.Count; i++)
            {
                if (rowlist[i].HasChildren)
                {
                    rowlist[i].Expanded = true;
                    PerformExpandSubRows(rowlist[i].ChildRows);
                }
            }
        }

        /// <summary>
        /// The selected object supplies the error text for the focused row's field; null or empty
        /// text means the value is accepted. Objects that are not
        /// graphicInteractivePropertyDataBase get no check.
        /// </summary>
        private void propertyGridControl_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            var pg = sender as PropertyGridControl;
            var prp = propertyGridControl.SelectedObject as graphicInteractivePropertyDataBase;
            if (prp != null)
            {
                e.ErrorText = prp.GetErrorMessage(pg.FocusedRow.Properties.FieldName, e.Value);
                e.Valid = string.IsNullOrEmpty(e.ErrorText);
                // Scroll position saved so PerformAfterCellChanged can restore it once the refresh
                // has rebuilt the rows.
                _lastEditRowIndex = pg.TopVisibleRowIndex;
            }
        }

        /// <summary>
        /// Together with _secondRowChange, lets FocusedRowChanged skip the first two focus changes
        /// before resetting the description height.
        /// </summary>
        private bool _firstRowChange = true;
        private bool _secondRowChange = true;


        private void propertyGridControl_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            object selectObject = propertyGridControl.SelectedObject;
            // A DynamicTypeDescriptor wrapper is unwrapped so CallSaveChanges receives the
            // underlying component.
            if (propertyGridControl.SelectedObject is DynamicTypeDescriptor)
                selectObject = ((DynamicTypeDescriptor)propertyGridControl.SelectedObject).Component;
            var retVal = graphicInteractivePropertyDataBase.CallSaveChanges(selectObject);
            // Deferred with BeginInvoke so the follow-up, which replaces the grid's selected
            // object, runs after the grid finishes this event; skipped when the data came from
            // SetPropertyData.
            if (_currentPropertyObject != null)
                BeginInvoke((MethodInvoker)(() =>PerformAfterCellChanged()));
        }
        /// <summary>
        /// Order matters: notify, raise the node event, redraw, reload the data, refresh node
        /// values, and only then restore the scroll, because RefreshCurrentData rebuilds the rows.
        /// </summary>
        private void PerformAfterCellChanged()
        {
            var retVal = NotificationBaseClass.CallStandardNotification(_currentPropertyObject);
            if (_currentPropertyNode != null)
                _currentPropertyNode.PerformPropertyChangeEvent(null, false, true);
            projectManagermentInterface._Instance?.CurrentMasterProject?.CallRedrawByObject(_currentPropertyObject);
            RefreshCurrentData(); 
            projectManagermentUI._Instance?.PerformNodeRefreshValuesComplete();
            propertyGridControl.TopVisibleRowIndex = _lastEditRowIndex;
        }

        private int _lastEditRowIndex;
        /// <summary>
        /// Objects without IPropertyCustomEditorContainer leave the existing repository items in
        /// place; otherwise all items are cleared and one editor is created per custom editor whose
        /// FieldName matches a grid row. Each editor gets a callback that posts its value to the
        /// grid at once.
        /// </summary>
        public void SetPropertyGridDropDownValues(object obj)
        {
            var prop = obj as IPropertyCustomEditorContainer;
            if (prop == null)
                return;
            propertyGridControl.RepositoryItems.Clear();
            foreach (PropertyGridCustomEditor cce in prop.GetPropertyEditors((Form)null))
            {
                var rpr = propertyGridControl.GetRowPropertiesByFieldName(cce.FieldName);
                if (rpr != null)
                {
                    RepositoryItem rep =  cce.CreateEditor(() => { propertyGridControl.PostEditor(); });
                    rpr.RowEdit = rep;
                    int retVal = propertyGridControl.RepositoryItems.Add(rep);
                }
            }
        }

        /// <summary>
        /// Reloads with a new default request rather than _infoData and clamps the index into
        /// range: with 3 groups an index of 4 becomes Min(4, 2) = 2, then Max(2, 0) = 2. An empty
        /// list clears the grid. The combo box items are not rebuilt here.
        /// </summary>
        public void RefreshCurrentData()
        {
            if (_currentPropertyObject == null)
                return;
            _currentPropertyData = (graphicInteractivePropertyData)_currentPropertyObject.GetPropertyData(new garvotor_interface_property_data());
            var grouplist = _currentPropertyData.GetPropertyGroupList();
            if (grouplist.Count == 0)
            { 
                SetSelectedObject(null);
                return;
            }
            _currentGroupIndex = Math.Min(_currentGroupIndex, grouplist.Count - 1);
            _currentGroupIndex = Math.Max(_currentGroupIndex, 0);
            // Scroll position kept across the reselect and expand, which reset it.
            int top = propertyGridControl.TopVisibleRowIndex;
            SetSelectedObject(grouplist[_currentGroupIndex].SelectedObject);
            PerformExpandAll();
            propertyGridControl.TopVisibleRowIndex = top;
        }
        /// <summary>
        /// Needs loaded data and a valid index; there is no bounds or null check.
        /// </summary>
        public object GetCurrentObjectWithFilter()
        {
            object selobj = _currentPropertyData.GetPropertyGroupList()[_currentGroupIndex].SelectedObject;
            return GetFilteredObject(selobj);
        }

        /// <summary>
        /// Anything that is not graphicInteractivePropertyDataBase is returned unchanged.
        /// </summary>
        public object GetFilteredObject(object obj)
        {
            object selobj = obj;
            var propertyDataBase = obj as graphicInteractivePropertyDataBase;
            if(propertyDataBase != null)
                selobj = propertyDataBase.GetFilteredPropertyData();
            return selobj;
        }

        private void setIcons()
        {
            // Arrow images are loaded at 20x20; called from the Load handler.
            but_Prev.ImageOptions.Image = Management._Instance.GetImage("framework_resource.Icons.Arrows.arrow_left_green.png", true, 20, 20);
            but_Next.ImageOptions.Image = Management._Instance.GetImage("framework_resource.Icons.Arrows.arrow_right_green.png", true, 20, 20);
        }

        public void SetPropertyObject(isl_interface_property propobj)
        {
            // Overload chain ends in the four-argument version with thread mode on and no node.
            SetPropertyObject(propobj, false);
        }
        public void SetPropertyObject(isl_interface_property propobj, bool shortInfoMode)
        {
            SetPropertyObject(propobj, shortInfoMode, true, null);
        }

        public delegate void CallDelegateRefreshPropertyGrid();

        /// <summary>
        /// Runs on the UI thread. Undoes the disabled GreenYellow loading state, shows the current
        /// group, rebuilds the combo box items and shows combo and arrows only for more than one
        /// group. Errors go to a message box.
        /// </summary>
        public void PerformDelegateRefreshPropertyGrid()
        {
            if (_currentPropertyData == null)
                return;
            try
            {
                propertyGridControl.Enabled = true;
                propertyGridControl.BackColor = _standardBackColor;
                if (_currentPropertyData.GetPropertyGroupList().Count == 0)
                    SetSelectedObject(null);
                else
                    SetSelectedObject(_currentPropertyData.GetPropertyGroupList()[_currentGroupIndex].SelectedObject);
                propertyGridControl.Update();
                PerformExpandAll();

                comboBoxList.Properties.Items.Clear();
                foreach (graphicInteractivePropertyGroup grp in _currentPropertyData.GetPropertyGroupList())
                    comboBoxList.Properties.Items.Add(grp.Name);

                if (comboBoxList.Properties.Items.Count > 0)
                {
                    comboBoxList.SelectedIndex = _currentGroupIndex;
                    SetCurrentData();
                }
                if (comboBoxList.Properties.Items.Count > 1)
                    SetComboBoxListVisibility(true);
                else
                    SetComboBoxListVisibility(false);
            }
            catch (Exception ex)
            {
                var retVal = MessageBox.Show("Error at Property Grid Init: " + ex.Message);
            }
            // Runs even after an exception in the block above.
            if (PerformModuleNotification)
            {
                var retVal = new graphicInteractivePropertyModuleCallbackData();
                retVal.CurrentPropertyData = _currentPropertyData;
                retVal.CurrentPropertyObject = _currentPropertyObject;
                var propmod = projectManagermentInterface._Instance;
                propmod.IF_PerformBaseModulePropertyGrid(retVal);
            }
        }

        /// <summary>
        /// The lock serialises data loading for the same object; Invoke waits for the UI refresh,
        /// so the lock is held through it. A failure in GetPropertyData is swallowed and leaves the
        /// grid disabled and GreenYellow.
        /// </summary>
        private void PerformThreadSetPropertyObject()
        {
            if (_currentPropertyObject == null)
                return;
            lock (_currentPropertyObject)
            {
                try
                {
                    _currentPropertyData = (graphicInteractivePropertyData)_currentPropertyObject.GetPropertyData(_infoData);
                    var retVal = base.Invoke(new CallDelegateRefreshPropertyGrid(PerformDelegateRefreshPropertyGrid));

                }
                catch
                {
                    // do nothing
                }
                
            }
        }

        /// <summary>
        /// Clears the grid, disables it and paints it GreenYellow as a loading mark, with Update
        /// forcing the repaint before loading starts. The group index starts again at 0.
        /// </summary>
        public void SetPropertyObject(isl_interface_property propobj, bool shortInfoMode, bool threadmode, CommonDataObjectNode propnode)
        {
            SetSelectedObject(null);
            propertyGridControl.Enabled = false;
            _standardBackColor = propertyGridControl.BackColor;
            propertyGridControl.BackColor = Color.GreenYellow;
            propertyGridControl.Update();
            _infoData = new garvotor_interface_property_data();
            if (shortInfoMode)
                _infoData.DataMode = garvotor_interface_property_data.DataModeDef.ShortInfo;
            _currentGroupIndex = 0;
            _currentPropertyObject = propobj;
            _currentPropertyNode = propnode;
            PerformThreadSetPropertyObject();

        }

        /// <summary>
        /// Makes the description height reset happen at most once per control.
        /// </summary>
        private bool _firstAutoHeight = true;
        
        /// <summary>
        /// Null clears the combo items and grid but leaves the combo and arrow visibility as they
        /// were. Otherwise fills the groups like the refresh path, without the colour reset or
        /// module notification, and detaches the source object so edits trigger no follow-up.
        /// </summary>
        public void SetPropertyData(graphicInteractivePropertyData propdata)
        {
            if (propdata == null)
            {
                comboBoxList.Properties.Items.Clear();
                SetSelectedObject(null);
                return;
            }
            _currentGroupIndex = 0;
            _currentPropertyObject = null;

            _currentPropertyData = propdata;
            if (_currentPropertyData.GetPropertyGroupList().Count == 0)
                SetSelectedObject(null);
            else
                SetSelectedObject(_currentPropertyData.GetPropertyGroupList()[_currentGroupIndex].SelectedObject);

            comboBoxList.Properties.Items.Clear();
            foreach (graphicInteractivePropertyGroup grp in _currentPropertyData.GetPropertyGroupList())
                comboBoxList.Properties.Items.Add(grp.Name);

            if (comboBoxList.Properties.Items.Count > 0)
            {
                comboBoxList.SelectedIndex = _currentGroupIndex;
                SetCurrentData();
            }
            if (comboBoxList.Properties.Items.Count > 1)
                SetComboBoxListVisibility(true);
            else
                SetComboBoxListVisibility(false);
        }

        /// <summary>
        /// The three header items are shown or hidden together; GetGridBestSize reads lc_but_Prev's
        /// visibility to decide whether to count the header.
        /// </summary>
        public void SetComboBoxListVisibility(bool visible)
        {
            LayoutVisibility visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
            lc_but_Prev.Visibility = visibility;
            lc_but_Next.Visibility = visibility;
            lc_comboBoxList.Visibility = visibility;
        }


        /// <summary>
        /// The grid is cleared first, so null still empties it. The grid shows the filtered object,
        /// while drop-down editors come from the unfiltered one and resource registration is
        /// checked on the filtered one.
        /// </summary>
        public void SetSelectedObject(object obj)
        {
            propertyGridControl.SelectedObject = null;
            if (obj == null)
                return;
            propertyGridControl.SelectedObject = GetFilteredObject(obj);
            SetPropertyGridDropDownValues(obj);
            if (propertyGridControl.SelectedObject is garvotor_interface_managedResource)
            {
                ResourceManager.RegisterResourceRecall((garvotor_interface_managedResource)propertyGridControl.SelectedObject, this);
            }
        }

        /// <summary>
        /// The control stays enabled only while ResourceManager reports the notification's caller
        /// object as unlocked.
        /// </summary>
        public void CallOnNotification(NotificationBaseClass data)
        {
            this.Enabled = !ResourceManager.CheckIsLocked(data.CallerObject);
        }

        public void ClearSelectedObject()
        {
            SetSelectedObject(null);
            comboBoxList.Properties.Items.Clear();
            SetComboBoxListVisibility(false);
        }

        /// <summary>
        /// An index of -1 throws inside SetCurrentData's own catch and shows nothing new.
        /// </summary>
        private void comboBoxList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _currentGroupIndex = comboBoxList.SelectedIndex;
                SetCurrentData();
            }
            catch
            { }
        }

        /// <summary>
        /// Only moves the combo selection; its SelectedIndexChanged handler loads the group. Stops
        /// at index 0.
        /// </summary>
        private void but_Prev_Click(object sender, EventArgs e)
        {
            if (_currentGroupIndex > 0)
            {
                _currentGroupIndex--;
                comboBoxList.SelectedIndex = _currentGroupIndex;
            }
        }

        /// <summary>
        /// Stops at group count minus 1; a missing data set throws and is swallowed.
        /// </summary>
        private void but_Next_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currentGroupIndex < (_currentPropertyData.GetPropertyGroupList().Count - 1))
                {
                    _currentGroupIndex++;
                    comboBoxList.SelectedIndex = _currentGroupIndex;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// CallDrawData is run on the group object before it is shown; null group objects and any
        /// exception are ignored.
        /// </summary>
        private void SetCurrentData()
        {
            try
            {
                var prp = _currentPropertyData.GetPropertyGroupList()[_currentGroupIndex].SelectedObject;
                if (prp != null)
                {
                    prp.CallDrawData();
                    SetSelectedObject(prp);
                    propertyGridControl.Update();
                    PerformExpandAll();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The description control is bound to the grid here rather than in the designer code.
        /// </summary>
        private void xctrlPropertyGrid_Load(object sender, EventArgs e)
        {
            try
            {
                propertyDescriptionControl.PropertyGrid = propertyGridControl;
                setIcons();
            }
            catch { }
        }
        /// <summary>
        /// Estimates height as header plus one row height per top-level row and per direct child;
        /// deeper rows are not counted. With the header shown (26 + 8 = 34), a 16-pixel row and 3
        /// top rows with 2 children each: 34 + 3*16 + 6*16 = 178. With no rows, the row-height
        /// lookup throws and only the header part is returned.
        /// </summary>
        public Size GetGridBestSize()
        {
            int optHeight = 0;
            try
            {
                if (lc_but_Prev.Visibility == LayoutVisibility.Always)
                    optHeight = lc_but_Prev.Height + 8;
                // The first row's height is used for every row.
                int rowheight = propertyGridControl.ViewInfo.RowsViewInfo[0].RowRect.Height;
                {
                    int nrows = propertyGridControl.Rows.Count;
                    for (int i = 0; i < nrows; i++)
                    {
                        optHeight += rowheight;
                        for (int j = 0; j < propertyGridControl.Rows[i].ChildRows.Count; j++)
                            optHeight += rowheight;
                    }
                }
            }
            catch (Exception)
            { }
            return new Size(propertyGridControl.Width, optHeight);
        }




        /// <summary>
        /// Cells holding customPropertyClass are greyed out; Color values are drawn in their own
        /// colour.
        /// </summary>
        private void propertyGridControl_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            if(e.CellValue != null)
            {
                if (e.CellValue is selneVo.customPropertyClass)
                {
                    e.Appearance.BackColor = Color.FromKnownColor(KnownColor.Menu);
                    e.Appearance.ForeColor = Color.Gray;
                    return;
                }
                if (e.CellValue is Color)
                    e.Appearance.ForeColor = (Color)e.CellValue;
            }
        }

        /// <summary>
        /// Headers of rows with children get menu colours so they read as category rows.
        /// </summary>
        private void propertyGridControl_CustomDrawRowHeaderCell(object sender, CustomDrawRowHeaderCellEventArgs e)
        {
            if (e.Row.ChildRows.Count > 0)
            {
                e.Appearance.BackColor = Color.FromKnownColor(KnownColor.Menu);
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.MenuText);
            }
        }

        /// <summary>
        /// ExplorerBarButton types keep default drawing. Others become a filled triangle inset by a
        /// fifth of the width in integer division (15 pixels gives 3): pointing down when expanded,
        /// right when collapsed, white on the focused row and green elsewhere. Handled stops the
        /// default button.
        /// </summary>
        private void propertyGridControl_CustomDrawTreeButton(object sender, CustomDrawTreeButtonEventArgs e)
        {
            if (e.TreeButtonType == TreeButtonType.ExplorerBarButton)
                return;
            Color buttonColor;
            if (e.Row == propertyGridControl.FocusedRow)
                buttonColor = Color.White;
            else
                buttonColor = Color.FromArgb(101, 179, 58);




            using (SolidBrush br = new SolidBrush(buttonColor))
            {
                int distFromCorner = (e.Bounds.Width / 5);
                if (e.Expanded)
                {
                    e.Graphics.FillPolygon(br,
                    new PointF[] {
                    new PointF (e.Bounds.X + distFromCorner, e.Bounds.Y + distFromCorner),      // top left
                    new PointF(e.Bounds.X + e.Bounds.Width - distFromCorner, e.Bounds.Y + distFromCorner),      // top right
                    new PointF(e.Bounds.X + e.Bounds.Width / 2, e.Bounds.Y + e.Bounds.Height - distFromCorner)}); // bottom
                }
                else
                {
                    e.Graphics.FillPolygon(br,
                    new PointF[] {
                    new PointF (e.Bounds.X + distFromCorner, e.Bounds.Y + distFromCorner),   // top left
                    new PointF(e.Bounds.X + e.Bounds.Width - distFromCorner, e.Bounds.Y + e.Bounds.Height / 2),   // right
                    new PointF(e.Bounds.X + distFromCorner, e.Bounds.Y + e.Bounds.Height - distFromCorner)}); // bottom
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// The first two focus changes only clear the flags; each later one calls
        /// ResetAutoheightFirstTime, which acts once.
        /// </summary>
        private void propertyGridControl_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if ((!_firstRowChange) && (!_secondRowChange))
            {
                ResetAutoheightFirstTime(propertyDescriptionControl, _originalSize);
            }
            else
            {
                if (_firstRowChange)
                    _firstRowChange = !_firstRowChange;
                else if (_secondRowChange)
                    _secondRowChange = !_secondRowChange;

            }
                
        }

        /// <summary>
        /// Resets the description control to the given size and clears _firstAutoHeight so later
        /// calls do nothing.
        /// </summary>
        private void ResetAutoheightFirstTime(PropertyDescriptionControl descriptionControl, Size originalSize)
        {
            if (_firstAutoHeight)
            {
                 CommonPropertyDescriptionControl.ResetDecriptionControlAutoHeight(descriptionControl, originalSize);
                _firstAutoHeight = !_firstAutoHeight;
            }
        }
    }
}
