/*
 * Shows the points and station changes of a BmMacroLine in a DevExpress grid with two rows each,
 * one per direction, and lets the user edit that direction's station and its expression overrides
 * in place. The constructor looks up each change's position among the line's stationed points,
 * fills the station combo box, adds one unbound column per expression identity, and then binds the
 * rows. The grid event handlers read and write overrides through each row and order the grouped
 * type column by that position. ShowDialog hosts the control in a modal form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using solvino.zalroRia.BMMacros;
using fennoNor.garvotor_Extensions.Generic;

namespace lorsaTra.Basis.BMMacros
{
  public class xctrlBmMacroLineInspect : XtraUserControl
  {
    private readonly BmMacroLine _line;
    private readonly List<Entry> _entries;

    private IContainer components;
    private LayoutControl layoutControl;
    private LayoutControlGroup Root;
    private GridControl gridControl1;
    private GridView gridView1;
    private LayoutControlItem layoutControlItem1;
    private RepositoryItemComboBox repositoryItemComboBoxStations;
    private RepositoryItemCheckEdit repositoryItemCheckEditDirection;
    private RepositoryItemTextEdit repositoryItemTextEditIndex;

    public xctrlBmMacroLineInspect(BmMacroLine line)
    {
      InitializeComponent();

      _line = line;

      // Built before the rows so each row can receive its position; changes missing from the map
      // get a null index.
      var stationChangeIndexMap = GetStationChangeIndexMap(line);

      // Besides the macro's stations, the two special values Interpolated and Interrupted can also
      // be chosen as a change.
      repositoryItemComboBoxStations.Items.AddRange((Macro.Stations.Values.Append<object>(Macro.Interpolated)
                                                          .Append(Macro.Interrupted)).ToArray());

      gridView1.PopulateColumns(typeof(Entry));
      gridView1.Columns[nameof(Entry.StationChange)].ColumnEdit = repositoryItemComboBoxStations;
      gridView1.Columns[nameof(Entry.IsForward)].ColumnEdit = repositoryItemCheckEditDirection;
      gridView1.Columns[nameof(Entry.Index)].ColumnEdit = repositoryItemTextEditIndex;
      // The type column is grouped, and its custom sort mode sends sorting to
      // gridView1_CustomColumnSort, which compares Index rather than the text.
      gridView1.Columns[nameof(Entry.TypeString)]
               .With(c =>
                     {
                       c.SortMode = ColumnSortMode.Custom;
                       c.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
                       c.Group();
                     });

      // The ExpressionKey in Tag marks these columns for gridView1_CustomUnboundColumnData, which
      // supplies and stores their values because no Entry property matches the dotted field name.
      foreach (var expressionIdentity in Macro.ExpressionIdentities)
      {
        var expressionKey = new ExpressionKey(expressionIdentity.Key);
        var column = new GridColumn
                     {
                       Caption = expressionKey.Value,
                       Visible = true,
                       Tag = expressionKey,
                       UnboundDataType = typeof(string),
                       FieldName = nameof(Entry.Overrides) + "." + expressionKey.Value
                     };
        gridView1.Columns.Add(column);
      }

      _entries = new List<Entry>();
      // Each change yields a backward row and then a forward row, and both share the same index.
      foreach (var stationChange in _line.Points.Concat<BmMacroLine.IStationChange>(_line.StationChanges))
      {
        _entries.Add(new Entry(stationChange, false, stationChangeIndexMap.TryGetValue(stationChange, out var backwardIndex) ? backwardIndex : null));
        _entries.Add(new Entry(stationChange, true, stationChangeIndexMap.TryGetValue(stationChange, out var forwardIndex) ? forwardIndex : null));
      }

      gridControl1.DataSource = _entries;
    }

    private BmMacro Macro => _line.Macro;

    private static IReadOnlyDictionary<BmMacroLine.IStationChange, int?> GetStationChangeIndexMap(BmMacroLine line)
    {
      var map = new Dictionary<BmMacroLine.IStationChange, int?>();

      // With fewer than two points the map stays empty, so every row shows "(aus)".
      if (line.Points.Count < 2)
        return map;

      var stationedPoints = line.StationizePoints(out _);
      // The index is the position in the StationizePoints result; stationed points without a
      // StationChange are skipped, but their positions still count.
      for (var i = 0; i < stationedPoints.Count; i++)
      {
        if (!(stationedPoints[i].StationChange is null))
          map.Add(stationedPoints[i].StationChange, i);
      }

      return map.AsReadOnly();
    }

    private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
      if (e.Column.Tag is ExpressionKey expressionKey)
      {
        var entry = (Entry)e.Row;

        // Reading returns the override's expression string, or null if none is set; writing passes
        // the edited value as text, or null when cleared.
        if (e.IsGetData)
          e.Value = entry.Overrides.TryGetOverride(expressionKey.Value, out var expression)
                      ? expression.String
                      : null;
        else
          entry.Overrides.SetOverrideValue(expressionKey.Value, e.Value?.ToString());
      }
    }

    private void xctrlBmMacroLineInspect_Load(object sender, EventArgs e)
    {
      // Rows are grouped by type, so the groups are expanded once the control loads.
      gridView1.ExpandAllGroups();
    }

    private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
      if (e.Column.FieldName != nameof(Entry.TypeString))
        return;

      var entry1 = (Entry)e.RowObject1;
      var entry2 = (Entry)e.RowObject2;

      // Rows with an index come before rows without one; for example, indices 3 and null give 1,
      // moving the null row after. Two null indices count as equal.
      if (entry1.Index == entry2.Index)
        e.Result = 0;
      else if (!entry1.Index.HasValue)
        e.Result = 1;
      else if (!entry2.Index.HasValue)
        e.Result = -1;
      else
        e.Result = entry1.Index.Value.CompareTo(entry2.Index.Value);

      e.Handled = true;
    }

    /// <summary>
    /// One grid row: a point seen in one direction, so edits go to that direction's station and
    /// overrides.
    /// </summary>
    private sealed class Entry
    {
      public Entry(BmMacroLine.IStationChange point, bool isForward, int? index)
      {
        Point = point;
        IsForward = isForward;
        Index = index;
      }

      [DisplayName("Punkt")]
      public BmMacroLine.IStationChange Point { get; }

      [DisplayName("Richtung")]
      public bool IsForward { get; }

      [DisplayName("Punkttyp")]
      public string TypeString => Point is BmMacroLine.StationChangeIntersection ? "Schnittpunkt" : "Stationswechsel";

      /// <summary>
      /// Hidden from PopulateColumns; the unbound override columns reach it instead.
      /// </summary>
      [Browsable(false)]
      public BmMacro.ExpressionOverrides Overrides => IsForward ? Point.OverridesNext : Point.OverridesPrev;

      [DisplayName("Index in Leitlinie")]
      public int? Index { get; }

      [DisplayName("Änderung")]
      public BmMacro.IStation StationChange
      {
        // The setter writes through to the point, so a grid edit changes the line at once.
        get => IsForward ? Point.StationNext : Point.StationPrev;
        set
        {
          if (IsForward)
            Point.StationNext = value;
          else
            Point.StationPrev = value;
        }
      }
    }

    private readonly struct ExpressionKey
    {
      public ExpressionKey(string expressionKey)
      {
        Value = expressionKey;
      }

      public string Value { get; }
    }

    /// <summary>
    /// Blocks until the form closes, then disposes both the form and the control.
    /// </summary>
    public static void ShowDialog(BmMacroLine line, IWin32Window owner)
    {
      using var c = new xctrlBmMacroLineInspect(line);
      using var f = new XtraForm
                    {
                      Size = new Size(800, 400)
                    };
      c.Dock = DockStyle.Fill;
      f.Controls.Add(c);
      f.ShowDialog(owner);
    }

    private void repositoryItemTextEditIndex_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
    {
      var value = (int?)e.Value;
      // Turns a null index into the text "(aus)"; the index editor is read-only.
      e.DisplayText = value.HasValue ? value.ToString() : "(aus)";
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Besides the layout, this wires the sort, unbound data, display text and Load handlers on
    /// which the code above relies.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(xctrlBmMacroLineInspect));
      this.layoutControl = new LayoutControl();
      this.gridControl1 = new GridControl();
      this.gridView1 = new GridView();
      this.repositoryItemComboBoxStations = new RepositoryItemComboBox();
      this.repositoryItemCheckEditDirection = new RepositoryItemCheckEdit();
      this.Root = new LayoutControlGroup();
      this.layoutControlItem1 = new LayoutControlItem();
      this.repositoryItemTextEditIndex = new RepositoryItemTextEdit();
      ((ISupportInitialize)this.layoutControl).BeginInit();
      this.layoutControl.SuspendLayout();
      ((ISupportInitialize)this.gridControl1).BeginInit();
      ((ISupportInitialize)this.gridView1).BeginInit();
      ((ISupportInitialize)this.repositoryItemComboBoxStations).BeginInit();
      ((ISupportInitialize)this.repositoryItemCheckEditDirection).BeginInit();
      ((ISupportInitialize)this.Root).BeginInit();
      ((ISupportInitialize)this.layoutControlItem1).BeginInit();
      ((ISupportInitialize)this.repositoryItemTextEditIndex).BeginInit();
      this.SuspendLayout();
      //
      // layoutControl
      //
      this.layoutControl.Controls.Add(this.gridControl1);
      this.layoutControl.Dock = DockStyle.Fill;
      this.layoutControl.Location = new Point(0, 0);
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.Root = this.Root;
      this.layoutControl.Size = new Size(798, 544);
      this.layoutControl.TabIndex = 0;
      this.layoutControl.Text = "layoutControl1";
      //
      // gridControl1
      //
      this.gridControl1.Location = new Point(12, 12);
      this.gridControl1.MainView = this.gridView1;
      this.gridControl1.Name = "gridControl1";
      this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[]
                                                 {
                                                   this.repositoryItemComboBoxStations,
                                                   this.repositoryItemCheckEditDirection,
                                                   this.repositoryItemTextEditIndex
                                                 });
      this.gridControl1.Size = new Size(774, 520);
      this.gridControl1.TabIndex = 4;
      this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
      //
      // gridView1
      //
      this.gridView1.GridControl = this.gridControl1;
      this.gridView1.Name = "gridView1";
      this.gridView1.CustomColumnSort += new CustomColumnSortEventHandler(this.gridView1_CustomColumnSort);
      this.gridView1.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
      //
      // repositoryItemComboBoxStations
      //
      this.repositoryItemComboBoxStations.AutoHeight = false;
      this.repositoryItemComboBoxStations.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.repositoryItemComboBoxStations.Name = "repositoryItemComboBoxStations";
      //
      // repositoryItemCheckEditDirection
      //
      this.repositoryItemCheckEditDirection.AutoHeight = false;
      this.repositoryItemCheckEditDirection.CheckBoxOptions.Style = CheckBoxStyle.Custom;
      this.repositoryItemCheckEditDirection.CheckBoxOptions.SvgImageSize = new Size(16, 16);
      this.repositoryItemCheckEditDirection.ImageOptions.SvgImageChecked = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("repositoryItemCheckEditDirection.ImageOptions.SvgImageChecked");
      this.repositoryItemCheckEditDirection.ImageOptions.SvgImageUnchecked = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("repositoryItemCheckEditDirection.ImageOptions.SvgImageUnchecked");
      this.repositoryItemCheckEditDirection.Name = "repositoryItemCheckEditDirection";
      //
      // Root
      //
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1 });
      this.Root.Name = "Root";
      this.Root.Size = new Size(798, 544);
      this.Root.TextVisible = false;
      //
      // layoutControlItem1
      //
      this.layoutControlItem1.Control = this.gridControl1;
      this.layoutControlItem1.Location = new Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new Size(778, 524);
      this.layoutControlItem1.TextSize = new Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      //
      // repositoryItemTextEditIndex
      //
      this.repositoryItemTextEditIndex.AutoHeight = false;
      this.repositoryItemTextEditIndex.Name = "repositoryItemTextEditIndex";
      this.repositoryItemTextEditIndex.ReadOnly = true;
      this.repositoryItemTextEditIndex.CustomDisplayText += new CustomDisplayTextEventHandler(this.repositoryItemTextEditIndex_CustomDisplayText);
      //
      // xctrlBmMacroLineInspect
      //
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl);
      this.Name = "xctrlBmMacroLineInspect";
      this.Size = new Size(798, 544);
      this.Load += new EventHandler(this.xctrlBmMacroLineInspect_Load);
      ((ISupportInitialize)this.layoutControl).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((ISupportInitialize)this.gridControl1).EndInit();
      ((ISupportInitialize)this.gridView1).EndInit();
      ((ISupportInitialize)this.repositoryItemComboBoxStations).EndInit();
      ((ISupportInitialize)this.repositoryItemCheckEditDirection).EndInit();
      ((ISupportInitialize)this.Root).EndInit();
      ((ISupportInitialize)this.layoutControlItem1).EndInit();
      ((ISupportInitialize)this.repositoryItemTextEditIndex).EndInit();
      this.ResumeLayout(false);
    }
  }
}
