using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraLayout;

namespace GALVIRIO
{
    partial class xctrlPunktKonstruktion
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonPunktAbsetzen = new DevExpress.XtraEditors.SimpleButton();
            this.textEditStation = new DevExpress.XtraEditors.TextEdit();
            this.textEditAbstand = new DevExpress.XtraEditors.TextEdit();
            this.textEditWinkel = new DevExpress.XtraEditors.TextEdit();
            this.textEditY = new DevExpress.XtraEditors.TextEdit();
            this.textEditX = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonPick = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditKonstructionType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditKonstructionType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPick = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditX = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditY = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditWinkel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWinkel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKonstructionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKonstructionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditWinkel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPunktAbsetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonPunktAbsetzen);
            this.layoutControl1.Controls.Add(this.textEditStation);
            this.layoutControl1.Controls.Add(this.textEditAbstand);
            this.layoutControl1.Controls.Add(this.textEditWinkel);
            this.layoutControl1.Controls.Add(this.textEditY);
            this.layoutControl1.Controls.Add(this.textEditX);
            this.layoutControl1.Controls.Add(this.simpleButtonPick);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditKonstructionType);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonPunktAbsetzen
            // 
            this.simpleButtonPunktAbsetzen.Location = new System.Drawing.Point(12, 182);
            this.simpleButtonPunktAbsetzen.Name = "simpleButtonPunktAbsetzen";
            this.simpleButtonPunktAbsetzen.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonPunktAbsetzen.StyleController = this.layoutControl1;
            this.simpleButtonPunktAbsetzen.TabIndex = 13;
            this.simpleButtonPunktAbsetzen.Text = "Punkt absetzen";
            this.simpleButtonPunktAbsetzen.Click += new System.EventHandler(this.simpleButtonPunktAbsetzen_Click);
            // 
            // textEditStation
            // 
            this.textEditStation.Location = new System.Drawing.Point(104, 158);
            this.textEditStation.Name = "textEditStation";
            this.textEditStation.Size = new System.Drawing.Size(211, 20);
            this.textEditStation.StyleController = this.layoutControl1;
            this.textEditStation.TabIndex = 12;
            this.textEditStation.EditValueChanged += new System.EventHandler(refresh);
            // 
            // textEditAbstand
            // 
            this.textEditAbstand.Location = new System.Drawing.Point(104, 134);
            this.textEditAbstand.Name = "textEditAbstand";
            this.textEditAbstand.Size = new System.Drawing.Size(211, 20);
            this.textEditAbstand.StyleController = this.layoutControl1;
            this.textEditAbstand.TabIndex = 11;
            this.textEditAbstand.EditValueChanged += new System.EventHandler(refresh);
            // 
            // textEditWinkel
            // 
            this.textEditWinkel.Location = new System.Drawing.Point(104, 110);
            this.textEditWinkel.Name = "textEditWinkel";
            this.textEditWinkel.Size = new System.Drawing.Size(211, 20);
            this.textEditWinkel.StyleController = this.layoutControl1;
            this.textEditWinkel.TabIndex = 9;
            this.textEditWinkel.EditValueChanged += new System.EventHandler(refresh);
            // 
            // textEditY
            // 
            this.textEditY.Location = new System.Drawing.Point(104, 86);
            this.textEditY.Name = "textEditY";
            this.textEditY.Size = new System.Drawing.Size(211, 20);
            this.textEditY.StyleController = this.layoutControl1;
            this.textEditY.TabIndex = 8;
            this.textEditY.EditValueChanged += new System.EventHandler(refresh);
            // 
            // textEditX
            // 
            this.textEditX.Location = new System.Drawing.Point(104, 62);
            this.textEditX.Name = "textEditX";
            this.textEditX.Size = new System.Drawing.Size(211, 20);
            this.textEditX.StyleController = this.layoutControl1;
            this.textEditX.TabIndex = 7;
            this.textEditX.EditValueChanged += new System.EventHandler(refresh);
            // 
            // simpleButtonPick
            // 
            this.simpleButtonPick.Location = new System.Drawing.Point(12, 36);
            this.simpleButtonPick.Name = "simpleButtonPick";
            this.simpleButtonPick.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonPick.StyleController = this.layoutControl1;
            this.simpleButtonPick.TabIndex = 6;
            this.simpleButtonPick.Text = "Zeichnung";
            this.simpleButtonPick.Click += new System.EventHandler(this.simpleButtonPick_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 558);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 5;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // comboBoxEditKonstructionType
            // 
            this.comboBoxEditKonstructionType.Location = new System.Drawing.Point(104, 12);
            this.comboBoxEditKonstructionType.Name = "comboBoxEditKonstructionType";
            this.comboBoxEditKonstructionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditKonstructionType.Size = new System.Drawing.Size(211, 20);
            this.comboBoxEditKonstructionType.StyleController = this.layoutControl1;
            this.comboBoxEditKonstructionType.TabIndex = 4;
            this.comboBoxEditKonstructionType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditKonstructionType_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditKonstructionType,
            this.lc_simpleButtonOK,
            this.lc_simpleButtonPick,
            this.lc_textEditX,
            this.lc_textEditY,
            this.lc_textEditWinkel,
            this.lc_textEditAbstand,
            this.lc_textEditStation,
            this.lc_simpleButtonPunktAbsetzen,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditKonstructionType
            // 
            this.lc_comboBoxEditKonstructionType.Control = this.comboBoxEditKonstructionType;
            this.lc_comboBoxEditKonstructionType.CustomizationFormText = "Konstruktion :";
            this.lc_comboBoxEditKonstructionType.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditKonstructionType.Name = "lc_comboBoxEditKonstructionType";
            this.lc_comboBoxEditKonstructionType.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditKonstructionType.Text = "Konstruktion :";
            this.lc_comboBoxEditKonstructionType.TextSize = new System.Drawing.Size(89, 13);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 546);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonPick
            // 
            this.lc_simpleButtonPick.Control = this.simpleButtonPick;
            this.lc_simpleButtonPick.CustomizationFormText = "lc_simpleButtonPick";
            this.lc_simpleButtonPick.Location = new System.Drawing.Point(0, 24);
            this.lc_simpleButtonPick.Name = "lc_simpleButtonPick";
            this.lc_simpleButtonPick.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonPick.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPick.TextVisible = false;
            // 
            // lc_textEditX
            // 
            this.lc_textEditX.Control = this.textEditX;
            this.lc_textEditX.CustomizationFormText = "X-Position :";
            this.lc_textEditX.Location = new System.Drawing.Point(0, 50);
            this.lc_textEditX.Name = "lc_textEditX";
            this.lc_textEditX.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditX.Text = "X-Position :";
            this.lc_textEditX.TextSize = new System.Drawing.Size(89, 13);
            // 
            // lc_textEditY
            // 
            this.lc_textEditY.Control = this.textEditY;
            this.lc_textEditY.CustomizationFormText = "Y-Position :";
            this.lc_textEditY.Location = new System.Drawing.Point(0, 74);
            this.lc_textEditY.Name = "lc_textEditY";
            this.lc_textEditY.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditY.Text = "Y-Position :";
            this.lc_textEditY.TextSize = new System.Drawing.Size(89, 13);
            // 
            // lc_textEditWinkel
            // 
            this.lc_textEditWinkel.Control = this.textEditWinkel;
            this.lc_textEditWinkel.CustomizationFormText = "Winkel (\'400-0000\') :";
            this.lc_textEditWinkel.Location = new System.Drawing.Point(0, 98);
            this.lc_textEditWinkel.Name = "lc_textEditWinkel";
            this.lc_textEditWinkel.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditWinkel.Text = "Winkel (\'400-0000\') :";
            this.lc_textEditWinkel.TextSize = new System.Drawing.Size(89, 13);
            // 
            // lc_textEditAbstand
            // 
            this.lc_textEditAbstand.Control = this.textEditAbstand;
            this.lc_textEditAbstand.CustomizationFormText = "Abstand (m):";
            this.lc_textEditAbstand.Location = new System.Drawing.Point(0, 122);
            this.lc_textEditAbstand.Name = "lc_textEditAbstand";
            this.lc_textEditAbstand.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditAbstand.Text = "Abstand (m):";
            this.lc_textEditAbstand.TextSize = new System.Drawing.Size(89, 13);
            // 
            // lc_textEditStation
            // 
            this.lc_textEditStation.Control = this.textEditStation;
            this.lc_textEditStation.CustomizationFormText = "Station (m):";
            this.lc_textEditStation.Location = new System.Drawing.Point(0, 146);
            this.lc_textEditStation.Name = "lc_textEditStation";
            this.lc_textEditStation.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditStation.Text = "Station (m):";
            this.lc_textEditStation.TextSize = new System.Drawing.Size(89, 13);
            // 
            // lc_simpleButtonPunktAbsetzen
            // 
            this.lc_simpleButtonPunktAbsetzen.Control = this.simpleButtonPunktAbsetzen;
            this.lc_simpleButtonPunktAbsetzen.CustomizationFormText = "lc_simpleButtonPunktAbsetzen";
            this.lc_simpleButtonPunktAbsetzen.Location = new System.Drawing.Point(0, 170);
            this.lc_simpleButtonPunktAbsetzen.Name = "lc_simpleButtonPunktAbsetzen";
            this.lc_simpleButtonPunktAbsetzen.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonPunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPunktAbsetzen.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 196);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 350);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlPunktKonstruktion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlPunktKonstruktion";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlPunktKonstruktion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWinkel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKonstructionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKonstructionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditWinkel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPunktAbsetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditKonstructionType;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditKonstructionType;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditX;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPick;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPick;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditX;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPunktAbsetzen;
        private TextEdit textEditStation;
        private TextEdit textEditAbstand;
        private TextEdit textEditWinkel;
        private TextEdit textEditY;
        private LayoutControlItem lc_textEditY;
        private LayoutControlItem lc_textEditWinkel;
        private LayoutControlItem lc_textEditAbstand;
        private LayoutControlItem lc_textEditStation;
        private LayoutControlItem lc_simpleButtonPunktAbsetzen;
        private EmptySpaceItem emptySpaceItem1;
    }
}
