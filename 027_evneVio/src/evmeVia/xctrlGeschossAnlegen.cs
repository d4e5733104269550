/*
 * A user control for creating a Geschoss in the current building. On load it seeds the height,
 * then setValues asks Fachkonzept for the next Ebene and number, proposes an OK-Bodenplatte value,
 * fills the type combo box with the allowed Ebene values and loads the Wand and Decke layer lists.
 * Changing the type, or changing the height in some cases, recomputes the proposed OK-Bodenplatte.
 * The Anlegen button validates the inputs, calls createGeschoss and runs setValues again. The
 * fields ebene and number hold the last result of getNextFloor, and isSettingDS mutes the combo
 * handler while the list is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using evneVio;
using Ebene = evneVio.HB_Geschoss.Ebene;
using solsaBex;


namespace evmeVia
{
    public class xctrlGeschossAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        #region constructor
        public xctrlGeschossAnlegen()
        {
            InitializeComponent();
            // This runs after InitializeComponent because simpleButtonOK only exists once the
            // designer code has created it.
            setIcons();
        }

        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("icon_general_approve_24x24.png", true, 24, 24);
        }

        #endregion


        #region element methods

        private void xctrlGeschossAnlegen_Load(object sender, EventArgs e)
        {
            // The default height comes from a fresh HB_Geschoss. setValues parses this text with
            // double.Parse, so it must be a number in the current culture; ToString and Parse both
            // use that culture.
            textEditHoehe.Text = new HB_Geschoss()._Geschosshoehe.ToString();
            setValues();
        }

        private void setValues()
        {
            // getNextFloor returns the proposed Ebene and writes its running number into the
            // number field through the out parameter.
            ebene = Fachkonzept._Instance.getNextFloor(out number);
            textEditOKBodenplatte.Text = Fachkonzept._Instance.getNextOKBodenplatte(ebene, double.Parse(textEditHoehe.Text)).ToString();
            // The list is filled before the proposed ebene is selected. isSettingDS is false again
            // by then, so a selection change is handled by comboBoxEditTyp_SelectedIndexChanged.
            fillComboBox();
            comboBoxEditTyp.SelectedItem = ebene;

            // Both editors get a numeric mask with two decimals. setValues runs again after each
            // create, so these settings are reapplied each time.
            textEditOKBodenplatte.Properties.Mask.MaskType = MaskType.Numeric;
            textEditOKBodenplatte.Properties.Mask.EditMask = "f2";
            textEditOKBodenplatte.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditHoehe.Properties.Mask.MaskType = MaskType.Numeric;
            textEditHoehe.Properties.Mask.EditMask = "f2";
            textEditHoehe.Properties.Mask.UseMaskAsDisplayFormat = true;

            // The OK handler reads its selections from these two lists.
            xctrlLayerSelectionWand.loadLayerData(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Wand);
            xctrlLayerSelectionDecke.loadLayerData(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Decke);
        }

        /// <summary>
        /// Rebuilds the type list from the current building. EG is offered only while no EG exists.
        /// OG is offered if an EG exists or if neither EG nor UG exists. UG is offered if an EG
        /// exists or if neither EG nor OG exists. For example, with only a UG present the list
        /// shows UG and EG but not OG. Ebene values other than these three are never added.
        /// </summary>
        private void fillComboBox()
        {
            // The guard keeps Clear and Add from triggering a getNextFloor call in the selection
            // handler.
            this.isSettingDS = true;
            comboBoxEditTyp.Properties.Items.Clear();

            foreach (Ebene item in (Ebene[])Enum.GetValues(typeof(Ebene)))
            {
                if (item == Ebene.OG)
                {
                    if ((!Fachkonzept._Instance._HBData._ActGebaeude.Exist(Ebene.EG) && !Fachkonzept._Instance._HBData._ActGebaeude.Exist(Ebene.UG)) || (Fachkonzept._Instance._HBData._ActGebaeude.Exist(Ebene.EG)))
                    {
                        comboBoxEditTyp.Properties.Items.Add(item);
                    }
                }
                else if (item == Ebene.UG)
                {
                    if ((!Fachkonzept._Instance._HBData._ActGebaeude.Exist(Ebene.EG) && !Fachkonzept._Instance._HBData._ActGebaeude.Exist(Ebene.OG)) || (Fachkonzept._Instance._HBData._ActGebaeude.Exist(Ebene.EG)))
                    {
                        int addIndex = comboBoxEditTyp.Properties.Items.Add(item);
                    }
                }
                else if (item == Ebene.EG)
                {
                    if (!Fachkonzept._Instance._HBData._ActGebaeude.Exist(Ebene.EG))
                    {
                        int addIndex = comboBoxEditTyp.Properties.Items.Add(item);
                    }
                }
            }
            this.isSettingDS = false;
        }

        #endregion

        #region events

        /// <summary>
        /// A selection made by the user asks for the next floor of the chosen Ebene, which updates
        /// ebene and number. If the height text does not parse, OK-Bodenplatte keeps its old text.
        /// </summary>
        private void comboBoxEditTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isSettingDS == false)
            {
                ComboBoxEdit cbe = ((ComboBoxEdit)sender);
                ebene = Fachkonzept._Instance.getNextFloor(out number, (Ebene)cbe.SelectedItem);
                double hoehe;
                if (double.TryParse(textEditHoehe.Text, out hoehe))
                    textEditOKBodenplatte.Text = Fachkonzept._Instance.getNextOKBodenplatte(ebene, hoehe).ToString();
            }
        }

        /// <summary>
        /// The proposal is refreshed only when ebene is UG, or when it is EG and the building has
        /// an OG but no UG. This handler also fires when the Load handler writes the height, while
        /// ebene still has its initial value EG.
        /// </summary>
        private void textEditHoehe_EditValueChanged(object sender, EventArgs e)
        {
            bool update = false;
            if (ebene == Ebene.UG)
            {
                update = true;
            }
            else if (ebene == Ebene.EG)
            {
                if (!Fachkonzept._Instance._HBData._ActGebaeude.Exist(Ebene.UG))
                {
                    if (Fachkonzept._Instance._HBData._ActGebaeude.Exist(Ebene.OG))
                    {
                        update = true;
                    }
                }
            }

            double hoehe;
            if (update && double.TryParse(textEditHoehe.Text, out hoehe))
            {
                textEditOKBodenplatte.Text = Fachkonzept._Instance.getNextOKBodenplatte(ebene, hoehe).ToString();
            }
        }

        /// <summary>
        /// All three checks always run, so every error is shown at once. If both layers are
        /// missing, the Decke tab ends up selected because it is checked second.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            garvotor_interface_oberbauten3D_oberbau wand = xctrlLayerSelectionWand.GetSelectedLayerDef();
            garvotor_interface_oberbauten3D_oberbau decke = xctrlLayerSelectionDecke.GetSelectedLayerDef();

            bool success = true;

            if (wand == null)
            {
                xctrlLayerSelectionWand.setError();
                xtraTabControlLayerDef.SelectedTabPage = xtraTabPageWand;
                success = false;
            }
            else
            {
                xctrlLayerSelectionWand.removeError();
            }

            if (decke == null)
            {
                xctrlLayerSelectionDecke.setError();
                xtraTabControlLayerDef.SelectedTabPage = xtraTabPageDecke;
                success = false;
            }
            else
            {
                xctrlLayerSelectionDecke.removeError();
            }

            double hoehe = 0;
            // A height that is not a number, or zero or below, is flagged here.
            if (!double.TryParse(textEditHoehe.Text, out hoehe) || hoehe <= 0)
            {
                // The error text stays until a later click finds a valid height and clears it.
                textEditHoehe.ErrorText = "Höhe größer 0!";
                textEditHoehe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                success = false;
            }
            else
            {
                textEditHoehe.ErrorText = "";
            }

            
            if (success)
            {
                // getNextFloor is queried again with the currently selected Ebene, so the number
                // passed to createGeschoss reflects the building state at the moment of the click.
                ebene = Fachkonzept._Instance.getNextFloor(out number, (Ebene)comboBoxEditTyp.SelectedItem);
                // OK-Bodenplatte is not validated above. Its text is parsed directly with
                // double.Parse. The name is passed exactly as typed.
                Fachkonzept._Instance.createGeschoss(textEditName.Text, double.Parse(textEditOKBodenplatte.Text), double.Parse(textEditHoehe.Text),
                                                 wand.ID, decke.ID, ebene, number);

                // Running setValues again refreshes the combo and the proposals for the changed
                // building. For example, after an EG is created, EG drops out of the list.
                setValues();
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base control
        /// is disposed.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControlLayerDef = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageWand = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlLayerSelectionWand = new evmeVia.xctrlLayerSelection();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_xctrlLayerSelectionWand = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageDecke = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlLayerSelectionDecke = new evmeVia.xctrlLayerSelection();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_xctrlLayerSelectionDecke = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditHoehe = new DevExpress.XtraEditors.TextEdit();
            this.textEditOKBodenplatte = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditTyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditOKBodenplatte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_xtraTabControlLayerDef = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLayerDef)).BeginInit();
            this.xtraTabControlLayerDef.SuspendLayout();
            this.xtraTabPageWand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelectionWand)).BeginInit();
            this.xtraTabPageDecke.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelectionDecke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOKBodenplatte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditOKBodenplatte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xtraTabControlLayerDef)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.xtraTabControlLayerDef);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.textEditHoehe);
            this.layoutControl1.Controls.Add(this.textEditOKBodenplatte);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditTyp);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xtraTabControlLayerDef
            // 
            this.xtraTabControlLayerDef.Location = new System.Drawing.Point(24, 141);
            this.xtraTabControlLayerDef.Name = "xtraTabControlLayerDef";
            this.xtraTabControlLayerDef.SelectedTabPage = this.xtraTabPageWand;
            this.xtraTabControlLayerDef.Size = new System.Drawing.Size(279, 317);
            this.xtraTabControlLayerDef.TabIndex = 11;
            this.xtraTabControlLayerDef.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWand,
            this.xtraTabPageDecke});
            // 
            // xtraTabPageWand
            // 
            this.xtraTabPageWand.Controls.Add(this.layoutControl2);
            this.xtraTabPageWand.Name = "xtraTabPageWand";
            this.xtraTabPageWand.Size = new System.Drawing.Size(277, 292);
            this.xtraTabPageWand.Text = "Wände";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.xctrlLayerSelectionWand);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup3;
            this.layoutControl2.Size = new System.Drawing.Size(277, 292);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // xctrlLayerSelectionWand
            // 
            this.xctrlLayerSelectionWand.Location = new System.Drawing.Point(2, 2);
            this.xctrlLayerSelectionWand.Name = "xctrlLayerSelectionWand";
            this.xctrlLayerSelectionWand.Size = new System.Drawing.Size(273, 288);
            this.xctrlLayerSelectionWand.TabIndex = 4;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Root";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_xctrlLayerSelectionWand});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(277, 292);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lc_xctrlLayerSelectionWand
            // 
            this.lc_xctrlLayerSelectionWand.Control = this.xctrlLayerSelectionWand;
            this.lc_xctrlLayerSelectionWand.CustomizationFormText = "lc_xctrlLayerSelectionWand";
            this.lc_xctrlLayerSelectionWand.Location = new System.Drawing.Point(0, 0);
            this.lc_xctrlLayerSelectionWand.Name = "lc_xctrlLayerSelectionWand";
            this.lc_xctrlLayerSelectionWand.Size = new System.Drawing.Size(277, 292);
            this.lc_xctrlLayerSelectionWand.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlLayerSelectionWand.TextVisible = false;
            // 
            // xtraTabPageDecke
            // 
            this.xtraTabPageDecke.Controls.Add(this.layoutControl3);
            this.xtraTabPageDecke.Name = "xtraTabPageDecke";
            this.xtraTabPageDecke.Size = new System.Drawing.Size(277, 292);
            this.xtraTabPageDecke.Text = "Decken";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.xctrlLayerSelectionDecke);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup4;
            this.layoutControl3.Size = new System.Drawing.Size(277, 292);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // xctrlLayerSelectionDecke
            // 
            this.xctrlLayerSelectionDecke.Location = new System.Drawing.Point(2, 2);
            this.xctrlLayerSelectionDecke.Name = "xctrlLayerSelectionDecke";
            this.xctrlLayerSelectionDecke.Size = new System.Drawing.Size(273, 288);
            this.xctrlLayerSelectionDecke.TabIndex = 4;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Root";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_xctrlLayerSelectionDecke});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(277, 292);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // lc_xctrlLayerSelectionDecke
            // 
            this.lc_xctrlLayerSelectionDecke.Control = this.xctrlLayerSelectionDecke;
            this.lc_xctrlLayerSelectionDecke.CustomizationFormText = "lc_xctrlLayerSelectionDecke";
            this.lc_xctrlLayerSelectionDecke.Location = new System.Drawing.Point(0, 0);
            this.lc_xctrlLayerSelectionDecke.Name = "lc_xctrlLayerSelectionDecke";
            this.lc_xctrlLayerSelectionDecke.Size = new System.Drawing.Size(277, 292);
            this.lc_xctrlLayerSelectionDecke.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlLayerSelectionDecke.TextVisible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(299, 84);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(16, 20);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "m";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(299, 60);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(16, 20);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "m";
            // 
            // textEditHoehe
            // 
            this.textEditHoehe.EditValue = "2.75";
            this.textEditHoehe.Location = new System.Drawing.Point(94, 84);
            this.textEditHoehe.Name = "textEditHoehe";
            this.textEditHoehe.Size = new System.Drawing.Size(201, 20);
            this.textEditHoehe.StyleController = this.layoutControl1;
            this.textEditHoehe.TabIndex = 8;
            this.textEditHoehe.EditValueChanged += new System.EventHandler(this.textEditHoehe_EditValueChanged);
            // 
            // textEditOKBodenplatte
            // 
            this.textEditOKBodenplatte.EditValue = "2.75";
            this.textEditOKBodenplatte.Location = new System.Drawing.Point(94, 60);
            this.textEditOKBodenplatte.Name = "textEditOKBodenplatte";
            this.textEditOKBodenplatte.Size = new System.Drawing.Size(201, 20);
            this.textEditOKBodenplatte.StyleController = this.layoutControl1;
            this.textEditOKBodenplatte.TabIndex = 7;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 474);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 6;
            this.simpleButtonOK.Text = "Anlegen";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // comboBoxEditTyp
            // 
            this.comboBoxEditTyp.Location = new System.Drawing.Point(94, 36);
            this.comboBoxEditTyp.Name = "comboBoxEditTyp";
            this.comboBoxEditTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditTyp.Size = new System.Drawing.Size(221, 20);
            this.comboBoxEditTyp.StyleController = this.layoutControl1;
            this.comboBoxEditTyp.TabIndex = 5;
            this.comboBoxEditTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTyp_SelectedIndexChanged);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(94, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(221, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_comboBoxEditTyp,
            this.lc_simpleButtonOK,
            this.lc_textEditOKBodenplatte,
            this.lc_textEditHoehe,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Bezeichnung";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditName.Text = "Bezeichnung";
            this.lc_textEditName.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lc_comboBoxEditTyp
            // 
            this.lc_comboBoxEditTyp.Control = this.comboBoxEditTyp;
            this.lc_comboBoxEditTyp.CustomizationFormText = "Typ";
            this.lc_comboBoxEditTyp.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditTyp.Name = "lc_comboBoxEditTyp";
            this.lc_comboBoxEditTyp.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditTyp.Text = "Typ";
            this.lc_comboBoxEditTyp.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 462);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_textEditOKBodenplatte
            // 
            this.lc_textEditOKBodenplatte.Control = this.textEditOKBodenplatte;
            this.lc_textEditOKBodenplatte.CustomizationFormText = "OK-Bodenplatte";
            this.lc_textEditOKBodenplatte.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditOKBodenplatte.Name = "lc_textEditOKBodenplatte";
            this.lc_textEditOKBodenplatte.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditOKBodenplatte.Text = "OK-Bodenplatte";
            this.lc_textEditOKBodenplatte.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lc_textEditHoehe
            // 
            this.lc_textEditHoehe.Control = this.textEditHoehe;
            this.lc_textEditHoehe.CustomizationFormText = "Höhe";
            this.lc_textEditHoehe.Location = new System.Drawing.Point(0, 72);
            this.lc_textEditHoehe.Name = "lc_textEditHoehe";
            this.lc_textEditHoehe.OptionsToolTip.ToolTip = "lc_textEdHoch";
            this.lc_textEditHoehe.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditHoehe.Text = "Höhe";
            this.lc_textEditHoehe.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(287, 48);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(12, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(20, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl2;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(287, 72);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(12, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(20, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 488);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 84);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Layer";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_xtraTabControlLayerDef});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 96);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(307, 366);
            this.layoutControlGroup2.Text = "Layer";
            // 
            // lc_xtraTabControlLayerDef
            // 
            this.lc_xtraTabControlLayerDef.Control = this.xtraTabControlLayerDef;
            this.lc_xtraTabControlLayerDef.CustomizationFormText = "layoutControlItem3";
            this.lc_xtraTabControlLayerDef.Location = new System.Drawing.Point(0, 0);
            this.lc_xtraTabControlLayerDef.Name = "lc_xtraTabControlLayerDef";
            this.lc_xtraTabControlLayerDef.Size = new System.Drawing.Size(283, 321);
            this.lc_xtraTabControlLayerDef.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xtraTabControlLayerDef.TextVisible = false;
            // 
            // xctrlGeschossAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlGeschossAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlGeschossAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLayerDef)).EndInit();
            this.xtraTabControlLayerDef.ResumeLayout(false);
            this.xtraTabPageWand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelectionWand)).EndInit();
            this.xtraTabPageDecke.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelectionDecke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOKBodenplatte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditOKBodenplatte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xtraTabControlLayerDef)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region members
        /// <summary>
        /// This field starts as EG, which is the value textEditHoehe_EditValueChanged sees if it
        /// fires before setValues has run.
        /// </summary>
        private Ebene ebene = Ebene.EG;
        /// <summary>
        /// This is the running number from the last getNextFloor call, passed on to createGeschoss.
        /// </summary>
        private int number = 0;
        /// <summary>
        /// While this is true, comboBoxEditTyp_SelectedIndexChanged does nothing. Only fillComboBox
        /// sets it.
        /// </summary>
        private bool isSettingDS =false;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTyp;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditHoehe;
        private DevExpress.XtraEditors.TextEdit textEditOKBodenplatte;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditOKBodenplatte;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditHoehe;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlLayerDef;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWand;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDecke;
        private DevExpress.XtraLayout.LayoutControlItem lc_xtraTabControlLayerDef;
        private xctrlLayerSelection xctrlLayerSelectionWand;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelectionWand;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private xctrlLayerSelection xctrlLayerSelectionDecke;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelectionDecke;

        #endregion
    }
}
