namespace gardeZo
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using selneVo;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class xCtrlLinkedDouments : XtraUserControl
    {
        private ListBoxControl listBoxLinks;
        private PropertyContainer LinkContainer;
        private SimpleButton butAdd;
        private LayoutControlItem layoutControlItem1;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private PropertyBase actLink;
        private SimpleButton butDelete;
        private SimpleButton butClose;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton butShow;
        private LayoutControlItem layoutControlItem5;

        public xCtrlLinkedDouments(PropertyContainer extLinkContainer)
        {
            this.InitializeComponent();
            this.setIcons();
            this.LinkContainer = extLinkContainer;
        }

        private void butAdd_Click(object sender, EventArgs e)
        {
            string message;
            solvino.TC_LinkedDocs.addDoc(LinkContainer, out message);
            if (message != "")
            {
                garvotorMessageBox.ShowMessage(message, "Achtung");
            }
            refresh();
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            if (!this.hasActLink())
            {
                return;
            }
            if (garvotorMessageBox.ShowMessage("Diesen Link wirklich löschen?") == DialogResult.No)
            {
                return;
            }
            string documentPath = System.IO.Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(true), this.actLink.GetValueString());
            if (System.IO.File.Exists(documentPath) && (garvotorMessageBox.ShowMessage("Hinterlegtes Dokument ebenfalls von Festplatte löschen?") == DialogResult.Yes))
            {
                System.IO.File.Delete(documentPath);
            }
            this.delActLink();
        }

        private void butShow_Click(object sender, EventArgs e)
        {
            this.showDoc();
        }

        private void delActLink()
        {
            this.LinkContainer.DeleteProperty(this.actLink);
            this.refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private bool hasActLink()
        {
            if (this.actLink == null)
            {
                garvotorMessageBox.ShowMessage("Link auswählen!", "Achtung");
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip toolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new LayoutControl();
            this.butShow = new SimpleButton();
            this.butClose = new SimpleButton();
            this.listBoxLinks = new ListBoxControl();
            this.butDelete = new SimpleButton();
            this.butAdd = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.listBoxLinks.BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlItem5.BeginInit();
            base.SuspendLayout();
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butShow);
            this.layoutControl1.Controls.Add(this.butClose);
            this.layoutControl1.Controls.Add(this.listBoxLinks);
            this.layoutControl1.Controls.Add(this.butDelete);
            this.layoutControl1.Controls.Add(this.butAdd);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(329, 253);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.butShow.Location = new Point(11, 221);
            this.butShow.Name = "butShow";
            this.butShow.Size = new Size(151, 0x16);
            this.butShow.StyleController = this.layoutControl1;
            toolTipItem1.Text = "Zeigt den Link an.\r\nDer Standardviewer für das hinterlegte Format wird geöffnet.";
            toolTip1.Items.Add(toolTipItem1);
            this.butShow.SuperTip = toolTip1;
            this.butShow.TabIndex = 8;
            this.butShow.Text = "Anzeigen";
            this.butShow.Click += new EventHandler(this.butShow_Click);
            this.butClose.Location = new Point(0xa6, 0xdd);
            this.butClose.Name = "butClose";
            this.butClose.Size = new Size(0x98, 0x16);
            this.butClose.StyleController = this.layoutControl1;
            this.butClose.TabIndex = 7;
            this.butClose.Text = "Schließen";
            this.butClose.Click += new EventHandler(this.butClose_Click);
            this.listBoxLinks.Cursor = Cursors.Default;
            this.listBoxLinks.Location = new Point(11, 0x24);
            this.listBoxLinks.Name = "listBoxLinks";
            this.listBoxLinks.Size = new Size(0x133, 0xb5);
            this.listBoxLinks.StyleController = this.layoutControl1;
            this.listBoxLinks.TabIndex = 6;
            this.listBoxLinks.SelectedIndexChanged += new EventHandler(this.listBoxLinks_SelectedIndexChanged);
            this.listBoxLinks.DoubleClick += new EventHandler(this.listBoxLinks_DoubleClick);
            this.butDelete.Location = new Point(0xa6, 10);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new Size(0x98, 0x16);
            this.butDelete.StyleController = this.layoutControl1;
            this.butDelete.TabIndex = 5;
            this.butDelete.Text = "Löschen";
            this.butDelete.Click += new EventHandler(this.butDelete_Click);
            this.butAdd.Location = new Point(11, 10);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new Size(0x97, 0x16);
            this.butAdd.StyleController = this.layoutControl1;
            this.butAdd.TabIndex = 4;
            this.butAdd.Text = "Hinzufügen";
            this.butAdd.Click += new EventHandler(this.butAdd_Click);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(0x149, 0xfd);
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem1.Control = this.butAdd;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(0x9b, 0x1a);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.butDelete;
            this.layoutControlItem2.Location = new Point(0x9b, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(0x9c, 0x1a);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem3.Control = this.listBoxLinks;
            this.layoutControlItem3.Location = new Point(0, 0x1a);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(0x137, 0xb9);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem4.Control = this.butClose;
            this.layoutControlItem4.Location = new Point(0x9b, 0xd3);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(0x9c, 0x1a);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = this.butShow;
            this.layoutControlItem5.Location = new Point(0, 0xd3);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(0x9b, 0x1a);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.layoutControl1);
            base.Name = "xCtrlLinkedDouments";
            base.Size = new Size(0x149, 0xfd);
            base.Load += new EventHandler(this.xCtrlLinkedDouments_Load);
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.listBoxLinks.EndInit();
            this.layoutControlGroup1.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlItem5.EndInit();
            base.ResumeLayout(false);
        }

        private void listBoxLinks_DoubleClick(object sender, EventArgs e)
        {
            this.showDoc();
        }

        private void listBoxLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.actLink = this.listBoxLinks.SelectedItem as PropertyBase;
        }

        private void refresh()
        {
            this.listBoxLinks.DataSource = null;
            this.listBoxLinks.DataSource = this.LinkContainer.Get().ListOfProperties;
        }

        private void setIcons()
        {
            this.butAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icons.Blaetter2.blaetternew.png", true, 0x18, 0x18);
            this.butClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icons.closeCall.png", true, 0x18, 0x18);
            this.butDelete.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icons.Blaetter.close.png", true, 0x18, 0x18);
            this.butShow.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icons.Megafon3.shape21.png", true, 0x18, 0x18);
        }

        private void showDoc()
        {
            string documentPath;
            if (this.hasActLink())
            {
                documentPath = System.IO.Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(true), this.actLink.GetValueString());
                if (!System.IO.File.Exists(documentPath))
                {
                    garvotorMessageBox.ShowMessage("Der Link ist ungültig und wird gelöscht!", "Achtung!");
                    this.delActLink();
                }
                else
                {
                    Root.Reports.RT.ViewDocument(documentPath);
                }
            }
        }

        private void xCtrlLinkedDouments_Load(object sender, EventArgs e)
        {
            this.refresh();
        }
    }
}
