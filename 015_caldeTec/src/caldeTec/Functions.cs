/*
 * Closes the form hosting a user control with a dialog result. CloseParentForm checks only the
 * control's direct parent: if it is an XtraForm, its DialogResult becomes Cancel or OK according
 * to isCancel and the form is closed; any other parent leaves everything unchanged.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using System.Windows.Forms;

namespace caldeTec
{
    public static class Functions
    {
        /// <summary>
        /// Alle Forms werden geschlossen von einem Parent ausgehend, sofern vorhanden, bis zum letzten Parent.
        /// </summary>
        public static void CloseParentForm( XtraUserControl userControl, bool isCancel)
        {
            if (userControl.Parent is XtraForm)
            {
                if (isCancel)
                {
                    ((XtraForm)userControl.Parent).DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                {
                    ((XtraForm)userControl.Parent).DialogResult = System.Windows.Forms.DialogResult.OK;
                }

                ((XtraForm)userControl.Parent).Close();
            }
            
        }





    }
}
