/*
 * Provides a small input panel for a new Kostenträgergruppe: a name text box and a color picker in
 * a DevExpress layout group, with Add and Cancel buttons. The constructor builds the controls
 * first and then loads the button icons. Add copies the entered name and color into the public
 * fields _Name and _Farbe and then closes the parent form. Cancel closes it without touching those
 * fields.
 */
using DevExpress.Utils;
using DevExpress.Utils.DirectXPaint;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using garvotor_Imagemanagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Data;
using DevExpress.Utils.Serializing;

namespace pelveNo
{
    public class xctrlKostentraegergruppeHinzufuegen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// These keep their initial values, an empty name and the default Color, unless Add is
        /// clicked.
        /// </summary>
        public string _Name = string.Empty;
        public Color _Farbe;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraEditors.SimpleButton but_Add;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditFarbe;
        private DevExpress.XtraEditors.TextEdit tb_Name;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lc_Farbe_colorEdit;
        private DevExpress.XtraLayout.LayoutControlItem lc_Name_tb;
        private DevExpress.XtraLayout.LayoutControlItem lc_Add_but;
        private DevExpress.XtraLayout.LayoutControlItem lc_Cancel_but;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public xctrlKostentraegergruppeHinzufuegen()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the buttons are created there.
            setIcons();
        }
        void setIcons()
        {
            but_Add.ImageOptions.Image = Management._Instance.GetImage("add_24.png", true, 24, 24);
            but_Cancel.ImageOptions.Image = Management._Instance.GetImage("cancel_24.png", true, 24, 24);
        }

        private void but_Add_Click(object sender, EventArgs e)
        {
            _Name = tb_Name.Text;
            _Farbe = colorPickEditFarbe.Color;
            // The fields are filled before the close call. The second argument is false here and
            // true on the Cancel path.
            Functions.CloseParentForm(this, false);
        }
        private void but_Cancel_Click(object sender, EventArgs e)
        {
            Functions.CloseParentForm(this, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Property setup is wrapped in BeginInit/SuspendLayout and EndInit/ResumeLayout, so the
        /// layout is computed once at the end. The rows are stacked: name at y 0, color at 26,
        /// empty space from 52 to 90, and the two buttons sharing the row at 90.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            but_Add = new DevExpress.XtraEditors.SimpleButton();
            colorPickEditFarbe = new DevExpress.XtraEditors.ColorPickEdit();
            tb_Name = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_Farbe_colorEdit = new DevExpress.XtraLayout.LayoutControlItem();
            lc_Name_tb = new DevExpress.XtraLayout.LayoutControlItem();
            lc_Add_but = new DevExpress.XtraLayout.LayoutControlItem();
            lc_Cancel_but = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((ISupportInitialize)colorPickEditFarbe.Properties).BeginInit();
            ((ISupportInitialize)tb_Name.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)lc_Farbe_colorEdit).BeginInit();
            ((ISupportInitialize)lc_Name_tb).BeginInit();
            ((ISupportInitialize)lc_Add_but).BeginInit();
            ((ISupportInitialize)lc_Cancel_but).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.AllowCustomization = false;
            layoutControlMain.Controls.Add(but_Cancel);
            layoutControlMain.Controls.Add(but_Add);
            layoutControlMain.Controls.Add(colorPickEditFarbe);
            layoutControlMain.Controls.Add(tb_Name);
            layoutControlMain.Dock = DockStyle.Fill;
            layoutControlMain.Location = new Point(0, 0);
            layoutControlMain.Margin = new Padding(3, 4, 3, 4);
            layoutControlMain.Name = "layoutControlMain";
            layoutControlMain.Root = layoutControlGroup1;
            layoutControlMain.Size = new Size(321, 185);
            layoutControlMain.TabIndex = 0;
            layoutControlMain.Text = "layoutControl1";
            // 
            // but_Cancel
            // 
            but_Cancel.Location = new Point(163, 137);
            but_Cancel.Margin = new Padding(3, 4, 3, 4);
            but_Cancel.Name = "but_Cancel";
            but_Cancel.Size = new Size(138, 27);
            but_Cancel.StyleController = layoutControlMain;
            but_Cancel.TabIndex = 7;
            but_Cancel.Text = "Abbrechen";
            but_Cancel.Click += new EventHandler(but_Cancel_Click);
            // 
            // but_Add
            // 
            but_Add.Location = new Point(20, 137);
            but_Add.Margin = new Padding(3, 4, 3, 4);
            but_Add.Name = "but_Add";
            but_Add.Size = new Size(139, 27);
            but_Add.StyleController = layoutControlMain;
            but_Add.TabIndex = 6;
            but_Add.Text = "Hinzufügen";
            but_Add.Click += new EventHandler(but_Add_Click);
            // 
            // colorPickEditFarbe
            // 
            colorPickEditFarbe.EditValue = Color.Empty;
            colorPickEditFarbe.Location = new Point(61, 73);
            colorPickEditFarbe.Margin = new Padding(3, 4, 3, 4);
            colorPickEditFarbe.Name = "colorPickEditFarbe";
            colorPickEditFarbe.Properties.AutomaticColor = Color.Black;
            colorPickEditFarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            colorPickEditFarbe.Size = new Size(240, 22);
            colorPickEditFarbe.StyleController = layoutControlMain;
            colorPickEditFarbe.TabIndex = 5;
            // 
            // tb_Name
            // 
            tb_Name.Location = new Point(61, 47);
            tb_Name.Margin = new Padding(3, 4, 3, 4);
            tb_Name.Name = "tb_Name";
            tb_Name.Size = new Size(240, 22);
            tb_Name.StyleController = layoutControlMain;
            tb_Name.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlGroup2});
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(321, 185);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "Kostenträgergruppe";
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                lc_Farbe_colorEdit,
                lc_Name_tb,
                lc_Add_but,
                lc_Cancel_but,
                emptySpaceItem1});
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            layoutControlGroup2.Size = new Size(297, 161);
            layoutControlGroup2.Text = "Kostenträgergruppe";
            // 
            // lc_Farbe_colorEdit
            // 
            lc_Farbe_colorEdit.Control = colorPickEditFarbe;
            lc_Farbe_colorEdit.CustomizationFormText = "Farbe";
            lc_Farbe_colorEdit.Location = new Point(0, 26);
            lc_Farbe_colorEdit.Name = "lc_Farbe_colorEdit";
            lc_Farbe_colorEdit.Size = new Size(285, 26);
            lc_Farbe_colorEdit.Text = "Farbe";
            lc_Farbe_colorEdit.TextSize = new Size(38, 16);
            // 
            // lc_Name_tb
            // 
            lc_Name_tb.Control = tb_Name;
            lc_Name_tb.CustomizationFormText = "Name";
            lc_Name_tb.Location = new Point(0, 0);
            lc_Name_tb.Name = "lc_Name_tb";
            lc_Name_tb.Size = new Size(285, 26);
            lc_Name_tb.Text = "Name";
            lc_Name_tb.TextSize = new Size(38, 16);
            // 
            // lc_Add_but
            // 
            lc_Add_but.Control = but_Add;
            lc_Add_but.CustomizationFormText = "lc_Add_but";
            lc_Add_but.Location = new Point(0, 90);
            lc_Add_but.Name = "lc_Add_but";
            lc_Add_but.Size = new Size(143, 31);
            lc_Add_but.TextSize = new Size(0, 0);
            lc_Add_but.TextVisible = false;
            // 
            // lc_Cancel_but
            // 
            lc_Cancel_but.Control = but_Cancel;
            lc_Cancel_but.CustomizationFormText = "lc_Cancel_but";
            lc_Cancel_but.Location = new Point(143, 90);
            lc_Cancel_but.Name = "lc_Cancel_but";
            lc_Cancel_but.Size = new Size(142, 31);
            lc_Cancel_but.TextSize = new Size(0, 0);
            lc_Cancel_but.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new Point(0, 52);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(285, 38);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // xctrlKostentraegergruppeHinzufuegen
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControlMain);
            Margin = new Padding(3, 4, 3, 4);
            MinimumSize = new Size(321, 185);
            Name = "xctrlKostentraegergruppeHinzufuegen";
            Size = new Size(321, 185);
            ((ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)colorPickEditFarbe.Properties).EndInit();
            ((ISupportInitialize)tb_Name.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)lc_Farbe_colorEdit).EndInit();
            ((ISupportInitialize)lc_Name_tb).EndInit();
            ((ISupportInitialize)lc_Add_but).EndInit();
            ((ISupportInitialize)lc_Cancel_but).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
