/*
 * Shows a topmost status window with no control box that walks through three steps, each a label
 * in a left column beside a picture. Callers advance it with setStatus, which recolors the labels
 * so the active step shows in green and the finished one turns black. It then pumps pending window
 * messages so the change is painted even while the caller keeps the UI thread busy.
 */
using WeldeLin.Properties;
namespace WeldeLin
{
    using DevExpress.Utils;
    using DevExpress.Utils.Svg;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using garvotor_Imagemanagement;

    public class frmProjectAssistantDevEx : XtraForm
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem1;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private PictureEdit pictureEdit1;
        private LayoutControlItem layoutControlItem5;

        public frmProjectAssistantDevEx()
        {
            this.InitializeComponent();
            // The 24x24 image is turned into the window icon through a GDI icon handle.
            Bitmap bitmap = new Bitmap(Management._Instance.GetImage(StringDecoder.Decode(0xd084), true, 0x18, 0x18));
            base.Icon = Icon.FromHandle(bitmap.GetHicon());
            this.pictureEdit1.Image = Management._Instance.GetImage(StringDecoder.Decode(0xd0b3), true, 200, 200);
        }

        /// <summary>
        /// Each case only resets the label of the step before it, so steps are expected to arrive
        /// in order 1, 2, 3; step 3 leaves labelControl1 as step 2 set it. Any other value changes
        /// no text but still pumps messages.
        /// </summary>
        public void setStatus(int step)
        {
            switch (step)
            {
                case 1:
                    this.labelControl1.Text = StringDecoder.Decode(0xce3e);
                    this.labelControl1.ForeColor = Color.FromArgb(0x65, 0xb3, 0x3a);
                    break;

                case 2:
                    this.labelControl1.Text = StringDecoder.Decode(0xce73);
                    this.labelControl1.ForeColor = Color.Black;
                    this.labelControl2.Text = StringDecoder.Decode(0xcea2);
                    this.labelControl2.ForeColor = Color.FromArgb(0x65, 0xb3, 0x3a);
                    break;

                case 3:
                    this.labelControl2.Text = StringDecoder.Decode(0xced7);
                    this.labelControl2.ForeColor = Color.Black;
                    this.labelControl3.Text = StringDecoder.Decode(0xcf06);
                    this.labelControl3.ForeColor = Color.FromArgb(0x65, 0xb3, 0x3a);
                    break;

                // Step 4 leaves the labels exactly as step 3 does.
                case 4:
                    this.labelControl2.Text = StringDecoder.Decode(0xced7);
                    this.labelControl2.ForeColor = Color.Black;
                    this.labelControl3.Text = StringDecoder.Decode(0xcf06);
                    this.labelControl3.ForeColor = Color.FromArgb(0x65, 0xb3, 0x3a);
                    break;
            }
            // Without this, label changes would stay unpainted until the caller returns control to
            // the message loop.
            Application.DoEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three stacked label rows, 286 pixels wide at y 0, 75 and 160, with the picture
        /// to their right, in a 555x268 client area.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmProjectAssistantDevEx));
            this.layoutControl1 = new LayoutControl();
            this.pictureEdit1 = new PictureEdit();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.pictureEdit1.Properties.BeginInit();
            this.Root.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem5.BeginInit();
            base.SuspendLayout();
            this.layoutControl1.Controls.Add(this.pictureEdit1);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = StringDecoder.Decode(0x2670);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(840, 7, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(0x22b, 0x10c);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringDecoder.Decode(0x2670);
            this.pictureEdit1.Location = new Point(0x12a, 12);
            this.pictureEdit1.Name = StringDecoder.Decode(0xcf55);
            this.pictureEdit1.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new Size(0xf5, 0xf4);
            this.pictureEdit1.StyleController = this.layoutControl1;
            this.pictureEdit1.TabIndex = 8;
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Appearance.Font = new Font(StringDecoder.Decode(0x56e4), 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.labelControl3.ImageOptions.SvgImage = Resources.appointmentendcontinuearrow;
            this.labelControl3.ImageOptions.SvgImageSize = new Size(0x18, 0x18);
            this.labelControl3.LineVisible = true;
            this.labelControl3.Location = new Point(12, 0xac);
            this.labelControl3.Name = StringDecoder.Decode(0xcf6e);
            this.labelControl3.Size = new Size(0x11a, 0x54);
            this.labelControl3.StyleController = this.layoutControl1;
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = StringDecoder.Decode(0xcf89);
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Appearance.Font = new Font(StringDecoder.Decode(0x56e4), 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = (SvgImage) manager.GetObject(StringDecoder.Decode(0xcfd2));
            this.labelControl2.ImageOptions.SvgImageSize = new Size(0x18, 0x18);
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new Point(12, 0x57);
            this.labelControl2.Name = StringDecoder.Decode(0xd019);
            this.labelControl2.Size = new Size(0x11a, 0x51);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = StringDecoder.Decode(0xced7);
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Appearance.Font = new Font(StringDecoder.Decode(0x56e4), 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.labelControl1.ImageOptions.Alignment = ContentAlignment.MiddleLeft;
            this.labelControl1.ImageOptions.SvgImage = Resources.appointmentendcontinuearrow1;
            this.labelControl1.ImageOptions.SvgImageSize = new Size(0x18, 0x18);
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new Point(12, 12);
            this.labelControl1.Name = StringDecoder.Decode(0xb8f7);
            this.labelControl1.Size = new Size(0x11a, 0x47);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = StringDecoder.Decode(0xce73);
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem5 });
            this.Root.Name = StringDecoder.Decode(0x286b);
            this.Root.Size = new Size(0x22b, 0x10c);
            this.Root.TextVisible = false;
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MinSize = new Size(0x43, 0x11);
            this.layoutControlItem1.Name = StringDecoder.Decode(0x2a13);
            this.layoutControlItem1.Size = new Size(0x11e, 0x4b);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.labelControl2;
            this.layoutControlItem2.Location = new Point(0, 0x4b);
            this.layoutControlItem2.MinSize = new Size(0x43, 0x11);
            this.layoutControlItem2.Name = StringDecoder.Decode(0x44ff);
            this.layoutControlItem2.Size = new Size(0x11e, 0x55);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem3.Control = this.labelControl3;
            this.layoutControlItem3.Location = new Point(0, 160);
            this.layoutControlItem3.MinSize = new Size(0x43, 0x11);
            this.layoutControlItem3.Name = StringDecoder.Decode(0x4245);
            this.layoutControlItem3.Size = new Size(0x11e, 0x58);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem5.Control = this.pictureEdit1;
            this.layoutControlItem5.Location = new Point(0x11e, 0);
            this.layoutControlItem5.MinSize = new Size(0x18, 0x18);
            this.layoutControlItem5.Name = StringDecoder.Decode(0x4f2c);
            this.layoutControlItem5.Size = new Size(0xf9, 0xf8);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x22b, 0x10c);
            base.ControlBox = false;
            base.Controls.Add(this.layoutControl1);
            base.IconOptions.ColorizeInactiveIcon = DefaultBoolean.False;
            base.Name = StringDecoder.Decode(0xd034);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringDecoder.Decode(0xd065);
            base.TopMost = true;
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.pictureEdit1.Properties.EndInit();
            this.Root.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem5.EndInit();
            base.ResumeLayout(false);
        }
    }
}
