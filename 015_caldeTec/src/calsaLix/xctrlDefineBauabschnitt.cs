/*
 * Lets the user enter a name plus a start and end date, and keeps them in three public fields. It
 * overrides the base class hooks: setDataSource resets both date editors, FillVariableList
 * registers the three editors, and setValuesFromControls copies editor values into the fields only
 * after checkValues succeeds. Both buttons just forward to base-class handlers, and the name
 * editor is rechecked on every text change.
 */
using calsaLix.UserControls;
using System;

namespace calsaLix
{
    public partial class xctrlDefineBauabschnitt : xctrlBase
    {
        public string _Name = "";
        public DateTime _Anfangsdatum = System.DateTime.Today;
        /// <summary>
        /// Defaults mirror what setDataSource writes into the editors: start today, end thirty days
        /// later.
        /// </summary>
        public DateTime _Enddatum = System.DateTime.Today.AddDays(30);

        //Konstruktor
        public xctrlDefineBauabschnitt()
        {
            setIcons();
        }

        private void setIcons()
        {
            but_Anlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add16.png", true, 24, 24);
            but_Abbruch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel16.png", true, 24, 24);
        }

        protected override void setDataSource()
        {
            // Runs before the date assignments, so the date editors always end at today and today
            // plus 30 days, whatever it leaves there.
            setDataSourceDerived();
            dateEditAnfangsdatum.DateTime = System.DateTime.Today;
            dateEditEnddatum.DateTime = System.DateTime.Today.AddDays(30);
        }

        protected override void FillVariableList()
        {
            ListOfInputFields.Add(tb_Name);
            ListOfInputFields.Add(dateEditAnfangsdatum);
            ListOfInputFields.Add(dateEditEnddatum);
        }

        protected override bool setValuesFromControls()
        {
            // When checkValues fails, the fields keep their earlier values and false is returned.
            bool returnValue = false;
            if (checkValues())
            {
                _Name = tb_Name.Text;
                _Anfangsdatum = dateEditAnfangsdatum.DateTime;
                _Enddatum = dateEditEnddatum.DateTime;
                returnValue = true;
            }
            return returnValue;
        }

        private void but_Anlegen_Click(object sender, EventArgs e)
        {
            anlegenButtonClick();
        }

        private void but_Abbruch_Click(object sender, EventArgs e)
        {
            abbruchButtonClick();
        }

        private void tb_Name_TextChanged(object sender, EventArgs e)
        {
            // Prüfen, ob in diesem Bauabschnitt-Name nur die erlaubten Sonderzeichen enthalten sind.
            // Wenn ja, Fehlertext wird entfernt. Wenn nicht, wird der Fehlertext angezeigt.
            if (checkInputFieldTextEdit(tb_Name))
            {
                SetErrorTextTextEdit("", tb_Name);
            }
            else
            {
                SetErrorTextTextEdit(NameErrorText, tb_Name);
            }
        }

    }
}
