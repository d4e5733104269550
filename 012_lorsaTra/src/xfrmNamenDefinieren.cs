/*
 * A modal single-line text prompt whose static InputName overloads return the entered value. The
 * optional validator receives the text and a flag: false while typing, where its message is only
 * shown as error text, and true on OK or Enter, where an invalid result keeps the dialog open.
 * Only an accepted OK sets _name and clears _isCancel, so any other way of closing makes InputName
 * return false with an empty name.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public partial class xfrmNamenDefinieren : DevExpress.XtraEditors.XtraForm
    {
        private string _title = "";
        /// <summary>
        /// The default validator accepts everything with an empty message, so without a checker the
        /// error text stays cleared.
        /// </summary>
        private Func<string, bool, (bool Valid, string ErrorMessage)> _isInputValid =
            (input, askOverrideQuery) => (true, string.Empty);
        protected bool _isCancel = true;
        protected string _name = "";
        /// <summary>
        /// The title is stored here and applied in the Load handler; inputName becomes the field
        /// label with a colon appended, e.g. "Name" is shown as "Name:".
        /// </summary>
        public xfrmNamenDefinieren(string title, string inputValue = "", string inputName = "Name/Wert")
        {
            InitializeComponent();
            setIcons();
            _title = title;
            tb_Name.Text = inputValue;
            lc_tb_Name.Text = inputName + ":";
        }
        public xfrmNamenDefinieren(string title, Func<string, bool, (bool Valid, string ErrorMessage)> checkInputValidation, string inputValue = "", string inputName = "Name/Wert") : this(title, inputValue, inputName)
        {
            _isInputValid = checkInputValidation;
        }
        protected virtual void but_OK_Click(object sender, EventArgs e)
        {
            var validation = _isInputValid(tb_Name.Text, true);
            // On failure the message is shown on the field and the dialog stays open with
            // _isCancel still true.
            if (!validation.Valid) { tb_Name.ErrorText = validation.ErrorMessage; return; }
            _name = tb_Name.Text;
            _isCancel = false;
            this.Close();
        }
        private void but_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void setIcons()
        {
            but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Save", true, 24, 24);
            but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Abort", true, 24, 24);
        }

        private void xfrmNamenDefinieren_Load(object sender, EventArgs e)
        {
            this.Text = _title;
        }
        public static bool InputName(out string name)
        {
            return InputName(new xfrmNamenDefinieren("Name eingeben", "", "Name"), out name);
        }

        public static bool InputName(string title, out string name)
        {
            return InputName(new xfrmNamenDefinieren(title, "", "Name"), out name);
        }
        public static bool InputName(string title, string inputName, out string name)
        {
            return InputName(new xfrmNamenDefinieren(title, "", inputName), out name);
        }
        public static bool InputName(string title, string inputValue, string inputName, Func<string, bool, (bool Valid, string ErrorMessage)> checkInputValidation, out string name)
        {
            return InputName(new xfrmNamenDefinieren(title, checkInputValidation, inputValue, inputName), out name);
        }
        /// <summary>
        /// The value from ShowDialog is not used; success depends only on _isCancel, so Cancel or
        /// closing the window yields false and an empty name.
        /// </summary>
        private static bool InputName(xfrmNamenDefinieren dialog, out string name)
        {
            name = string.Empty;
            var res = dialog.ShowDialog();
            if (dialog._isCancel) return false;
            name = dialog._name;
            return true;
        }

        private void tb_Name_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter takes the same path as the OK button, including the validator call with its
            // flag set to true.
            if (e.KeyCode == Keys.Enter) but_OK_Click(sender, e);
        }
        private void tb_Name_EditValueChanged(object sender, EventArgs e)
        {
            var validation = _isInputValid(tb_Name.Text, false);
            tb_Name.ErrorText = validation.ErrorMessage;
        }
    }

}
