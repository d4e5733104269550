/*
 * A form that collects an ordinal, a name and a number for a new position, either typed in or
 * taken from a position picker dialog. The constructor prefills the fields and turns the picker
 * button on only when a file under the project directory exists. The ordinal box is checked when
 * focus leaves it, and again when the create button is pressed, where an edited ordinal that
 * already exists for the selected axis is rejected. On success the trimmed values are copied into
 * fields exposed by the properties, and IsCancelled is cleared before the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using zendaZa;

namespace BELVOLIO.Visualisierung
{
    public class FlaechenEllingNewPosition : Form
    {
        /// <summary>
        /// Project directory path, used as the prefix of the file checked in the constructor.
        /// </summary>
        private string actProjectDirName = "";
        /// <summary>
        /// Set by a key press in the ordinal box or by a picker selection; only when true does the
        /// create button run the duplicate query.
        /// </summary>
        private bool isEditted = false;
        /// <summary>
        /// Starts true, so every way of closing except a successful create click reports
        /// cancellation.
        /// </summary>
        private bool isCancelled = true;
        private bool isEditCall = false;
        private string positionOrdinal = "";
        private string positionNumber = "";
        private string positionMeaning = "";
        private DataSet mainDataSet;
        /// <summary>
        /// Its error text on the ordinal box is what the Leave handler reads to decide whether to
        /// pull focus back.
        /// </summary>
        private ErrorProvider ordinalErrorProvider;
        private bool isLVPosition = false;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private MaskedTextBox maskedTextBoxFBNeuePosition;
        private Label labelFBNeuePositionOZ;
        private Button buttonLV;
        private Label labelFBNeuePositionName;
        private TextBox textBoxFBNeuePositionName;
        private Button buttonCreateLV;
        private Button buttonCancel;
        private TextBox textBoxFBNeuePositionNummer;
        private Label label1;

        public FlaechenEllingNewPosition(DataSet mainDataSet, string actProjectDirName, string currentPosition, string currentPositionMeaning, string currentPositionNumber, bool isEditCall)
        {
            InitializeComponent();

            this.mainDataSet = mainDataSet;
            this.actProjectDirName = actProjectDirName;
            this.isEditCall = isEditCall;
            this.ordinalErrorProvider = new ErrorProvider();
            this.ordinalErrorProvider.SetIconAlignment(this.maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
            ordinalErrorProvider.SetIconPadding(maskedTextBoxFBNeuePosition, 3);
            // An empty current position skips all three fields, so the name and number passed in
            // are ignored as well.
            if (currentPosition != "")
            {
                this.maskedTextBoxFBNeuePosition.Text = currentPosition;
                this.textBoxFBNeuePositionName.Text = currentPositionMeaning;
                this.textBoxFBNeuePositionNummer.Text = currentPositionNumber;
            }

            // The picker needs this file, so its button is disabled when the file is absent.
            if (!System.IO.File.Exists(actProjectDirName + StringTable.Get(48937)))
            {
                buttonLV.Enabled = false;
            }
            else
            {
                buttonLV.Enabled = true;
            }
        }

        public bool IsCancelled
        {
            get
            {
                return this.isCancelled;
            }
            set
            {
                this.isCancelled = value;
            }
        }

        public string PositionNumber
        {
            set
            {
                this.positionNumber = value;
            }
            get
            {
                return this.positionNumber;
            }
        }

        public bool IsLVPosition {
            get {
                return isLVPosition;
            }
            set
            {
                this.isLVPosition = value;
            }
        }
        public string PositionOrdinal {
            get {
                return this.positionOrdinal;
            }
            set
            {
                this.positionOrdinal = value;
            }
        }

        public string PositionMeaning {
            get {
                return this.positionMeaning;
            }
            set {
                this.positionMeaning = value;
            }
        }
        /// <summary>
        /// Shows the position picker as a modal, topmost window and copies the focused position's
        /// ordinal and short text into the form.
        /// </summary>
        private void buttonLV_Click(object sender, EventArgs e)
        {
                //öffne LV-Auswahl-Fenster (in das aktuelle LV hineinspringen
                pelveNo.xctrlPositionsauswahl actLVControl = new pelveNo.xctrlPositionsauswahl(true);
                garvotorForm positionauswahl = new garvotorForm("Positionsauswahl", false, true);
                positionauswahl.AddControl(actLVControl);
                sytaTec.PositionStufe zugeordnetePosition = null;

            try
            {
                positionauswahl.TopMost = true;
                DialogResult antwort = positionauswahl.ShowDialog();
            }
            catch (Exception)
            {
                MessageBox.Show("Positionsauswahl nicht möglich. Es ist keine Datei Positionen.txt vorhanden.");
                return;
            }

            // The dialog result is not checked; the focused position is read whatever button
            // closed the picker, and null leaves the form as it was.
            zugeordnetePosition = actLVControl.getFocusedPosition();
            if (zugeordnetePosition == null)
            {
                return;
            }
            this.maskedTextBoxFBNeuePosition.Text = zugeordnetePosition.ValueOZ.ToString();
            this.textBoxFBNeuePositionName.Text = zugeordnetePosition.Kurztext;
            // Marking the form edited makes the create button run the duplicate query for this
            // ordinal, and clearing the provider drops any error left from an earlier Leave check.
            this.isEditted = true;
            this.ordinalErrorProvider.Clear();
        }

        private void buttonCreateLV_Click(object sender, EventArgs e)
        {
            double numValue = 0;
            // The ordinal must parse as a double in the current culture, so "3a" is refused here
            // and the form stays open with focus on the box, even though the Leave check lets a
            // trailing letter through.
            if (this.maskedTextBoxFBNeuePosition.Text == "" || !Double.TryParse(this.maskedTextBoxFBNeuePosition.Text, out numValue))
            {
                System.Windows.Forms.MessageBox.Show("Ungültiger Wert für Positions-OZ.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.maskedTextBoxFBNeuePosition.Focus();
                return;
            }
            
            //prüfe ob bei Änderung von ursprünglicher neuer Position in dieser Achse
            //neue Position bereits vorhanden ist
            if (this.maskedTextBoxFBNeuePosition.Text != "" && isEditted)
            {
                if (textBoxFBNeuePositionNummer.Text != "")
                {
                    // The duplicate check runs only after a key was typed in the ordinal box or a
                    // position was taken from the picker, so a value set by the constructor is
                    // accepted without it. With a
                    // number present, the match is on ordinal, number and the selected axis
                    // together.
                    if (easyQP.Get().createFilteredSortedDataTable(StringTable.Get(17847), StringTable.Get(49172) + this.maskedTextBoxFBNeuePosition.Text.Trim() + StringTable.Get(49185) + this.textBoxFBNeuePositionNummer.Text + StringTable.Get(49216) + easyQP.Get().ActSelectedAxisID + StringTable.Get(1554), StringTable.Get(49251), "", null).Rows.Count > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Die neue Position mit dieser Ordnungszahl ist bereits angelegt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                { 
                    // Without a number the filter leaves out the number part, so a row with the
                    // same ordinal on the selected axis is enough to reject.
                    if (easyQP.Get().createFilteredSortedDataTable(StringTable.Get(17847), StringTable.Get(49172) + this.maskedTextBoxFBNeuePosition.Text.Trim() + StringTable.Get(49216) + easyQP.Get().ActSelectedAxisID + StringTable.Get(1554), StringTable.Get(49251), "", null).Rows.Count > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Die neue Position mit dieser Ordnungszahl ist bereits angelegt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }

            // Only reached when every check has passed, so the properties never hold a rejected
            // ordinal.
            this.positionOrdinal = this.maskedTextBoxFBNeuePosition.Text.Trim();
            this.positionMeaning = this.textBoxFBNeuePositionName.Text.Trim();
            this.positionNumber = this.textBoxFBNeuePositionNummer.Text.Trim();

            this.isCancelled = false;
            this.Close();
        }

        private void maskedTextBoxFBNeuePosition_Leave(object sender, EventArgs e)
        {
            float numValue;
            string temp = this.maskedTextBoxFBNeuePosition.Text.ToString();
            if (temp != "")
            {
                //Behandle Zahlen und Kommata anders als Alphabetische Zeichen,
                //denn letztere sind erlaubt, ersteres nicht
                if (temp.Replace(",", "").Contains('-'))
                {
                    this.ordinalErrorProvider.SetIconAlignment(this.maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
                    this.ordinalErrorProvider.SetError(this.maskedTextBoxFBNeuePosition, StringTable.Get(54203));
                }
                else
                { 
                // Spaces are removed and the last character dropped before parsing as float: "12
                // 3a" becomes "123" and passes, "1a2" becomes "1a" and fails, and a single
                // character such as "7" leaves an empty string and clears the error.
                string substr = temp.Replace(" ", "").Length > 0 ? temp.Replace(" ", "").Substring(0, temp.Replace(" ", "").Length - 1) : "";
                if (substr != "" && !float.TryParse(substr, out numValue))
                {
                    this.ordinalErrorProvider.SetIconAlignment(this.maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
                    this.ordinalErrorProvider.SetError(this.maskedTextBoxFBNeuePosition, StringTable.Get(54383));
                }
                else
                {
                    this.ordinalErrorProvider.Clear();
                    }
                }
            }

            // Focus returns to the box while an error is set; an empty box skips the checks and
            // leaves any earlier error, so focus is still pulled back.
            if (this.ordinalErrorProvider.GetError(this.maskedTextBoxFBNeuePosition) != "")
            {
                this.maskedTextBoxFBNeuePosition.Focus();
                return;
            }
        }

        /// <summary>
        /// Closes without touching isCancelled, so it stays true unless a caller set it through the
        /// property.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void maskedTextBoxFBNeuePosition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Fires for character keys typed into the box, which is enough to require the
            // duplicate query on create.
            this.isEditted = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out on a 5-column, 7-row grid whose two percent columns keep the fixed
        /// middle columns centred; rows 1 to 3 hold ordinal, name and number, row 5 the buttons,
        /// and the picker button sits in column 4 of the ordinal row. With ControlBox off the title
        /// bar has no close button, leaving the two buttons as the visible ways out.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FlaechenEllingNewPosition));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.textBoxFBNeuePositionNummer = new TextBox();
            this.label1 = new Label();
            this.buttonCreateLV = new Button();
            this.textBoxFBNeuePositionName = new TextBox();
            this.labelFBNeuePositionName = new Label();
            this.buttonLV = new Button();
            this.labelFBNeuePositionOZ = new Label();
            this.maskedTextBoxFBNeuePosition = new MaskedTextBox();
            this.buttonCancel = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxFBNeuePositionNummer, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonCreateLV, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFBNeuePositionName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelFBNeuePositionName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonLV, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelFBNeuePositionOZ, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxFBNeuePosition, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 3, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new Size(320, 153);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textBoxFBNeuePositionNummer
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxFBNeuePositionNummer, 3);
            this.textBoxFBNeuePositionNummer.Dock = DockStyle.Fill;
            this.textBoxFBNeuePositionNummer.Font = new Font(StringTable.Get(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFBNeuePositionNummer.ForeColor = Color.Black;
            this.textBoxFBNeuePositionNummer.Location = new Point(80, 67);
            this.textBoxFBNeuePositionNummer.Name = "textBoxFBNeuePositionNummer";
            this.textBoxFBNeuePositionNummer.Size = new Size(159, 22);
            this.textBoxFBNeuePositionNummer.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font(StringTable.Get(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0, 64);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 28);
            this.label1.TabIndex = 5;
            this.label1.Text = StringTable.Get(3190);
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonCreateLV
            // 
            this.buttonCreateLV.Dock = DockStyle.Fill;
            this.buttonCreateLV.Location = new Point(77, 100);
            this.buttonCreateLV.Margin = new Padding(0);
            this.buttonCreateLV.Name = "buttonCreateLV";
            this.buttonCreateLV.Size = new Size(80, 28);
            this.buttonCreateLV.TabIndex = 7;
            this.buttonCreateLV.Text = StringTable.Get(666);
            this.buttonCreateLV.UseVisualStyleBackColor = true;
            this.buttonCreateLV.Click += new EventHandler(this.buttonCreateLV_Click);
            // 
            // textBoxFBNeuePositionName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxFBNeuePositionName, 3);
            this.textBoxFBNeuePositionName.Dock = DockStyle.Fill;
            this.textBoxFBNeuePositionName.Font = new Font(StringTable.Get(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFBNeuePositionName.ForeColor = Color.Black;
            this.textBoxFBNeuePositionName.Location = new Point(80, 39);
            this.textBoxFBNeuePositionName.Name = "textBoxFBNeuePositionName";
            this.textBoxFBNeuePositionName.Size = new Size(159, 22);
            this.textBoxFBNeuePositionName.TabIndex = 4;
            // 
            // labelFBNeuePositionName
            // 
            this.labelFBNeuePositionName.AutoSize = true;
            this.labelFBNeuePositionName.Dock = DockStyle.Fill;
            this.labelFBNeuePositionName.Font = new Font(StringTable.Get(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFBNeuePositionName.ForeColor = Color.Black;
            this.labelFBNeuePositionName.Location = new Point(0, 36);
            this.labelFBNeuePositionName.Margin = new Padding(0);
            this.labelFBNeuePositionName.Name = "labelFBNeuePositionName";
            this.labelFBNeuePositionName.Size = new Size(77, 28);
            this.labelFBNeuePositionName.TabIndex = 3;
            this.labelFBNeuePositionName.Text = StringTable.Get(47908);
            this.labelFBNeuePositionName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonLV
            // 
            this.buttonLV.Dock = DockStyle.Fill;
            this.buttonLV.Font = new Font(StringTable.Get(1), 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonLV.ForeColor = Color.Black;
            this.buttonLV.Image = ((Image)(resources.GetObject("buttonLV.Image")));
            this.buttonLV.Location = new Point(242, 8);
            this.buttonLV.Margin = new Padding(0);
            this.buttonLV.Name = "buttonLV";
            this.buttonLV.Size = new Size(78, 28);
            this.buttonLV.TabIndex = 2;
            this.buttonLV.UseVisualStyleBackColor = true;
            this.buttonLV.Click += new EventHandler(this.buttonLV_Click);
            // 
            // labelFBNeuePositionOZ
            // 
            this.labelFBNeuePositionOZ.AutoSize = true;
            this.labelFBNeuePositionOZ.Dock = DockStyle.Fill;
            this.labelFBNeuePositionOZ.Font = new Font(StringTable.Get(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFBNeuePositionOZ.ForeColor = Color.Black;
            this.labelFBNeuePositionOZ.Location = new Point(3, 11);
            this.labelFBNeuePositionOZ.Margin = new Padding(3);
            this.labelFBNeuePositionOZ.Name = "labelFBNeuePositionOZ";
            this.labelFBNeuePositionOZ.Size = new Size(71, 22);
            this.labelFBNeuePositionOZ.TabIndex = 0;
            this.labelFBNeuePositionOZ.Text = StringTable.Get(22934);
            this.labelFBNeuePositionOZ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxFBNeuePosition
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.maskedTextBoxFBNeuePosition, 3);
            this.maskedTextBoxFBNeuePosition.Dock = DockStyle.Fill;
            this.maskedTextBoxFBNeuePosition.Font = new Font(StringTable.Get(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxFBNeuePosition.ForeColor = Color.Black;
            this.maskedTextBoxFBNeuePosition.Location = new Point(80, 11);
            this.maskedTextBoxFBNeuePosition.Name = "maskedTextBoxFBNeuePosition";
            this.maskedTextBoxFBNeuePosition.Size = new Size(159, 22);
            this.maskedTextBoxFBNeuePosition.TabIndex = 1;
            this.maskedTextBoxFBNeuePosition.Leave += new EventHandler(this.maskedTextBoxFBNeuePosition_Leave);
            this.maskedTextBoxFBNeuePosition.KeyPress += new KeyPressEventHandler(this.maskedTextBoxFBNeuePosition_KeyPress);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Dock = DockStyle.Fill;
            this.buttonCancel.Location = new Point(165, 100);
            this.buttonCancel.Margin = new Padding(0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(77, 28);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = StringTable.Get(32477);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FlaechenEllingNewPosition
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 153);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FlaechenEllingNewPosition";
            this.Text = StringTable.Get(50200);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
