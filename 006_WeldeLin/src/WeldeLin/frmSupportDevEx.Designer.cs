using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace WeldeLin
{
    partial class frmSupportDevEx
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            listBoxSupport = new DevExpress.XtraEditors.ListBoxControl();
            propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            propertyGridSupport = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            checkEditDuty = new DevExpress.XtraEditors.CheckEdit();
            checkEditNorm = new DevExpress.XtraEditors.CheckEdit();
            checkEditFree = new DevExpress.XtraEditors.CheckEdit();
            buttonPickStat = new DevExpress.XtraEditors.SimpleButton();
            buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            buttonDel = new DevExpress.XtraEditors.SimpleButton();
            textBoxThickness = new DevExpress.XtraEditors.TextEdit();
            textBoxFrom = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)listBoxSupport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)propertyGridSupport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDuty.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNorm.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFree.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBoxThickness.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBoxFrom.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(simpleButtonClose);
            layoutControl1.Controls.Add(labelControlInfo);
            layoutControl1.Controls.Add(listBoxSupport);
            layoutControl1.Controls.Add(propertyDescriptionControl1);
            layoutControl1.Controls.Add(propertyGridSupport);
            layoutControl1.Controls.Add(checkEditDuty);
            layoutControl1.Controls.Add(checkEditNorm);
            layoutControl1.Controls.Add(checkEditFree);
            layoutControl1.Controls.Add(buttonPickStat);
            layoutControl1.Controls.Add(buttonAdd);
            layoutControl1.Controls.Add(buttonDel);
            layoutControl1.Controls.Add(textBoxThickness);
            layoutControl1.Controls.Add(textBoxFrom);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(657, 388);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonClose
            // 
            simpleButtonClose.Location = new Point(12, 354);
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Size = new Size(633, 22);
            simpleButtonClose.StyleController = layoutControl1;
            simpleButtonClose.TabIndex = 18;
            simpleButtonClose.Text = "Schliessen";
            simpleButtonClose.Click += simpleButtonClose_Click;
            // 
            // labelControlInfo
            // 
            labelControlInfo.AllowHtmlString = true;
            labelControlInfo.Location = new Point(12, 12);
            labelControlInfo.Name = "labelControlInfo";
            labelControlInfo.Size = new Size(633, 13);
            labelControlInfo.StyleController = layoutControl1;
            labelControlInfo.TabIndex = 17;
            // 
            // listBoxSupport
            // 
            listBoxSupport.Location = new Point(330, 129);
            listBoxSupport.Name = "listBoxSupport";
            listBoxSupport.Size = new Size(315, 211);
            listBoxSupport.StyleController = layoutControl1;
            listBoxSupport.TabIndex = 16;
            listBoxSupport.SelectedIndexChanged += listBoxSupport_SelectedIndexChanged;
            listBoxSupport.Enter += listBoxSupport_Enter;
            // 
            // propertyDescriptionControl1
            // 
            propertyDescriptionControl1.Location = new Point(12, 272);
            propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            propertyDescriptionControl1.PropertyGrid = propertyGridSupport;
            propertyDescriptionControl1.Size = new Size(314, 68);
            propertyDescriptionControl1.StyleController = layoutControl1;
            propertyDescriptionControl1.TabIndex = 15;
            // 
            // propertyGridSupport
            // 
            propertyGridSupport.Cursor = Cursors.Default;
            propertyGridSupport.Location = new Point(12, 129);
            propertyGridSupport.Name = "propertyGridSupport";
            propertyGridSupport.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            propertyGridSupport.Size = new Size(314, 139);
            propertyGridSupport.TabIndex = 14;
            propertyGridSupport.CellValueChanged += propertyGridSupport_CellValueChanged;
            // 
            // checkEditDuty
            // 
            checkEditDuty.Location = new Point(437, 77);
            checkEditDuty.Name = "checkEditDuty";
            checkEditDuty.Properties.Caption = "Stützen im 1.5 Abstand";
            checkEditDuty.Properties.CheckBoxOptions.Style = CheckBoxStyle.RadioGlyph;
            checkEditDuty.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditDuty.Properties.RadioGroupIndex = 0;
            checkEditDuty.Size = new Size(208, 22);
            checkEditDuty.StyleController = layoutControl1;
            checkEditDuty.TabIndex = 12;
            checkEditDuty.TabStop = false;
            checkEditDuty.CheckedChanged += checkEdit_CheckedChanged;
            // 
            // checkEditNorm
            // 
            checkEditNorm.Location = new Point(218, 77);
            checkEditNorm.Name = "checkEditNorm";
            checkEditNorm.Properties.Caption = "Stützen im Regelabstand";
            checkEditNorm.Properties.CheckBoxOptions.Style = CheckBoxStyle.RadioGlyph;
            checkEditNorm.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditNorm.Properties.RadioGroupIndex = 0;
            checkEditNorm.Size = new Size(215, 22);
            checkEditNorm.StyleController = layoutControl1;
            checkEditNorm.TabIndex = 11;
            checkEditNorm.TabStop = false;
            checkEditNorm.CheckedChanged += checkEdit_CheckedChanged;
            // 
            // checkEditFree
            // 
            checkEditFree.EditValue = true;
            checkEditFree.Location = new Point(12, 77);
            checkEditFree.Name = "checkEditFree";
            checkEditFree.Properties.Caption = "Freie Eingabe";
            checkEditFree.Properties.CheckBoxOptions.Style = CheckBoxStyle.RadioGlyph;
            checkEditFree.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditFree.Properties.RadioGroupIndex = 0;
            checkEditFree.Size = new Size(202, 22);
            checkEditFree.StyleController = layoutControl1;
            checkEditFree.TabIndex = 10;
            checkEditFree.CheckedChanged += checkEdit_CheckedChanged;
            // 
            // buttonPickStat
            // 
            buttonPickStat.Location = new Point(625, 29);
            buttonPickStat.Name = "buttonPickStat";
            buttonPickStat.Size = new Size(20, 20);
            buttonPickStat.StyleController = layoutControl1;
            buttonPickStat.TabIndex = 9;
            buttonPickStat.Click += buttonPickStat_Click;
            // 
            // buttonAdd
            // 
            buttonAdd.Location = new Point(12, 103);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(314, 22);
            buttonAdd.StyleController = layoutControl1;
            buttonAdd.TabIndex = 8;
            buttonAdd.Text = "Neue Stütze einfügen";
            buttonAdd.Click += buttonAdd_Click;
            // 
            // buttonDel
            // 
            buttonDel.Location = new Point(330, 103);
            buttonDel.Name = "buttonDel";
            buttonDel.Size = new Size(315, 22);
            buttonDel.StyleController = layoutControl1;
            buttonDel.TabIndex = 7;
            buttonDel.Text = "Stütze Löschen";
            buttonDel.Click += buttonDel_Click;
            // 
            // textBoxThickness
            // 
            textBoxThickness.Location = new Point(62, 53);
            textBoxThickness.Name = "textBoxThickness";
            textBoxThickness.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textBoxThickness.Properties.MaskSettings.Set("MaskManagerSignature", "allowFloat");
            textBoxThickness.Properties.MaskSettings.Set("culture", "iv-IV");
            textBoxThickness.Properties.MaskSettings.Set("unboundCultureType", typeof(double));
            textBoxThickness.Size = new Size(583, 20);
            textBoxThickness.StyleController = layoutControl1;
            textBoxThickness.TabIndex = 6;
            textBoxThickness.EditValueChanged += textBoxThickness_EditValueChanged;
            // 
            // textBoxFrom
            // 
            textBoxFrom.Location = new Point(62, 29);
            textBoxFrom.Name = "textBoxFrom";
            textBoxFrom.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textBoxFrom.Properties.MaskSettings.Set("MaskManagerSignature", "allowFloat");
            textBoxFrom.Properties.MaskSettings.Set("culture", "iv-IV");
            textBoxFrom.Properties.MaskSettings.Set("unboundCultureType", typeof(double));
            textBoxFrom.Size = new Size(559, 20);
            textBoxFrom.StyleController = layoutControl1;
            textBoxFrom.TabIndex = 5;
            textBoxFrom.EditValueChanged += textBoxFrom_EditValueChanged;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, layoutControlItem2, layoutControlItem3, layoutControlItem7, layoutControlItem11, layoutControlItem12, layoutControlItem10, layoutControlItem13, layoutControlItem6, layoutControlItem1, layoutControlItem8, layoutControlItem9, layoutControlItem4, layoutControlItem5 });
            Root.Name = "Root";
            Root.Size = new Size(657, 388);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 332);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(637, 10);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textBoxFrom;
            layoutControlItem2.Location = new Point(0, 17);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(613, 24);
            layoutControlItem2.Text = "Station:";
            layoutControlItem2.TextSize = new Size(38, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textBoxThickness;
            layoutControlItem3.Location = new Point(0, 41);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(637, 24);
            layoutControlItem3.Text = "Dicke:";
            layoutControlItem3.TextSize = new Size(38, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = checkEditFree;
            layoutControlItem7.Location = new Point(0, 65);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(206, 26);
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = propertyGridSupport;
            layoutControlItem11.Location = new Point(0, 117);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new Size(318, 143);
            layoutControlItem11.TextSize = new Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = propertyDescriptionControl1;
            layoutControlItem12.Location = new Point(0, 260);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new Size(318, 72);
            layoutControlItem12.TextSize = new Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = listBoxSupport;
            layoutControlItem10.Location = new Point(318, 117);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(319, 215);
            layoutControlItem10.TextSize = new Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = labelControlInfo;
            layoutControlItem13.Location = new Point(0, 0);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new Size(637, 17);
            layoutControlItem13.TextSize = new Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = buttonPickStat;
            layoutControlItem6.Location = new Point(613, 17);
            layoutControlItem6.MaxSize = new Size(24, 24);
            layoutControlItem6.MinSize = new Size(24, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(24, 24);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = simpleButtonClose;
            layoutControlItem1.Location = new Point(0, 342);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(637, 26);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = checkEditNorm;
            layoutControlItem8.Location = new Point(206, 65);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(219, 26);
            layoutControlItem8.TextSize = new Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = checkEditDuty;
            layoutControlItem9.Location = new Point(425, 65);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(212, 26);
            layoutControlItem9.TextSize = new Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = buttonDel;
            layoutControlItem4.Location = new Point(318, 91);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(319, 26);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = buttonAdd;
            layoutControlItem5.Location = new Point(0, 91);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(318, 26);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // frmSupport
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(657, 388);
            ControlBox = false;
            Controls.Add(layoutControl1);
            Name = "frmSupport";
            Text = "Kragarme";
            TopMost = true;
            FormClosing += frmSupport_FormClosing;
            Load += frmSupport_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)listBoxSupport).EndInit();
            ((System.ComponentModel.ISupportInitialize)propertyGridSupport).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDuty.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNorm.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFree.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBoxThickness.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBoxFrom.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton buttonPickStat;
        private DevExpress.XtraEditors.SimpleButton buttonAdd;
        private DevExpress.XtraEditors.SimpleButton buttonDel;
        private DevExpress.XtraEditors.TextEdit textBoxThickness;
        private DevExpress.XtraEditors.TextEdit textBoxFrom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEditFree;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEditDuty;
        private DevExpress.XtraEditors.CheckEdit checkEditNorm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridSupport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ListBoxControl listBoxSupport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.LabelControl labelControlInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
