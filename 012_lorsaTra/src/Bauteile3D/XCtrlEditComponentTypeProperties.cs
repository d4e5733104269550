/*
 * A WinForms control that edits one component type in two DevExpress grids. The left grid lists
 * property rows built from the component type's attribute container and, by reflection, from its
 * construction material. The right grid lists the long texts of the positions linked through its
 * QTO rule, grouped by quantity type. Initialize must be called once after construction; it binds
 * both grids and stores the component type that later handlers rely on. Editing a shared material
 * property goes through a ValueChanging hook that can clone the material, rebind the left grid and
 * raise ComponentTypeChanged, while the CustomRowCellEdit handlers choose a shared editor per
 * cell.
 */
using DevExpress.LookAndFeel.DesignService;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.garvotor_system.Attributes;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using solvino;
using solvino.zalroRia;
using sytaTec;
using selneVo;
using fenreNo;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using System.Drawing;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Controls;
using caldero;
using DevExpress.XtraEditors.Repository;
using System.Diagnostics.Eventing.Reader;
using veltaNia.garvotor_commonUI.Editors.Extensions;
using gardeZo.Interactive;

namespace lorsaTra.Bauteile3D
{
    public class XCtrlEditComponentTypeProperties : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until Initialize runs. Initialize uses it to refuse a second call, and
        /// ReInitializeMainGrid uses it to refuse a call before Initialize. It is also the
        /// component type whose ConstructionMaterial is replaced when a material is duplicated.
        /// </summary>
        private garvotor_ComponentType _componentType = null;

        /// <summary>
        /// Raised only after a duplicated material has been added, assigned to the component type
        /// and the left grid rebound. It is not raised for ordinary value edits.
        /// </summary>
        public event Action ComponentTypeChanged;

        public XCtrlEditComponentTypeProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sizes the column to its current content, then makes that width the maximum, so the user
        /// cannot widen it past its best-fit width and the remaining columns share the rest of the
        /// grid.
        /// </summary>
        private static void CapColumnSizeToBestFit(DevExpress.XtraGrid.Columns.GridColumn col)
        {
            col.BestFit();
            col.MaxWidth = col.Width;
        }

        /// <summary>
        /// Throws ArgumentNullException on null and InvalidOperationException when called a second
        /// time. Each grid gets its data source before ForceInitialize, so the columns generated
        /// from the row type exist when they are fetched by name just after. The names come from
        /// nameof on the row properties and must match the bound types.
        /// </summary>
        public void Initialize(garvotor_ComponentType componentType)
        {
            if (componentType == null)
                throw new ArgumentNullException(nameof(componentType));

            if (_componentType != null)
                throw new InvalidOperationException();

            this._componentType = componentType;

            gridControl.DataSource = GetProperties(componentType);
            gridControl.ForceInitialize();
            // The designer disables grouping and hides the group panel, so this code-side grouping
            // by source cannot be changed by the user.
            gridView.Columns[nameof(IComponentTypeProperty.PropertySource)].Group();
            gridView.ExpandAllGroups();
            CapColumnSizeToBestFit(gridView.Columns[nameof(IComponentTypeProperty.Name)]);
            CapColumnSizeToBestFit(gridView.Columns[nameof(IComponentTypeProperty.PropertyType)]);

            // A null QTO rule yields an empty list, so this grid is still bound and its columns
            // are still generated.
            gridControlQtyLongText.DataSource = GetLongTexts(componentType.QTORule);
            gridControlQtyLongText.ForceInitialize();
            gridViewQtyLongText.Columns[nameof(QtyLongText.LongText)].ColumnEdit = repositoryItemMemoEdit;
            var editViewColumn = gridViewQtyLongText.Columns[nameof(QtyLongText.QuantityType)];
            editViewColumn.ColumnEdit = repositoryItemTextEditReadOnly;
            // Custom sort mode routes ordering of this column to
            // gridViewQtyLongText_CustomColumnSort, which puts Undefined groups first. The
            // read-only editor's CustomDisplayText shows an enum Description where one exists.
            editViewColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            editViewColumn.Group();

            gridViewQtyLongText.ExpandAllGroups();
            CapColumnSizeToBestFit(gridViewQtyLongText.Columns[nameof(QtyLongText.Oz)]);
        }

        /// <summary>
        /// One immutable row of the long-text grid. The DisplayName attributes supply the column
        /// captions.
        /// </summary>
        private sealed class QtyLongText
        {
            public QtyLongText(string oz, string longText, QuantityTypes quantityType)
            {
                this.Oz = oz;
                this.LongText = longText;
                this.QuantityType = quantityType;
            }

