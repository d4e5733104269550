using System;

namespace WelveTia
{
    public class xctrlSurfDesignerOptions : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public bool isCancelled = true;
        private double step0;
        private double step1;
        private double step2;
        private double arrowLength;
        private int arrowheadSize;
        private double lineDistanze;
        private double slopeTextHeight;
        private double elevationTextHeight;
        private double pointNumberHeight;
        private double pointTextHeight;
        private System.Drawing.Color color0 = System.Drawing.Color.White;
        private System.Drawing.Color color1 = System.Drawing.Color.White;
        private System.Drawing.Color color2 = System.Drawing.Color.White;
        #region Eigenschaften

        public double _SlopeTextHeight
        {
            get { return slopeTextHeight; }
            set
            {
                textEditSlopeTextHeight.Text = value.ToString();
            }
        }

        public double _ElevationTextHeight
        {
            get { return elevationTextHeight; }
            set
            {
                textEditElevationTextHeight.Text = value.ToString();
            }
        }

        public double _PointNumberHeight
        {
            get { return pointNumberHeight; }
            set
            {
                textEditPointNumberHeight.Text = value.ToString();
            }
        }

        public double _PointTextHeight
        {
            get { return pointTextHeight; }
            set
            {
                textEditPointTextHeight.Text = value.ToString();
            }
        }

        public double _ArrowLength
        {
            get { return arrowLength; }
            set
            {
                textEditArrowLength.Text = value.ToString();
            }
        }

        public int _ArrowheadSize
        {
            get { return arrowheadSize; }
            set
            {
                textEditArrowheadSize.Text = value.ToString();
            }
        }

        public double _LineDistanze
        {
            get { return lineDistanze; }
            set
            {
                textEditContourLineDistance.Text = value.ToString();
            }
        }

        public bool _IsContourLines
        {
            get { return checkEditContourLines.Checked; }
            set
            {
                checkEditContourLines.Checked = value;
            }
        }

        public bool _IsArrows
        {
            get { return checkEditArrows.Checked; }
            set
            {
                checkEditArrows.Checked = value;
            }
        }

        public bool _IsArrowLengthProportional
        {
            get { return checkEditArrowLengthProportional.Checked; }
            set
            {
                checkEditArrowLengthProportional.Checked = value;
            }
        }

        public bool _IsElevationArrows
        {
            get { return checkEditElevationArrows.Checked; }
            set
            {
                checkEditElevationArrows.Checked = value;
            }
        }

        public double _Step0
        {
            get { return step0; }
            set
            {
                textEditColorStep0.Text = value.ToString();
            }
        }

        public double _Step1
        {
            get { return step1; }
            set
            {
                textEditColorStep1.Text = value.ToString();
            }
        }

        public double _Step2
        {
            get { return step2; }
            set
            {
                textEditColorStep2.Text = value.ToString();
            }
        }

        public System.Drawing.Color _Color0
        {
            get { return color0; }
            set
            {
                colorPickEditStep0.Color = value;
            }
        }

        public System.Drawing.Color _Color1
        {
            get { return color1; }
            set
            {
                colorPickEditStep1.Color = value;
            }
        }

        public System.Drawing.Color _Color2
        {
            get { return color2; }
            set
            {
                colorPickEditStep2.Color = value;
            }
        }
        #endregion

        public xctrlSurfDesignerOptions()
        {
            InitializeComponent();

            setIcons();
        }

