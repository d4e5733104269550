/*
 * Trims the typed name and checks it. On success the name goes into NewValidPKName and the window
 * closes. On failure the focus returns to the text box and the window stays open. The axis checked
 * against is the one currently selected in xctrlEasyAMAchsen._Instance, read at the moment OK is
 * clicked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace lorsaTra
{
    /// <summary>
    /// Asks for the name of a new profile body (cross section) of the selected axis. The name
    /// becomes part of a file name and must not be one of the axis's cross sections yet; it is
    /// empty when the window is cancelled.
    /// </summary>
    public class xFormProfilKoerperName : DevExpress.XtraEditors.XtraForm
    {
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit textEditName;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonAbbrechen;

        public xFormProfilKoerperName()
        {
            InitializeComponent();
        }

        public string NewValidPKName { get; set; } = "";

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            string name = textEditName.Text.Trim();
            AchsManager.Data.AxisObject axis = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
            // For example, " Pk1 " is checked as "Pk1", and "a/b" is refused for its invalid
            // file-name character. When no axis is selected, only the first two checks apply. The
            // name comparison is exact, so "pk1" and "PK1" count as different names.
            if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || (axis != null && axis.axisRQs.Any(rq => rq.RqName == name)))
            {
                _ = textEditName.Focus();
                return;
            }
            NewValidPKName = name;
            Close();
        }

        private void simpleButtonAbbrechen_Click(object sender, EventArgs e)
        {
            NewValidPKName = "";
            Close();
        }

        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            textEditName = new TextEdit();
            simpleButtonOK = new SimpleButton();
            simpleButtonAbbrechen = new SimpleButton();
            layoutControl1.BeginInit();
            layoutControl1.SuspendLayout();
            SuspendLayout();
            layoutControl1.AllowCustomization = false;
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            textEditName.Name = "textEditName";
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonAbbrechen.Name = "simpleButtonAbbrechen";
            simpleButtonAbbrechen.Text = "Abbrechen";
            simpleButtonAbbrechen.Click += simpleButtonAbbrechen_Click;
            layoutControlGroup1.AddItem("Name", textEditName).Name = "layoutControlItemName";
            LayoutControlItem itemOK = layoutControlGroup1.AddItem("", simpleButtonOK);
            itemOK.Name = "layoutControlItemOK";
            itemOK.TextVisible = false;
            LayoutControlItem itemAbbrechen = layoutControlGroup1.AddItem("", simpleButtonAbbrechen);
            itemAbbrechen.Name = "layoutControlItemAbbrechen";
            itemAbbrechen.TextVisible = false;
            AcceptButton = simpleButtonOK;
            CancelButton = simpleButtonAbbrechen;
            ClientSize = new System.Drawing.Size(300, 120);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "xFormProfilKoerperName";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            layoutControl1.EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
