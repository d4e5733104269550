/*
 * Closes the form that hosts a user control and sets its DialogResult first; nothing happens when
 * the control's direct parent is not an XtraForm.
 */
namespace calsaLix
{
    public static class Functions
    {
        public static void CloseParentForm(DevExpress.XtraEditors.XtraUserControl userControl, bool isCancel)
        {
            if (userControl.Parent is DevExpress.XtraEditors.XtraForm)
            {
                // DialogResult is set before Close, so a caller of ShowDialog gets Cancel or OK
                // back.
                if (isCancel)
                    ((DevExpress.XtraEditors.XtraForm)userControl.Parent).DialogResult = System.Windows.Forms.DialogResult.Cancel;
                else
                    ((DevExpress.XtraEditors.XtraForm)userControl.Parent).DialogResult = System.Windows.Forms.DialogResult.OK;

                ((DevExpress.XtraEditors.XtraForm)userControl.Parent).Close();
            }
        }
    }
}
