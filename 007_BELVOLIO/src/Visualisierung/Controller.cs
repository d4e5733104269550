using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary> 
    /// Controller-Klasse des easyQPVisualization
    /// die Klasse Controller stellt Methoden zur prüfung der Eingabefelder bereit
    /// </summary>
    public class Controller
    {
        public Controller()
        {

        }

        /// <summary>
        /// prüft die als Parameter übergebenen Werte auf Korrektheit, legt den Fehlertext fest
        /// und gibt den Fehlertext aus
        /// </summary>
        /// <param name="errArray">Array welches die zu prüfenden Werte enthält </param>
        /// <param name="error">Error-Boolean für Erfolg/Misserfolg der Prüfung</param>
        /// <returns>fehlerhaften Tabindex bzw. -1 bei nicht vorhandenem Fehler zurück</returns>
        public int checkForValidInput(string[,] errArray, out bool error)
        {
            int errCount = -1;
            string errorText = "Fehlerhafte Eingaben:\n\n";
            error = false;

            // The array holds three columns per row: value, field name, check type; Length / 3
            // gives the row count, e.g. a 5x3 array gives 15 / 3 = 5 rows.
            for (int i = 0; i < errArray.Length / 3; i++)
            {
                // Rows whose type is none of alphaNumeric, numeric or positiveNumeric are not
                // checked and never count as errors.
                if (errArray[i, 2].ToString() == "alphaNumeric")
                {
                    if (this.checkAlphaNumeric(errArray[i, 0]) == false)
                    {
                        error = true;
                        errorText += "Textbox " + errArray[i, 1].ToString() + " beinhaltet keine gültigen Zeichen \n";
                        // Only the first failing row index is kept, so the caller can put focus on
                        // the first wrong field while the message lists all of them.
                        if (errCount == -1)
                        {
                            errCount = i;

                        }
                    }
                }

                else if (errArray[i, 2].ToString() == "numeric")
                {
                    if (this.checkNumeric(errArray[i, 0], true) == false)
                    {
                        error = true;
                        errorText += "Textbox " + errArray[i, 1].ToString() + " beinhaltet ungültige Koordinaten \n";
                        if (errCount == -1)
                        {
                            errCount = i;
                        }
                    }
                }

                else if (errArray[i, 2].ToString() == "positiveNumeric")
                {
                    if (this.checkPositiveNumeric(errArray[i, 0], true) == false)
                    {
                        error = true;
                        errorText += "Textbox " + errArray[i, 1].ToString() + " beinhaltet ungültige Werte \n";
                        if (errCount == -1)
                        {
                            errCount = i;
                        }
                    }
                }
            }

            if (error)
            {
                DialogResult result = MessageBox.Show(errorText, "Hinweis");
                // Returns the row index of the first error, or -1 when every value passed; the
                // message box is shown only when at least one row failed.
                return errCount;
            }

            return errCount;
        }

        /// <summary>
        /// prüft die als Parameter gegebenen Werte gegen die als Parameter gegebenen Einheiten
        /// und gibt den Fehlertext aus
        /// </summary>
        /// <param name="sender">zu prüfendes Textfeld bzw. Struckturvariable vom Typ Textbox</param>
        /// <param name="ep">ErrorProvider, an dem der Fehler angezeigt wird</param>
        /// <param name="unitString">einheit des zu prüfenden Wertes</param>
        public void checkValueRange(object sender, ErrorProvider ep, string unitString)
        {
            float testVar;

            //Testet ob der eingegebene Text ein Float-Wert ist
            if (float.TryParse(((Control)sender).Text.Trim(), out testVar))
            {
                // The earlier error is cleared first; each following check may set a new text, and
                // a later SetError replaces an earlier one on the same control.
                ep.SetError(((Control)sender), "");
                float numValue = float.Parse(((Control)sender).Text.Trim());

                //Testet, ob der übergebne Wert außerhalb von -360 bis 360 liegt
                if (unitString == "°")
                {
                    // Degrees are limited to -360 to 360 inclusive, so the boundary values
                    // themselves pass.
                    if (numValue < -360 || numValue > +360)
                    {
                        ep.SetIconAlignment(((Control)sender), ErrorIconAlignment.MiddleLeft);
                        ep.SetIconPadding(((Control)sender), 5);
                        ep.SetError(((Control)sender), "Querneigung darf auf Grund der\nFormelgleichung nicht außerhalb von ° 360 liegen!");
                    }
                }

                if (unitString == "gon")
                {
                    // Gon are limited to -400 to 400 inclusive, the gon counterpart of the degree
                    // limits.
                    if (numValue < -400 || numValue > +400)
                    {
                        ep.SetIconAlignment(((Control)sender), ErrorIconAlignment.MiddleLeft);
                        ep.SetIconPadding(((Control)sender), 5);
                        ep.SetError(((Control)sender), "Querneigung darf auf Grund der\nFormelgleichung nicht außerhalb von gon 400 liegen!");
                    }
                }

                //Testet ob der Wert auf der 0 liegt
                if (unitString == "m" && numValue == 0)
                {
                    ep.SetIconAlignment(((Control)sender), ErrorIconAlignment.MiddleLeft);
                    ep.SetIconPadding(((Control)sender), 5);
                    ep.SetError(((Control)sender), "Ortsangabe m darf nicht Null sein!");
                }

                //Testeb ob der Wert auf 90 oder 270 liegt
                if (unitString == "°")
                {
                    // 90° and 270° are rejected as exact values only, so 90.5 or -90 pass; the gon
                    // check below rejects 100 and 300, the same angles in gon.
                    if (numValue == 90 || numValue == 270)
                    {
                        ep.SetIconAlignment(((Control)sender), ErrorIconAlignment.MiddleLeft);
                        ep.SetIconPadding(((Control)sender), 5);
                        ep.SetError(((Control)sender), "Querneigung darf nicht auf 90° bzw. 270° liegen!");
                    }
                }

                if (unitString == "gon" && (numValue == 100 || numValue == 300))
                {
                    ep.SetIconAlignment(((Control)sender), ErrorIconAlignment.MiddleLeft);
                    ep.SetIconPadding(((Control)sender), 5);
                    ep.SetError(((Control)sender), "Querneigung darf nicht auf 100 gon bzw. 300 gon liegen!");
                }
            }
            else
            {
                // Text that does not parse as float gets the error icon placed left of the field
                // with 5 pixels padding, like every other error here.
                ep.SetIconAlignment(((Control)sender), ErrorIconAlignment.MiddleLeft);
                ep.SetIconPadding(((Control)sender), 5);
                ep.SetError(((Control)sender), "Nur Zahlenwerte zugelässig");
            }
        }


        /// <summary>
        /// prüft die als Parameter übergebenen Werte an Hand der Übersicht (Inhalt des Textfelds, Position innerhalb einer Zeichenkette,
        /// Anzahl zu ersetzder Zeichen, Zu ersetztendes Zeichen, Begrenzung der Maxemalen Längevon Ziffern innerhald des textfeldes)
        /// und gibt ein Wert in Abhängigkeit der Prüfung zurück
        /// </summary>
        /// <param name="text">Inhalt des Textfelds als String</param>
        /// <param name="selectionStart">Position innerhalb einer Zeichenkette</param>
        /// <param name="selectionlength">Anzahl zu ersetzder Zeichen</param>
        /// <param name="testChar">Zu ersetztendes Zeichen</param>
        /// <param name="isRestrictedValueSize">Begrenzung der Maxemalen Längevon Ziffern innerhald des textfeldes</param>
        /// <returns>bool-Wert in Abhängigkiet der Prüfung</returns>
        public bool validateInput(string text, int selectionStart, int selectionlength, char testChar, bool isRestrictedValueSize)
        {
            bool retValue = false;

            // Control keys such as backspace are always let through, since retValue stays false.
            if (char.IsControl(testChar) == false)
            {
                if (char.IsDigit(testChar) == false)
                {
                    // Text the field would hold once the key replaces the selection; a separator
                    // is rejected when this text already has one, so a typed '.' or ',' is refused
                    // if another comma remains outside the selection.
                    string replaceText = text.Substring(0, selectionStart) + text.Substring(selectionStart + selectionlength);

                    // A typed point is checked as a comma, so both keys count as the same
                    // separator.
                    if (testChar == '.')
                    {
                        testChar = ',';
                    }

                    if (testChar == ',')
                    {
                        if (replaceText.IndexOf(',') > -1)
                        {
                            retValue = true;
                        }
                        else
                        {
                            retValue = false;
                        }
                    }
                    else if (testChar == '-')
                    {
                        if (replaceText.IndexOf('-') > -1)
                        {
                            retValue = true;
                        }
                        else
                        {
                            retValue = false;
                        }
                    }
                    else
                    {
                        // Any other non-digit key (letters, spaces, signs other than '-') is
                        // blocked.
                        retValue = true;
                    }
                }
                else
                {
                    int start = selectionStart;
                    int end = selectionStart + selectionlength;
                    // Builds the text after the digit replaces the selection, e.g. text "12,5"
                    // with selectionStart 2, length 0 and '7' gives "127,5".
                    string replaceText = text.Substring(0, start) + testChar.ToString() + text.Substring(end);

                    // Only a comma is treated as decimal separator here, matching the substitution
                    // of '.' by ',' in substituteCharacter.
                    string[] parts = replaceText.Split(',');
                    float result = 0;

                    // For an empty field the parse is skipped, so the first digit is never
                    // rejected by it; for any other text a result that is not a float blocks the
                    // key.
                    if (text != "")
                    {
                        if (float.TryParse(replaceText, out result) == false)
                        {
                            retValue = false;
                            return retValue;
                        }
                    }

                    if (parts.Length > 1)
                    {
                        // Returning true blocks the keystroke: with isRestrictedValueSize the
                        // integer part may hold at most 4 digits, otherwise at most 10, and the
                        // fraction at most 3; e.g. "12345,6" is refused when restricted, "1,234"
                        // is still accepted.
                        if (parts[0].Length > 4 & isRestrictedValueSize == true)
                        {
                            retValue = true;
                        }
                        else if (parts[0].Length > 10)
                        {
                            retValue = true;
                        }
                        else if (parts[1].Length > 3 || parts.Length > 3)
                        {
                            retValue = true;
                        }
                        else
                        {
                            retValue = false;
                        }
                    }
                    else
                    {
                        retValue = false;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// tauscht ein Getipptes Zeichen an Hand der Übersicht gegen ein Ersatzzeichen aus
        /// </summary>
        /// <param name="charSub">Char-Wert des zu ersetztenden Zeichens</param>
        /// <returns>Rückgabe des Ersatzzeichens als Char</returns>
        public char substituteCharacter(char charSub)
        {
            // Point is mapped to comma, the separator validateInput treats as decimal separator.
            if (charSub == '.')
            {
                return ',';
            }

            return charSub;
        }

        /// <summary>
        /// prüft die als Parameter aus einem Tabelleninput kommenden Werte auf Korrektheit
        /// </summary>
        /// <param name="errArray">Array welches die zu prüfenden Werte enthält </param>
        /// <param name="error">Error-Boolean für Erfolg/Misserfolg der Prüfung</param>
        /// <returns>true bei fehlerhaften Werten, sonst false</returns>
        public bool checkForValidTableData(string[,] errArray, out bool error)
        {
            error = false;
            // Only rows of type numeric are checked, and an empty value counts as valid here
            // because isNullError is false.
            for (int i = 0; i < errArray.Length / 3; i++)
            {
                if (errArray[i, 2].ToString() == "numeric")
                {
                    if (this.checkNumeric(errArray[i, 0], false) == false)
                    {
                        error = true;
                    }
                }
            }

            // The return value always equals the out parameter error.
            return error;
        }

        /// <summary>
        /// prüft den als Parameter übergebenen Wert  auf Korrektheit
        /// </summary>
        /// <param name="tbox">Wert bzw. StrukturTextbox.Text der Textbox</param>
        /// <param name="isNullError">legt fest, ob ein leerer Wert als Fehler gilt</param>
        /// <returns>true bei gültigem Wert, sonst false</returns>
        private bool checkNumeric(string tbox, bool isNullError)
        {
            bool numeric = true;
            for (int i = 0; i < tbox.Length; i++)
            {
                // Checks within the loop look at the first and last character; a leading '-' is
                // allowed, after that each character must be followed by a digit or comma.
                if (tbox[0] != '-')
                {
                    if (char.IsNumber(tbox[0]) == false & tbox[0] != ',')
                    {
                        numeric = false;
                        break;
                    }
                }

                // The last character must be a digit or a comma, so "12-" is refused.
                if (char.IsNumber(tbox[tbox.Length - 1]) == false)
                {
                    if (tbox[tbox.Length - 1] != ',')
                    {
                        numeric = false;
                        break;
                    }
                }

                if (char.IsNumber(tbox[0]))
                {
                    if (char.IsNumber(tbox[i]) || tbox[i] == ',')
                    {
                    }
                    else
                    {
                        numeric = false;
                        break;
                    }
                }
                else
                {
                    if (i < tbox.Length - 1)
                    {
                        if (char.IsNumber(tbox[i + 1]) == false)
                        {
                            if (tbox[i + 1] != ',')
                            {
                                numeric = false;
                                break;
                            }
                        }
                    }
                }
            }

            // An empty string skips the loop, so the result for "" rests only on isNullError.
            if (tbox == "" & isNullError)
            {
                numeric = false;
            }
            else if (tbox == "" && !isNullError)
            {
                numeric = true;
            }
            return numeric;
        }

        /// <summary>
        /// prüft den als Parameter übergebenen Wert  auf Korrektheit
        /// </summary>
        /// <param name="tbox">Wert bzw. StrukturTextbox.Text der Textbox</param>
        /// <returns>true bei gültigem Wert, sonst false</returns>
        /// <param name="isNullError">legt fest, ob ein leerer Wert als Fehler gilt</param>
        private bool checkPositiveNumeric(string tbox, bool isNullError)
        {
            bool numeric = true;
            for (int i = 0; i < tbox.Length; i++)
            {
                // A leading comma or minus is refused, so values must start with a digit.
                if (char.IsNumber(tbox[0]) == false)
                {
                    numeric = false;
                    break;
                }

                if (char.IsNumber(tbox[tbox.Length - 1]) == false)
                {
                    if (tbox[tbox.Length - 1] != ',')
                    {
                        numeric = false;
                        break;
                    }
                }

                // When the first character is a digit every character must be a digit or a comma.
                if (char.IsNumber(tbox[0]))
                {
                    if (char.IsNumber(tbox[i]) || tbox[i] == ',')
                    {
                    }
                    else
                    {
                        numeric = false;
                        break;
                    }
                }
                else
                {
                    if (i < tbox.Length - 1)
                    {
                        if (char.IsNumber(tbox[i + 1]) == false)
                        {
                            numeric = false;
                            break;
                        }
                    }
                }
            }

            // For an empty value only isNullError decides the result.
            if (tbox == "" & isNullError)
            {
                numeric = false;
            }
            else if (tbox == "" && !isNullError)
            {
                numeric = true;
            }
            return numeric;
        }

        /// <summary>
        /// prüft den als Parameter übergebenen Wert  auf Korrektheit
        /// </summary>
        /// <param name="tbox">Wert bzw. StrukturTextbox.Text der Textbox</param>
        /// <returns>true bei gültigem Wert, sonst false</returns>
        private bool checkAlphaNumeric(string tbox)
        {
            // Letters and digits from any script pass; spaces, separators and signs fail.
            bool numeric = true;
            for (int i = 0; i < tbox.Length; i++)
            {
                if (char.IsLetter(tbox[i]) == false)
                {
                    if (char.IsNumber(tbox[i]) == false)
                    {
                        numeric = false;
                        break;
                    }
                }
            }
            // An empty value always fails, there is no flag for it here.
            if (tbox == "")
            {
                numeric = false;
            }
            return numeric;
        }

        /// <summary>
        /// Start der Prüfung ein erlaubtes Textbox-Format zu erkennen
        /// </summary>
        /// <param name="text">Textfeldinhalt</param>
        /// <returns>true, oder false in Abhängigkeit der Prüfung</returns>
        public bool checkTBRound(String text)
        {
            // With no comma IndexOf gives -1 and the text holds no decimals, so e.g. "1234"
            // returns true.
            int sepPosition = text.IndexOf(',');
            if (sepPosition < 0)
                return true;

            // True when at most three characters follow the first comma, e.g. "3,142" returns true
            // and "3,1416" false.
            if (text.Substring(sepPosition + 1).Length <= 3)
                return true;

            return false;
        }

        /// <summary>
        /// prüft die Eingabe auf derren Gültigkeit unter Berücksichtihung der Achsenzuordnung
        /// sowie gibt einen Fehler aus
        /// </summary>
        /// <param name="firstVal">der zu prüfende Wert I.</param>
        /// <param name="firstControlField">das Kontrollfeld I.</param>
        /// <param name="secVal">der zu prüfende Wert II.</param>
        /// <param name="secControlField">das Kontrollfeld II.</param>
        /// <param name="error">true oder false in abhängigkeit der Überprüfung</param>
        public void checkForValidNumOrder(string firstVal, string firstControlField, string secVal, string secControlField, out bool error)
        {
            Double firstArgument = 0;
            Double secondArgument = 0;

            // If either value fails to parse, the dialog is shown and error is returned true
            // without comparing.
            try
            {
                firstArgument = Double.Parse(firstVal);
                secondArgument = Double.Parse(secVal);
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show("Die eingegebenen Werte konnten nicht als Zahlen gelesen werden.\nBitte überprüfen Sie die Eingaben.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Console.WriteLine(ex.StackTrace + " -> " + ex.Message);
                error = true;
                return;
            }

            // Equal values count as valid; only a first value greater than the second sets error.
            if (firstArgument <= secondArgument)
            {
                error = false;
            }
            else
            {
                error = true;
            }

            if (error)
            {
                DialogResult result = MessageBox.Show("Der Wert im Textfeld " + firstControlField + " muss kleiner oder gleich dem " +
                    "Wert im Textfeld " + secControlField + " sein !", "Hinweis");
            }
        }
    }
}
