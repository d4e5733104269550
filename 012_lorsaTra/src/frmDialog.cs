/*
 * A DevExpress dialog that hosts an XtraUserControl and is set up either from an IFormSettings
 * object or from constructor arguments for title, maximize box, close box and icon. AddControl
 * docks the control to fill and sizes the form around it, while AddControlOnly clears the form and
 * adds the control undocked at its own size. _maximizeBox has to be assigned before a control is
 * added or resized, because both read it. Callers can register callbacks that run once the form is
 * shown and while it closes; closing also calls SaveAndCloseForm(false) on any hosted
 * xctrlBasisPunktfilter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using garvotor_Imagemanagement;
using solvino.solsaBex;

namespace lorsaTra
{
    public class frmDialog : XtraForm
    {
        private IContainer components;
        /// <summary>
        /// Read by AddControl and ChangeControlSize to set MaximizeBox and the border style, so
        /// each constructor assigns it before adding a control.
        /// </summary>
        private bool _maximizeBox = true;
        public delegate void EventOnShownForm();
        public delegate void EventOnCloseForm();
        private EventOnShownForm CallEventOnShownForm;
        private EventOnCloseForm CallEventOnCloseForm;

        public interface IWinFormSettings : IFormSettings
        {
            FormStartPosition StartPosition { get; }
        }

        /// <summary>
        /// Defaults are centred on the parent, closeable, empty title and icon name, and false for
        /// MaximizeBox and OnlyAddControl; the internal setters let only this assembly change them.
        /// </summary>
        public class FrmSettings : IFormSettings, IWinFormSettings
        {
            public string Title { get; internal set; } = "";
            public FormStartPosition StartPosition { get; internal set; } = FormStartPosition.CenterParent;
            public bool Closeable { get; internal set; } = true;
            public string IconName { get; internal set; } = "";
            public FrmSettings()
            {
            }
            public bool MaximizeBox { get; internal set; }
            public bool OnlyAddControl { get; internal set; }

        }
        public frmDialog(IFormSettings settings, XtraUserControl control = null)
        {
            _maximizeBox = true;

            InitializeComponent();

            // Title und Position-Setzung
            _maximizeBox = settings.MaximizeBox;
            this.Text = settings.Title;
            CloseBox = settings.Closeable;

            // Only IWinFormSettings carry a start position; other settings keep CenterScreen from
            // InitializeComponent.
            if (settings is IWinFormSettings winFormSettings)
            {
                StartPosition = winFormSettings.StartPosition;
            }

            // Falls Icon gesetzt ist, wird es hier gesetzt...
            if (settings.IconName != string.Empty)
            {
                IconOptions.ShowIcon = true;
                try
                {
                    // The image is requested at 24x24 and copied into a new Bitmap; any failure
                    // while loading or converting is swallowed, so the form still opens with
                    // ShowIcon already on but no custom icon.
                    Bitmap icon = new Bitmap(Management._Instance.GetImage(settings.IconName, true, 24, 24));
                    // Changes only the DPI metadata of the bitmap, not its pixel size.
                    icon.SetResolution((float)16.0, (float)16.0);
                    Icon = Icon.FromHandle(icon.GetHicon());
                }
                catch (Exception) { }


            }


            // falls das Form ein XtraUserControl hat, wird es hier angeheftet... falls auch das onlyAddControl == true ist, wird nur das Control
            // ans Form geheftet...
            if (control != null)
            {
                if (settings.OnlyAddControl)
                {
                    AddControlOnly(control);
                }
                else
                {
                    AddControl(control);
                }
            }
        }


        public frmDialog(string Title, bool maximizeBox, bool closeable)
        {
            InitializeComponent();
            _maximizeBox = maximizeBox;
            this.Text = Title;
            StartPosition = FormStartPosition.CenterParent;
            CloseBox = closeable;
        }

        public frmDialog(string Title, bool maximizeBox, bool closeable, XtraUserControl control)
        {
            InitializeComponent();
            _maximizeBox = maximizeBox;
            this.Text = Title;
            StartPosition = FormStartPosition.CenterParent;
            CloseBox = closeable;
            // Besides the other overloads' steps, this one sets TopMost explicitly before adding
            // the control.
            TopMost = true;

            AddControl(control);
        }

        public frmDialog(string Title, bool maximizeBox, bool closeable, bool onlyAddControl, XtraUserControl control)
        {
            InitializeComponent();
            _maximizeBox = maximizeBox;
            this.Text = Title;
            StartPosition = FormStartPosition.CenterParent;
            CloseBox = closeable;

            // With onlyAddControl the form is neither resized nor given a border style, since
            // AddControlOnly skips that step.
            if (onlyAddControl)
            {
                AddControlOnly(control);
            }
            else
            {
                AddControl(control);
            }
        }


        public frmDialog(string Title, bool maximizeBox, bool closeable, XtraUserControl control, string iconName)
        {
            _maximizeBox = true;
            InitializeComponent();
            _maximizeBox = maximizeBox;

            this.Text = Title;
            StartPosition = FormStartPosition.CenterParent;
            CloseBox = closeable;

            IconOptions.ShowIcon = true;
            AddControl(control);

            try
            {
                Bitmap icon = new Bitmap(Management._Instance.GetImage(iconName, true, 24, 24));

                icon.SetResolution((float)16.0, (float)16.0);

                Icon = Icon.FromHandle(icon.GetHicon());

            }
            catch (Exception)
            {
              
            }
        }

        public frmDialog(string Title, bool maximizeBox, bool closeable, string iconName)
        {
            _maximizeBox = true;
            InitializeComponent();
            _maximizeBox = maximizeBox;

            this.Text = Title;
            StartPosition = FormStartPosition.CenterParent;
            CloseBox = closeable;

            IconOptions.ShowIcon = true;

            try
            {
                Bitmap icon = new Bitmap(Management._Instance.GetImage(iconName, true, 24, 24));

                icon.SetResolution((float)16.0, (float)16.0);

                Icon = Icon.FromHandle(icon.GetHicon());

            }
            catch (Exception)
            {
                
            }
        }

        public void SetShownFormEvent(EventOnShownForm function)
        {
            CallEventOnShownForm = function;
        }

        public void SetCloseFormEvent(EventOnCloseForm function)
        {
            CallEventOnCloseForm = function;
        }

        public void AddControl(XtraUserControl UserControl)
        {
            UserControl.Dock = DockStyle.Fill;
            // Minimum size drops to 1x1 first so that a smaller Size is not blocked by an earlier,
            // larger minimum.
            MinimumSize = new Size(1, 1);
            // Example: a 400x300 control gives a 420x330 form, which then becomes the minimum so
            // the form can't shrink below the control.
            Size = new Size(UserControl.Size.Width + 20, UserControl.Size.Height + 30);
            MinimumSize = Size;
            MaximizeBox = _maximizeBox;

            if (!_maximizeBox)
            {
                FormBorderStyle = FormBorderStyle.FixedSingle;
            }
            else
            {
                // Clearing the control's maximum lets the docked control grow with the sizable
                // form.
                UserControl.MaximumSize = Size.Empty;
                FormBorderStyle = FormBorderStyle.Sizable;
            }

            this.Controls.Add(UserControl);
        }

        public void AddControlOnly(XtraUserControl UserControl)
        {
            UserControl.Dock = DockStyle.None;
            // Every existing child is removed first, so the new control is the only one and the
            // form keeps its current size.
            this.Controls.Clear();
            this.Controls.Add(UserControl);
        }

        public void ChangeControlSize()
        {
            // Precondition: the first child must be an XtraUserControl; with no children or
            // another type, this line throws.
            XtraUserControl control = (XtraUserControl)this.Controls[0];

            control.ResumeLayout();

            MinimumSize = new Size(1, 1);
            // Unlike AddControl, the minimum stays at 1x1, and the border is left unchanged when
            // maximizing is off.
            Size = new Size(control.Size.Width + 20, control.Size.Height + 30);
            control.Dock = DockStyle.Fill;
            MaximizeBox = _maximizeBox;
            if (_maximizeBox == true)
            {
                control.MaximumSize = Size.Empty;
                FormBorderStyle = FormBorderStyle.Sizable;
            }

        }

        public void setStartPosition(FormStartPosition position)
        {
            this.StartPosition = position;
        }

        public static void CloseForm(XtraUserControl control)
        {
            // Precondition: the control's direct parent must be an XtraForm, otherwise the cast
            // throws.
            XtraForm form = (XtraForm)control.Parent;
            form.Close();
        }

        private void frmDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The foreach casts every child to XtraUserControl, so any other kind of child control
            // would throw here.
            foreach (XtraUserControl control in this.Controls)
            {
                if (control is xctrlBasisPunktfilter)
                {
                    ((xctrlBasisPunktfilter)control).SaveAndCloseForm(false);
                }
            }


            // Runs after the filter controls have been told to save, during FormClosing.
            if (CallEventOnCloseForm != null)
            {
                CallEventOnCloseForm();
            }
        }

        private void frmDialog_Load(object sender, EventArgs e)
        {
        }

        private void frmDialog_Shown(object sender, EventArgs e)
        {
            if (CallEventOnShownForm != null)
            {
                // Handles pending window messages, such as painting, so the form is fully drawn
                // before the callback runs.
                Application.DoEvents();
                CallEventOnShownForm();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Base layout and event wiring; every constructor calls it first and then overrides title,
        /// start position and close box.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF((float)7f, (float)14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x2e4, 0x19f);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.IconOptions.ShowIcon = false;
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "frmDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmDialog";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.frmDialog_FormClosing);
            this.Load += new EventHandler(this.frmDialog_Load);
            this.Shown += new EventHandler(this.frmDialog_Shown);
            this.ResumeLayout(false);
        }

    }
}
