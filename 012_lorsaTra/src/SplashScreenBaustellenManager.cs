/*
 * Keeps a single progress window as static state. Start closes any earlier window, clears the text
 * stack and the cancel callback, then builds and shows a new form. Every later static call works
 * on whichever form is current and does nothing once Stop has cleared it. PushText saves the shown
 * description before replacing it, so PopText can restore it and nested status messages unwind in
 * order. Every change to a live form goes through Run, which uses Invoke to move it onto the
 * form's thread, so worker threads can update the window too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using static lorlaZa.graphicDataSourceModule;

namespace lorsaTra
{
    /// <summary>
    /// Start and progress window of the program: one at a time, a caption and a text that
    /// PushText/PopText stack; with a cancel callback it shows a cancel button.
    /// </summary>
    public class SplashScreenBaustellenManager : WaitForm
    {
        /// <summary>
        /// The one shown window; it is null between Stop and the next Start, and the text, color,
        /// pause and resume calls then do nothing.
        /// </summary>
        private static SplashScreenBaustellenManager current;
        /// <summary>
        /// Descriptions saved by PushText, newest on top; cleared on every Start and Stop, so an
        /// unbalanced push never carries over into the next window.
        /// </summary>
        private static readonly Stack<string> texts = new Stack<string>();
        public static ProgressBarCancelCallback CurrentCancelCallback { get; set; }

        private readonly ProgressPanel progressPanel = new ProgressPanel { Dock = DockStyle.Fill };
        private readonly SimpleButton buttonCancel = new SimpleButton { Text = "Abbrechen", Dock = DockStyle.Bottom, Visible = false };

        private SplashScreenBaustellenManager()
        {
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 100);
            Controls.Add(progressPanel);
            Controls.Add(buttonCancel);
            buttonCancel.Click += delegate
            {
                // The button is visible only when a callback was given; if the callback answers
                // false, the window stays and the work goes on.
                if (CurrentCancelCallback != null && CurrentCancelCallback.CallCancelButtonPressed())
                {
                    Stop();
                }
            };
        }

        public static SplashScreenHandler Start(string initText, string caption, Form owner = null, ProgressBarCancelCallback callback = null)
        {
            // Closing any earlier window first keeps at most one window alive at a time.
            Stop(owner);
            texts.Clear();
            CurrentCancelCallback = callback;
            current = new SplashScreenBaustellenManager();
            current.progressPanel.Caption = caption;
            current.progressPanel.Description = initText;
            current.buttonCancel.Visible = callback != null;
            current.ShowNow(owner);
            return new SplashScreenHandler(current);
        }

        public static void Stop(Form owner = null)
        {
            SplashScreenBaustellenManager form = current;
            // The field is cleared before closing, so calls arriving meanwhile already see no
            // window.
            current = null;
            texts.Clear();
            CurrentCancelCallback = null;
            if (form != null && !form.IsDisposed)
            {
                // Close and Dispose run on the form's own thread through Run; a form that is
                // already disposed is skipped.
                form.Run(delegate { form.Close(); form.Dispose(); });
            }
        }

        public static void ChangeText(string text)
        {
            SplashScreenBaustellenManager form = current;
            // The local copy keeps the delegate bound to one form even if Stop clears current
            // meanwhile; Refresh repaints at once, so the text shows while the calling thread
            // stays busy.
            form?.Run(delegate { form.progressPanel.Description = text; form.progressPanel.Refresh(); });
        }

        public static void ChangeTextColor(Color color)
        {
            SplashScreenBaustellenManager form = current;
            form?.Run(delegate { form.progressPanel.AppearanceDescription.ForeColor = color; form.progressPanel.Refresh(); });
        }

        /// <summary>The text shown before stays on the stack until PopText.</summary>
        public static void PushText(string text)
        {
            if (current == null)
            {
                return;
            }
            // Example: with "Lade" shown, PushText("Rechne") pushes "Lade", and PopText brings
            // "Lade" back; the color is not saved, so after PopText the color set by the last push
            // remains.
            texts.Push(current.progressPanel.Description);
            ChangeText(text);
        }

        public static void PushText(string text, Color color, bool error = false)
        {
            PushText(text);
            // When error is true, red replaces the given color.
            ChangeTextColor(error ? Color.Red : color);
        }

        public static void PopText()
        {
            // A pop with nothing saved leaves the text as it is.
            if (current != null && texts.Count > 0)
            {
                ChangeText(texts.Pop());
            }
        }

        /// <summary>Hides the window while a dialog of its own asks the user; Resume shows it again.</summary>
        public static void Pause()
        {
            SplashScreenBaustellenManager form = current;
            form?.Run(delegate { form.Hide(); });
        }

        public static void Resume()
        {
            SplashScreenBaustellenManager form = current;
            form?.Run(delegate { form.ShowNow(null); });
        }

        private void Run(MethodInvoker action)
        {
            // Invoking on a disposed form would throw, so calls that arrive after closing are
            // dropped.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void ShowNow(Form owner)
        {
            // Without an owner the window stays above all others; with a visible owner it becomes
            // that form's owned window, and an owner that is not visible is ignored.
            TopMost = owner == null;
            if (owner != null && owner.Visible)
            {
                Show(owner);
            }
            else
            {
                Show();
            }
            // Paints the window at once, before the caller's work starts.
            Refresh();
        }
    }
}
