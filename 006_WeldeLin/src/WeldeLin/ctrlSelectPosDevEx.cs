/*
 * Shows the rows from clsLvTool.getLVData in a grid and narrows them by a substring of the id
 * column as the user types. On OK, the value in the first column of the focused row goes to the
 * hosting form, which is chosen by its exact type. frmSingleOZDevEx also gets the third column and
 * is then closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace WeldeLin
{
    public partial class ctrlSelectPosDevEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The one view whose RowFilter the filter box changes; the grid shows it as its data
        /// source.
        /// </summary>
        DataView dv;

        public ctrlSelectPosDevEx()
        {
            InitializeComponent();
            dv = new DataView(clsLvTool.getLVData());
        }

        private void ctrlSelectPos_Load(object sender, EventArgs e)
        {
            gridControl1.DataSource = dv;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // -1 or the invalid row handle means no row has focus, for example when the filter
            // leaves the list empty. Nothing is handed to the parent in that case.
            if (dataGridView1.FocusedRowHandle == -1 || dataGridView1.FocusedRowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                DialogResult result = MessageBox.Show(ModulKanal.core.getTransString("Benutzerhinweis_Keine OZ gewählt"));
                return;
            }
            // GetType() == typeof(...) matches only that exact form class, not derived forms. A
            // host of any other type gets nothing.
            if (this.ParentForm.GetType() == typeof(frmPositions))
            {
                (this.ParentForm as frmPositions).setOZ(dataGridView1.GetFocusedRowCellValue(dataGridView1.Columns[0]).ToString());
                return;
            }
            
            if (this.ParentForm.GetType() == typeof(frmAddOzToFormDevEx))
            {
                (this.ParentForm as frmAddOzToFormDevEx).setOZ(dataGridView1.GetFocusedRowCellValue(dataGridView1.Columns[0]).ToString());
                return;
            }
            else if (this.ParentForm.GetType() == typeof(frmSingleOZDevEx))
            {
                var frm = this.ParentForm as frmSingleOZDevEx;
                // Only this host is closed here; the other hosts stay open after receiving the
                // value.
                frm.setOZ(dataGridView1.GetFocusedRowCellValue(dataGridView1.Columns[0]).ToString(), 
                    dataGridView1.GetFocusedRowCellValue(dataGridView1.Columns[2]).ToString());
                frm.Close();
            }
            else if (this.ParentForm.GetType() == typeof(xFrmPipeOZ))
            {
                (this.ParentForm as xFrmPipeOZ).setOZ(dataGridView1.GetFocusedRowCellValue(dataGridView1.Columns[0]).ToString());
            }
        }

        private void textBoxFilter_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release. Wildcards are escaped first, then single quotes are
            // doubled for the string literal. Example: a%b' becomes id like '%a[%]b''%'.
            this.dv.RowFilter = "id like '%" + EscapeLikeValue(this.textBoxFilter.Text).Replace("'", "''") + "%'";
        }

        private static string EscapeLikeValue(string value)
        {
            // Wraps [, ], * and % in brackets so the LIKE filter treats them as literal
            // characters, for example 5* becomes 5[*].
            var sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
