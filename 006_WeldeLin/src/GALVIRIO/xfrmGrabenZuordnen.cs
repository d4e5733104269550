/*
 * Dialog form that hosts the Graben assignment control and one button. The button copies the
 * control's _SelectedGrabenID into the public selectedGrabenID field and closes the form. A caller
 * reads selectedGrabenID after the form closes; it stays Guid.Empty if the form is closed any
 * other way.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using MELSANOR;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVIRIO
{
    public partial class xfrmGrabenZuordnen : DevExpress.XtraEditors.XtraForm
    {
        
        public xfrmGrabenZuordnen()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            this.simpleButton1.ImageOptions.Image = Management._Instance.GetImage("ZuordnenGraben.png", true, 24, 24);
        }

        /// <summary>
        /// Guid.Empty until the button is clicked, so callers can tell a selection from a cancel.
        /// </summary>
        public Guid selectedGrabenID = Guid.Empty;

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.selectedGrabenID = this.xctrlGrabenZuordnen1._SelectedGrabenID;
            this.Close();
          
            
        }
    }
}
