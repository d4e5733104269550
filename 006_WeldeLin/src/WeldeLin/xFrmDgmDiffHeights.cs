/*
 * Dialog for choosing a DGM horizon. On load, the combo box is filled from InterfaceModuleDGM,
 * preselecting the current horizon if it is listed, otherwise the first entry. OK stores the
 * selection and closes the form. Callers read IsCanceled and RefHorizon after the form closes.
 */
using System;
using System.Windows.Forms;

using solsaBex;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;


namespace WeldeLin
{
    public partial class xFrmDgmDiffHeights : DevExpress.XtraEditors.XtraForm
    {
        isl_interface_dgmHorizon refHor;
        /// <summary>
        /// Starts true, so closing the form any way other than a successful OK counts as cancelled.
        /// </summary>
        private bool isCanceled = true;

        public xFrmDgmDiffHeights()
        {
            InitializeComponent();
        }

        public isl_interface_dgmHorizon RefHorizon
        {
            get { return refHor; }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Every combo item added in Load is a horizon, so the cast holds. When nothing is
            // selected, the message is shown and the form stays open.
            refHor = (isl_interface_dgmHorizon)comboUpper.SelectedItem;
            if (refHor == null)
            {
                DialogResult dr  = garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(257857), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117), null);
                return;
            }
            isCanceled = false;
            this.Close();
        }

        private void xFrmDgmDiffHeights_Load(object sender, EventArgs e)
        {
            foreach (isl_interface_dgmHorizon hor in InterfaceModuleDGM._Instance.IF_GetHorizonList())
            {
                comboUpper.Properties.Items.Add(hor);

            }
            isl_interface_dgmHorizon curHor = InterfaceModuleDGM._Instance.IF_GetCurrentHorizon();
            if (curHor != null)
            {
                // The current horizon may be missing from the list, and then the first entry is
                // chosen instead.
                if (comboUpper.Properties.Items.Contains(curHor))
                {
                    comboUpper.SelectedItem = curHor;
                    return;
                }
            }
            // With an empty list there is no selection, so pressing OK only shows the message.
            if (comboUpper.Properties.Items.Count > 0)
            {
                comboUpper.SelectedIndex = 0;
            }
        }

        public bool IsCanceled()
        {
            return isCanceled;
        }
    }
}
