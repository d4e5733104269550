// Stand-in for DevExpress splash screens (WinForms splash, wait form and overlay library): shown on the UI thread as plain forms and panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWaitForm
{
    /// <summary>A caption and description beside a turning wait indicator.</summary>
    public class ProgressPanel : Control, ISupportInitialize
    {
        readonly Timer timer = new Timer { Interval = 120 };
        int step;
        string caption = "", description = "";
        public ProgressPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(246, 66);
            timer.Tick += (s, e) => { step = (step + 1) % 12; Invalidate(); };
        }
        public void BeginInit() { }
        public void EndInit() { }
        public string Caption { get => caption; set { caption = value ?? ""; Invalidate(); } }
        public string Description { get => description; set { description = value ?? ""; Invalidate(); } }
        public bool ShowCaption { get; set; } = true;
        public bool ShowDescription { get; set; } = true;
        public DevExpress.XtraEditors.IStyleController StyleController { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); timer.Enabled = Visible; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); timer.Enabled = Visible; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) using (var b = new SolidBrush(Appearance.BackColor)) g.FillRectangle(b, ClientRectangle);
            int cx = 24, cy = Height / 2;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < 12; i++)
            {
                double a = Math.PI * 2 * i / 12;
                int alpha = 40 + 215 * ((i + 12 - step) % 12) / 12;
                using (var b = new SolidBrush(Color.FromArgb(alpha, SystemColors.Highlight)))
                    g.FillEllipse(b, (float)(cx + Math.Cos(a) * 12 - 2.5), (float)(cy + Math.Sin(a) * 12 - 2.5), 5, 5);
            }
            var capFont = AppearanceCaption.HasFont && AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : new Font(Font.FontFamily, Font.Size + 2);
            var descFont = AppearanceDescription.HasFont && AppearanceDescription.Options.UseFont ? AppearanceDescription.Font : Font;
            if (ShowCaption) TextRenderer.DrawText(g, caption, capFont, new Rectangle(48, cy - capFont.Height - 1, Width - 52, capFont.Height + 2), ForeColor, TextFormatFlags.EndEllipsis);
            if (ShowDescription) TextRenderer.DrawText(g, description, descFont, new Rectangle(48, cy + 2, Width - 52, descFont.Height + 2), SystemColors.GrayText, TextFormatFlags.EndEllipsis);
        }
        protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A wait form: a small window with a progress panel.</summary>
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle; ControlBox = false; ShowInTaskbar = false; StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 76);
        }
        public virtual void SetCaption(string caption) { foreach (var p in Controls.OfType<ProgressPanel>()) p.Caption = caption; }
        public virtual void SetDescription(string description) { foreach (var p in Controls.OfType<ProgressPanel>()) p.Description = description; }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum FluentLoadingIndicatorType { Dots, Ring, None }
    public enum SplashFormStartPosition { Default, Manual }

    public class FluentSplashScreenOptions
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string LeftFooter { get; set; }
        public string RightFooter { get; set; }
        public FluentLoadingIndicatorType LoadingIndicatorType { get; set; }
        public Color OpacityColor { get; set; }
        public int Opacity { get; set; } = 255;
        public ImageOptions LogoImageOptions { get; } = new ImageOptions();
    }

    public interface IOverlaySplashScreenHandle { void Close(); }
    public interface IOverlayWindowPainter { void Draw(OverlayWindowCustomDrawContext context); }

    /// <summary>Where the overlay draws: the covered area and where its wait image sits.</summary>
    public class OverlayLayeredWindowObjectInfoArgs
    {
        public OverlayLayeredWindowObjectInfoArgs(Graphics graphics, Rectangle bounds, Rectangle imageBounds) { Graphics = graphics; Bounds = bounds; ImageBounds = imageBounds; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public Rectangle ImageBounds { get; }
    }

    public class OverlayWindowCustomDrawContext
    {
        internal OverlayWindowCustomDrawContext(OverlayLayeredWindowObjectInfoArgs args) { DrawArgs = args; }
        public OverlayLayeredWindowObjectInfoArgs DrawArgs { get; }
        public bool Handled { get; set; }
        /// <summary>
        /// Both methods have empty bodies in this stub, so a custom painter that calls them gets no
        /// default background or wait image. In DevExpress they draw the overlay's standard
        /// background and its wait indicator.
        /// </summary>
        public void DrawBackground() { }
        public void DrawImage() { }
    }

    public abstract class OverlayWindowPainterBase : IOverlayWindowPainter
    {
        public void Draw(OverlayWindowCustomDrawContext context) { Draw(context.DrawArgs); }
        protected internal abstract void Draw(OverlayLayeredWindowObjectInfoArgs drawArgs);
        protected internal virtual bool Click(OverlayLayeredWindowObjectInfoArgs drawArgs, Point p) => false;
    }

    /// <summary>Draws a text on an overlay, centred unless a subclass places it.</summary>
    public class OverlayTextPainter : OverlayWindowPainterBase
    {
        public OverlayTextPainter() { }
        public OverlayTextPainter(string text) { Text = text; }
        public string Text { get; set; } = "";
        public Color Color { get; set; } = Color.Black;
        public Font Font { get; set; } = new Font(SystemFonts.DefaultFont.FontFamily, 12f);
        protected virtual Size CalcTextSize(OverlayLayeredWindowObjectInfoArgs drawArgs) => TextRenderer.MeasureText(Text ?? "", Font);
        protected virtual Rectangle CalcTextBounds(OverlayLayeredWindowObjectInfoArgs drawArgs)
        {
            var s = CalcTextSize(drawArgs);
            var b = drawArgs.Bounds;
            return new Rectangle(b.X + (b.Width - s.Width) / 2, drawArgs.ImageBounds.Bottom + 8, s.Width, s.Height);
        }
        protected internal override void Draw(OverlayLayeredWindowObjectInfoArgs drawArgs)
        {
            TextRenderer.DrawText(drawArgs.Graphics, Text ?? "", Font, CalcTextBounds(drawArgs), Color, TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix);
        }
    }

    /// <summary>Draws an image on an overlay; a click on it runs the click action.</summary>
    public class OverlayImagePainter : OverlayWindowPainterBase
    {
        readonly Action clickAction;
        public OverlayImagePainter() { }
        public OverlayImagePainter(Image image) { Image = image; }
        public OverlayImagePainter(Image image, Image hoverImage, Action clickAction) { Image = image; HoverImage = hoverImage; this.clickAction = clickAction; }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        protected virtual Rectangle CalcImageBounds(OverlayLayeredWindowObjectInfoArgs drawArgs)
        {
            if (Image == null) return Rectangle.Empty;
            var b = drawArgs.Bounds;
            return new Rectangle(b.X + (b.Width - Image.Width) / 2, b.Y + (b.Height - Image.Height) / 2, Image.Width, Image.Height);
        }
        protected internal override void Draw(OverlayLayeredWindowObjectInfoArgs drawArgs)
        {
            var r = CalcImageBounds(drawArgs);
            if (Image != null && !r.IsEmpty) drawArgs.Graphics.DrawImage(Image, r);
        }
        protected internal override bool Click(OverlayLayeredWindowObjectInfoArgs drawArgs, Point p)
        {
            var r = CalcImageBounds(drawArgs);
            if (r.IsEmpty || !r.Contains(p) || clickAction == null) return false;
            clickAction();
            return true;
        }
    }

    public class OverlayWindowCompositePainter : OverlayWindowPainterBase
    {
        readonly OverlayWindowPainterBase[] painters;
        public OverlayWindowCompositePainter(params OverlayWindowPainterBase[] painters) { this.painters = painters ?? new OverlayWindowPainterBase[0]; }
        protected internal override void Draw(OverlayLayeredWindowObjectInfoArgs drawArgs) { foreach (var p in painters) p?.Draw(drawArgs); }
        protected internal override bool Click(OverlayLayeredWindowObjectInfoArgs drawArgs, Point p) => painters.Any(x => x != null && x.Click(drawArgs, p));
    }

    /// <summary>A panel over a control that covers it while work runs: its colour, a turning wait indicator and the painters' content.</summary>
    internal class OverlayPanel : Control, IOverlaySplashScreenHandle
    {
        readonly IOverlayWindowPainter painter;
        readonly Image image;
        readonly Size iconSize;
        readonly Color foreColor;
        readonly Timer timer = new Timer { Interval = 120 };
        int step;
        /// <summary>
        /// The opacity argument is ignored here: the panel is an ordinary opaque child control
        /// painted in the back colour. DevExpress instead draws the overlay as a semi-transparent
        /// layered window over the owner.
        /// </summary>
        public OverlayPanel(Color back, Color fore, int opacity, Image image, IOverlayWindowPainter painter, Size iconSize)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            BackColor = back.IsEmpty ? Color.FromArgb(224, 224, 224) : back;
            foreColor = fore.IsEmpty ? Color.Gray : fore;
            this.painter = painter; this.image = image; this.iconSize = iconSize.IsEmpty ? new Size(48, 48) : iconSize;
            Cursor = Cursors.WaitCursor;
            timer.Tick += (s, e) => { step = (step + 1) % 12; Invalidate(); };
            timer.Start();
        }
        Rectangle ImageBounds => new Rectangle((Width - iconSize.Width) / 2, (Height - iconSize.Height) / 2, iconSize.Width, iconSize.Height);
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var ib = ImageBounds;
            if (image != null) e.Graphics.DrawImage(image, ib);
            else
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                float cx = ib.X + ib.Width / 2f, cy = ib.Y + ib.Height / 2f, rad = ib.Width / 2f - 4;
                for (int i = 0; i < 12; i++)
                {
                    double a = Math.PI * 2 * i / 12;
                    int alpha = 40 + 215 * ((i + 12 - step) % 12) / 12;
                    using (var b = new SolidBrush(Color.FromArgb(alpha, foreColor))) e.Graphics.FillEllipse(b, (float)(cx + Math.Cos(a) * rad - 3), (float)(cy + Math.Sin(a) * rad - 3), 6, 6);
                }
            }
            painter?.Draw(new OverlayWindowCustomDrawContext(new OverlayLayeredWindowObjectInfoArgs(e.Graphics, ClientRectangle, ib)));
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (painter is OverlayWindowPainterBase pb)
                using (var g = CreateGraphics()) pb.Click(new OverlayLayeredWindowObjectInfoArgs(g, ClientRectangle, ImageBounds), e.Location);
        }
        public void Close() { timer.Dispose(); Parent?.Controls.Remove(this); Dispose(); }
        protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>The start-up window of the fluent splash screen: title, subtitle, footer and logo on the option colour.</summary>
    internal class FluentSplashForm : Form
    {
        readonly FluentSplashScreenOptions o;
        public FluentSplashForm(FluentSplashScreenOptions options)
        {
            o = options;
            FormBorderStyle = FormBorderStyle.None; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false; TopMost = true;
            ClientSize = new Size(520, 300);
            // Opacity and LoadingIndicatorType from the options are never read by this form, so no
            // loading indicator is drawn and the colour is fully opaque. DevExpress draws the
            // chosen dots or ring indicator and applies the opacity.
            BackColor = o.OpacityColor.IsEmpty ? Color.FromArgb(40, 40, 40) : o.OpacityColor;
            ForeColor = Color.White;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            Image logo = null;
            try { logo = o.LogoImageOptions.GetImage(); } catch { }
            if (logo != null) g.DrawImage(logo, 30, 30, Math.Min(96, logo.Width), Math.Min(96, logo.Height));
            using (var title = new Font(Font.FontFamily, 20f))
                TextRenderer.DrawText(g, o.Title ?? "", title, new Rectangle(30, 140, Width - 60, 40), ForeColor, TextFormatFlags.EndEllipsis);
            using (var sub = new Font(Font.FontFamily, 12f))
                TextRenderer.DrawText(g, o.Subtitle ?? "", sub, new Rectangle(30, 185, Width - 60, 26), ForeColor, TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, o.LeftFooter ?? "", Font, new Rectangle(30, Height - 50, Width / 2, 40), ForeColor, TextFormatFlags.WordBreak);
            TextRenderer.DrawText(g, o.RightFooter ?? "", Font, new Rectangle(Width / 2, Height - 50, Width / 2 - 30, 40), ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.Right);
        }
    }

    /// <summary>
    /// Shows wait forms, splash screens and overlays. This stand-in shows them on the calling (UI) thread: a wait form is a
    /// modeless window that stays until <see cref="CloseWaitForm"/>; the fluent splash closes itself once another window shows.
    /// </summary>
    public class SplashScreenManager : Component
    {
        static Form splash;
        readonly Form parent;
        readonly Type formType;
        Form waitForm;

        public SplashScreenManager() { }
        public SplashScreenManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// useFadeIn and useFadeOut are ignored in this stub and the form appears and disappears at
        /// once. In DevExpress they turn on fade animation when the splash form shows and closes.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { parent = parentForm; formType = splashFormType; }
        public SplashScreenManager(ContainerControl parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut) { parent = parentControl?.FindForm(); formType = splashFormType; }

        /// <summary>
        /// Nothing in this stub reads ClosingDelay, so CloseWaitForm closes the form immediately.
        /// In DevExpress it sets a delay in milliseconds before the splash form closes.
        /// </summary>
        public int ClosingDelay { get; set; }
        public bool IsSplashFormVisible => waitForm != null && !waitForm.IsDisposed && waitForm.Visible;
        public SplashFormStartPosition SplashFormStartPosition { get; set; }

        /// <summary>Shows the wait form (the configured type, or a plain one with a progress panel) over the parent form.</summary>
        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            Form f = null;
            try { if (formType != null && typeof(Form).IsAssignableFrom(formType)) f = (Form)Activator.CreateInstance(formType); } catch { f = null; }
            if (f == null)
            {
                var wf = new DevExpress.XtraWaitForm.WaitForm();
                wf.Controls.Add(new DevExpress.XtraWaitForm.ProgressPanel { Dock = DockStyle.Fill });
                f = wf;
            }
            f.ShowInTaskbar = false;
            // The form is always centred on the visible parent, or on the primary screen's working
            // area, whatever SplashFormStartPosition holds; this stub never honours a Manual
            // position.
            f.StartPosition = FormStartPosition.Manual;
            var owner = parent != null && !parent.IsDisposed ? parent : null;
            var area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.X + (area.Width - f.Width) / 2, area.Y + (area.Height - f.Height) / 2);
            if (owner != null && owner.Visible) f.Show(owner); else f.Show();
            waitForm = f;
            PaintNow(f);
        }
        public void CloseWaitForm()
        {
            var f = waitForm;
            waitForm = null;
            if (f != null && !f.IsDisposed) { f.Close(); f.Dispose(); }
        }
        public void SetWaitFormCaption(string caption) { (waitForm as DevExpress.XtraWaitForm.WaitForm)?.SetCaption(caption); if (waitForm != null) PaintNow(waitForm); }
        public void SetWaitFormDescription(string description) { (waitForm as DevExpress.XtraWaitForm.WaitForm)?.SetDescription(description); if (waitForm != null) PaintNow(waitForm); }

        /// <summary>Lets the window system map and paint a window shown while the caller keeps the UI thread busy.</summary>
        static void PaintNow(Form f)
        {
            for (int i = 0; i < 3 && !f.IsDisposed; i++) { Application.DoEvents(); f.Refresh(); }
        }

        /// <summary>Shows the start-up splash; it closes itself once another window of the program is shown.</summary>
        public static void ShowFluentSplashScreen(FluentSplashScreenOptions fluentOptions, Form parentForm = null, bool useFadeIn = true, bool useFadeOut = true)
        {
            // parentForm, useFadeIn and useFadeOut are ignored here: the splash always centres on
            // the screen, has no owner and shows without fading. In DevExpress the parent form and
            // the fade flags are honoured.
            CloseForm();
            var f = new FluentSplashForm(fluentOptions ?? new FluentSplashScreenOptions());
            f.Show();
            PaintNow(f);
            splash = f;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                if (splash != f || f.IsDisposed) { timer.Dispose(); return; }
                if (Application.OpenForms.Cast<Form>().Any(o => o != f && o.Visible && !(o is DevExpress.XtraWaitForm.WaitForm))) { timer.Dispose(); CloseForm(); }
            };
            timer.Start();
        }
        public static void CloseForm() { var f = splash; splash = null; if (f != null && !f.IsDisposed) { f.Close(); f.Dispose(); } }
        /// <summary>
        /// throwException is ignored, and closing when no splash is shown does nothing in this
        /// stub. In DevExpress the flag decides whether that case throws.
        /// </summary>
        public static void CloseForm(bool throwException) => CloseForm();

        /// <summary>Covers a control with an overlay panel until <see cref="CloseOverlayForm"/>.</summary>
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner, bool fadeIn = true, bool fadeOut = true, Color backColor = default, Color foreColor = default,
            int opacity = 130, Image image = null, IOverlayWindowPainter customPainter = null, string skinName = null, bool useDirectX = false, Size iconSize = default)
        {
            if (owner == null) throw new ArgumentNullException(nameof(owner));
            // fadeIn, fadeOut, skinName and useDirectX are ignored in this stub. The overlay is a
            // child control anchored to the owner's client area, not a separate window, so it
            // covers only the owner's client rectangle and sits beneath the owner's own Controls
            // collection.
            var p = new OverlayPanel(backColor, foreColor, opacity, image, customPainter, iconSize) { Bounds = owner.ClientRectangle, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            owner.Controls.Add(p);
            p.BringToFront();
            p.Refresh();
            return p;
        }
        public static void CloseOverlayForm(IOverlaySplashScreenHandle handle) { handle?.Close(); }
    }
}
