using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Lets the user pick one of several objects hit by one click. The objects are listed by
    /// their text; a '|'-separated selection record is listed as it is.
    /// </summary>
    public class PointSelectDialog : Form
    {
        private ListBox listBoxObjects = new ListBox();
        private Label labelMessage = new Label();
        private bool isCancelled = true;
        private object actSelectedObject = null;

        public PointSelectDialog()
        {
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new System.Drawing.Size(360, 220);
            listBoxObjects.Dock = DockStyle.Fill;
            listBoxObjects.DoubleClick += new EventHandler(buttonOK_Click);
            labelMessage.Dock = DockStyle.Top;
            this.Controls.Add(listBoxObjects);
            this.Controls.Add(labelMessage);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Abbrechen";
            buttonCancel.Dock = DockStyle.Bottom;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        /// <summary>
        /// Fills the list; false when there is nothing to choose from.
        /// </summary>
        public bool initializeListValues(System.Collections.Generic.List<object> objects, string message)
        {
            if (objects == null || objects.Count == 0)
            {
                return false;
            }
            labelMessage.Text = message;
            listBoxObjects.Items.Clear();
            foreach (object o in objects)
            {
                listBoxObjects.Items.Add(o);
            }
            listBoxObjects.SelectedIndex = 0;
            return true;
        }

        public bool IsCancelled
        {
            get { return isCancelled; }
        }

        /// <summary>
        /// The chosen object, null when the dialog was cancelled.
        /// </summary>
        public object ActSelectedObject
        {
            get { return actSelectedObject; }
        }

        /// <summary>
        /// The chosen object's text, empty when the dialog was cancelled.
        /// </summary>
        public string ActSelectedObjectString
        {
            get { return actSelectedObject == null ? "" : actSelectedObject.ToString(); }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            actSelectedObject = listBoxObjects.SelectedItem;
            isCancelled = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            isCancelled = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
