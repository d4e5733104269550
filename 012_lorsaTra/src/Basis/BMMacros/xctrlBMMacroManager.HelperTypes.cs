/*
 * Helpers for the macro manager control. New lines and points come from caller-supplied
 * construction delegates and are then added, selected and redrawn. A closing prompt offers to
 * store a macro that is not yet in storage. Nested types adapt objects for property grids, draw
 * volume edges, supply per-row combo box editors for station chain entries, and hold undo/redo
 * snapshots.
 */
namespace lorsaTra.Basis.BMMacros;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using global::torviVik;
using solvino.zalroRia.BMMacros;
using lorlaZa;
using veltaNia.garvotor_commonUI.Editors.CollectionEditor;
using veltaNia.garvotor_commonUI.Editors.Extensions;
using Action = System.Action;

public partial class xctrlBMMacroManager : XtraUserControl
{
    /// <summary>
    /// Add a macro line manually.
    /// </summary>
    private void AddLineConstruction(LineConstruct construct)
    {
        // The delegate returns null when nothing was constructed, for example when the user
        // cancels. Any other result is passed to the overload, which returns the tree node that
        // gets selected.
        switch (construct.Invoke())
        {
            case null:
                return;
            case var lineConstruction:
                var newNode = AddLineConstruction(lineConstruction);

                SelectNode(newNode);
                Redraw();

                // When the collection has just gone from zero to one line, the group node is
                // expanded so the new line is visible under it.
                if (_bmMacro.Lines.Count == 1)
                    _lineConstructionsNode.Expand();

                break;
        }
    }

    /// <summary>
    /// Add a macro point manually.
    /// </summary>
    private void AddPointConstruction(PointConstruct pointCreation)
    {
        // The loop keeps calling the delegate while it reports addAnother as true. This covers a
        // failed attempt too: if it returns false but sets addAnother, the user is asked again.
        var addAnother = true;
        while (addAnother)
        {
            if (pointCreation.Invoke(out var pointConstruction, out var name, out addAnother))
            {
                // The undo entry is pushed before the point is added to every station, so this
                // order must stay.
                PushUndo(@"Punkt hinzufügen", UndoRedo.StackableTypes.NonStackable);
                AddNewPointIdentityToAllStations(name, pointConstruction, true);
                Redraw();
            }
        }
    }

    /// <summary>
    /// Safety prompt for unsaved invisible macro.
    /// </summary>
    private void TryFormClosing(object sender, FormClosingEventArgs e)
    {
        // A macro already stored under its Guid needs no prompt. The handler never sets e.Cancel,
        // so the form closes whatever the user answers.
        if (BmMacroStorage.Default.Macros.ContainsKey(_bmMacro.Guid)) 
            return;

        if (garvotorMessageBox.ShowMessageYesNo(@"Das Makro-Ergebnis ist nicht gespeichert.Speichern?", @"Fehler", this) != DialogResult.Yes) 
            return;
        
        BmMacroStorage.Default.AddMacro(_bmMacro);
    }

    /// <summary>
    /// A descriptor with no value, used to place a button row in a property grid. It only carries
    /// the button kind and the click action.
    /// </summary>
    private sealed class PropertyGridButton : PropertyDescriptor
    {
        /// <summary>
        /// The base gets an empty attribute array.
        /// </summary>
        public PropertyGridButton(string name, ButtonPredefines kind, Action click) : base(name, [])
        {
            Kind = kind;
            Click = click;
        }

        public ButtonPredefines Kind { get; }
        public Action Click { get; }

        public override Type ComponentType => typeof(void);
        public override bool IsReadOnly => false;
        public override Type PropertyType => typeof(void);

