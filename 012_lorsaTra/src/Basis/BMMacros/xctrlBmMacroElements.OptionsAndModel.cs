/*
 * Holds the option classes and the picker handlers of a post-effect collection editor; their
 * properties carry attributes that give labels and categories for display. Each handler reads the
 * parent of propertyGridControl1's focused row to find the object being edited. It then opens a
 * ReusableSelectionGrid, writes the choice back to that object and refreshes the grid. Cancelling
 * the selection leaves the object unchanged.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using torvaRel;
using solsaBex;
using bridaVik.DataStructures;
using solvino.zalroRia;
using solvino.zalroRia.BMMacros;
using static lorlaZa.graphicInteractiveContext;
using braleMex;
using gardeZo.Interactive;
using veltaNia.garvotor_commonUI.Editors.CollectionEditor;
using caltaBex;
using telsaLor;
using fennoNor;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Basis.BMMacros;

public partial class xctrlBmMacroElements : DevExpress.XtraEditors.XtraUserControl
{
    private static class EditOptions
    {
        public sealed class LinePointConstruction
        {
            public LinePointConstruction()
            {
                // The height of a constructed line point starts at zero.
                Z = 0d;
            }

            [DisplayName("Höhe")]
            public double Z { get; set; }
        }

        public sealed class AddStationDefaultValues
        {
            public AddStationDefaultValues(BmMacro macro)
            {
                // Both overrides are built here on the same macro and have no setters, so they
                // keep the instances created in this constructor.
                OverridePrev = new BmMacro.ExpressionOverrides(macro);
                OverrideNext = new BmMacro.ExpressionOverrides(macro);
            }

            [Category("Davor")]
            [DisplayName("Station")]
            public BmMacro.IStation StationPrev { get; set; }

            [Category("Davor")]
            [DisplayName("Überschreibung")]
            public BmMacro.ExpressionOverrides OverridePrev { get; }

            [Category("Danach")]
            [DisplayName("Station")]
            public BmMacro.IStation StationNext { get; set; }

            [Category("Danach")]
            [DisplayName("Überschreibung")]
            public BmMacro.ExpressionOverrides OverrideNext { get; }

            [DisplayName("Neuer Standard")]
            public BmMacro.IStation NewDefault { get; set; }
        }
    }

    private enum Columns
    {
        Visible,
        Main,
        Value
    }

    private sealed partial class PostEffectCollectionEditor : CollectionEditorForm
    {
        private void OnCutOutSourceButtonPressed(object s, ButtonPressedEventArgs e) // set cut out object
        {
            var focused = propertyGridControl1.FocusedRow;

            // The button sits in a child row of the cut-out, so the edited object is the parent
            // row's value, not the focused row's.
            var parent = focused.ParentRow;

            var properties = parent.Properties;

            // Any other parent value throws InvalidOperationException before anything is changed.
            if (properties.Value is not BmMacroLine.PostTriangulationCutOut cut)
            {
                // error
                throw new InvalidOperationException();
            }

            var project = projectManagermentInterface._Instance.CurrentMasterProject;

            // Flattens every line of every line group in the current master project into Model
            // rows, keeping the line's GUID and its group name as the category.
            var models =
                from lineGroup
                in project.LineSource.LineGroupList
                from line
                in lineGroup.GetAllLines()
                select new Model(line, line.Name, line.GetID().GetGUID(), lineGroup.Name);

            // Only the name column stays visible, and rows are grouped by category so lines appear
            // under their group; if no selection is made, the method returns early.
            if (!ReusableSelectionGrid.TrySelectSingle(models, "Objekt", out var result, this, static col =>
            {
                col.Visible = col.FieldName == nameof(Model.DisplayName); // show name
                if (col.FieldName == nameof(Model.Category))
                {
                    col.Group();
                }
            })) return;

            // Only the chosen line's GUID is stored on the cut-out, not the line itself.
            cut.SourceGuid = result.Guid;

            // Refreshing makes the grid show the value just written.
            propertyGridControl1.RefreshAllProperties();
        }

        private void OnApplicableVolumesButtonPressed(object s, ButtonPressedEventArgs e) // set applicable volume objects
        {
            var focused = propertyGridControl1.FocusedRow;

            var parent = focused.ParentRow;

            if (parent.Properties.Value is not BmMacroLine.IPostTriangulationEffect effect)
            {
                // error
                throw new InvalidOperationException();
            }

            // Candidate volumes come from the macro of the line that owns the effects collection.
            var line = _effectsCollection.Line;

            var volumes = line.Macro.Volumes;

            var available = volumes.Values;

            // The effect's current ApplicableVolumes are passed to the grid along with the
            // candidates.
            if (!ReusableSelectionGrid.TrySelectMultiple<object>(available, "Volumen", out var result, this, static col =>
            {
                col.Visible = col.FieldName == nameof(zalroRia.VolumeObject3DStorageItem.Name);
            }, effect.ApplicableVolumes)) return;

            // Cast throws InvalidCastException during enumeration if any selected item is not an
            // IVolumeObjectConstruction.
            effect.SetApplicables(result.Cast<BmMacro.IVolumeObjectConstruction>());

            propertyGridControl1.RefreshAllProperties();
        }

        /// <summary>
        /// Wraps a selectable line; Item and Guid are hidden with Browsable(false), so only the
        /// name and category show as columns.
        /// </summary>
        private sealed class Model
        {
            public Model(object item, string displayName, Guid guid, string category)
            {
                Item = item;
                DisplayName = displayName;
                Guid = guid;
                Category = category;
            }

            [Browsable(false)]
            public object Item { get; }

            [DisplayName("Name")]
            public string DisplayName { get; }

            [Browsable(false)]
            public Guid Guid { get; }

            [DisplayName("Kategorie")]
            public string Category { get; }
        }
    }
}
