using System;

using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Drawing.Design;
using ObreDex;
using System.Collections.Generic;
using fennoNor;
using lorlaZa;
using zendaZa;
using telneDor;
using telneDor.Client;
using lorsaTra.Properties;

namespace lorsaTra.Bauteile3D
{
    partial class xCtrl3DPart
    {
        private ComponentBase editObject = null;

        private double cubusLength = 0;
        private double cubusWidth = 0;
        private double cubusHeight = 0;

        private double baseheight = 0;

        private bool iscreated = false;
        private bool isEditMode = false;

        private geomType partTypeLocal;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem4 = new ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butBucket = new DevExpress.XtraEditors.SimpleButton();
            this.butPreview = new DevExpress.XtraEditors.SimpleButton();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butCreate = new DevExpress.XtraEditors.SimpleButton();
            this.comboPartType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxProfilTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditLength = new DevExpress.XtraEditors.TextEdit();
            this.textEditHeight = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxMaterial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditWidth = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProfilTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butBucket);
            this.layoutControl1.Controls.Add(this.butPreview);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.butCreate);
            this.layoutControl1.Controls.Add(this.comboPartType);
            this.layoutControl1.Controls.Add(this.comboBoxProfilTyp);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.textEditLength);
            this.layoutControl1.Controls.Add(this.textEditHeight);
            this.layoutControl1.Controls.Add(this.comboBoxMaterial);
            this.layoutControl1.Controls.Add(this.textEditWidth);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(462, 240);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butBucket
            // 
            this.butBucket.Enabled = false;
            this.butBucket.Location = new System.Drawing.Point(14, 144);
            this.butBucket.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.butBucket.Name = "butBucket";
            this.butBucket.Size = new System.Drawing.Size(214, 27);
            this.butBucket.StyleController = this.layoutControl1;
            this.butBucket.TabIndex = 26;
            this.butBucket.Text = "Baugrube";
            this.butBucket.Click += new System.EventHandler(this.butBucket_Click);
            // 
            // butPreview
            // 
            this.butPreview.Location = new System.Drawing.Point(232, 144);
            this.butPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.butPreview.Name = "butPreview";
            this.butPreview.Size = new System.Drawing.Size(216, 27);
            this.butPreview.StyleController = this.layoutControl1;
            this.butPreview.TabIndex = 25;
            this.butPreview.Text = "Vorschau";
            this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(232, 175);
            this.butCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(216, 27);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 24;
            this.butCancel.Text = "Abbrechen";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butCreate
            // 
            this.butCreate.Location = new System.Drawing.Point(14, 175);
            this.butCreate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.butCreate.Name = "butCreate";
            this.butCreate.Size = new System.Drawing.Size(214, 27);
            this.butCreate.StyleController = this.layoutControl1;
            this.butCreate.TabIndex = 23;
            this.butCreate.Text = "Erstellen";
            this.butCreate.Click += new System.EventHandler(this.butCreate_Click);
            // 
            // comboPartType
            // 
            this.comboPartType.Location = new System.Drawing.Point(77, 14);
            this.comboPartType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboPartType.Name = "comboPartType";
            this.comboPartType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboPartType.Properties.Items.AddRange(new object[] {
            "Wand",
            "Stütze",
            "STB-Einzelfundament"});
            this.comboPartType.Size = new System.Drawing.Size(371, 22);
            this.comboPartType.StyleController = this.layoutControl1;
            this.comboPartType.TabIndex = 22;
            // 
            // comboBoxProfilTyp
            // 
            this.comboBoxProfilTyp.Enabled = false;
            this.comboBoxProfilTyp.Location = new System.Drawing.Point(77, 66);
            this.comboBoxProfilTyp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxProfilTyp.Name = "comboBoxProfilTyp";
            this.comboBoxProfilTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxProfilTyp.Properties.Items.AddRange(new object[] {
            "Quadratisch",
            "Rund"});
            this.comboBoxProfilTyp.Size = new System.Drawing.Size(371, 22);
            this.comboBoxProfilTyp.StyleController = this.layoutControl1;
            this.comboBoxProfilTyp.TabIndex = 21;
            // 
            // textEditName
            // 
            this.textEditName.EditValue = "BauTeil";
            this.textEditName.Location = new System.Drawing.Point(77, 40);
            this.textEditName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(371, 22);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // textEditLength
            // 
            this.textEditLength.EditValue = "1";
            this.textEditLength.Location = new System.Drawing.Point(77, 92);
            this.textEditLength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditLength.Name = "textEditLength";
            this.textEditLength.Properties.Mask.EditMask = "n";
            this.textEditLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditLength.Size = new System.Drawing.Size(151, 22);
            this.textEditLength.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Länge:";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Länge in x Richtung\r\nAngabe in Meter";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem3);
            this.textEditLength.SuperTip = superToolTip1;
            this.textEditLength.TabIndex = 5;
            this.textEditLength.EditValueChanged += new System.EventHandler(this.textEditLength_EditValueChanged);
            // 
            // textEditHeight
            // 
            this.textEditHeight.EditValue = "2.5";
            this.textEditHeight.Location = new System.Drawing.Point(77, 118);
            this.textEditHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditHeight.Name = "textEditHeight";
            this.textEditHeight.Properties.Mask.EditMask = "n";
            this.textEditHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditHeight.Size = new System.Drawing.Size(151, 22);
            this.textEditHeight.StyleController = this.layoutControl1;
            this.textEditHeight.TabIndex = 7;
            this.textEditHeight.EditValueChanged += new System.EventHandler(this.textEditHeight_EditValueChanged);
            // 
            // comboBoxMaterial
            // 
            this.comboBoxMaterial.Location = new System.Drawing.Point(295, 118);
            this.comboBoxMaterial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxMaterial.Name = "comboBoxMaterial";
            this.comboBoxMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxMaterial.Size = new System.Drawing.Size(153, 22);
            this.comboBoxMaterial.StyleController = this.layoutControl1;
            this.comboBoxMaterial.TabIndex = 20;
            // 
            // textEditWidth
            // 
            this.textEditWidth.EditValue = "0.25";
            this.textEditWidth.Location = new System.Drawing.Point(295, 92);
            this.textEditWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditWidth.Name = "textEditWidth";
            this.textEditWidth.Properties.Mask.EditMask = "n";
            this.textEditWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditWidth.Size = new System.Drawing.Size(153, 22);
            this.textEditWidth.StyleController = this.layoutControl1;
            toolTipTitleItem2.Text = "Breite:";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Breite in y Richtung\r\nAngabe in Meter";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem4);
            this.textEditWidth.SuperTip = superToolTip2;
            this.textEditWidth.TabIndex = 6;
            this.textEditWidth.EditValueChanged += new System.EventHandler(this.textEditWidth_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem16});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(462, 240);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditName;
            this.layoutControlItem1.CustomizationFormText = "Name:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(438, 26);
            this.layoutControlItem1.Text = "Name:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditLength;
            this.layoutControlItem2.CustomizationFormText = "Länge in x:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(218, 26);
            this.layoutControlItem2.Text = "Länge in x:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditHeight;
            this.layoutControlItem4.CustomizationFormText = "Höhe in z:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(218, 26);
            this.layoutControlItem4.Text = "Höhe in z:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditWidth;
            this.layoutControlItem3.CustomizationFormText = "Breite in y:";
            this.layoutControlItem3.Location = new System.Drawing.Point(218, 78);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(220, 26);
            this.layoutControlItem3.Text = "Breite in y:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxProfilTyp;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(438, 26);
            this.layoutControlItem5.Text = "Profiltyp:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboPartType;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(438, 26);
            this.layoutControlItem6.Text = "Typ:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butCreate;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(218, 55);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.butCancel;
            this.layoutControlItem8.Location = new System.Drawing.Point(218, 161);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(220, 55);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.butPreview;
            this.layoutControlItem9.Location = new System.Drawing.Point(218, 130);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(220, 31);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.butBucket;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(218, 31);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.comboBoxMaterial;
            this.layoutControlItem16.CustomizationFormText = "Material:";
            this.layoutControlItem16.Location = new System.Drawing.Point(218, 104);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(220, 26);
            this.layoutControlItem16.Text = "Material:";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(60, 16);
            // 
            // xCtrl3DPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xCtrl3DPart";
            this.Size = new System.Drawing.Size(462, 240);
            this.Load += new System.EventHandler(this.xCtrl3DPart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboPartType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProfilTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit textEditName;
        private TextEdit textEditLength;
        private TextEdit textEditHeight;
        private ComboBoxEdit comboBoxMaterial;
        private TextEdit textEditWidth;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem3;
        private ComboBoxEdit comboPartType;
        private ComboBoxEdit comboBoxProfilTyp;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton butCancel;
        private SimpleButton butCreate;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private SimpleButton butPreview;
        private LayoutControlItem layoutControlItem9;
        private SimpleButton butBucket;
        private LayoutControlItem layoutControlItem10;
    }
}
