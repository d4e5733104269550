/*
 * A DevExpress panel for creating a column component (Stütze) from a name, a type chosen from the
 * HB_GeoStuetze.Stuetzentyp values, and width, length or diameter in metres. On load, setValues
 * prepares a fresh HB_Bauteil and a proposed name, the fields get 0.5 defaults, and filling the
 * type list selects an entry, whose change handler shows only the size fields for that type. Both
 * buttons lead to createStuetze: OK sends the parsed values with pickByValues true, and the pick
 * button first turns zero values into 1 and sends false. createStuetze shows an error on each
 * invalid field, calls Fachkonzept to create the column, and then calls setValues again so the
 * next creation starts from a new component object and name.
 */
using DevExpress.XtraEditors;
using evneVio;
using garvotor_Imagemanagement;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace evmeVia
{
    public class xctrlStuetzeAnlegen : XtraUserControl
    {
        /// <summary>
        /// InitializeComponent has to run first, because setIcons sets images on buttons that it
        /// creates.
        /// </summary>
        public xctrlStuetzeAnlegen()
        {
            InitializeComponent();
            this.setIcons();
        }

        private void setIcons()
        {
            // Images come from the Management singleton at 24 by 24 pixels.
            this.simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("iOK.png", true, 24, 24);
            this.simpleButtonPickStuetze.ImageOptions.Image = Management._Instance.GetImage("Reload.png", true, 24, 24);

            this.simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("Accept.png", true, 24, 24);
            this.simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("Accept.png", true, 24, 24);
        }

        /// <summary>
        /// A new instance is made by setValues and handed to Fachkonzept.createStuetze, then
        /// replaced after each successful creation.
        /// </summary>
        private HB_Bauteil currentStuetze;
        private HB_GeoStuetze currentGeoStuetze;

        /// <summary>
        /// setValues runs first, so the masks are in place before the 0.5 defaults are written. The
        /// defaults use ToString in the current culture, which matches the parse calls that
        /// read them back.
        /// </summary>
        private void xctrlStuetzeAnlegen_Load(object sender, EventArgs e)
        {
            this.setValues();
            this.textEditBreite.Text = 0.5.ToString();
            this.textEditLaenge.Text = 0.5.ToString();
            this.textEditDurchmesser.Text = 0.5.ToString();
            this.fillComboBox();
        }

        private void setValues()
        {
            // setValues runs on load and again after each successful creation, so no two creations
            // are given the same HB_Bauteil; the size fields keep their text.
            this.currentStuetze = new HB_Bauteil();
            this.currentGeoStuetze = null;

            textEditName.Text = Fachkonzept._Instance.getNextBauteilName();

            // A numeric mask with two decimals; UseMaskAsDisplayFormat shows the same format when
            // the field is not focused.
            textEditBreite.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditBreite.Properties.Mask.EditMask = "f2";
            textEditBreite.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditLaenge.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditLaenge.Properties.Mask.EditMask = "f2";
            textEditLaenge.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditDurchmesser.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditDurchmesser.Properties.Mask.EditMask = "f2";
            textEditDurchmesser.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        private void fillComboBox()
        {
            comboBoxEditKonstruktion.Properties.Items.Clear();
            // Enum.GetValues sorts by underlying value, so item positions match enum values only
            // if those run 0, 1, 2 and so on; the casts from SelectedIndex depend on this.
            foreach (var item in Enum.GetValues(typeof(HB_GeoStuetze.Stuetzentyp)))
            {
                // Underscores become spaces only in the shown text; the type is later read from
                // the index, never from this text.
                int i = this.comboBoxEditKonstruktion.Properties.Items.Add(item.ToString().Replace('_', ' '));
            }

            // Setting the index fires SelectedIndexChanged, which sets the field visibility for
            // the first time.
            this.comboBoxEditKonstruktion.SelectedIndex = 1;
        }

        private void comboBoxEditKonstruktion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the index is -1, which matches neither branch, so the layout stays
            // as it was.
            HB_GeoStuetze.Stuetzentyp actStuetzenType = (HB_GeoStuetze.Stuetzentyp)((DevExpress.XtraEditors.ComboBoxEdit)sender).SelectedIndex;
            // Types other than these two leave visibility and button text unchanged.
            if (actStuetzenType == HB_GeoStuetze.Stuetzentyp.rechteck_hochkant)
            {
                this.lc_textEditBreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_labelControlUnitBreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                this.lc_textEditLaenge.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_labelControlUnitLaenge.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                this.lc_textEditDurchmesser.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_labelControlUnitDurchmesser.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.simpleButtonPickStuetze.Text = "Stütze hier 'einfache Rechteck' aus Fl. zeichnen";
            }
            else if (actStuetzenType == HB_GeoStuetze.Stuetzentyp.rund)
            {
                this.lc_textEditBreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_labelControlUnitBreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.lc_textEditLaenge.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_labelControlUnitLaenge.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.lc_textEditDurchmesser.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_labelControlUnitDurchmesser.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                this.simpleButtonPickStuetze.Text = "Stütze hier 'einfache Kreis' aus Fl. zeichnen";
            }

        }

        /// <summary>
        /// Clears the name error as soon as the user edits the name, so an old message does not
        /// stay visible.
        /// </summary>
        private void textEditName_EditValueChanged(object sender, EventArgs e)
        {
            this.textEditName.ErrorText = "";
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Values go through unchanged, so a zero or unreadable size for the selected type is
            // reported as an error.
            this.createStuetze(this.parseValue(this.textEditBreite.Text), this.parseValue(this.textEditLaenge.Text), this.parseValue(this.textEditDurchmesser.Text), true);
        }

        private void simpleButtonPickStuetze_Click(object sender, EventArgs e)
        {
            // Text that cannot be read in the current culture, such as an empty field, counts as
            // zero.
            double breite = this.parseValue(this.textEditBreite.Text);
            // Example: an empty Breite field parses to 0 and is sent as 1. On this path the zero
            // checks in createStuetze therefore never report an error.
            if (breite == 0)
            {
                breite = 1;
            }
            double laenge = this.parseValue(this.textEditLaenge.Text);
            if (laenge == 0)
            {
                laenge = 1;
            }
            double durchmesser = this.parseValue(this.textEditDurchmesser.Text);
            if (durchmesser == 0)
            {
                durchmesser = 1;
            }
            this.createStuetze(breite, laenge, durchmesser, false);
        }

        private double parseValue(string text)
        {
            // TryParse gives 0 for text it cannot read.
            double value;
            Double.TryParse(text, out value);
            return value;
        }

        /// <summary>
        /// Each check sets or clears its own field's error before any return, so every problem
        /// shows at once; doIt collects the result.
        /// </summary>
        private void createStuetze(Double breite, Double laenge, Double durchmesser, bool pickByValues)
        {
            bool doIt = true;

            // Only an empty name is rejected here; a name made of spaces passes.
            if (this.textEditName.Text == "")
            {
                this.textEditName.ErrorText = "keine Bauteilname angegeben.";
                this.textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                doIt = false;
            }
            else if (Fachkonzept._Instance.ExistAussparungsName(this.textEditName.Text))
            {
                this.textEditName.ErrorText = "Bauteilnamme existiert bereits.";
                this.textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                doIt = false;
            }
            else
            {
                this.textEditName.ErrorText = "";
            }

            // The same index-to-enum cast as in the change handler decides which sizes are
            // checked.
            HB_GeoStuetze.Stuetzentyp actStuetzenType = (HB_GeoStuetze.Stuetzentyp)(comboBoxEditKonstruktion.SelectedIndex);

            // Breite and Länge count only for rechteck_hochkant and Durchmesser only for rund; a
            // size that does not apply always has its error cleared.
            if (breite == 0 && actStuetzenType == HB_GeoStuetze.Stuetzentyp.rechteck_hochkant)
            {
                this.textEditBreite.ErrorText = "keine Breite angegeben.";
                this.textEditBreite.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                doIt = false;
            }
            else
            {
                this.textEditBreite.ErrorText = "";
            }

            if (laenge == 0 && actStuetzenType == HB_GeoStuetze.Stuetzentyp.rechteck_hochkant)
            {
                this.textEditLaenge.ErrorText = "keine Länge angegeben.";
                this.textEditLaenge.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                doIt = false;
            }
            else
            {
                this.textEditLaenge.ErrorText = "";
            }

            if (durchmesser == 0 && actStuetzenType == HB_GeoStuetze.Stuetzentyp.rund)
            {
                this.textEditDurchmesser.ErrorText = "kein Durchmesser angegeben.";
                this.textEditDurchmesser.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                doIt = false;
            }
            else
            {
                this.textEditDurchmesser.ErrorText = "";
            }

            if (doIt == true)
            {
                // A new HB_GeoStuetze is made only once validation passes; CloseFunctions runs on
                // the Fachkonzept singleton before the creation call.
                this.currentGeoStuetze = new HB_GeoStuetze();
                Fachkonzept._Instance.CloseFunctions();

                bool ok =  Fachkonzept._Instance.createStuetze(this.textEditName.Text, actStuetzenType, breite, laenge, durchmesser, this.currentStuetze, this.currentGeoStuetze, pickByValues);

                // A new component object and name are prepared for the next creation, whatever
                // createStuetze returns.
                this.setValues();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and layout; the size fields start at "0" here, and the Load handler
        /// replaces that with 0.5.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonPickStuetze = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlUnitDurchmesser = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitLaenge = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitBreite = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDurchmesser = new DevExpress.XtraEditors.TextEdit();
            this.textEditLaenge = new DevExpress.XtraEditors.TextEdit();
            this.textEditBreite = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditKonstruktion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditKonstruktion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditLaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDurchmesser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlUnitBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlUnitLaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlUnitDurchmesser = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDurchmesser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLaenge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKonstruktion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKonstruktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDurchmesser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlUnitBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlUnitLaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlUnitDurchmesser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonPickStuetze);
            this.layoutControl1.Controls.Add(this.labelControlUnitDurchmesser);
            this.layoutControl1.Controls.Add(this.labelControlUnitLaenge);
            this.layoutControl1.Controls.Add(this.labelControlUnitBreite);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditDurchmesser);
            this.layoutControl1.Controls.Add(this.textEditLaenge);
            this.layoutControl1.Controls.Add(this.textEditBreite);
            this.layoutControl1.Controls.Add(this.comboBoxEditKonstruktion);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonPickStuetze
            // 
            this.simpleButtonPickStuetze.Location = new System.Drawing.Point(12, 158);
            this.simpleButtonPickStuetze.Name = "simpleButtonPickStuetze";
            this.simpleButtonPickStuetze.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonPickStuetze.StyleController = this.layoutControl1;
            this.simpleButtonPickStuetze.TabIndex = 13;
            this.simpleButtonPickStuetze.Text = "Stütze hier 'einfache Rechteck' aus Fl. zeichnen";
            this.simpleButtonPickStuetze.Click += new System.EventHandler(this.simpleButtonPickStuetze_Click);
            // 
            // labelControlUnitDurchmesser
            // 
            this.labelControlUnitDurchmesser.Location = new System.Drawing.Point(299, 108);
            this.labelControlUnitDurchmesser.Name = "labelControlUnitDurchmesser";
            this.labelControlUnitDurchmesser.Size = new System.Drawing.Size(16, 20);
            this.labelControlUnitDurchmesser.StyleController = this.layoutControl1;
            this.labelControlUnitDurchmesser.TabIndex = 12;
            this.labelControlUnitDurchmesser.Text = "m";
            // 
            // labelControlUnitLaenge
            // 
            this.labelControlUnitLaenge.Location = new System.Drawing.Point(299, 84);
            this.labelControlUnitLaenge.Name = "labelControlUnitLaenge";
            this.labelControlUnitLaenge.Size = new System.Drawing.Size(16, 20);
            this.labelControlUnitLaenge.StyleController = this.layoutControl1;
            this.labelControlUnitLaenge.TabIndex = 11;
            this.labelControlUnitLaenge.Text = "m";
            // 
            // labelControlUnitBreite
            // 
            this.labelControlUnitBreite.Location = new System.Drawing.Point(299, 60);
            this.labelControlUnitBreite.Name = "labelControlUnitBreite";
            this.labelControlUnitBreite.Size = new System.Drawing.Size(16, 20);
            this.labelControlUnitBreite.StyleController = this.layoutControl1;
            this.labelControlUnitBreite.TabIndex = 10;
            this.labelControlUnitBreite.Text = "m";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 132);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 9;
            this.simpleButtonOK.Text = "Stütze anlegen";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditDurchmesser
            // 
            this.textEditDurchmesser.EditValue = "0";
            this.textEditDurchmesser.Location = new System.Drawing.Point(81, 108);
            this.textEditDurchmesser.Name = "textEditDurchmesser";
            this.textEditDurchmesser.Size = new System.Drawing.Size(214, 20);
            this.textEditDurchmesser.StyleController = this.layoutControl1;
            this.textEditDurchmesser.TabIndex = 8;
            // 
            // textEditLaenge
            // 
            this.textEditLaenge.EditValue = "0";
            this.textEditLaenge.Location = new System.Drawing.Point(81, 84);
            this.textEditLaenge.Name = "textEditLaenge";
            this.textEditLaenge.Size = new System.Drawing.Size(214, 20);
            this.textEditLaenge.StyleController = this.layoutControl1;
            this.textEditLaenge.TabIndex = 7;
            // 
            // textEditBreite
            // 
            this.textEditBreite.EditValue = "0";
            this.textEditBreite.Location = new System.Drawing.Point(81, 60);
            this.textEditBreite.Name = "textEditBreite";
            this.textEditBreite.Size = new System.Drawing.Size(214, 20);
            this.textEditBreite.StyleController = this.layoutControl1;
            this.textEditBreite.TabIndex = 6;
            // 
            // comboBoxEditKonstruktion
            // 
            this.comboBoxEditKonstruktion.Location = new System.Drawing.Point(81, 36);
            this.comboBoxEditKonstruktion.Name = "comboBoxEditKonstruktion";
            this.comboBoxEditKonstruktion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditKonstruktion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditKonstruktion.Size = new System.Drawing.Size(234, 20);
            this.comboBoxEditKonstruktion.StyleController = this.layoutControl1;
            this.comboBoxEditKonstruktion.TabIndex = 5;
            this.comboBoxEditKonstruktion.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditKonstruktion_SelectedIndexChanged);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(81, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(234, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            this.textEditName.EditValueChanged += new System.EventHandler(this.textEditName_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_comboBoxEditKonstruktion,
            this.lc_textEditBreite,
            this.lc_textEditLaenge,
            this.lc_textEditDurchmesser,
            this.lc_simpleButtonOK,
            this.lc_labelControlUnitBreite,
            this.lc_labelControlUnitLaenge,
            this.lc_labelControlUnitDurchmesser,
            this.layoutControlItem4,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Bauteilname";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditName.Text = "Bauteilname";
            this.lc_textEditName.TextSize = new System.Drawing.Size(66, 13);
            // 
            // lc_comboBoxEditKonstruktion
            // 
            this.lc_comboBoxEditKonstruktion.Control = this.comboBoxEditKonstruktion;
            this.lc_comboBoxEditKonstruktion.CustomizationFormText = "Konstruktion";
            this.lc_comboBoxEditKonstruktion.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditKonstruktion.Name = "lc_comboBoxEditKonstruktion";
            this.lc_comboBoxEditKonstruktion.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditKonstruktion.Text = "Konstruktion";
            this.lc_comboBoxEditKonstruktion.TextSize = new System.Drawing.Size(66, 13);
            // 
            // lc_textEditBreite
            // 
            this.lc_textEditBreite.Control = this.textEditBreite;
            this.lc_textEditBreite.CustomizationFormText = "Breite";
            this.lc_textEditBreite.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lc_textEditBreite.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditBreite.Name = "lc_textEditBreite";
            this.lc_textEditBreite.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditBreite.Text = "Breite";
            this.lc_textEditBreite.TextSize = new System.Drawing.Size(66, 13);
            // 
            // lc_textEditLaenge
            // 
            this.lc_textEditLaenge.Control = this.textEditLaenge;
            this.lc_textEditLaenge.CustomizationFormText = "Länge";
            this.lc_textEditLaenge.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lc_textEditLaenge.Location = new System.Drawing.Point(0, 72);
            this.lc_textEditLaenge.Name = "lc_textEditLaenge";
            this.lc_textEditLaenge.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditLaenge.Text = "Länge";
            this.lc_textEditLaenge.TextSize = new System.Drawing.Size(66, 13);
            // 
            // lc_textEditDurchmesser
            // 
            this.lc_textEditDurchmesser.Control = this.textEditDurchmesser;
            this.lc_textEditDurchmesser.CustomizationFormText = "Durchmesser";
            this.lc_textEditDurchmesser.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lc_textEditDurchmesser.Location = new System.Drawing.Point(0, 96);
            this.lc_textEditDurchmesser.Name = "lc_textEditDurchmesser";
            this.lc_textEditDurchmesser.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditDurchmesser.Text = "Durchmesser";
            this.lc_textEditDurchmesser.TextSize = new System.Drawing.Size(66, 13);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 120);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_labelControlUnitBreite
            // 
            this.lc_labelControlUnitBreite.Control = this.labelControlUnitBreite;
            this.lc_labelControlUnitBreite.CustomizationFormText = "lc_labelControlUnitBreite";
            this.lc_labelControlUnitBreite.Location = new System.Drawing.Point(287, 48);
            this.lc_labelControlUnitBreite.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlUnitBreite.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlUnitBreite.Name = "lc_labelControlUnitBreite";
            this.lc_labelControlUnitBreite.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlUnitBreite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlUnitBreite.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlUnitBreite.TextVisible = false;
            // 
            // lc_labelControlUnitLaenge
            // 
            this.lc_labelControlUnitLaenge.Control = this.labelControlUnitLaenge;
            this.lc_labelControlUnitLaenge.CustomizationFormText = "lc_labelControlUnitLaenge";
            this.lc_labelControlUnitLaenge.Location = new System.Drawing.Point(287, 72);
            this.lc_labelControlUnitLaenge.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlUnitLaenge.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlUnitLaenge.Name = "lc_labelControlUnitLaenge";
            this.lc_labelControlUnitLaenge.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlUnitLaenge.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlUnitLaenge.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlUnitLaenge.TextVisible = false;
            // 
            // lc_labelControlUnitDurchmesser
            // 
            this.lc_labelControlUnitDurchmesser.Control = this.labelControlUnitDurchmesser;
            this.lc_labelControlUnitDurchmesser.CustomizationFormText = "lc_labelControlUnitDurchmesser";
            this.lc_labelControlUnitDurchmesser.Location = new System.Drawing.Point(287, 96);
            this.lc_labelControlUnitDurchmesser.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlUnitDurchmesser.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlUnitDurchmesser.Name = "lc_labelControlUnitDurchmesser";
            this.lc_labelControlUnitDurchmesser.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlUnitDurchmesser.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlUnitDurchmesser.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlUnitDurchmesser.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonPickStuetze;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(307, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 172);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 400);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlStuetzeAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlStuetzeAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlStuetzeAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDurchmesser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLaenge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKonstruktion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKonstruktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDurchmesser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlUnitBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlUnitLaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlUnitDurchmesser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The lc_ layout items wrap the size fields and unit labels, and the type change handler
        /// switches their Visibility; layoutControlItem4 holds the pick button and is never hidden.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditDurchmesser;
        private DevExpress.XtraEditors.TextEdit textEditLaenge;
        private DevExpress.XtraEditors.TextEdit textEditBreite;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditKonstruktion;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditKonstruktion;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditLaenge;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDurchmesser;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlUnitDurchmesser;
        private DevExpress.XtraEditors.LabelControl labelControlUnitLaenge;
        private DevExpress.XtraEditors.LabelControl labelControlUnitBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlUnitBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlUnitLaenge;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlUnitDurchmesser;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickStuetze;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
