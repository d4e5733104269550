/*
 * Shows a single centred label with the application's product name and version, which Application
 * takes from the running assembly's attributes.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// About box: the program's name and version.
    /// </summary>
    public class Information : Form
    {
        public Information()
        {
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            Label labelProduct = new Label();
            labelProduct.Dock = DockStyle.Fill;
            labelProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // No button is added, so the box closes only through the window itself.
            labelProduct.Text = Application.ProductName + " " + Application.ProductVersion;
            this.Controls.Add(labelProduct);
        }
    }
}
