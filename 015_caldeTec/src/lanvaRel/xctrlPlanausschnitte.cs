/*
 * A singleton WinForms user control that lists the plot frames held by PlotFrames._Instance in a
 * check-box tree list and writes cell edits and check changes back to those frames. After each
 * change it asks SurfaceConnection_Module to redraw the frames and highlight the selected one. The
 * Load handler builds the columns, editors and context menu, then setTreelist fills the rows. Call
 * setTreelist only after Load: InitTreeList clears all nodes and columns. Focus, edit and check
 * handlers share PlotFrames._Instance._SelectedPlotframe as the frame currently being worked on.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using jalraLia;
using fennoNor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lanvaRel
{
  public class xctrlPlanausschnitte : DevExpress.XtraEditors.XtraUserControl
  {
    private ContextMenu contextMenuPlanausschnitte;
    private IContainer components;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private TreeList treeListPlanausschnitte;
    private LayoutControlItem layoutControlItem1;
    private ToolTipController toolTipController1;
    /// <summary>
    /// These column objects are replaced in InitTreeList. The edit handlers compare FocusedColumn
    /// against these fields, so they must hold the instances that were actually added to the tree.
    /// </summary>
    TreeListColumn treeListColumnName = new TreeListColumn();
    TreeListColumn treeListColumnFormat = new TreeListColumn();
    TreeListColumn treeListColumnRahmen = new TreeListColumn();
    TreeListColumn treeListColumnBreite = new TreeListColumn();
    TreeListColumn treeListColumnHoehe = new TreeListColumn();
    TreeListColumn treeListColumnMaßstab = new TreeListColumn();
    /// <summary>
    /// Created lazily by _Instance. The constructor is private, so the property is the only way to
    /// get the control.
    /// </summary>
    private static xctrlPlanausschnitte _instance = null;

    private xctrlPlanausschnitte()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// The first access builds the control. Later accesses return the same instance, so its tree
    /// and selection persist between uses.
    /// </summary>
    public static xctrlPlanausschnitte _Instance
    {
      get
      {
        if (xctrlPlanausschnitte._instance == null)
          xctrlPlanausschnitte._instance = new xctrlPlanausschnitte();
        return xctrlPlanausschnitte._instance;
      }
    }

    /// <summary>
    /// Sends a Tab keystroke as soon as a format is picked. Focus moves to the next cell, which
    /// closes the combo editor straight after the choice.
    /// </summary>
    private void riComboboxFormat_SelectedIndexChanged(object sender, EventArgs e)
    {
      SendKeys.Send("{TAB}");
    }

    private void riComboboxRahmen_SelectedIndexChanged(object sender, EventArgs e)
    {
      SendKeys.Send("{TAB}");
    }

    /// <summary>
    /// Builds a two-item menu that checks or unchecks every row at once and attaches it to the tree
    /// list.
    /// </summary>
    private void InitContextMenu()
    {
      this.contextMenuPlanausschnitte = new ContextMenu();
      MenuItem menuItemEinblenden = new MenuItem("alle einblenden");
      menuItemEinblenden.Click += this.callContextallesEinblenden;
      this.contextMenuPlanausschnitte.MenuItems.Add(menuItemEinblenden);
      MenuItem menuItemAusblenden = new MenuItem("alle ausblenden");
      menuItemAusblenden.Click += this.callContextallesAusblenden;
      this.contextMenuPlanausschnitte.MenuItems.Add(menuItemAusblenden);
      this.treeListPlanausschnitte.ContextMenu = this.contextMenuPlanausschnitte;
    }

    /// <summary>
    /// Creates both combo editors from the PlotFormat and PlotRahmenFormat enum values. Creates the
    /// six columns in visible order 1 to 6 and replaces any existing nodes and columns. The cell
    /// arrays built in setTreeListData rely on this column order.
    /// </summary>
    private void InitTreeList()
    {
      RepositoryItemComboBox repFormat = new RepositoryItemComboBox();
      OwnEnumValues ownQellValuesFormat = new OwnEnumValues(typeof(solsaBex.garvotor_definition_planrahmen.PlotFormat));
      repFormat.Items.AddRange((System.Collections.ICollection)ownQellValuesFormat.EnumValues);
      repFormat.SelectedIndexChanged += new EventHandler(this.riComboboxFormat_SelectedIndexChanged);
      RepositoryItemComboBox repRahmen = new RepositoryItemComboBox();
      OwnEnumValues ownQellValuesRahmen = new OwnEnumValues(typeof(solsaBex.garvotor_definition_planrahmen.PlotRahmenFormat));
      repRahmen.Items.AddRange((System.Collections.ICollection)ownQellValuesRahmen.EnumValues);
      repRahmen.SelectedIndexChanged += new EventHandler(this.riComboboxRahmen_SelectedIndexChanged);
      this.treeListColumnName = new TreeListColumn();
      this.treeListColumnName.Caption = "Name";
      this.treeListColumnName.FieldName = "Name";
      this.treeListColumnName.MinWidth = 80;
      this.treeListColumnName.Name = "treeListColumnKompTyp";
      this.treeListColumnName.Visible = true;
      this.treeListColumnName.VisibleIndex = 1;
      this.treeListColumnName.OptionsColumn.ReadOnly = false;
      this.treeListColumnFormat = new TreeListColumn();
      this.treeListColumnFormat.Caption = "Format";
      this.treeListColumnFormat.ColumnEdit = (RepositoryItem)repFormat;
      this.treeListColumnFormat.FieldName = "Format";
      this.treeListColumnFormat.MinWidth = 40;
      this.treeListColumnFormat.Name = "treeListColumnFormatSondet";
      this.treeListColumnFormat.Visible = true;
      this.treeListColumnFormat.VisibleIndex = 2;
      this.treeListColumnFormat.OptionsColumn.ReadOnly = false;
      this.treeListColumnRahmen = new TreeListColumn();
      this.treeListColumnRahmen.Caption = "Rahmen";
      this.treeListColumnRahmen.ColumnEdit = (RepositoryItem)repRahmen;
      this.treeListColumnRahmen.FieldName = "Rahmen";
      this.treeListColumnRahmen.MinWidth = 40;
      this.treeListColumnRahmen.Name = "treeListColumnRahmen";
      this.treeListColumnRahmen.Visible = true;
      this.treeListColumnRahmen.VisibleIndex = 3;
      this.treeListColumnRahmen.OptionsColumn.ReadOnly = false;
      this.treeListColumnBreite = new TreeListColumn();
      this.treeListColumnBreite.Caption = "Breite";
      this.treeListColumnBreite.FieldName = "Breite";
      this.treeListColumnBreite.MinWidth = 45;
      this.treeListColumnBreite.Name = "treeListColumnBreite";
      this.treeListColumnBreite.Visible = true;
      this.treeListColumnBreite.VisibleIndex = 4;
      this.treeListColumnBreite.OptionsColumn.ReadOnly = false;
      this.treeListColumnBreite.UnboundType = UnboundColumnType.Decimal;
      this.treeListColumnHoehe = new TreeListColumn();
      this.treeListColumnHoehe.Caption = "Höhe";
      this.treeListColumnHoehe.FieldName = "Hoehe";
      this.treeListColumnHoehe.MinWidth = 45;
      this.treeListColumnHoehe.Name = "treeListColumnHoehe";
      this.treeListColumnHoehe.Visible = true;
      this.treeListColumnHoehe.VisibleIndex = 5;
      this.treeListColumnHoehe.OptionsColumn.ReadOnly = false;
      this.treeListColumnHoehe.UnboundType = UnboundColumnType.Decimal;
      this.treeListColumnMaßstab = new TreeListColumn();
      this.treeListColumnMaßstab.Caption = "Maßstab";
      this.treeListColumnMaßstab.FieldName = "Maßstab";
      this.treeListColumnMaßstab.MinWidth = 45;
      this.treeListColumnMaßstab.Name = "treeListColumnMaßstab";
      this.treeListColumnMaßstab.Visible = true;
      this.treeListColumnMaßstab.VisibleIndex = 6;
      this.treeListColumnMaßstab.OptionsColumn.ReadOnly = false;
      this.treeListColumnHoehe.UnboundType = UnboundColumnType.Integer;
      this.treeListPlanausschnitte.OptionsView.ShowCheckBoxes = true;
      this.treeListPlanausschnitte.ToolTipController = this.toolTipController1;
      this.treeListPlanausschnitte.Nodes.Clear();
      this.treeListPlanausschnitte.Columns.Clear();
      this.treeListPlanausschnitte.Columns.AddRange(new TreeListColumn[]
      {
        this.treeListColumnName,
        this.treeListColumnFormat,
        this.treeListColumnRahmen,
        this.treeListColumnBreite,
        this.treeListColumnHoehe,
        this.treeListColumnMaßstab
      });
    }

    /// <summary>
    /// Rebuilds the rows, redraws the frames, then focuses the row whose frame is the selected one.
    /// setTreeListData leaves the last added frame selected, so with three frames the third row
    /// gets focus. With no match, focus falls back to the first visible row.
    /// </summary>
    public void setTreelist()
    {
      this.setTreeListData(PlotFrames._Instance._ListOfWindows, ref this.treeListPlanausschnitte);
      this.DrawCurrentSelection();
      TreeListNode nodeToFocus = this.treeListPlanausschnitte.GetNodeByVisibleIndex(0);
      foreach (TreeListNode node in this.treeListPlanausschnitte.Nodes)
      {
        PlotFrame tag = (PlotFrame) node.Tag;
        if (tag == PlotFrames._Instance._SelectedPlotframe)
          nodeToFocus = node;
      }
      this.treeListPlanausschnitte.SetFocusedNode(nodeToFocus);
    }

    private void toolTipController1_GetActiveObjectInfo(
      object sender,
      ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
      // Only hovers over the tree list are handled, so other controls keep their own tooltips.
      if (e.SelectedControl != this.treeListPlanausschnitte)
        return;
      ToolTipControlInfo toolTipControlInfo = (ToolTipControlInfo) null;
      
      // Any cell shows the same hint, whichever row or column is under the mouse.
      if (this.treeListPlanausschnitte.CalcHitInfo(e.ControlMousePosition).HitTest.HitInfoType == HitInfoType.Cell)
      {
        string obj = "Abschnitt abspeichern";
        string text = "Um einen Planausschnitt abzuspeichern im Feld \"Name\" doppelklicken, Namen eingeben mit ENTER bestätigen.";
        toolTipControlInfo = new ToolTipControlInfo((object) obj, text);
      }
      if (toolTipControlInfo == null)
        return;
      e.Info = toolTipControlInfo;
    }

    private void callContextallesAusblenden(object sender, EventArgs e)
    {
      bool checkedBool = false;
      this.SetAllNodesTo(checkedBool);
      this.RefreshGrafic();
      this.HighlightSelectedFrame();
    }

    /// <summary>
    /// Walks only the top-level nodes and skips nodes without a Tag. It sets both the frame's
    /// IsActiv flag and the check box, so data and display stay in step.
    /// </summary>
    private void SetAllNodesTo(bool checkedBool)
    {
      foreach (TreeListNode node in this.treeListPlanausschnitte.Nodes)
      {
        if (node.Tag != null)
        {
          (node.Tag as PlotFrame).IsActiv = checkedBool;
          node.Checked = checkedBool;
        }
      }
    }

    private void callContextallesEinblenden(object sender, EventArgs e)
    {
      bool checkedBool = true;
      this.SetAllNodesTo(checkedBool);
      this.RefreshGrafic();
      this.HighlightSelectedFrame();
    }

    /// <summary>
    /// Each frame becomes one row, in the dictionary's value order. Its six cell values line up
    /// with the six columns by position. Format and Rahmen are wrapped in OwnEnumValue, the same
    /// type the combo editors hold, so CellValueChanged can read them back. The Tag links the row
    /// to its frame. After the loop the selected frame is the last one added, or null when the
    /// dictionary is empty.
    /// </summary>
    private void setTreeListData(
      System.Collections.Generic.Dictionary<string, PlotFrame> FrameList,
      ref TreeList treeList)
    {
      PlotFrames._Instance._SelectedPlotframe = null;
      treeList.Nodes.Clear();
      foreach (PlotFrame plotFrame in FrameList.Values)
      {
        object[] cellValues = new object[6]
        {
          plotFrame._Name,
          new OwnEnumValue((Enum) plotFrame._PlotFormat),
          new OwnEnumValue((Enum) plotFrame._PlotRahmenFormat),
          plotFrame.Width,
          plotFrame.Height,
          plotFrame._Scale
        };
        TreeListNode treeListNode = treeList.Nodes.Add(cellValues);
        treeListNode.Tag = plotFrame;
        treeListNode.Checked = plotFrame.IsActiv;
        PlotFrames._Instance._SelectedPlotframe = plotFrame;
      }
    }

    private void treeListPlanausschnitte_ShowingEditor(
      object sender,
      CancelEventArgs e)
    {
      // The Breite and Höhe ReadOnly flags apply to the whole column. They are reset from the
      // focused row's format each time an editor opens. If the cell text does not parse as a
      // PlotFormat, the method returns and the flags keep their previous state.
      solsaBex.garvotor_definition_planrahmen.PlotFormat result = solsaBex.garvotor_definition_planrahmen.PlotFormat.freiHoeheUndBreite;
      if (!Enum.TryParse<solsaBex.garvotor_definition_planrahmen.PlotFormat>(this.treeListPlanausschnitte.FocusedNode[(object) this.treeListColumnFormat].ToString(), out result))
        return;
      // Only the two free formats allow manual width and height. Every other format locks both
      // columns.
      if (result == solsaBex.garvotor_definition_planrahmen.PlotFormat.freiHoeheUndBreite || result == solsaBex.garvotor_definition_planrahmen.PlotFormat.freiHoehe)
      {
        this.treeListColumnHoehe.OptionsColumn.ReadOnly = false;
        this.treeListColumnBreite.OptionsColumn.ReadOnly = false;
      }
      else
      {
        this.treeListColumnHoehe.OptionsColumn.ReadOnly = true;
        this.treeListColumnBreite.OptionsColumn.ReadOnly = true;
      }
    }

    private void treeListPlanausschnitte_CellValueChanged(
      object sender,
      CellValueChangedEventArgs e)
    {
      // The edited row's frame becomes the selected frame before the change is applied.
      if (this.treeListPlanausschnitte.FocusedNode.Tag != null && this.treeListPlanausschnitte.FocusedNode.Tag is PlotFrame)
        PlotFrames._Instance._SelectedPlotframe = this.treeListPlanausschnitte.FocusedNode.Tag as PlotFrame;
      if (PlotFrames._Instance._SelectedPlotframe != null)
      {
        // The change is routed by the focused column, not by e.Column.
        if (this.treeListPlanausschnitte.FocusedColumn == this.treeListColumnName)
          PlotFrames._Instance._SelectedPlotframe._Name = e.Value.ToString();
        else if (this.treeListPlanausschnitte.FocusedColumn == this.treeListColumnBreite)
        {
          double result = 0.0;
          // Parsing uses the current culture. Text that fails to parse, such as "abc", leaves the
          // width unchanged.
          if (double.TryParse(e.Value.ToString(), out result))
            PlotFrames._Instance._SelectedPlotframe.Width = result;
        }
        else if (this.treeListPlanausschnitte.FocusedColumn == this.treeListColumnHoehe)
        {
          double result = 0.0;
          if (double.TryParse(e.Value.ToString(), out result))
            PlotFrames._Instance._SelectedPlotframe.Height = result;
        }
        else if (this.treeListPlanausschnitte.FocusedColumn == this.treeListColumnFormat)
        {
          if (e.Value is OwnEnumValue)
            PlotFrames._Instance._SelectedPlotframe._PlotFormat = (solsaBex.garvotor_definition_planrahmen.PlotFormat) (e.Value as OwnEnumValue).EnumerationValue;
          // After a format change, the frame's current Height is written back into the Höhe cell.
          this.treeListPlanausschnitte.FocusedNode[(DevExpress.XtraTreeList.Columns.TreeListColumn) this.treeListColumnHoehe] = (object) PlotFrames._Instance._SelectedPlotframe.Height;
        }
        else if (this.treeListPlanausschnitte.FocusedColumn == this.treeListColumnRahmen)
        {
          if (e.Value is OwnEnumValue)
            PlotFrames._Instance._SelectedPlotframe._PlotRahmenFormat = (solsaBex.garvotor_definition_planrahmen.PlotRahmenFormat) (e.Value as OwnEnumValue).EnumerationValue;
        }
        else if (this.treeListPlanausschnitte.FocusedColumn == this.treeListColumnMaßstab)
        {
          double result = 0.0;
          if (double.TryParse(e.Value.ToString(), out result))
            PlotFrames._Instance._SelectedPlotframe._Scale = result;
        }
        // Runs after every edit, including a name change, and is followed by a redraw.
        PlotFrames._Instance._SelectedPlotframe.CalculateByTwoPoints();
        this.DrawCurrentSelection();
      }
    }

    private void treeListPlanausschnitte_FocusedNodeChanged(
      object sender,
      FocusedNodeChangedEventArgs e)
    {
      // A row without a Tag is ignored, and the previous selection stays as it was.
      if (this.treeListPlanausschnitte.FocusedNode == null || this.treeListPlanausschnitte.FocusedNode.Tag == null)
        return;
      // If the Tag is not a PlotFrame, the selection is set to null and nothing is highlighted.
      PlotFrames._Instance._SelectedPlotframe = this.treeListPlanausschnitte.FocusedNode.Tag as PlotFrame;
      if (PlotFrames._Instance._SelectedPlotframe == null)
        return;
      this.HighlightSelectedFrame();
    }

    /// <summary>
    /// Both this and RefreshGrafic delegate to SurfaceConnection_Module.Instance. The check
    /// handlers call RefreshGrafic first and this second.
    /// </summary>
    private void HighlightSelectedFrame()
    {
      SurfaceConnection_Module.Instance.HighlightSelectedFrame();
    }

    private void RefreshGrafic()
    {
      SurfaceConnection_Module.Instance.DrawPlotFrames();
    }

    /// <summary>
    /// Calls the same DrawPlotFrames as RefreshGrafic, but is public so the redraw can be triggered
    /// from outside the control.
    /// </summary>
    public void DrawCurrentSelection()
    {
      SurfaceConnection_Module.Instance.DrawPlotFrames();
    }

    /// <summary>
    /// Copies the new check state into the frame's IsActiv flag, then redraws and re-highlights.
    /// </summary>
    private void treeListPlanausschnitte_AfterCheckNode(object sender, NodeEventArgs e)
    {
      if (e.Node == null || e.Node.Tag == null || !(e.Node.Tag is PlotFrame))
        return;
      (e.Node.Tag as PlotFrame).IsActiv = e.Node.Checked;
      this.RefreshGrafic();
      this.HighlightSelectedFrame();
    }

    /// <summary>
    /// InitTreeList must run before InitContextMenu, because the menu is attached to the tree list
    /// it configures.
    /// </summary>
    private void xctrlPlanausschnitte_Load(object sender, EventArgs e)
    {
      this.InitTreeList();
      this.InitContextMenu();
    }

    private void treeListPlanausschnitte_Resize(object sender, EventArgs e)
    {
      // Every resize refits all column widths to their content.
      this.treeListPlanausschnitte.BestFitColumns(true);
    }

    /// <summary>
    /// Disposes the container that owns the tooltip controller, then lets the base class dispose
    /// the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the layout control hosting the tree list and the tooltip controller, and wires the
    /// tree-list, tooltip and Load events. BeginInit and SuspendLayout are each paired with EndInit
    /// and ResumeLayout at the end, so settings are applied in one pass.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.layoutControl1 = new LayoutControl();
      this.treeListPlanausschnitte = new TreeList();
      this.layoutControlGroup1 = new LayoutControlGroup();
      this.layoutControlItem1 = new LayoutControlItem();
      this.toolTipController1 = new ToolTipController(this.components);
      ((ISupportInitialize) this.layoutControl1).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((ISupportInitialize) this.treeListPlanausschnitte).BeginInit();
      ((ISupportInitialize) this.layoutControlGroup1).BeginInit();
      ((ISupportInitialize) this.layoutControlItem1).BeginInit();
      this.SuspendLayout();
      this.layoutControl1.AllowCustomization = false;
      this.layoutControl1.Controls.Add(this.treeListPlanausschnitte);
      this.layoutControl1.Dock = DockStyle.Fill;
      this.layoutControl1.Location = new Point(0, 0);
      this.layoutControl1.Margin = new Padding(3, 4, 3, 4);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new Size(383, 565);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      this.treeListPlanausschnitte.Location = new Point(14, 14);
      this.treeListPlanausschnitte.Margin = new Padding(3, 4, 3, 4);
      this.treeListPlanausschnitte.MinWidth = 23;
      this.treeListPlanausschnitte.Name = "treeListPlanausschnitte";
      this.treeListPlanausschnitte.Size = new Size(355, 537);
      this.treeListPlanausschnitte.TabIndex = 4;
      this.treeListPlanausschnitte.TreeLevelWidth = 21;
      this.treeListPlanausschnitte.AfterCheckNode += new NodeEventHandler(this.treeListPlanausschnitte_AfterCheckNode);
      this.treeListPlanausschnitte.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.treeListPlanausschnitte_FocusedNodeChanged);
      this.treeListPlanausschnitte.CellValueChanged += new CellValueChangedEventHandler(this.treeListPlanausschnitte_CellValueChanged);
      this.treeListPlanausschnitte.ShowingEditor += new CancelEventHandler(this.treeListPlanausschnitte_ShowingEditor);
      this.treeListPlanausschnitte.Resize += new EventHandler(this.treeListPlanausschnitte_Resize);
      this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
      {
        this.layoutControlItem1
      });
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Size = new Size(383, 565);
      this.layoutControlGroup1.TextVisible = false;
      this.layoutControlItem1.Control = this.treeListPlanausschnitte;
      this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
      this.layoutControlItem1.Location = new Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new Size(359, 541);
      this.layoutControlItem1.TextSize = new Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      this.toolTipController1.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
      this.AutoScaleDimensions = new SizeF(7f, 16f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Margin = new Padding(3, 4, 3, 4);
      this.Name = "xctrlPlanausschnitte";
      this.Size = new Size(383, 565);
      this.Load += new EventHandler(this.xctrlPlanausschnitte_Load);
      ((ISupportInitialize) this.layoutControl1).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((ISupportInitialize) this.treeListPlanausschnitte).EndInit();
      ((ISupportInitialize) this.layoutControlGroup1).EndInit();
      ((ISupportInitialize) this.layoutControlItem1).EndInit();
      this.ResumeLayout(false);
    }
  }
}
