/*
 * A DevExpress WinForms control that collects a position number, unit, short text and colour, and
 * adds them as a new PositionStufe to the shared Leistungsverzeichnis. On load it can reload the
 * serialization container, fills the unit list from the Einheit enum and proposes the next free
 * position number. Clicking OK first runs isCurrentPosOK to format or correct the number, then
 * checkValues to validate the fields. On success it adds the position, saves, resets the form with
 * the next number and fires _PositionCreatedEvent. After one failed validation, checkValue turns
 * on live revalidation for later text changes.
 */
using sytaTec;
using dalbetia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Einheiten = solvino.Einheiten;
using garvotor_Imagemanagement;

namespace pelveNo
{
    public class XctrlPosAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        public string _FilePath = String.Empty;
        /// <summary>
        /// Set to true after each successful add; nothing in this control reads it.
        /// </summary>
        public bool _IsClose = false;
        /// <summary>
        /// Set by the first failed validation and never reset here, so from then on every
        /// TextChanged on the three text editors reruns checkValues.
        /// </summary>
        bool checkValue;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ColorEdit colorEditFarbe;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Einheit;
        private DevExpress.XtraEditors.TextEdit tb_Kurztext;
        private DevExpress.XtraEditors.TextEdit tb_PosNr;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_PosNr_tb;
        private DevExpress.XtraLayout.LayoutControlItem lc_Kurztext_tb;
        private DevExpress.XtraLayout.LayoutControlItem lc_Einheit_cb;
        private DevExpress.XtraLayout.LayoutControlItem lc_Farbe_colorEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Shows an error icon and message beside each editor that fails checkValues.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderPosAnlegen;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        public XctrlPosAnlegen(string filepath)
        {
            InitializeComponent();
            setIcons();
            _FilePath = filepath;
        }

        /// <summary>
        /// Skips setIcons, so the OK button has no image, and leaves the path null so Load does not
        /// reload the container.
        /// </summary>
        public XctrlPosAnlegen()
        {
            InitializeComponent();
            _FilePath = null;
        }

        /// <summary>
        /// Static, so it is registered once per type rather than per instance. It is fired after
        /// every created position.
        /// </summary>
        public static NotificationResource _PositionCreatedEvent = NotificationManager._Instance.RegisterResource(GAEBEditorTypes.M_XctrlPosAnlegen001);

        private void setIcons()
        {
            but_OK.ImageOptions.Image = Management._Instance.GetImage("symbol_ok_16x16_"

                                                                      , true, 24, 24);
        }

        /// <summary>
        /// The reload must come before reading PositionsStufen and computing the next number,
        /// because both read the singleton's current content.
        /// </summary>
        private void XctrlPosAnlegen_Load(object sender, EventArgs e)
        {
            if (_FilePath != null)
            {
                if (System.IO.File.Exists(_FilePath)) { sytaTec.SerializationContainer._Instance.Laden(); }
            }

            // With no positions yet, the numbering mask is replaced by a fixed default before the
            // first number is proposed.
            if (Leistungsverzeichnis.Instance.PositionsStufen.Count == 0)
            {
                Leistungsverzeichnis.Instance.OZMask.Mask = GAEBEditorTypes.M_XctrlPosAnlegen002;
            }
            setDataSource();
            tb_PosNr.EditValue = Leistungsverzeichnis.Instance.GetNextPositionNr(Leistungsverzeichnis.Instance.StepWidth, Leistungsverzeichnis.Instance.OZMask);
            bool x = cb_Einheit.Focus();
        }

        private void setDataSource()
        {
            cb_Einheit.Properties.Items.Clear();
            // The items are the enum values themselves, so cb_Einheit.Text is the enum member's
            // name, and that name is what AddEinheit receives.
            cb_Einheit.Properties.Items.AddRange(Enum.GetValues(typeof(Einheiten.Einheit)));
        }

