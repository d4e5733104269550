/*
 * A text field whose content depends on a variable type: the constructor fills it at once from the
 * project and company singletons, while the page template overwrites date, page number and the
 * list types at print time.
 */
namespace RalleVia {
    public class zalroLiaVariable : RalleVia.zalroLiaText {

        /// <summary>
        /// This is a placeholder default, and the constructor always replaces it with the given
        /// type.
        /// </summary>
        private zalroLiaVariablenTypen localtyp = zalroLiaVariablenTypen.Projektbezeichnung;

        public zalroLiaVariable(zalroLiaVariablenTypen typ) {

            this.localtyp = typ;
            // The text is taken from the current data now; later changes there are not seen unless
            // setText runs again.
            this.setText();
        }

        /// <summary>
        /// Strings up to maxLen stay as they are. Longer strings are cut to maxLen characters, and
        /// ".." is added unless a space sits at index maxLen-1 or maxLen. Example with 53: a
        /// 60-character name with no space there gives 53 characters plus "..", 55 in all.
        /// </summary>
        private string GetMaxStringLength(string testVal, int maxLen) {

            if (testVal.Length > maxLen) {
                if (testVal[maxLen - 1] == ' ' || testVal[maxLen] == ' ') {
                    return testVal.Substring(0, maxLen);
                }   
                else {
                    return testVal.Substring(0, maxLen) + "..";
                }
            } else {
                return testVal;
            }
        }

        public zalroLiaVariablenTypen _VarTyp {
            get { return this.localtyp; }
        }

        /// <summary>
        /// Datum, SeitenNr, Listentyp and Kommentar have no branch here and keep their current
        /// text, which is empty at construction.
        /// </summary>
        public void setText() {

            // Only project name, site and first company name clear this flag, so only those three
            // get a placeholder when they are empty.
            bool doCorrection = true;

            if (localtyp == zalroLiaVariablenTypen.Projektbezeichnung) {
                this._Text = GetMaxStringLength(WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung, 53);
                doCorrection = false;
            }
            else if (localtyp == zalroLiaVariablenTypen.Baustelle) {
                this._Text = WelvaNix.Projekt._Instance._Projektinformationen._Baustelle;
                doCorrection = false;
            }
            else if (localtyp == zalroLiaVariablenTypen.Firma1) {
                this._Text = WelvaNix.Firma._Instance._Adresse._Name;
                doCorrection = false;
            }
            else if (localtyp == zalroLiaVariablenTypen.Firma2) {
                this._Text = WelvaNix.Firma._Instance._Adresse._Name2;
                
            }
            else if (localtyp == zalroLiaVariablenTypen.Strasse) {
                this._Text = WelvaNix.Firma._Instance._Adresse._Strasse;
            }
            else if (localtyp == zalroLiaVariablenTypen.PLZ) {
                this._Text = WelvaNix.Firma._Instance._Adresse._PLZ.ToString();
            }
            else if (localtyp == zalroLiaVariablenTypen.Ort) {
                this._Text = WelvaNix.Firma._Instance._Adresse._Ort;
            }
            else if (localtyp == zalroLiaVariablenTypen.Auftraggeber) {
                this._Text = WelvaNix.Projekt._Instance._Projektinformationen._Auftraggeber;
            }
            else if (localtyp == zalroLiaVariablenTypen.AG_Namenszusatz) {
                this._Text = WelvaNix.Projekt._Instance._Projektinformationen._Namenszusatz;
            }
            else if (localtyp == zalroLiaVariablenTypen.AG_Strasse) {
                this._Text = WelvaNix.Projekt._Instance._Projektinformationen._Strasse;
            }
            else if (localtyp == zalroLiaVariablenTypen.AG_PLZ) {
                this._Text = WelvaNix.Projekt._Instance._Projektinformationen._PLZ;
            }
            else if (localtyp == zalroLiaVariablenTypen.AG_Ort) {
                this._Text = WelvaNix.Projekt._Instance._Projektinformationen._Ort;
            }


            if (!doCorrection) {
                // Only an empty string triggers the placeholder and a null value stays null; for
                // example, an empty Baustelle becomes "Baustelle nicht hinterlegt.".
                if (this._Text == "") {
                    this._Text = this.localtyp.ToString() + " nicht hinterlegt.";
                }
            }
        }
    }
}
