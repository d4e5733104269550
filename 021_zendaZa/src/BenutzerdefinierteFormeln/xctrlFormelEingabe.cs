using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using sytaTec;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using telnezo;
using selneVo;

namespace BenutzerdefinierteFormeln
{
    /// <summary>
    /// Das XtraUserControl xctrlFormelEingabe repräsentiert die Benutzeroberfläche für die Eingabe von benutzerdefinierten Formeln.
    /// Der Benutzer kann hier Formeln mit Variablen eingeben, die dann an anderer Stelle ausgewertet werden.
    /// </summary>
    public partial class xctrlFormelEingabe : DevExpress.XtraEditors.XtraUserControl
    {
        // parent form for refreshing the formula list
        public BenutzerdefinierteFormel parentForm = null;
        NamedList<PropertyDataManager.ModuleDefinition> modulelist { get; set; }
        NamedList<PropertyDataManager.ModuleDefinition.ObjectDefinition> objectlist { get; set; }
        PropertyDataManager.ModuleDefinition selectedModul { get; set; }
        PropertyDataManager.ModuleDefinition.ObjectDefinition selectedObject { get; set; }
        PropertyList objectproperties { get; set; }

        callator.UserDefinedFormulaContainer userFormulaContainer;

        private bool editmode;

        /// <summary>
        /// Icons are set only in this constructor.
        /// </summary>
        public xctrlFormelEingabe()
        {
            InitializeComponent();
            setIcons();
        }

        public xctrlFormelEingabe(callator.UserDefinedFormulaContainer FormulaContainer)
        {
            InitializeComponent();
            userFormulaContainer = FormulaContainer;
        }

        /// <summary>
        /// Lädt die übergebenen Module in die Vorauswahl-ComboBox "comboBoxEdit_Modul".
        /// </summary>
        private void iniModulBoxes()
        {
            //Auswahlmöglichkeiten für die ComboBox aus ModuleList laden
            comboBoxEdit_Modul.Properties.Items.AddRange(modulelist);

            // A single module is selected automatically and the box is disabled, because there is
            // nothing to choose. With no modules the box is disabled and stays unselected.
            comboBoxVorauswahl(comboBoxEdit_Modul);

            //wenn kein Text zugewiesen wird (kann bei 1 Auswahlmöglichkeit auftreten), setze auf "Global"
            if (comboBoxEdit_Modul.SelectedIndex == -1)
            {
                // Shows "Global" as the display text when nothing is selected. This only sets
                // Text, not SelectedIndex.
                comboBoxEdit_Modul.Text = "Global";
            }
        }

        /// <summary>
        /// Enthält die Bilddateien für das Userform 
        /// </summary>
        private void setIcons()
        {
            Image iconPosOben = Management._Instance.GetImage("GeneralArrowUpFilled", true, 24, 24);
            Image iconPlus = Management._Instance.GetImage("AddItem", true, 24, 24);
            Image iconSave = Management._Instance.GetImage("Save", true, 24, 24);
            Image iconSaveChanges = Management._Instance.GetImage("Save", true, 24, 24);
            Image iconSaveRevert = Management._Instance.GetImage("Backward", true, 24, 24);

            simpleButton_Positionen.ImageOptions.Image = iconPosOben;
            simpleButton_Hinzufuegen.ImageOptions.Image = iconPlus;
            simpleButton_Speichern.ImageOptions.Image = iconSave;
            simpleButton_BearbeitenSpeichern.ImageOptions.Image = iconSaveChanges;
            simpleButton_BearbeitenVerwerfen.ImageOptions.Image = iconSaveRevert;
        }

        /// <summary>
        /// Reinitialisiert die Textfelder auf dem Userform.
        /// </summary>
        private void resetInputFields()
        {
            textEdit_FormelName.Text = string.Empty;
            if (textEdit_Position.Enabled)
                textEdit_Position.Text = string.Empty;
            comboBoxEdit_VariableHinzufuegen.SelectedIndex = -1;
            memoEdit_Formel.Text = string.Empty;
            memoEdit_Werte.Text = string.Empty;
        }

