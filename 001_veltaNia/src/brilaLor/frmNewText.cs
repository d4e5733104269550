/*
 * Collects a text string, a numeric height and a color, which callers read back through the public
 * fields and properties. OK validates before closing: an empty text or a height that does not
 * parse as a double shows a message and keeps the form open. Only a passing entry clears
 * _isCanceled. The color button opens a ColorDialog, stores the choice in _Color and shows it as
 * the background of textBoxFarbe. On Load the same box is painted from _Color, so a color the
 * caller assigns before showing the form appears in it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace brilaLor
{
    public class frmNewText : Form
    {
        public bool _isCanceled = true;
        public System.Drawing.Color _Color = System.Drawing.Color.Black;

        /// <summary>
        /// Written only by TryParse in buttonOK_Click, so it stays 0 until OK is pressed.
        /// </summary>
        double higth;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Button buttonOK;
        private Button buttonCancel;
        private TableLayoutPanel tableLayoutPanel1;
        public TextBox textBoxText;
        public TextBox textBoxHigth;
        private Label label3;
        private Button buttonFarbeAuswaehlen;
        public TextBox textBoxFarbe;
        private TableLayoutPanel tableLayoutPanel2;

        public frmNewText()
        {
            InitializeComponent();
        }

        public string _NewText
        {
            // Reads the text box at the time of the call, so after a cancel it still returns
            // whatever was typed.
            get { return textBoxText.Text; }
        }
        public double _Higth
        {
            get { return higth; }
        }


        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxText.Text))
            {
                DialogResult dr = MessageBox.Show("Bitte einen gültigen Text eingeben", "Achtung!", MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }
            // TryParse uses the current culture, so whether "2,5" or "2.5" is accepted depends on
            // system settings. A failed parse also sets higth to 0.
            if(!double.TryParse(textBoxHigth.Text,out higth))
            {
                DialogResult dr = MessageBox.Show("Bitte eine gültige Zahl als Zeichenhöhe angeben");
                return;
            }
            _isCanceled = false;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _isCanceled = true;
            Close();
        }

        private void buttonFarbeAuswaehlen_Click(object sender, EventArgs e)
        {
            ColorDialog clDialog = new ColorDialog();

            // If the color dialog is dismissed, _Color and the box's background stay unchanged.
            if(clDialog.ShowDialog()==DialogResult.OK)
            {
                textBoxFarbe.BackColor = clDialog.Color;
                _Color = clDialog.Color;
            }
        }

        private void frmNewText_Load(object sender, EventArgs e)
        {
            textBoxFarbe.BackColor = _Color;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewText));
            label1 = new Label();
            textBoxText = new TextBox();
            textBoxHigth = new TextBox();
            label2 = new Label();
            buttonOK = new Button();
            buttonCancel = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            label3 = new Label();
            buttonFarbeAuswaehlen = new Button();
            textBoxFarbe = new TextBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();

            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(13, 16);
            label1.Name = "";
            label1.Size = new Size(36, 17);
            label1.TabIndex = 0;
            label1.Text = "";

            tableLayoutPanel1.SetColumnSpan(textBoxText, 2);
            textBoxText.Dock = DockStyle.Fill;
            textBoxText.Location = new Point(136, 13);
            textBoxText.Name = "";
            textBoxText.Size = new Size(147, 23);
            textBoxText.TabIndex = 1;

            textBoxHigth.Location = new Point(136, 43);
            textBoxHigth.Name = "";
            textBoxHigth.Size = new Size(48, 23);
            textBoxHigth.TabIndex = 2;
            textBoxHigth.Text = "";

            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(13, 46);
            label2.Name = "";
            label2.Size = new Size(48, 17);
            label2.TabIndex = 3;
            label2.Text = "";

            buttonOK.Dock = DockStyle.Fill;
            buttonOK.Font = new Font("", 12F, FontStyle.Bold);
            buttonOK.Location = new Point(141, 3);
            buttonOK.Name = "";
            buttonOK.Size = new Size(132, 29);
            buttonOK.TabIndex = 8;
            buttonOK.Text = "";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);

            buttonCancel.Dock = DockStyle.Fill;
            buttonCancel.Font = new Font("", 12F, FontStyle.Bold);
            buttonCancel.Image = (Image)resources.GetObject("");
            buttonCancel.Location = new Point(3, 3);
            buttonCancel.Name = "";
            buttonCancel.Size = new Size(132, 29);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "";
            buttonCancel.TextAlign = ContentAlignment.MiddleRight;
            buttonCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.Controls.Add(label1, 1, 1);
            tableLayoutPanel1.Controls.Add(textBoxText, 2, 1);
            tableLayoutPanel1.Controls.Add(label2, 1, 2);
            tableLayoutPanel1.Controls.Add(textBoxHigth, 2, 2);
            tableLayoutPanel1.Controls.Add(label3, 1, 3);
            tableLayoutPanel1.Controls.Add(buttonFarbeAuswaehlen, 3, 3);
            tableLayoutPanel1.Controls.Add(textBoxFarbe, 2, 3);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 5);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.Size = new Size(296, 152);
            tableLayoutPanel1.TabIndex = 9;

            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(13, 76);
            label3.Name = "";
            label3.Size = new Size(45, 17);
            label3.TabIndex = 9;
            label3.Text = "";

            buttonFarbeAuswaehlen.Dock = DockStyle.Fill;
            buttonFarbeAuswaehlen.Location = new Point(259, 73);
            buttonFarbeAuswaehlen.Name = "";
            buttonFarbeAuswaehlen.Size = new Size(24, 24);
            buttonFarbeAuswaehlen.TabIndex = 10;
            buttonFarbeAuswaehlen.Text = "";
            buttonFarbeAuswaehlen.UseVisualStyleBackColor = true;
            buttonFarbeAuswaehlen.Click += new EventHandler(buttonFarbeAuswaehlen_Click);

            textBoxFarbe.BackColor = Color.Black;
            textBoxFarbe.Dock = DockStyle.Fill;
            textBoxFarbe.Location = new Point(136, 73);
            textBoxFarbe.Name = "";
            textBoxFarbe.Size = new Size(117, 23);
            textBoxFarbe.TabIndex = 11;

            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 3);
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(buttonCancel, 0, 0);
            tableLayoutPanel2.Controls.Add(buttonOK, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(10, 107);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new Size(276, 35);
            tableLayoutPanel2.TabIndex = 12;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(296, 152);
            Controls.Add(tableLayoutPanel1);
            Font = new Font("", 9F);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "";
            Text = "";
            TopMost = true;
            Load += new EventHandler(frmNewText_Load);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
