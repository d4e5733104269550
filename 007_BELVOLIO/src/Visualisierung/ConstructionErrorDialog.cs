using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Window that lists the errors of the constructions, owned by the main form.
    /// </summary>
    public class ConstructionErrorDialog : Form
    {
        private ListBox listBoxErrors = new ListBox();

        public ConstructionErrorDialog(easyQP main)
        {
            this.Owner = main;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.ShowInTaskbar = false;
            listBoxErrors.Dock = DockStyle.Fill;
            this.Controls.Add(listBoxErrors);
        }

        /// <summary>
        /// Shows the errors collected by a multi-construction.
        /// </summary>
        public void initializeErrorList(System.Collections.ArrayList errorList)
        {
            listBoxErrors.Items.Clear();
            foreach (object error in errorList)
            {
                listBoxErrors.Items.Add(error);
            }
        }
    }
}
