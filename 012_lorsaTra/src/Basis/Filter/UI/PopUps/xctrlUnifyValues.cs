/*
 * Lets the user pick a selection mode, a grid column and one of that column's values, then reports
 * the choice. The column and value lists come from the constructor's dictionary. Changing the
 * column refills the value list. OK stores the mode, column and value before raising OnUserAccept.
 */
using DevExpress.XtraGrid.Columns;
using gardeZo.Interactive;
using selneVo;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.Linq;
using System;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
	internal partial class xctrlUnifyValues : DevExpress.XtraEditors.XtraUserControl, IUserControlUserAcceptable<xctrlUnifyValues>
	{
		/// <summary>
		/// All enum values, ordered by underlying value; the first one preselects the mode box and
		/// is the fallback on accept.
		/// </summary>
		private xctrlVolumeObject3DFilterGrid.SelectionMode[] _modes = Enum.GetValues(typeof(xctrlVolumeObject3DFilterGrid.SelectionMode)) as xctrlVolumeObject3DFilterGrid.SelectionMode[];

		private Dictionary<GridColumn, IEnumerable<object>> _colValueMap;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEdit;
		private GridColumn[] _columns;


		#region Events

		private UserAccept<xctrlUnifyValues> accept;

		public event UserAccept<xctrlUnifyValues> OnUserAccept
		{
			add { accept = (UserAccept<xctrlUnifyValues>)Delegate.Combine(accept, value); }
			remove { accept = (UserAccept<xctrlUnifyValues>)Delegate.Remove(accept, value); }
		}

		#endregion

		private bool _accepted;
		private object _result;

		private xctrlVolumeObject3DFilterGrid.SelectionMode _currentMode;
		private GridColumn _currentCol;

		public bool Accepted => _accepted;
		public object Result => _result;

		public xctrlVolumeObject3DFilterGrid.SelectionMode Selection => _currentMode;
		public GridColumn Column => _currentCol;

		public xctrlUnifyValues(Dictionary<GridColumn, IEnumerable<object>> columnValues, IEnumerable<PropertyBase> properties)
		{
			this.InitializeComponent();

			this._colValueMap = columnValues;
			// Same key order as the combo items added in InitComboBoxes, so a combo index maps
			// straight to a column here.
			_columns = columnValues.Keys.ToArray();
			layoutControlItemEdit = new DevExpress.XtraLayout.LayoutControlItem(layoutControlGroup1, false);
			InitComboBoxes();
		}

		private void InitComboBoxes()
		{
			comboBoxEditSelection.Properties.Items.AddRange(_modes);
			comboBoxEditSelection.SelectedIndex = 0;

			comboBoxEditColumns.Properties.Items.AddRange(_colValueMap.Keys);
			comboBoxEditColumns.SelectedIndex = 0;

			// SelectedIndex is -1 when nothing is selected, and that must not index the array.
			comboBoxEditColumns.SelectedValueChanged += (s, e) => { if (comboBoxEditColumns.SelectedIndex >= 0) SetGridColumn(_columns[comboBoxEditColumns.SelectedIndex]); };

			// Fills the value list for the preselected first column; an empty dictionary leaves it
			// empty.
			if (_columns.Length > 0)
				SetGridColumn(_columns[0]);
		}

		private void SetGridColumn(GridColumn col)
		{
			// Batches the clear and refill so the editor updates once.
			comboBoxEditValue.Properties.BeginInit();
			comboBoxEditValue.Properties.Items.Clear();
			comboBoxEditValue.Properties.Items.AddRange(_colValueMap[col].ToList());
			comboBoxEditValue.Properties.EndInit();

		}

		private void simpleButtonAccept_Click(object sender, System.EventArgs e)
		{
			_accepted = true;
			// Null if no value was picked; the properties are set before the event so handlers
			// read the final values.
			_result = comboBoxEditValue.SelectedItem;

			// A null item, or one that is not a mode, falls back to the first mode.
			_currentMode = (comboBoxEditSelection.SelectedItem as xctrlVolumeObject3DFilterGrid.SelectionMode?) ?? _modes[0];
			_currentCol = comboBoxEditColumns.SelectedItem as GridColumn;
			accept?.Invoke(this);
		}

	}
}
