/*
 * Holds one shared CodeLVPosAllocationUI instance, created lazily on first read of _Instance, and
 * opens the code-to-position allocation window as a modal dialog.
 */
namespace talvaTor
{
    public class CodeLVPosAllocationUI
    {
        private static CodeLVPosAllocationUI instance;

        public CodeLVPosAllocationUI()
        {
        }

        /// <summary>
        /// The getter creates an instance on first access, and the setter can replace or null it;
        /// after a null is set, the next read creates a new one.
        /// </summary>
        public static CodeLVPosAllocationUI _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CodeLVPosAllocationUI();
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public void ShowDialog()
        {
            System.Windows.Forms.DialogResult result = new xfrmCodeWithLVPosAllocation().ShowDialog();
        }
    }
}