        public override bool CanResetValue(object component) => false;
        /// <summary>
        /// There is no backing value: GetValue always yields null and SetValue ignores its input.
        /// </summary>
        public override object GetValue(object component) => null;
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) => false;
    }

    /// <summary>
    /// Shows a layer macro in a grid as its name and layer count, with the wrapped object itself
    /// hidden from browsing.
    /// </summary>
    private sealed class LayerMacroSelectionWrapper
    {
        public LayerMacroSelectionWrapper(GARVOTOR_Oberbau layerMacro)
        {
            if (layerMacro == null)
                throw new ArgumentNullException(nameof(layerMacro));

            LayerMacro = layerMacro;
        }

        [Browsable(false)]
        public GARVOTOR_Oberbau LayerMacro { get; }

        [DisplayName("Name")]
        public string Name => LayerMacro.Name;

        [DisplayName("Anzahl Schichten")]
        public int LayerCount => LayerMacro.IF_getSchichtenCount();
    }

    /// <summary>
    /// Has a similar functionality with <see cref="BmMacro.EdgeConstruction"/> but with <see cref="BmMacro.IVolumeObjectConstruction"/> as parent.
    /// </summary>
    private sealed class VolumeEdgeEntry : BmMacro.IStationedDrawable
    {
        /// <summary>
        /// Parent must not be null, and neither may value, because ToString and Draw dereference
        /// it.
        /// </summary>
        public VolumeEdgeEntry(BmMacro.IVolumeObjectConstruction parent, BmMacro.IEdgeConstruction value)
        {
            if (parent == null)
                throw new ArgumentNullException(nameof(parent));

            Parent = parent;
            Value = value ?? throw new ArgumentNullException(nameof(value));
        }

        [Browsable(false)]
        public BmMacro.IVolumeObjectConstruction Parent { get; }

        [Browsable(true)]
        [DisplayName("Kante")]
        public BmMacro.IEdgeConstruction Value { get; }

        public override string ToString()
        {
            return Value.Name;
        }

        public void Draw(localDisplayList displayList, BmMacro.Station station, BmMacro.StationedDrawableOptions options,
            BmMacro.IConstructionVariableContext variables)
        {
            // Drawing is handed straight to the edge construction; Parent is not used here.
            Value.Draw(displayList, station, options, variables);
        }
    }

    /// <summary>
    /// Override the collection editor type to enable custom cell editors for individual elements.
    /// </summary>
    public sealed class EntryCollectionEditor : CollectionEditorForm
    {
        /// <summary>
        /// Each combo box repository is created once and refilled on every edit request, so the
        /// choices follow the macro's current state.
        /// </summary>
        private readonly RepositoryItemComboBox _repoStations = new();
        private readonly RepositoryItemComboBox _repoOverrides = new();

        public EntryCollectionEditor(object owner, System.Collections.IList list) : base(owner, list, null)
        {
        }

        protected override void propertyGridControl1_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
            var obj = propertyGridControl1.SelectedObject;
            // The owner must be a station chain and the selected object one of its entries. Any
            // other case is a setup error and throws.
            if (_owner is not BmMacro.StationChain macro)
            {
                Debug.Fail("There is a bug during PropertyGrid setup.");
                throw new InvalidOperationException();
            }

            if (obj is not BmMacro.StationChain.Entry entry)
            {
                Debug.Fail("There is a bug when reporting:Setting SelectedObject.");
                throw new InvalidOperationException();
            }
            // Only rows directly under the selected entry get custom editors. Other rows keep the
            // default editor.
            if (e.Row.ParentRow.Properties.Value != entry)
                return;
            switch (e.Row.Properties.FieldName)
            {
                case "StartName":
                case "EndName":
                    // Append<object> widens the sequence so the Interpolated and Interrupted
                    // values can be offered after the stations.
                    _repoStations.ReinitializeItems(macro.Macro.Stations.Values.AsEnumerable().Append<object>(macro.Macro.Interpolated).Append(macro.Macro.Interrupted));
                    e.RepositoryItem = _repoStations;
                    break;
                case "OverridesName":
                    // Each override preset is offered as a copy, not the preset itself.
                    _repoOverrides.ReinitializeItems(macro.Macro.GetEffectiveOverridePresets().Select(o => o.Copy()));
                    e.RepositoryItem = _repoOverrides;
                    break;
            }
        }
    }

    /// <summary>
    /// Undo/Redo data record containing information to reproduce different states of the data model.
    /// </summary>
    private sealed class UndoRedo(string caption, BmMacro state, UndoRedo.StackableTypes stackableTag = UndoRedo.StackableTypes.NonStackable, string fieldName = null)
    {
        public enum StackableTypes
        {
            NonStackable,
            MacroName,
            GridCell,
            PropertyGridCell
        }

        /// <summary>
        /// Caption is the text shown for this step. State is the macro snapshot to restore.
        /// </summary>
        public string Caption { get; } = caption;
        public BmMacro State { get; } = state;
        public StackableTypes StackableType { get; } = stackableTag;

        /// <summary>
        /// FieldName is null unless the caller passes one. Together with StackableType it records
        /// which kind of edit this entry came from.
        /// </summary>
        public string FieldName { get; } = fieldName;
    }
}