        /// <summary>
        /// Clears old errors, then checks every field without stopping at the first failure, so all
        /// error icons show at once. The duplicate check runs only when a number was entered.
        /// </summary>
        private bool checkValues()
        {
            bool value = true;
            dxErrorProviderPosAnlegen.ClearErrors();

            if (String.IsNullOrEmpty(tb_PosNr.Text))
            {
                dxErrorProviderPosAnlegen.SetError(tb_PosNr, GAEBEditorTypes.M_XctrlPosAnlegen003);
                value = false;
            }
            else
            {
                if (Leistungsverzeichnis.Instance.ContainsStufe(tb_PosNr.Text))
                {
                    dxErrorProviderPosAnlegen.SetError(tb_PosNr, GAEBEditorTypes.M_XctrlPosAnlegen004);
                    value = false;
                }
            }
            if (String.IsNullOrEmpty(cb_Einheit.Text))
            {
                dxErrorProviderPosAnlegen.SetError(cb_Einheit, GAEBEditorTypes.M_XctrlPosAnlegen005);
                value = false;
            }

            Color currentColor = colorEditFarbe.Color;

            if (String.IsNullOrEmpty(tb_Kurztext.Text))
            {
                dxErrorProviderPosAnlegen.SetError(tb_Kurztext, GAEBEditorTypes.M_XctrlPosAnlegen006);
                value = false;
            }
            return value;
        }

        private void clearControls()
        {
            dxErrorProviderPosAnlegen.ClearErrors();
            tb_PosNr.Text = String.Empty;
            // Resets the unit to m, but but_OK_Click then overrides it with the unit just used.
            cb_Einheit.SelectedItem = Einheiten.Einheit.m;
            colorEditFarbe.Color = PositionStufe.DefaultColor;
            tb_Kurztext.Text = String.Empty;
        }

        /// <summary>
        /// A blank or whitespace-only number returns false with no message and no error icon, so OK
        /// does nothing. If formatting fails, Yes lists the entries from posList and accepts
        /// correctedPosNr; No refocuses the number field and aborts.
        /// </summary>
        private bool isCurrentPosOK()
        {
            bool value = false;
            string correctedPosNr = "";
            string msg = "";
            List<string> posList = new List<string>();

            if (tb_PosNr.Text.Trim() != "")
            {
                if (!Leistungsverzeichnis.TryFormatPositionNr(tb_PosNr.Text, Leistungsverzeichnis.Instance.OZMask, out correctedPosNr, out posList))
                {
                    if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(GAEBEditorTypes.M_XctrlPosAnlegen007, GAEBEditorTypes.M_XctrlPosAnlegen008, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question))
                    {

                        foreach (string item in posList)
                        {
                            msg += Environment.NewLine + item + GAEBEditorTypes.M_XctrlPosAnlegen009;
                        }

                        MessageBox.Show(GAEBEditorTypes.M_XctrlPosAnlegen010 + msg, GAEBEditorTypes.M_XctrlPosAnlegen011,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        bool x = tb_PosNr.Focus();
                        return false;
                    }
                }
                // Writing back the corrected number raises TextChanged, which revalidates once
                // checkValue is set.
                tb_PosNr.Text = correctedPosNr;
                value = true;
            }
            return value;
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            if (isCurrentPosOK())
            {
                if (checkValues())
                {
                    // Looks up the unit assignment by the enum name shown in the combo box.
                    Einheiten.Einheit_Zuweisung einheitZuweisung = Leistungsverzeichnis.Instance.EinheitenZuweisung.AddEinheit(cb_Einheit.Text);
                    PositionStufe Stufe = new PositionStufe();
                    Stufe.ValueOZ = tb_PosNr.Text;
                    Stufe.Einheit = einheitZuweisung;
                    Stufe.Kurztext = tb_Kurztext.Text;
                    Stufe.Color = colorEditFarbe.Color;

                    List<string> CreatedPosNr = Leistungsverzeichnis.Instance.AddPosition(Stufe);
                    // Saves the whole container after every single add.
                    sytaTec.SerializationContainer._Instance.Speichern();
                    clearControls();
                    tb_PosNr.EditValue = Leistungsverzeichnis.Instance.GetNextPositionNr(Leistungsverzeichnis.Instance.StepWidth, Leistungsverzeichnis.Instance.OZMask);
                    // Keeps the unit of the position just created, so a run of positions with the
                    // same unit needs no reselection.
                    cb_Einheit.SelectedItem = Stufe.Einheit._GARVOTOR_Einheit;
                    bool x = tb_Kurztext.Focus();
                    _IsClose = true;
                    _PositionCreatedEvent.FireResourceChangedEvent();
                }
                else
                {
                    checkValue = true;
                }
            }
        }

