using DevExpress.XtraEditors;
using ixderen.PointDataFunctions;
using static zendaZa.torvaRel.ContextControlManagement;
using solsaBex;
using garvotor_Imagemanagement;
using caltaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
    partial class xctrlPunktkonstruktionPunktInEbene : XtraUserControl, IMessageFilter, MainForm.IControlFormAddToDockEvent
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.lc_but_PunktAendernCode = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_Point_No = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Point_NEW_Z = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Point_Z = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Point_Y = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Point_X = new DevExpress.XtraEditors.LabelControl();
            this.but_PunktAendern = new DevExpress.XtraEditors.SimpleButton();
            this.but_BasispunktPicken = new DevExpress.XtraEditors.SimpleButton();
            this.xctrlPunktwerteAuswahl = new lorsaTra.xctrlPunktwerteAuswahl();
            this.but_PunktAbsetzen = new DevExpress.XtraEditors.SimpleButton();
            this.but_PickPolygon = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_lbl_Point_X = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_Point_Y = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_Point_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_lbl_Point_NEW_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_Point_No = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_BasispunktPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PickPolygon = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_xctrlPunktwerteAuswahl1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktAendernCoord = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_NEW_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_No)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_BasispunktPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PickPolygon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAendernCoord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.lc_but_PunktAendernCode);
            this.layoutControl1.Controls.Add(this.lbl_Point_No);
            this.layoutControl1.Controls.Add(this.lbl_Point_NEW_Z);
            this.layoutControl1.Controls.Add(this.lbl_Point_Z);
            this.layoutControl1.Controls.Add(this.lbl_Point_Y);
            this.layoutControl1.Controls.Add(this.lbl_Point_X);
            this.layoutControl1.Controls.Add(this.but_PunktAendern);
            this.layoutControl1.Controls.Add(this.but_BasispunktPicken);
            this.layoutControl1.Controls.Add(this.xctrlPunktwerteAuswahl);
            this.layoutControl1.Controls.Add(this.but_PunktAbsetzen);
            this.layoutControl1.Controls.Add(this.but_PickPolygon);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-825, 606, 569, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(372, 938);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lc_but_PunktAendernCode
            // 
            this.lc_but_PunktAendernCode.Enabled = false;
            this.lc_but_PunktAendernCode.Location = new System.Drawing.Point(15, 293);
            this.lc_but_PunktAendernCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lc_but_PunktAendernCode.Name = "lc_but_PunktAendernCode";
            this.lc_but_PunktAendernCode.Size = new System.Drawing.Size(342, 27);
            this.lc_but_PunktAendernCode.StyleController = this.layoutControl1;
            this.lc_but_PunktAendernCode.TabIndex = 14;
            this.lc_but_PunktAendernCode.Text = "nur Code ändern";
            this.lc_but_PunktAendernCode.Click += new System.EventHandler(this.lc_but_PunktAendernCode_Click);
            // 
            // lbl_Point_No
            // 
            this.lbl_Point_No.Appearance.Options.UseTextOptions = true;
            this.lbl_Point_No.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Point_No.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_Point_No.Location = new System.Drawing.Point(108, 412);
            this.lbl_Point_No.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Point_No.Name = "lbl_Point_No";
            this.lbl_Point_No.Size = new System.Drawing.Size(237, 16);
            this.lbl_Point_No.StyleController = this.layoutControl1;
            this.lbl_Point_No.TabIndex = 13;
            this.lbl_Point_No.Text = "xxxxx";
            // 
            // lbl_Point_NEW_Z
            // 
            this.lbl_Point_NEW_Z.Appearance.Options.UseTextOptions = true;
            this.lbl_Point_NEW_Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Point_NEW_Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_Point_NEW_Z.Location = new System.Drawing.Point(108, 505);
            this.lbl_Point_NEW_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Point_NEW_Z.Name = "lbl_Point_NEW_Z";
            this.lbl_Point_NEW_Z.Size = new System.Drawing.Size(237, 16);
            this.lbl_Point_NEW_Z.StyleController = this.layoutControl1;
            this.lbl_Point_NEW_Z.TabIndex = 12;
            this.lbl_Point_NEW_Z.Text = "xxxxx";
            // 
            // lbl_Point_Z
            // 
            this.lbl_Point_Z.Appearance.Options.UseTextOptions = true;
            this.lbl_Point_Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Point_Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_Point_Z.Location = new System.Drawing.Point(108, 472);
            this.lbl_Point_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Point_Z.Name = "lbl_Point_Z";
            this.lbl_Point_Z.Size = new System.Drawing.Size(237, 16);
            this.lbl_Point_Z.StyleController = this.layoutControl1;
            this.lbl_Point_Z.TabIndex = 11;
            this.lbl_Point_Z.Text = "xxxxx";
            // 
            // lbl_Point_Y
            // 
            this.lbl_Point_Y.Appearance.Options.UseTextOptions = true;
            this.lbl_Point_Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Point_Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_Point_Y.Location = new System.Drawing.Point(108, 452);
            this.lbl_Point_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Point_Y.Name = "lbl_Point_Y";
            this.lbl_Point_Y.Size = new System.Drawing.Size(237, 16);
            this.lbl_Point_Y.StyleController = this.layoutControl1;
            this.lbl_Point_Y.TabIndex = 10;
            this.lbl_Point_Y.Text = "xxxxx";
            // 
            // lbl_Point_X
            // 
            this.lbl_Point_X.Appearance.Options.UseTextOptions = true;
            this.lbl_Point_X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Point_X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_Point_X.Location = new System.Drawing.Point(108, 432);
            this.lbl_Point_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Point_X.Name = "lbl_Point_X";
            this.lbl_Point_X.Size = new System.Drawing.Size(237, 16);
            this.lbl_Point_X.StyleController = this.layoutControl1;
            this.lbl_Point_X.TabIndex = 9;
            this.lbl_Point_X.Text = "xxxxx";
            // 
            // but_PunktAendern
            // 
            this.but_PunktAendern.Enabled = false;
            this.but_PunktAendern.Location = new System.Drawing.Point(15, 262);
            this.but_PunktAendern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_PunktAendern.Name = "but_PunktAendern";
            this.but_PunktAendern.Size = new System.Drawing.Size(342, 27);
            this.but_PunktAendern.StyleController = this.layoutControl1;
            this.but_PunktAendern.TabIndex = 8;
            this.but_PunktAendern.Text = "Basispunkt ändern";
            this.but_PunktAendern.Click += new System.EventHandler(this.but_PunktAendern_Click);
            // 
            // but_BasispunktPicken
            // 
            this.but_BasispunktPicken.Location = new System.Drawing.Point(15, 72);
            this.but_BasispunktPicken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_BasispunktPicken.Name = "but_BasispunktPicken";
            this.but_BasispunktPicken.Size = new System.Drawing.Size(342, 27);
            this.but_BasispunktPicken.StyleController = this.layoutControl1;
            this.but_BasispunktPicken.TabIndex = 7;
            this.but_BasispunktPicken.Text = "Basispunkt wählen";
            this.but_BasispunktPicken.Click += new System.EventHandler(this.but_BasispunktPicken_Click);
            // 
            // xctrlPunktwerteAuswahl
            // 
            this.xctrlPunktwerteAuswahl.Location = new System.Drawing.Point(13, 103);
            this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.xctrlPunktwerteAuswahl.MinimumSize = new System.Drawing.Size(0, 100);
            this.xctrlPunktwerteAuswahl.Name = "xctrlPunktwerteAuswahl";
            this.xctrlPunktwerteAuswahl.Size = new System.Drawing.Size(346, 100);
            this.xctrlPunktwerteAuswahl.TabIndex = 6;
            // 
            // but_PunktAbsetzen
            // 
            this.but_PunktAbsetzen.Location = new System.Drawing.Point(15, 231);
            this.but_PunktAbsetzen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_PunktAbsetzen.Name = "but_PunktAbsetzen";
            this.but_PunktAbsetzen.Size = new System.Drawing.Size(342, 27);
            this.but_PunktAbsetzen.StyleController = this.layoutControl1;
            this.but_PunktAbsetzen.TabIndex = 5;
            this.but_PunktAbsetzen.Text = "Punkt/e absetzen";
            this.but_PunktAbsetzen.Click += new System.EventHandler(this.but_PunktAbsetzen_Click);
            // 
            // but_PickPolygon
            // 
            this.but_PickPolygon.Location = new System.Drawing.Point(15, 41);
            this.but_PickPolygon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_PickPolygon.Name = "but_PickPolygon";
            this.but_PickPolygon.Size = new System.Drawing.Size(342, 27);
            this.but_PickPolygon.StyleController = this.layoutControl1;
            this.but_PickPolygon.TabIndex = 4;
            this.but_PickPolygon.Text = "Ebene wählen";
            this.but_PickPolygon.Click += new System.EventHandler(this.but_PickPolygon_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup2,
            this.layoutControlGroup4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(372, 938);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 546);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(370, 390);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Ergebnis";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 333);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(370, 213);
            this.layoutControlGroup2.Text = "Ergebnis";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Ergebnis";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_lbl_Point_X,
            this.lc_lbl_Point_Y,
            this.lc_lbl_Point_Z,
            this.emptySpaceItem2,
            this.lc_lbl_Point_NEW_Z,
            this.lc_lbl_Point_No,
            this.simpleSeparator1});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(346, 163);
            this.layoutControlGroup3.Text = "Ergebnis";
            // 
            // lc_lbl_Point_X
            // 
            this.lc_lbl_Point_X.Control = this.lbl_Point_X;
            this.lc_lbl_Point_X.CustomizationFormText = "X:";
            this.lc_lbl_Point_X.Location = new System.Drawing.Point(0, 20);
            this.lc_lbl_Point_X.Name = "lc_lbl_Point_X";
            this.lc_lbl_Point_X.Size = new System.Drawing.Size(322, 20);
            this.lc_lbl_Point_X.Text = "X:";
            this.lc_lbl_Point_X.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_Point_Y
            // 
            this.lc_lbl_Point_Y.Control = this.lbl_Point_Y;
            this.lc_lbl_Point_Y.CustomizationFormText = "Y:";
            this.lc_lbl_Point_Y.Location = new System.Drawing.Point(0, 40);
            this.lc_lbl_Point_Y.Name = "lc_lbl_Point_Y";
            this.lc_lbl_Point_Y.Size = new System.Drawing.Size(322, 20);
            this.lc_lbl_Point_Y.Text = "Y:";
            this.lc_lbl_Point_Y.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_Point_Z
            // 
            this.lc_lbl_Point_Z.Control = this.lbl_Point_Z;
            this.lc_lbl_Point_Z.CustomizationFormText = "Z (alt):";
            this.lc_lbl_Point_Z.Location = new System.Drawing.Point(0, 60);
            this.lc_lbl_Point_Z.Name = "lc_lbl_Point_Z";
            this.lc_lbl_Point_Z.Size = new System.Drawing.Size(322, 20);
            this.lc_lbl_Point_Z.Text = "Z (alt):";
            this.lc_lbl_Point_Z.TextSize = new System.Drawing.Size(69, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 80);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(12, 12);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(322, 12);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_lbl_Point_NEW_Z
            // 
            this.lc_lbl_Point_NEW_Z.Control = this.lbl_Point_NEW_Z;
            this.lc_lbl_Point_NEW_Z.CustomizationFormText = "Z (neu):";
            this.lc_lbl_Point_NEW_Z.Location = new System.Drawing.Point(0, 93);
            this.lc_lbl_Point_NEW_Z.Name = "lc_lbl_Point_NEW_Z";
            this.lc_lbl_Point_NEW_Z.Size = new System.Drawing.Size(322, 20);
            this.lc_lbl_Point_NEW_Z.Text = "Z (neu):";
            this.lc_lbl_Point_NEW_Z.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_Point_No
            // 
            this.lc_lbl_Point_No.Control = this.lbl_Point_No;
            this.lc_lbl_Point_No.CustomizationFormText = "Nr.:";
            this.lc_lbl_Point_No.Location = new System.Drawing.Point(0, 0);
            this.lc_lbl_Point_No.Name = "lc_lbl_Point_No";
            this.lc_lbl_Point_No.Size = new System.Drawing.Size(322, 20);
            this.lc_lbl_Point_No.Text = "Nr.:";
            this.lc_lbl_Point_No.TextSize = new System.Drawing.Size(69, 16);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 92);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(322, 1);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Eingabe";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_BasispunktPicken,
            this.lc_but_PickPolygon,
            this.lc_xctrlPunktwerteAuswahl1,
            this.lc_but_PunktAbsetzen,
            this.lc_but_PunktAendernCoord,
            this.emptySpaceItem3,
            this.layoutControlItem1});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(370, 333);
            this.layoutControlGroup4.Text = "Eingabe";
            // 
            // lc_but_BasispunktPicken
            // 
            this.lc_but_BasispunktPicken.Control = this.but_BasispunktPicken;
            this.lc_but_BasispunktPicken.CustomizationFormText = "lc_but_BasispunktPicken";
            this.lc_but_BasispunktPicken.Location = new System.Drawing.Point(0, 31);
            this.lc_but_BasispunktPicken.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_BasispunktPicken.MinSize = new System.Drawing.Size(116, 31);
            this.lc_but_BasispunktPicken.Name = "lc_but_BasispunktPicken";
            this.lc_but_BasispunktPicken.Size = new System.Drawing.Size(346, 31);
            this.lc_but_BasispunktPicken.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_BasispunktPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_BasispunktPicken.TextVisible = false;
            // 
            // lc_but_PickPolygon
            // 
            this.lc_but_PickPolygon.Control = this.but_PickPolygon;
            this.lc_but_PickPolygon.CustomizationFormText = "layoutControlItem1";
            this.lc_but_PickPolygon.Location = new System.Drawing.Point(0, 0);
            this.lc_but_PickPolygon.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_PickPolygon.MinSize = new System.Drawing.Size(204, 31);
            this.lc_but_PickPolygon.Name = "lc_but_PickPolygon";
            this.lc_but_PickPolygon.Size = new System.Drawing.Size(346, 31);
            this.lc_but_PickPolygon.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PickPolygon.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PickPolygon.TextVisible = false;
            // 
            // lc_xctrlPunktwerteAuswahl1
            // 
            this.lc_xctrlPunktwerteAuswahl1.Control = this.xctrlPunktwerteAuswahl;
            this.lc_xctrlPunktwerteAuswahl1.CustomizationFormText = "lc_xctrlPunktwerteAuswahl1";
            this.lc_xctrlPunktwerteAuswahl1.Location = new System.Drawing.Point(0, 62);
            this.lc_xctrlPunktwerteAuswahl1.MaxSize = new System.Drawing.Size(0, 104);
            this.lc_xctrlPunktwerteAuswahl1.MinSize = new System.Drawing.Size(202, 104);
            this.lc_xctrlPunktwerteAuswahl1.Name = "lc_xctrlPunktwerteAuswahl1";
            this.lc_xctrlPunktwerteAuswahl1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.lc_xctrlPunktwerteAuswahl1.Size = new System.Drawing.Size(346, 104);
            this.lc_xctrlPunktwerteAuswahl1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlPunktwerteAuswahl1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlPunktwerteAuswahl1.TextVisible = false;
            // 
            // lc_but_PunktAbsetzen
            // 
            this.lc_but_PunktAbsetzen.Control = this.but_PunktAbsetzen;
            this.lc_but_PunktAbsetzen.CustomizationFormText = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Location = new System.Drawing.Point(0, 190);
            this.lc_but_PunktAbsetzen.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_PunktAbsetzen.MinSize = new System.Drawing.Size(134, 31);
            this.lc_but_PunktAbsetzen.Name = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Size = new System.Drawing.Size(346, 31);
            this.lc_but_PunktAbsetzen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAbsetzen.TextVisible = false;
            // 
            // lc_but_PunktAendernCoord
            // 
            this.lc_but_PunktAendernCoord.Control = this.but_PunktAendern;
            this.lc_but_PunktAendernCoord.CustomizationFormText = "lc_but_PunktAendernCoord";
            this.lc_but_PunktAendernCoord.Location = new System.Drawing.Point(0, 221);
            this.lc_but_PunktAendernCoord.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_PunktAendernCoord.MinSize = new System.Drawing.Size(260, 31);
            this.lc_but_PunktAendernCoord.Name = "lc_but_PunktAendernCoord";
            this.lc_but_PunktAendernCoord.Size = new System.Drawing.Size(346, 31);
            this.lc_but_PunktAendernCoord.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PunktAendernCoord.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAendernCoord.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 166);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(346, 24);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lc_but_PunktAendernCode;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 252);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(221, 31);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(346, 31);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlPunktkonstruktionPunktInEbene
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlPunktkonstruktionPunktInEbene";
            this.Size = new System.Drawing.Size(372, 938);
            this.Load += new System.EventHandler(this.xctrlPunktkonstruktionPunktInEbene_Load);
            this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionPunktInEbene_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_NEW_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_No)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_BasispunktPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PickPolygon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAendernCoord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
        private DevExpress.XtraEditors.SimpleButton but_PunktAbsetzen;
        private DevExpress.XtraEditors.SimpleButton but_PickPolygon;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PickPolygon;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlPunktwerteAuswahl1;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAbsetzen;
        private DevExpress.XtraEditors.SimpleButton but_PunktAendern;
        private DevExpress.XtraEditors.SimpleButton but_BasispunktPicken;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_BasispunktPicken;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAendernCoord;
        private DevExpress.XtraEditors.LabelControl lbl_Point_NEW_Z;
        private DevExpress.XtraEditors.LabelControl lbl_Point_Z;
        private DevExpress.XtraEditors.LabelControl lbl_Point_Y;
        private DevExpress.XtraEditors.LabelControl lbl_Point_X;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_Point_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_Point_Y;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_Point_Z;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_Point_NEW_Z;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.LabelControl lbl_Point_No;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_Point_No;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private SimpleButton lc_but_PunktAendernCode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
