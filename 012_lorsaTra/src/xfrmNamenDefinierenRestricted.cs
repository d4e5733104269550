/*
 * A name prompt that rejects empty names and names already in a supplied list, checking the text
 * field with ControlValidationTool instead of the base validator delegate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using caldeTec;

namespace lorsaTra
{
    public class xfrmNamenDefinierenRestricted : xfrmNamenDefinieren
    {
        /// <summary>
        /// Without the list constructor this list stays empty, so only the non-empty check can
        /// fail.
        /// </summary>
        List<string> inUsePhrases = new List<string>();

        public xfrmNamenDefinierenRestricted(string title) : base(title, "", "Name")
        {

        }

        public xfrmNamenDefinierenRestricted(string title, List<string> namesInUse) :
            base(title, "", "Name")
        {
            inUsePhrases = namesInUse;
        }

        public static bool InputName(string message, List<string> namesInUse, out string name)
        {
            bool return_value = false;
            name = string.Empty;
            var res = new xfrmNamenDefinierenRestricted(message, namesInUse);
            DialogResult dr = res.ShowDialog();
            // As in the base helper, success comes from _isCancel and not from the dialog result.
            if (!res._isCancel)
            {
                name = res._name;
                return_value = true;
            }
            return return_value;
        }

        protected override void but_OK_Click(object sender, EventArgs e)
        {
            if (!manualValidation()) return;
            _name = tb_Name.Text;
            _isCancel = false;
            this.Close();
        }

        private bool manualValidation()
        {
            ControlValidationTool validationTool = new ControlValidationTool();
            bool result = true;
            // Both checks run even when the first one fails, so each can mark the field before the
            // combined result is returned.
            if (!validationTool.validatingTextEdit_NotEmpty(tb_Name)) result = false;
            if (!validationTool.validatingTextEdit_ValueUnique(tb_Name, inUsePhrases)) result = false;
            return result;
        }
    }
}