            [DisplayName("Ordnungszahl")]
            public string Oz { get; }

            [DisplayName("Langtext")]
            public string LongText { get; }

            [DisplayName("Abrechnungskategorie")]
            public QuantityTypes QuantityType { get; }
        }

        /// <summary>
        /// For each (quantity type, links) pair, looks up each link's OZ with GetStufe and drops
        /// links whose lookup returns null. The OrderBy key is 0 for Undefined and 1 otherwise;
        /// OrderBy is stable, so other pairs keep their order. Example: pairs (A, [x, y]) and
        /// (Undefined, [z]) give rows z/Undefined, x/A, y/A, minus any that do not resolve.
        /// </summary>
        private IReadOnlyList<QtyLongText> GetLongTexts(ComponentQtoRule rule)
        {
            if (rule == null)
                return Enumerable.Empty<QtyLongText>().AsReadOnly();
            else
                return rule
                    .GetAllOzListsByQuantityType()
                    .OrderBy(kv => kv.Item1 == QuantityTypes.Undefined ? 0 : 1)
                    .SelectMany(kv => kv.Item2.Select(link => (Leistungsverzeichnis.Instance.GetStufe(link.OZ), kv.Item1)))
                    .Where(t => t.Item1 != null)
                    .Select(t => new QtyLongText(t.Item1.NormalizedValueOZ, t.Item1.Langtext, t.Item2))
                    .AsReadOnly();
        }

        /// <summary>
        /// Rebuilds the left grid's rows from the stored component type, so reflection rows wrap
        /// the material currently assigned to it. Throws if Initialize has not run.
        /// </summary>
        private void ReInitializeMainGrid()
        {
            if (_componentType == null)
                throw new InvalidOperationException();

            gridControl.DataSource = GetProperties(_componentType);
        }

        /// <summary>
        /// EnsurePropertyIntegrity runs first, before any property is read. Attribute rows come
        /// before material rows. An attribute property is added only when TryGetAttributeProperty
        /// finds instance data, and propDef.ValueList is used as its suggestions.
        /// </summary>
        private IReadOnlyList<IComponentTypeProperty> GetProperties(garvotor_ComponentType componentType)
        {
            var props = new List<IComponentTypeProperty>();
            componentType.EnsurePropertyIntegrity();

            if (componentType.AttributContainer != null)
            {
                foreach ((propertyDefinition propDef, PropertyBase prop) in componentType.AttributContainer.GetAllProperties())
                    if (componentType.TryGetAttributeProperty(prop, out var propBase))
                        // get instance property data from component type
                        props.Add(new ComponentTypeProperty(propBase, propDef.ValueList));
            }

            if (componentType.ConstructionMaterial != null)
            {
                foreach (var prop in ComponentTypeProperty
                    // get instance property data via reflection
                    .FromObjectProperties(componentType.ConstructionMaterial))
                {
                    // Only material rows are hooked, so only edits to material properties can
                    // trigger the shared-material prompt and the duplication below.
                    prop.ValueChanging += InstanceProp_ValueChanging;
                    props.Add(prop);
                }
            }

            return props.AsReadOnly();
        }

