/*
 * Asks for a project name and reports the outcome through two properties that callers read after
 * the form closes. The Create button clears the canceled flag, copies the text box into the stored
 * name and closes the form. Cancel, or any other way of closing, leaves the flag true and the name
 * empty. Pressing Enter in the text box moves focus to the next control instead of submitting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace brilaLor
{
    public class frmNewProject : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private Label label1;
        private TextBox textBoxProjectName;
        private Button buttonCreateProject;
        private Button buttonCancelProject;

        /// <summary>
        /// Starts true, so every close other than through Create reads as canceled.
        /// </summary>
        private bool canceled = true;
        private string name = string.Empty;

        public frmNewProject()
        {
            InitializeComponent();
        }


        public bool _isCanceled
        {
            set { canceled = value; }
            get { return canceled; }
        }

        public string _Name
        {
            get { return name; }
        }

        private void buttonCreateProject_Click(object sender, EventArgs e)
        {
            canceled = false;
            // The text is stored exactly as typed, and an empty name is accepted.
            name = textBoxProjectName.Text;
            Close();
        }

        private void buttonCancelProject_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void textBoxProjectName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter does not submit; it moves focus one stop along the TabIndex order.
                SendKeys.Send("{TAB}");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewProject));
            tableLayoutPanelMain = new TableLayoutPanel();
            label1 = new Label();
            textBoxProjectName = new TextBox();
            buttonCreateProject = new Button();
            buttonCancelProject = new Button();
            tableLayoutPanelMain.SuspendLayout();
            SuspendLayout();

            tableLayoutPanelMain.ColumnCount = 4;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelMain.Controls.Add(label1, 1, 1);
            tableLayoutPanelMain.Controls.Add(textBoxProjectName, 2, 1);
            tableLayoutPanelMain.Controls.Add(buttonCreateProject, 2, 3);
            tableLayoutPanelMain.Controls.Add(buttonCancelProject, 1, 3);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Margin = new Padding(4, 5, 4, 5);
            tableLayoutPanelMain.Name = "";
            tableLayoutPanelMain.RowCount = 5;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Size = new Size(418, 98);
            tableLayoutPanelMain.TabIndex = 0;

            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new Font("", 9.75F, FontStyle.Bold);
            label1.Location = new Point(14, 13);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "";
            label1.Size = new Size(112, 23);
            label1.TabIndex = 0;
            label1.Text = "";

            textBoxProjectName.Dock = DockStyle.Fill;
            textBoxProjectName.Font = new Font("", 9F);
            textBoxProjectName.Location = new Point(212, 13);
            textBoxProjectName.Name = "";
            textBoxProjectName.Size = new Size(193, 27);
            textBoxProjectName.TabIndex = 1;
            textBoxProjectName.KeyDown += new KeyEventHandler(textBoxProjectName_KeyDown);

            buttonCreateProject.Dock = DockStyle.Fill;
            buttonCreateProject.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonCreateProject.Image = (Image)resources.GetObject("");
            buttonCreateProject.Location = new Point(212, 58);
            buttonCreateProject.Name = "";
            buttonCreateProject.Size = new Size(193, 29);
            buttonCreateProject.TabIndex = 2;
            buttonCreateProject.Text = "";
            buttonCreateProject.TextAlign = ContentAlignment.MiddleRight;
            buttonCreateProject.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonCreateProject.UseVisualStyleBackColor = true;
            buttonCreateProject.Click += new EventHandler(buttonCreateProject_Click);

            buttonCancelProject.Dock = DockStyle.Fill;
            buttonCancelProject.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonCancelProject.Image = (Image)resources.GetObject("");
            buttonCancelProject.Location = new Point(13, 58);
            buttonCancelProject.Name = "";
            buttonCancelProject.Size = new Size(193, 29);
            buttonCancelProject.TabIndex = 3;
            buttonCancelProject.Text = "";
            buttonCancelProject.TextAlign = ContentAlignment.MiddleRight;
            buttonCancelProject.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonCancelProject.UseVisualStyleBackColor = true;
            buttonCancelProject.Click += new EventHandler(buttonCancelProject_Click);

            AutoScaleDimensions = new SizeF(11F, 28F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(418, 98);
            Controls.Add(tableLayoutPanelMain);
            Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4, 5, 4, 5);
            Name = "";
            Text = "";
            TopMost = true;
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
