/*
 * Edits the list of sections of one pipe in place, with a snapshot taken on load that closing
 * without saving restores. Load binds the list box to the pipe's section list and takes that
 * snapshot, but only when the pipe already has sections. Add, delete, undo and grid edits each
 * call into the pipe and then RefreshData, which sorts and rebinds the list. Undo holds a single
 * step: currentBackup is a copy of one section, and currentType decides whether undo resets that
 * section's values or adds the copy back. Any add or accepted grid edit sets showCloseDialog, and
 * FormClosing then asks whether to save, discard or stay open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Events;
using garvotor_Imagemanagement;


namespace WeldeLin
{
    public partial class frmVerfuellStationenDX : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The pipe whose section list this form edits directly; every add, delete, reset and
        /// restore goes through it.
        /// </summary>
        GarvotorHaltung locPipe = null;
        /// <summary>
        /// The section shown in the property grid. It is set from the list selection and from a
        /// successful add.
        /// </summary>
        garvotorFillSection currentSection = null;
        /// <summary>
        /// Copy of currentSection made by CreateBackup. It feeds undo and puts back the values of a
        /// rejected grid edit.
        /// </summary>
        garvotorFillSection currentBackup = null;
        private enum backUpType { del, change };
        /// <summary>
        /// Picks the undo path: change resets the section's values from the backup, del adds the
        /// backup copy back into the pipe.
        /// </summary>
        private backUpType currentType = backUpType.change;
        /// <summary>
        /// Set after an add or an accepted grid edit so FormClosing asks what to do. The Save and
        /// Cancel buttons clear it before calling Close, so the user is not asked twice.
        /// </summary>
        private bool showCloseDialog = false;

        public frmVerfuellStationenDX(GarvotorHaltung pipe)
        {
            InitializeComponent();
            this.locPipe = pipe;
            setImages();
        }

        /// <summary>
        /// The snapshot used by restoreSectBackup is taken here, and only when sections already
        /// exist. With an empty pipe the list stays unbound until the first add.
        /// </summary>
        private void frmVerfuellStationen_Load(object sender, EventArgs e)
        {
            if (locPipe.VerfuellSections.Count > 0)
            {
                setBindings();
                locPipe.saveSectBackup();
            }
        }

        private void setBindings()
        {
            listBoxSections.DataSource = locPipe.VerfuellSections;
        }

        /// <summary>
        /// SelectedItem is null when nothing is selected, so the grid is cleared as well.
        /// </summary>
        private void listBoxSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentSection = listBoxSections.SelectedItem as garvotorFillSection;
            propertyGridSection.SelectedObject = currentSection;
        }

        /// <summary>
        /// Works in one of two modes. With the whole-pipe box checked, it builds a section from 0
        /// to the pipe length after confirming that existing sections will be cleared. Otherwise it
        /// takes the stations from the text boxes and then moves the boxes on to the next range.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            garvotorFillSection tmp = new garvotorFillSection();
            string Message;

            if (checkBoxTotal.Checked)
            {
                if (locPipe.hasVerfuellSect())
                {
                    if (MessageBox.Show(Translations.GetTranslationWithFormat("Achtung! Der komplette Haltungsbereich soll neu zu verfüllen angeben werden, dadurch werden bestehende Abschnitte gelöscht. Wollen Sie diese Löschung verwerfen, verfügen Sie den Haltungsbereich nur abschnittsweise zu definieren.", "Attention! The complete pipe length should now be specified for a new backfilling. This will delete existing sections. If you want to discard this deletion, you can only define the pipe's area section by section",
                         TranslationOptions.NoFormatting), Translations.GetTranslationWithFormat("Bereichsübereinstimmung!", "Area conformity:", TranslationOptions.NoFormatting),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        locPipe.clearVerfuellSect();
                    else
                        return;
                }

                // Whole-pipe mode ignores both text boxes.
                tmp.StartStat = 0;
                tmp.EndStat = locPipe.Haltungslaenge;
            }
            else
            {
                if (!this.testNumericVal(out double start, out double end))
                    return;

                tmp.StartStat = start;
                tmp.EndStat = end;

                // Chains consecutive entries. For a 50 m pipe, adding 0 to 12.5 leaves 12.5 in the
                // start box and 50 in the end box. The boxes are moved on before addSection runs,
                // so they change even when that add is then rejected.
                this.textBoxStart.Text = tmp.EndStat.ToString();
                this.textBoxEnd.Text = locPipe.Haltungslaenge.ToString();
                this.textBoxEnd.Focus();
            }

            // The type is only set when the box is checked. Otherwise the new section keeps
            // whatever type it had on creation.
            if (checkBoxIsReplace.Checked)
                tmp.Typ = fillType.Bodenaustausch;

            Message = "";

            // addSection returns false and gives its reason in Message when the pipe rejects the
            // section; nothing is added in that case.
            if (!locPipe.addSection(tmp, out Message))
            {
                DialogResult res = garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Der Abschnitt konnte nicht hinzugefügt werden.\n\n", "This section cannot be added.\n\n", TranslationOptions.NoFormatting) + Message +
                    Translations.GetTranslationWithFormat("\n\nDie Aktion wird abgebrochen.", "The action is canceled.", TranslationOptions.NoFormatting), null);
                return;
            }

            // When no section is current, for example because Load skipped binding on an empty
            // pipe, the list is bound here. RefreshData rebinds it in sorted order right after.
            if (currentSection == null)
                setBindings();

            currentSection = tmp;
            showCloseDialog = true;
            RefreshData();
        }

        /// <summary>
        /// Reads both boxes after turning commas into dots and parsing with the invariant culture,
        /// so "12,50" gives 12.5. A box that fails to parse gives 0. The checks run in order and
        /// the first one that fails returns false.
        /// </summary>
        private bool testNumericVal(out double start, out double end)
        {
            start = 0;
            end = 0;

            bool success = Double.TryParse(this.textBoxStart.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out start);
            success = Double.TryParse(this.textBoxEnd.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out end);

            // Example: start 5 and end 4. Only an error text is set on the end box here, with no
            // message box.
            if (end < start)
            {
                this.textBoxEnd.ErrorText = Translations.GetTranslationWithFormat("Die Stationen stimmen überein", "The stations match");
                return false;
            }

            // Also catches equal stations. Start 5 and end 5 give a difference of 0, which is
            // below 0.001.
            if (end - start < 0.001)
            {
                garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Die erste Station muss kleiner als die zweite sein.", "The first station must be smaller than the second."), Translations.GetTranslationWithFormat("Fehler!", "Fault!"), null);
                return false;
            }

            // Example: start -1 and end 3 pass the checks above. The start box is reset to "0,00"
            // and the add stops, so the user must confirm again.
            if (start < 0)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Start Station < 0, negative Werte sind bei Ist-Verfüllungen nicht möglich. Die Eingabe wird auf Null gesetzt.", "Start station < 0, negative values are not possible for actual backfillings. The entry is set to zero."), Translations.GetTranslationWithFormat("Fehler!", "Fault!"), null);
                this.textBoxStart.Text = "0,00";
                return false;
            }

            // The end box is set to the pipe length so that the next try passes this check.
            if (end > locPipe.Haltungslaenge)
            {
                garvotorMessageBox.ShowMessage(String.Format(Translations.GetTranslationWithFormat("End Station > Haltungslänge ({0}).", "The station > pipe length ({0}).", TranslationOptions.NoFormatting), locPipe.Haltungslaenge),
                    Translations.GetTranslationWithFormat("Fehler!", "Fault!"), null);
                this.textBoxEnd.Text = locPipe.Haltungslaenge.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enter works like Tab in both station boxes and moves focus on to the next control.
        /// </summary>
        private void TextBoxes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// The backup is taken before delSection so that undo can add the removed section back.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (currentSection == null)
            {
                garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Bitte wählen Sie zunächst einen Abschnitt aus.", "Please first select a section out."), Translations.GetTranslationWithFormat("Fehler!", "Fault!"), null);
                return;
            }

            if (garvotorMessageBox.ShowMessage(String.Format(Translations.GetTranslationWithFormat("Soll der ausgewählte Abschnitt {0} gelöscht werden?", "Should the selected section {0} be deleted?", TranslationOptions.NoFormatting), currentSection),
                 null) == DialogResult.Yes)
            {
                buttonUndo.Enabled = true;
                CreateBackup(backUpType.del);

                if (!locPipe.delSection(currentSection))
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Bei dem Löschen ist ein Fehler aufgetreten.",
                        "An error occurred during deletion."), Translations.GetTranslationWithFormat("Fehler!", "Fault!"), null);
                    return;
                }
            }
            // Also runs when the user answers No, which leaves the list unchanged.
            RefreshData();
        }

        /// <summary>
        /// Sorting first keeps the list box in station order. DataSource is set to null before the
        /// same list is assigned again, so the reassignment is not to the source that is already
        /// bound.
        /// </summary>
        private void RefreshData()
        {
            locPipe.sortVerfuellSect();
            listBoxSections.DataSource = null;
            listBoxSections.DataSource = locPipe.VerfuellSections;

            if (currentSection != null)
                propertyGridSection.SelectedObject = currentSection;
        }

        /// <summary>
        /// Keeps the rule that whole-pipe mode always comes with the replacement type. The handler
        /// below enforces the same rule from the other box.
        /// </summary>
        private void checkBoxTotal_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTotal.Checked)
                checkBoxIsReplace.Checked = true;
        }

        /// <summary>
        /// Unchecking replacement while whole-pipe is checked shows a message and checks the box
        /// again.
        /// </summary>
        private void checkBoxIsReplace_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxIsReplace.Checked)
            {
                if (checkBoxTotal.Checked)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Gesamter Haltungsbereich kann nicht verfüllt werden.\nDie Checkbox wird auf aktiv gesetzt.", "The entire pipe area cannot be backfilled.\nThe checkbox is set to active."), Translations.GetTranslationWithFormat("Fehler", "Fault"), null);
                    checkBoxIsReplace.Checked = true;
                }
            }
        }

        /// <summary>
        /// On overlap, the field is pointed at a new copy of the backup and that copy is shown. The
        /// section object held by the pipe is not touched here.
        /// </summary>
        private void propertyGridSection_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string msg = "";

            if (locPipe.HasSectOverlappings(currentSection, out msg))
            {
                garvotorMessageBox.ShowMessage(msg + Translations.GetTranslationWithFormat("\n\nÄnderung wird verworfen.", "\n\nChange is discarded."),
                      Translations.GetTranslationWithFormat("Fehler", "Fault"), null);
                currentSection = currentBackup.CreateCopy();
                RefreshData();
                return;
            }

            buttonUndo.Enabled = true;
            RefreshData();
            showCloseDialog = true;
        }

        /// <summary>
        /// Each time the grid gets focus, the current section is copied. Several edits in one visit
        /// therefore all go back to the values it had when the grid was entered.
        /// </summary>
        private void propertyGridSection_Enter(object sender, EventArgs e)
        {
            CreateBackup(backUpType.change);
        }

        /// <summary>
        /// Does nothing when no section is selected, which leaves the previous backup and type in
        /// place.
        /// </summary>
        private void CreateBackup(backUpType type)
        {
            if (currentSection == null)
                return;

            currentType = type;
            currentBackup = currentSection.CreateCopy();
        }

        /// <summary>
        /// In change mode the pipe resets the matching section from the backup and returns it with
        /// its list index, which is then selected. In del mode the copy is added again through
        /// addSection, with the same checks as a new add. After one use or a failure, the button is
        /// disabled.
        /// </summary>
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            if (currentType == backUpType.change)
            {
                int Index = 0;
                garvotorFillSection tmp = locPipe.resetVerfuellChanges(currentBackup, out Index);

                if (tmp == null)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Bei dem Zurücksetzen ist ein Fehler aufgetreten.\nDie Aktion wird abgebrochen.", "An error occurred during resetting.\nThe action is aborted."), Translations.GetTranslationWithFormat("Fehler", "Fault"), null);
                    buttonUndo.Enabled = false;
                    return;
                }
                listBoxSections.SelectedIndex = Index;
                propertyGridSection.SelectedObject = tmp;
            }
            else
            {
                string Message = "";
                if (!locPipe.addSection(currentBackup, out Message))
                {
                    garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Der Abschnitt konnte nicht hinzugefügt werden.\n\n", "This section cannot be added.\n\n", TranslationOptions.NoFormatting) + Message, Translations.GetTranslationWithFormat("Fehler", "Fault"), null);
                    buttonUndo.Enabled = false;
                    return;
                }
            }

            RefreshData();
            buttonUndo.Enabled = false;
        }

        /// <summary>
        /// Only asks when showCloseDialog is set. The choice is read from closeMode on the shared
        /// dialog instance, not from the DialogResult it returns. Choosing save keeps the in-place
        /// edits, and choosing discard puts the load snapshot back.
        /// </summary>
        private void frmVerfuellStationen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (showCloseDialog)
            {
                DialogResult saveOrCancel = xFrmSaveOrCancel.Get().ShowDialog();

                if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelClosing)
                {
                    e.Cancel = true;
                    return;
                }
                else if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.saveData)
                {
                    if (breakByGaps())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelChanges)
                {
                    locPipe.restoreSectBackup();
                }
            }
        }

        /// <summary>
        /// Returns true, meaning stop, only when the pipe has uncovered ranges and the user answers
        /// No.
        /// </summary>
        private bool breakByGaps()
        {
            if (locPipe.HasSectionGaps())
            {
                if (garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Es wurde(n) Haltungsbereich(e) gefunden, die keine Verfüllabschnitte enthalten. Fortfahren?", "Pipe section(s) without backfilling sections were found. Continue?"), null) == DialogResult.No)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Discards the changes by restoring the load snapshot. The flag is cleared so FormClosing
        /// does not ask again.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult cancel = garvotorMessageBox.ShowMessage(Translations.GetTranslationWithFormat("Die letzten Änderungen gehen verloren. Fortfahren?", "The last changes will be lost. Continue?"), null);

            if (cancel == System.Windows.Forms.DialogResult.No)
                return;

            locPipe.restoreSectBackup();
            showCloseDialog = false;
            Close();
        }

        /// <summary>
        /// The edits already live in the pipe, so saving just means closing without restoring the
        /// snapshot, after the gap check.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (breakByGaps()) return;

            showCloseDialog = false;
            Close();
        }

        /// <summary>
        /// Fills the end box with a station picked through the pipe. bPick1 does the same for the
        /// start box.
        /// </summary>
        private void bStat_Click(object sender, EventArgs e)
        {
            this.textBoxEnd.Text = clsInputTestTools.getPickedStationAsText(locPipe);
        }

        /// <summary>
        /// Does nothing when no section is selected. Any failure reason comes back in msg and is
        /// shown.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            if (currentSection != null)
            {
                string msg = "";

                if (!WeldeLin.Get().copyFillSectionToAll(locPipe, currentSection, out msg))
                {
                    DialogResult res = garvotorMessageBox.ShowMessage(msg, Translations.GetTranslationWithFormat("Fehler!", "Fault!"), null);
                }
            }
        }

        private void bPick1_Click(object sender, EventArgs e)
        {
            this.textBoxStart.Text = clsInputTestTools.getPickedStationAsText(locPipe);
        }

        /// <summary>
        /// On overlap, the backup values are copied back into the same section object, so the
        /// pipe's list holds the old values again. Otherwise undo is enabled and the form is marked
        /// as changed.
        /// </summary>
        private void propertyGridSection_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            string msg = "";

            if (locPipe.HasSectOverlappings(currentSection, out msg))
            {
                garvotorMessageBox.ShowMessage(msg + Translations.GetTranslationWithFormat("\n\nÄnderung wird verworfen.", "\n\nChange is discarded."),
                      Translations.GetTranslationWithFormat("Fehler", "Fault"), null);
                currentBackup.CopyDataTo(currentSection);
                RefreshData();
                return;
            }

            buttonUndo.Enabled = true;
            RefreshData();
            showCloseDialog = true;
        }

        /// <summary>
        /// The window icon is made from a bitmap through GetHicon. Both pick buttons use the same
        /// image.
        /// </summary>
        public void setImages()
        {
            System.Drawing.Bitmap madeImg = new System.Drawing.Bitmap(Management._Instance.GetImage("System.Board.png", true, 24, 24));
            Icon = System.Drawing.Icon.FromHandle(madeImg.GetHicon());

            bPick1.ImageOptions.Image = Management._Instance.GetImage("Icons.macro_punktAbnehmen.png", true, 24, 24);
            bStat.ImageOptions.Image = Management._Instance.GetImage("Icons.macro_punktAbnehmen.png", true, 24, 24);

            buttonAdd.ImageOptions.Image = Management._Instance.GetImage("Icons.XDateiEinlesen.png", true, 24, 24);
            buttonDel.ImageOptions.Image = Management._Instance.GetImage("Icons.XObjektLoeschen.png", true, 24, 24);
            buttonCopy.ImageOptions.Image = Management._Instance.GetImage("Icons.XAnlegenSchachtHaltungProfileBaugruppen-3.png", true, 24, 24);
            buttonUndo.ImageOptions.Image = Management._Instance.GetImage("Icons.XPipePompHaltungAuslaufuntat.png", true, 24, 24);

            buttonSave.ImageOptions.Image = Management._Instance.GetImage("System.Ok.png", true, 24, 24);
            buttonClose.ImageOptions.Image = Management._Instance.GetImage("System.Error.png", true, 24, 24);
        }

        /// <summary>
        /// Clears the error set by testNumericVal once the end value changes.
        /// </summary>
        private void textBoxEnd_EditValueChanged(object sender, EventArgs e)
        {
            this.textBoxEnd.ErrorText = "";
        }
    }
}
