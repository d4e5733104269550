using System.Windows.Forms;
using DevExpress.XtraEditors;
using renreTra.UserInterface;

namespace syviLix
{
    /// <summary>
    /// Window of the colour table manager (Einstellungen, Farbtabelle): hosts the engine's
    /// ColorManagerControl, where colour tables are defined, loaded and saved.
    /// </summary>
    public class ColorManagerForm : XtraForm
    {
        private ColorManagerControl colorManagerControl;

        public ColorManagerForm()
        {
            this.colorManagerControl = new ColorManagerControl();
            this.colorManagerControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.colorManagerControl);
            this.Name = "ColorManagerForm";
            this.Text = "Farbtabelle";
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
