/*
 * Gathers a list of from-to value pairs in an editable grid, plus one checkbox, in a modal form
 * built in code. The grid edits the DataTable behind SectionTable directly, so after the form
 * closes the caller reads IsCancelled, then the table's rows and IsStationDemarkingActive.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Takes station ranges (from, to) whose stations are checked in the tree; optionally all
    /// other checks are cleared first.
    /// </summary>
    public class CreateSectionMarking : Form
    {
        private DataTable sectionTable = new DataTable();
        private DataGridView dataGridViewSections = new DataGridView();
        private CheckBox checkBoxDemarking = new CheckBox();
        private bool isCancelled = true;

        public CreateSectionMarking(easyQP main)
        {
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.StartPosition = FormStartPosition.CenterParent;
            // Both columns are typed double, so a filled cell holds a number and an untouched one
            // DBNull, which the caller has to allow for.
            sectionTable.Columns.Add("AGMin", typeof(double));
            sectionTable.Columns.Add("AGMax", typeof(double));
            dataGridViewSections.Dock = DockStyle.Fill;
            dataGridViewSections.DataSource = sectionTable;
            checkBoxDemarking.Dock = DockStyle.Top;
            // The Fill grid is added before the top checkbox and the bottom buttons, so it is laid
            // out last and takes only the space they leave.
            this.Controls.Add(dataGridViewSections);
            this.Controls.Add(checkBoxDemarking);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Abbrechen";
            buttonCancel.Dock = DockStyle.Bottom;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        public bool IsCancelled
        {
            get { return isCancelled; }
        }

        public DataTable SectionTable
        {
            get { return sectionTable; }
        }

        public bool IsStationDemarkingActive
        {
            get { return checkBoxDemarking.Checked; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so a value typed without leaving the cell is
            // not lost when OK is pressed straight away.
            dataGridViewSections.EndEdit();
            isCancelled = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            isCancelled = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
