// Stand-in for DevExpress (WinForms controls library): flyout panels, mouse/paint args, workspace transitions and MVVM bindings of DevExpress.Utils.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;

namespace DevExpress.Utils
{
    public enum FlyoutPanelButtonPanelLocation { Top, Bottom }

    public class XtraPaintEventArgs : EventArgs
    {
        public XtraPaintEventArgs(GraphicsCache cache, PaintEventArgs e) { Cache = cache; Graphics = e.Graphics; ClipRectangle = e.ClipRectangle; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get; }
        public Rectangle ClipRectangle { get; }
    }
    public delegate void XtraPaintEventHandler(object sender, XtraPaintEventArgs e);

    /// <summary>Mouse arguments that can be marked handled.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        /// <summary>The same arguments as DXMouseEventArgs (the instance itself when it is one).</summary>
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) => e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        public static DXMouseEventArgs GetMouseArgs(Control control, EventArgs e)
        {
            if (e is MouseEventArgs me) return GetMouseArgs(me);
            var p = control != null && control.IsHandleCreated ? control.PointToClient(Control.MousePosition) : Point.Empty;
            return new DXMouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0);
        }
    }

    /// <summary>Drag cursors.</summary>
    public static class DragAndDropCursors
    {
        public static DevExpress.Portable.Input.PortableCursor GetCursor(DevExpress.Portable.Input.PortableDragDropEffects effects) => new DevExpress.Portable.Input.PortableCursor(effects);
    }

    public class FlyoutPanelOptions
    {
        public PopupToolWindowAnchor AnchorType { get; set; } = PopupToolWindowAnchor.TopRight;
        public PopupToolWindowAnimation AnimationType { get; set; }
        /// <summary>
        /// Never read in this stub, so the panel stays open when its owner hides; DevExpress closes
        /// the flyout then while this is true.
        /// </summary>
        public bool CloseOnHidingOwner { get; set; } = true;
        public bool CloseOnOuterClick { get; set; }
        public int HorzIndent { get; set; }
        public int VertIndent { get; set; }
        public Point Location { get; set; }
    }

    public class FlyoutPanelButtonOptions
    {
        public FlyoutPanelButtonOptions() { Buttons = new BaseButtonCollection(); }
        public BaseButtonCollection Buttons { get; }
        public bool ShowButtonPanel { get; set; }
        public int ButtonPanelHeight { get; set; } = 30;
        public FlyoutPanelButtonPanelLocation ButtonPanelLocation { get; set; }
        /// <summary>
        /// Never read in this stub: the button bar always flows right to left. DevExpress aligns
        /// the button panel's content by this value.
        /// </summary>
        public ContentAlignment ButtonPanelContentAlignment { get; set; } = ContentAlignment.MiddleRight;
    }

    public class FlyoutPanelBeakOptions
    {
        public BeakPanelBeakLocation BeakLocation { get; set; }
        public bool CloseOnOuterClick { get; set; } = true;
        /// <summary>
        /// BackColor and BorderColor are never read in this stub. The tool form takes the owner's
        /// back color and a fixed ControlDark border, while DevExpress paints the beak form in
        /// these colors.
        /// </summary>
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
    }

    public class FlyoutPanelButtonClickEventArgs : EventArgs
    {
        public FlyoutPanelButtonClickEventArgs(IBaseButton button) { Button = button; }
        public IBaseButton Button { get; }
    }
    public delegate void FlyoutPanelButtonClickEventHandler(object sender, FlyoutPanelButtonClickEventArgs e);

    /// <summary>A panel shown as a tool window beside its OwnerControl (ShowPopup) or as a beak form at a point (ShowBeakForm).</summary>
    public class FlyoutPanel : XtraUserControl, ISupportInitialize
    {
        FlyoutPanelToolForm toolForm;
        Control homeParent; int homeIndex;
        readonly FlowLayoutPanel buttonBar;
        public FlyoutPanel()
        {
            Options = new FlyoutPanelOptions();
            OptionsButtonPanel = new FlyoutPanelButtonOptions();
            OptionsBeakPanel = new FlyoutPanelBeakOptions();
            buttonBar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Visible = false, WrapContents = false, FlowDirection = FlowDirection.RightToLeft };
            OptionsButtonPanel.Buttons.CollectionChanged += (s, e) => RebuildButtons();
            Controls.Add(buttonBar);
            Visible = false;
        }
        public Control OwnerControl { get; set; }
        public FlyoutPanelOptions Options { get; }
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; }
        public FlyoutPanelBeakOptions OptionsBeakPanel { get; }
        public bool IsPopupOpen => toolForm != null && toolForm.Visible;
        public event FlyoutPanelButtonClickEventHandler ButtonClick;
        public event EventHandler Shown;
        public event EventHandler Hidden;
        public void BeginInit() { }
        public void EndInit() { RebuildButtons(); }

        void RebuildButtons()
        {
            buttonBar.Controls.Clear();
            foreach (var b in OptionsButtonPanel.Buttons)
            {
                var bb = b as DevExpress.XtraEditors.ButtonPanel.BaseButton;
                if (bb == null || !bb.Visible) continue;
                buttonBar.Controls.Add(bb.CreateControl(() => ButtonClick?.Invoke(this, new FlyoutPanelButtonClickEventArgs(bb)), null));
            }
            buttonBar.Dock = OptionsButtonPanel.ButtonPanelLocation == FlyoutPanelButtonPanelLocation.Top ? DockStyle.Top : DockStyle.Bottom;
            buttonBar.Height = OptionsButtonPanel.ButtonPanelHeight;
            buttonBar.Visible = OptionsButtonPanel.ShowButtonPanel && buttonBar.Controls.Count > 0;
        }

        /// <summary>Where the panel goes (screen point of its top-left corner) by the anchor type.</summary>
        protected virtual Point CalcLocation()
        {
            var owner = OwnerControl ?? Parent;
            if (owner == null || !owner.IsHandleCreated) return Control.MousePosition;
            var r = owner.RectangleToScreen(owner.ClientRectangle);
            int h = Options.HorzIndent, v = Options.VertIndent;
            switch (Options.AnchorType)
            {
                case PopupToolWindowAnchor.Manual: return owner.PointToScreen(Options.Location);
                case PopupToolWindowAnchor.TopLeft: return new Point(r.Left + h, r.Top + v);
                case PopupToolWindowAnchor.Top: return new Point(r.Left + (r.Width - Width) / 2, r.Top + v);
                case PopupToolWindowAnchor.Left: return new Point(r.Left + h, r.Top + (r.Height - Height) / 2);
                case PopupToolWindowAnchor.Right: return new Point(r.Right - Width - h, r.Top + (r.Height - Height) / 2);
                case PopupToolWindowAnchor.Bottom: return new Point(r.Left + (r.Width - Width) / 2, r.Bottom - Height - v);
                case PopupToolWindowAnchor.Center: return new Point(r.Left + (r.Width - Width) / 2, r.Top + (r.Height - Height) / 2);
                default: return new Point(r.Right - Width - h, r.Top + v);
            }
        }

        public void ShowPopup() => ShowPopup(false);
        /// <summary>
        /// In this stub the immediate argument and Options.AnimationType are ignored, so the panel
        /// always appears at once. DevExpress plays the chosen show animation unless immediate is
        /// true.
        /// </summary>
        public void ShowPopup(bool immediate)
        {
            if (IsPopupOpen) return;
            var owner = OwnerControl ?? Parent;
            Show(new FlyoutPanelToolForm(owner, this, Options), CalcLocation());
        }
        public void HidePopup() => HidePopup(false);
        /// <summary>
        /// The immediate argument is ignored here and the form closes at once, with no hide
        /// animation as in DevExpress.
        /// </summary>
        public void HidePopup(bool immediate) => CloseToolForm();

        /// <summary>Shows the panel as a beak form pointing at the owner (or the mouse).</summary>
        public void ShowBeakForm(bool immediate = false) => ShowBeakForm(Control.MousePosition, immediate);
        public void ShowBeakForm(Point screenPoint, bool immediate = false)
        {
            if (IsPopupOpen) return;
            var owner = OwnerControl ?? Parent;
            var rect = owner != null && owner.IsHandleCreated ? owner.RectangleToScreen(owner.ClientRectangle) : new Rectangle(screenPoint, Size.Empty);
            var loc = owner != null && owner.IsHandleCreated ? new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2) : screenPoint;
            var form = CreateBeakFormCore(owner, this, rect, loc, Point.Empty);
            Show(form, form.RequestedLocation ?? loc);
        }
        public void HideBeakForm(bool immediate = false) => CloseToolForm();
        /// <summary>The form the panel is shown in now (Form is null while the panel is closed).</summary>
        public FlyoutPanelObjectInfo GetCurrentObjectInfo() => new FlyoutPanelObjectInfo { Form = toolForm };

        protected virtual FlyoutPanelToolForm CreateBeakFormCore(Control owner, FlyoutPanel content, Rectangle rect, Point loc, Point offset)
            => new FlyoutPanelBeakForm(owner, content, new BeakFlyoutPanelOptions(loc) { CloseOnOuterClick = OptionsBeakPanel.CloseOnOuterClick });

        void Show(FlyoutPanelToolForm form, Point location)
        {
            CloseToolForm();
            homeParent = Parent; homeIndex = homeParent?.Controls.GetChildIndex(this) ?? 0;
            toolForm = form;
            form.Attach(this);
            form.Location = location;
            Visible = true;
            var ownerForm = (OwnerControl ?? homeParent)?.FindForm();
            if (ownerForm != null && ownerForm != form) form.Show(ownerForm); else form.Show();
            form.AfterShown();
            Shown?.Invoke(this, EventArgs.Empty);
        }
        void CloseToolForm()
        {
            var f = toolForm;
            if (f == null) return;
            toolForm = null;
            Visible = false;
            f.Controls.Remove(this);
            if (homeParent != null && !homeParent.IsDisposed) { homeParent.Controls.Add(this); homeParent.Controls.SetChildIndex(this, homeIndex); }
            f.Close();
            f.Dispose();
            Hidden?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>What GetCurrentObjectInfo reports: the form a flyout panel is shown in.</summary>
    public class FlyoutPanelObjectInfo
    {
        public FlyoutPanelToolForm Form { get; set; }
    }

    /// <summary>A panel placed in a FlyoutPanel.</summary>
    public class FlyoutPanelControl : PanelControl
    {
        public FlyoutPanelControl() { Dock = DockStyle.Fill; BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; }
        public FlyoutPanel FlyoutPanel { get; set; }
    }

    /// <summary>Transition effect between workspaces (shown without animation).</summary>
    public class WorkspaceManager : Component
    {
        public WorkspaceManager() { }
        public WorkspaceManager(IContainer container) { container?.Add(this); }
        public Control TargetControl { get; set; }
        public object TransitionType { get; set; }
        public bool AllowTransitionAnimation { get; set; }
    }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual, TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    public enum PopupToolWindowAnimation { Fade, Slide }

    public class BeakFlyoutPanelOptions : FlyoutPanelOptions
    {
        public BeakFlyoutPanelOptions(Point beakLocation) { BeakLocation = beakLocation; }
        public Point BeakLocation { get; }
    }

    /// <summary>The borderless tool window a flyout panel is shown in.</summary>
    public class FlyoutPanelToolForm : Form
    {
        public FlyoutPanelToolForm(Control owner, FlyoutPanel content, FlyoutPanelOptions options)
        {
            OwnerControl = owner; Content = content; ToolWindowOptions = options ?? new FlyoutPanelOptions();
            FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; TopMost = false;
            Padding = new Padding(1);
            BackColor = owner?.BackColor ?? SystemColors.Control;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
        public Control OwnerControl { get; }
        public FlyoutPanel Content { get; }
        public FlyoutPanelOptions ToolWindowOptions { get; }
        internal Point? RequestedLocation => (ToolWindowOptions as BeakFlyoutPanelOptions)?.AnchorType == PopupToolWindowAnchor.Manual ? ((BeakFlyoutPanelOptions)ToolWindowOptions).BeakLocation : (Point?)null;
        internal void Attach(FlyoutPanel panel)
        {
            panel.Parent?.Controls.Remove(panel);
            panel.Dock = DockStyle.Fill;
            ClientSize = new Size(panel.Width + Padding.Horizontal, panel.Height + Padding.Vertical);
            Controls.Add(panel);
        }
        internal void AfterShown() { CheckToolWindowLocation(); }
        /// <summary>Keeps the window on the screen.</summary>
        protected virtual void CheckToolWindowLocation()
        {
            var wa = Screen.FromPoint(Location).WorkingArea;
            int x = Math.Max(wa.Left, Math.Min(Left, wa.Right - Width)), y = Math.Max(wa.Top, Math.Min(Top, wa.Bottom - Height));
            if (x != Left || y != Top) Location = new Point(x, y);
        }
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (ToolWindowOptions.CloseOnOuterClick) Content?.HidePopup();
        }
    }

    /// <summary>Tool window with a beak pointing at the owner.</summary>
    public class FlyoutPanelBeakForm : FlyoutPanelToolForm
    {
        /// <summary>
        /// Draws no beak in this stub: it paints only its base's rectangular border, while
        /// DevExpress draws a beak pointing at BeakLocation.
        /// </summary>
        public FlyoutPanelBeakForm(Control owner, FlyoutPanel content, BeakFlyoutPanelOptions beakOptions) : base(owner, content, beakOptions) { }
    }
}