        /// <summary>
        /// Searches for a formula with the specified Name in our Userstorage
        /// </summary>
        /// <param name="FormulaName">Name of the Formula that should be searched for</param>
        /// <returns>the found formula or null if it's not existing!</returns>
        private PropertyBase getFormulaObjectByFormulaName(string FormulaName)
        {
            PropertyBase foundFormula = null;
            // The first stored formula with exactly the same name wins. The comparison is ordinal
            // and case-sensitive.
            foreach (var storedFormula in userFormulaContainer.FormulaList.Get().ListOfProperties)
            {
                if (FormulaName == storedFormula.Name)
                {
                    foundFormula = storedFormula;
                    break;
                }
            }

            return foundFormula;
        }

        /// <summary>
        /// Beendet den Edit Mode und setzt alles zurück
        /// </summary>
        public void endEditMode()
        {
            // A null working copy means no edit is in progress.
            // simpleButton_BearbeitenSpeichern_Click checks for exactly this.
            localEditFormula = null;//if set to null we know that there is no working copy!
                                    //clean text fields
            resetInputFields();

            //change to normal mode
            this.editmode = false;
            this.loadEditButtons(this.editmode);

            //trigger event
            RaiseEditModeFinishedEvent();
        }

        private void loadEditButtons(bool edit)
        {
            LayoutVisibility visVisible = LayoutVisibility.Always;
            LayoutVisibility visUnVisible = LayoutVisibility.Never;

            if (edit)
            {
                changeLayoutControlVisibility(lci_Speichern, visUnVisible);
                changeLayoutControlVisibility(lci_BearbeitenVerwerfen, visVisible);
                changeLayoutControlVisibility(lci_BearbeitenSpeichern, visVisible);
            }
            else
            {
                changeLayoutControlVisibility(lci_Speichern, visVisible);
                changeLayoutControlVisibility(lci_BearbeitenVerwerfen, visUnVisible);
                changeLayoutControlVisibility(lci_BearbeitenSpeichern, visUnVisible);
            }
        }

        private void changeLayoutControlVisibility(LayoutControlItem layoutControlItem, LayoutVisibility visibility)
        {
            layoutControlItem.Visibility = visibility;
        }

        /// <summary>
        /// Aktualisiert die Itemliste der comboBoxEdit_Typ in Abhängigkeit des ausgewählten Moduls
        /// in der comboBoxEdit_Modul
        /// </summary>
        private void updateTypComboBoxList()
        {
            // Requires a selected module. SelectedItem.ToString() throws when no item is selected.
            this.selectedModul = this.modulelist.GetObject(comboBoxEdit_Modul.SelectedItem.ToString());
            this.objectlist = this.selectedModul.ListOfObjects;

            comboBoxEdit_Typ.Properties.Items.Clear();
            comboBoxEdit_Typ.Properties.Items.AddRange(this.objectlist);
            // Setting the index raises SelectedIndexChanged on the type box, which reloads the
            // variable list for the first type.
            comboBoxEdit_Typ.SelectedIndex = 0;

            // With exactly one type the box is fixed to that type. With zero or one entries the
            // box is disabled.
            comboBoxVorauswahl(comboBoxEdit_Typ);
        }

        private void comboBoxVorauswahl(ComboBoxEdit combo)
        {
            if (combo.Properties.Items.Count == 1)
            {
                combo.SelectedIndex = combo.Properties.Items.Count - 1;
            }

            if (combo.Properties.Items.Count == 1 || combo.Properties.Items.Count == 0)
            {
                disableComboBox(combo);
            }
            else
            {
                enableComboBox(combo);
            }
        }

        private void disableComboBox(ComboBoxEdit combo)
        {
            combo.Enabled = false;
        }

