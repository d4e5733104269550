/*
 * Modal choice dialog that enables the two current-horizon options only when easyQP reports a
 * selected horizon name. OK clears IsCancelled, stores the group's choice in RenameType as a
 * number from 0 to 3, and closes the form. The caller reads RenameType, IsCancelled and
 * isAllPointRenameRadiobuttonChecked after the form closes.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    public partial class PointRenameSelectDialog : Form
    {
        private int renameType;
        /// <summary>
        /// Starts true, so closing by Abbruch or by the window frame counts as cancelled.
        /// </summary>
        private bool isCancelled = true;

        #region public properties

        public PointRenameSelectDialog()
        {
            InitializeComponent();
            // The designer pre-checks radioButtonAllHorizons, so disabling these two never leaves
            // a disabled option selected.
            if (easyQP.Get().ActSelectedHorizonName != "")
            {
                radioButtonActualHorizon.Enabled = true;
                radioButtonActualHorizonRange.Enabled = true;
            }
            else
            {
                radioButtonActualHorizon.Enabled = false;
                radioButtonActualHorizonRange.Enabled = false;
            }
        }

        public int RenameType
        {
            get { return renameType; }
            set { renameType = value; }
        }

        public bool IsCancelled
        {
            get { return isCancelled; }
            set { isCancelled = value; }
        }

        public bool isAllPointRenameRadiobuttonChecked
        {
            get { return radioButtonAllRename.Checked; }
        }

        #endregion

        #region private events

        private void buttonOK_Click(object sender, EventArgs e)
        {
            isCancelled = false;
            // The mapping is 0 for all, 1 for station, 2 for current horizon, and 3 from the final
            // else, which is reached when none of the first three is checked.
            if (radioButtonAllHorizons.Checked)
            {
                renameType = 0;
            }
            else if (radioButtonStationHorizons.Checked)
            {
                renameType = 1;
            }
            else if (radioButtonActualHorizon.Checked)
            {
                renameType = 2;
            }
            else
            {
                renameType = 3;
            }
            this.Close();                               
        }

        private void buttonAbbruch_Click(object sender, EventArgs e)
        {
            // isCancelled stays true and renameType keeps its previous value.
            this.Close();
        }

        #endregion
    }
}
