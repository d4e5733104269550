// Stand-in for DevExpress XtraBars alerts (WinForms alert windows library): small alert windows that close themselves.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormDisplaySpeed { Fast, Moderate, Slow, Slowest }
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum AlertFormCloseReason { None, TimeUp, UserClosing }

    public interface IAlertControl { }

    /// <summary>What an alert shows: caption, text, image and a tag.</summary>
    public class AlertInfo
    {
        public AlertInfo(string caption, string text) : this(caption, text, null, null, null) { }
        public AlertInfo(string caption, string text, string hotTrackedText) : this(caption, text, hotTrackedText, null, null) { }
        public AlertInfo(string caption, string text, Image image) : this(caption, text, null, image, null) { }
        public AlertInfo(string caption, string text, string hotTrackedText, Image image) : this(caption, text, hotTrackedText, image, null) { }
        public AlertInfo(string caption, string text, string hotTrackedText, Image image, object tag)
        { Caption = caption; Text = text; HotTrackedText = hotTrackedText; Image = image; Tag = tag; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public string HotTrackedText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class AlertFormEventArgs : EventArgs
    {
        public AlertFormEventArgs(AlertFormCore form) { AlertForm = form; }
        public AlertFormCore AlertForm { get; }
        public object Info => AlertForm?.Info;
    }
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);

    public class AlertFormLoadEventArgs : AlertFormEventArgs { public AlertFormLoadEventArgs(AlertFormCore form) : base(form) { } }
    public delegate void AlertFormLoadEventHandler(object sender, AlertFormLoadEventArgs e);

    public class AlertFormClosingEventArgs : AlertFormEventArgs
    {
        public AlertFormClosingEventArgs(AlertFormCore form, AlertFormCloseReason reason) : base(form) { CloseReason = reason; }
        public AlertFormCloseReason CloseReason { get; }
        public bool Cancel { get; set; }
    }
    public delegate void AlertFormClosingEventHandler(object sender, AlertFormClosingEventArgs e);

    public class AlertFormWidthEventArgs : EventArgs
    {
        public AlertFormWidthEventArgs(int width) { Width = width; }
        public int Width { get; set; }
    }
    public delegate void GetDesiredFormWidthEventHandler(object sender, AlertFormWidthEventArgs e);

    /// <summary>A button of an alert window.</summary>
    public class AlertButton
    {
        public bool Down { get; private set; }
        public bool Visible { get; set; } = true;
        public void SetDown(bool down) { Down = down; }
    }
    public class AlertButtons
    {
        public AlertButton PinButton { get; } = new AlertButton();
    }

    /// <summary>Draws an alert window: image, caption and text.</summary>
    public class AlertPainter
    {
        public AlertPainter(AlertFormCore form) { Owner = form; }
        public AlertFormCore Owner { get; }
        /// <summary>Draws the window's background; caption, text and image are drawn over it afterwards.</summary>
        protected internal virtual void DrawContent(GraphicsCache graphicsCache, Skin skin)
        {
            using (var b = new SolidBrush(Owner.BackColor)) graphicsCache.Graphics.FillRectangle(b, Owner.ClientRectangle);
        }
    }

    /// <summary>The alert window: shown without taking focus, closed by its close glyph or after the control's delay.</summary>
    public class AlertFormCore : Form
    {
        readonly AlertPainter painter;
        public AlertFormCore()
        {
            FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; TopMost = true;
            BackColor = SystemColors.Info; Size = new Size(300, 90);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            painter = CreatePainter();
        }
        public AlertInfo Info { get; protected set; }
        public AlertButtons Buttons { get; } = new AlertButtons();
        public int StickBorderLength { get; set; }
        public double OpacityLevel { get; set; } = 1;
        internal AlertControl Control { get; set; }
        protected virtual AlertPainter CreatePainter() => new AlertPainter(this);
        protected override bool ShowWithoutActivation => true;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var cache = new GraphicsCache(e.Graphics)) (painter ?? CreatePainter()).DrawContent(cache, null);
            DrawTexts(e.Graphics);
        }

        /// <summary>Image, caption, text and the close glyph, in the alert control's caption and text colours.</summary>
        void DrawTexts(Graphics g)
        {
            var r = ClientRectangle;
            if (Info == null) return;
            var capApp = Control?.AppearanceCaption; var txtApp = Control?.AppearanceText;
            Color capColor = capApp != null && capApp.Options.UseForeColor && !capApp.ForeColor.IsEmpty ? capApp.ForeColor : ForeColor;
            Color txtColor = txtApp != null && txtApp.Options.UseForeColor && !txtApp.ForeColor.IsEmpty ? txtApp.ForeColor : ForeColor;
            int x = 10;
            if (Info.Image != null) { g.DrawImage(Info.Image, 10, 10, Math.Min(32, Info.Image.Width), Math.Min(32, Info.Image.Height)); x = 50; }
            using (var bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(g, Info.Caption ?? "", capApp != null && capApp.HasFont && capApp.Options.UseFont ? capApp.Font : bold, new Rectangle(x, 8, r.Width - x - 24, 20), capColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            TextRenderer.DrawText(g, Info.Text ?? "", Font, new Rectangle(x, 30, r.Width - x - 8, r.Height - 36), txtColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            TextRenderer.DrawText(g, "\u2715", Font, new Rectangle(r.Width - 20, 4, 16, 16), txtColor, TextFormatFlags.HorizontalCenter);
            System.Windows.Forms.ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.X > Width - 24 && e.Y < 24) Control?.CloseForm(this, AlertFormCloseReason.UserClosing);
            else Control?.RaiseClick(this);
        }
    }

    public class AlertForm : AlertFormCore
    {
        public AlertForm() { }
        public AlertForm(Point location, IAlertControl control, AlertInfo info) { Location = location; Info = info; Control = control as AlertControl; }
    }

    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info, AlertFormCore form) { Info = info; AlertForm = form; }
        public AlertInfo Info { get; }
        public AlertFormCore AlertForm { get; }
    }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    /// <summary>Shows alert windows at a screen corner, stacked, each closing itself after <see cref="AutoFormDelay"/> ms unless pinned.</summary>
    public class AlertControl : Component, IAlertControl, ISupportInitialize
    {
        public AlertControl() { }
        public AlertControl(IContainer container) : this() { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }

        public event AlertFormEventHandler BeforeFormShow;
        public event AlertFormLoadEventHandler FormLoad;
        public event AlertFormClosingEventHandler FormClosing;
        public event GetDesiredFormWidthEventHandler GetDesiredAlertFormWidth;
        public event AlertClickEventHandler AlertClick;

        /// <summary>
        /// AllowHotTrack, like the HotTrackedText of AlertInfo, has no effect here: the text is
        /// never highlighted or replaced when the mouse is over it, unlike DevExpress.
        /// </summary>
        public bool AllowHotTrack { get; set; } = true;
        public int AutoFormDelay { get; set; } = 7000;
        /// <summary>
        /// AutoHeight is ignored in this stub and every window is 90 pixels high, unlike
        /// DevExpress, which fits the window's height to its text when this is set.
        /// </summary>
        public bool AutoHeight { get; set; }
        /// <summary>
        /// FormDisplaySpeed is stored but never read here, so windows appear and close at once,
        /// whereas DevExpress uses it to set the speed of the alert window's show and hide
        /// animation.
        /// </summary>
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public int FormMaxCount { get; set; }
        public DevExpress.Utils.AppearanceObject AppearanceCaption { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject AppearanceText { get; } = new DevExpress.Utils.AppearanceObject();
        /// <summary>
        /// ShowCloseButton is never read in this stub, so the close glyph is always drawn and a
        /// click in that corner always closes the window, whereas DevExpress hides the close button
        /// when this is false.
        /// </summary>
        public bool ShowCloseButton { get; set; } = true;
        public List<AlertFormCore> AlertFormList { get; } = new List<AlertFormCore>();

        protected virtual AlertForm CreateAlertForm(Point location, AlertControl control, AlertInfo info) => new AlertForm(location, control, info);

        public void Show(Form owner, string caption, string text) => Show(owner, new AlertInfo(caption, text));
        public void Show(Form owner, string caption, string text, Image image) => Show(owner, new AlertInfo(caption, text, image));
        public void Show(Form owner, string caption, string text, string hotTrackedText) => Show(owner, new AlertInfo(caption, text, hotTrackedText));
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image) => Show(owner, new AlertInfo(caption, text, hotTrackedText, image));
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image, object tag) => Show(owner, new AlertInfo(caption, text, hotTrackedText, image, tag));

        /// <summary>Creates the alert window, places it at the chosen corner above the open ones and shows it.</summary>
        public void Show(Form owner, AlertInfo info)
        {
            var wa = owner != null && owner.IsHandleCreated ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            var wargs = new AlertFormWidthEventArgs(300);
            GetDesiredAlertFormWidth?.Invoke(this, wargs);
            int width = Math.Max(150, wargs.Width), height = 90;
            // Disposed forms leave the list here, not in their Disposed event: callers dispose them while enumerating it.
            AlertFormList.RemoveAll(f => f.IsDisposed);
            int stacked = 0;
            foreach (var f in AlertFormList) stacked += f.Height + 4;
            int x = FormLocation == AlertFormLocation.BottomLeft || FormLocation == AlertFormLocation.TopLeft ? wa.Left + 8 : wa.Right - width - 8;
            int y = FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight ? wa.Top + 8 + stacked : wa.Bottom - height - 8 - stacked;
            var form = CreateAlertForm(new Point(x, y), this, info);
            form.Control = this;
            form.Size = new Size(width, height);
            form.Location = new Point(x, y);
            for (int guard = 0; FormMaxCount > 0 && AlertFormList.Count >= FormMaxCount && guard < 20; guard++) CloseForm(AlertFormList[0], AlertFormCloseReason.None);
            BeforeFormShow?.Invoke(this, new AlertFormEventArgs(form));
            AlertFormList.Add(form);
            form.FormClosed += (s, e) => AlertFormList.Remove(form);
            FormLoad?.Invoke(this, new AlertFormLoadEventArgs(form));
            if (form.IsDisposed) return;
            if (owner != null && owner.Visible) form.Show(owner); else form.Show();
            if (AutoFormDelay > 0)
            {
                var timer = new Timer { Interval = AutoFormDelay };
                timer.Tick += (s, e) =>
                {
                    if (form.IsDisposed || form.Buttons.PinButton.Down && AlertFormList.Count > 0 && AlertFormList[AlertFormList.Count - 1] != form) { }
                    if (form.IsDisposed || !form.Buttons.PinButton.Down) { timer.Dispose(); CloseForm(form, AlertFormCloseReason.TimeUp); }
                };
                form.Disposed += (s, e) => timer.Dispose();
                timer.Start();
            }
        }

        internal void CloseForm(AlertFormCore form, AlertFormCloseReason reason)
        {
            if (form.IsDisposed) return;
            var args = new AlertFormClosingEventArgs(form, reason);
            FormClosing?.Invoke(this, args);
            if (args.Cancel) return;
            AlertFormList.Remove(form);
            if (!form.IsDisposed) form.Close();
        }
        internal void RaiseClick(AlertFormCore form) => AlertClick?.Invoke(this, new AlertClickEventArgs(form.Info, form));
    }
}
