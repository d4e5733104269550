/*
 * Read-only window that lists strings handed in through addItem and offers one button that closes
 * it. The caller creates the form, adds the lines it wants shown, and displays it; nothing is read
 * back from the form.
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
    public class frmNetListDevEx : XtraForm
    {
        private IContainer components;

        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private SimpleButton button1;
        private ListBoxControl listBox1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;

        public frmNetListDevEx()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Appends at the end with no duplicate check, so items appear in the order they were
        /// added.
        /// </summary>
        public void addItem(string itemText)
        {
            listBox1.Items.Add(itemText);
        }

        public void setIcons()
        {
            button1.ImageOptions.Image = Management._Instance.GetImage("cancel.png", true, 24, 24);
        }

        /// <summary>
        /// Closing is the only action the form offers.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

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

        /// <summary>
        /// Designer layout: the list fills the upper area and the close button spans the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            button1 = new SimpleButton();
            listBox1 = new ListBoxControl();
            Root = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)listBox1).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();

            layoutControl1.Controls.Add(button1);
            layoutControl1.Controls.Add(listBox1);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = nameof(layoutControl1);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(386, 326);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = nameof(layoutControl1);

            button1.Location = new Point(12, 292);
            button1.Name = nameof(button1);
            button1.Size = new Size(362, 22);
            button1.StyleController = layoutControl1;
            button1.TabIndex = 4;
            button1.Text = "<cancel text>";
            button1.Click += new EventHandler(button1_Click);

            listBox1.Location = new Point(12, 12);
            listBox1.Name = nameof(listBox1);
            listBox1.Size = new Size(362, 276);
            listBox1.StyleController = layoutControl1;
            listBox1.TabIndex = 1;

            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            Root.Name = nameof(Root);
            Root.Size = new Size(386, 326);
            Root.TextVisible = false;

            layoutControlItem1.Control = listBox1;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = nameof(layoutControlItem1);
            layoutControlItem1.Size = new Size(366, 280);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;

            layoutControlItem2.Control = button1;
            layoutControlItem2.Location = new Point(0, 280);
            layoutControlItem2.Name = nameof(layoutControlItem2);
            layoutControlItem2.Size = new Size(366, 26);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(386, 326);
            ControlBox = false;
            Controls.Add(layoutControl1);
            IconOptions.ColorizeInactiveIcon = DefaultBoolean.False;
            Name = nameof(frmNetListDevEx);
            Text = "<net list title>";
            TopMost = true;

            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)listBox1).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
        }
    }
}
