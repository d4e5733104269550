// Stand-in for DevExpress in-place editors of the grid and tree list: a DataGridView cell whose editing control hosts
// the editor a RepositoryItem creates (combo box, spin edit, lookup, button edit...), so cell values are edited with it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid
{
    /// <summary>A DataGridView that can tell which repository item edits a cell.</summary>
    internal interface IRepositoryGrid
    {
        RepositoryItem GetCellEditor(int rowIndex, int columnIndex);
        object GetCellValue(int rowIndex, int columnIndex);
    }

    internal sealed class RepositoryColumn : DataGridViewColumn
    {
        public RepositoryColumn() : base(new RepositoryCell()) { }
    }

    internal sealed class RepositoryCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(RepositoryEditorHost);
        public override Type ValueType => typeof(object);

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            var host = DataGridView.EditingControl as RepositoryEditorHost;
            if (host == null) { base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); return; }
            var grid = DataGridView as IRepositoryGrid;
            RepositoryItem item = grid?.GetCellEditor(rowIndex, ColumnIndex) ?? new RepositoryItemTextEdit();
            object value = grid != null ? grid.GetCellValue(rowIndex, ColumnIndex) : GetValue(rowIndex);
            host.Attach(item, value);
        }

        /// <summary>
        /// Returns the editor's value unchanged. DataGridViewCell's own parsing converts the text
        /// through type converters and applies the style's null value.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
            => formattedValue;
    }

    /// <summary>Editing control of a repository cell: holds the BaseEdit of the cell's repository item.</summary>
    internal sealed class RepositoryEditorHost : Panel, IDataGridViewEditingControl
    {
        BaseEdit editor;
        bool attaching;

        public BaseEdit Editor => editor;

        internal void Attach(RepositoryItem item, object value)
        {
            attaching = true;
            try
            {
                if (editor != null) { Controls.Remove(editor); editor.Dispose(); }
                editor = item.CreateEditor();
                editor.Dock = DockStyle.Fill;
                editor.EditValue = value;
                editor.EditValueChanged += (s, e) =>
                {
                    if (attaching) return;
                    EditingControlValueChanged = true;
                    EditingControlDataGridView?.NotifyCurrentCellDirty(true);
                };
                Controls.Add(editor);
            }
            finally { attaching = false; }
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get => editor?.EditValue; set { if (editor != null) editor.EditValue = value; } }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;

        /// <summary>
        /// Copies only the font, whereas the DataGridView text box editing control also takes the
        /// style's colors and alignment.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
            if (editor == null) return;
            editor.Font = style.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.Up: case Keys.Down: case Keys.Delete: case Keys.Back:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => editor?.EditValue;

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (editor == null) return;
            editor.Focus();
            if (editor is TextEdit t && selectAll) t.SelectAll();
        }
    }
}
