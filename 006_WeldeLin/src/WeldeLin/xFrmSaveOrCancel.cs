using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Asked when an edit window with changes is closed: save, discard the changes, or keep the
    /// window open. One shared instance; closeMode holds the last answer.
    /// </summary>
    public class xFrmSaveOrCancel : XtraForm
    {
        private static xFrmSaveOrCancel instance;
        public windowCloseMode closeMode = windowCloseMode.cancelClosing;

        private xFrmSaveOrCancel()
        {
            Text = "Änderungen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 90);
            LabelControl label = new LabelControl { Text = "Sollen die Änderungen gespeichert werden?" };
            label.SetBounds(12, 12, 336, 20);
            Controls.Add(label);
            addButton("Speichern", windowCloseMode.saveData, DialogResult.Yes, 12);
            addButton("Verwerfen", windowCloseMode.cancelChanges, DialogResult.No, 128);
            addButton("Abbrechen", windowCloseMode.cancelClosing, DialogResult.Cancel, 244);
        }

        private void addButton(string text, windowCloseMode mode, DialogResult result, int x)
        {
            SimpleButton button = new SimpleButton { Text = text, DialogResult = result };
            button.SetBounds(x, 52, 104, 26);
            button.Click += (s, e) => closeMode = mode;
            Controls.Add(button);
        }

        /// <summary>
        /// Closing the window with its close box keeps the edit window open.
        /// </summary>
        public static xFrmSaveOrCancel Get()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new xFrmSaveOrCancel();
                instance.Shown += (s, e) => instance.closeMode = windowCloseMode.cancelClosing;
            }
            return instance;
        }
    }
}
