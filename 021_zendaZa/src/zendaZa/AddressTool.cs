using System;
using solvino;
using System.Windows.Forms;
using ralvelin;

namespace zendaZa
{
    public static class AddressTool
    {

        /// <summary>
        /// Opens the address dialog for choosing an address filtered by the given organization relation.
        /// </summary>
        /// <param name="filter">Organization relation used as filter.</param>
        /// <param name="AddressSelected">Handler called when the selected address changes.</param>
        /// <param name="isFBS">Passed on to the address control.</param>
        public static void StartAddressDialog(OrganizationRelation filter, EventHandler AddressSelected = null, bool isFBS = false)
        {
            // Only the client relation gets the client title; every other relation is treated as
            // choosing an organisational unit.
            string Titel = "Auftraggeber bestimmen";
            if (filter != OrganizationRelation.Customer)
            {
                Titel = "Org.-Einheit auswählen";
            }

            garvotorForm frmTmp = new garvotorForm(Titel, true, true, true);

            Addresses Addresses = null;
            string strResult = "";
            // A failed load reports its message but does not stop; an empty address set is used
            // instead.
            if (!Addresses.FromFile(out Addresses, out strResult))
                garvotorMessageBox.ShowMessage(strResult);

            if (Addresses == null)
                Addresses = new Addresses();
            solvino.xCtrlAddresses ctrl = new solvino.xCtrlAddresses(Addresses, filter, isFBS);
            if (AddressSelected != null)
                ctrl.SeletetedAddressChanged += AddressSelected;
            frmTmp.AddControl(ctrl);
            // Shown modeless, so the method returns at once; the result comes back only through
            // the handler.
            frmTmp.Show();
        }


    }
}
