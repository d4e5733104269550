/*
 * Dialog that adds a new material or edits an existing one, taking a name and a short identifier.
 * The caller picks the mode in the constructor and, for editing, fills the name through
 * _Bezeichnung before the form loads. On load in edit mode the current name is remembered and the
 * identifier is looked up from it. OK checks that both fields are non-blank, then calls
 * addMAterial or editMaterial on WeldeLin.Get() and closes; Cancel only closes.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLin
{
    public class frmMaterialDevEx : XtraForm
    {
        private IContainer components;

        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private SimpleButton buttonOK;
        private SimpleButton buttonCancel;
        private TextEdit textBoxName;
        private TextEdit textBoxShort;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem3;
        private EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Chooses add versus edit in the OK handler, and whether loading looks up existing data.
        /// </summary>
        private bool _isNew = true;
        /// <summary>
        /// Name as it was when the form loaded, passed to editMaterial as its first argument even
        /// if the user has since changed the name box.
        /// </summary>
        private string oldName = "";

        public frmMaterialDevEx(bool isNew)
        {
            InitializeComponent();
            setIcons();
            _isNew = isNew;
        }

        /// <summary>
        /// Write-only; in edit mode it must be set before Load fires, because Load copies the text
        /// box into oldName and looks up the identifier with it.
        /// </summary>
        public string _Bezeichnung
        {
            set { textBoxName.Text = value; }
        }

        public void setIcons()
        {
            // The form icon comes from converting the loaded bitmap into an icon handle.
            System.Drawing.Bitmap bmpImage = new System.Drawing.Bitmap(Management._Instance.GetImage("GARVOTOR.ico", true, 24, 24));
            Icon = System.Drawing.Icon.FromHandle(bmpImage.GetHicon());

            buttonOK.ImageOptions.Image = Management._Instance.GetImage("accept.png", true, 24, 24);
            buttonCancel.ImageOptions.Image = Management._Instance.GetImage("cancel.png", true, 24, 24);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Trim is used only for this check: whitespace-only input is rejected, but the
            // untrimmed text is what gets stored.
            if (textBoxName.Text.Trim() == "")
            {
                DialogResult dialogResult = MessageBox.Show("Bitte geben Sie eine Bezeichnung ein.");
                return;
            }
            if (textBoxShort.Text.Trim() == "")
            {
                DialogResult dialogResult = MessageBox.Show("Bitte geben Sie eine Kennung ein.");
                return;
            }
            if (_isNew)
                WeldeLin.Get().addMAterial(textBoxName.Text, textBoxShort.Text);
            else
                WeldeLin.Get().editMaterial(oldName, textBoxName.Text, textBoxShort.Text);
            // Reached only after both checks pass, so an empty field keeps the dialog open.
            Close();
        }

        private void frmMaterial_Load(object sender, EventArgs e)
        {
            if (!_isNew)
            {
                oldName = textBoxName.Text;
                // The identifier shown is the one for ISYBAU_2013.
                textBoxShort.Text = WeldeLin.Get().getMatBezISYBAU(oldName, IsybauVersions.ISYBAU_2013);
                Text = "Material bearbeiten";
            }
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
        /// Designer layout: identifier field on top, name field below, a spacer, then OK and Cancel
        /// side by side.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            buttonOK = new SimpleButton();
            buttonCancel = new SimpleButton();
            textBoxName = new TextEdit();
            textBoxShort = new TextEdit();
            Root = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)textBoxName.Properties).BeginInit();
            ((ISupportInitialize)textBoxShort.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();

            layoutControl1.Controls.Add(buttonOK);
            layoutControl1.Controls.Add(buttonCancel);
            layoutControl1.Controls.Add(textBoxName);
            layoutControl1.Controls.Add(textBoxShort);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = nameof(layoutControl1);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(304, 114);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = nameof(layoutControl1);

            buttonOK.Location = new Point(12, 80);
            buttonOK.Name = nameof(buttonOK);
            buttonOK.Size = new Size(138, 22);
            buttonOK.StyleController = layoutControl1;
            buttonOK.TabIndex = 7;
            buttonOK.Text = "<OK text>";
            buttonOK.Click += new EventHandler(buttonOK_Click);

            buttonCancel.Location = new Point(154, 80);
            buttonCancel.Name = nameof(buttonCancel);
            buttonCancel.Size = new Size(138, 22);
            buttonCancel.StyleController = layoutControl1;
            buttonCancel.TabIndex = 6;
            buttonCancel.Text = "<cancel text>";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            textBoxName.Location = new Point(122, 36);
            textBoxName.Name = nameof(textBoxName);
            textBoxName.Size = new Size(170, 20);
            textBoxName.StyleController = layoutControl1;
            textBoxName.TabIndex = 5;

            textBoxShort.Location = new Point(122, 12);
            textBoxShort.Name = nameof(textBoxShort);
            textBoxShort.Size = new Size(170, 20);
            textBoxShort.StyleController = layoutControl1;
            textBoxShort.TabIndex = 4;

            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem4, layoutControlItem3, emptySpaceItem1 });
            Root.Name = nameof(Root);
            Root.Size = new Size(304, 114);
            Root.TextVisible = false;

            layoutControlItem1.Control = textBoxShort;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = nameof(layoutControlItem1);
            layoutControlItem1.Size = new Size(284, 24);
            layoutControlItem1.Text = "<short label>";
            layoutControlItem1.TextSize = new Size(98, 13);

            layoutControlItem2.Control = textBoxName;
            layoutControlItem2.Location = new Point(0, 24);
            layoutControlItem2.Name = nameof(layoutControlItem2);
            layoutControlItem2.Size = new Size(284, 24);
            layoutControlItem2.Text = "<name label>";
            layoutControlItem2.TextSize = new Size(98, 13);

            layoutControlItem4.Control = buttonOK;
            layoutControlItem4.Location = new Point(0, 68);
            layoutControlItem4.Name = nameof(layoutControlItem4);
            layoutControlItem4.Size = new Size(142, 26);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;

            layoutControlItem3.Control = buttonCancel;
            layoutControlItem3.Location = new Point(142, 68);
            layoutControlItem3.Name = nameof(layoutControlItem3);
            layoutControlItem3.Size = new Size(142, 26);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;

            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 48);
            emptySpaceItem1.Name = nameof(emptySpaceItem1);
            emptySpaceItem1.Size = new Size(284, 20);
            emptySpaceItem1.TextSize = new Size(0, 0);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(304, 114);
            ControlBox = false;
            Controls.Add(layoutControl1);
            Name = nameof(frmMaterialDevEx);
            Text = "<material title>";
            TopMost = true;
            Load += new EventHandler(frmMaterial_Load);

            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)textBoxName.Properties).EndInit();
            ((ISupportInitialize)textBoxShort.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