namespace DevExpress.Portable.Input
{
    /// <summary>A drag cursor; ToPlatform gives the WinForms cursor.</summary>
    public class PortableCursor
    {
        readonly PortableDragDropEffects effects;
        public PortableCursor(PortableDragDropEffects effects) { this.effects = effects; }
        public Cursor ToPlatform() => effects == PortableDragDropEffects.None ? Cursors.No : effects.HasFlag(PortableDragDropEffects.Copy) ? Cursors.Hand : Cursors.Default;
    }
}

namespace DevExpress.Utils.Animation
{
    /// <summary>Push transition between workspaces (shown without animation).</summary>
    public class PushTransition
    {
        public object Parameters { get; set; }
    }
}

namespace DevExpress.Utils.Controls
{
    public enum ExpandButtonMode { Normal, Inverted }
}

namespace DevExpress.Utils.MVVM
{
    /// <summary>Binds control properties to a view model's properties through WinForms data binding.</summary>
    public class MVVMContext : Component
    {
        public MVVMContext() { }
        public MVVMContext(IContainer container) { container?.Add(this); }
        public Control ContainerControl { get; set; }
        public Type ViewModelType { get; private set; }
        public object ViewModel { get; private set; }
        public void SetViewModel(Type viewModelType, object viewModel) { ViewModelType = viewModelType; ViewModel = viewModel; }
        public object GetViewModel(Type viewModelType) => ViewModel;
        public TViewModel GetViewModel<TViewModel>() => (TViewModel)ViewModel;
        public MVVMContextFluentAPI<TViewModel> OfType<TViewModel>() => new MVVMContextFluentAPI<TViewModel>(this);
    }

    public class MVVMContextFluentAPI<TViewModel>
    {
        readonly MVVMContext context;
        internal MVVMContextFluentAPI(MVVMContext context) { this.context = context; }
        static string MemberName(LambdaExpression e)
        {
            var body = e.Body is UnaryExpression u ? u.Operand : e.Body;
            return (body as MemberExpression)?.Member.Name;
        }
        /// <summary>Two-way binding of target.Property to viewModel.Property.</summary>
        public MVVMContextFluentAPI<TViewModel> SetBinding<TTarget, TValue, TVMValue>(TTarget target, Expression<Func<TTarget, TValue>> targetProperty, Expression<Func<TViewModel, TVMValue>> viewModelProperty) where TTarget : class
        {
            var control = target as Control;
            string tp = MemberName(targetProperty), vp = MemberName(viewModelProperty);
            if (control != null && tp != null && vp != null && context.ViewModel != null)
            {
                var existing = control.DataBindings[tp];
                if (existing != null) control.DataBindings.Remove(existing);
                control.DataBindings.Add(new Binding(tp, context.ViewModel, vp, true, DataSourceUpdateMode.OnPropertyChanged));
            }
            return this;
        }
    }
}