        /// <summary>
        /// Pressing Enter in an editor sends the key sequence stored in M_XctrlPosAnlegen012
        /// instead of letting the editor handle it.
        /// </summary>
        private void getNextControlWhenEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.Send(GAEBEditorTypes.M_XctrlPosAnlegen012);
            }
        }

        private void but_OK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                but_OK_Click(sender, e);
            }
        }

        private void controlValues_TextChanged(object sender, EventArgs e)
        {
            if (checkValue)
            {
                checkValues();
            }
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
        /// Builds the layout: the number row, then unit and colour side by side, the short text, a
        /// spacer and the OK button. It wires Load and Click, TextChanged on the three text
        /// editors, and the Enter handler on all four editors.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.colorEditFarbe = new DevExpress.XtraEditors.ColorEdit();
            this.cb_Einheit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tb_Kurztext = new DevExpress.XtraEditors.TextEdit();
            this.tb_PosNr = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_PosNr_tb = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Kurztext_tb = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Einheit_cb = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Farbe_colorEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProviderPosAnlegen = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Einheit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Kurztext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_PosNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PosNr_tb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Kurztext_tb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Einheit_cb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Farbe_colorEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderPosAnlegen)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Controls.Add(this.colorEditFarbe);
            this.layoutControl1.Controls.Add(this.cb_Einheit);
            this.layoutControl1.Controls.Add(this.tb_Kurztext);
            this.layoutControl1.Controls.Add(this.tb_PosNr);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(318, 131);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(12, 97);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(294, 22);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 8;
            this.but_OK.Text = "OK";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // colorEditFarbe
            // 
            this.colorEditFarbe.EditValue = System.Drawing.Color.Empty;
            this.colorEditFarbe.Location = new System.Drawing.Point(214, 36);
            this.colorEditFarbe.Name = "colorEditFarbe";
            this.colorEditFarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditFarbe.Size = new System.Drawing.Size(92, 20);
            this.colorEditFarbe.StyleController = this.layoutControl1;
            this.colorEditFarbe.TabIndex = 7;
            this.colorEditFarbe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.getNextControlWhenEnter);
            // 
            // cb_Einheit
            // 
            this.cb_Einheit.Location = new System.Drawing.Point(60, 36);
            this.cb_Einheit.Name = "cb_Einheit";
            this.cb_Einheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Einheit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_Einheit.Size = new System.Drawing.Size(102, 20);
            this.cb_Einheit.StyleController = this.layoutControl1;
            this.cb_Einheit.TabIndex = 6;
            this.cb_Einheit.TextChanged += new System.EventHandler(this.controlValues_TextChanged);
            this.cb_Einheit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.getNextControlWhenEnter);
            // 
            // tb_Kurztext
            // 
            this.tb_Kurztext.Location = new System.Drawing.Point(60, 60);
            this.tb_Kurztext.Name = "tb_Kurztext";
            this.tb_Kurztext.Size = new System.Drawing.Size(246, 20);
            this.tb_Kurztext.StyleController = this.layoutControl1;
            this.tb_Kurztext.TabIndex = 5;
            this.tb_Kurztext.TextChanged += new System.EventHandler(this.controlValues_TextChanged);
            this.tb_Kurztext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.getNextControlWhenEnter);
            // 
            // tb_PosNr
            // 
            this.tb_PosNr.Location = new System.Drawing.Point(60, 12);
            this.tb_PosNr.Name = "tb_PosNr";
            this.tb_PosNr.Size = new System.Drawing.Size(246, 20);
            this.tb_PosNr.StyleController = this.layoutControl1;
            this.tb_PosNr.TabIndex = 4;
            this.tb_PosNr.TextChanged += new System.EventHandler(this.controlValues_TextChanged);
            this.tb_PosNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.getNextControlWhenEnter);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_PosNr_tb,
            this.lc_Kurztext_tb,
            this.lc_Einheit_cb,
            this.lc_Farbe_colorEdit,
            this.emptySpaceItem1,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(318, 131);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_PosNr_tb
            // 
            this.lc_PosNr_tb.Control = this.tb_PosNr;
            this.lc_PosNr_tb.CustomizationFormText = "Pos.-Nr.:";
            this.lc_PosNr_tb.Location = new System.Drawing.Point(0, 0);
            this.lc_PosNr_tb.Name = "lc_PosNr_tb";
            this.lc_PosNr_tb.Size = new System.Drawing.Size(298, 24);
            this.lc_PosNr_tb.Text = "Pos.-Nr.:";
            this.lc_PosNr_tb.TextSize = new System.Drawing.Size(45, 13);
            // 
            // lc_Kurztext_tb
            // 
            this.lc_Kurztext_tb.Control = this.tb_Kurztext;
            this.lc_Kurztext_tb.CustomizationFormText = "Kurztext:";
            this.lc_Kurztext_tb.Location = new System.Drawing.Point(0, 48);
            this.lc_Kurztext_tb.Name = "lc_Kurztext_tb";
            this.lc_Kurztext_tb.Size = new System.Drawing.Size(298, 24);
            this.lc_Kurztext_tb.Text = "Kurztext:";
            this.lc_Kurztext_tb.TextSize = new System.Drawing.Size(45, 13);
            // 
            // lc_Einheit_cb
            // 
            this.lc_Einheit_cb.Control = this.cb_Einheit;
            this.lc_Einheit_cb.CustomizationFormText = "Einheit:";
            this.lc_Einheit_cb.Location = new System.Drawing.Point(0, 24);
            this.lc_Einheit_cb.Name = "lc_Einheit_cb";
            this.lc_Einheit_cb.Size = new System.Drawing.Size(154, 24);
            this.lc_Einheit_cb.Text = "Einheit:";
            this.lc_Einheit_cb.TextSize = new System.Drawing.Size(45, 13);
            // 
            // lc_Farbe_colorEdit
            // 
            this.lc_Farbe_colorEdit.Control = this.colorEditFarbe;
            this.lc_Farbe_colorEdit.CustomizationFormText = "Farbe:";
            this.lc_Farbe_colorEdit.Location = new System.Drawing.Point(154, 24);
            this.lc_Farbe_colorEdit.Name = "lc_Farbe_colorEdit";
            this.lc_Farbe_colorEdit.Size = new System.Drawing.Size(144, 24);
            this.lc_Farbe_colorEdit.Text = "Farbe:";
            this.lc_Farbe_colorEdit.TextSize = new System.Drawing.Size(45, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(298, 13);
            this.emptySpaceItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_OK;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 85);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(298, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // dxErrorProviderPosAnlegen
            // 
            this.dxErrorProviderPosAnlegen.ContainerControl = this;
            // 
            // XctrlPosAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.MinimumSize = new System.Drawing.Size(315, 130);
            this.Name = "XctrlPosAnlegen";
            this.Size = new System.Drawing.Size(318, 131);
            this.Load += new System.EventHandler(this.XctrlPosAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Einheit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Kurztext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_PosNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PosNr_tb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Kurztext_tb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Einheit_cb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Farbe_colorEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderPosAnlegen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
