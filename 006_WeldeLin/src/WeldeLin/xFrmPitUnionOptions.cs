/*
 * Shows a fixed-size, topmost options window with two radio-style check boxes that share
 * RadioGroupIndex 0, so checking one clears the other, plus OK and Cancel buttons. The constructor
 * builds the layout and then loads the icons. The result is exposed through two members:
 * isCanceled, which only the OK handler clears, and isSewer, which reflects the radio choice.
 */
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLin
{
    public class xFrmPitUnionOptions : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditVersorgungsleitungen;
        private DevExpress.XtraEditors.CheckEdit checkEditKanalstrang;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Starts true so that closing with Cancel or with the window's close box both count as
        /// cancelled; only butOK_Click sets it false.
        /// </summary>
        public bool isCanceled = true;

        public xFrmPitUnionOptions()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it assigns images to butOK and butCancel,
            // which exist only once that method has created them.
            setIcons();
        }


        public void setIcons()
        {
            // The image is wrapped in a Bitmap so GetHicon can produce an icon handle for the
            // form's title bar.
            Bitmap img = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage(98737, true, 24, 24));
            this.Icon = System.Drawing.Icon.FromHandle(img.GetHicon());
            butOK.Image = garvotor_Imagemanagement.Management._Instance.GetImage(9025, true, 24, 24);
            butCancel.Image = garvotor_Imagemanagement.Management._Instance.GetImage(9087, true, 24, 24);
        }
        /// <summary>
        /// True only while checkEditKanalstrang is checked. It starts checked because the designer
        /// sets its EditValue to true, so this returns true if the user changes nothing, and false
        /// once the other radio item is selected.
        /// </summary>
        public bool isSewer
        {
            get
            {
                if (checkEditKanalstrang.Checked)
                {
                    return true;
                }
                return false;
            }
        }
        private void butOK_Click(object sender, EventArgs e)
        {
            // Cleared before Close so the flag already reads false when the form's close handling
            // runs.
            this.isCanceled = false;
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            butCancel = new SimpleButton();
            butOK = new SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditKanalstrang = new CheckEdit();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditVersorgungsleitungen = new CheckEdit();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditKanalstrang.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVersorgungsleitungen.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(checkEditVersorgungsleitungen);
            layoutControl1.Controls.Add(checkEditKanalstrang);
            layoutControl1.Controls.Add(butCancel);
            layoutControl1.Controls.Add(butOK);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(309, 129);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // butCancel
            // 
            butCancel.Location = new Point(156, 95);
            butCancel.Name = "butCancel";
            butCancel.Size = new Size(141, 22);
            butCancel.StyleController = layoutControl1;
            butCancel.TabIndex = 6;
            butCancel.Text = "Abbrechen";
            butCancel.Click += butCancel_Click;
            // 
            // butOK
            // 
            butOK.Location = new Point(12, 95);
            butOK.Name = "butOK";
            butOK.Size = new Size(140, 22);
            butOK.StyleController = layoutControl1;
            butOK.TabIndex = 5;
            butOK.Text = "OK";
            butOK.Click += butOK_Click;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem3, layoutControlGroup2, emptySpaceItem1 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new Size(309, 129);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = butOK;
            layoutControlItem2.Location = new Point(0, 83);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(144, 26);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = butCancel;
            layoutControlItem3.Location = new Point(144, 83);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(145, 26);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // checkEditKanalstrang
            // 
            checkEditKanalstrang.EditValue = true;
            checkEditKanalstrang.Location = new Point(24, 45);
            checkEditKanalstrang.Name = "checkEditKanalstrang";
            checkEditKanalstrang.Properties.Caption = "Kanalstrang";
            checkEditKanalstrang.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            checkEditKanalstrang.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditKanalstrang.Properties.RadioGroupIndex = 0;
            checkEditKanalstrang.Size = new Size(117, 22);
            checkEditKanalstrang.StyleController = layoutControl1;
            checkEditKanalstrang.TabIndex = 8;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = checkEditKanalstrang;
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(121, 26);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // checkEditVersorgungsleitungen
            // 
            checkEditVersorgungsleitungen.Location = new Point(145, 45);
            checkEditVersorgungsleitungen.Name = "checkEditVersorgungsleitungen";
            checkEditVersorgungsleitungen.Properties.Caption = "Fernleitung";
            checkEditVersorgungsleitungen.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            checkEditVersorgungsleitungen.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditVersorgungsleitungen.Properties.RadioGroupIndex = 0;
            checkEditVersorgungsleitungen.Size = new Size(140, 22);
            checkEditVersorgungsleitungen.StyleController = layoutControl1;
            checkEditVersorgungsleitungen.TabIndex = 9;
            checkEditVersorgungsleitungen.TabStop = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = checkEditVersorgungsleitungen;
            layoutControlItem6.Location = new Point(121, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(144, 26);
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem6, layoutControlItem5 });
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new Size(289, 71);
            layoutControlGroup2.Text = "Für Objekte des Typens";
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 71);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(289, 12);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // xFrmPitUnionOptions
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(309, 129);
            Controls.Add(layoutControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "xFrmPitUnionOptions";
            this.Text = "Kanal vereinen";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditKanalstrang.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVersorgungsleitungen.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
