/*
 * Grid user control logic for column configuration, style dropdown contents and adding or removing
 * property columns. Columns whose type has a registered comparer in _customSortComparer switch to
 * custom sorting. Style items are kept in two combo repositories: surface styles go into both,
 * point styles only into the combined one. Property removal asks for confirmation per property,
 * and an Ignore answer suppresses all further prompts.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using lorsaTra.Basis.Filter.UI.PopUps;
using selneVo;
using fennoNor.garvotor_customComparer;
using fenreNo;
using zalroRia;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Basis.Filter.UI;

public partial class xctrlVolumeObject3DFilterGrid : XtraUserControl
{
    /// <summary>
    /// Columns whose type has no entry in _customSortComparer are left untouched, keeping their
    /// existing sort and group options.
    /// </summary>
    private void HandleSortComperators(GridColumn c)
    {
        if (_customSortComparer.ContainsKey(c.ColumnType))
        {
            c.SortMode = ColumnSortMode.Custom;
            c.OptionsColumn.AllowSort = DefaultBoolean.True;
            c.OptionsColumn.AllowGroup = DefaultBoolean.True;
        }
    }

    private void AddComboBoxStyleItem(ObreDex.GARVOTORStyle style)
    {
        switch (style)
        {
            // A surface style lands in both lists, so the surface-only editor never offers point
            // styles while the combined editor offers both kinds.
            case ObreDex.GARVOTORStyleSurface surfaceStyle:
                repositoryItemComboBoxStyle2DSurfaceOnly.Items.Add(surfaceStyle);
                repositoryItemComboBoxStyle2DSurfaceAndPoint.Items.Add(surfaceStyle);
                break;
            case ObreDex.GARVOTORStylePoint pointStyle:
                repositoryItemComboBoxStyle2DSurfaceAndPoint.Items.Add(pointStyle);
                break;
        }
    }

    /// <summary>
    /// Mirrors AddComboBoxStyleItem case by case so both repositories stay in step; styles of any
    /// other subtype are ignored by both methods.
    /// </summary>
    private void RemoveComboBoxStyleItem(ObreDex.GARVOTORStyle style)
    {
        switch (style)
        {
            case ObreDex.GARVOTORStyleSurface surfaceStyle:
                repositoryItemComboBoxStyle2DSurfaceOnly.Items.Remove(surfaceStyle);
                repositoryItemComboBoxStyle2DSurfaceAndPoint.Items.Remove(surfaceStyle);
                break;
            case ObreDex.GARVOTORStylePoint pointStyle:
                repositoryItemComboBoxStyle2DSurfaceAndPoint.Items.Remove(pointStyle);
                break;
        }
    }

    /// <summary>
    /// Binds ParentVisibility as a read-only checkbox column; ConfigureVisibilityColumn applies the
    /// same settings to an already existing column.
    /// </summary>
    private void AddVisibilityColumn(IColumnViewSettings<VolumeObject3DStorageItem> settings)
    {
        settings.Columns.Add<bool>((VolumeObject3DStorageItem i) => i.ParentVisibility, delegate (GridColumn col)
        {
            col.Caption = "Sichtbar";
            col.OptionsColumn.ReadOnly = true;
            col.OptionsColumn.AllowEdit = false;
            col.ColumnEdit = repositoryItemCheckEdit;
            col.AppearanceHeader.BackColor = Color.DarkRed;
        });
    }

    private void ConfigureVisibilityColumn(GridColumn col)
    {
        col.Caption = "Sichtbar";
        col.OptionsColumn.ReadOnly = true;
        col.OptionsColumn.AllowEdit = false;
        col.ColumnEdit = repositoryItemCheckEdit;
        col.AppearanceHeader.BackColor = Color.DarkRed;
    }

    private bool RowIsVisible(int i)
    {
        // Any state other than Hidden counts as visible, so partially shown rows are included.
        return volumeObjectGridView.IsRowVisible(i) != RowVisibleState.Hidden;
    }

    private void ProcessAddPropertyColumn(PropertyBase p)
    {
        // A column is only made visible when it was newly added; an existing column keeps its
        // current visibility.
        if (TryAddPropertyToCols(p, out var col))
        {
            col.Visible = true;
        }

        // If adding yields no column, an existing one for the property is looked up; when neither
        // is found, no update happens.
        if (col != null || TryGetColumnByProperty(p, out col))
        {
            UpdateColumn(col);
        }
    }

    private void ProcessRemovePropertyColumn(IEnumerable<PropertyBase> properties)
    {
        // Overrides two dialog button captions just for this confirmation prompt, built on the
        // active localizer.
        DynamicLocalizer localizer = new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active);
        localizer[(StringId)67] = "X";
        localizer[(StringId)72] = "NEIN";
        // Once set, every remaining property is deleted without asking.
        bool ignore = false;
        foreach (PropertyBase item in properties)
        {
            if (!ignore)
            {
                int count = GetPropertyInstanceCount(item);
                DialogResult result = garvotorMessageBox.ShowMessage(string.Format("Bist du sicher, dass du die Eigenschaft '{0}' von {1} ausgewählten Datensätzen löschen willst?", item.Name, count), "Löschen", new DialogResult[4]
                {
                    DialogResult.Yes,
                    DialogResult.Ignore,
                    DialogResult.No,
                    DialogResult.Cancel
                }, (IconTypes)3, localizer, null);
                // No skips only this property; Cancel stops the loop and leaves the rest
                // undeleted; Yes or Ignore fall through to deletion. Example: three properties
                // answered Yes then Ignore give two prompts and three deletions.
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    continue;
                }

                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    break;
                }

                if (result == System.Windows.Forms.DialogResult.Ignore)
                {
                    ignore = true;
                }
            }

            DeleteProperty(item);
        }
    }

    /// <summary>
    /// Matches on the runtime type, so null or any other type yields the fallback caption.
    /// </summary>
    internal static string TypeAsString(object t)
    {
        return t switch
        {
            PropertyString => "Text", 
            PropertyDouble => "Nummer", 
            PropertyInteger => "Ganzzahl", 
            PropertyBoolean => "Wahrheitsfunktion", 
            _ => "unbekannter Typ", 
        };
    }
}
