/*
 * Offers a spin box for a whole sheet number starting at 1, with a caption, and hands the value
 * out as an int.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace pelveNo
{
    /// <summary>
    /// Asks for the first sheet number of a new billing period.
    /// </summary>
    public class xctrlStartBlattnummer : XtraUserControl
    {
        private readonly SpinEdit spinEditBlattnummer;

        public xctrlStartBlattnummer()
        {
            Size = new System.Drawing.Size(260, 60);
            // Both controls dock to the top, and the one added last is placed highest, which puts
            // the label above the spin box.
            spinEditBlattnummer = new SpinEdit() { Dock = DockStyle.Top, EditValue = 1 };
            spinEditBlattnummer.Properties.IsFloatValue = false;
            // MinValue 1 keeps the spin box from going below 1.
            spinEditBlattnummer.Properties.MinValue = 1;
            Controls.Add(spinEditBlattnummer);
            Controls.Add(new LabelControl() { Text = "Startblatt", Dock = DockStyle.Top });
        }

        public int _Blattnummer
        {
            get { return System.Convert.ToInt32(spinEditBlattnummer.Value); }
        }
    }
}
