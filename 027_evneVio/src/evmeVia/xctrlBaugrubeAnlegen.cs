/*
 * A form for creating an excavation pit. It collects an identifier, a fill slope with its unit, a
 * height offset, a working-space width and a pit slope with its unit. On load it applies numeric
 * masks, fills the identifier from the Fachkonzept singleton and writes default values. On OK it
 * checks two required fields, then asks Fachkonzept for the pit polylines and terrain corridor. It
 * hands both to InterfaceModuleBG to create the object and refreshes the buttons.
 */
using System;
using System.Linq;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using evneVio;
using fenreNo;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace evmeVia
{
    public class xctrlBaugrubeAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEditZielhorizont;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditZielhorizont;
        private LabelControl labelControlBreiteABUnit;
        private LabelControl labelControlHoehenversatzUnit;
        private SimpleButton simpleButtonOK;

        private ComboBoxEdit comboBoxEditStandardneigungUnit;
        private TextEdit textEditStandardneigung;
        private TextEdit textEditBreiteAB;
        private TextEdit textEditHoehenversatz;
        private ComboBoxEdit comboBoxEditNeigungAuftragUnit;
        private TextEdit textEditNeigungAuftrag;
        private LayoutControlItem lc_simpleButtonOK;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem lc_textEditNeigungAuftrag;
        private LayoutControlItem lc_comboBoxEditNeigungAuftragUnit;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem lc_textEditHoehenversatz;
        private LayoutControlItem lc_labelControlHoehenversatzUnit;
        private LayoutControlItem lc_textEditBreiteAB;
        private LayoutControlItem lc_labelControlBreiteABUnit;
        private LayoutControlItem lc_textEditStandardneigung;
        private LayoutControlItem lc_comboBoxEditStandardneigungUnit;

        public xctrlBaugrubeAnlegen()
        {
            InitializeComponent();
            setIcons();
        }
        private void setIcons()
        {
            // The OK icon comes from the shared image management singleton and is scaled to 24×24.
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement;Bilder.ok.png", true, 24, 24);
        }
        private void xctrlBaugrubeAnlegen_Load(object sender, EventArgs e)
        {
            // setValues runs first, so the masks and the prefilled identifier are in place before
            // the default texts below are written.
            setValues();

            // Standardwerte
            textEditNeigungAuftrag.Text = 1.5.ToString();
            // The defaults pair with the designer's combo defaults: 1.5 with unit "1:x" for the
            // fill slope, 0.6 m width, and 60 with unit "%" for the pit slope. ToString uses the
            // current culture, so under a German culture it writes "1,5", which double.Parse in
            // the OK handler reads back under that same culture.
            textEditBreiteAB.Text = 0.6.ToString();
            textEditStandardneigung.Text = 60.0.ToString();
        }
        private void setValues()
        {
            // TextEdit Maskierungen zuweisen
            textEditZielhorizont.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // Allows zero to eight digits, so the field can be emptied; the OK handler checks for
            // that case.
            textEditZielhorizont.Properties.Mask.EditMask = "\\d{0,8}";
            textEditZielhorizont.Properties.Mask.UseMaskAsDisplayFormat = true;
            // The identifier is prefilled with the value of getNextKZ, and the user may overwrite
            // it.
            textEditZielhorizont.Text = evneVio.Fachkonzept._Instance.getNextKZ().ToString();

            textEditNeigungAuftrag.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // Up to three integer digits and up to two decimals, e.g. 123.45; the same mask is
            // used for each of the four numeric fields.
            textEditNeigungAuftrag.Properties.Mask.EditMask = "\\d{1,3}\\.\\d{0,2}";
            textEditNeigungAuftrag.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditHoehenversatz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditHoehenversatz.Properties.Mask.EditMask = "\\d{1,3}\\.\\d{0,2}";
            textEditHoehenversatz.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditBreiteAB.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditBreiteAB.Properties.Mask.EditMask = "\\d{1,3}\\.\\d{0,2}";
            textEditBreiteAB.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditStandardneigung.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditStandardneigung.Properties.Mask.EditMask = "\\d{1,3}\\.\\d{0,2}";
            textEditStandardneigung.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Pflichtfelder prüfen
            if (textEditZielhorizont.Text == "")
            {
                // The error text marks the editor, and returning early leaves nothing created
                // until the user corrects the field.
                textEditZielhorizont.ErrorText = "Die Kennung wird für die Benennung der Baugrube benötigt.";
                textEditZielhorizont.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return;
            }

            if (textEditHoehenversatz.Text == "")
            {
                // The height offset is the only numeric field checked for emptiness, because it is
                // required for the pit calculation.
                textEditHoehenversatz.ErrorText = "Der Höhenversatz wird für die Berechnung der Baugrube benötigt.";
                textEditHoehenversatz.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return;
            }

            // Text fields are parsed with double.Parse under the current culture; an empty field
            // throws FormatException, since only the level ID and the height offset are checked for emptiness above.
            // Order of arguments: height offset, pit slope, its unit text, working-space width.
            var BGPolylines = evneVio.Fachkonzept._Instance.CreateBGPolylines(double.Parse(textEditHoehenversatz.Text),
                double.Parse(textEditStandardneigung.Text), comboBoxEditStandardneigungUnit.Text, double.Parse(textEditBreiteAB.Text));
            // An empty polyline list counts as a failed calculation, so nothing is created.
            if (BGPolylines.Count == 0)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Die Berechnung der Baugrube war nicht erfolgreich!",
                    "Anlegen Baugrube", IconTypes.Hinweis, this);
                return;
            }
            // If any polyline is open, the whole operation stops, and the message asks the user to
            // change the height offset.
            if (BGPolylines.Any(pl => pl.IsClosed == false))
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Die Baugrubenpolylinie konntemnicht augrund des " +
                    "Gebäusockelrandes implementiert werden. Bitte ändern Sie den Höhenversatz zwischen Ausgangshorizont und Baugrube!",
                    "Anlegen Baugrube", IconTypes.Hinweis, this);
                return;
            }
            // Urgelände erstellen
            var urgelaendeCorridor = evneVio.Fachkonzept._Instance.CreateUrgelaende();
            // A null corridor means the combined terrain could not be built, so the operation
            // stops before anything is created.
            if (urgelaendeCorridor == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Die Erstellung des zusammenhängenden Urgeländes schlug fehl!",
                    "Anlegen Baugrube", IconTypes.Hinweis, this);
                return;
            }

            // The object name is the current building's name with "_BG" appended; the fill slope
            // and its unit text are parsed and passed only here.
            solsaBex.InterfaceModuleBG._Instance.IF_CreateBGObjektExternalCall(textEditZielhorizont.Text,
                BGPolylines, urgelaendeCorridor, evneVio.Fachkonzept._Instance._HBData._ActGebaeude._Name + "_BG", 
                double.Parse(textEditNeigungAuftrag.Text), comboBoxEditNeigungAuftragUnit.Text);

            // Called only after the object has been created, so that button states reflect the new
            // pit.
            evneVio.Fachkonzept._Instance.RefreshButtons();
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are released by the
            // base class through the control tree.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the OK button and two groups: identifier and fill slope, then height offset,
        /// width and pit slope. Both unit combos use DisableTextEditor, so their text is always one
        /// of the four listed units.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlBreiteABUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHoehenversatzUnit = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditStandardneigungUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditStandardneigung = new DevExpress.XtraEditors.TextEdit();
            this.textEditBreiteAB = new DevExpress.XtraEditors.TextEdit();
            this.textEditHoehenversatz = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditNeigungAuftragUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditNeigungAuftrag = new DevExpress.XtraEditors.TextEdit();
            this.textEditZielhorizont = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditZielhorizont = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditNeigungAuftrag = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditNeigungAuftragUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditHoehenversatz = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlHoehenversatzUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBreiteAB = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlBreiteABUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditStandardneigung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditStandardneigungUnit = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStandardneigungUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStandardneigung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreiteAB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHoehenversatz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeigungAuftragUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeigungAuftrag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZielhorizont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditZielhorizont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeigungAuftrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNeigungAuftragUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHoehenversatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlHoehenversatzUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreiteAB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlBreiteABUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStandardneigung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditStandardneigungUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControlBreiteABUnit);
            this.layoutControl1.Controls.Add(this.labelControlHoehenversatzUnit);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditStandardneigungUnit);
            this.layoutControl1.Controls.Add(this.textEditStandardneigung);
            this.layoutControl1.Controls.Add(this.textEditBreiteAB);
            this.layoutControl1.Controls.Add(this.textEditHoehenversatz);
            this.layoutControl1.Controls.Add(this.comboBoxEditNeigungAuftragUnit);
            this.layoutControl1.Controls.Add(this.textEditNeigungAuftrag);
            this.layoutControl1.Controls.Add(this.textEditZielhorizont);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControlBreiteABUnit
            // 
            this.labelControlBreiteABUnit.Location = new System.Drawing.Point(287, 156);
            this.labelControlBreiteABUnit.Name = "labelControlBreiteABUnit";
            this.labelControlBreiteABUnit.Size = new System.Drawing.Size(16, 20);
            this.labelControlBreiteABUnit.StyleController = this.layoutControl1;
            this.labelControlBreiteABUnit.TabIndex = 13;
            this.labelControlBreiteABUnit.Text = "m";
            // 
            // labelControlHoehenversatzUnit
            // 
            this.labelControlHoehenversatzUnit.Location = new System.Drawing.Point(287, 132);
            this.labelControlHoehenversatzUnit.Name = "labelControlHoehenversatzUnit";
            this.labelControlHoehenversatzUnit.Size = new System.Drawing.Size(16, 20);
            this.labelControlHoehenversatzUnit.StyleController = this.layoutControl1;
            this.labelControlHoehenversatzUnit.TabIndex = 12;
            this.labelControlHoehenversatzUnit.Text = "m";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 216);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 11;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // comboBoxEditStandardneigungUnit
            // 
            this.comboBoxEditStandardneigungUnit.EditValue = "%";
            this.comboBoxEditStandardneigungUnit.Location = new System.Drawing.Point(253, 180);
            this.comboBoxEditStandardneigungUnit.Name = "comboBoxEditStandardneigungUnit";
            this.comboBoxEditStandardneigungUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStandardneigungUnit.Properties.Items.AddRange(new object[] {
            "1:x",
            "%",
            "gon",
            "°"});
            this.comboBoxEditStandardneigungUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditStandardneigungUnit.Size = new System.Drawing.Size(50, 20);
            this.comboBoxEditStandardneigungUnit.StyleController = this.layoutControl1;
            this.comboBoxEditStandardneigungUnit.TabIndex = 10;
            // 
            // textEditStandardneigung
            // 
            this.textEditStandardneigung.EditValue = "";
            this.textEditStandardneigung.Location = new System.Drawing.Point(150, 180);
            this.textEditStandardneigung.Name = "textEditStandardneigung";
            this.textEditStandardneigung.Size = new System.Drawing.Size(99, 20);
            this.textEditStandardneigung.StyleController = this.layoutControl1;
            this.textEditStandardneigung.TabIndex = 9;
            // 
            // textEditBreiteAB
            // 
            this.textEditBreiteAB.EditValue = "";
            this.textEditBreiteAB.Location = new System.Drawing.Point(150, 156);
            this.textEditBreiteAB.Name = "textEditBreiteAB";
            this.textEditBreiteAB.Size = new System.Drawing.Size(133, 20);
            this.textEditBreiteAB.StyleController = this.layoutControl1;
            this.textEditBreiteAB.TabIndex = 8;
            // 
            // textEditHoehenversatz
            // 
            this.textEditHoehenversatz.EditValue = "";
            this.textEditHoehenversatz.Location = new System.Drawing.Point(150, 132);
            this.textEditHoehenversatz.Name = "textEditHoehenversatz";
            this.textEditHoehenversatz.Size = new System.Drawing.Size(133, 20);
            this.textEditHoehenversatz.StyleController = this.layoutControl1;
            this.textEditHoehenversatz.TabIndex = 7;
            // 
            // comboBoxEditNeigungAuftragUnit
            // 
            this.comboBoxEditNeigungAuftragUnit.EditValue = "1:x";
            this.comboBoxEditNeigungAuftragUnit.Location = new System.Drawing.Point(253, 66);
            this.comboBoxEditNeigungAuftragUnit.Name = "comboBoxEditNeigungAuftragUnit";
            this.comboBoxEditNeigungAuftragUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNeigungAuftragUnit.Properties.Items.AddRange(new object[] {
            "1:x",
            "%",
            "gon",
            "°"});
            this.comboBoxEditNeigungAuftragUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditNeigungAuftragUnit.Size = new System.Drawing.Size(50, 20);
            this.comboBoxEditNeigungAuftragUnit.StyleController = this.layoutControl1;
            this.comboBoxEditNeigungAuftragUnit.TabIndex = 6;
            // 
            // textEditNeigungAuftrag
            // 
            this.textEditNeigungAuftrag.EditValue = "";
            this.textEditNeigungAuftrag.Location = new System.Drawing.Point(150, 66);
            this.textEditNeigungAuftrag.Name = "textEditNeigungAuftrag";
            this.textEditNeigungAuftrag.Size = new System.Drawing.Size(99, 20);
            this.textEditNeigungAuftrag.StyleController = this.layoutControl1;
            this.textEditNeigungAuftrag.TabIndex = 5;
            // 
            // textEditZielhorizont
            // 
            this.textEditZielhorizont.Location = new System.Drawing.Point(150, 42);
            this.textEditZielhorizont.Name = "textEditZielhorizont";
            this.textEditZielhorizont.Size = new System.Drawing.Size(153, 20);
            this.textEditZielhorizont.StyleController = this.layoutControl1;
            this.textEditZielhorizont.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_simpleButtonOK,
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButton";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 204);
            this.lc_simpleButtonOK.Name = "lc_simpleButton";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(307, 368);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Baugrube anlegen";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditZielhorizont,
            this.lc_textEditNeigungAuftrag,
            this.lc_comboBoxEditNeigungAuftragUnit});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "ControlGroup_GrundParameterBearbeiten";
            this.layoutControlGroup2.Size = new System.Drawing.Size(307, 90);
            this.layoutControlGroup2.Text = "Baugrube anlegen";
            // 
            // lc_textEditZielhorizont
            // 
            this.lc_textEditZielhorizont.Control = this.textEditZielhorizont;
            this.lc_textEditZielhorizont.CustomizationFormText = "Zielhorizont:";
            this.lc_textEditZielhorizont.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditZielhorizont.Name = "lc_textEditZielhorizont";
            this.lc_textEditZielhorizont.Size = new System.Drawing.Size(283, 24);
            this.lc_textEditZielhorizont.Text = "Zielhorizont:";
            this.lc_textEditZielhorizont.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lc_textEditNeigungAuftrag
            // 
            this.lc_textEditNeigungAuftrag.Control = this.textEditNeigungAuftrag;
            this.lc_textEditNeigungAuftrag.CustomizationFormText = "Neigung:";
            this.lc_textEditNeigungAuftrag.Location = new System.Drawing.Point(0, 24);
            this.lc_textEditNeigungAuftrag.Name = "lc_textEditNeigungAuftrag";
            this.lc_textEditNeigungAuftrag.Size = new System.Drawing.Size(229, 24);
            this.lc_textEditNeigungAuftrag.Text = "Neigung:";
            this.lc_textEditNeigungAuftrag.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lc_comboBoxEditNeigungAuftragUnit
            // 
            this.lc_comboBoxEditNeigungAuftragUnit.Control = this.comboBoxEditNeigungAuftragUnit;
            this.lc_comboBoxEditNeigungAuftragUnit.CustomizationFormText = "lc_comboBoxEditNeigungAuftragUnit";
            this.lc_comboBoxEditNeigungAuftragUnit.Location = new System.Drawing.Point(229, 24);
            this.lc_comboBoxEditNeigungAuftragUnit.Name = "lc_comboBoxEditNeigungAuftragUnit";
            this.lc_comboBoxEditNeigungAuftragUnit.Size = new System.Drawing.Size(54, 24);
            this.lc_comboBoxEditNeigungAuftragUnit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditNeigungAuftragUnit.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Standardparameter";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditHoehenversatz,
            this.lc_labelControlHoehenversatzUnit,
            this.lc_textEditBreiteAB,
            this.lc_labelControlBreiteABUnit,
            this.lc_textEditStandardneigung,
            this.lc_comboBoxEditStandardneigungUnit});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 90);
            this.layoutControlGroup3.Name = "ControlGroup_Standardparameter";
            this.layoutControlGroup3.Size = new System.Drawing.Size(307, 114);
            this.layoutControlGroup3.Text = "Standardparameter";
            // 
            // lc_textEditHoehenversatz
            // 
            this.lc_textEditHoehenversatz.Control = this.textEditHoehenversatz;
            this.lc_textEditHoehenversatz.CustomizationFormText = "Höhenversatz:";
            this.lc_textEditHoehenversatz.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditHoehenversatz.Name = "lc_textEditHoehenversatz";
            this.lc_textEditHoehenversatz.Size = new System.Drawing.Size(263, 24);
            this.lc_textEditHoehenversatz.Text = "Höhenversatz:";
            this.lc_textEditHoehenversatz.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lc_labelControlHoehenversatzUnit
            // 
            this.lc_labelControlHoehenversatzUnit.Control = this.labelControlHoehenversatzUnit;
            this.lc_labelControlHoehenversatzUnit.CustomizationFormText = "m";
            this.lc_labelControlHoehenversatzUnit.Location = new System.Drawing.Point(263, 0);
            this.lc_labelControlHoehenversatzUnit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlHoehenversatzUnit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlHoehenversatzUnit.Name = "lc_labelControlHoehenversatzUnit";
            this.lc_labelControlHoehenversatzUnit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlHoehenversatzUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlHoehenversatzUnit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlHoehenversatzUnit.TextVisible = false;
            // 
            // lc_textEditBreiteAB
            // 
            this.lc_textEditBreiteAB.Control = this.textEditBreiteAB;
            this.lc_textEditBreiteAB.CustomizationFormText = "Breite AB:";
            this.lc_textEditBreiteAB.Location = new System.Drawing.Point(0, 24);
            this.lc_textEditBreiteAB.Name = "lc_textEditBreiteAB";
            this.lc_textEditBreiteAB.Size = new System.Drawing.Size(263, 24);
            this.lc_textEditBreiteAB.Text = "Breite AB:";
            this.lc_textEditBreiteAB.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lc_labelControlBreiteABUnit
            // 
            this.lc_labelControlBreiteABUnit.Control = this.labelControlBreiteABUnit;
            this.lc_labelControlBreiteABUnit.CustomizationFormText = "m";
            this.lc_labelControlBreiteABUnit.Location = new System.Drawing.Point(263, 24);
            this.lc_labelControlBreiteABUnit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlBreiteABUnit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlBreiteABUnit.Name = "lc_labelControlBreiteABUnit";
            this.lc_labelControlBreiteABUnit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlBreiteABUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlBreiteABUnit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlBreiteABUnit.TextVisible = false;
            // 
            // lc_textEditStandardneigung
            // 
            this.lc_textEditStandardneigung.Control = this.textEditStandardneigung;
            this.lc_textEditStandardneigung.CustomizationFormText = "Neigung Baugrube:";
            this.lc_textEditStandardneigung.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditStandardneigung.Name = "lc_textEditStandardneigung";
            this.lc_textEditStandardneigung.Size = new System.Drawing.Size(229, 24);
            this.lc_textEditStandardneigung.Text = "Neigung Baugrube:";
            this.lc_textEditStandardneigung.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lc_comboBoxEditStandardneigungUnit
            // 
            this.lc_comboBoxEditStandardneigungUnit.Control = this.comboBoxEditStandardneigungUnit;
            this.lc_comboBoxEditStandardneigungUnit.CustomizationFormText = "lc_comboBoxEditStandardneigungUnit";
            this.lc_comboBoxEditStandardneigungUnit.Location = new System.Drawing.Point(229, 48);
            this.lc_comboBoxEditStandardneigungUnit.Name = "lc_comboBoxEditStandardneigungUnit";
            this.lc_comboBoxEditStandardneigungUnit.Size = new System.Drawing.Size(54, 24);
            this.lc_comboBoxEditStandardneigungUnit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditStandardneigungUnit.TextVisible = false;
            // 
            // xctrlBaugrubeAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlBaugrubeAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlBaugrubeAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStandardneigungUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStandardneigung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreiteAB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHoehenversatz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeigungAuftragUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeigungAuftrag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZielhorizont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditZielhorizont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeigungAuftrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNeigungAuftragUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHoehenversatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlHoehenversatzUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreiteAB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlBreiteABUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStandardneigung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditStandardneigungUnit)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
