/*
 * Extension helpers that connect WinForms and System.Drawing code with WPF media types: they
 * convert and format colors, freeze WPF objects, and host any WinForms control in a DevExpress
 * XtraForm. ShowForm builds the form, wires the optional accept button, icon, close callbacks and
 * post-init hook, then shows it modal or modeless.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;

namespace solvino.drareTra
{
    public static class CommonExtensions
    {
        public static System.Windows.Media.Color ToMediaColor(this System.Drawing.Color color)
        {
            // Alpha is carried over as well, so a semi-transparent drawing color stays
            // semi-transparent.
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static T AsFrozen<T>(this T t) where T : Freezable
        {
            // A frozen object is read-only and can be shared across threads; the same instance is
            // returned so the call can be chained.
            t.Freeze();
            return t;
        }

        public static void ShowForm<TControl>(this TControl control, string formCaption, System.Windows.Forms.IWin32Window owner, bool modal, Func<TControl, System.Windows.Forms.IButtonControl> acceptSelector = null, bool fullScreen = false, SvgImage formSvgImage = null, Action<System.Windows.Forms.Form, TControl> frmClosed = null, Action<XtraForm> postInit = null) where TControl : System.Windows.Forms.Control
        {

            // The selector gets the control so it can pick a button inside it; with no selector,
            // AcceptButton stays null.
            var acceptIfAny = acceptSelector?.Invoke(control);

            var frm = new XtraForm()
            {
                Text = formCaption,
                AutoSize = true,
                TopMost = false,
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable,
                ShowInTaskbar = true,
                ClientSize = control.Size,
                AcceptButton = acceptIfAny,
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen
            };

            if (formSvgImage != null)
                frm.IconOptions.SvgImage = formSvgImage;


            // The form is passed along so the callback can read its state, such as DialogResult,
            // once it has closed.
            frm.FormClosed += (x, y) => frmClosed?.Invoke(frm, control);

            if (fullScreen)
            {
                frm.WindowState = FormWindowState.Maximized;
            }


            // If the accept is a control, then hook it up to close the form..
            if (acceptIfAny is System.Windows.Forms.Control acceptControl)
                acceptControl.Click += (x, y) => frm.Close();

            // A control implementing IClosableControl can close its own host form by raising
            // CloseRequested.
            if (control is IClosableControl closable)
                closable.CloseRequested += frm.Close;

            // The form's starting ClientSize already matches the control's size, and Fill keeps
            // the control tracking the form after resizing.
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            frm.Controls.Add(control);

            // Runs after every setting above and before showing, so it can override any of them.
            postInit?.Invoke(frm);

            if (modal)
            {
                // Only the modal form is disposed here, after ShowDialog returns.
                using (frm)
                {
                    frm.ShowDialog(owner);
                }
            }
            else
            {
                frm.Show(owner);
            }
        }

        /// <summary>
        /// Alpha comes first, e.g. opaque red gives "#FFFF0000".
        /// </summary>
        public static string ToHexString(this System.Windows.Media.Color c) => $"#{c.A:X2}{c.R:X2}{c.G:X2}{c.B:X2}";
    }
}
