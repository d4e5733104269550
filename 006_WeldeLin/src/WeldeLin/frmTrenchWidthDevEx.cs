/*
 * A DevExpress form for editing the shared trench-width DataTable from WeldeLin.Get() in a grid,
 * where the Material cell of a row can only be set from a lookup of materials. Load binds the grid
 * straight to dtOptionsTrenchWidth, so grid edits change that shared table, and loads a template
 * when the table is empty. The Update button copies the lookup's text into the focused row. New
 * rows get the next free Id, and RowCellStyle colours rows whose Width and Material pair appears
 * more than once.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    public class frmTrenchWidthDevEx : DevExpress.XtraEditors.XtraForm
    {
        #region Auto

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView dataGridViewTrench;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton buttonUpdate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraEditors.LabelControl labelAdvice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.LookUpEdit comboBoxMaterial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt dieser Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            comboBoxMaterial = new DevExpress.XtraEditors.LookUpEdit();
            buttonClose = new DevExpress.XtraEditors.SimpleButton();
            labelAdvice = new DevExpress.XtraEditors.LabelControl();
            buttonUpdate = new DevExpress.XtraEditors.SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            dataGridViewTrench = new DevExpress.XtraGrid.Views.Grid.GridView();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxMaterial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridViewTrench).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(comboBoxMaterial);
            layoutControl1.Controls.Add(buttonClose);
            layoutControl1.Controls.Add(labelAdvice);
            layoutControl1.Controls.Add(buttonUpdate);
            layoutControl1.Controls.Add(gridControl1);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(1188, 533);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxMaterial
            // 
            comboBoxMaterial.Location = new Point(69, 12);
            comboBoxMaterial.Name = "comboBoxMaterial";
            comboBoxMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxMaterial.Size = new Size(522, 20);
            comboBoxMaterial.StyleController = layoutControl1;
            comboBoxMaterial.TabIndex = 9;
            // 
            // buttonClose
            // 
            buttonClose.Location = new Point(12, 499);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(1164, 22);
            buttonClose.StyleController = layoutControl1;
            buttonClose.TabIndex = 8;
            buttonClose.Text = "Close";
            buttonClose.Click += buttonClose_Click;
            // 
            // labelAdvice
            // 
            labelAdvice.AllowHtmlString = true;
            labelAdvice.Location = new Point(12, 76);
            labelAdvice.Name = "labelAdvice";
            labelAdvice.Size = new Size(816, 14);
            labelAdvice.StyleController = layoutControl1;
            labelAdvice.TabIndex = 7;
            labelAdvice.Text = "<b>setup new trench widths; use CoverageCalculator for new section components</b>";
            // 
            // buttonUpdate
            // 
            buttonUpdate.Location = new Point(595, 12);
            buttonUpdate.Name = "buttonUpdate";
            buttonUpdate.Size = new Size(581, 22);
            buttonUpdate.StyleController = layoutControl1;
            buttonUpdate.TabIndex = 6;
            buttonUpdate.Text = "Update material";
            buttonUpdate.Click += buttonUpdate_Click;
            // 
            // gridControl1
            // 
            gridControl1.Location = new Point(12, 110);
            gridControl1.MainView = dataGridViewTrench;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new Size(1164, 385);
            gridControl1.TabIndex = 5;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dataGridViewTrench });
            // 
            // dataGridViewTrench
            // 
            dataGridViewTrench.DetailHeight = 377;
            dataGridViewTrench.GridControl = gridControl1;
            dataGridViewTrench.Name = "dataGridViewTrench";
            dataGridViewTrench.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            dataGridViewTrench.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            dataGridViewTrench.RowCellStyle += dataGridViewTrench_RowCellStyle;
            dataGridViewTrench.InitNewRow += dataGridViewTrench_InitNewRow;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem3, emptySpaceItem2, emptySpaceItem3 });
            Root.Name = "Root";
            Root.Size = new Size(1188, 533);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControl1;
            layoutControlItem2.Location = new Point(0, 98);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(1168, 389);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = labelAdvice;
            layoutControlItem4.Location = new Point(0, 64);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(1168, 18);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = buttonClose;
            layoutControlItem5.Location = new Point(0, 487);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(1168, 26);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = comboBoxMaterial;
            layoutControlItem6.Location = new Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(583, 26);
            layoutControlItem6.Text = "Material:";
            layoutControlItem6.TextSize = new Size(45, 14);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = buttonUpdate;
            layoutControlItem3.Location = new Point(583, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(585, 26);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(0, 26);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(1168, 38);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new Point(0, 82);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(1168, 16);
            emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // frmTrenchWidthDevEx
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1188, 533);
            ControlBox = false;
            Controls.Add(layoutControl1);
            IconOptions.ColorizeInactiveIcon = DevExpress.Utils.DefaultBoolean.True;
            Name = "frmTrenchWidthDevEx";
            Text = "Choose Trench-Widths";
            TopMost = true;
            Load += frmTrenchWidth_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxMaterial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridViewTrench).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="frmTrenchWidthDevEx"/> class.
        /// </summary>
        public frmTrenchWidthDevEx()
        {
            // InitializeComponent must run first, because setIcons sets images on buttons that
            // only exist after it.
            this.InitializeComponent();
            this.setIcons();
        }

        public void setIcons()
        {
            buttonUpdate.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Edit.png", true, 24, 24);
            buttonClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Cross.png", true, 24, 24);
        }

        private void frmTrenchWidth_Load(object sender, EventArgs e)
        {
            // The grid shows the table itself, not a copy, so edits, new rows and the Material
            // writes below land in the table other code reads from WeldeLin.Get().
            gridControl1.DataSource = WeldeLin.Get().dtOptionsTrenchWidth;

            // Each name used below must be a column of the bound table.
            dataGridViewTrench.Columns["Id"].Visible = false;


            // Users cannot type into Material; buttonUpdate_Click sets it with SetRowCellValue
            // instead.
            dataGridViewTrench.Columns["Material"].OptionsColumn.ReadOnly = true;
            dataGridViewTrench.Columns["Remarks"].Visible = false;
            dataGridViewTrench.Columns["Mat"].Caption = "Material";
            dataGridViewTrench.Columns["Mat2"].Caption = "Backfilling-Material 2";
            dataGridViewTrench.Columns["Mat3"].Caption = "Backfilling-Material 3";
            dataGridViewTrench.Columns["MatArea"].Caption = "Backfilling Material Area";
            dataGridViewTrench.Columns["SoilExcavationFac"].Caption = "Soil Excavation Factor";
            dataGridViewTrench.Columns["TransportFactor"].Caption = "Soil Transport Factor:";

            // Gives the display order of the columns from left to right.
            dataGridViewTrench.Columns["Width"].VisibleIndex = 1;
            dataGridViewTrench.Columns["Material"].VisibleIndex = 2;
            dataGridViewTrench.Columns["Mat"].VisibleIndex = 3;
            dataGridViewTrench.Columns["Mat2"].VisibleIndex = 4;
            dataGridViewTrench.Columns["Mat3"].VisibleIndex = 5;
            dataGridViewTrench.Columns["Remarks"].VisibleIndex = 6;
            dataGridViewTrench.Columns["MatArea"].VisibleIndex = 7;
            dataGridViewTrench.Columns["SoilExcavationFac"].VisibleIndex = 8;
            dataGridViewTrench.Columns["TransportFactor"].VisibleIndex = 9;

            // The lookup shows the Material column of the materials table; buttonUpdate_Click
            // reads its displayed text, not a key value.
            comboBoxMaterial.Properties.DataSource = WeldeLin.Get().dtOptionsMaterials;
            comboBoxMaterial.Properties.DisplayMember = "Material";

            // The template is loaded only when the bound table has no rows, from the directory
            // that contains the project path.
            if (WeldeLin.Get().dtOptionsTrenchWidth.Rows.Count == 0)
            {
                bool theError = WeldeLin.Get().loadTemplate(Path.GetDirectoryName(WeldeLin.Get().ModuleOptions.ProjectPath));
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // Negative handles, such as the new-item row at the top or no focused row, are refused
            // with a message.
            int id = dataGridViewTrench.FocusedRowHandle;
            if (id < 0)
            {
                DialogResult dlg = MessageBox.Show("You have to select an existing row which should be updated.");
                return;
            }
            // The trimmed lookup text is written as is, so an empty lookup writes an empty string.
            dataGridViewTrench.SetRowCellValue(id, "Material", comboBoxMaterial.Text.Trim());
        }

        private void dataGridViewTrench_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The new-item row has no data row behind it, so its cells are not read.
            if (DevExpress.XtraGrid.GridControl.NewItemRowHandle == e.RowHandle)
                return;

            string Material = dataGridViewTrench.GetRowCellValue(e.RowHandle, "Material").ToString();

            double Width;
            // A missing Width (DBNull gives an empty string) fails to parse and leaves the cell
            // uncoloured.
            if (Double.TryParse(dataGridViewTrench.GetRowCellValue(e.RowHandle, "Width").ToString(), out Width))
            {
                // The width is written with invariant culture because the Select expression needs
                // a '.' decimal point, e.g. 0.6 gives "Width = 0.6 AND Material = 'Sand'"; single
                // quotes in the material are doubled so a'b becomes 'a''b'.
                DataRow[] xRow = WeldeLin.Get().dtOptionsTrenchWidth.Select("Width = " + Width.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND Material = '" + Material.Replace("'", "''") + "'");
                // The row being painted always matches itself, so only a count above one means a
                // duplicate, and every row of that pair turns salmon.
                if (xRow.Length > 1)
                {
                    e.Appearance.BackColor = Color.Salmon;
                }
            }
        }

        /// <summary>
        /// Runs when the user starts a row in the new-item row. Deleted rows are skipped because
        /// reading their fields throws, and DefaultIfEmpty(0) lets an empty table start at Id 1.
        /// </summary>
        private void dataGridViewTrench_InitNewRow(object sender,
            InitNewRowEventArgs e)
        {
            // The new Id is the highest existing Id plus one, e.g. Ids 1, 2 and 7 give Id 8.
            int nextId = WeldeLin.Get().dtOptionsTrenchWidth.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted && r["Id"] != DBNull.Value)
                .Select(r => Convert.ToInt32(r["Id"])).DefaultIfEmpty(0).Max() + 1;
            dataGridViewTrench.SetRowCellValue(e.RowHandle, "Id", nextId);
        }
    }
}
