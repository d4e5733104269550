/*
 * Collects a description and a Z offset for a pit horizon in a small top-most tool window. The
 * caller passes a header text, shows the form, then reads isCanceled, DeltaZ and Description once
 * it closes. Only a successful OK clears isCanceled; Cancel or the close box leave it true. The
 * Delta Z row is hidden unless the user is a beta tester, so other users always get 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using garvotor_Imagemanagement;

namespace WeldeLin
{

    public class xFrmPitHorizonValues : XtraForm
    {
        /// <summary>
        /// Stays 0 until OK is pressed, so the Load handler shows "0"; a failed parse in
        /// butOK_Click also resets it to 0.
        /// </summary>
        private double deltaZ;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton butOK;
        private TextEdit textEditDZ;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private TextEdit textEditName;
        private LayoutControlItem layoutControlItem3;
        private SimpleButton butCancel;
        private LayoutControlItem layoutControlItem4;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem5;
        private EmptySpaceItem emptySpaceItem1;
        private string internalDescr = "";
        public bool isCanceled = true;

        public xFrmPitHorizonValues(string description)
        {
            InitializeComponent();
            setIcons();
            // Stored for the Load handler, which builds the header label from it.
            internalDescr = description;
        }

        public void setIcons()
        {
            Bitmap obj = new Bitmap(Management._Instance.GetImage(".\\Images\\Polygon.bmp", true, 24, 24));
            ((Form)this).Icon = Icon.FromHandle(obj.GetHicon());
            butOK.Image = Management._Instance.GetImage(".\\Images\\done1.bmp", true, 24, 24);
            butCancel.Image = Management._Instance.GetImage(".\\Images\\error.bmp", true, 24, 24);
        }

        public double DeltaZ => deltaZ;

        public string Description => ((Control)textEditName).Text;

        private void xFrmPitHorizonValues_Load(object sender, EventArgs e)
        {
            ((Control)textEditDZ).Text = deltaZ.ToString();
            ((Control)labelControl1).Text = "Einbauplaner \"" + internalDescr;
            if (WeldeLin.Get().isBetaTester())
            {
                // Reverses the Never visibility set in InitializeComponent and shows the field's
                // value in red.
                layoutControlItem1.Visibility = LayoutVisibility.Always;
                ((Control)textEditDZ).ForeColor = Color.Red;
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Dots are swapped for commas so "1.5" and "1,5" both read as 1.5 where the decimal
            // separator is a comma.
            if (!double.TryParse(((Control)textEditDZ).Text.Replace(".", ","), out deltaZ))
            {
                garvotorMessageBox.ShowMessage("'" + layoutControlItem1.Text + "' enthält keinen zulässigen Wert!", "Hinweis", (IWin32Window)null);
            }
            else if (((Control)textEditName).Text == "")
            {
                garvotorMessageBox.ShowMessage("Bezeichnung fehlt!", "Hinweis", (IWin32Window)null);
            }
            else
            {
                // Set before Close so the caller sees the accepted state after the form shuts.
                isCanceled = false;
                ((Form)this).Close();
            }
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            ((Form)this).Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            labelControl1 = new LabelControl();
            butCancel = new SimpleButton();
            textEditName = new TextEdit();
            butOK = new SimpleButton();
            textEditDZ = new TextEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)textEditName.Properties).BeginInit();
            ((ISupportInitialize)textEditDZ.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(butCancel);
            layoutControl1.Controls.Add(textEditName);
            layoutControl1.Controls.Add(butOK);
            layoutControl1.Controls.Add(textEditDZ);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(284, 129);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControl1
            // 
            labelControl1.AllowHtmlString = true;
            labelControl1.Location = new Point(12, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(63, 13);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 8;
            labelControl1.Text = "labelControl1";
            // 
            // butCancel
            // 
            butCancel.Location = new Point(144, 95);
            butCancel.Name = "butCancel";
            butCancel.Size = new Size(128, 22);
            butCancel.StyleController = layoutControl1;
            butCancel.TabIndex = 7;
            butCancel.Text = "Abbrechen";
            butCancel.Click += new EventHandler(butCancel_Click);
            // 
            // textEditName
            // 
            textEditName.EditValue = "";
            textEditName.Location = new Point(152, 29);
            textEditName.Name = "textEditName";
            textEditName.Size = new Size(120, 20);
            textEditName.StyleController = layoutControl1;
            textEditName.TabIndex = 6;
            // 
            // butOK
            // 
            butOK.Location = new Point(12, 95);
            butOK.Name = "butOK";
            butOK.Size = new Size(128, 22);
            butOK.StyleController = layoutControl1;
            butOK.TabIndex = 5;
            butOK.Text = "OK";
            butOK.Click += new EventHandler(butOK_Click);
            // 
            // textEditDZ
            // 
            textEditDZ.Location = new Point(152, 53);
            textEditDZ.Name = "textEditDZ";
            textEditDZ.Size = new Size(120, 20);
            textEditDZ.StyleController = layoutControl1;
            textEditDZ.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, emptySpaceItem1 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(284, 129);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEditDZ;
            layoutControlItem1.Location = new Point(0, 41);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(264, 24);
            layoutControlItem1.Text = "Delta Z";
            layoutControlItem1.TextSize = new Size(128, 13);
            layoutControlItem1.Visibility = LayoutVisibility.Never;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = butOK;
            layoutControlItem2.Location = new Point(0, 83);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(132, 26);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEditName;
            layoutControlItem3.Location = new Point(0, 17);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(264, 24);
            layoutControlItem3.Text = "Bezeichnung";
            layoutControlItem3.TextSize = new Size(128, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = butCancel;
            layoutControlItem4.Location = new Point(132, 83);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(132, 26);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = labelControl1;
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(264, 17);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 65);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(264, 18);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // xFrmPitHorizonValues
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 129);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "xFrmPitHorizonValues";
            Text = "Schachthorizont";
            TopMost = true;
            Load += new EventHandler(xFrmPitHorizonValues_Load);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)textEditName.Properties).EndInit();
            ((ISupportInitialize)textEditDZ.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
    }

}
