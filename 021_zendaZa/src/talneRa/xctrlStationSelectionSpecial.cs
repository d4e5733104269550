/*
 * Lists an axis's special stations in a grid grouped by origin, and lets the user toggle a range
 * of rows by dragging with the mouse. SetData or RefreshByAxisObject rebuilds the grid from the
 * current axis, wrapping each station in a DisplayAxisStation so that only its value and origin
 * columns show. Mouse down records the start row. The first move snapshots every row's selection
 * state, and each later move inverts that snapshot across the dragged range; mouse up resets the
 * drag state. GetSelectedStations maps the selected non-group rows back to stations and lets the
 * axis filter them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using garvotor_Imagemanagement;
using solsaBex;
using ralvelin;
using fennoNor.Extensions.Generic;

namespace talneRa
{
	public class xctrlStationSelectionSpecial : xctrlStationSelectionBase
	{
		/// <summary>
		/// Set on mouse down and cleared on the first move, so the selection snapshot is taken once
		/// per drag.
		/// </summary>
		private bool _selectionHasStartet = false;

		/// <summary>
		/// Row where the drag began; -1 means no drag is active, which makes MouseMove do nothing.
		/// </summary>
		private int _startRowHandle = -1;
		/// <summary>
		/// Last row the pointer was over; comparing against it skips repeat work while the pointer
		/// stays on one row.
		/// </summary>
		private int _currentRowHandle = -1;
		/// <summary>
		/// Selection state of each data row at drag start, keyed by row handle, which
		/// InvertRowSelection flips within the dragged range.
		/// </summary>
		private Dictionary<int, bool> _startSelectionDict = new Dictionary<int, bool>();

		private bool _showGraphicStations;

		public xctrlStationSelectionSpecial()
		{
			InitializeComponent();
			InitializeData();
		}

		protected override void SetIcons()
		{
			this.simpleButtonAddStations.ImageOptions.Image = Management._Instance.GetImage("garvotor_91_add.png", true, 24, 24);
		}

		public override bool SetData(IAxisObject axis, StationSelectionSettings settings)
		{
			bool access = base.SetData(axis, settings);

			// The add button and its spacer item share one visibility, so the gap disappears
			// together with the button.
			lci_simpleButtonAddStations.Visibility = settings.ShowAddButton ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			emptySpaceItem1.Visibility = lci_simpleButtonAddStations.Visibility;

			_showGraphicStations = settings.ShowGraphicSpecialStations;
			// The grid is only filled when the base call succeeds, and the result is then true
			// only if at least one station was listed.
			if (access)
				return InitializeGrid();

			return false;
		}


		public override bool RefreshByAxisObject(IAxisObject axis)
		{
			return base.RefreshByAxisObject(axis) && InitializeGrid();
		}

		private bool InitializeGrid()
		{
			IEnumerable<IAxisStation> specialStations = _currentAxis.GetSpecialStations(_showGraphicStations);
			IEnumerable<DisplayAxisStation> displayStations = specialStations.Select(s => new DisplayAxisStation(s));

			this.gridControlStations.DataSource = displayStations;
			this.gridControlStations.ForceInitialize();

			// Columns are generated from the DisplayAxisStation properties; InitializeGridValues
			// then hides all but two of them.
			this.gridViewStations.PopulateColumns(displayStations);

			InitializeGridValues();

			return displayStations.Count() > 0;
		}

		private void InitializeGridValues()
		{
			foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gridViewStations.Columns)
			{
				if (col.FieldName == "DisplayStationValue")
				{
					col.Caption = "Station";
					col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
					col.DisplayFormat.FormatString = _decimalFormat;
				}
				else if (col.FieldName == "OriginDescription")
				{
					col.Caption = "Herkunft";
				}
				else
				{
					col.Visible = false;
				}
			}

			// Grouping by origin uses the custom sort below, so groups are ordered by the numeric
			// Origin value rather than by the description text.
			DevExpress.XtraGrid.Columns.GridColumn column = this.gridViewStations.Columns["OriginDescription"];
			if (column != null)
			{
				column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
				column.Group();
			}
		}

		private void gridViewStations_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
		{
			if (e.Column.FieldName != "OriginDescription") return;

			DisplayAxisStation station1 = e.RowObject1 as DisplayAxisStation;
			// Leaving Handled unset for rows that are not stations falls back to the grid's
			// default comparison.
			if (station1 == null) return;

			DisplayAxisStation station2 = e.RowObject2 as DisplayAxisStation;
			if (station2 == null) return;

			// Origins are compared as integers, e.g. origins 2 and 5 give a negative result, which
			// places the group for 2 first.
			int hash1 = (int)station1.InternalStation.Origin;
			int hash2 = (int)station2.InternalStation.Origin;

			e.Handled = true;
			e.Result = System.Collections.Comparer.Default.Compare(hash1, hash2);
		}

		private void gridViewStations_MouseDown(object sender, MouseEventArgs e)
		{
			// A negative handle, as when the press is off any data row, makes MouseMove ignore
			// this drag.
			this._startRowHandle = this.GetRowAt(sender as GridView, e.X, e.Y);
			this._selectionHasStartet = true;
		}

		private void gridViewStations_MouseMove(object sender, MouseEventArgs e)
		{
			if (this._startRowHandle < 0)
				return;

			GridView view = sender as GridView;

			if (this._selectionHasStartet)
			{
				this._startSelectionDict.Clear();

				for (int i = 0; i < view.RowCount; i++)
				{
					if (view.GetRow(i) is DisplayAxisStation)
					{
						// The start row is stored with its current state negated, so inverting a
						// range that includes it brings it back to the state it has at this
						// moment.
						bool selected = i == this._startRowHandle ? !view.IsRowSelected(i) : view.IsRowSelected(i);
						this._startSelectionDict.Add(i, selected);
					}
				}

				// Equivalent to setting false; later moves in the same drag reuse this snapshot.
				this._selectionHasStartet = !this._selectionHasStartet;
			}

			int rowHandle = GetRowAt(view, e.X, e.Y);
			if (this._currentRowHandle == rowHandle)
				return;

			this._currentRowHandle = rowHandle;

			// Range bounds are ordered so that upward drags also work, e.g. start 5 and current 2
			// inverts rows 2 to 5.
			if (this._startRowHandle <= this._currentRowHandle)
				InvertRowSelection(sender as GridView, this._startRowHandle, this._currentRowHandle);
			else
			{
				InvertRowSelection(sender as GridView, this._currentRowHandle, this._startRowHandle);
			}
		}

		private void gridViewStations_MouseUp(object sender, MouseEventArgs e)
		{
			this._startRowHandle = -1;
			this._currentRowHandle = -1;
			this._selectionHasStartet = false;
		}

		private int GetRowAt(GridView view, int x, int y)
		{
			return view.CalcHitInfo(new Point(x, y)).RowHandle;
		}

		private void InvertRowSelection(GridView view, int startRow, int endRow)
		{
			// A negative bound, such as the pointer being off the rows, skips the update and
			// leaves the last applied selection in place.
			if (startRow < 0 || endRow < 0)
				return;

			// BeginSelection and EndSelection batch the per-row changes, so selection change
			// notifications are deferred until the loop ends.
			view.BeginSelection();
			for (int i = 0; i < view.RowCount; i++)
			{
				if (!_startSelectionDict.ContainsKey(i))
					continue;

				// Rows inside the range take the opposite of their snapshot state and rows outside
				// return to it, so shrinking the drag restores the rows it no longer covers.
				if (i >= startRow && i <= endRow ? !_startSelectionDict[i] : _startSelectionDict[i])
				{
					view.SelectRow(i);
				}
				else
				{
					view.UnselectRow(i);
				}
			}
			view.EndSelection();
		}

		public override IEnumerable<IAxisStation> GetSelectedStations(bool callError = false)
		{
			// Group rows are excluded and only DisplayAxisStation rows are kept before being
			// unwrapped to their stations.
			IEnumerable<IAxisStation> toReturn = this.gridViewStations.GetSelectedRows().Where(i => !this.gridViewStations.IsGroupRow(i)).Select(i => this.gridViewStations.GetRow(i)).OfType<DisplayAxisStation>().Select(ds => ds.InternalStation);
			// Without an axis the raw selection is returned; otherwise the axis filters it, and
			// callError is passed through.
			if (_currentAxis == null) return toReturn;

			return _currentAxis.GetSelectedStations(toReturn, callError);
		}

		private void gridViewStations_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			this.CallSelectionChanged();
		}

		private void gridViewStations_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			// Only selected rows get the green background; other rows keep their default
			// appearance.
			if (!(sender as GridView).GetSelectedRows().Any(h => h == e.RowHandle)) return;

			e.Appearance.BackColor = Color.FromArgb(101, 178, 59);
		}

		private void simpleButtonAddStations_Click(object sender, EventArgs e)
		{
			CallStationAdding();
		}

		protected override void ClearSelection()
		{
			CallInputControlling(false);
			this.gridViewStations.GetSelectedRows().ForEach(i => this.gridViewStations.UnselectRow(i));
			CallInputControlling(true);
		}
		#region Designer-generated-Code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlStations = new global::DevExpress.XtraGrid.GridControl();
			this.gridViewStations = new global::DevExpress.XtraGrid.Views.Grid.GridView();
			this.simpleButtonAddStations = new global::DevExpress.XtraEditors.SimpleButton();
			this.lci_simpleButtonAddStations = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new global::DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlStations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewStations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonAddStations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.gridControlStations);
			this.layoutControl1.Controls.Add(this.simpleButtonAddStations);
			this.layoutControl1.Size = new System.Drawing.Size(316, 356);
			// 
			// Root
			// 
			this.Root.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_simpleButtonAddStations,
            this.emptySpaceItem1,
            this.layoutControlItem1});
			this.Root.Size = new System.Drawing.Size(316, 356);
			// 
			// gridControlStations
			// 
			this.gridControlStations.AllowRestoreSelectionAndFocusedRow = global::DevExpress.Utils.DefaultBoolean.False;
			this.gridControlStations.Location = new System.Drawing.Point(12, 12);
			this.gridControlStations.MainView = this.gridViewStations;
			this.gridControlStations.Name = "gridControlStations";
			this.gridControlStations.ShowOnlyPredefinedDetails = true;
			this.gridControlStations.Size = new System.Drawing.Size(292, 296);
			this.gridControlStations.TabIndex = 7;
			this.gridControlStations.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStations});
			// 
			// gridViewStations
			// 
			this.gridViewStations.GridControl = this.gridControlStations;
			this.gridViewStations.Name = "gridViewStations";
			this.gridViewStations.OptionsBehavior.AllowAddRows = global::DevExpress.Utils.DefaultBoolean.False;
			this.gridViewStations.OptionsBehavior.AllowDeleteRows = global::DevExpress.Utils.DefaultBoolean.False;
			this.gridViewStations.OptionsBehavior.AutoExpandAllGroups = true;
			this.gridViewStations.OptionsBehavior.Editable = false;
			this.gridViewStations.OptionsBehavior.EditorShowMode = global::DevExpress.Utils.EditorShowMode.MouseDown;
			this.gridViewStations.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewStations.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridViewStations.OptionsCustomization.AllowSort = false;
			this.gridViewStations.OptionsCustomization.UseAdvancedCustomizationForm = global::DevExpress.Utils.DefaultBoolean.False;
			this.gridViewStations.OptionsLayout.Columns.AddNewColumns = false;
			this.gridViewStations.OptionsLayout.Columns.RemoveOldColumns = false;
			this.gridViewStations.OptionsLayout.StoreDataSettings = false;
			this.gridViewStations.OptionsLayout.StoreFormatRules = true;
			this.gridViewStations.OptionsLayout.StoreVisualOptions = false;
			this.gridViewStations.OptionsMenu.EnableColumnMenu = false;
			this.gridViewStations.OptionsMenu.ShowConditionalFormattingItem = true;
			this.gridViewStations.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewStations.OptionsSelection.MultiSelect = true;
			this.gridViewStations.OptionsSelection.MultiSelectMode = global::DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.gridViewStations.OptionsSelection.ShowCheckBoxSelectorInGroupRow = global::DevExpress.Utils.DefaultBoolean.True;
			this.gridViewStations.OptionsSelection.UseIndicatorForSelection = false;
			this.gridViewStations.OptionsView.BestFitMode = global::DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
			this.gridViewStations.OptionsView.ShowGroupPanel = false;
			this.gridViewStations.OptionsView.ShowIndicator = false;
			this.gridViewStations.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewStations_RowCellStyle);
			this.gridViewStations.SelectionChanged += new global::DevExpress.Data.SelectionChangedEventHandler(this.gridViewStations_SelectionChanged);
			this.gridViewStations.CustomColumnSort += new global::DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewStations_CustomColumnSort);
			this.gridViewStations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewStations_MouseDown);
			this.gridViewStations.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewStations_MouseUp);
			this.gridViewStations.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewStations_MouseMove);
			// 
			// simpleButtonAddStations
			// 
			this.simpleButtonAddStations.Location = new System.Drawing.Point(12, 322);
			this.simpleButtonAddStations.Name = "simpleButtonAddStations";
			this.simpleButtonAddStations.Size = new System.Drawing.Size(292, 22);
			this.simpleButtonAddStations.StyleController = this.layoutControl1;
			this.simpleButtonAddStations.TabIndex = 5;
			this.simpleButtonAddStations.Text = "markierte Stationen hinzufügen";
			this.simpleButtonAddStations.Click += new System.EventHandler(this.simpleButtonAddStations_Click);
			// 
			// lci_simpleButtonAddStations
			// 
			this.lci_simpleButtonAddStations.Control = this.simpleButtonAddStations;
			this.lci_simpleButtonAddStations.Location = new System.Drawing.Point(0, 310);
			this.lci_simpleButtonAddStations.Name = "lci_simpleButtonAddStations";
			this.lci_simpleButtonAddStations.Size = new System.Drawing.Size(296, 26);
			this.lci_simpleButtonAddStations.TextSize = new System.Drawing.Size(0, 0);
			this.lci_simpleButtonAddStations.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 300);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(296, 10);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.gridControlStations;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 150);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(296, 300);
			this.layoutControlItem1.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// xctrlStationSelectionSpecial
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "xctrlStationSelectionSpecial";
			this.Size = new System.Drawing.Size(316, 356);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlStations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewStations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonAddStations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Designer-generated-Variables
		private DevExpress.XtraEditors.SimpleButton simpleButtonAddStations;
		private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonAddStations;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraGrid.GridControl gridControlStations;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewStations;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		#endregion
	}

	/// <summary>
	/// Grid row wrapper exposing only the values the grid shows; a null station yields NaN and an
	/// empty origin instead of throwing.
	/// </summary>
	internal class DisplayAxisStation
	{
		private IAxisStation _internalStation = null;

		public DisplayAxisStation(IAxisStation station)
		{
			this._internalStation = station;
		}

		public IAxisStation InternalStation
		{
			get { return this._internalStation; }
		}

		public double DisplayStationValue
		{
			get
			{
				if (this._internalStation == null)
					return double.NaN;
				return this._internalStation.DisplayStationValue;
			}
		} 

		public string OriginDescription
		{
			get
			{
				if (this._internalStation == null)
					return string.Empty;
				return this._internalStation.OriginDescription;
			}
		}

		public override string ToString()
		{
			// Always uses five decimals regardless of the control's DecimalFormat, e.g. value 12.5
			// with origin text X gives "12.50000 - X".
			return DisplayStationValue.ToString("f5") + " - " + OriginDescription;
		}


	}
}
