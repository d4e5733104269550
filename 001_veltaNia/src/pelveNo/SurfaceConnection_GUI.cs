/*
 * Overrides a module hook to ask the user for a start sheet number. An xctrlStartBlattnummer
 * filling a frmDialog is shown modally, and its _Blattnummer is returned after the dialog closes.
 */
namespace pelveNo
{
    using sytaTec;
    using fennoNor;
    using System.Windows.Forms;

    public class SurfaceConnection_GUI : SurfaceConnection_Module
    {
      
        public SurfaceConnection_GUI()
        {
        }

        public override int showAbrechnungszeitraumStartBlattNummer()
        {
            xctrlStartBlattnummer blattnummer = new xctrlStartBlattnummer();
            blattnummer.Dock = DockStyle.Fill;
            frmDialog frmDialog =
                new frmDialog("Startbaltt für neuer Abrechnungszeitraum");
            frmDialog.AddControl(blattnummer);

            DialogResult ret = frmDialog.ShowDialog();

            return blattnummer._Blattnummer;
        }
    }
}
