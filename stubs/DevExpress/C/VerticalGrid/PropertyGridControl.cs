// Stand-in for DevExpress PropertyGridControl: shows SelectedObject through the WinForms PropertyGrid and exposes its
// properties as rows (field name, caption, value) with the value, focus and validation events the program handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertySort { NoSort, Alphabetical, Categorized }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowOnlyInEditor }
    public enum TreeButtonType { TreeViewButton, ExplorerBarButton }

    public class VGridControlBase : UserControl, ISupportInitialize
    {
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>
    /// This stub only stores these settings, and they change nothing the grid shows. In DevExpress
    /// they set how rows, lines, buttons and the caption look.
    /// </summary>
    public class PGridOptionsView
    {
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
        public int FixedLineWidth { get; set; } = 2;
        public int MinRowAutoHeight { get; set; }
        public bool ShowButtons { get; set; } = true;
        public bool ShowCaption { get; set; }
    }

    public class PGridOptionsBehavior
    {
        readonly PropertyGridControl owner;
        PropertySort sort = PropertySort.Categorized;
        internal PGridOptionsBehavior(PropertyGridControl owner) { this.owner = owner; }
        public PropertySort PropertySort { get => sort; set { sort = value; owner.ApplySort(); } }
        public bool Editable { get; set; } = true;
    }

    /// <summary>
    /// This stub only keeps these appearances, and nothing paints with them. In DevExpress they
    /// style the matching parts of the grid.
    /// </summary>
    public class PGridAppearanceCollection
    {
        public AppearanceObject Category { get; } = new AppearanceObject();
        public AppearanceObject CategoryExpandButton { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ExpandButton { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRecord { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject RecordValue { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public class PropertyGridControl : VGridControlBase
    {
        internal readonly PropertyGrid Grid;
        object selectedObject;
        int updateCount;
        BaseRow focusedRow;
        readonly Dictionary<RowProperties, string> rowErrors = new Dictionary<RowProperties, string>();

        public PropertyGridControl()
        {
            Grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false, PropertySort = System.Windows.Forms.PropertySort.Categorized };
            Controls.Add(Grid);
            Rows = new VGridRows(this, null);
            OptionsView = new PGridOptionsView();
            OptionsBehavior = new PGridOptionsBehavior(this);
            DefaultEditors = new DefaultEditorCollection();
            RepositoryItems = new RepositoryItemCollection();
            Grid.PropertyValueChanged += OnPropertyValueChanged;
            Grid.SelectedGridItemChanged += OnSelectedGridItemChanged;
            Grid.SelectedObjectsChanged += (s, e) => SelectedChanged?.Invoke(this, new SelectedChangedEventArgs(selectedObject));
        }

        public PGridOptionsView OptionsView { get; }
        public PGridOptionsBehavior OptionsBehavior { get; }
        public PGridAppearanceCollection Appearance { get; } = new PGridAppearanceCollection();
        public DefaultEditorCollection DefaultEditors { get; }
        public RepositoryItemCollection RepositoryItems { get; }
        public VGridRows Rows { get; }
        public VGridViewInfo ViewInfo => new VGridViewInfo(this);
        public string Caption { get; set; }
        public int RowHeaderWidth { get; set; } = 100;
        public int RecordWidth { get; set; } = 100;
        public int BandsInterval { get; set; }
        public bool AutoGenerateRows { get; set; } = true;
        public object MenuManager { get; set; }
        public int TopVisibleRowIndex { get; set; }
        public bool IsCategoryRow(BaseRow row) => row is CategoryRow;

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event GetCustomRowCellEditEventHandler CustomRecordCellEdit;
        public event CustomPropertyDescriptorsEventHandler CustomPropertyDescriptors;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event SelectedChangedEventHandler SelectedChanged;
        public event EventHandler ShownEditor;
        /// <summary>
        /// This stub never raises the three custom-draw events, because the WinForms grid does its
        /// own painting. DevExpress raises them as it paints each tree button, value cell and
        /// header cell.
        /// </summary>
        public event CustomDrawTreeButtonEventHandler CustomDrawTreeButton;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;
        public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;

        [DefaultValue(null)]
        public object SelectedObject
        {
            get => selectedObject;
            set
            {
                selectedObject = value;
                focusedRow = null;
                ShowObject();
            }
        }

        /// <summary>The object the WinForms grid shows: the selected object, or a view of it with the program's custom descriptors.</summary>
        void ShowObject()
        {
            if (updateCount > 0) return;
            BuildRows();
            if (provider != null) { TypeDescriptor.RemoveProvider(provider.Provider, provider.Target); provider = null; }
            if (selectedObject != null)
            {
                // The WinForms grid reads the properties through TypeDescriptor: an instance provider gives it the rows' view of them.
                provider = new RowsProvider(this, selectedObject);
                TypeDescriptor.AddProvider(provider.Provider, selectedObject);
            }
            Grid.SelectedObject = selectedObject;
        }

        internal PropertyDescriptorCollection GetProperties(object source)
        {
            if (source == null) return PropertyDescriptorCollection.Empty;
            PropertyDescriptorCollection props;
            bool old = readingProperties;
            readingProperties = true;
            try
            {
                props = TypeDescriptor.GetProperties(source, new Attribute[] { BrowsableAttribute.Yes });
                if (CustomPropertyDescriptors != null)
                {
                    var e = new CustomPropertyDescriptorsEventArgs(source, props);
                    CustomPropertyDescriptors(this, e);
                    props = e.Properties ?? props;
                }
            }
            finally { readingProperties = old; }
            return new PropertyDescriptorCollection(props.Cast<PropertyDescriptor>().Select(p => p is RowDescriptor r ? r.Inner : p).ToArray());
        }

        void BuildRows()
        {
            Rows.ClearCore();
            if (selectedObject == null) return;
            var props = GetProperties(selectedObject);
            if (OptionsBehavior.PropertySort == PropertySort.Categorized)
            {
                foreach (var g in props.Cast<PropertyDescriptor>().GroupBy(p => p.Category ?? "Misc"))
                {
                    var cat = new CategoryRow(g.Key);
                    Rows.AddCore(cat);
                    foreach (var p in g) cat.ChildRows.AddCore(new PGridEditorRow(p));
                }
            }
            else
            {
                IEnumerable<PropertyDescriptor> list = props.Cast<PropertyDescriptor>();
                if (OptionsBehavior.PropertySort == PropertySort.Alphabetical) list = list.OrderBy(p => p.DisplayName);
                foreach (var p in list) Rows.AddCore(new PGridEditorRow(p));
            }
        }

        internal void ApplySort()
        {
            switch (OptionsBehavior.PropertySort)
            {
                case PropertySort.NoSort: Grid.PropertySort = System.Windows.Forms.PropertySort.NoSort; break;
                case PropertySort.Alphabetical: Grid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical; break;
                default: Grid.PropertySort = System.Windows.Forms.PropertySort.CategorizedAlphabetical; break;
            }
            if (selectedObject != null) BuildRows();
        }

        internal IEnumerable<BaseRow> AllRows() => Rows.SelectMany(r => r.Flatten());

        /// <summary>
        /// Rows exist here only for the top-level properties of the selected object, so the dotted
        /// field name of a nested property finds no row. DevExpress also builds rows for the
        /// properties of expandable values.
        /// </summary>
        public BaseRow GetRowByFieldName(string fieldName) => AllRows().FirstOrDefault(r => r.Properties.FieldName == fieldName);
        /// <summary>
        /// This stub ignores searchInChildren and always searches the nested rows as well. In
        /// DevExpress, false limits the search to the top-level rows.
        /// </summary>
        public BaseRow GetRowByFieldName(string fieldName, bool searchInChildren) => GetRowByFieldName(fieldName);
        public RowProperties GetRowPropertiesByFieldName(string fieldName) => GetRowByFieldName(fieldName)?.Properties;
        public BaseRow GetRowByCaption(string caption) => AllRows().FirstOrDefault(r => r.Properties.Caption == caption);
        public PropertyDescriptor GetPropertyDescriptor(BaseRow row) => (row as PGridEditorRow)?.Descriptor;

        public BaseRow FocusedRow
        {
            get
            {
                if (focusedRow != null) return focusedRow;
                var item = Grid.SelectedGridItem;
                return item == null ? null : RowOf(item);
            }
            set
            {
                var old = focusedRow;
                focusedRow = value;
                if (value?.Properties.FieldName != null)
                {
                    var item = FindGridItem(Grid.SelectedGridItem, value.Properties.FieldName);
                    if (item != null) { try { Grid.SelectedGridItem = item; } catch (ArgumentException) { } }
                }
                if (old != value) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(value, old));
            }
        }

        BaseRow RowOf(GridItem item)
        {
            if (item.GridItemType == GridItemType.Category) return Rows.OfType<CategoryRow>().FirstOrDefault(c => c.Properties.Caption == item.Label);
            string name = item.PropertyDescriptor?.Name;
            return name == null ? null : AllRows().FirstOrDefault(r => r.Properties.FieldName == name);
        }

        static GridItem FindGridItem(GridItem any, string propertyName)
        {
            if (any == null) return null;
            var root = any;
            while (root.Parent != null) root = root.Parent;
            GridItem Find(GridItem g)
            {
                if (g.PropertyDescriptor?.Name == propertyName) return g;
                foreach (GridItem c in g.GridItems) { var f = Find(c); if (f != null) return f; }
                return null;
            }
            return Find(root);
        }

        void OnSelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            var old = focusedRow ?? (e.OldSelection == null ? null : RowOf(e.OldSelection));
            focusedRow = null;
            var row = e.NewSelection == null ? null : RowOf(e.NewSelection);
            if (row != null && CustomRecordCellEdit != null)
            {
                var ce = new GetCustomRowCellEditEventArgs(row, 0, row.Properties.RowEdit);
                CustomRecordCellEdit(this, ce);
            }
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(row, old));
        }

        void OnPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string name = e.ChangedItem?.PropertyDescriptor?.Name;
            // A property of an expanded value is a row of its own, named by the path of field names.
            for (var p = e.ChangedItem?.Parent; name != null && p?.PropertyDescriptor != null; p = p.Parent) name = p.PropertyDescriptor.Name + "." + name;
            BaseRow row = name == null ? null : AllRows().FirstOrDefault(r => r.Properties.FieldName == name) ?? new PGridEditorRow(e.ChangedItem.PropertyDescriptor) { Properties = { FieldName = name } };
            object value = e.ChangedItem?.Value;
            // Here ValidatingEditor runs only after the WinForms grid has already written the
            // value, and a rejected value is then overwritten with the old one. In DevExpress the
            // event runs before the edited value is posted, so a rejected value never reaches the
            // object.
            if (ValidatingEditor != null)
            {
                var ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(value);
                ValidatingEditor(this, ve);
                if (!ve.Valid)
                {
                    try { e.ChangedItem.PropertyDescriptor.SetValue(Target(e.ChangedItem), e.OldValue); } catch (Exception) { }
                    Grid.Refresh();
                    if (!string.IsNullOrEmpty(ve.ErrorText)) MessageBox.Show(this, ve.ErrorText);
                    return;
                }
            }
            // Both events fire back to back after the value is already set, so a CellValueChanging
            // handler sees a finished change. DevExpress raises CellValueChanging while the user
            // is still editing, before the value is posted.
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(row, 0, value));
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, 0, value));
        }

        object Target(GridItem item) => item.Parent?.Value ?? selectedObject;

        public object GetCellValue(BaseRow row, int recordIndex) => (row as PGridEditorRow)?.Descriptor?.GetValue(selectedObject);
        public object GetCellValue(string fieldName, int recordIndex) => GetCellValue(GetRowByFieldName(fieldName), recordIndex);

        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            var pd = (row as PGridEditorRow)?.Descriptor;
            if (pd == null || selectedObject == null) return;
            object v = value;
            if (v != null && !pd.PropertyType.IsInstanceOfType(v)) v = DevExpress.XtraGrid.DataAccess.Convert(v, pd.PropertyType);
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(row, recordIndex, v));
            pd.SetValue(selectedObject, v);
            Grid.Refresh();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, recordIndex, v));
        }

        public void SetCellValue(string fieldName, int recordIndex, object value) => SetCellValue(GetRowByFieldName(fieldName), recordIndex, value);

        /// <summary>
        /// This stub only stores the error text, and nothing displays it. DevExpress marks the row
        /// with an error icon that shows this text as its hint.
        /// </summary>
        public void SetRowError(RowProperties props, string errorText)
        {
            if (props == null) return;
            if (string.IsNullOrEmpty(errorText)) rowErrors.Remove(props); else rowErrors[props] = errorText;
        }

        public void MoveRow(BaseRow source, BaseRow dest, bool before)
        {
            if (source == null) return;
            (source.ParentRow?.ChildRows ?? Rows).RemoveCore(source);
            var target = dest?.ParentRow?.ChildRows ?? Rows;
            int i = dest == null ? target.Count : target.IndexOf(dest) + (before ? 0 : 1);
            target.InsertCore(Math.Max(0, Math.Min(i, target.Count)), source);
        }

        public void RefreshAllProperties() { BuildRows(); Grid.Refresh(); }
        public void UpdateData() { Grid.Refresh(); }
        public void UpdateRows() { BuildRows(); Grid.Refresh(); }
        public void ExpandAllRows() { Grid.ExpandAllGridItems(); foreach (var r in AllRows()) r.Expanded = true; }
        /// <summary>
        /// This is empty in the stub. In DevExpress, BestFit resizes the row header column to fit
        /// its captions.
        /// </summary>
        public void BestFit() { }
        public void ForceInitialize() { if (Grid.SelectedObject == null && selectedObject != null) ShowObject(); }
        /// <summary>
        /// This stub always returns true without posting anything. In DevExpress, PostEditor posts
        /// the active editor's value and returns false when validation fails.
        /// </summary>
        public bool PostEditor() { return true; }
        public void CloseEditor() { Grid.Refresh(); }
        /// <summary>
        /// This stub only focuses the WinForms grid and raises ShownEditor. DevExpress opens the
        /// editor in the focused row's cell.
        /// </summary>
        public void ShowEditor() { Grid.Focus(); ShownEditor?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// This is empty in the stub. In DevExpress, HideEditor closes the active editor and
        /// discards its unsaved changes.
        /// </summary>
        public void HideEditor() { }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) ShowObject(); }
        public void BeginDataUpdate() => BeginUpdate();
        public void EndDataUpdate() => EndUpdate();
        public void CancelUpdate() { if (updateCount > 0) updateCount--; }

        /// <summary>Editor for the focused row: setting its EditValue writes the row's value.</summary>
        public DevExpress.XtraEditors.BaseEdit ActiveEditor
        {
            // Every read builds a new TextEdit that is never shown, and the result is not null
            // whenever a row is focused. DevExpress returns the editor open in the focused cell,
            // or null when no editor is open.
            get
            {
                var row = FocusedRow;
                if (row == null || selectedObject == null) return null;
                var edit = new DevExpress.XtraEditors.TextEdit();
                edit.EditValue = GetCellValue(row, 0);
                edit.EditValueChanged += (s, e) => SetCellValue(row, 0, edit.EditValue);
                return edit;
            }
        }

        public override void EndInit() { if (selectedObject != null) ShowObject(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && provider != null) { TypeDescriptor.RemoveProvider(provider.Provider, provider.Target); provider = null; }
            base.Dispose(disposing);
        }

        /// <summary>The repository item that edits a property: the row's RowEdit, a default editor for its type, or the one CustomRecordCellEdit picks.</summary>
        internal RepositoryItem EditorForProperty(PropertyDescriptor pd)
        {
            BaseRow row = GetRowByFieldName(pd.Name);
            RepositoryItem item = row?.Properties.RowEdit ?? DefaultEditors[pd.PropertyType];
            if (row != null && CustomRecordCellEdit != null)
            {
                var e = new GetCustomRowCellEditEventArgs(row, 0, item);
                CustomRecordCellEdit(this, e);
                item = e.RepositoryItem;
            }
            return item;
        }

        RowsProvider provider;
        bool readingProperties;

        /// <summary>Instance type description provider of the selected object.</summary>
        sealed class RowsProvider
        {
            public RowsProvider(PropertyGridControl owner, object target)
            {
                Target = target;
                Provider = new Inner(owner, TypeDescriptor.GetProvider(target), target);
            }
            public object Target { get; }
            public TypeDescriptionProvider Provider { get; }

            sealed class Inner : TypeDescriptionProvider
            {
                readonly PropertyGridControl owner;
                readonly object target;
                public Inner(PropertyGridControl owner, TypeDescriptionProvider parent, object target) : base(parent) { this.owner = owner; this.target = target; }
                public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
                {
                    var parentDescriptor = base.GetTypeDescriptor(objectType, instance);
                    if (!ReferenceEquals(instance, target) || owner.readingProperties) return parentDescriptor;
                    return new DescriptorView(owner, target, parentDescriptor);
                }
            }
        }

        /// <summary>Presents the selected object to the WinForms grid with the descriptors the program chose.</summary>
        sealed class DescriptorView : CustomTypeDescriptor
        {
            readonly PropertyGridControl owner;
            readonly object target;
            public DescriptorView(PropertyGridControl owner, object target, ICustomTypeDescriptor parent) : base(parent) { this.owner = owner; this.target = target; }
            public override PropertyDescriptorCollection GetProperties() => Wrap(owner.GetProperties(target));
            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) => Wrap(owner.GetProperties(target));
            public override object GetPropertyOwner(PropertyDescriptor pd) => target;
            PropertyDescriptorCollection Wrap(PropertyDescriptorCollection props)
                => new PropertyDescriptorCollection(props.Cast<PropertyDescriptor>().Select(p => (PropertyDescriptor)new RowDescriptor(owner, p)).ToArray());
        }

        /// <summary>A property as its row shows it: read-only as the row says, with the items of a combo box editor as its values.</summary>
        sealed class RowDescriptor : PropertyDescriptor
        {
            readonly PropertyGridControl owner;
            readonly PropertyDescriptor inner;
            public RowDescriptor(PropertyGridControl owner, PropertyDescriptor inner) : base(inner) { this.owner = owner; this.inner = inner; }
            internal PropertyDescriptor Inner => inner;
            public override Type ComponentType => inner.ComponentType;
            public override Type PropertyType => inner.PropertyType;
            public override bool IsReadOnly
            {
                get
                {
                    var row = owner.GetRowByFieldName(inner.Name);
                    if (row != null) return row.Properties.ReadOnly || (owner.EditorForProperty(inner)?.ReadOnly ?? false) || !owner.OptionsBehavior.Editable;
                    return inner.IsReadOnly;
                }
            }
            public override TypeConverter Converter
            {
                get
                {
                    if (owner.EditorForProperty(inner) is RepositoryItemComboBox combo && combo.Items.Count > 0) return new ItemsConverter(inner.Converter, combo);
                    return inner.Converter;
                }
            }
            public override object GetValue(object component) => inner.GetValue(component);
            public override void SetValue(object component, object value) => inner.SetValue(component, value);
            public override bool CanResetValue(object component) => inner.CanResetValue(component);
            public override void ResetValue(object component) => inner.ResetValue(component);
            public override bool ShouldSerializeValue(object component) => inner.ShouldSerializeValue(component);
            public override object GetEditor(Type editorBaseType) => inner.GetEditor(editorBaseType);
        }

        /// <summary>Offers the items of a combo box repository item as the property's standard values.</summary>
        sealed class ItemsConverter : TypeConverter
        {
            readonly TypeConverter inner;
            readonly RepositoryItemComboBox combo;
            public ItemsConverter(TypeConverter inner, RepositoryItemComboBox combo) { this.inner = inner ?? new TypeConverter(); this.combo = combo; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => combo.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new StandardValuesCollection(combo.Items.Cast<object>().ToArray());
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || inner.CanConvertFrom(context, sourceType);
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                if (value is string s)
                {
                    var match = combo.Items.Cast<object>().FirstOrDefault(i => combo.GetItemDisplayText(i) == s || Convert.ToString(i) == s);
                    if (match != null && (context?.PropertyDescriptor == null || context.PropertyDescriptor.PropertyType.IsInstanceOfType(match))) return match;
                }
                return inner.ConvertFrom(context, culture, value);
            }
            public override bool GetPropertiesSupported(ITypeDescriptorContext context) => inner.GetPropertiesSupported(context);
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) => inner.GetProperties(context, value, attributes);
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => inner.CanConvertTo(context, destinationType);
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string) && value != null && combo.Items.Cast<object>().Contains(value)) return combo.GetItemDisplayText(value);
                return inner.ConvertTo(context, culture, value, destinationType);
            }
        }
    }

    /// <summary>Shows the description of the focused row of a property grid.</summary>
    public class PropertyDescriptionControl : Control
    {
        readonly Label label;
        PropertyGridControl grid;

        public PropertyDescriptionControl()
        {
            label = new Label { Dock = DockStyle.Fill, AutoEllipsis = true, Padding = new Padding(3) };
            Controls.Add(label);
            Height = 60;
        }

        public PropertyDescriptionAppearances Appearance { get; } = new PropertyDescriptionAppearances();
        public object StyleController { get; set; }
        public bool AutoHeight { get; set; }

        public PropertyGridControl PropertyGrid
        {
            get => grid;
            set
            {
                if (grid != null) grid.FocusedRowChanged -= OnFocus;
                grid = value;
                if (grid != null) grid.FocusedRowChanged += OnFocus;
            }
        }

        void OnFocus(object sender, FocusedRowChangedEventArgs e)
        {
            var pd = grid.GetPropertyDescriptor(e.Row);
            string caption = e.Row?.Properties.Caption;
            label.Text = pd == null ? caption ?? string.Empty : (pd.DisplayName + Environment.NewLine + pd.Description);
            if (Appearance.Description.Font != null && Appearance.Description.Options.UseFont) label.Font = Appearance.Description.Font;
        }
    }

    public class PropertyDescriptionAppearances
    {
        public AppearanceObject Description { get; } = new AppearanceObject();
        public AppearanceObject Caption { get; } = new AppearanceObject();
    }

    public class VGridViewInfo
    {
        internal VGridViewInfo(PropertyGridControl grid)
        {
            // The stub estimates row bounds from the font height and stacks every row from the
            // top, including collapsed and hidden rows, without regard to scrolling. DevExpress
            // takes these bounds from the real on-screen layout.
            int h = grid.Grid.Font.Height + 6;
            RowsViewInfo = grid.AllRows().Select((r, i) => new BaseRowViewInfo { Row = r, RowRect = new Rectangle(0, i * h, grid.Width, h) }).ToList();
        }
        public List<BaseRowViewInfo> RowsViewInfo { get; }
    }

    public class BaseRowViewInfo
    {
        public BaseRow Row { get; internal set; }
        public Rectangle RowRect { get; internal set; }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        internal RowProperties(BaseRow row) { Row = row; }
        public BaseRow Row { get; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public RepositoryItem RowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get => !ReadOnly; set => ReadOnly = !value; }
        public object Value { get => Row.Grid?.GetCellValue(Row, 0); set => Row.Grid?.SetCellValue(Row, 0, value); }
        public Type RowType => (Row as PGridEditorRow)?.Descriptor?.PropertyType;
    }

    public abstract class BaseRow
    {
        protected BaseRow() { Properties = new RowProperties(this); ChildRows = new VGridRows(null, this); }
        public RowProperties Properties { get; }
        public VGridRows ChildRows { get; }
        public BaseRow ParentRow { get; internal set; }
        public bool Expanded { get; set; } = true;
        public bool Visible { get; set; } = true;
        public int Height { get; set; } = 20;
        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public bool IsCategoryRow => this is CategoryRow;
        public string Caption => Properties.Caption;
        public bool HasChildren => ChildRows.Count > 0;
        internal PropertyGridControl Grid { get { var r = this; while (r.ParentRow != null) r = r.ParentRow; return r.ownerGrid; } }
        internal PropertyGridControl ownerGrid;
        internal IEnumerable<BaseRow> Flatten() { yield return this; foreach (var c in ChildRows) foreach (var d in c.Flatten()) yield return d; }
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; Name = "category" + caption; }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; Properties.Caption = fieldName; Name = "row" + fieldName; }
    }

    public class PGridEditorRow : EditorRow
    {
        internal PGridEditorRow(PropertyDescriptor pd) : base(pd.Name) { Descriptor = pd; Properties.Caption = pd.DisplayName; Properties.ReadOnly = pd.IsReadOnly; }
        internal PropertyDescriptor Descriptor { get; }
    }

    public class VGridRows : IEnumerable<BaseRow>
    {
        readonly List<BaseRow> rows = new List<BaseRow>();
        readonly PropertyGridControl grid;
        readonly BaseRow parent;
        internal VGridRows(PropertyGridControl grid, BaseRow parent) { this.grid = grid; this.parent = parent; }
        public int Count => rows.Count;
        public BaseRow this[int index] => rows[index];
        public BaseRow this[string name] => rows.FirstOrDefault(r => r.Name == name);
        public int IndexOf(BaseRow row) => rows.IndexOf(row);
        public void Clear() => rows.Clear();
        public void Add(BaseRow row) => AddCore(row);
        internal void AddCore(BaseRow row) => InsertCore(rows.Count, row);
        internal void InsertCore(int index, BaseRow row) { row.ParentRow = parent; row.ownerGrid = grid ?? parent?.ownerGrid; rows.Insert(index, row); }
        internal void RemoveCore(BaseRow row) => rows.Remove(row);
        internal void ClearCore() => rows.Clear();
        public IEnumerator<BaseRow> GetEnumerator() => rows.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DefaultEditor
    {
        public DefaultEditor() { }
        public DefaultEditor(Type editingType, RepositoryItem edit) { EditingType = editingType; Edit = edit; }
        public Type EditingType { get; set; }
        public RepositoryItem Edit { get; set; }
    }

    public class DefaultEditorCollection : Collection<DefaultEditor>
    {
        public int Add(Type editingType, RepositoryItem edit) { Add(new DefaultEditor(editingType, edit)); return Count - 1; }
        public void AddRange(DefaultEditor[] editors) { foreach (var e in editors) Add(e); }
        public RepositoryItem this[Type type]
        {
            get => this.FirstOrDefault(d => d.EditingType == type)?.Edit;
            set { var d = this.FirstOrDefault(e => e.EditingType == type); if (d != null) d.Edit = value; else Add(type, value); }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    using DevExpress.XtraVerticalGrid.Rows;

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(BaseRow row) { Row = row; }
        public BaseRow Row { get; }
    }

    public class CellValueChangedEventArgs : RowEventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, int recordIndex, object value) : base(row) { RecordIndex = recordIndex; Value = value; }
        public int RecordIndex { get; }
        public object Value { get; }
        /// <summary>
        /// This value is fixed at 0 in the stub. In DevExpress it identifies the cell inside a
        /// multi-editor row.
        /// </summary>
        public int CellIndex => 0;
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : RowEventArgs
    {
        public FocusedRowChangedEventArgs(BaseRow row, BaseRow oldRow) : base(row) { OldRow = oldRow; }
        public BaseRow OldRow { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class GetCustomRowCellEditEventArgs : RowEventArgs
    {
        public GetCustomRowCellEditEventArgs(BaseRow row, int recordIndex, RepositoryItem item) : base(row) { RecordIndex = recordIndex; RepositoryItem = item; }
        public int RecordIndex { get; }
        public int CellIndex => 0;
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);

    public class CustomPropertyDescriptorsEventArgs : EventArgs
    {
        public CustomPropertyDescriptorsEventArgs(object source, PropertyDescriptorCollection properties) { Source = source; Properties = properties; }
        public object Source { get; }
        public PropertyDescriptorCollection Properties { get; set; }
        public ITypeDescriptorContext Context => null;
    }
    public delegate void CustomPropertyDescriptorsEventHandler(object sender, CustomPropertyDescriptorsEventArgs e);

    public class SelectedChangedEventArgs : EventArgs
    {
        public SelectedChangedEventArgs(object selectedObject) { SelectedObject = selectedObject; }
        public object SelectedObject { get; }
    }
    public delegate void SelectedChangedEventHandler(object sender, SelectedChangedEventArgs e);

    public class CustomDrawRowHeaderCellEventArgs : RowEventArgs
    {
        public CustomDrawRowHeaderCellEventArgs(BaseRow row, Graphics graphics, Rectangle bounds, AppearanceObject appearance) : base(row) { Graphics = graphics; Bounds = bounds; Appearance = appearance; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public string Caption { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e);

    public class CustomDrawRowValueCellEventArgs : RowEventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row, Graphics graphics, Rectangle bounds, AppearanceObject appearance, object cellValue) : base(row) { Graphics = graphics; Bounds = bounds; Appearance = appearance; CellValue = cellValue; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);

    public class CustomDrawTreeButtonEventArgs : RowEventArgs
    {
        public CustomDrawTreeButtonEventArgs(BaseRow row, Graphics graphics, Rectangle bounds, bool expanded, TreeButtonType type) : base(row) { Graphics = graphics; Bounds = bounds; Expanded = expanded; TreeButtonType = type; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public bool Expanded { get; }
        public TreeButtonType TreeButtonType { get; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawTreeButtonEventHandler(object sender, CustomDrawTreeButtonEventArgs e);
}
