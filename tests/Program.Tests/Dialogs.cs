using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Program.Tests
{
    /// <summary>
    /// The user who answers the windows that a program action shows: on a timer of the calling
    /// thread, each window that opens while the action runs (visible, of this thread, not open
    /// before it; only modal ones unless told otherwise) is answered, by default closed.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>Runs the action; returns "caption|text" of each window shown (the text of a message box).</summary>
        public static List<string> Answer(Action action, Action<Form> answer = null, bool modalOnly = true)
        {
            // Mono's file dialog opens in its last folder, kept per user; where an earlier run deleted that folder
            // it opens on the desktop, and a missing desktop stops it with a message box no answer reaches.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory, Environment.SpecialFolderOption.DoNotVerify));
            var shown = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var before = new HashSet<Form>(seen);
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired && !before.Contains(f) && (f.Modal || !modalOnly)).ToList())
                    {
                        if (seen.Add(f))
                            shown.Add(f.Text + "|" + (f as DevExpress.XtraEditors.XtraMessageBoxForm)?.Args.Text);
                        (answer ?? (w => w.Close()))(f);
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>
        /// The answer to a file dialog (Mono's): the path in its file name box, then Open or Save
        /// (a dialog whose box is not there yet is answered on a later tick); other windows are closed.
        /// </summary>
        public static Action<Form> EnterFile(string path)
        {
            return f =>
            {
                var name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                var ok = f.AcceptButton as Button ?? All(f).OfType<Button>().FirstOrDefault(b => b.Text.Contains("Open") || b.Text.Contains("Save"));
                if (f.GetType().FullName.EndsWith("CommonDialog+DialogForm") && (name == null || ok == null)) return;
                if (name == null || ok == null) { f.Close(); return; }
                name.Text = path;
                ok.PerformClick();
            };
        }

        /// <summary>The first control of the type with the name, inside the parent.</summary>
        internal static T Named<T>(Control parent, string name) where T : Control => All(parent).OfType<T>().First(c => c.Name == name);

        /// <summary>The value of the owner's instance field of that name, public or not.</summary>
        internal static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>The control and every control inside it.</summary>
        internal static IEnumerable<Control> All(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));
        }
    }
}
