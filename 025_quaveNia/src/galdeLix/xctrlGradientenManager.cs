/*
 * Edits the vertical gradient points of one axis in a grid, with a 2D preview above it. Load
 * copies the gradient passed to the constructor, fills the shared DataAccess table GradienteBase
 * from it and binds a DataView sorted by station descending. Each committed cell edit goes through
 * gridViewGradiente_ValidatingEditor, which checks it and then calls updateGradient.
 * updateGradient rebuilds Gradient.PointList from the grid rows, and testAndRefresh then validates
 * the data, rebuilds the table and redraws. The lockEvent flag stops focus and validation handlers
 * from reacting while the code rebinds the grid itself. Two check boxes pick radius or
 * tangent-length input, and further methods import, export, print or build a gradient from a 3D
 * line.
 */
using static AchsManager.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using lorlaZa;
using RalleVia;
using WelvaNix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace galdeLix
{
  /// <summary>
  /// The graphic sits in the upper panel of a vertical split and the grid with its option controls
  /// in the lower one, as InitializeComponent arranges them.
  /// </summary>
  public class xctrlGradientenManager : XtraUserControl
  {
    /// <summary>
    /// Assigned in setBindings from graphicControl2D, so every drawing or zoom call needs
    /// setBindings to have run first.
    /// </summary>
    public graphicDataSourceModule GI;
    /// <summary>
    /// True while Load or updateTable changes focus or the data source, so FocusedRowChanged and
    /// ValidatingEditor return at once instead of treating those changes as user edits.
    /// </summary>
    private bool lockEvent = false;
    /// <summary>
    /// Folder last chosen in an import or export dialog; while empty, dialogs open in the project
    /// path instead.
    /// </summary>
    private string eqpProjectPath = "";
    private DataAccess da = DataAccess._Instance;
    /// <summary>
    /// Working gradient behind the grid; updateGradient clears and refills its PointList from the
    /// grid rows.
    /// </summary>
    public AxisGradient Gradient = new AxisGradient();
    private AxisGradient oldGradient = new AxisGradient();
    /// <summary>
    /// Field name of the column that holds the mode's input value, cAusrundung in radius mode or
    /// ctangLaenge in tangent mode; ValidatingEditor reads and checks that column by this name.
    /// </summary>
    private string Eingabemodus = "Ausrundung";
    /// <summary>
    /// Digit typed while an empty row is selected, captured by gridControlGradiente_ProcessGridKey
    /// and used once by InitNewRow to prefill the new row's focused cell.
    /// </summary>
    private string lastKey = "";
    /// <summary>
    /// Recreated by updateTable every time the table is refilled, so hold no reference to an older
    /// instance.
    /// </summary>
    private DataView dvGradian;
    private RepositoryItemTextEdit editorForDisplay;
    private string projectName = "";
    private string _AxisID = "";
    private string _AxisName = "";
    /// <summary>
    /// Company details for the print header, loaded by Print on first use while FName is still
    /// empty.
    /// </summary>
    private string FName = "";
    private string FAdress = "";
    private string FPLZ = "";
    private string FCity = "";
    private string FLogoName = "";
    /// <summary>
    /// Field names of the GradienteBase columns; the grid looks up columns by these strings, so
    /// they must match the table.
    /// </summary>
    private readonly string cStation = "Station";
    private readonly string cName = "Name";
    private readonly string cAchse = "Achse";
    private readonly string cAchseName = "AchseName";
    private readonly string cAchsID = "AchsID";
    private readonly string cHoehe = "Hoehe";
    private readonly string cAusrundung = "Ausrundung";
    private readonly string ctangStartStat = "TangStationStart";
    private readonly string ctangEndStat = "TangStationEnde";
    private readonly string ctangStartHoehe = "TangHoeheStart";
    private readonly string ctangEndHoehe = "TangHoeheEnde";
    private readonly string ctangLaenge = "Tangentenlaenge";
    private readonly string cStatScheitel = "ScheitelStation";
    private readonly string cHScheitel = "ScheitelHoehe";
    private readonly string cS1 = "S1";
    private bool keyPressed = false;
    private bool RowIndicatorIsClicked = false;
    private IContainer components;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroupGradientenManager;
    private GridView gridViewGradiente;
    private LayoutControlGroup layoutControlGroupGradiente;
    private LayoutControlItem lc_gridControlGradiente;
    private CheckEdit checkEditRadius;
    private CheckEdit checkEditTangentenlaenge;
    private LayoutControlItem lc_checkEditRadius;
    private LayoutControlItem lc_checkEditTangentenlaenge;
    private graphicControl2D graphicControl2D;
    private LayoutControl layoutControl2;
    private SplitContainerControl splitContainerControl1;
    private LayoutControl layoutControl3;
    private LayoutControlGroup layoutControlGroup2;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem2;
    private DevExpress.XtraGrid.GridControl gridControlGradiente;
    private RepositoryItemTextEdit repositoryItemTextEdit1;
    private CheckEdit checkEditZoom;
    private LayoutControlItem layoutControlItem3;
    private TextEdit textEditZoomWindow;
    private LayoutControlItem layoutControlItem4;

    /// <summary>
    /// Leaves oldGradient as a new empty AxisGradient, so Load starts with no points.
    /// </summary>
    public xctrlGradientenManager() => this.InitializeComponent();

    /// <summary>
    /// Keeps the given gradient as oldGradient; Load edits the result of CreateCopy rather than
    /// this object.
    /// </summary>
    public xctrlGradientenManager(AxisGradient gradian, string AxisID, string AxisName)
    {
      this.InitializeComponent();
      this.oldGradient = gradian;
      this._AxisID = AxisID;
      this._AxisName = AxisName;
      this.Eingabemodus = this.cAusrundung;
    }

    /// <summary>
    /// The order matters: the gradient is copied and its arcs computed before the table is filled,
    /// and the view is built over the table before setBindings binds it. Any exception is shown in
    /// a message box, and lockEvent is cleared in every case because the catch handles all
    /// exceptions.
    /// </summary>
    private void xctrlGradientenManager_Load(object sender, EventArgs e)
    {
      this.lockEvent = true;
      try
      {
        this.Gradient = this.oldGradient.CreateCopy();
        // Fills the computed curve values so the read-only columns have data when the table is
        // built.
        this.Gradient.calcGradientArc();
        this.da.setDataviewGradiente(this.Gradient);
        this.da.setDataviewOldGradiente(this.oldGradient);
        this.dvGradian = new DataView(DataAccess._Instance.DS.Tables["GradienteBase"]);
        this.dvGradian.Sort = "Station desc";
        this.setBindings();
        // Fires checkEditRadius_CheckedChanged, which switches to radius mode and makes the
        // Ausrundung column editable.
        this.checkEditRadius.Checked = true;
        this.setTableMask();
        this.gridViewGradiente.OptionsSelection.EnableAppearanceFocusedCell = true;
        this.gridViewGradiente.OptionsSelection.EnableAppearanceFocusedRow = true;
        // Stored as a boxed double because FocusedRowChanged casts EditValue straight to double;
        // 100 gives a half-width of 50.
        this.textEditZoomWindow.EditValue = (object) 100.0;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
      this.lockEvent = false;
    }

    /// <summary>
    /// Creates the graphic module first, then binds the view and sets column visibility and
    /// captions. The identification columns are hidden, and every computed column is grayed, locked
    /// and left out of the tab order. A column name missing from the table makes the indexer lookup
    /// fail here.
    /// </summary>
    public void setBindings()
    {
      this.GI = this.graphicControl2D.InitLocalGraphicModule();
      this.dvGradian.Sort = this.cStation + " desc";
      this.gridViewGradiente.GridControl.DataSource = this.dvGradian;
      this.gridViewGradiente.Columns[this.cName].Visible = false;
      this.gridViewGradiente.Columns[this.cAchse].Visible = false;
      this.gridViewGradiente.Columns[this.cAchseName].Visible = false;
      this.gridViewGradiente.Columns[this.cAchsID].Visible = false;
      // Sorting is switched off for the input columns so the grid keeps the order the view gives
      // it.
      this.gridViewGradiente.Columns[this.cHoehe].Caption = "Höhe";
      this.gridViewGradiente.Columns[this.cHoehe].OptionsColumn.AllowSort = DefaultBoolean.False;
      this.gridViewGradiente.Columns[this.cAusrundung].OptionsColumn.AllowSort = DefaultBoolean.False;
      this.gridViewGradiente.Columns[this.ctangStartStat].AppearanceCell.BackColor = Color.LightGray;
      this.gridViewGradiente.Columns[this.ctangStartStat].OptionsColumn.AllowEdit = false;
      this.gridViewGradiente.Columns[this.ctangStartStat].OptionsColumn.TabStop = false;
      this.gridViewGradiente.Columns[this.ctangStartStat].Caption = "Kurve - Station Anfang";
      this.gridViewGradiente.Columns[this.ctangEndStat].AppearanceCell.BackColor = Color.LightGray;
      this.gridViewGradiente.Columns[this.ctangEndStat].OptionsColumn.AllowEdit = false;
      this.gridViewGradiente.Columns[this.ctangEndStat].OptionsColumn.TabStop = false;
      this.gridViewGradiente.Columns[this.ctangEndStat].Caption = "Kurve - Station Ende";
      this.gridViewGradiente.Columns[this.ctangStartHoehe].AppearanceCell.BackColor = Color.LightGray;
      this.gridViewGradiente.Columns[this.ctangStartHoehe].OptionsColumn.AllowEdit = false;
      this.gridViewGradiente.Columns[this.ctangStartHoehe].OptionsColumn.TabStop = false;
      this.gridViewGradiente.Columns[this.ctangStartHoehe].Caption = "Kurve - Höhe Anfang";
      this.gridViewGradiente.Columns[this.ctangEndHoehe].AppearanceCell.BackColor = Color.LightGray;
      this.gridViewGradiente.Columns[this.ctangEndHoehe].OptionsColumn.AllowEdit = false;
      this.gridViewGradiente.Columns[this.ctangEndHoehe].OptionsColumn.TabStop = false;
      this.gridViewGradiente.Columns[this.ctangEndHoehe].Caption = "Kurve - Höhe Ende";
      this.gridViewGradiente.Columns[this.ctangLaenge].AppearanceCell.BackColor = Color.LightGray;
      this.gridViewGradiente.Columns[this.ctangLaenge].OptionsColumn.AllowEdit = false;
      this.gridViewGradiente.Columns[this.ctangLaenge].OptionsColumn.TabStop = false;
      this.gridViewGradiente.Columns[this.ctangLaenge].Caption = "Tangentenlänge T1/T2";
      this.gridViewGradiente.Columns[this.cStatScheitel].AppearanceCell.BackColor = Color.LightGray;
      this.gridViewGradiente.Columns[this.cStatScheitel].OptionsColumn.AllowEdit = false;
      this.gridViewGradiente.Columns[this.cStatScheitel].OptionsColumn.TabStop = false;
      this.gridViewGradiente.Columns[this.cStatScheitel].Caption = "Scheitel - Station";
      this.gridViewGradiente.Columns[this.cHScheitel].AppearanceCell.BackColor = Color.LightGray;
      this.gridViewGradiente.Columns[this.cHScheitel].OptionsColumn.AllowEdit = false;
      this.gridViewGradiente.Columns[this.cHScheitel].OptionsColumn.TabStop = false;
      this.gridViewGradiente.Columns[this.cHScheitel].Caption = "Scheitel - Höhe";
      this.gridViewGradiente.Columns[this.cS1].AppearanceCell.BackColor = Color.LightGray;
      this.gridViewGradiente.Columns[this.cS1].OptionsColumn.AllowEdit = false;
      this.gridViewGradiente.Columns[this.cS1].OptionsColumn.TabStop = false;
      this.gridViewGradiente.Columns[this.cS1].Caption = "SSA";
      // Runs last so it works on the freshly bound rows.
      this.clearUndefinedValues();
    }

    /// <summary>
    /// Clears and redraws the whole gradient, then draws the highlight for the focused row and
    /// zooms to everything. Exceptions are swallowed so a drawing error does not interrupt editing.
    /// </summary>
    public void DrawCurrentData()
    {
      try
      {
        this.GI.GL.Clear();
        this.Gradient.drawObject(this.GI.GL);
        this.GI.RedrawNew();
        this.HighlightCurrentStation();
        this.GI.ZoomAll();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Highlights the point at the focused row handle on the temporary layer and redraws only that
    /// layer. The new-item row has a negative handle, and that value is passed through unchanged.
    /// </summary>
    public void HighlightCurrentStation()
    {
      this.GI.TGL.Clear();
      this.Gradient.HighlightStation(this.GI.TGL, this.gridViewGradiente.FocusedRowHandle);
      this.GI.RedrawTemp();
    }

    /// <summary>
    /// One numeric editor with mask N3 (three decimals) is assigned to every column. Mouse-wheel
    /// input is off so scrolling the grid cannot change a value. Columns of type double are
    /// switched to repositoryItemTextEdit1 by CustomRowCellEdit.
    /// </summary>
    private void setTableMask()
    {
      this.editorForDisplay = new RepositoryItemTextEdit();
      this.gridViewGradiente.GridControl.RepositoryItems.Add((RepositoryItem) this.editorForDisplay);
      for (int absoluteIndex = 0; absoluteIndex < this.gridViewGradiente.Columns.Count; ++absoluteIndex)
        this.gridViewGradiente.Columns[absoluteIndex].ColumnEdit = (RepositoryItem) this.editorForDisplay;
      this.editorForDisplay.Mask.MaskType = MaskType.Numeric;
      this.editorForDisplay.Mask.EditMask = "N3";
      this.editorForDisplay.Mask.UseMaskAsDisplayFormat = true;
      this.editorForDisplay.AllowMouseWheel = false;
    }

    /// <summary>
    /// Refills GradienteBase from Gradient and rebinds a new view while keeping the focused row
    /// handle. lockEvent is held so the rebind does not trigger validation or highlighting.
    /// </summary>
    private void updateTable()
    {
      this.lockEvent = true;
      int rowHandle = this.gridViewGradiente.FocusedRowHandle;
      int absoluteIndex = this.gridViewGradiente.FocusedColumn.AbsoluteIndex;
      this.gridViewGradiente.BeginDataUpdate();
      this.da.setDataviewGradiente(this.Gradient);
      this.dvGradian = new DataView(DataAccess._Instance.DS.Tables["GradienteBase"]);
      this.dvGradian.Sort = "Station desc";
      // Setting the data source to null first makes the grid bind to the new view from scratch.
      this.gridViewGradiente.GridControl.DataSource = null;
      this.gridViewGradiente.GridControl.DataSource = this.dvGradian;
      this.gridViewGradiente.EndDataUpdate();
      this.gridViewGradiente.FocusedRowHandle = rowHandle;
      this.gridViewGradiente.FocusedColumn.AbsoluteIndex = absoluteIndex;
      this.clearUndefinedValues();
      this.lockEvent = false;
    }

    /// <summary>
    /// Replaces every cell whose text is "undefined" with null, skipping rows that RowNotNull
    /// treats as empty. Any exception ends the scan silently.
    /// </summary>
    private void clearUndefinedValues()
    {
      try
      {
        for (int rowIndex = 0; rowIndex < this.gridViewGradiente.RowCount; ++rowIndex)
        {
          if (this.RowNotNull(rowIndex))
          {
            for (int columnIndex = 0; columnIndex < this.gridViewGradiente.Columns.Count; ++columnIndex)
            {
              this.gridViewGradiente.GetRowCellValue(rowIndex, this.gridViewGradiente.Columns[columnIndex]);
              if (this.gridViewGradiente.GetRowCellValue(rowIndex, this.gridViewGradiente.Columns[columnIndex]).ToString() == "undefined")
                this.gridViewGradiente.SetRowCellValue(rowIndex, this.gridViewGradiente.Columns[columnIndex], (object) null);
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Handles the last visible row specially: for Up, Down or Return, or for Tab on the new-item
    /// row in its last editable column, it first rejects a duplicate station. Down, Return and Tab
    /// then commit the editor, open a new row and rebuild the gradient, and all of these keys
    /// re-mark undefined curves. On other rows Return moves to the next row's first column, Delete
    /// removes the selected rows and rebuilds, and any other key is ignored.
    /// </summary>
    private void gridViewGradiente_KeyDown(object sender, KeyEventArgs e)
    {
      string stationValue = "";
      try
      {
        // && binds tighter than ||, so the new-item and last-column conditions apply only to Tab;
        // Up, Down and Return only need the last visible row.
        if (this.gridViewGradiente.IsLastVisibleRow && (e.KeyData == Keys.Up || e.KeyData == Keys.Down || e.KeyData == Keys.Return || e.KeyCode == Keys.Tab && this.gridViewGradiente.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle && this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns.LastOrDefault<GridColumn>(c => c.OptionsColumn.AllowEdit)))
        {
          try
          {
            stationValue = this.getEditingValue(this.cStation);
            // A duplicate has already been blanked and the gradient rebuilt inside checkStation,
            // so the key needs no further handling.
            if (this.checkStation(stationValue, this.gridViewGradiente.FocusedRowHandle))
              return;
          }
          catch
          {
          }
          if (e.KeyData == Keys.Down || e.KeyData == Keys.Return || e.KeyCode == Keys.Tab)
          {
            this.gridViewGradiente.CloseEditor();
            this.gridViewGradiente.AddNewRow();
            this.gridViewGradiente.FocusedColumn = this.gridViewGradiente.VisibleColumns[0];
            this.gridViewGradiente.ShowEditor();
            e.Handled = true;
            // All NaN values with editMode false rebuild from the grid rows alone, appending no
            // extra point.
            this.updateGradient(true, double.NaN, double.NaN, double.NaN, double.NaN, false, 0);
          }
          // Marks the Ausrundung cell of the table row at the same index as a point that has a
          // radius but a zero start or end tangent height, when the following grid row has a
          // station.
          for (int index = 0; index < this.Gradient.PointList.Count - 1; ++index)
          {
            if ((this.Gradient.PointList[index].startHeightTangent == 0.0 || this.Gradient.PointList[index].endHeightTangent == 0.0) && this.Gradient.PointList[index].radius != 0.0 && this.gridViewGradiente.GetRowCellValue(index + 1, this.cStation) != null)
              this.dvGradian.Table.Rows[index].SetColumnError(this.cAusrundung, "undefined");
          }
        }
        else if (e.KeyData == Keys.Return)
        {
          this.gridViewGradiente.CloseEditor();
          this.gridViewGradiente.MoveNext();
          this.gridViewGradiente.FocusedColumn = this.gridViewGradiente.VisibleColumns[0];
          this.gridViewGradiente.ShowEditor();
          e.Handled = true;
        }
        else
        {
          if (e.KeyData != Keys.Delete)
            return;
          this.gridViewGradiente.DeleteSelectedRows();
          this.updateGradient(true, double.NaN, double.NaN, double.NaN, double.NaN, false, 0);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Builds the string "n", three zeros and " m".
    /// </summary>
    public string getPrintFormat() => "n" + new string('0', 3) + " m";

    /// <summary>
    /// Passes an empty old station and eraseRow true, so on a duplicate the station cell is blanked
    /// and the gradient rebuilt.
    /// </summary>
    private bool checkStation(string newStation, int currentRowHandle)
    {
      return this.checkStation(newStation, currentRowHandle, "", true);
    }

    /// <summary>
    /// Compares the cell text of every other visible row with newStation as strings, so "50" and
    /// "50.0" do not match. On the first match it shows a message, writes oldStation back into the
    /// focused row and, if eraseRow is set, rebuilds the gradient. A return value of true tells the
    /// caller to stop.
    /// </summary>
    private bool checkStation(
      string newStation,
      int currentRowHandle,
      string oldStation,
      bool eraseRow)
    {
      int visibleIndex = this.gridViewGradiente.GetVisibleIndex(currentRowHandle);
      int matchCount = 0;
      bool stationExists = false;
      int rowHandle;
      // Iterates visible indices and skips the row being edited, so a row never counts as a
      // duplicate of itself.
      for (int index = 0; index < this.gridViewGradiente.RowCount; ++index)
      {
        if (index != visibleIndex)
        {
          rowHandle = this.gridViewGradiente.GetRowHandle(index);
          if (this.gridViewGradiente.GetRowCellValue(rowHandle, this.cStation) != null && this.gridViewGradiente.GetRowCellValue(rowHandle, this.cStation).ToString() == newStation)
          {
            ++matchCount;
            if (matchCount == 1)
            {
              stationExists = true;
              break;
            }
          }
        }
      }
      if (!stationExists)
        return false;
      double result = 0.0;
      // Only numeric input is reformatted; other text is shown as typed.
      if (double.TryParse(newStation, out result))
        newStation = string.Format(this.getPrintFormat(), result);
      MessageBox.Show("Die Station " + newStation + " ist bereits in diesem Liniendatensatz vorhanden. Die Änderung wird nicht weiter berücksichtigt.");
      // Both callers pass the focused row handle, so the reset lands on the row that was checked.
      this.gridViewGradiente.SetRowCellValue(this.gridViewGradiente.FocusedRowHandle, this.cStation, (object) oldStation);
      if (eraseRow)
        this.updateGradient(true, double.NaN, double.NaN, double.NaN, double.NaN, false, 0);
      return true;
    }

    /// <summary>
    /// Runs for every painted cell, so this handler decides which cells look locked. Computed
    /// columns are always gray; in radius mode the tangent-length column is gray as well, otherwise
    /// the Ausrundung column is gray instead.
    /// </summary>
    private void gridViewGradiente_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      e.Appearance.Reset();
      if (this.Gradient.IsRadiusModus)
      {
        if (e.Column == this.gridViewGradiente.Columns[this.ctangStartStat] || e.Column == this.gridViewGradiente.Columns[this.ctangEndStat] || e.Column == this.gridViewGradiente.Columns[this.ctangStartHoehe] || e.Column == this.gridViewGradiente.Columns[this.ctangEndHoehe] || e.Column == this.gridViewGradiente.Columns[this.ctangLaenge] || e.Column == this.gridViewGradiente.Columns[this.cStatScheitel] || e.Column == this.gridViewGradiente.Columns[this.cHScheitel] || e.Column == this.gridViewGradiente.Columns[this.cS1])
          e.Appearance.BackColor = Color.LightGray;
      }
      else if (e.Column == this.gridViewGradiente.Columns[this.ctangStartStat] || e.Column == this.gridViewGradiente.Columns[this.ctangEndStat] || e.Column == this.gridViewGradiente.Columns[this.ctangStartHoehe] || e.Column == this.gridViewGradiente.Columns[this.ctangEndHoehe] || e.Column == this.gridViewGradiente.Columns[this.cAusrundung] || e.Column == this.gridViewGradiente.Columns[this.cStatScheitel] || e.Column == this.gridViewGradiente.Columns[this.cHScheitel] || e.Column == this.gridViewGradiente.Columns[this.cS1])
        e.Appearance.BackColor = Color.LightGray;
    }

    private void gridViewGradiente_RowCountChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The two check boxes act as a radio pair. Checking this one unlocks Ausrundung, locks tangent
    /// length and unchecks the other box. Unchecking it while the other box is also unchecked
    /// checks it again, so one box always stays checked. For example, checking it sets T1/T2 to
    /// false, and that handler returns because this box is already checked.
    /// </summary>
    private void checkEditRadius_CheckedChanged(object sender, EventArgs e)
    {
      if (this.checkEditRadius.Checked)
      {
        this.Gradient.IsRadiusModus = true;
        this.gridViewGradiente.Columns[this.cAusrundung].AppearanceCell.BackColor = Color.White;
        this.gridViewGradiente.Columns[this.cAusrundung].OptionsColumn.AllowEdit = true;
        this.gridViewGradiente.Columns[this.cAusrundung].OptionsColumn.TabStop = true;
        this.gridViewGradiente.Columns[this.ctangLaenge].AppearanceCell.BackColor = Color.LightGray;
        this.gridViewGradiente.Columns[this.ctangLaenge].OptionsColumn.AllowEdit = false;
        this.gridViewGradiente.Columns[this.ctangLaenge].OptionsColumn.TabStop = false;
        this.Eingabemodus = this.cAusrundung;
        this.checkEditTangentenlaenge.Checked = false;
      }
      else
      {
        if (this.checkEditTangentenlaenge.Checked)
          return;
        this.checkEditRadius.Checked = true;
      }
    }

    /// <summary>
    /// Mirror of the radius handler: it makes tangent length the input column and locks Ausrundung.
    /// </summary>
    private void checkEditTangentenlaenge_CheckedChanged(object sender, EventArgs e)
    {
      if (this.checkEditTangentenlaenge.Checked)
      {
        this.Gradient.IsRadiusModus = false;
        this.gridViewGradiente.Columns[this.ctangLaenge].AppearanceCell.BackColor = Color.White;
        this.gridViewGradiente.Columns[this.ctangLaenge].OptionsColumn.AllowEdit = true;
        this.gridViewGradiente.Columns[this.ctangLaenge].OptionsColumn.TabStop = true;
        this.gridViewGradiente.Columns[this.cAusrundung].AppearanceCell.BackColor = Color.LightGray;
        this.gridViewGradiente.Columns[this.cAusrundung].OptionsColumn.AllowEdit = false;
        this.gridViewGradiente.Columns[this.cAusrundung].OptionsColumn.TabStop = false;
        this.Eingabemodus = this.ctangLaenge;
        this.checkEditRadius.Checked = false;
      }
      else
      {
        if (this.checkEditRadius.Checked)
          return;
        this.checkEditTangentenlaenge.Checked = true;
      }
    }

    /// <summary>
    /// Ignored while lockEvent is set. Otherwise it highlights the focused point and, if zoom is
    /// enabled and a data row (handle ≥ 0) is focused, zooms around it. With a window of 100, 50 is
    /// passed as the extent on each side.
    /// </summary>
    private void gridViewGradiente_FocusedRowChanged(
      object sender,
      FocusedRowChangedEventArgs e)
    {
      if (this.lockEvent)
        return;
      this.HighlightCurrentStation();
      if (!this.checkEditZoom.Checked || this.gridViewGradiente.FocusedRowHandle <= -1)
        return;
      this.GI.ZoomToExtents(this.Gradient.GetCurrentExtends(this.gridViewGradiente.FocusedRowHandle, (double) this.textEditZoomWindow.EditValue / 2.0));
    }

    /// <summary>
    /// A prefilled digit survives only if lastKey parses as an integer, and only in the focused
    /// column when that is Station, Ausrundung or tangent length. Every other cell starts as an
    /// empty string. lastKey is cleared at the end so a digit is used for one new row only.
    /// </summary>
    private void gridViewGradiente_InitNewRow(object sender, InitNewRowEventArgs e)
    {
      if (!int.TryParse(this.lastKey, out int _))
        this.lastKey = "";
      if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns[this.cStation])
        this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.cStation, (object) this.lastKey);
      else
        this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.cStation, (object) "");
      this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.cHoehe, (object) "");
      if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns[this.cAusrundung])
        this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.cAusrundung, (object) this.lastKey);
      else
        this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.cAusrundung, (object) "");
      if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns[this.ctangLaenge])
        this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.ctangLaenge, (object) this.lastKey);
      else
        this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.ctangLaenge, (object) "");
      this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.cS1, (object) "");
      this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.cStatScheitel, (object) "");
      this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.cHScheitel, (object) "");
      this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.ctangStartStat, (object) "");
      this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.ctangEndStat, (object) "");
      this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.ctangStartHoehe, (object) "");
      this.gridViewGradiente.SetRowCellValue(e.RowHandle, this.ctangEndHoehe, (object) "");
      this.lastKey = "";
    }

    private void gridViewGradiente_ValidateRow(object sender, ValidateRowEventArgs e)
    {
    }

    /// <summary>
    /// Rebuilds PointList from the grid rows and then calls testAndRefresh. With editMode true, the
    /// row at editedRow is replaced by the given values. With editMode false and a real
    /// lastStation, the last grid row is skipped and the given values are appended at the end. With
    /// NaN and editMode false, all rows are read unchanged. Example: 3 rows, lastStation 120,
    /// editMode false reads rows 0 and 1, then appends 120.
    /// </summary>
    private void updateGradient(
      bool TableUpdate,
      double lastStation,
      double lastHeight,
      double lastRadius,
      double lastTangentLength,
      bool editMode,
      int editedRow)
    {
      this.Gradient.PointList.Clear();
      int skippedRows = 1;
      if (double.IsNaN(lastStation) || editMode)
        skippedRows = 0;
      for (int index = 0; index < this.gridViewGradiente.RowCount - skippedRows; ++index)
      {
        if (this.RowNotNull(index))
        {
          if (editMode && index == editedRow)
          {
            this.Gradient.addPoint(lastStation, lastHeight, lastRadius);
            this.Gradient.PointList[index].tangentLength = lastTangentLength;
          }
          else
          {
            double height = 0.0;
            // An empty or unparsable height becomes 0, while station and Ausrundung use
            // double.Parse and throw on blank text.
            double.TryParse(this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetRowHandle(index), this.cHoehe).ToString(), out height);
            this.Gradient.addPoint(double.Parse(this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetRowHandle(index), this.cStation).ToString()), height, double.Parse(this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetRowHandle(index), this.cAusrundung).ToString()));
            double tangentLength = 0.0;
            double.TryParse(this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetRowHandle(index), this.ctangLaenge).ToString(), out tangentLength);
            // Sets the tangent length on the entry just added, the last one in the list.
            this.Gradient.PointList[this.Gradient.PointList.Count - 1].tangentLength = tangentLength;
          }
        }
      }
      if (!double.IsNaN(lastStation) && !editMode)
      {
        this.Gradient.addPoint(lastStation, lastHeight, lastRadius);
        this.Gradient.PointList[this.Gradient.PointList.Count - 1].tangentLength = lastTangentLength;
      }
      this.testAndRefresh(TableUpdate);
    }

    /// <summary>
    /// Returns true if, at any index, a nonzero radius in grad1 equals the negated radius in grad2,
    /// such as 500 and -500. grad2 needs at least as many points as grad1.
    /// </summary>
    private bool hasOtherSign(AxisGradient grad1, AxisGradient grad2)
    {
      bool flag = false;
      for (int index = 0; index < grad1.PointList.Count; ++index)
      {
        if (grad1.PointList[index].radius != 0.0 && grad1.PointList[index].radius == grad2.PointList[index].radius * -1.0)
          flag = true;
      }
      return flag;
    }

    /// <summary>
    /// Reads the field from the focused row by way of its visible index.
    /// </summary>
    private string getEditingValue(string fieldName)
    {
      return this.getEditingValue(fieldName, this.gridViewGradiente.GetVisibleIndex(this.gridViewGradiente.FocusedRowHandle));
    }

    /// <summary>
    /// For the focused row and focused column it prefers the editor's uncommitted EditingValue and
    /// falls back to the stored cell. Other fields and rows always come from stored cell values.
    /// The result is trimmed, and a null cell throws from ToString, which callers catch.
    /// </summary>
    private string getEditingValue(string fieldName, int currentRowIndex)
    {
      string editingValue = "";
      if (this.gridViewGradiente.GetRowHandle(currentRowIndex) == this.gridViewGradiente.FocusedRowHandle)
        editingValue = this.gridViewGradiente.FocusedColumn.FieldName != fieldName ? this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.FocusedRowHandle, fieldName).ToString().Trim() : (this.gridViewGradiente.EditingValue == null ? this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.FocusedRowHandle, fieldName).ToString().Trim() : this.gridViewGradiente.EditingValue.ToString().Trim());
      else
        editingValue = this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetRowHandle(currentRowIndex), fieldName).ToString().Trim();
      return editingValue;
    }

    /// <summary>
    /// The first row always counts, and a row with a null station does not. The last row also
    /// counts as empty when its station text is blank and the previous row's station is 0 or more.
    /// Example: stations "0", "50", "" give false for the third row. Any exception counts as empty.
    /// </summary>
    private bool RowNotNull(int currentRowIndex)
    {
      try
      {
        if (currentRowIndex == 0)
          return true;
        if (this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetRowHandle(currentRowIndex), this.cStation) == null)
          return false;
        string stationValue = this.getEditingValue(this.cStation, currentRowIndex);
        return !(currentRowIndex == this.gridViewGradiente.RowCount - 1 && stationValue == "" && double.Parse(this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetRowHandle(currentRowIndex - 1), this.cStation).ToString()) >= 0.0);
      }
      catch
      {
        return false;
      }
    }

    public void Zoom() => this.GI.ZoomAll();

    /// <summary>
    /// Validates the gradient, shows collected errors under the editor title, then optionally
    /// rebuilds the table before redrawing. The table goes first so the highlight uses the row
    /// focus that updateTable restores.
    /// </summary>
    public void testAndRefresh(bool TableUpdate = true)
    {
      this.Gradient.testGradianData(true);
      bool messages = AchsManager.Data._Instance.showErrors("Gradienten Editor");
      if (TableUpdate)
        this.updateTable();
      this.DrawCurrentData();
    }

    private void barButtonItemPrint_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.Print();
    }

    /// <summary>
    /// Reads the project name on every call but fetches company data only once. ToTable keeps the
    /// view's row order, so the report lists stations as the grid shows them. Report errors are
    /// shown in a message box.
    /// </summary>
    public void Print()
    {
      this.projectName = Projekt._Instance._Projektinformationen._Projektbezeichnung;
      if (this.FName == "")
      {
        this.da.getCoporateData(out this.FName, out this.FAdress, out this.FPLZ, out this.FCity, out this.FLogoName);
      }
      DataTable table = this.dvGradian.ToTable();
      try
      {
        pdfTools.createPDF((Root.Reports.Report) new ReportPrint(table, 2, "Achsgradiente", this.projectName, this._AxisName, this._AxisID, this.FName), "Gradienten", false, true);
      }
      catch (Exception ex)
      {
        MessageBox.Show("Beim Erstellen des Berichtes ist ein Fehler aufgetreten: " + ex.Message);
      }
    }

    /// <summary>
    /// Records a typed digit only while the selected row has no station, height or Ausrundung. For
    /// key names containing 'D' the character is taken from KeyValue, e.g. Keys.D5 has value 53,
    /// which gives "5". Key names containing "Num" have that text removed, and InitNewRow drops any
    /// result that is not an integer.
    /// </summary>
    private void gridControlGradiente_ProcessGridKey(object sender, KeyEventArgs e)
    {
      if (this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetSelectedRows()[0], this.cStation) == null && this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetSelectedRows()[0], this.cHoehe) == null && this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetSelectedRows()[0], this.cAusrundung) == null)
      {
        if (((IEnumerable<char>) e.KeyData.ToString()).Contains<char>('D'))
        {
          this.lastKey = ((char) e.KeyValue).ToString();
        }
        else
        {
          if (!e.KeyData.ToString().Contains("Num"))
            return;
          this.lastKey = e.KeyData.ToString().Replace("Num", "");
        }
      }
    }

    /// <summary>
    /// Runs before a cell edit is committed. It reads the focused row's stored values, rejects
    /// duplicate stations, checks the axis station range, rejects a blank height or a mode value on
    /// the first row, then rebuilds the gradient with the new value. Setting e.Valid to false keeps
    /// the editor open with a column error.
    /// </summary>
    private void gridViewGradiente_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
      if (this.lockEvent)
        return;
      string oldStation = "";
      string newStation = "";
      string hoeheValue = "";
      string ausrundungValue = "";
      string tangentLaengeValue = "";
      string eingabeValue = "";
      try
      {
        GridView gridView = sender as GridView;
        try
        {
          // These are the stored values before the edit; oldStation keeps the stored station for
          // reverting.
          newStation = gridView.GetRowCellValue(this.gridViewGradiente.FocusedRowHandle, this.cStation).ToString().Trim();
          oldStation = newStation;
          hoeheValue = gridView.GetRowCellValue(this.gridViewGradiente.FocusedRowHandle, this.cHoehe).ToString().Trim();
          ausrundungValue = gridView.GetRowCellValue(this.gridViewGradiente.FocusedRowHandle, this.cAusrundung).ToString().Trim();
          tangentLaengeValue = gridView.GetRowCellValue(this.gridViewGradiente.FocusedRowHandle, this.ctangLaenge).ToString().Trim();
          eingabeValue = gridView.GetRowCellValue(this.gridViewGradiente.FocusedRowHandle, this.Eingabemodus).ToString().Trim();
          // On an existing row a duplicate is reverted and the row is rebuilt from its stored
          // values, so the edit is dropped.
          if (this.gridViewGradiente.FocusedRowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
          {
            string stationValue = "";
            if (e.Value != null)
            {
              if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns[this.cStation])
                stationValue = e.Value.ToString();
              else
                stationValue = newStation;
            }
            if (this.checkStation(stationValue, this.gridViewGradiente.FocusedRowHandle, newStation, false))
            {
              this.updateGradient(true, double.Parse(newStation), double.Parse(hoeheValue), double.Parse(ausrundungValue), double.Parse(tangentLaengeValue), true, this.gridViewGradiente.FocusedRowHandle);
              return;
            }
          }
          // Only the field being edited takes the new value; the other fields keep what was read
          // above.
          if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns[this.cStation])
            newStation = e.Value.ToString();
          else if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns[this.cHoehe])
            hoeheValue = e.Value.ToString();
          else if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns[this.cAusrundung])
            ausrundungValue = e.Value.ToString();
          else if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns[this.ctangLaenge])
            tangentLaengeValue = e.Value.ToString();
          if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns[this.Eingabemodus])
            eingabeValue = e.Value.ToString();
        }
        catch
        {
          // Reading fails, for example, when a cell of a new row is null, and the station is then
          // treated as blank.
          newStation = "";
        }
        if (this.checkStation(newStation, this.gridViewGradiente.FocusedRowHandle))
          return;
        if (newStation == "")
          newStation = "0";
        // An empty first entry on a grid with at most one row only rebuilds and stops.
        if (newStation == "0" && hoeheValue == "" && ausrundungValue == "" && this.gridViewGradiente.RowCount <= 1)
        {
          try
          {
            this.updateGradient(true, double.NaN, double.NaN, double.NaN, double.NaN, false, 0);
          }
          catch
          {
          }
          return;
        }
        // Stops when nothing differs from the point at this data-source index, so leaving a cell
        // unchanged does not rebuild the table.
        if (!this.haveValuesChanged(this.gridViewGradiente.GetFocusedDataSourceRowIndex(), newStation, hoeheValue, ausrundungValue, tangentLaengeValue))
          return;
        AxisObject axis = this.da.getAxis(this._AxisID);
        if (axis != null)
        {
          double dMin = 0.0;
          double dMax = 0.0;
          // Runs only when the axis reports both end stations and the station lies outside them.
          // Answering Yes continues with the edit.
          if (axis.getLastAxisStationValue(out dMax) && axis.getFirstAxisStationValue(out dMin) && (double.Parse(newStation) < dMin || double.Parse(newStation) > dMax) && MessageBox.Show("Die Station wurde nicht in der Achse gefunden. Soll die neue Achse angepasst werden?", "Achsen anpassen?", MessageBoxButtons.YesNo) == DialogResult.No)
          {
            bool deleteRow = true;
            // An existing row whose old station was inside the axis is restored to its old values;
            // otherwise the row is deleted and the gradient rebuilt without it.
            if (double.Parse(oldStation) >= dMin && double.Parse(oldStation) <= dMax && this.gridViewGradiente.FocusedRowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
            {
              this.updateGradient(true, double.Parse(oldStation), double.Parse(hoeheValue), double.Parse(ausrundungValue), double.Parse(tangentLaengeValue), true, this.gridViewGradiente.FocusedRowHandle);
              deleteRow = false;
            }
            if (deleteRow)
            {
              this.gridViewGradiente.DeleteRow(this.gridViewGradiente.FocusedRowHandle);
              this.updateGradient(true, double.NaN, double.NaN, double.NaN, double.NaN, false, 0);
            }
            return;
          }
        }
        GridColumn hoeheColumn = gridView.Columns[this.cHoehe];
        double lastStation = -1.0;
        // Takes the station of the last point, or the one before it when RowNotNull treats that
        // row as empty.
        if (this.Gradient.PointList.Count >= 1)
        {
          if (this.RowNotNull(this.Gradient.PointList.Count - 1))
            lastStation = this.Gradient.PointList[this.Gradient.PointList.Count - 1].station;
          else
            lastStation = this.Gradient.PointList[this.Gradient.PointList.Count - 2].station;
        }
        if (this.gridViewGradiente.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
        {
          // On the new-item row, a station of 0 (a blank one has just become "0") is discarded by
          // a rebuild while keyPressed is false. Other stations below the last one go on and are
          // placed by calcRowMovement.
          if (newStation == "0" && this.gridViewGradiente.RowCount > 1 || double.Parse(newStation) <= lastStation || newStation == "" && hoeheValue == "" && ausrundungValue == "")
          {
            if (newStation == "0" && !this.keyPressed || newStation == "0" && hoeheValue == "" && ausrundungValue == "" || newStation == "" && hoeheValue == "" && ausrundungValue == "")
            {
              this.updateGradient(true, double.NaN, double.NaN, double.NaN, double.NaN, false, 0);
              return;
            }
          }
        }
        else if (this.gridViewGradiente.FocusedRowModified)
        {
          lastStation = -1.0;
          if (this.gridViewGradiente.GetFocusedDataSourceRowIndex() != 0)
            lastStation = double.Parse(this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetFocusedDataSourceRowIndex() - 1, this.cStation).ToString());
          if (this.gridViewGradiente.GetFocusedDataSourceRowIndex() != this.Gradient.PointList.Count - 1)
          {
            double nextStation = double.Parse(this.gridViewGradiente.GetRowCellValue(this.gridViewGradiente.GetFocusedDataSourceRowIndex() + 1, this.cStation).ToString());
          }
        }
        bool verschoben = false;
        int index = 0;
        this.calcRowMovement(newStation, ref verschoben, ref index);
        // Height is required; the column error shows on the Höhe column and the editor stays open.
        if (hoeheValue == "")
        {
          e.Valid = false;
          gridView.SetColumnError(hoeheColumn, "Höhe darf nicht leer sein!");
          return;
        }
        // The first point is the start of the line and may not carry a radius or tangent length in
        // whichever mode is active.
        if (this.gridViewGradiente.GetFocusedDataSourceRowIndex() == 0 && eingabeValue != "")
        {
          string fieldText = "";
          if (this.Eingabemodus == this.cAusrundung)
            fieldText = "Ausrundung";
          else if (this.Eingabemodus == this.ctangLaenge)
            fieldText = "Tangentenlänge";
          e.Valid = false;
          gridView.SetColumnError(gridView.Columns[this.Eingabemodus], fieldText + " am ersten Knick darf nicht gesetzt werden!");
          return;
        }
        if (newStation != "")
        {
          if (this.gridViewGradiente.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
          {
            // A new row is added to the gradient only when its last editable column is committed,
            // so a half-entered row is not appended.
            if (this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns.LastOrDefault<GridColumn>(c => c.OptionsColumn.AllowEdit))
              this.updateGradient(true, double.Parse(newStation), double.Parse(hoeheValue), double.Parse(ausrundungValue), double.Parse(tangentLaengeValue), false, 0);
          }
          else
          {
            this.updateGradient(true, double.Parse(newStation), double.Parse(hoeheValue), double.Parse(ausrundungValue), double.Parse(tangentLaengeValue), true, this.gridViewGradiente.FocusedRowHandle);
          }
        }
        // Marks curves whose tangent values could not be computed, with both tangent heights zero
        // or equal and no vertex, when a radius is set and a next row exists; clearUndefinedValues
        // later clears these "undefined" cells.
        for (int pointIndex = 0; pointIndex < this.Gradient.PointList.Count - 1; ++pointIndex)
        {
          if ((double.IsNaN(this.Gradient.PointList[pointIndex].topStation) && double.IsNaN(this.Gradient.PointList[pointIndex].topHeight) && this.Gradient.PointList[pointIndex].startHeightTangent == this.Gradient.PointList[pointIndex].endHeightTangent || this.Gradient.PointList[pointIndex].startHeightTangent == 0.0 && this.Gradient.PointList[pointIndex].endHeightTangent == 0.0) && this.Gradient.PointList[pointIndex].radius != 0.0 && gridView.GetRowCellValue(pointIndex + 1, this.cStation) != null)
            this.dvGradian.Table.Rows[pointIndex].SetColumnError(this.cAusrundung, "undefined");
        }
        // Moves focus after the row's new sorted position, found by calcRowMovement.
        if (verschoben && (this.gridViewGradiente.FocusedRowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle || this.gridViewGradiente.FocusedColumn == this.gridViewGradiente.Columns.LastOrDefault<GridColumn>(c => c.OptionsColumn.AllowEdit)))
          this.gridViewGradiente.FocusedRowHandle = this.gridViewGradiente.GetRowHandle(index + 1);
        this.keyPressed = false;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        this.keyPressed = false;
      }
    }

    /// <summary>
    /// Counts points from index 1 on, excluding the edited row, whose station is below the new one
    /// and above the largest counted so far. Example: points 0, 50, 100, 150 with row 3 changed to
    /// 75 counts only 50, so index becomes 1. verschoben is set whenever the station parses.
    /// </summary>
    private void calcRowMovement(string stationValue, ref bool verschoben, ref int index)
    {
      int visibleIndex = this.gridViewGradiente.GetVisibleIndex(this.gridViewGradiente.FocusedRowHandle);
      // Lower bound below any real station, so the first smaller station always counts.
      double largestCountedStation = -999999999999.0;
      double result;
      if (!double.TryParse(stationValue, out result))
        return;
      for (int pointIndex = 1; pointIndex < this.Gradient.PointList.Count; ++pointIndex)
      {
        if (pointIndex != visibleIndex && this.Gradient.PointList[pointIndex].station < result && this.Gradient.PointList[pointIndex].station > largestCountedStation)
        {
          largestCountedStation = this.Gradient.PointList[pointIndex].station;
          ++index;
        }
      }
      verschoben = true;
    }

    /// <summary>
    /// Returns false only when all four values parse, the index lies inside PointList and the point
    /// matches exactly. Tangent length is compared rounded to three decimals, as the N3 mask shows
    /// it, so 12.3456 and 12.3459 are equal. Any unparsable value, such as a blank Ausrundung,
    /// counts as changed.
    /// </summary>
    private bool haveValuesChanged(
      int index,
      string stationValue,
      string hoeheValue,
      string ausrundungValue,
      string tangentLaengeValue)
    {
      bool flag = true;
      double station = 0.0;
      double height = 0.0;
      double radius = 0.0;
      double tangentLength = 0.0;
      if (double.TryParse(stationValue, out station) && double.TryParse(hoeheValue, out height) && double.TryParse(ausrundungValue, out radius) && double.TryParse(tangentLaengeValue, out tangentLength) && index < this.Gradient.PointList.Count && this.Gradient.PointList[index] != null && this.Gradient.PointList[index].station == station && this.Gradient.PointList[index].height == height && this.Gradient.PointList[index].radius == radius && Math.Round(this.Gradient.PointList[index].tangentLength, 3) == Math.Round(tangentLength, 3))
        flag = false;
      return flag;
    }

    /// <summary>
    /// Opens the editor only when a data cell is hit and selects its whole text for overwriting.
    /// </summary>
    private void gridViewGradiente_DoubleClick(object sender, EventArgs e)
    {
      GridView gridView = sender as GridView;
      if (!gridView.CalcHitInfo(gridView.GridControl.PointToClient(Control.MousePosition)).InRowCell)
        return;
      gridView.ShowEditor();
      if (gridView.ActiveEditor == null)
        return;
      gridView.ActiveEditor.SelectAll();
    }

    /// <summary>
    /// Remembers whether the row indicator was clicked; a cell click resets the focused-row back
    /// color to the default.
    /// </summary>
    private void gridViewGradiente_MouseDown(object sender, MouseEventArgs e)
    {
      GridHitInfo gridHitInfo = this.gridViewGradiente.CalcHitInfo(this.gridControlGradiente.PointToClient(Control.MousePosition));
      if (gridHitInfo.HitTest == GridHitTest.RowIndicator)
      {
        this.RowIndicatorIsClicked = true;
      }
      else
      {
        if (gridHitInfo.HitTest != GridHitTest.RowCell)
          return;
        this.RowIndicatorIsClicked = false;
        this.gridViewGradiente.Appearance.FocusedRow.BackColor = Color.Empty;
      }
    }

    private void barButtonItemImportDA21_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.Import("DA21 Datei");
    }

    /// <summary>
    /// Shows an open dialog for the given format and remembers its folder. The current gradient is
    /// copied and the grid unbound before the points are cleared and the file is read. A message
    /// starting with "Error" restores the copy and shows an error; otherwise testAndRefresh
    /// rebuilds the table and rebinds the grid. Formats other than the two known ones leave the
    /// filter unset.
    /// </summary>
    public void Import(string format)
    {
      OpenFileDialog dialog = new OpenFileDialog();
      if (this.eqpProjectPath != "")
        dialog.InitialDirectory = this.eqpProjectPath;
      else
        dialog.InitialDirectory = Projekt._Instance._Projektpfad;
      if (format == "DA21 Datei")
        dialog.Filter = "Grelle-Instrumente-Datei (*.da21)|*.da21";
      else if (format == "CSV Datei")
        dialog.Filter = "Komma getrennte Werte-Datei (*.csv)|*.csv";
      if (this.STAShowDialog((FileDialog) dialog) != DialogResult.OK)
        return;
      string fileName = dialog.FileName;
      this.eqpProjectPath = new FileInfo(dialog.FileName).DirectoryName;
      if (!(fileName != ""))
        return;
      AxisGradient myGradient = this.createGradientCopy(this.Gradient);
      this.gridViewGradiente.GridControl.DataSource = null;
      this.Gradient.PointList.Clear();
      string msg = "";
      if (format == "DA21 Datei")
        this.Gradient.importDA21(fileName, out msg);
      else if (format == "CSV Datei")
        this.Gradient.importCSV(fileName, ',', out msg);
      if (msg.StartsWith("Error"))
      {
        this.Gradient = this.createGradientCopy(myGradient);
        garvotorMessageBox.ShowMessage("Beim Importieren der Datei ist ein Fehler aufgetreten.", "Fehler");
      }
      else
        this.testAndRefresh();
    }

    /// <summary>
    /// Builds a new gradient holding the same point entries in order, plus id, name, description
    /// and mode; no other members are carried over.
    /// </summary>
    private AxisGradient createGradientCopy(AxisGradient myGradient)
    {
      AxisGradient gradient = new AxisGradient();
      for (int index = 0; index < myGradient.PointList.Count; ++index)
        gradient.PointList.Add(myGradient.PointList[index]);
      gradient.GradientID = myGradient.GradientID;
      gradient.GradientName = myGradient.GradientName;
      gradient.GradientDescription = myGradient.GradientDescription;
      gradient.IsRadiusModus = myGradient.IsRadiusModus;
      return gradient;
    }

    /// <summary>
    /// Shows a save dialog, remembers its folder and writes the file; exportDa21 returning false
    /// shows its message.
    /// </summary>
    public void ExportDA21()
    {
      SaveFileDialog dialog = new SaveFileDialog();
      if (this.eqpProjectPath != "")
        dialog.InitialDirectory = this.eqpProjectPath;
      else
        dialog.InitialDirectory = Projekt._Instance._Projektpfad;
      dialog.Filter = "Grelle-Instrumente-Datei (*.da21)|*.da21";
      if (this.STAShowDialog((FileDialog) dialog) != DialogResult.OK)
        return;
      string fileName = dialog.FileName;
      this.eqpProjectPath = new FileInfo(dialog.FileName).DirectoryName;
      if (!(fileName != ""))
        return;
      string errMsg = "";
      if (this.Gradient.exportDa21(fileName, out errMsg))
        return;
      MessageBox.Show(errMsg);
    }

    private void barButtonItemImportCSV_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.Import("CSV Datei");
    }

    private void barButtonItemCancel_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorForm.CloseForm((XtraUserControl) this);
    }

    /// <summary>
    /// Same copy as createGradientCopy, applied to the working gradient.
    /// </summary>
    private AxisGradient clonGradient()
    {
      AxisGradient axisGradient = new AxisGradient();
      for (int index = 0; index < this.Gradient.PointList.Count; ++index)
        axisGradient.PointList.Add(this.Gradient.PointList[index]);
      axisGradient.GradientID = this.Gradient.GradientID;
      axisGradient.GradientName = this.Gradient.GradientName;
      axisGradient.GradientDescription = this.Gradient.GradientDescription;
      axisGradient.IsRadiusModus = this.Gradient.IsRadiusModus;
      return axisGradient;
    }

    /// <summary>
    /// Shows the 3D-line dialog modally; a null _3dLine after closing means nothing was chosen.
    /// Otherwise the axis, looked up by the numeric axis id, fills Gradient from the line and start
    /// station, and the view refreshes.
    /// </summary>
    public void createGradientBy3DLine()
    {
      xctrlGradienteAus3DLinie control = new xctrlGradienteAus3DLinie(this._AxisID);
      garvotorForm garvotorForm = new garvotorForm("neuen Gradienten erstellen", false, true);
      garvotorForm.AddControl((XtraUserControl) control);
      garvotorForm.ShowDialog();
      if (control._3dLine == null)
        return;
      AchsManager.Data._Instance.getAxisObjectByID(int.Parse(this._AxisID)).createGradient3DLine(this.Gradient, control._3dLine, control._startStation, true);
      this.testAndRefresh();
    }

    /// <summary>
    /// Shows the file dialog on a new single-threaded-apartment thread, which file dialogs require,
    /// and blocks the caller with Join until it closes, then returns the stored result.
    /// </summary>
    private DialogResult STAShowDialog(FileDialog dialog)
    {
      DialogState dialogState = new DialogState();
      dialogState.dialog = dialog;
      Thread thread = new Thread(new ThreadStart(dialogState.ThreadProcShowDialog));
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      thread.Join();
      return dialogState.result;
    }

    /// <summary>
    /// Selects the whole text on double click so a new value replaces it.
    /// </summary>
    private void repositoryItemTextEdit1_DoubleClick(object sender, EventArgs e)
    {
      TextEdit textEdit = sender as TextEdit;
      if (textEdit == null)
        return;
      textEdit.SelectionStart = 0;
      textEdit.SelectionLength = textEdit.Text.Length;
    }

    /// <summary>
    /// Double columns get repositoryItemTextEdit1, whose n3 mask allows null, in place of the
    /// shared editor from setTableMask.
    /// </summary>
    private void gridViewGradiente_CustomRowCellEdit(
      object sender,
      CustomRowCellEditEventArgs e)
    {
      if (e.Column.ColumnType != typeof (double))
        return;
      e.RepositoryItem = (RepositoryItem) this.repositoryItemTextEdit1;
    }

    /// <summary>
    /// Shows NaN as "NaN" and other doubles with plain ToString, so display is not limited to three
    /// decimals; null and DBNull keep the default text.
    /// </summary>
    private void repositoryItemTextEdit1_CustomDisplayText(
      object sender,
      CustomDisplayTextEventArgs e)
    {
      if (e.Value == null || e.Value is DBNull)
        return;
      if (double.IsNaN((double) e.Value))
        e.DisplayText = "NaN";
      else
        e.DisplayText = ((double) e.Value).ToString();
    }

    /// <summary>
    /// Disposes the designer component container along with the control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the graphic fills the upper split panel and the grid with its mode and zoom
    /// controls fills the lower one; event handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditZoomWindow = new DevExpress.XtraEditors.TextEdit();
            this.checkEditZoom = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditRadius = new DevExpress.XtraEditors.CheckEdit();
            this.gridControlGradiente = new DevExpress.XtraGrid.GridControl();
            this.gridViewGradiente = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.checkEditTangentenlaenge = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroupGradientenManager = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupGradiente = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_gridControlGradiente = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditRadius = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditTangentenlaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.graphicControl2D = new lorlaZa.graphicControl2D();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZoomWindow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGradiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGradiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTangentenlaenge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGradientenManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGradiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlGradiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditTangentenlaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEditZoomWindow);
            this.layoutControl1.Controls.Add(this.checkEditZoom);
            this.layoutControl1.Controls.Add(this.checkEditRadius);
            this.layoutControl1.Controls.Add(this.gridControlGradiente);
            this.layoutControl1.Controls.Add(this.checkEditTangentenlaenge);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(793, 239, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroupGradientenManager;
            this.layoutControl1.Size = new System.Drawing.Size(1347, 293);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditZoomWindow
            // 
            this.textEditZoomWindow.Location = new System.Drawing.Point(1158, 259);
            this.textEditZoomWindow.Name = "textEditZoomWindow";
            this.textEditZoomWindow.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditZoomWindow.Properties.MaskSettings.Set("mask", "f1");
            this.textEditZoomWindow.Properties.MaskSettings.Set("MaskManagerSignature", "allowDecimalSeparator=True");
            this.textEditZoomWindow.Properties.MaskSettings.Set("EditorTypeName", typeof(double));
            this.textEditZoomWindow.Size = new System.Drawing.Size(175, 20);
            this.textEditZoomWindow.StyleController = this.layoutControl1;
            this.textEditZoomWindow.TabIndex = 9;
            // 
            // checkEditZoom
            // 
            this.checkEditZoom.Location = new System.Drawing.Point(761, 259);
            this.checkEditZoom.Name = "checkEditZoom";
            this.checkEditZoom.Properties.Caption = "Gradientenexplorer Zoom auf:";
            this.checkEditZoom.Size = new System.Drawing.Size(284, 20);
            this.checkEditZoom.StyleController = this.layoutControl1;
            this.checkEditZoom.TabIndex = 8;
            // 
            // checkEditRadius
            // 
            this.checkEditRadius.Location = new System.Drawing.Point(123, 259);
            this.checkEditRadius.Name = "checkEditRadius";
            this.checkEditRadius.Properties.Caption = "R";
            this.checkEditRadius.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkEditRadius.Size = new System.Drawing.Size(59, 20);
            this.checkEditRadius.StyleController = this.layoutControl1;
            this.checkEditRadius.TabIndex = 6;
            this.checkEditRadius.CheckedChanged += new System.EventHandler(this.checkEditRadius_CheckedChanged);
            // 
            // gridControlGradiente
            // 
            this.gridControlGradiente.Location = new System.Drawing.Point(14, 35);
            this.gridControlGradiente.MainView = this.gridViewGradiente;
            this.gridControlGradiente.Name = "gridControlGradiente";
            this.gridControlGradiente.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gridControlGradiente.Size = new System.Drawing.Size(1319, 220);
            this.gridControlGradiente.TabIndex = 5;
            this.gridControlGradiente.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewGradiente});
            this.gridControlGradiente.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gridControlGradiente_ProcessGridKey);
            // 
            // gridViewGradiente
            // 
            this.gridViewGradiente.GridControl = this.gridControlGradiente;
            this.gridViewGradiente.Name = "gridViewGradiente";
            this.gridViewGradiente.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewGradiente.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewGradiente.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewGradiente.OptionsCustomization.AllowFilter = false;
            this.gridViewGradiente.OptionsCustomization.AllowSort = false;
            this.gridViewGradiente.OptionsMenu.EnableColumnMenu = false;
            this.gridViewGradiente.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewGradiente.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewGradiente.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewGradiente.OptionsView.ShowGroupPanel = false;
            this.gridViewGradiente.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewGradiente_RowCellStyle);
            this.gridViewGradiente.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewGradiente_CustomRowCellEdit);
            this.gridViewGradiente.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewGradiente_InitNewRow);
            this.gridViewGradiente.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewGradiente_FocusedRowChanged);
            this.gridViewGradiente.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridViewGradiente_ValidateRow);
            this.gridViewGradiente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewGradiente_KeyDown);
            this.gridViewGradiente.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewGradiente_MouseDown);
            this.gridViewGradiente.DoubleClick += new System.EventHandler(this.gridViewGradiente_DoubleClick);
            this.gridViewGradiente.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewGradiente_ValidatingEditor);
            this.gridViewGradiente.RowCountChanged += new System.EventHandler(this.gridViewGradiente_RowCountChanged);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AdvancedModeOptions.AllowCaretAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTextEdit1.AdvancedModeOptions.AllowSelectionAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemTextEdit1.MaskSettings.Set("mask", "n3");
            this.repositoryItemTextEdit1.MaskSettings.Set("MaskManagerSignature", "allowNull=True");
            this.repositoryItemTextEdit1.MaskSettings.Set("EditorTypeName", typeof(double));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemTextEdit1_CustomDisplayText);
            this.repositoryItemTextEdit1.DoubleClick += new System.EventHandler(this.repositoryItemTextEdit1_DoubleClick);
            // 
            // checkEditTangentenlaenge
            // 
            this.checkEditTangentenlaenge.Location = new System.Drawing.Point(186, 259);
            this.checkEditTangentenlaenge.Name = "checkEditTangentenlaenge";
            this.checkEditTangentenlaenge.Properties.Caption = "T1/T2";
            this.checkEditTangentenlaenge.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkEditTangentenlaenge.Size = new System.Drawing.Size(571, 20);
            this.checkEditTangentenlaenge.StyleController = this.layoutControl1;
            this.checkEditTangentenlaenge.TabIndex = 7;
            this.checkEditTangentenlaenge.CheckedChanged += new System.EventHandler(this.checkEditTangentenlaenge_CheckedChanged);
            // 
            // layoutControlGroupGradientenManager
            // 
            this.layoutControlGroupGradientenManager.CustomizationFormText = "Gradienmanager";
            this.layoutControlGroupGradientenManager.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupGradientenManager.GroupBordersVisible = false;
            this.layoutControlGroupGradientenManager.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupGradiente});
            this.layoutControlGroupGradientenManager.Name = "Root";
            this.layoutControlGroupGradientenManager.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupGradientenManager.Size = new System.Drawing.Size(1347, 293);
            this.layoutControlGroupGradientenManager.TextVisible = false;
            // 
            // layoutControlGroupGradiente
            // 
            this.layoutControlGroupGradiente.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroupGradiente.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_gridControlGradiente,
            this.lc_checkEditRadius,
            this.lc_checkEditTangentenlaenge,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroupGradiente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupGradiente.Name = "layoutControlGroupGradiente";
            this.layoutControlGroupGradiente.Size = new System.Drawing.Size(1347, 293);
            this.layoutControlGroupGradiente.Text = "layoutControlGroupGradiente";
            // 
            // lc_gridControlGradiente
            // 
            this.lc_gridControlGradiente.Control = this.gridControlGradiente;
            this.lc_gridControlGradiente.CustomizationFormText = "signalisierungspunkteLayoutControlItem";
            this.lc_gridControlGradiente.Location = new System.Drawing.Point(0, 0);
            this.lc_gridControlGradiente.Name = "lc_gridControlGradiente";
            this.lc_gridControlGradiente.Size = new System.Drawing.Size(1323, 224);
            this.lc_gridControlGradiente.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlGradiente.TextVisible = false;
            // 
            // lc_checkEditRadius
            // 
            this.lc_checkEditRadius.Control = this.checkEditRadius;
            this.lc_checkEditRadius.CustomizationFormText = "checkEditRadiusAusrundungLayoutControlItem";
            this.lc_checkEditRadius.Location = new System.Drawing.Point(0, 224);
            this.lc_checkEditRadius.MinSize = new System.Drawing.Size(157, 23);
            this.lc_checkEditRadius.Name = "checkEditRadiusAusrundungLayoutControlItem";
            this.lc_checkEditRadius.Size = new System.Drawing.Size(172, 24);
            this.lc_checkEditRadius.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditRadius.Text = "Radius R:";
            this.lc_checkEditRadius.TextSize = new System.Drawing.Size(97, 13);
            // 
            // lc_checkEditTangentenlaenge
            // 
            this.lc_checkEditTangentenlaenge.Control = this.checkEditTangentenlaenge;
            this.lc_checkEditTangentenlaenge.CustomizationFormText = "checkEditTangentenlaengeLayoutControlItem";
            this.lc_checkEditTangentenlaenge.Location = new System.Drawing.Point(172, 224);
            this.lc_checkEditTangentenlaenge.Name = "checkEditTangentenlaengeLayoutControlItem";
            this.lc_checkEditTangentenlaenge.Size = new System.Drawing.Size(575, 24);
            this.lc_checkEditTangentenlaenge.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditTangentenlaenge.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditZoom;
            this.layoutControlItem3.Location = new System.Drawing.Point(747, 224);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(288, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditZoomWindow;
            this.layoutControlItem4.Location = new System.Drawing.Point(1035, 224);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(288, 24);
            this.layoutControlItem4.Text = "Zoom-Fenster um Zentrum:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(97, 13);
            // 
            // graphicControl2D
            // 
            this.graphicControl2D.Location = new System.Drawing.Point(2, 2);
            this.graphicControl2D.Name = "graphicControl2D";
            this.graphicControl2D.Size = new System.Drawing.Size(1343, 295);
            this.graphicControl2D.TabIndex = 8;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.layoutControl3);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.layoutControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1347, 602);
            this.splitContainerControl1.SplitterPosition = 299;
            this.splitContainerControl1.TabIndex = 9;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomization = false;
            this.layoutControl3.Controls.Add(this.graphicControl2D);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(1347, 299);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Root";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1347, 299);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.graphicControl2D;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1347, 299);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.splitContainerControl1);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(1351, 606);
            this.layoutControl2.TabIndex = 10;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1351, 606);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.splitContainerControl1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1351, 606);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xctrlGradientenManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Name = "xctrlGradientenManager";
            this.Size = new System.Drawing.Size(1351, 606);
            this.Load += new System.EventHandler(this.xctrlGradientenManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditZoomWindow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGradiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGradiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTangentenlaenge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGradientenManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGradiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlGradiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditTangentenlaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

    }
  }
}
