/*
 * Provides a base user control for input dialogs. Derived controls register their editors in
 * ListOfInputFields, and checkValues walks that list, tests each editor by its type and marks
 * every empty one with an error text and icon. The constructor runs three overridable hooks in a
 * fixed order, and each does nothing here. The confirm handler closes the parent form through
 * Functions.CloseParentForm only when the derived setValuesFromControls reports success. The
 * cancel handler closes it with _IsCancel set to true.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace calsaLix.UserControls
{
    public class xctrlBase : XtraUserControl
    {
        /// <summary>
        /// Starts as true, so the control reports a cancel unless anlegenButtonClick succeeds.
        /// </summary>
        public bool _IsCancel = true;

        /// <summary>
        /// Holds editors of mixed types as object. checkValues skips any entry that matches none of
        /// the editor types it tests.
        /// </summary>
        protected List<object> ListOfInputFields = new List<object>();

        /// <summary>
        /// All six error texts come from the same language key when the control is built. A derived
        /// control can overwrite any of them before checkValues runs.
        /// </summary>
        protected string NameErrorText = Classes.Language.getLanguageText("ErrorMessageCreateItem", true);
        protected string DateErrorText = Classes.Language.getLanguageText("ErrorMessageCreateItem", true);
        protected string TimeErrorText = Classes.Language.getLanguageText("ErrorMessageCreateItem", true);
        protected string TimeSpanErrorText = Classes.Language.getLanguageText("ErrorMessageCreateItem", true);
        protected string SpinErrorText = Classes.Language.getLanguageText("ErrorMessageCreateItem", true);
        protected string ComboBoxErrorText = Classes.Language.getLanguageText("ErrorMessageCreateItem", true);

        public xctrlBase()
        {
            // These hooks run from the base constructor, so their overrides execute before the
            // body of the derived constructor. InitializeComponent runs first so that the editors
            // exist before icons and data sources are set.
            InitializeComponent();

            setIcons();
            setDataSource();
        }

        protected virtual void InitializeComponent()
        {

        }

        protected virtual void setIcons()
        {}

        protected virtual void setDataSource()
        { }

        protected virtual void FillVariableList()
        { }

        /// <summary>
        /// Diese Funktion muss im aufrufenden Programm implementiert werden.
        /// </summary>
        /// <returns></returns>
        protected virtual bool setValuesFromControls()
        {
            // The default returns true, so without an override anlegenButtonClick closes the form
            // at once.
            return true;
        }

        /// <summary>
        /// Setzen des Texts im Meldungsfeld
        /// </summary>
        /// <param name="message"></param>
        /// <param name="baseedit"></param>
        protected void SetErrorText(string message, BaseEdit baseedit)
        {
            baseedit.ErrorText = message;
            // The error icon is placed at the middle of the editor's right edge.
            baseedit.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
        }

        protected void SetErrorTextTextEdit(string message, TextEdit textedit)
        {
            SetErrorText(message, textedit);
        }

        protected void SetErrorTextDateEdit(string message, DateEdit dateedit)
        {
            SetErrorText(message, dateedit);
        }

        private void SetErrorTextTimeEdit(string message, TimeEdit timeEdit)
        {
            SetErrorText(message, timeEdit);
        }

        private void SetErrorTextTimeSpanEdit(string message, TimeSpanEdit timeSpanEdit)
        {
            SetErrorText(message, timeSpanEdit);
        }

        protected void SetErrorTextSpinEdit(string message, SpinEdit spinedit)
        {
            SetErrorText(message, spinedit);
        }

        protected void SetErrorTextComboBoxEdit(string message, ComboBoxEdit spinedit)
        {
            SetErrorText(message, spinedit);
        }

        /// <summary>
        /// Prüfen der ausgefüllten Felder
        /// </summary>
        /// <returns></returns>
        protected bool checkValues()
        {
            // The flag stays true until any field fails. The loop then keeps going, so every
            // invalid field gets its error text, not just the first.
            bool bIsValidInput = true;

            foreach (object inputField in ListOfInputFields )
            {
                // TextEdit is tested last so that editor types deriving from it reach their own
                // check first.
                if (inputField is DateEdit)
                {
                    if (!checkInputFieldDateEdit((DateEdit)inputField))
                    {
                        SetErrorTextDateEdit(DateErrorText, (DateEdit)inputField);
                        bIsValidInput = false;
                    }
                }
                else if (inputField is TimeSpanEdit)
                {
                    if (!checkInputFieldTimeSpanEdit((TimeSpanEdit)inputField))
                    {
                        SetErrorTextTimeSpanEdit(TimeSpanErrorText, (TimeSpanEdit)inputField);
                        bIsValidInput = false;
                    }
                }
                else if (inputField is TimeEdit)
                {
                    if (!checkInputFieldTimeEdit((TimeEdit)inputField))
                    {
                        SetErrorTextTimeEdit(TimeErrorText, (TimeEdit)inputField);
                        bIsValidInput = false;
                    }
                }
                else if (inputField is SpinEdit)
                {
                    if (!checkInputFieldSpinEdit((SpinEdit)inputField))
                    {
                        SetErrorTextSpinEdit(SpinErrorText, (SpinEdit)inputField);
                        bIsValidInput = false;
                    }
                }
                else if (inputField is ComboBoxEdit)
                {
                    if (!checkInputFieldComboBoxEdit((ComboBoxEdit)inputField))
                    {
                        SetErrorTextComboBoxEdit(ComboBoxErrorText, (ComboBoxEdit)inputField);
                        bIsValidInput = false;
                    }
                }
                else if (inputField is TextEdit)
                {
                    if (!checkInputFieldTextEdit((TextEdit)inputField))
                    {
                        SetErrorTextTextEdit(NameErrorText, (TextEdit)inputField);
                        bIsValidInput = false;
                    }
                }
            }
            return bIsValidInput;
        }

        protected bool checkInputFieldTextEdit(TextEdit pTextEdit)
        {
            bool inputIsValid = false;

            // Only an empty text fails. A text of just spaces, such as " ", counts as filled.
            if (pTextEdit.Text.ToString() == string.Empty)
            {
                inputIsValid = false;
            }
            else if (pTextEdit.Text == "")
            {
                inputIsValid = false;
            }
            else
            {
                inputIsValid = true;
            }
            
            return inputIsValid;
        }

        protected bool checkInputFieldDateEdit(DateEdit pDateEdit)
        {
            bool inputIsValid = false;
            // The helper editor only supplies the comparison value, year 1 January 1 at midnight,
            // which marks an unset date.
            DateEdit emptyDate = new DateEdit();
            DateTime dateTime = new DateTime(1, 1, 1);
            emptyDate.DateTime = dateTime;

            if (pDateEdit.DateTime.ToString() == string.Empty)
            {
                inputIsValid = false;
            } 
            else if (pDateEdit.DateTime == emptyDate.DateTime)
            {
                // Any other date passes, including dates far in the past.
                inputIsValid = false;
            }
            else
            {
                inputIsValid = true;
            }

            return inputIsValid;
        }

        private bool checkInputFieldTimeEdit(TimeEdit timeEdit)
        {
            bool inputIsValid = false;
            DateTime dateTime = new DateTime(1, 1, 1);
            // TimeNow is midnight of today. A time equal to that, or to year 1 January 1, counts
            // as unset. For example, an editor showing 00:00 on today's date fails.
            DateTime TimeNow = DateTime.Now.Date;

            if (timeEdit.Time.ToString() == string.Empty)
            {
                inputIsValid = false;
            }
            else if (timeEdit.Time != null)
            {
                if (timeEdit.Time.Equals(dateTime))
                {
                    inputIsValid = false;
                }
                else if (timeEdit.Time.Equals(TimeNow))
                {
                    inputIsValid = false;
                }
                else
                {
                    inputIsValid = true;
                }
            }

            return inputIsValid;
        }

        private bool checkInputFieldTimeSpanEdit(TimeSpanEdit timeSpanEdit)
        {
            bool inputIsValid = false;
            // Only a zero span fails. 00:00:00 is rejected and 00:00:01 is accepted. A negative
            // span also passes.
            TimeSpan timeSpan = new TimeSpan(00,00,00);
            TimeSpan mytimeSpan = timeSpanEdit.TimeSpan;

            if (timeSpanEdit.TimeSpan.ToString() == string.Empty)
            {
                inputIsValid = false;
            }
            else if (timeSpanEdit.TimeSpan.Equals(timeSpan))
            {
                inputIsValid = false;
            }
            else
            {
                inputIsValid = true;
            }

            return inputIsValid;
        }

        protected bool checkInputFieldSpinEdit(SpinEdit pSpinEdit)
        {
            // Only zero fails. Negative values are accepted.
            return pSpinEdit.Value != 0;
        }

        protected bool checkInputFieldComboBoxEdit(ComboBoxEdit pComboBoxEdit)
        {
            bool inputIsValid = false;

            // A field is valid only when an item is selected and that item is not null.
            if (pComboBoxEdit.SelectedIndex == -1)
            {               
                inputIsValid = false;
            }
            else if (pComboBoxEdit.SelectedItem == null)
            {
                inputIsValid = false;
            }
            else
            {
                inputIsValid = true;
            }

            return inputIsValid;
        }

        protected void setDataSourceDerived()
        {
            // Lets derived classes rebuild the input list through the FillVariableList hook.
            FillVariableList();
        }

        protected void anlegenButtonClick()
        {
            // Only a true result closes the form. On false the dialog stays open, and _IsCancel
            // keeps its previous value.
            if (setValuesFromControls() == true)
            {
                _IsCancel = false;
                Functions.CloseParentForm(this, _IsCancel);
            }
        }

        public void abbruchButtonClick()
        {
            // The flag is set before closing so that the caller receives the cancel state.
            _IsCancel = true;
            Functions.CloseParentForm(this, _IsCancel);
        }
    }
}
