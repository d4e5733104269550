/*
 * Base user control for panels that edit object settings, where every editor starts in a "no
 * change" state. Subclasses register their editors through the RegisterAndSetup methods, which key
 * each one by its control Name in a private dictionary. GetChangedEditors returns only the editors
 * the user moved away from that state. The control also runs an interactive two-point pick loop in
 * PickAngle. After each point it calls the CalculateAngle hook, and MeasureFunctionMouseMove draws
 * a rubber band. Both rely on static measurement fields shared by every instance.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using GeometrieManager;
using lorsaTra.Common;
using lorlaZa;
using fennoNor.garvotor_Extensions.Generic;
using fenreNo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static lorlaZa.graphicInteractiveContext;

namespace lorsaTra.Common
{
    public partial class xctrlEditObjectDataBase : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Name given to the placeholder item that is inserted first into every registered combo
        /// box.
        /// </summary>
        protected string noEditItemName = "<Keine Änderung>";
        /// <summary>
        /// Text the placeholder shows, because its ToString returns SelectName.
        /// </summary>
        protected string noEditDisplayName = "<Keine Änderung>";


        protected class DefaultComboBoxEditItem
        {

        }

        /// <summary>
        /// Placeholder combo item: getChangedEditors treats a combo whose selected item is of this
        /// type as unchanged, so only a real choice counts as an edit.
        /// </summary>
        protected class NoEditComboBoxEditItem : DefaultComboBoxEditItem 
        {
            string name = string.Empty;
            string selectName = string.Empty;
            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public string SelectName
            {
                get { return selectName; }
                set { selectName = value; }
            }
            public override string ToString()
            {
                return SelectName;
            }
        }

        /// <summary>
        /// Dictionary is used, for an easy comparison of new and old values.
        /// </summary>
        private Dictionary<string, BaseEdit> registerEditControlsDictionary = new Dictionary<string, BaseEdit>();

        /// <summary>
        /// Looked up on every access from the base module instance, not cached in the control.
        /// </summary>
        protected lorlaZa.graphicDataSourceModule GI => ((global::caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection;
        /// <summary>
        /// Fully transparent black (ARGB 0,0,0,0) marks a color editor as unchanged. It is not
        /// equal to Color.Empty, which is why getChangedEditors tests both values.
        /// </summary>
        protected System.Drawing.Color defaultColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);

        public xctrlEditObjectDataBase()
        {
            InitializeComponent();
        }

        protected virtual void setIcons()
        {

        }

        /// <summary>
        /// ComboBoxEdit and ColorEdit both derive from TextEdit, so they are tested first and each
        /// branch ends with continue; otherwise they would fall into the text check. Editors of any
        /// other type are never reported. The result follows the dictionary's enumeration order.
        /// </summary>
        protected virtual List<BaseEdit> getChangedEditors(Dictionary<string, BaseEdit> registerEditControlsDictionary)
        {
            List<BaseEdit> changedEditors = new List<BaseEdit>();

            foreach (var controlPair in registerEditControlsDictionary)
            {
                var comboBoxEditControl = (controlPair.Value as ComboBoxEdit);
                if (comboBoxEditControl != null)
                {
                    if (!(comboBoxEditControl.SelectedItem is NoEditComboBoxEditItem))
                    {
                        changedEditors.Add(comboBoxEditControl);
                    }
                    continue;
                }
                var colorEditControl = (controlPair.Value as ColorEdit);
                if (colorEditControl != null)
                {
                    // A color counts as changed only if it is neither the transparent default nor
                    // Color.Empty.
                    if (colorEditControl.Color != defaultColor)
                    {
                        if (!colorEditControl.Color.IsEmpty)
                        {
                            changedEditors.Add(colorEditControl);
                        }
                    }
                    continue;
                }
                var textEditControl = (controlPair.Value as TextEdit);
                if (textEditControl != null)
                {
                    // Any non-empty text counts as a change, so resetTextEdit must clear Text for
                    // the editor to count as unchanged again.
                    if (textEditControl.Text != string.Empty)
                    {
                        if (!(textEditControl.Properties.Mask.MaskType == MaskType.Numeric && textEditControl.Text == "\\d+"))
                        {
                            changedEditors.Add(textEditControl);
                        }
                    }
                    continue;
                }
            }

            return changedEditors;
        }

        /// <summary>
        /// Static, so every instance and both PickAngle and MeasureFunctionMouseMove work on the
        /// same polyline and points.
        /// </summary>
        private static GeoObjectPolyline3D MeasurePolyline = new GeoObjectPolyline3D();
        private static GeoPoint3D MeasurePA = new GeoPoint3D();
        private static GeoPoint3D MeasurePE = new GeoPoint3D();
        /// <summary>
        /// Hook called by PickAngle after each picked point, with the polyline holding one point
        /// and then two.
        /// </summary>
        protected virtual void CalculateAngle(GeoObjectPolyline3D measurePolyline)
        {

        }
        protected virtual void ApplyChanges(List<BaseEdit> changedEditors)
        {

        }

        protected void RegisterAndSetupColorEdit(ColorEdit colorEdit)
        {
            RegisterEditControl(colorEdit);
        }

        protected void RegisterAndSetupTextEdit(TextEdit textEdit)
        {
            RegisterEditControl(textEdit);
        }

        protected void RegisterAndSetupComboboxEdit(ComboBoxEdit comboBoxEdit, Type enumType)
        {
            RegisterAndSetupComboboxEdit(comboBoxEdit, enumType, Enumerable.Empty<Enum>());
        }

        /// <summary>
        /// Order matters: the placeholder is added before the enum values so it sits at index 0,
        /// which InitializeDefaultIndex then selects. For an enum A, B, C with B excluded, the
        /// items become placeholder, A, C. Disabling the text editor means only list items can be
        /// chosen.
        /// </summary>
        protected void RegisterAndSetupComboboxEdit(ComboBoxEdit comboBoxEdit, Type enumType, IEnumerable<Enum> excludedItems)
        {
            RegisterEditControl(comboBoxEdit);
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            int index = comboBoxEdit.Properties.Items.Add(new NoEditComboBoxEditItem()
            {
                Name = this.noEditItemName,
                SelectName = this.noEditDisplayName,
            });
            AddEnumertationToControl(comboBoxEdit, enumType, excludedItems);
            InitializeDefaultIndex(comboBoxEdit);
        }

        protected void RegisterAndSetupComboboxEdit(ComboBoxEdit comboBoxEdit, List<object> itemList)
        {
            RegisterAndSetupComboboxEdit(comboBoxEdit, itemList, Enumerable.Empty<object>());
        }

        /// <summary>
        /// Except compares with default equality and also removes duplicates from itemList, so [x,
        /// x, y] with nothing excluded yields placeholder, x, y.
        /// </summary>
        protected void RegisterAndSetupComboboxEdit(ComboBoxEdit comboBoxEdit, List<object> itemList, IEnumerable<object> excludedItems)
        {
            RegisterEditControl(comboBoxEdit);
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            int index = comboBoxEdit.Properties.Items.Add(new NoEditComboBoxEditItem()
            {
                Name = this.noEditItemName,
                SelectName = this.noEditDisplayName,
            });
            AddEnumertationToControl(comboBoxEdit, itemList, excludedItems);
            InitializeDefaultIndex(comboBoxEdit);
        }

        protected void ClosePanel()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        protected List<BaseEdit> GetChangedEditors()
        {
            return getChangedEditors(registerEditControlsDictionary);
        }

        /// <summary>
        /// Restoring defaultColor makes getChangedEditors treat the editor as unchanged again; the
        /// layout item is then hidden.
        /// </summary>
        protected void resetColorEdit(ColorEdit colorEdit, LayoutControlItem lci)
        {
            colorEdit.Color = defaultColor;
            colorEdit.Select();
            SetLayoutControlItemVisibility(lci, LayoutVisibility.Never);
        }

        protected void resetTextEdit(TextEdit textEdit, LayoutControlItem lci)
        {
            textEdit.Text = string.Empty;
            textEdit.EditValue = null;
            textEdit.Select();
            SetLayoutControlItemVisibility(lci, LayoutVisibility.Never);
        }

        /// <summary>
        /// Same as the other overload, except that focus moves to the given button instead of the
        /// cleared editor.
        /// </summary>
        protected void resetTextEdit(TextEdit textEdit, SimpleButton but, LayoutControlItem lci)
        {
            textEdit.Text = string.Empty;
            textEdit.EditValue = null;
            but.Select();
            SetLayoutControlItemVisibility(lci, LayoutVisibility.Never);
        }

        /// <summary>
        /// Counterpart to the reset methods: makes the layout item visible again.
        /// </summary>
        protected void setColorRestButtonVisible(LayoutControlItem lci)
        {
            SetLayoutControlItemVisibility(lci, LayoutVisibility.Always);
        }

        protected void setTextRestButtonVisible(LayoutControlItem lci)
        {
            SetLayoutControlItemVisibility(lci, LayoutVisibility.Always);
        }

        /// <summary>
        /// Keeps the order of controlDictionary. Editors in changedEditors that are absent from the
        /// dictionary are dropped. Contains is a linear search per entry.
        /// </summary>
        protected void ReceiveAllEditors(List<BaseEdit> changedEditors, Dictionary<string, BaseEdit> controlDictionary, out List<BaseEdit> editors)
        {
            editors = controlDictionary.Where(i => changedEditors.Contains(i.Value)).Select(i => i.Value).ToList();
        }

        /// <summary>
        /// Point selection is limited to solsaBex.InterfacePointBase objects. The shared polyline
        /// is cleared first, so points from an earlier run do not carry over.
        /// </summary>
        protected void PickAngle(bool clearGraphic = true)
        {
            graphicInteractiveContext GC = GI.CreateInteractiveContext(clearGraphic);
            GC.InitSelectionByType();
            GC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            GC.SetDraggingFunction(MeasureFunctionMouseMove);
            MeasurePolyline.Clear();
            // Trace: the first coordinate input adds the apex and calls CalculateAngle with one
            // point; the second adds the other point and calls it with two, then the loop ends.
            while (true)
            {
                if (MeasurePolyline.PL.Count == 0)
                {
                    GC.DisplayText("");
                    GC.DisplayText("Bitte den Scheitelpunkt auswählen…");
                }
                else
                {
                    GC.DisplayText("Bitte den zweiten Punkt auswählen…");
                }
                InputKind input = GC.InputCoordAndSelect();
                if (input == InputKind.InputCoord || input == InputKind.InputCoord)
                {
                    GeoPoint3D p3D = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                    MeasurePolyline.PL.Add(p3D);
                    CalculateAngle(MeasurePolyline);
                    if (MeasurePolyline.PL.Count == 2)
                    {
                        break;
                    }
                }
                else
                {
                    // With a point already picked, other input discards it and asks for the apex
                    // again unless the context reports a user cancel; with no points, other input
                    // ends the pick at once.
                    if (MeasurePolyline.PL.Count > 0)
                    {
                        MeasurePolyline.Clear();
                    }
                    else
                    {
                        break;
                    }
                    if (GC.IsCancelledByUser())
                    {
                        break;
                    }
                }
            }

            // Reached on every exit from the loop, so the context is closed whether the pick
            // finished or was abandoned.
            GC.CloseContext();
        }

        /// <summary>
        /// Draws only after the apex is picked: the polyline so far in red at width 2, then a
        /// magenta line from the last picked point to the cursor's world position.
        /// </summary>
        protected void MeasureFunctionMouseMove(DraggingData dragging)
        {
            if (MeasurePolyline.PL.Count > 0)
            {
                MeasurePA.set3D(MeasurePolyline.PL[MeasurePolyline.PL.Count - 1]);
                MeasurePE.set3D(dragging.World);

                dragging.DGL.AddAdaptiveModes(true, false);
                dragging.DGL.AddBorderFillModes(true, false);
                dragging.DGL.AddColorDef(Color.Red);
                dragging.DGL.AddLineWidth(2.0);
                dragging.DGL.AddPolyline2D(MeasurePolyline.Create2DPolyline());
                dragging.DGL.AddColorDef(Color.Magenta);
                dragging.DGL.AddLine2D(MeasurePA, dragging.World);
                dragging.DGL.AddAdaptiveModesOff();
            }
        }

        protected void SetCursor(Cursor cursor)
        {
            Cursor.Current = cursor;
        }

        /// <summary>
        /// Only Yes and No are offered, so the result is one of those two unless the message box
        /// returns something else on close.
        /// </summary>
        protected DialogResult AskUserForConsent()
        {
            string text = "Möchten Sie die Einstellungen anwenden?";
            string caption = "Bestätigung";
            return garvotorMessageBox.ShowMessage(text, caption, new DialogResult[]
            {
                DialogResult.Yes,
                DialogResult.No
            }, IconTypes.Frage);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when a second editor with the same Name, or the
        /// same editor twice, is registered.
        /// </summary>
        private void RegisterEditControl(BaseEdit baseEdit)
        {
            registerEditControlsDictionary.Add(baseEdit.Name, baseEdit);
        }

        private void InitializeDefaultIndex(ComboBoxEdit comboBoxEdit)
        {

            comboBoxEdit.SelectedIndex = 0; //Index 0 is always the <Keine Änderung> entry
        }

        private void AddEnumertationToControl(ComboBoxEdit comboBoxEdit, Type enumerationType)
        {
            AddEnumertationToControl(comboBoxEdit, enumerationType, Enumerable.Empty<Enum>());
        }

        /// <summary>
        /// Enum.GetValues throws ArgumentException if the type is not an enum. Aliased members that
        /// share a value collapse to one entry through Except.
        /// </summary>
        private void AddEnumertationToControl(ComboBoxEdit comboBoxEdit, Type enumerationType, IEnumerable<Enum> excludelist)
        {
            var itemCollection = comboBoxEdit.Properties.Items;
            object[] enumValues = Enum.GetValues(enumerationType)
                .Cast<Enum>()
                .Except(excludelist)
                .ToArray();
            itemCollection.AddRange(enumValues);
        }

        private void AddEnumertationToControl(ComboBoxEdit comboBoxEdit, List<object> itemList)
        {
            AddEnumertationToControl(comboBoxEdit, itemList, Enumerable.Empty<object>());
        }

        private void AddEnumertationToControl(ComboBoxEdit comboBoxEdit, List<object> itemList, IEnumerable<object> excludedItems)
        {
            comboBoxEdit.Properties.Items.AddRange(itemList.Except(excludedItems).ToArray());
        }

        private void SetLayoutControlItemVisibility(LayoutControlItem lci, LayoutVisibility visibility)
        {
            lci.Visibility = visibility;
        }

        /// <summary>
        /// Wired to Load by InitializeComponent, so the setIcons override runs when the control
        /// loads, not in the constructor.
        /// </summary>
        private void xctrlEditObjectDataBase_Load(object sender, EventArgs e)
        {
            setIcons();
        }

        /// <summary>
        /// Replaces the shown text of an enum value with its DescriptionAttribute text. The
        /// placeholder and enum values without the attribute keep their default text.
        /// </summary>
        protected void comboBoxEdit_Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            Enum enumValue = e.Value as Enum;
            if (enumValue != null)
            {
                DescriptionAttribute descriptionAttribute;
                if (enumValue.TryGetAttribute<DescriptionAttribute>(out descriptionAttribute))
                {
                    e.DisplayText = descriptionAttribute.Description;
                }
            }
        }

        /// <summary>
        /// Same substitution as above, applied to each item in the drop-down list rather than the
        /// edit box.
        /// </summary>
        protected void comboBoxEdit_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            Enum enumValue = e.Value as Enum;
            if (enumValue != null)
            {
                DescriptionAttribute descriptionAttribute;
                if (enumValue.TryGetAttribute<DescriptionAttribute>(out descriptionAttribute))
                {
                    e.DisplayText = descriptionAttribute.Description;
                }
            }
        }
    }
}
