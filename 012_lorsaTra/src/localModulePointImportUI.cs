using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Klasse der Punktimportmodule
    /// </summary>
    public class localModulePointImportUI : ixderen.PointDataFunctions.baseModulePointImportUI
    {
        public localModulePointImportUI()
            : base()
        {
        }

        /// <summary>
        /// Ruft den Formular-Assistenten für die Importsteuerung auf
        /// </summary>
        public override void CallAssistentForm()
        {
            garvotorForm f = new garvotorForm("Vorgabe Bestandspunkte", true, true, new xctrlBasisPunktimportAssistent());
            // Show is modeless, so this method returns immediately while the wizard stays open.
            f.Show();

        }

        /// <summary>
        /// Zeigt die Daten im Formular-Assistenten für die Importsteuerung an
        /// </summary>
        public override void CallDisplayData()
        {
            // Uses the static _Instance of the assistant control rather than the form opened in
            // CallAssistentForm, so the data only reaches a visible window if that instance was
            // set, presumably by opening the wizard first.
            xctrlBasisPunktimportAssistent._Instance.DisplayData(this);
        }
    }
}
