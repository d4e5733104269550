/*
 * Checks the text of DevExpress TextEdit controls and reports the outcome as a bool, writing a
 * German error message into the control's ErrorText when a check fails. Each public check creates
 * a fresh CancelEventArgs, whose Cancel starts false, and passes it to a private validator that
 * sets Cancel. The wrapper then returns the inverse of Cancel. The formula check instead asks the
 * shared profile macro in the Data singleton to validate the text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace caldeTec
{
    public class ControlValidationTool
    {
        public ControlValidationTool()
        {
        }

        /// <summary>
        /// Returns true only when the validator below left Cancel false.
        /// </summary>
        private bool validatingTextEdit(TextEdit textEdit, CancelEventArgs ex)
        {
            ValidateNotEmptyTextEdit(ex, textEdit);
            return !ex.Cancel;   
        }

        /// <summary>
        /// Validate. Text should not be empty
        /// </summary>
        private void ValidateNotEmptyTextEdit(CancelEventArgs e, TextEdit edit)
        {
            // Only the exact empty string fails; whitespace such as " " counts as filled.
            if (edit.Text != string.Empty)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                edit.ErrorText = "Wert darf nicht leer sein";
            }
        }

        private bool validatingValueOf(TextEdit textEditPunktname, CancelEventArgs ex, List<String> pharasesInUse)
        {
            ValidateUniquePhraseTextEdit(ex, textEditPunktname, pharasesInUse);
            return !ex.Cancel;
        }

        /// <summary>
        /// Validate. Text should be unique
        /// </summary>
        private void ValidateUniquePhraseTextEdit(CancelEventArgs e, TextEdit edit, List<String> pharasesInUse)
        {
            // Starts as valid so that an empty phrase list returns true.
            e.Cancel = false;
            // The loop does not stop at the first match. Comparison is ordinal and case-sensitive,
            // so "A1" and "a1" do not clash.
            foreach (string s in pharasesInUse)
            {
                if (edit.Text == s)
                {
                    e.Cancel = true;
                    edit.ErrorText = "Wert darf nur einmal vorkommen";
                }
            }
        }


        #region public Interface

        public bool validatingTextEdit_NotEmpty(TextEdit textEdit)
        {
            CancelEventArgs ce = new CancelEventArgs();
            return validatingTextEdit(textEdit, ce);
        }


        public bool validatingTextEdit_ValueUnique(TextEdit textEdit, List<String> pharasesInUse)
        {
            CancelEventArgs ce = new CancelEventArgs();
            return validatingValueOf(textEdit, ce, pharasesInUse);
        }


        #endregion

        internal bool validatingTextEdit_FormulaSolvable(TextEdit textEdit)
        {
            string errorMsg = string.Empty;

            // Success depends only on whether errorMsg comes back non-empty. An empty message
            // yields true whatever the returned value is.
            var cannotBeSolved = Data._Instance._ProfileMacro.validateFormula(textEdit.Text, out errorMsg);
            if (errorMsg != string.Empty)
            {
                textEdit.ErrorText = errorMsg;
                return false;
            }

            return true;
        }
    }
}