        private void enableComboBox(ComboBoxEdit combo)
        {
            combo.Enabled = true;
        }

        /// <summary>
        /// Methode, um die Variablen Auswahl an den Typ und das Modul anzupassen
        /// </summary>
        private void updateVariableHinzufuegenComboBoxList()
        {
            this.selectedObject = this.objectlist.GetObject(comboBoxEdit_Typ.SelectedItem.ToString());

            comboBoxEdit_VariableHinzufuegen.Properties.Items.Clear();

            this.objectproperties = this.selectedObject.PropertyDefinitionList;
            foreach (var prop in this.objectproperties.ListOfProperties)
            {
                comboBoxEdit_VariableHinzufuegen.Properties.Items.Add(prop.Name);
            }
            // Clearing the selection raises SelectedIndexChanged with no item. The handler below
            // swallows the resulting exception, so no variable is appended.
            comboBoxEdit_VariableHinzufuegen.SelectedIndex = -1;
        }

        /// <summary>
        /// Erstellt aus der Formel und den Properties des gewählten Typs ein UserFormula-Objekt.
        /// </summary>
        /// <param name="formulaStrg">Die Formel, welche berechnet werden soll.</param>
        /// <returns>Liefert ein Objekt welches zur Verwendung als UserFormula verwendet werden kann.</returns>
        private callator.clsUserFormula CreateUserFormula(string formulaStrg)
        {
            callator.clsUserFormula obj = new callator.clsUserFormula();

            obj.FormulaText = formulaStrg;

            selneVo.PropertyContainer container = new selneVo.PropertyContainer();

            // Without a chosen type the formula gets an empty property container.
            if (this.objectproperties != null)
            {
                foreach (var prop in this.objectproperties.ListOfProperties)
                {
                    bool OK = container.Get().ListOfProperties.Add(prop);
                }
            }

            obj.PropertyContainer = container;

            return obj;
        }

