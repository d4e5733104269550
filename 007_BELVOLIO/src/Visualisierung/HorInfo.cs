using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Small window with the data of a right-clicked horizon line; it is reused while open.
    /// </summary>
    public class HorInfo : Form
    {
        private Label labelInfo = new Label();

        public HorInfo()
        {
            this.ClientSize = new System.Drawing.Size(340, 170);
            this.StartPosition = FormStartPosition.Manual;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            labelInfo.Dock = DockStyle.Fill;
            this.Controls.Add(labelInfo);
        }

        /// <summary>
        /// False once the window has been closed.
        /// </summary>
        public bool isValidHorizonInfo()
        {
            return !this.IsDisposed;
        }

        /// <summary>
        /// Shows the given lines one below the other.
        /// </summary>
        public void setInfoParameters(params string[] lines)
        {
            labelInfo.Text = string.Join(Environment.NewLine, lines);
        }
    }
}