        private void setIcons()
        {
            this.simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("outline_check_black_24dp.png", true, 24, 24);
            this.simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("outline_close_black_24dp.png", true, 24, 24);

        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            garvotorForm.CloseForm(this);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Pfeillänge
            if (!Double.TryParse(this.textEditArrowLength.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out this.arrowLength))
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Die Angabe bei \"Pfeillänge\" ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Pfeilbredite
            Double d;
            if (!Double.TryParse(this.textEditArrowheadSize.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out d))
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Die Angabe bei \"Pfeilgröße\" ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            else
            {
                this.arrowheadSize = Convert.ToInt32(Math.Round(d, 0));
            }
            // Isolinien
            if (!Double.TryParse(this.textEditContourLineDistance.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out this.lineDistanze))
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Die Angabe bei \"Abstand der Isolinien\" ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Schritt 0 %
            if (!Double.TryParse(this.textEditColorStep0.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out this.step0))
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Die Angabe bei Schritt 0 ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Schritt 1 %
            if (!Double.TryParse(this.textEditColorStep1.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out this.step1))
            {
                System.Windows.Forms.MessageBox.Show("Die Angabe bei Schritt 1 ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Schritt 2 %
            if (!Double.TryParse(this.textEditColorStep2.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out this.step2))
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Die Angabe bei Schritt 2 ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Hangprozent-Textgröße
            if (!Double.TryParse(this.textEditSlopeTextHeight.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out this.slopeTextHeight))
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Die Angabe bei Hangprozent-Textgröße ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Höhe-Textgröße
            if (!Double.TryParse(this.textEditElevationTextHeight.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out this.elevationTextHeight))
            {
                System.Windows.Forms.MessageBox.Show("Die Angabe bei Hangprozent-Textgröße ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Punktnummern-Textgröße
            if (!Double.TryParse(this.textEditPointNumberHeight.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out this.pointNumberHeight))
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Die Angabe bei Punktnummern-Textgröße ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Punkttext-Textgröße
            if (!Double.TryParse(this.textEditPointTextHeight.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out this.pointTextHeight))
            {
                System.Windows.Forms.MessageBox.Show("Die Angabe bei Punkttext-Textgröße ist ungültig!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            if (this.step0 >= this.step1)
            {
                System.Windows.Forms.MessageBox.Show("Der Farbschritt 1 muss größer sein!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            if (this.step1 >= this.step2)
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Der Farbschritt 2 muss größer sein!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            this.color0 = colorPickEditStep0.Color;
            this.color1 = colorPickEditStep1.Color;
            this.color2 = colorPickEditStep2.Color;
            this.isCancelled = false;

            garvotorForm.CloseForm(this);
        }

        private void xctrlSurfDesignerOptions_Load(object sender, EventArgs e)
        {
            setValue();
        }

        private void setValue()
        {
            textEditColorStep0.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditColorStep0.Properties.Mask.EditMask = "n2";
            textEditColorStep0.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditColorStep1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditColorStep1.Properties.Mask.EditMask = "n2";
            textEditColorStep1.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditColorStep2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditColorStep2.Properties.Mask.EditMask = "n2";
            textEditColorStep2.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditPointNumberHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditPointNumberHeight.Properties.Mask.EditMask = "n2";
            textEditPointNumberHeight.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditPointTextHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditPointTextHeight.Properties.Mask.EditMask = "n2";
            textEditPointTextHeight.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditArrowLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditArrowLength.Properties.Mask.EditMask = "n2";
            textEditArrowLength.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditSlopeTextHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditSlopeTextHeight.Properties.Mask.EditMask = "n2";
            textEditSlopeTextHeight.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditElevationTextHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditElevationTextHeight.Properties.Mask.EditMask = "n2";
            textEditElevationTextHeight.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditArrowheadSize.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditArrowheadSize.Properties.Mask.EditMask = "n0";
            textEditArrowheadSize.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditContourLineDistance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditContourLineDistance.Properties.Mask.EditMask = "n2";
            textEditContourLineDistance.Properties.Mask.UseMaskAsDisplayFormat = true;

        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditPointNumberHeight = new DevExpress.XtraEditors.TextEdit();
            this.textEditArrowheadSize = new DevExpress.XtraEditors.TextEdit();
            this.textEditPointTextHeight = new DevExpress.XtraEditors.TextEdit();
            this.colorPickEditStep2 = new DevExpress.XtraEditors.ColorPickEdit();
            this.colorPickEditStep1 = new DevExpress.XtraEditors.ColorPickEdit();
            this.colorPickEditStep0 = new DevExpress.XtraEditors.ColorPickEdit();
            this.checkEditArrowLengthProportional = new DevExpress.XtraEditors.CheckEdit();
            this.textEditElevationTextHeight = new DevExpress.XtraEditors.TextEdit();
            this.checkEditElevationArrows = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditContourLineDistance = new DevExpress.XtraEditors.TextEdit();
            this.checkEditContourLines = new DevExpress.XtraEditors.CheckEdit();
            this.textEditSlopeTextHeight = new DevExpress.XtraEditors.TextEdit();
            this.textEditArrowLength = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditArrows = new DevExpress.XtraEditors.CheckEdit();
            this.textEditColorStep2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditColorStep1 = new DevExpress.XtraEditors.TextEdit();
            this.textEditColorStep0 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupOptions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupColor = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditColorStep0 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditColorStep1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditColorStep2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorPickEditStep0 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorPickEditStep1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorPickEditStep2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAppearance = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditArrowLength = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditArrows = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditSlopeTextHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditContourLines = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditContourLineDistance = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditElevationArrows = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditElevationTextHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditArrowLengthProportional = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditPointTextHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditArrowheadSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditPointNumberHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPointNumberHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArrowheadSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPointTextHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditStep2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditStep1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditStep0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditArrowLengthProportional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditElevationTextHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditElevationArrows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditContourLineDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditContourLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSlopeTextHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArrowLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditArrows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditColorStep2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditColorStep1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditColorStep0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditColorStep0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditColorStep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditColorStep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditStep0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditStep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditStep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAppearance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditArrowLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditArrows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSlopeTextHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditContourLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditContourLineDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditElevationArrows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditElevationTextHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditArrowLengthProportional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPointTextHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditArrowheadSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPointNumberHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEditPointNumberHeight);
            this.layoutControl1.Controls.Add(this.textEditArrowheadSize);
            this.layoutControl1.Controls.Add(this.textEditPointTextHeight);
            this.layoutControl1.Controls.Add(this.colorPickEditStep2);
            this.layoutControl1.Controls.Add(this.colorPickEditStep1);
            this.layoutControl1.Controls.Add(this.colorPickEditStep0);
            this.layoutControl1.Controls.Add(this.checkEditArrowLengthProportional);
            this.layoutControl1.Controls.Add(this.textEditElevationTextHeight);
            this.layoutControl1.Controls.Add(this.checkEditElevationArrows);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.textEditContourLineDistance);
            this.layoutControl1.Controls.Add(this.checkEditContourLines);
            this.layoutControl1.Controls.Add(this.textEditSlopeTextHeight);
            this.layoutControl1.Controls.Add(this.textEditArrowLength);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.checkEditArrows);
            this.layoutControl1.Controls.Add(this.textEditColorStep2);
            this.layoutControl1.Controls.Add(this.textEditColorStep1);
            this.layoutControl1.Controls.Add(this.textEditColorStep0);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroupOptions;
            this.layoutControl1.Size = new System.Drawing.Size(432, 596);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditPointNumberHeight
            // 
            this.textEditPointNumberHeight.Location = new System.Drawing.Point(200, 206);
            this.textEditPointNumberHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditPointNumberHeight.Name = "textEditPointNumberHeight";
            this.textEditPointNumberHeight.Size = new System.Drawing.Size(207, 22);
            this.textEditPointNumberHeight.StyleController = this.layoutControl1;
            this.textEditPointNumberHeight.TabIndex = 22;
            // 
            // textEditArrowheadSize
            // 
            this.textEditArrowheadSize.Location = new System.Drawing.Point(200, 411);
            this.textEditArrowheadSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditArrowheadSize.Name = "textEditArrowheadSize";
            this.textEditArrowheadSize.Size = new System.Drawing.Size(207, 22);
            this.textEditArrowheadSize.StyleController = this.layoutControl1;
            this.textEditArrowheadSize.TabIndex = 21;
            // 
            // textEditPointTextHeight
            // 
            this.textEditPointTextHeight.Location = new System.Drawing.Point(200, 232);
            this.textEditPointTextHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditPointTextHeight.Name = "textEditPointTextHeight";
            this.textEditPointTextHeight.Size = new System.Drawing.Size(207, 22);
            this.textEditPointTextHeight.StyleController = this.layoutControl1;
            this.textEditPointTextHeight.TabIndex = 20;
            // 
            // colorPickEditStep2
            // 
            this.colorPickEditStep2.EditValue = System.Drawing.Color.White;
            this.colorPickEditStep2.Location = new System.Drawing.Point(260, 115);
            this.colorPickEditStep2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.colorPickEditStep2.Name = "colorPickEditStep2";
            this.colorPickEditStep2.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditStep2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditStep2.Size = new System.Drawing.Size(147, 22);
            this.colorPickEditStep2.StyleController = this.layoutControl1;
            this.colorPickEditStep2.TabIndex = 19;
            // 
            // colorPickEditStep1
            // 
            this.colorPickEditStep1.EditValue = System.Drawing.Color.White;
            this.colorPickEditStep1.Location = new System.Drawing.Point(260, 83);
            this.colorPickEditStep1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.colorPickEditStep1.Name = "colorPickEditStep1";
            this.colorPickEditStep1.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditStep1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditStep1.Size = new System.Drawing.Size(147, 22);
            this.colorPickEditStep1.StyleController = this.layoutControl1;
            this.colorPickEditStep1.TabIndex = 18;
            // 
            // colorPickEditStep0
            // 
            this.colorPickEditStep0.EditValue = System.Drawing.Color.White;
            this.colorPickEditStep0.Location = new System.Drawing.Point(260, 50);
            this.colorPickEditStep0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.colorPickEditStep0.Name = "colorPickEditStep0";
            this.colorPickEditStep0.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditStep0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditStep0.Size = new System.Drawing.Size(147, 22);
            this.colorPickEditStep0.StyleController = this.layoutControl1;
            this.colorPickEditStep0.TabIndex = 17;
            // 
            // checkEditArrowLengthProportional
            // 
            this.checkEditArrowLengthProportional.Location = new System.Drawing.Point(25, 283);
            this.checkEditArrowLengthProportional.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditArrowLengthProportional.Name = "checkEditArrowLengthProportional";
            this.checkEditArrowLengthProportional.Properties.Caption = "Länge der Pfeile mit Werten proportional darstellen";
            this.checkEditArrowLengthProportional.Size = new System.Drawing.Size(382, 21);
            this.checkEditArrowLengthProportional.StyleController = this.layoutControl1;
            this.checkEditArrowLengthProportional.TabIndex = 16;
            // 
            // textEditElevationTextHeight
            // 
            this.textEditElevationTextHeight.Location = new System.Drawing.Point(200, 385);
            this.textEditElevationTextHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditElevationTextHeight.Name = "textEditElevationTextHeight";
            this.textEditElevationTextHeight.Size = new System.Drawing.Size(207, 22);
            this.textEditElevationTextHeight.StyleController = this.layoutControl1;
            this.textEditElevationTextHeight.TabIndex = 15;
            // 
            // checkEditElevationArrows
            // 
            this.checkEditElevationArrows.Location = new System.Drawing.Point(25, 360);
            this.checkEditElevationArrows.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditElevationArrows.Name = "checkEditElevationArrows";
            this.checkEditElevationArrows.Properties.Caption = "Hangpfeile mit Höhenwerten anzeigen";
            this.checkEditElevationArrows.Size = new System.Drawing.Size(382, 21);
            this.checkEditElevationArrows.StyleController = this.layoutControl1;
            this.checkEditElevationArrows.TabIndex = 14;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(217, 555);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(201, 27);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 13;
            this.simpleButtonCancel.Text = "Abbrechen";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // textEditContourLineDistance
            // 
            this.textEditContourLineDistance.EditValue = "10,00";
            this.textEditContourLineDistance.Location = new System.Drawing.Point(200, 462);
            this.textEditContourLineDistance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditContourLineDistance.Name = "textEditContourLineDistance";
            this.textEditContourLineDistance.Size = new System.Drawing.Size(207, 22);
            this.textEditContourLineDistance.StyleController = this.layoutControl1;
            this.textEditContourLineDistance.TabIndex = 11;
            // 
            // checkEditContourLines
            // 
            this.checkEditContourLines.Location = new System.Drawing.Point(25, 437);
            this.checkEditContourLines.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditContourLines.Name = "checkEditContourLines";
            this.checkEditContourLines.Properties.Caption = "Isolinien darstellen";
            this.checkEditContourLines.Size = new System.Drawing.Size(382, 21);
            this.checkEditContourLines.StyleController = this.layoutControl1;
            this.checkEditContourLines.TabIndex = 10;
            // 
            // textEditSlopeTextHeight
            // 
            this.textEditSlopeTextHeight.Location = new System.Drawing.Point(200, 334);
            this.textEditSlopeTextHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditSlopeTextHeight.Name = "textEditSlopeTextHeight";
            this.textEditSlopeTextHeight.Size = new System.Drawing.Size(207, 22);
            this.textEditSlopeTextHeight.StyleController = this.layoutControl1;
            this.textEditSlopeTextHeight.TabIndex = 9;
            // 
            // textEditArrowLength
            // 
            this.textEditArrowLength.EditValue = "2,00";
            this.textEditArrowLength.Location = new System.Drawing.Point(200, 308);
            this.textEditArrowLength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditArrowLength.Name = "textEditArrowLength";
            this.textEditArrowLength.Size = new System.Drawing.Size(207, 22);
            this.textEditArrowLength.StyleController = this.layoutControl1;
            this.textEditArrowLength.TabIndex = 8;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(14, 555);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(199, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 12;
            this.simpleButtonOK.Text = "Übernehmen";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // checkEditArrows
            // 
            this.checkEditArrows.Location = new System.Drawing.Point(25, 258);
            this.checkEditArrows.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditArrows.Name = "checkEditArrows";
            this.checkEditArrows.Properties.Caption = "Pfeile mit Hangneigung anzeigen";
            this.checkEditArrows.Size = new System.Drawing.Size(382, 21);
            this.checkEditArrows.StyleController = this.layoutControl1;
            this.checkEditArrows.TabIndex = 7;
            // 
            // textEditColorStep2
            // 
            this.textEditColorStep2.EditValue = "0,00 %";
            this.textEditColorStep2.Location = new System.Drawing.Point(200, 115);
            this.textEditColorStep2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditColorStep2.Name = "textEditColorStep2";
            this.textEditColorStep2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEditColorStep2.Properties.Appearance.Options.UseBackColor = true;
            this.textEditColorStep2.Properties.AutoHeight = false;
            this.textEditColorStep2.Size = new System.Drawing.Size(56, 29);
            this.textEditColorStep2.StyleController = this.layoutControl1;
            this.textEditColorStep2.TabIndex = 6;
            // 
            // textEditColorStep1
            // 
            this.textEditColorStep1.EditValue = "0,00 %";
            this.textEditColorStep1.Location = new System.Drawing.Point(200, 83);
            this.textEditColorStep1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditColorStep1.Name = "textEditColorStep1";
            this.textEditColorStep1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEditColorStep1.Properties.Appearance.Options.UseBackColor = true;
            this.textEditColorStep1.Properties.AutoHeight = false;
            this.textEditColorStep1.Size = new System.Drawing.Size(56, 28);
            this.textEditColorStep1.StyleController = this.layoutControl1;
            this.textEditColorStep1.TabIndex = 5;
            // 
            // textEditColorStep0
            // 
            this.textEditColorStep0.EditValue = "0,00 %";
            this.textEditColorStep0.Location = new System.Drawing.Point(200, 50);
            this.textEditColorStep0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditColorStep0.Name = "textEditColorStep0";
            this.textEditColorStep0.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEditColorStep0.Properties.Appearance.Options.UseBackColor = true;
            this.textEditColorStep0.Properties.AutoHeight = false;
            this.textEditColorStep0.Size = new System.Drawing.Size(56, 29);
            this.textEditColorStep0.StyleController = this.layoutControl1;
            this.textEditColorStep0.TabIndex = 4;
            // 
            // layoutControlGroupOptions
            // 
            this.layoutControlGroupOptions.CustomizationFormText = "layoutControlGroupOptions";
            this.layoutControlGroupOptions.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupOptions.GroupBordersVisible = false;
            this.layoutControlGroupOptions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupColor,
            this.layoutControlGroupAppearance,
            this.lc_simpleButtonOK,
            this.emptySpaceItem1,
            this.lc_simpleButtonCancel,
            this.emptySpaceItem2});
            this.layoutControlGroupOptions.Name = "layoutControlGroupOptions";
            this.layoutControlGroupOptions.Size = new System.Drawing.Size(432, 596);
            this.layoutControlGroupOptions.TextVisible = false;
            // 
            // layoutControlGroupColor
            // 
            this.layoutControlGroupColor.CustomizationFormText = "Berechnung des Gefälles";
            this.layoutControlGroupColor.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditColorStep0,
            this.lc_textEditColorStep1,
            this.lc_textEditColorStep2,
            this.lc_colorPickEditStep0,
            this.lc_colorPickEditStep1,
            this.lc_colorPickEditStep2});
            this.layoutControlGroupColor.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupColor.Name = "layoutControlGroupColor";
            this.layoutControlGroupColor.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroupColor.Size = new System.Drawing.Size(408, 144);
            this.layoutControlGroupColor.Text = "Berechnung des Gefälles";
            // 
            // lc_textEditColorStep0
            // 
            this.lc_textEditColorStep0.Control = this.textEditColorStep0;
            this.lc_textEditColorStep0.CustomizationFormText = "Schritt 0                in %";
            this.lc_textEditColorStep0.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditColorStep0.MinSize = new System.Drawing.Size(232, 30);
            this.lc_textEditColorStep0.Name = "lc_textEditColorStep0";
            this.lc_textEditColorStep0.Size = new System.Drawing.Size(235, 33);
            this.lc_textEditColorStep0.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditColorStep0.Text = "Schritt 0";
            this.lc_textEditColorStep0.TextSize = new System.Drawing.Size(172, 16);
            // 
            // lc_textEditColorStep1
            // 
            this.lc_textEditColorStep1.Control = this.textEditColorStep1;
            this.lc_textEditColorStep1.CustomizationFormText = "Schritt 1 in %";
            this.lc_textEditColorStep1.Location = new System.Drawing.Point(0, 33);
            this.lc_textEditColorStep1.MinSize = new System.Drawing.Size(232, 30);
            this.lc_textEditColorStep1.Name = "lc_textEditColorStep1";
            this.lc_textEditColorStep1.Size = new System.Drawing.Size(235, 32);
            this.lc_textEditColorStep1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditColorStep1.Text = "Schritt 1";
            this.lc_textEditColorStep1.TextSize = new System.Drawing.Size(172, 16);
            // 
            // lc_textEditColorStep2
            // 
            this.lc_textEditColorStep2.Control = this.textEditColorStep2;
            this.lc_textEditColorStep2.CustomizationFormText = "Schritt 2 in %";
            this.lc_textEditColorStep2.Location = new System.Drawing.Point(0, 65);
            this.lc_textEditColorStep2.MinSize = new System.Drawing.Size(232, 30);
            this.lc_textEditColorStep2.Name = "lc_textEditColorStep2";
            this.lc_textEditColorStep2.Size = new System.Drawing.Size(235, 33);
            this.lc_textEditColorStep2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditColorStep2.Text = "Schritt 2";
            this.lc_textEditColorStep2.TextSize = new System.Drawing.Size(172, 16);
            // 
            // lc_colorPickEditStep0
            // 
            this.lc_colorPickEditStep0.Control = this.colorPickEditStep0;
            this.lc_colorPickEditStep0.CustomizationFormText = "lc_colorPickEditStep0";
            this.lc_colorPickEditStep0.Location = new System.Drawing.Point(235, 0);
            this.lc_colorPickEditStep0.MinSize = new System.Drawing.Size(63, 30);
            this.lc_colorPickEditStep0.Name = "lc_colorPickEditStep0";
            this.lc_colorPickEditStep0.Size = new System.Drawing.Size(151, 33);
            this.lc_colorPickEditStep0.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_colorPickEditStep0.TextSize = new System.Drawing.Size(0, 0);
            this.lc_colorPickEditStep0.TextVisible = false;
            // 
            // lc_colorPickEditStep1
            // 
            this.lc_colorPickEditStep1.Control = this.colorPickEditStep1;
            this.lc_colorPickEditStep1.CustomizationFormText = "lc_colorPickEditStep1";
            this.lc_colorPickEditStep1.Location = new System.Drawing.Point(235, 33);
            this.lc_colorPickEditStep1.MinSize = new System.Drawing.Size(63, 30);
            this.lc_colorPickEditStep1.Name = "lc_colorPickEditStep1";
            this.lc_colorPickEditStep1.Size = new System.Drawing.Size(151, 32);
            this.lc_colorPickEditStep1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_colorPickEditStep1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_colorPickEditStep1.TextVisible = false;
            // 
            // lc_colorPickEditStep2
            // 
            this.lc_colorPickEditStep2.Control = this.colorPickEditStep2;
            this.lc_colorPickEditStep2.CustomizationFormText = "lc_colorPickEditStep2";
            this.lc_colorPickEditStep2.Location = new System.Drawing.Point(235, 65);
            this.lc_colorPickEditStep2.MinSize = new System.Drawing.Size(63, 30);
            this.lc_colorPickEditStep2.Name = "lc_colorPickEditStep2";
            this.lc_colorPickEditStep2.Size = new System.Drawing.Size(151, 33);
            this.lc_colorPickEditStep2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_colorPickEditStep2.TextSize = new System.Drawing.Size(0, 0);
            this.lc_colorPickEditStep2.TextVisible = false;
            // 
            // layoutControlGroupAppearance
            // 
            this.layoutControlGroupAppearance.CustomizationFormText = "Darstellung";
            this.layoutControlGroupAppearance.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditArrowLength,
            this.lc_checkEditArrows,
            this.lc_textEditSlopeTextHeight,
            this.lc_checkEditContourLines,
            this.lc_textEditContourLineDistance,
            this.lc_checkEditElevationArrows,
            this.lc_textEditElevationTextHeight,
            this.lc_checkEditArrowLengthProportional,
            this.lc_textEditPointTextHeight,
            this.lc_textEditArrowheadSize,
            this.lc_textEditPointNumberHeight});
            this.layoutControlGroupAppearance.Location = new System.Drawing.Point(0, 156);
            this.layoutControlGroupAppearance.Name = "layoutControlGroupAppearance";
            this.layoutControlGroupAppearance.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroupAppearance.Size = new System.Drawing.Size(408, 328);
            this.layoutControlGroupAppearance.Text = "Darstellung";
            // 
            // lc_textEditArrowLength
            // 
            this.lc_textEditArrowLength.Control = this.textEditArrowLength;
            this.lc_textEditArrowLength.CustomizationFormText = "Pfeillänge Einheit Meter";
            this.lc_textEditArrowLength.Location = new System.Drawing.Point(0, 102);
            this.lc_textEditArrowLength.Name = "lc_textEditArrowLength";
            this.lc_textEditArrowLength.Size = new System.Drawing.Size(386, 26);
            this.lc_textEditArrowLength.Text = "Pfeillänge Einheit Meter";
            this.lc_textEditArrowLength.TextSize = new System.Drawing.Size(172, 16);
            // 
            // lc_checkEditArrows
            // 
            this.lc_checkEditArrows.Control = this.checkEditArrows;
            this.lc_checkEditArrows.CustomizationFormText = "lc_checkEditArrows";
            this.lc_checkEditArrows.Location = new System.Drawing.Point(0, 52);
            this.lc_checkEditArrows.Name = "lc_checkEditArrows";
            this.lc_checkEditArrows.Size = new System.Drawing.Size(386, 25);
            this.lc_checkEditArrows.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditArrows.TextVisible = false;
            // 
            // lc_textEditSlopeTextHeight
            // 
            this.lc_textEditSlopeTextHeight.Control = this.textEditSlopeTextHeight;
            this.lc_textEditSlopeTextHeight.CustomizationFormText = "Texthöhe für Berechnnung in %";
            this.lc_textEditSlopeTextHeight.Location = new System.Drawing.Point(0, 128);
            this.lc_textEditSlopeTextHeight.Name = "lc_textEditSlopeTextHeight";
            this.lc_textEditSlopeTextHeight.Size = new System.Drawing.Size(386, 26);
            this.lc_textEditSlopeTextHeight.Text = "Texthöhe für Berechnnung in %";
            this.lc_textEditSlopeTextHeight.TextSize = new System.Drawing.Size(172, 16);
            // 
            // lc_checkEditContourLines
            // 
            this.lc_checkEditContourLines.Control = this.checkEditContourLines;
            this.lc_checkEditContourLines.CustomizationFormText = "lc_checkEditContourLines";
            this.lc_checkEditContourLines.Location = new System.Drawing.Point(0, 231);
            this.lc_checkEditContourLines.Name = "lc_checkEditContourLines";
            this.lc_checkEditContourLines.Size = new System.Drawing.Size(386, 25);
            this.lc_checkEditContourLines.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditContourLines.TextVisible = false;
            this.lc_checkEditContourLines.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_textEditContourLineDistance
            // 
            this.lc_textEditContourLineDistance.Control = this.textEditContourLineDistance;
            this.lc_textEditContourLineDistance.CustomizationFormText = "Abstand der Isolinien";
            this.lc_textEditContourLineDistance.Location = new System.Drawing.Point(0, 256);
            this.lc_textEditContourLineDistance.Name = "lc_textEditContourLineDistance";
            this.lc_textEditContourLineDistance.Size = new System.Drawing.Size(386, 26);
            this.lc_textEditContourLineDistance.Text = "Abstand der Isolinien";
            this.lc_textEditContourLineDistance.TextSize = new System.Drawing.Size(172, 16);
            this.lc_textEditContourLineDistance.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_checkEditElevationArrows
            // 
            this.lc_checkEditElevationArrows.Control = this.checkEditElevationArrows;
            this.lc_checkEditElevationArrows.CustomizationFormText = "lc_checkEditElevationArrows";
            this.lc_checkEditElevationArrows.Location = new System.Drawing.Point(0, 154);
            this.lc_checkEditElevationArrows.Name = "lc_checkEditElevationArrows";
            this.lc_checkEditElevationArrows.Size = new System.Drawing.Size(386, 25);
            this.lc_checkEditElevationArrows.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditElevationArrows.TextVisible = false;
            // 
            // lc_textEditElevationTextHeight
            // 
            this.lc_textEditElevationTextHeight.Control = this.textEditElevationTextHeight;
            this.lc_textEditElevationTextHeight.CustomizationFormText = "Texthöhe für Berechnnung in %";
            this.lc_textEditElevationTextHeight.Location = new System.Drawing.Point(0, 179);
            this.lc_textEditElevationTextHeight.Name = "lc_textEditElevationTextHeight";
            this.lc_textEditElevationTextHeight.Size = new System.Drawing.Size(386, 26);
            this.lc_textEditElevationTextHeight.Text = "Texthöhe für Berechnnung in %";
            this.lc_textEditElevationTextHeight.TextSize = new System.Drawing.Size(172, 16);
            // 
            // lc_checkEditArrowLengthProportional
            // 
            this.lc_checkEditArrowLengthProportional.Control = this.checkEditArrowLengthProportional;
            this.lc_checkEditArrowLengthProportional.CustomizationFormText = "lc_checkEditArrowLengthProportional";
            this.lc_checkEditArrowLengthProportional.Location = new System.Drawing.Point(0, 77);
            this.lc_checkEditArrowLengthProportional.Name = "lc_checkEditArrowLengthProportional";
            this.lc_checkEditArrowLengthProportional.Size = new System.Drawing.Size(386, 25);
            this.lc_checkEditArrowLengthProportional.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditArrowLengthProportional.TextVisible = false;
            // 
            // lc_textEditPointTextHeight
            // 
            this.lc_textEditPointTextHeight.Control = this.textEditPointTextHeight;
            this.lc_textEditPointTextHeight.CustomizationFormText = "Punkttexthöhe";
            this.lc_textEditPointTextHeight.Location = new System.Drawing.Point(0, 26);
            this.lc_textEditPointTextHeight.Name = "lc_textEditPointTextHeight";
            this.lc_textEditPointTextHeight.Size = new System.Drawing.Size(386, 26);
            this.lc_textEditPointTextHeight.Text = "Punkttexthöhe";
            this.lc_textEditPointTextHeight.TextSize = new System.Drawing.Size(172, 16);
            // 
            // lc_textEditArrowheadSize
            // 
            this.lc_textEditArrowheadSize.Control = this.textEditArrowheadSize;
            this.lc_textEditArrowheadSize.CustomizationFormText = "Pfeilgröße";
            this.lc_textEditArrowheadSize.Location = new System.Drawing.Point(0, 205);
            this.lc_textEditArrowheadSize.Name = "lc_textEditArrowheadSize";
            this.lc_textEditArrowheadSize.Size = new System.Drawing.Size(386, 26);
            this.lc_textEditArrowheadSize.Text = "Pfeilgröße";
            this.lc_textEditArrowheadSize.TextSize = new System.Drawing.Size(172, 16);
            // 
            // lc_textEditPointNumberHeight
            // 
            this.lc_textEditPointNumberHeight.Control = this.textEditPointNumberHeight;
            this.lc_textEditPointNumberHeight.CustomizationFormText = "Punktnummerhöhe";
            this.lc_textEditPointNumberHeight.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditPointNumberHeight.Name = "lc_textEditPointNumberHeight";
            this.lc_textEditPointNumberHeight.Size = new System.Drawing.Size(386, 26);
            this.lc_textEditPointNumberHeight.Text = "Punktnummerhöhe";
            this.lc_textEditPointNumberHeight.TextSize = new System.Drawing.Size(172, 16);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 541);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(203, 31);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(408, 12);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonCancel
            // 
            this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
            this.lc_simpleButtonCancel.CustomizationFormText = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Location = new System.Drawing.Point(203, 541);
            this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Size = new System.Drawing.Size(205, 31);
            this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancel.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 484);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(408, 57);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlSurfDesignerOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlSurfDesignerOptions";
            this.Size = new System.Drawing.Size(432, 596);
            this.Load += new System.EventHandler(this.xctrlSurfDesignerOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditPointNumberHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArrowheadSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPointTextHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditStep2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditStep1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditStep0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditArrowLengthProportional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditElevationTextHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditElevationArrows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditContourLineDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditContourLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSlopeTextHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArrowLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditArrows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditColorStep2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditColorStep1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditColorStep0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditColorStep0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditColorStep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditColorStep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditStep0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditStep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditStep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAppearance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditArrowLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditArrows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSlopeTextHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditContourLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditContourLineDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditElevationArrows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditElevationTextHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditArrowLengthProportional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPointTextHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditArrowheadSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPointNumberHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOptions;
        private DevExpress.XtraEditors.TextEdit textEditContourLineDistance;
        private DevExpress.XtraEditors.CheckEdit checkEditContourLines;
        private DevExpress.XtraEditors.TextEdit textEditSlopeTextHeight;
        private DevExpress.XtraEditors.TextEdit textEditArrowLength;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.CheckEdit checkEditArrows;
        private DevExpress.XtraEditors.TextEdit textEditColorStep2;
        private DevExpress.XtraEditors.TextEdit textEditColorStep1;
        private DevExpress.XtraEditors.TextEdit textEditColorStep0;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupColor;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditColorStep0;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditColorStep1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditColorStep2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAppearance;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditArrowLength;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditArrows;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSlopeTextHeight;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditContourLines;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditContourLineDistance;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEditElevationTextHeight;
        private DevExpress.XtraEditors.CheckEdit checkEditElevationArrows;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditElevationArrows;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditElevationTextHeight;
        private DevExpress.XtraEditors.CheckEdit checkEditArrowLengthProportional;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditArrowLengthProportional;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditStep2;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditStep1;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditStep0;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorPickEditStep0;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorPickEditStep1;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorPickEditStep2;
        private DevExpress.XtraEditors.TextEdit textEditPointTextHeight;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPointTextHeight;
        private DevExpress.XtraEditors.TextEdit textEditArrowheadSize;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditArrowheadSize;
        private DevExpress.XtraEditors.TextEdit textEditPointNumberHeight;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPointNumberHeight;
    }
}