        /// <summary>
        /// Prüft ob die gewählte Position die Einheit kg hat (sprich, ob ein spezifisches Gewicht hinterlegt sein muss)
        /// </summary>
        private void checkPosStufeEinheit()
        {
            PositionStufe posStufe = sytaTec.Leistungsverzeichnis.Instance.GetStufe(textEdit_Position.Text);

            // Prüfen ob Position die Einheit kg hat.
            // Falls ja muss unten ein Eingabefeld für das spezifische Gewicht auf dem Formular erscheinen.
            if (posStufe != null && posStufe.Einheit._GARVOTOR_Einheit == solvino.Einheiten.Einheit.kg)
            {
                this.lci_SpezifischesGewicht.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                // The weight is cleared when the position is not priced per kg, so a value left
                // over from the previous position is never shown or saved.
                this.textEdit_SpezifischesGewicht.Text = string.Empty;
                this.lci_SpezifischesGewicht.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Speichert das angegebene spezifische Gewicht in die ausgewählte PositionsStufe
        /// </summary>
        private void saveSpezifischeGewicht()
        {
            // Only positions whose unit is kg show this field, because checkPosStufeEinheit sets
            // it visible. The weight is therefore written only for those positions. Any other
            // position keeps its stored weight.
            if (lci_SpezifischesGewicht.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {
                PositionStufe posStufe = sytaTec.Leistungsverzeichnis.Instance.GetStufe(textEdit_Position.Text);
                try
                {
                    double result;
                    string text = this.textEdit_SpezifischesGewicht.Text;
                    // Input typed with a point is turned into the comma form before parsing.
                    // Double.TryParse uses the current culture, and the mask expects a comma as
                    // the decimal separator.
                    if (text.Contains('.'))
                    {
                        // Return '.' in '.NET' compatible ','
                        string input = text.Replace('.', ',');
                        if (!input.Equals(text))
                        {
                            text = input;
                        }
                        double val;
                        bool success1 = Double.TryParse(text, out val);
                        // The handler is detached while the normalised value is written back into
                        // the field, so that setting Text does not raise EditValueChanged for it.
                        // It is attached again right after. Keep the three lines together.
                        this.textEdit_SpezifischesGewicht.EditValueChanged -= this.textEdit_SpezifischesGewicht_EditValueChanged;
                        this.textEdit_SpezifischesGewicht.Text = val.ToString();
                        this.textEdit_SpezifischesGewicht.EditValueChanged += this.textEdit_SpezifischesGewicht_EditValueChanged;
                    }
                    // A text that TryParse cannot read leaves result at 0, and that 0 is written
                    // to the position.
                    bool success = Double.TryParse(this.textEdit_SpezifischesGewicht.Text, out result);
                    posStufe.SpezifischesGewicht = result;
                }
                catch (Exception)
                {
                    DialogResult dr = MessageBox.Show("Konnte Spezifisches Gewicht nicht in die Position schreiben. Falscher Wert!");
                }

            }
        }

        /// <summary>
        /// Läd das spezifische Gewicht der ausgewählten Position in die Eingabemaske
        /// </summary>
        private void loadSpezifischesGewicht()
        {
            if (lci_SpezifischesGewicht.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {
                PositionStufe posStufe = sytaTec.Leistungsverzeichnis.Instance.GetStufe(textEdit_Position.Text);
                // This relies on the visibility check above. The field is only visible when
                // GetStufe returned a position, so posStufe is not null here.
                this.textEdit_SpezifischesGewicht.Text = posStufe.SpezifischesGewicht.ToString();
            }
        }

        /// <summary>
        /// Update the FormulaDefinition of the inmemory version to an edited version of the SingleFormula
        /// downloaded from the userstorage.
        /// </summary>
        /// <param name="fromGUI">indicates wether the values in this method should al taken from the GUI or from the localEditFormula datacontainer, 
        /// if the value is true -> it loads the values from the GUI (formelName, OZValue, FormulaDefinition)
        /// otherwise it writes these data from the localEditFormula datacontainer into the the associated GUI element.</param>
        private void writeBackLocalEditFormula(bool fromGUI)
        {
            if (fromGUI == true)
            {
                localEditFormula.Name = textEdit_FormelName.Text;
                localEditFormula.OZValue = textEdit_Position.Text;
                localEditFormula.FormulaStr = memoEdit_Formel.Text;
            }
            else
            {
                // set back the formula from editable version
                if (localEditFormula != null)
                {
                    this.textEdit_FormelName.Text = localEditFormula.Name;
                    // Order matters here. Setting the position text raises EditValueChanged, which
                    // runs checkPosStufeEinheit and sets the weight field's visibility.
                    // loadSpezifischesGewicht reads that visibility, so it must come after this
                    // line.
                    this.textEdit_Position.Text = localEditFormula.OZValue;
                    loadSpezifischesGewicht();
                    this.memoEdit_Formel.Text = localEditFormula.FormulaStr;
                }
            }
        }

        /// <summary>
        /// Locks the Position field to the specified one and also hides all unneccessary items
        /// that were only for positions to switch.
        /// </summary>
        /// <param name="oz"></param>
        private void lockPosition(string oz)
        {
            this.textEdit_Position.Text = oz;
            this.textEdit_Position.Enabled = false;
            this.layoutControlItem8.Visibility = LayoutVisibility.Never;

        }

        private void textEdit_FormelName_EditValueChanged(object sender, EventArgs e)
        {
            // A space instead of an empty caption keeps the group header text non-empty.
            if (textEdit_FormelName.Text == "")
            {
                layoutControlGroup4_meineFormel.Text = " ";
            }
            else
            {
                layoutControlGroup4_meineFormel.Text = textEdit_FormelName.Text;
            }
        }

        private void simpleButton_Speichern_Click(object sender, EventArgs e)
        {
            // Names that are empty after trimming are rejected. The duplicate check below uses the
            // untrimmed text.
            if (textEdit_FormelName.Text.Trim() == "")
            {
                this.dxErrorProvider1.SetError(this.textEdit_FormelName, "Der Formelname darf nicht leer sein!");
            }
            else
            {
                this.dxErrorProvider1.ClearErrors();
                try
                {
                    //Test ob Formel Name schon vorhanden

                    if (this.getFormulaObjectByFormulaName(this.textEdit_FormelName.Text) != null)
                    {
                        this.dxErrorProvider1.SetError(this.textEdit_FormelName, "Der gewählte Name für die Formel existiert bereits in der Berechnung, bitte wählen Sie einen anderen Namen!");
                    }
                    else
                    {
                        this.dxErrorProvider1.ClearErrors();

                        // The specific weight is written to the position before the formula is
                        // added.
                        this.saveSpezifischeGewicht();

                        //Formel für diese Position hinzufügen
                        userFormulaContainer.AddFormula(this.textEdit_FormelName.Text, this.memoEdit_Formel.Text, this.textEdit_Position.Text);
                        
                        //Meldung an den Anwender
                        MessageBox.Show("Neue Formel " + this.textEdit_FormelName.Text + " wurde erstellt!", "Erfolgsmeldung");

                        // parentForm is optional. Without it the formula list elsewhere is not
                        // refreshed.
                        if (this.parentForm != null)
                        {
                            this.parentForm.fillListBox();
                        }

                        this.resetInputFields();

                        //trigger event
                        RaiseEditModeFinishedEvent();
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Klick-Ereignis des PositionEinlesen-Buttons, der das PositionenForm öffnet
        /// </summary>
        private void simpleButton_Positionen_Click(object sender, EventArgs e)
        {
            PositionenForm p = new PositionenForm();
            DialogResult r = p.ShowDialog();
            // The OZ is taken from the dialog whatever its result. Setting it raises the position
            // change, which re-checks the unit.
            this.textEdit_Position.Text = p.OZ;
        }

        private void textEdit_Position_EditValueChanged(object sender, EventArgs e)
        {
            this.checkPosStufeEinheit();
        }

        private void memoEdit_Formel_EditValueChanged(object sender, EventArgs e)
        {
            string formelcode = this.memoEdit_Formel.Text;
            // Spaces are removed before evaluation. An empty or whitespace-only formula is not
            // calculated, and the last preview text stays as it was.
            formelcode = formelcode.Replace(" ", "");

            if (formelcode != String.Empty)
            {
                callator.clsUserFormula obj = this.CreateUserFormula(formelcode);

                string text;
                // A failed calculation clears the preview rather than showing a partial result.
                if (obj.CalculateFormula(out text, true))
                {
                    this.memoEdit_Werte.Text = obj.ValueText;
                }
                else
                {
                    this.memoEdit_Werte.Text = String.Empty;
                }
            }
        }

        private void memoEdit_Formel_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            string newText = e.NewValue.ToString();
            string oldText = e.OldValue.ToString();
            string err = string.Empty;
            int pos = this.memoEdit_Formel.SelectionStart;
            if (err != string.Empty)
            {
                MessageBox.Show(err);
            }
            if (e.OldValue.Equals(e.NewValue))
            {
                this.memoEdit_Formel.SelectionStart = pos;
            }
        }

        private void memoEdit_Werte_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxEdit_Modul_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateTypComboBoxList();
        }

        private void comboBoxEdit_Typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateVariableHinzufuegenComboBoxList();
        }

        private void comboBoxEdit_VariableHinzufuegen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when the index is -1 after a reset or list reload. The
                // catch covers that case, so no text is added.
                if (this.memoEdit_Formel.Text.Length == 0)
                {
                    // Variable names are padded with spaces so they stay separate tokens in the
                    // editor. The preview strips all spaces again before calculating.
                    this.memoEdit_Formel.Text += comboBoxEdit_VariableHinzufuegen.SelectedItem.ToString() + " ";
                }
                else
                {
                    this.memoEdit_Formel.Text += " " + comboBoxEdit_VariableHinzufuegen.SelectedItem.ToString() + " ";
                }
            }
            catch (Exception)
            {
                // Wenn keine Variable ausgewählt
            }
        }


        private void simpleButton_Hinzufuegen_Click(object sender, EventArgs e)
        {
            try
            {
                // Same append as on selection, so the same variable can be added again with this
                // button. Without a selection a message is shown instead.
                if (this.memoEdit_Formel.Text.Length == 0)
                {
                    this.memoEdit_Formel.Text += comboBoxEdit_VariableHinzufuegen.SelectedItem.ToString() + " ";
                }
                else
                {
                    this.memoEdit_Formel.Text += " " + comboBoxEdit_VariableHinzufuegen.SelectedItem.ToString() + " ";
                }
            }
            catch (Exception)
            {
                var result = MessageBox.Show("Es wurde keine Variable ausgewählt!", "Variable hinzufügen");
            }
        }

        private void simpleButton_BearbeitenSpeichern_Click(object sender, EventArgs e)
        {
            if (localEditFormula != null)
            {
                // The weight is saved and the GUI values are copied into the working copy before
                // endEditMode clears the fields and the copy.
                this.saveSpezifischeGewicht();
                writeBackLocalEditFormula(true);
                MessageBox.Show("Formel wurde bearbeitet!", "Änderungen übernehmen");
                endEditMode();
            }
        }

        private void simpleButton_BearbeitenVerwerfen_Click(object sender, EventArgs e)
        {
            endEditMode();
        }

        private void textEdit_SpezifischesGewicht_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts the edit mode that load the selected value from the 
        /// userFormulaContainer into the local variable localEditFormula
        /// so we can work on it without touching the Userstorage.
        /// </summary>
        /// <param name="FormulaName">The Name of the Formula that needs to be loaded (mandatory and not NULL)</param>
        public void beginEditMode(string FormulaName)
        {
            this.editmode = true;
            // Returns null when no stored formula has this name. writeBackLocalEditFormula then
            // leaves the fields as they are, and BearbeitenSpeichern does nothing.
            this.localEditFormula = (callator.UserDefinedFormulaContainer.SingleFormula)this.getFormulaObjectByFormulaName(FormulaName);
            // The buttons are switched to edit mode before the fields are filled.
            this.loadEditButtons(editmode);
            this.writeBackLocalEditFormula(fromGUI: false);
        }
        private callator.UserDefinedFormulaContainer.SingleFormula localEditFormula;

        public void handoverData(callator.UserDefinedFormulaContainer userdefinedformula, NamedList<PropertyDataManager.ModuleDefinition> modulelist)
        {
            this.handoverData(userdefinedformula, modulelist, null);
        }

        public void handoverData(callator.UserDefinedFormulaContainer userdefinedformula, NamedList<PropertyDataManager.ModuleDefinition> modulelist, string positionOZ)
        {
            this.userFormulaContainer = userdefinedformula;
            this.modulelist = modulelist;

            // check "not null" and "not empty"
            if (positionOZ != null)
                if (!positionOZ.Equals(string.Empty))
            {
                this.lockPosition(positionOZ);
            }

            // Must run after modulelist is assigned, since iniModulBoxes reads it.
            iniModulBoxes();
        }

        /// <summary>
        /// Indicate that the administration in the user interface will be finished now and the cancel button was pressed.
        /// This event never indicates to save any data!
        /// The saving is done with a button pressed in the same GUI that triggered this event!
        /// </summary>
        public event EventHandler EditModeFinished;

        /// <summary>
        /// Raise the event for user administration finshed
        /// </summary>
        protected virtual void RaiseEditModeFinishedEvent()
        {
            // Raised both after a new formula is saved and when edit mode ends, whether by saving
            // or cancelling.
            if (EditModeFinished != null)
                EditModeFinished(this, EventArgs.Empty);
        }
    }
}