        /// <summary>
        /// Runs before a material property is written. It returns early if another handler already
        /// cancelled, or if no other component type in the global list holds this material,
        /// compared with ==. Otherwise it asks the user and acts on the answer.
        /// </summary>
        private void InstanceProp_ValueChanging(object sender, ComponentTypeProperty<ConstructionMaterialBase>.ValueChangingEventArgs e)
        {
            if (e.Cancelled)
                return;

            // nothing to ask if the instance is not used in other components
            if (!solvino.garvotor_ComponentTypes._Instance.ComponentTypeList.Except(_componentType)
                .Select(c => c.ConstructionMaterial)
                .Any(m => m == e.Instance))
                return;

            // The three buttons are relabelled through the localizer. Yes means change the shared
            // original, OK means duplicate the material, and Cancel means abort.
            var dl = garvotorMessageBox.ShowMessage($"Die {e.DisplayName}-Eigenschaft des Materials ist auch in anderen Bauteiltypen verwendet.{Environment.NewLine}Fortfahren würde diese Eigenschaft im Bauteiltyp {_componentType.Name} überschreiben.{Environment.NewLine}Soll das Material für diesen Typ dupliziert werden?",
                "Achtung!", new[] { DialogResult.Yes, DialogResult.OK, DialogResult.Cancel }, IconTypes.Warnung, new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
                {
                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = $"Ändere ebenfalls das Original-Material.",
                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxOkButtonText] = "Dupliziere das Material.",
                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxCancelButtonText] = "Abbrechen",
                }, null);

            // Yes leaves the event uncancelled, so the setter writes to the shared material and
            // every component type using it sees the change.
            if (dl == DialogResult.Yes)
                return;

            // prevent value from being set
            e.Cancel();

            if (dl == DialogResult.Cancel)
                return;

            // The clone gets a fresh Id, and the edited property is set on the clone through the
            // same PropertyInfo the row uses.
            var newMat = SerializationTool.DeepClone(e.Instance);

            newMat.Id = Guid.NewGuid();
            e.PropertyInfo.SetValue(newMat, e.NewValue);
            // The pattern matches digits in parentheses at the end of the name. Example: "Beton
            // (2)" becomes "Beton (3)", while "Beton" has no match and becomes "Beton (2)".
            var r = new Regex(@"(?<=\()\d+(?=\)$)");
            newMat.Name = r.IsMatch(newMat.Name) ? r.Replace(newMat.Name, m => $"{int.Parse(m.Value) + 1}") : newMat.Name + " (2)";

            // If AddMaterial returns false, the component type keeps its original material, and
            // the edit stays cancelled, so nothing changes.
            var ex = solvino.ConstructionMaterials.Instance.AddMaterial(newMat);
            if (!ex)
                return;
            _componentType.ConstructionMaterial = newMat;

            // Rebinding is needed because the current rows still wrap the original material, whose
            // properties no longer belong to this component type.
            ReInitializeMainGrid();
            ComponentTypeChanged?.Invoke();
        }

        /// <summary>
        /// Colours every cell of rows whose source is Imported3D light blue. It throws if a row is
        /// not an IComponentTypeProperty.
        /// </summary>
        private void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (!(gridView.GetRow(e.RowHandle) is IComponentTypeProperty prop))
                throw new Exception();

            if (prop.PropertySource == PropertySources.Imported3D)
                e.Appearance.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Picks the combo box by the runtime type of the current value: int, double or string. Any
        /// other type, including null, throws ArgumentException. Each combo has a plus button for
        /// entering a new option.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox GetAttributeCombobox(object value)
        {
            switch (value)
            {
                case int _:
                    return repositoryItemComboBoxInt;
                case double _:
                    return repositoryItemComboBoxDouble;
                case string _:
                    return repositoryItemComboBoxString;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Picks a typed editor for a material property by the current value's runtime type, and a
        /// null value is edited as a string. The single enum combo box is cleared and refilled with
        /// this row's suggestions each time an enum cell enters edit mode, inside
        /// BeginInit/EndInit.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItem GetConstructionMaterialEdit(object value, IReadOnlyList<object> values)
        {
            switch (value)
            {
                case int _:
                    return repositoryItemTextEditInt;
                case double _:
                    return repositoryItemTextEditDouble;
                case string _:
                case null:
                    return repositoryItemTextEditString;
                case bool _:
                    return repositoryItemCheckEdit;
                case Enum e:
                    {
                        repositoryItemComboBoxEnum.BeginInit();
                        repositoryItemComboBoxEnum.Items.Clear();
                        repositoryItemComboBoxEnum.Items.AddRange(values.ToList());
                        repositoryItemComboBoxEnum.EndInit();
                        return repositoryItemComboBoxEnum;
                    }
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Sets the editor used while a cell is being edited, separately from the display editor in
        /// gridView_CustomRowCellEdit. Source and Type cells get the read-only editor. For Value
        /// cells, AttributePreset rows get a combo filled with the row's suggestions and Imported3D
        /// rows get a typed editor. Rows with any other source leave e.RepositoryItem unchanged.
        /// </summary>
        private void gridView_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            switch (e.Column.FieldName)
            {
                case nameof(IComponentTypeProperty.PropertyType):
                case nameof(IComponentTypeProperty.PropertySource):
                    e.RepositoryItem = repositoryItemTextEditReadOnly;
                    break;
                case nameof(IComponentTypeProperty.Value):
                    {
                        var prop = gridView.GetRow(e.RowHandle) as IComponentTypeProperty;
                        if (prop == null)
                            throw new Exception();

                        switch (prop.PropertySource)
                        {
                            case PropertySources.AttributePreset:
                                var combobox = GetAttributeCombobox(prop.Value);
                                combobox.ReinitializeItems(prop.ValueSuggestions.ToList());
                                e.RepositoryItem = combobox;
                                break;
                            case PropertySources.Imported3D:
                                e.RepositoryItem = GetConstructionMaterialEdit(prop.Value, prop.ValueSuggestions);
                                break;
                            default:
                                break;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Display editor for every column. Bool values show as a Ja/Nein check box, and all other
        /// values use the read-only text editor, whose CustomDisplayText turns Types and described
        /// enums into labels.
        /// </summary>
        private void gridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.CellValue is bool)
                e.RepositoryItem = repositoryItemCheckEdit;
            else
                e.RepositoryItem = repositoryItemTextEditReadOnly;

        }

        /// <summary>
        /// Row wrapper for an attribute property. Value reads and writes go straight to the
        /// PropertyBase with no ValueChanging hook. Null suggestions become an empty list, so
        /// ValueSuggestions is never null.
        /// </summary>
        private sealed class ComponentTypeProperty : IComponentTypeProperty
        {
            private readonly PropertyBase _property;

            public ComponentTypeProperty(PropertyBase prop, IEnumerable<object> valueSuggestions)
            {
                this._property = prop;
                ValueSuggestions = valueSuggestions?.AsReadOnly() ?? new List<object>().AsReadOnly();
            }

            public ComponentTypeProperty(PropertyBase prop)
                : this(prop, null)
            {

            }

            public string Name => _property.Name;

            public PropertySources PropertySource => _property.PropertySource;

            public object Value
            {
                get => _property.GetValue();
                set => _property.SetValue(value);
            }

            /// <summary>
            /// Derived from the runtime type of the current value, not a declared type, so an int
            /// value reports int and is shown as Ganzzahl.
            /// </summary>
            public Type PropertyType => Value.GetType();

            public IReadOnlyList<object> ValueSuggestions { get; }

            /// <summary>
            /// Forwarding helper that lets the compiler infer T from the argument.
            /// </summary>
            public static IEnumerable<ComponentTypeProperty<T>> FromObjectProperties<T>(T obj)
                => ComponentTypeProperty<T>.FromObjectProperties(obj);
        }

        /// <summary>
        /// Row wrapper for one reflected property of an object. Reads go straight through, while
        /// writes first raise ValueChanging and can be vetoed.
        /// </summary>
        private sealed class ComponentTypeProperty<T> : IComponentTypeProperty
        {
            /// <summary>
            /// Shared by every ValueChanging handler. Cancelled can only go from false to true, so
            /// a veto by one handler holds for the ones after it and for the setter.
            /// </summary>
            public sealed class ValueChangingEventArgs : EventArgs
            {
                public ValueChangingEventArgs(T instance, PropertyInfo propertyInfo, object oldValue, object newValue, string displayName)
                {
                    Instance = instance;
                    PropertyInfo = propertyInfo;
                    OldValue = oldValue;
                    NewValue = newValue;
                    this.DisplayName = displayName;
                }

                public T Instance { get; }
                public PropertyInfo PropertyInfo { get; }
                public string DisplayName { get; }
                public object OldValue { get; }
                public object NewValue { get; }

                public bool Cancelled { get; private set; } = false;

                public void Cancel()
                {
                    Cancelled = true;
                }
            }

            private readonly PropertyInfo _propInfo;
            private readonly T _obj;

            public ComponentTypeProperty(T obj, PropertyInfo propInfo, string name, PropertySources propertySource, IReadOnlyList<object> valueSuggestions)
            {
                this._propInfo = propInfo;
                this._obj = obj;
                this.Name = name;
                this.PropertySource = propertySource;
                this.ValueSuggestions = valueSuggestions;
            }

            public string Name { get; }
            public PropertySources PropertySource { get; }

            public Type PropertyType => _propInfo.PropertyType;

            public event EventHandler<ValueChangingEventArgs> ValueChanging;

            /// <summary>
            /// The old value is read before the event fires. The write to _obj happens only if no
            /// handler cancelled, which is how duplication keeps the original material unchanged.
            /// </summary>
            public object Value
            {
                get => _propInfo.GetValue(_obj);
                set
                {
                    object oldValue = Value;
                    var eventArgs = new ValueChangingEventArgs(_obj, _propInfo, oldValue, value, Name);
                    ValueChanging?.Invoke(this, eventArgs);

                    if (eventArgs.Cancelled)
                        return;

                    _propInfo.SetValue(_obj, value);
                }
            }

            public IReadOnlyList<object> ValueSuggestions { get; }

            /// <summary>
            /// Yields one row per public property of the object's runtime type and skips those
            /// marked [Browsable(false)]. Enum properties get suggestions: the values accepted by a
            /// ValidEnumValueAttribute if any exist, otherwise all values. Other properties get an
            /// empty list. The source comes from the property's attribute, else the declaring
            /// type's, else Default. The caption is the DisplayName or the property name.
            /// </summary>
            public static IEnumerable<ComponentTypeProperty<T>> FromObjectProperties(T obj)
            {
                foreach (var prop in obj.GetType().GetProperties())
                {
                    if (prop.GetCustomAttribute<BrowsableAttribute>() is BrowsableAttribute browsable)
                        if (!browsable.Browsable)
                            continue;

                    var suggestions = new List<object>();
                    if (prop.PropertyType.IsEnum)
                    {
                        var enumValueAttributes = prop.GetCustomAttributes<ValidEnumValueAttribute>().AsReadOnly();
                        if (enumValueAttributes.Count > 0)
                            suggestions.AddRange(Enum.GetValues(prop.PropertyType).Cast<Enum>().Where(e => enumValueAttributes.Any(a => a.MatchEnum(e))));
                        else
                            suggestions.AddRange(Enum.GetValues(prop.PropertyType).Cast<Enum>());
                    }

                    var psAttribute = prop.GetCustomAttribute<PropertySourceAttribute>()
                        ?? prop.DeclaringType.GetCustomAttribute<PropertySourceAttribute>();
                    var propSource = psAttribute?.PropertySource ?? PropertySources.Default;

                    var display = prop.GetCustomAttribute<DisplayNameAttribute>();
                    string name = display == null ? prop.Name : display.DisplayName;
                    yield return new ComponentTypeProperty<T>(obj, prop, name, propSource, suggestions);
                }

            }
        }

        /// <summary>
        /// The row contract of the left grid. DisplayName supplies the column captions,
        /// Editable(false) marks Source and Type as read-only, and Browsable(false) keeps
        /// ValueSuggestions out of the columns. The nameof lookups in this class depend on these
        /// member names.
        /// </summary>
        private interface IComponentTypeProperty
        {
            [DisplayName("Name")]
            string Name { get; }

            [DisplayName("Quelle")]
            [Editable(false)]
            PropertySources PropertySource { get; }

            [Editable(false)]
            [DisplayName("Typ")]
            Type PropertyType { get; }

            [DisplayName("Wert")]
            object Value { get; set; }

            [Browsable(false)]
            IReadOnlyList<object> ValueSuggestions { get; }
        }

        /// <summary>
        /// The find filter is reapplied on every text change in the search box.
        /// </summary>
        private void textEditSearchQty_EditValueChanged(object sender, EventArgs e)
        {
            gridViewQtyLongText.ApplyFindFilter(textEditSearchQty.Text);
        }

        /// <summary>
        /// Group rows are skipped. A data row is coloured only when its quantity type carries a
        /// KnownColorAttribute, and any row that is not a QtyLongText throws.
        /// </summary>
        private void gridViewQtyLongText_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (!gridViewQtyLongText.IsDataRow(e.RowHandle))
                return;

            var item = gridViewQtyLongText.GetRow(e.RowHandle);
            if (!(item is QtyLongText qtyProp))
                throw new ArgumentException();

            if (!qtyProp.QuantityType.TryGetAttribute<KnownColorAttribute>(out var kc))
                return;

            e.Appearance.BackColor = Color.FromKnownColor(kc.KnownColor);
        }

        /// <summary>
        /// Ordering for the QuantityType column. Undefined sorts before every other value, and the
        /// rest use the enum CompareTo. Example: Undefined against any other value gives -1.
        /// Handled tells the grid to use this result, and a column or value of any other kind
        /// throws.
        /// </summary>
        private void gridViewQtyLongText_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName != nameof(QtyLongText.QuantityType))
                throw new InvalidOperationException();

            if (!(e.Value1 is QuantityTypes rowValue1))
                throw new InvalidOperationException();

            if (!(e.Value2 is QuantityTypes rowValue2))
                throw new InvalidOperationException();

            if (rowValue1 == rowValue2)
                e.Result = 0;
            else if (rowValue1 == QuantityTypes.Undefined)
                e.Result = -1;
            else if (rowValue2 == QuantityTypes.Undefined)
                e.Result = 1;
            else
                e.Result = rowValue1.CompareTo(rowValue2);
            e.Handled = true;
        }

        /// <summary>
        /// Only the plus button acts. It asks for a new text, and on success writes it straight
        /// into the active editor as its value.
        /// </summary>
        private void repositoryItemComboBoxString_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Plus)
                return;

            if (ReusablePopup.TryGetResult("Neue Option", "Zeichenkette", out string result, MaskType.None, null, null, null))
            {
                ((DevExpress.XtraEditors.BaseEdit)sender).EditValue = result;
            }
        }

        /// <summary>
        /// The popup uses a numeric mask and double.Parse, so the editor receives a double.
        /// </summary>
        private void repositoryItemComboBoxDouble_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Plus)
                return;

            if (ReusablePopup.TryGetResult<double>("Neue Option", "Zahl", double.Parse, out double result, MaskType.Numeric, null, null, null))
            {
                ((DevExpress.XtraEditors.BaseEdit)sender).EditValue = result;
            }
        }

        /// <summary>
        /// The regex mask allows an optional minus sign followed by digits, and int.Parse turns the
        /// text into the int written to the editor.
        /// </summary>
        private void repositoryItemComboBoxInt_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Plus)
                return;

            if (ReusablePopup.TryGetResult<int>("Neue Option", "Ganzzahl", int.Parse, out int result, MaskType.RegEx, @"-?\d+", null, null))
            {
                ((DevExpress.XtraEditors.BaseEdit)sender).EditValue = result;
            }
        }

        /// <summary>
        /// Converts text input to a double. Text that does not parse cancels the change, and
        /// non-string values pass unchanged.
        /// </summary>
        private void repositoryItemComboBoxDouble_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue is string s)
            {
                if (double.TryParse(s, out double res))
                {
                    e.NewValue = res;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Converts text input to an int. Unlike the double combo, text that does not parse is
        /// replaced by the old value instead of cancelling the change.
        /// </summary>
        private void repositoryItemComboBoxInt_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue is string s)
            {
                if (int.TryParse(s, out int res))
                {
                    e.NewValue = res;
                }
                else
                {
                    e.NewValue = e.OldValue;
                }
            }
        }

        private void repositoryItemComboBoxString_EditValueChanging(object sender, ChangingEventArgs e)
        {
        }

        private void repositoryItemTextEditEnum_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Maps Type values from the Type column to labels: string is Zeichenkette, int is
        /// Ganzzahl, double is Zahl, bool is Ja / Nein, and any enum type is Liste. Enums with a
        /// Description show it. Plain enums, strings, numbers, bools and null keep the default
        /// text. Any other value, including an unlisted Type such as typeof(DateTime), throws.
        /// </summary>
        private void repositoryItemTextEditReadonly_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            switch (e.Value)
            {
                case Type propType when propType == typeof(string):
                    e.DisplayText = "Zeichenkette";
                    break;
                case Type propType when propType == typeof(int):
                    e.DisplayText = "Ganzzahl";
                    break;
                case Type propType when propType == typeof(double):
                    e.DisplayText = "Zahl";
                    break;
                case Type propType when propType == typeof(bool):
                    e.DisplayText = "Ja / Nein";
                    break;
                case Type propType when propType.IsEnum:
                    e.DisplayText = "Liste";
                    break;
                case Enum enumValue when enumValue.TryGetAttribute<DescriptionAttribute>(out var descAttr):
                    e.DisplayText = descAttr.Description;
                    break;
                case Enum _:
                case string _:
                case int _:
                case double _:
                case bool _:
                case null:
                    break;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Handles the text of each dropdown item, while the CustomDisplayText handler below
        /// handles the edit box. Both use the Description, so the list and the selected value show
        /// the same text.
        /// </summary>
        private void repositoryItemComboBoxEnum_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value is Enum enumValue && enumValue.TryGetAttribute<DescriptionAttribute>(out var descAttr))
                e.DisplayText = descAttr.Description;
        }

        private void repositoryItemComboBoxEnum_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value is Enum enumValue && enumValue.TryGetAttribute<DescriptionAttribute>(out var descAttr))
                e.DisplayText = descAttr.Description;
        }

        /// <summary>
        /// Holds designer components that Dispose releases along with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out the left property grid, a splitter and a right group with the search box above
        /// the long-text grid. It registers the shared editors and hooks up the event handlers
        /// above. The int and double combos disable typing, and the int and double text editors use
        /// de-DE numeric masks.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.textEditSearchQty = new DevExpress.XtraEditors.TextEdit();
            this.gridControlQtyLongText = new DevExpress.XtraGrid.GridControl();
            this.gridViewQtyLongText = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBoxString = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBoxInt = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBoxDouble = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEditInt = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditDouble = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditString = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditReadOnly = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBoxEnum = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSearchQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearchQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlQtyLongText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQtyLongText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxDouble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDouble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditReadOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxEnum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSearchQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.textEditSearchQty);
            this.layoutControl.Controls.Add(this.gridControlQtyLongText);
            this.layoutControl.Controls.Add(this.gridControl);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(528, 417, 650, 400);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(1125, 455);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // textEditSearchQty
            // 
            this.textEditSearchQty.Location = new System.Drawing.Point(708, 15);
            this.textEditSearchQty.Name = "textEditSearchQty";
            this.textEditSearchQty.Size = new System.Drawing.Size(402, 20);
            this.textEditSearchQty.StyleController = this.layoutControl;
            this.textEditSearchQty.TabIndex = 6;
            this.textEditSearchQty.EditValueChanged += new System.EventHandler(this.textEditSearchQty_EditValueChanged);
            // 
            // gridControlQtyLongText
            // 
            this.gridControlQtyLongText.Location = new System.Drawing.Point(491, 39);
            this.gridControlQtyLongText.MainView = this.gridViewQtyLongText;
            this.gridControlQtyLongText.Name = "gridControlQtyLongText";
            this.gridControlQtyLongText.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit});
            this.gridControlQtyLongText.Size = new System.Drawing.Size(619, 401);
            this.gridControlQtyLongText.TabIndex = 5;
            this.gridControlQtyLongText.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewQtyLongText});
            // 
            // gridViewQtyLongText
            // 
            this.gridViewQtyLongText.GridControl = this.gridControlQtyLongText;
            this.gridViewQtyLongText.Name = "gridViewQtyLongText";
            this.gridViewQtyLongText.OptionsCustomization.AllowGroup = false;
            this.gridViewQtyLongText.OptionsMenu.EnableFooterMenu = false;
            this.gridViewQtyLongText.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewQtyLongText.OptionsView.RowAutoHeight = true;
            this.gridViewQtyLongText.OptionsView.ShowGroupPanel = false;
            this.gridViewQtyLongText.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewQtyLongText_RowStyle);
            this.gridViewQtyLongText.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewQtyLongText_CustomColumnSort);
            // 
            // repositoryItemMemoEdit
            // 
            this.repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(12, 12);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxString,
            this.repositoryItemComboBoxInt,
            this.repositoryItemComboBoxDouble,
            this.repositoryItemTextEditInt,
            this.repositoryItemTextEditDouble,
            this.repositoryItemTextEditString,
            this.repositoryItemTextEditReadOnly,
            this.repositoryItemComboBoxEnum,
            this.repositoryItemCheckEdit});
            this.gridControl.Size = new System.Drawing.Size(462, 431);
            this.gridControl.TabIndex = 4;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit);
            this.gridView.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEditForEditing);
            // 
            // repositoryItemComboBoxString
            // 
            this.repositoryItemComboBoxString.AutoHeight = false;
            toolTipItem1.Text = "Neue Option hinzufügen";
            superToolTip1.Items.Add(toolTipItem1);
            this.repositoryItemComboBoxString.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemComboBoxString.Name = "repositoryItemComboBoxString";
            this.repositoryItemComboBoxString.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemComboBoxString_ButtonClick);
            this.repositoryItemComboBoxString.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemComboBoxString_EditValueChanging);
            // 
            // repositoryItemComboBoxInt
            // 
            this.repositoryItemComboBoxInt.AutoHeight = false;
            toolTipItem2.Text = "Neue Option hinzufügen";
            superToolTip2.Items.Add(toolTipItem2);
            this.repositoryItemComboBoxInt.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemComboBoxInt.Name = "repositoryItemComboBoxInt";
            this.repositoryItemComboBoxInt.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxInt.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemComboBoxInt_ButtonClick);
            this.repositoryItemComboBoxInt.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemComboBoxInt_EditValueChanging);
            // 
            // repositoryItemComboBoxDouble
            // 
            this.repositoryItemComboBoxDouble.AutoHeight = false;
            toolTipItem3.Text = "Neue Option hinzufügen";
            superToolTip3.Items.Add(toolTipItem3);
            this.repositoryItemComboBoxDouble.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemComboBoxDouble.Name = "repositoryItemComboBoxDouble";
            this.repositoryItemComboBoxDouble.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxDouble.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemComboBoxDouble_ButtonClick);
            this.repositoryItemComboBoxDouble.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemComboBoxDouble_EditValueChanging);
            // 
            // repositoryItemTextEditInt
            // 
            this.repositoryItemTextEditInt.AutoHeight = false;
            this.repositoryItemTextEditInt.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemTextEditInt.MaskSettings.Set("culture", "de-DE");
            this.repositoryItemTextEditInt.MaskSettings.Set("mask", "d");
            this.repositoryItemTextEditInt.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.repositoryItemTextEditInt.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.repositoryItemTextEditInt.MaskSettings.Set("valueType", typeof(int));
            this.repositoryItemTextEditInt.Name = "repositoryItemTextEditInt";
            // 
            // repositoryItemTextEditDouble
            // 
            this.repositoryItemTextEditDouble.AutoHeight = false;
            this.repositoryItemTextEditDouble.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemTextEditDouble.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.repositoryItemTextEditDouble.MaskSettings.Set("mask", "f");
            this.repositoryItemTextEditDouble.MaskSettings.Set("culture", "de-DE");
            this.repositoryItemTextEditDouble.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.repositoryItemTextEditDouble.MaskSettings.Set("valueType", typeof(double));
            this.repositoryItemTextEditDouble.Name = "repositoryItemTextEditDouble";
            // 
            // repositoryItemTextEditString
            // 
            this.repositoryItemTextEditString.AutoHeight = false;
            this.repositoryItemTextEditString.Name = "repositoryItemTextEditString";
            // 
            // repositoryItemTextEditReadOnly
            // 
            this.repositoryItemTextEditReadOnly.AutoHeight = false;
            this.repositoryItemTextEditReadOnly.Name = "repositoryItemTextEditReadOnly";
            this.repositoryItemTextEditReadOnly.ReadOnly = true;
            this.repositoryItemTextEditReadOnly.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemTextEditReadonly_CustomDisplayText);
            // 
            // repositoryItemComboBoxEnum
            // 
            this.repositoryItemComboBoxEnum.AutoHeight = false;
            this.repositoryItemComboBoxEnum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxEnum.Name = "repositoryItemComboBoxEnum";
            this.repositoryItemComboBoxEnum.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxEnum.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.repositoryItemComboBoxEnum_CustomItemDisplayText);
            this.repositoryItemComboBoxEnum.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemComboBoxEnum_CustomDisplayText);
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Caption = "";
            this.repositoryItemCheckEdit.DisplayValueChecked = "Ja";
            this.repositoryItemCheckEdit.DisplayValueUnchecked = "Nein";
            this.repositoryItemCheckEdit.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroup1,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1125, 455);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl;
            this.layoutControlItem1.CustomizationFormText = "Eigenschaften";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(466, 435);
            this.layoutControlItem1.Text = "Eigenschaften";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItemSearchQty});
            this.layoutControlGroup1.Location = new System.Drawing.Point(476, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(629, 435);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControlQtyLongText;
            this.layoutControlItem2.CustomizationFormText = "Langtexte";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(623, 405);
            this.layoutControlItem2.Text = "Langtexte";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemSearchQty
            // 
            this.layoutControlItemSearchQty.Control = this.textEditSearchQty;
            this.layoutControlItemSearchQty.CustomizationFormText = "Suche in Ordnungszahlen und Langtexten:";
            this.layoutControlItemSearchQty.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSearchQty.Name = "layoutControlItemSearchQty";
            this.layoutControlItemSearchQty.OptionsToolTip.ToolTip = "Durchsucht Ordnungszahlen, Langtexte und Abrechnungskategorien der zugeordneten Positionen.";
            this.layoutControlItemSearchQty.Size = new System.Drawing.Size(623, 24);
            this.layoutControlItemSearchQty.Text = "Suche in Ordnungszahlen und Langtexten:";
            this.layoutControlItemSearchQty.TextSize = new System.Drawing.Size(205, 13);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(466, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 435);
            // 
            // XCtrlEditComponentTypeProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "XCtrlEditComponentTypeProperties";
            this.Size = new System.Drawing.Size(1125, 455);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearchQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlQtyLongText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQtyLongText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxDouble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDouble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditReadOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxEnum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSearchQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The repository items are shared editors handed out per cell by the CustomRowCellEdit
        /// handlers, so one instance serves every row. That is why the enum combo box is refilled
        /// each time an enum cell is edited.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxString;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxInt;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxDouble;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditInt;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditDouble;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditString;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditReadOnly;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxEnum;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraGrid.GridControl gridControlQtyLongText;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewQtyLongText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditSearchQty;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSearchQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }
}
