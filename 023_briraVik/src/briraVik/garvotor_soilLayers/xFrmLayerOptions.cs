/*
 * Small options dialog: isDGM and isVol report its two check boxes, and the OK button only closes
 * the form, which acts on neither choice itself.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace briraVik.garvotor_soilLayers
{
    public partial class xFrmLayerOptions : XtraForm
    {
        public xFrmLayerOptions()
        {
            InitializeComponent();
        }

        public bool isDGM
        {
            get { return checkEditDGM.Checked; }
        }
        public bool isVol
        {
            get { return checkEditVol.Checked; }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
