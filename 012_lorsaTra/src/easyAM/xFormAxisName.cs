/*
 * A modal prompt whose caller shows it and then reads IsCancelled, AxisID and AxisName. The OK
 * handler checks the ID and, if valid, stores the trimmed texts, clears IsCancelled and closes. A
 * rejected ID keeps the form open. Enter and Escape reach the OK and Abbrechen handlers through
 * AcceptButton and CancelButton.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace lorsaTra.easyAM
{
    /// <summary>
    /// Asks for the ID and name of an axis read from a D50 file. The ID must be a whole number
    /// of 1 or more that no axis has yet; closing the window any other way than OK cancels.
    /// </summary>
    public class xFormAxisName : XtraForm
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit textEditAchseID;
        private TextEdit textEditAchsename;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonAbbrechen;
        private LayoutControlItem layoutControlItemAchseID;
        private LayoutControlItem layoutControlItemAchsename;
        private LayoutControlItem layoutControlItemOK;
        private LayoutControlItem layoutControlItemAbbrechen;

        public xFormAxisName()
        {
            InitializeComponent();
            setImages();
        }

        public string AxisID { get; set; } = "";

        public string AxisName { get; set; } = "";

        public bool IsCancelled { get; set; } = true;

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // As the axis input window checks a new axis: a whole number of 1 or more, not yet used.
            int id;
            string idText = textEditAchseID.Text.Trim();
            // The checks short-circuit left to right, so checkForValidAxisID is only asked about
            // text that parsed to 1 or more. Inputs such as "0" or "abc" fail before it. It
            // receives the trimmed text, not the parsed number.
            if (!int.TryParse(idText, out id) || id < 1 || !AchsManager.Data._Instance.checkForValidAxisID(idText))
            {
                // No message is shown for a rejected ID: the form just stays open with the caret
                // back in the ID box.
                _ = textEditAchseID.Focus();
                return;
            }
            // The trimmed text is stored, not the parsed number, so an entry of "007" stays "007"
            // rather than becoming "7".
            AxisID = idText;
            AxisName = textEditAchsename.Text.Trim();
            IsCancelled = false;
            Close();
        }

        private void simpleButtonAbbrechen_Click(object sender, EventArgs e)
        {
            IsCancelled = true;
            Close();
        }

        public void setImages()
        {
            simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("Ok_24.bmp", true, 24, 24);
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
            textEditAchseID = new TextEdit();
            textEditAchsename = new TextEdit();
            simpleButtonOK = new SimpleButton();
            simpleButtonAbbrechen = new SimpleButton();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItemAchseID = new LayoutControlItem();
            layoutControlItemAchsename = new LayoutControlItem();
            layoutControlItemOK = new LayoutControlItem();
            layoutControlItemAbbrechen = new LayoutControlItem();
            layoutControl1.BeginInit();
            layoutControl1.SuspendLayout();
            SuspendLayout();
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(textEditAchseID);
            layoutControl1.Controls.Add(textEditAchsename);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Controls.Add(simpleButtonAbbrechen);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            textEditAchseID.Name = "textEditAchseID";
            textEditAchseID.StyleController = layoutControl1;
            textEditAchsename.Name = "textEditAchsename";
            textEditAchsename.StyleController = layoutControl1;
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonAbbrechen.Name = "simpleButtonAbbrechen";
            simpleButtonAbbrechen.StyleController = layoutControl1;
            simpleButtonAbbrechen.Text = "Abbrechen";
            simpleButtonAbbrechen.Click += simpleButtonAbbrechen_Click;
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[4] { layoutControlItemAchseID, layoutControlItemAchsename, layoutControlItemOK, layoutControlItemAbbrechen });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            layoutControlItemAchseID.Control = textEditAchseID;
            layoutControlItemAchseID.Name = "layoutControlItemAchseID";
            layoutControlItemAchseID.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(100667);
            layoutControlItemAchseID.TextLocation = Locations.Top;
            layoutControlItemAchsename.Control = textEditAchsename;
            layoutControlItemAchsename.Name = "layoutControlItemAchsename";
            layoutControlItemAchsename.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224896);
            layoutControlItemAchsename.TextLocation = Locations.Top;
            layoutControlItemOK.Control = simpleButtonOK;
            layoutControlItemOK.Name = "layoutControlItemOK";
            layoutControlItemOK.TextVisible = false;
            layoutControlItemAbbrechen.Control = simpleButtonAbbrechen;
            layoutControlItemAbbrechen.Name = "layoutControlItemAbbrechen";
            layoutControlItemAbbrechen.TextVisible = false;
            AcceptButton = simpleButtonOK;
            CancelButton = simpleButtonAbbrechen;
            ClientSize = new System.Drawing.Size(300, 170);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "xFormAxisName";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            layoutControl1.EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
