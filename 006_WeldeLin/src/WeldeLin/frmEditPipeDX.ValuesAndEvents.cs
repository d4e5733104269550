/*
 * Checks, stores and reverts the entries of the pipe edit form, and handles its buttons, check
 * boxes and text boxes. A save runs TestAndSave, which calls TestInputValues to check the fields
 * and setValues to copy them into currentPipe. A new pipe is then added to the net and the form is
 * refilled with a fresh pipe; an edited pipe is refreshed, re-keyed if renamed, and the form
 * hides. setTextBoxes fills the controls from currentPipe and records oldName, textSplitStatus and
 * other fields that saving and cancelling read back later. Closing the window is always cancelled
 * and sent through a save-or-cancel dialog instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;
using braleVex.weldelinModule.Functions.userControls;

namespace WeldeLin
{
    public sealed partial class frmEditPipeDX : XtraForm
    {

        /// <summary>
        /// Returns true only when every check passes and the pipe is stored. A false result means
        /// nothing after the failing check ran, so the form stays open for correction.
        /// </summary>
        private bool TestAndSave()
        {
            // The OpenForms indexer finds an open form by its Name and gives null when there is
            // none. While the options form is open, saving is refused.
            if (Application.OpenForms["WeldeLinPipeOptionsVar"] != null)
            {
                DialogResult d1 = garvotorMessageBox.ShowMessage("Die 'Editier-Optionen' sind geöffnet. Schließen Sie diese zuerst.","Hinweis", null);
                return false;
            }
            if (!TestInputValues()) return false;

            // The flow check reads only the shaft heights, and a new name is tested against the
            // net, before the values go into the pipe. A refused save therefore leaves the pipe
            // unchanged, so cancelling keeps its old values.
            if (!testFlowDirection()) return false;
            // A new pipe's name is checked on leaving the name box. An existing pipe is checked
            // here only when its name differs from oldName, the name it had when setTextBoxes
            // loaded it.
            if (!isNew && textBoxPipeNumber.Text != oldName && !WeldeLin.Get().TestPipeName(textBoxPipeNumber.Text, false, false)) return false;
            setValues();


            // The manholes' text blocks are updated on every save. For a new pipe this runs again
            // after addPipe.
            currentPipe.Manhole1.SetTextBlock();
            currentPipe.Manhole2.SetTextBlock();
            isSaved = true;
            if (isNew)
            {
                try
                {
                    // The new pipe is registered with both end manholes. Any exception from these
                    // adds is swallowed, so the save goes on.
                    currentPipe.Manhole1.ConnectedPipeList.Add(currentPipe);
                    currentPipe.Manhole2.ConnectedPipeList.Add(currentPipe);
                }
                catch
                {
                    // ignored
                }


                string s;
                // interpolPipeElevation reports through s; a non-empty s is shown to the user as a
                // plain message.
                currentPipe.interpolPipeElevation(out s, false);

                if (s != "")
                {
                    var d1 = MessageBox.Show(s);
                }

                kanalnetz.addPipe(currentPipe);

                // ### Pipe muss initialisiert sein, deshalb hier erst Zugriffe auf Koordinaten
                currentPipe.Manhole1.SetTextBlock();
                currentPipe.Manhole2.SetTextBlock();

                // Polygonal manholes move the pipe's coordinates. These moves come before
                // GetNewMiddleAxis, so the middle axis is built from the adjusted ends.
                if (currentPipe.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    currentPipe.setPipeCoordsBySpecialManhole(currentPipe.Manhole1);
                if (currentPipe.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    currentPipe.setPipeCoordsBySpecialManhole(currentPipe.Manhole2);

                currentPipe.middleAxis = currentPipe.GetNewMiddleAxis();

                // After a new pipe is stored, the form gets a fresh pipe for the next entry. Its
                // number is one more than the count of dictPipes at this point; with 12 entries it
                // is "13".
                currentPipe = new GarvotorHaltung();
                var i = WeldeLin.Get().dictPipes.Count + 1;
                currentPipe.Nummer = i.ToString();
            }
            else
            {
                // A renamed pipe must be re-keyed under its new name, which was tested above.
                if (currentPipe.Nummer != oldName)
                {
                    // If the re-keying fails, the save stops and the form stays open. The values
                    // are already set on the pipe by then.
                    if (!WeldeLin.Get().changePipeName(oldName, currentPipe)) return false;
                }


                // Only a width change larger than 1.0 passes true to RefreshAfterEdit. For
                // example, 300 to 300.5 passes false, and 300 to 302 passes true.
                if (Math.Abs(oldWidth - currentPipe.Breite) > 1.0)
                    currentPipe.RefreshAfterEdit(true, false);
                else
                    currentPipe.RefreshAfterEdit(false, false);

                 currentPipe.refreshDrainageMethodeConn();
            }

            // The pit extension is rebuilt from the stored formula on every save; its result is
            // not used here.
            var t = currentPipe.CreatePitExtension(true);
            pipeMainGrid._Instance.SetCurrentPipe(currentPipe);
            WeldeLin.Get().DrawNet();

            // A new pipe leaves the form open with emptied boxes for the next pipe; an edited pipe
            // hides the form.
            if (isNew) setTextBoxes();
            else Hide();
            // Pipe links and total net length are recomputed after every successful save, new or
            // edited.
            kanalnetz.setLinkToPipes();
            kanalnetz.calcNetLength();
            return true;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure shows a notice and returns false. Some
        /// notices are only warnings and let the checks go on.
        /// </summary>
        private bool TestInputValues()
        {

            if (isNew)
            {
                // A combined-system start manhole may not take a new pipe whose system clashes
                // with one it already has toward the same end manhole. This check is made only for
                // new pipes.
                if (currentPipe.Manhole1?.entwaesserungsType == entwTypeList.Kombi)
                {
                    if (!currentPipe.Manhole1.TestConnectedPipesSystem(currentPipe.EntwaesserungsTyp,
                            currentPipe.Manhole2))
                    {
                        garvotorMessageBox.ShowMessage(
                            currentPipe.Manhole1 + @" hat bereits einen Haltung mit dem System " +
                            currentPipe.EntwaesserungsTyp + @" an " + currentPipe.Manhole2 +
                            ".\r\nEs dürfen für diesen Endschacht keine unterschiedlichen Systeme kombiniert werden.\r\nAbbruch", "KTI Hinweis", null);
                        return false;
                    }
                }
            }

            if (!isNew)
            {
                if (checkBoxPitSlope.Checked)
                {
                    // For existing pipes, the pit slope option needs at most one trench width
                    // station. A null list passes this check.
                    if (currentPipe.ListOfPitWidth != null)
                    {
                        if (currentPipe.ListOfPitWidth.StationList.Count > 1)
                        {
                            var d1 = garvotorMessageBox.ShowMessage(
                                "Diese Option kann nur freigeschaltet werden, wenn nur ein Wert für die Grabenbreite hinterlegt wird.\r\nKorridorgraben (Fensterdefinition) können an dieser Haltung nicht angelegt werden.",
                                "Hinweis", null);
                            return false;
                        }
                    }
                }
            }

            // With automatic manhole fall on and either end height fixed, the user must confirm.
            // Only a No answer stops the save.
            if (WeldeLin.Get().ModuleOptions.IsAutomaticManholeFall == WeldeLin.garvotor_Decision.ja)
            {
                if (cbStartFix.Checked || cbendFix.Checked)
                {
                    var d1 = garvotorMessageBox.ShowMessage(
                        "Die Haltung hat fixierte Schachtfallhöhen und die automatische Berechnung ist aktiv.\r\nSoll die Geometrieänderung trotzdem gespeichert werden?", null);

                    if (d1 == DialogResult.No) return false;
                }
            }


            if (textBoxPipeNumber.Text == "")
            {
                var d1 = garvotorMessageBox.ShowMessage("Es ist keine Haltungsbezeichnung angegeben.", "Hinweis", null);
                return false;
            }
            double d;

            // A width that does not parse calls setMaterial instead of stopping the save.
            if (!double.TryParse(textBoxWidth.Text, out d)) setMaterial();

            // When the EN 1610 option is off, the trench width must parse, and a value of exactly
            // 0.0 is refused.
            if (!checkBoxEN.Checked)
            {
                if (!double.TryParse(textBoxTrenchWidth.Text, out d))
                {
                     garvotorMessageBox.ShowMessage(
                        "Angegebene Grabenbreite ist keine gültige Zahl. Falls die Grabenbreite nicht bekannt ist setzen sie die Grabenbreite auf 0.0.",
                        "Hinweis", null);
                    return false;
                }

                if (d == 0.0)
                {
                     garvotorMessageBox.ShowMessage(
                        "Die Grabenbreite ist = 0,0. Diese Option ist nur verfügbar, wenn \r\n 'Grabenbreite -> nach EN 1610' aktiviert ist.\r\nSetzen sie entweder eine positive Grabenbreite oder aktivieren Sie die Option nach EN 1610.",
                        "Hinweis", null);
                    return false;
                }
            }

            if (!double.TryParse(textBoxThickness.Text, out d))
            {
                garvotorMessageBox.ShowMessage(
                    "Angegebene Wandstärke ist keine gültige Zahl. Falls die Wandstärke nicht bekannt ist setzen sie die Wandstärke auf 0.0.",
                    "Hinweis", null);
                return false;
            }

            if (textBoxMaterial.Text == "")
            {
                var d1 = garvotorMessageBox.ShowMessage("Es ist kein Material angegeben.", "Hinweis", null);
                return false;
            }

            if (textBoxFromManhole.Text == "")
            {
                var d1 = garvotorMessageBox.ShowMessage("Der Startschacht wird nicht gefunden.", "Hinweis", null);
                return false;
            }

            if (textBoxToManhole.Text == "")
            {
                garvotorMessageBox.ShowMessage("Der Endschacht wird nicht gefunden.", "Hinweis", null);
                return false;
            }

            // Start and end manholes are compared by their text, so two entries with the same
            // number are refused.
            if (textBoxFromManhole.Text == textBoxToManhole.Text)
            {
                var d1 = garvotorMessageBox.ShowMessage("Der Start- und Endschacht sind identisch.", "Hinweis", null);
                return false;
            }

            // The heights are read as garvotorFormat writes them, so "98,50" and "98.50" are both
            // read as a height.
            if (!garvotorFormat.TryParse(textBoxHeight1.Text, out d))
            {
                garvotorMessageBox.ShowMessage("Haltungssoll muss eine gültige Höhe enthalten.", null);
                return false;
            }

            // A gap of more than 0.5 from the start manhole's centre height only warns. For
            // example, with Z 100.00, a start height of 100.60 warns and the checks go on.
            if (Math.Abs(d - currentPipe.Manhole1.Schachtmitte.Z) > 0.5)
            {
                var d1 = garvotorMessageBox.ShowMessage(
                    "Achtung. Haltung hat eine außergewöhnliche Schachtfallhöhe.\r\nDie Differenz zwischen Schachtdeckel und Schachtsohle ist mehr als 50cm.",
                    "Hinweis", null);
            }

            // The 0.001 tolerance absorbs rounding. With Z 100.000, a height of 99.9995 passes,
            // while 99.998 stops the save and resets the box from interpolPipeStartAsText.
            if (d < currentPipe.Manhole1.Schachtmitte.Z - 0.001)
            {
                garvotorMessageBox.ShowMessage("Haltungssoll liegt unterhalb der Schachtdeckelhöhe. Abbruch",
                    "Hinweis", null);
                textBoxHeight1.Text = currentPipe.interpolPipeStartAsText(currentPipe.Manhole1.Schachtmitte.Z);
                return false;
            }

            if (!garvotorFormat.TryParse(textBoxHeight2.Text, out d))
            {
                var d1 = garvotorMessageBox.ShowMessage("Haltungssoh muss eine gültige Höhe enthalten.", "Hinweis",
                    null);
                return false;
            }

            if (checkBoxPitSlope.Checked)
            {
                // The slope is read straight from the editor's EditValue as a double.
                var d1 = (double) textBoxPitSlope.EditValue;

                // A slope of 0 is flagged on the editor through ErrorText, with no message box.
                if (d1 == 0.0)
                {
                    textBoxPitSlope.ErrorText = "Bitte geben Sie einen gültigen Wert für die Grabenneigung ein. Der Wert darf nicht '0' sein.";
                    return false;
                }

                // Slopes under 45 prompt the user; a Yes answer stops the save, and any other
                // answer lets it continue.
                if (d1 < 45)
                {
                    var d2 = garvotorMessageBox.ShowMessage("Soll die Grabenböschung bis auf 'Ja' belassen werden?", null);

                    if (d2 == DialogResult.Yes) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the form's entries into currentPipe. Where a field fails to parse, TryParse
        /// leaves d at 0 and that 0 is stored. The heights are read here with garvotorFormat, the
        /// same way TestInputValues read them.
        /// </summary>
        private void setValues()
        {
           
            currentPipe.EntwaesserungsType = WeldeLin.Get().getTypeByString(comboType.Text);
            currentPipe.Nummer = textBoxPipeNumber.Text;
            double d;
            double.TryParse(textBoxWidth.Text, out d);
            currentPipe.Breite = d;
            var b = double.TryParse(textBoxHigth.Text, out d);
            currentPipe.Hoehe = d;
            currentPipe.profilTyp = WeldeLin.Get().getProfileTypByString(textBoxProfileType.Text);

            // With the EN 1610 option on, no trench width is stored and IsENWidth marks that the
            // width comes from the standard.
            if (checkBoxEN.Checked)
            {
                currentPipe.Grabenbreite = 0.0;
                currentPipe.IsENWidth = true;
            }
            else
            {
                var b2 = double.TryParse(textBoxTrenchWidth.Text, out d);
                currentPipe.Grabenbreite = d;
                currentPipe.IsENWidth = false;
            }

           
            currentPipe.PipeID = pipeID;
            var b1 = double.TryParse(textBoxThickness.Text, out d);
            currentPipe.WandstaerkeKaempfer = d;
            // These values come from form fields, not controls; setTextBoxes loads them from the
            // pipe being edited.
            currentPipe.WandstaerkeSohle = wstSohle;
            currentPipe.WandstaerkeScheitel = wstScheitel;
            currentPipe.PipeManufactor = manufactor;
            currentPipe.PipeOZ = pipeOZ;
            currentPipe.Material = textBoxMaterial.Text;
            // The material short code is looked up for ISYBAU 2013 from the material text just
            // stored.
            currentPipe.MatKuezel = WeldeLin.Get().getMatBezISYBAU(currentPipe.Material, IsybauVersions.ISYBAU_2013);

            garvotorFormat.TryParse(textBoxHeight1.Text, out d);
            currentPipe.Haltungsanfang.Z = d;

            var b3 = garvotorFormat.TryParse(textBoxHeight2.Text, out d);
            currentPipe.Haltungsende.Z = d;
            currentPipe.GrabenverlaengerungEndeFormel = textBoxGrabenVerl.Text;

            // The slope is taken from the editor only while the option is checked; otherwise it is
            // forced to 0.
            if (checkBoxPitSlope.Checked) currentPipe.Neigung = (double) textBoxPitSlope.EditValue;
            currentPipe.IsPitSlope = checkBoxPitSlope.Checked;
            if (!currentPipe.IsPitSlope) currentPipe.Neigung = 0;
            currentPipe.IgnoreDin4124 = checkBoxAlwaysShoring.Checked;
            currentPipe.IsWaterDrainige = checkBoxDrainWater.Checked;
            currentPipe.IsSplittetText = checkBoxSplittText.Checked;
            
           
            currentPipe.IsExisting = cbExisting.Checked;

            // The fix flags come from the check boxes, which the height boxes' Leave handlers tick
            // when a height is changed.
            currentPipe.IsStartElevFix = cbStartFix.Checked;
            currentPipe.IsEndElevFix = cbendFix.Checked;
        }

        /// <summary>
        /// Fills the controls from currentPipe and snapshots oldName, which the save and the name
        /// check compare against. For a new pipe, only the number is kept and the manhole, height
        /// and length fields are cleared.
        /// </summary>
        private void setTextBoxes()
        {
            textBoxPipeNumber.Text = currentPipe.Nummer;
            oldName = currentPipe.Nummer;

            if (isNew)
            {
                textBoxToManhole.Text = "";
                textBoxFromManhole.Text = "";
                textBoxHeight1.Text = "";
                textBoxHeight2.Text = "";
                labelTotalLength.Text = @"";
                labelPipeLength.Text = @"";
            }

            else
            {
                textBoxFromManhole.Text = currentPipe.Manhole1.Nummer;
                textBoxToManhole.Text = currentPipe.Manhole2.Nummer;
                // The heights are written with the default ToString of the current culture.
                textBoxHeight1.Text = currentPipe.Haltungsanfang.Z.ToString();
                textBoxHeight2.Text = currentPipe.Haltungsende.Z.ToString();
                labelTotalLength.Text = currentPipe.Haltungslaenge.ToString();

                manufactor = currentPipe.PipeManufactor;
                pipeOZ = currentPipe.PipeOZ;

                SetPipeCtrls(currentPipe.Material, currentPipe.Breite.ToString(), currentPipe.Hoehe.ToString(),
                    currentPipe.profilTyp.ToString(), currentPipe.WandstaerkeKaempfer.ToString());


                cbStartFix.Checked = currentPipe.IsStartElevFix;
                cbendFix.Checked = currentPipe.IsEndElevFix;

                checkBoxEN.Checked = currentPipe.IsENWidth;
                // UpdateTextBox shows either the standard's description or the stored trench
                // width, and sets the box read-only accordingly.
                UpdateTextBox(currentPipe.IsENWidth);

              
                if (currentPipe.IsPitSlope)
                {
                    textBoxPitSlope.EditValue = currentPipe.Neigung;
                    checkBoxPitSlope.Checked = true;
                }
                else
                {
                    textBoxPitSlope.EditValue = 0.0;
                    checkBoxPitSlope.Checked = false;
                }

                checkBoxAlwaysShoring.Checked = currentPipe.IgnoreDin4124;
                textBoxAZ.Text = currentPipe.AzID + @"." + currentPipe._LocationString;
                checkBoxDrainWater.Checked = currentPipe.IsWaterDrainige;

                checkBoxSplittText.Checked = currentPipe.IsSplittetText;

                checkBoxTrennSys.Checked = currentPipe._IsHalfCover;

                cbExisting.Checked = currentPipe.IsExisting;
                

                // This snapshot lets cancelData undo the split-text flag, which
                // checkBoxSplittText_CheckedChanged writes straight into the pipe.
                textSplitStatus = currentPipe.IsSplittetText;

                manufactor = currentPipe.PipeManufactor;

                wstScheitel = currentPipe.WandstaerkeScheitel;
                wstSohle = currentPipe.WandstaerkeSohle;


                // The trench extension formula can only be edited when the end manhole is an end
                // manhole. Otherwise the box is cleared, so a later save stores empty text as the
                // formula.
                if (!currentPipe.Manhole2.IsEndManhole)
                {
                    textBoxGrabenVerl.ReadOnly = true;
                    textBoxGrabenVerl.ResetText();
                }
                else
                {
                    textBoxGrabenVerl.ReadOnly = false;
                    textBoxGrabenVerl.Text = currentPipe.GrabenverlaengerungEndeFormel;
                }
            }
        }


        /// <summary>
        /// The close is always cancelled, so the window is hidden rather than closed. The
        /// save-or-cancel dialog then decides whether to keep it open, save through TestAndSave, or
        /// discard and hide.
        /// </summary>
        private void frmEditPipe_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (Application.OpenForms["WeldeLinPipeOptionsVar"] != null)
            {
                var d1 = garvotorMessageBox.ShowMessage("Die 'Editier-Optionen' sind geöffnet. Schließen Sie diese zuerst.","Hinweis", null);
                e.Cancel = true;
                return;
            }

            currentPipe.isEditMode = false;

            e.Cancel = true;
            var dialogResult = xFrmSaveOrCancel.Get().ShowDialog();

            if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelClosing)
            {
                e.Cancel = true;
                return;
            }

            if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.saveData)
            {
                
                // Only an edited pipe hides after a successful save; a new pipe's form stays open,
                // refilled for the next entry.
                var d = TestAndSave();
            }
            else if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelChanges)
            {
                cancelData();
                Hide();
            }
        }

        public void setKinkButtonUnvisible()
        {
            buttonKinks.Visible = false;
        }

        /// <summary>
        /// Clears the temporary drawing and shows the kinks button again before discarding the
        /// entries.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            WeldeLin.Get().clearTempGrafic();
            buttonKinks.Visible = true;
            cancelData();
        }


        /// <summary>
        /// Discards unsaved entries and hides the form. For a new pipe the boxes are reset, and the
        /// located pipe is cleared only if nothing was saved. For an edited pipe, only the
        /// split-text flag needs undoing, since the other values reach the pipe only through
        /// setValues.
        /// </summary>
        private void cancelData()
        {
            if (Application.OpenForms["WeldeLinPipeOptionsVar"] != null)
            {
                var d1 = garvotorMessageBox.ShowMessage("Die 'Editier-Optionen' sind geöffnet. Schließen Sie diese zuerst.","Hinweis", null);
                return;
            }
            if (isNew)
            {
                setTextBoxes();

                if (!isSaved) kanalUserInterface._Instance.LocPipe = null;

            }
            else
            {
                currentPipe.IsSplittetText = textSplitStatus;
            }

            Hide();
        }

        private void checkBoxPitSlope_CheckedChanged(object sender, EventArgs e)
        {
            // While isLoaded is false this handler does nothing.
            if(!isLoaded)return;
            if (WeldeLin.Get().IsHorizontalCut)
            {
                var d1 = garvotorMessageBox.ShowMessage(
                    "Die Grabenneigung kann nicht angezeigt werden, wenn Sie in einer horizontalen Ansicht arbeiten.\r\nÄndern Sie für die Tiefensicht die Grabendefinition auf ein Höhenniveau oder\r\ndeaktivieren Sie die horizontale Anzeige unter 'Optionen->Schnitt horizontal'.","Hinweis",null);
                // Setting Checked to false fires this handler again. That pass takes the unchecked
                // branch, which zeroes the slope and sets the caption to "Nein".
                checkBoxPitSlope.Checked = false;
                return;
            }

            textBoxPitSlope.Enabled = checkBoxPitSlope.Checked;

            if (!checkBoxPitSlope.Checked)
            {
                textBoxPitSlope.EditValue = 0.0;
                textBoxPitSlope.ErrorText = "";
                checkBoxPitSlope.Text = @"Nein";
                return;
            }

           checkBoxPitSlope.Text = @"Ja";

            // Under the manual manhole fall or edge-to-edge width settings the slope has no
            // effect, so the option is switched off again.
            if (WeldeLin.Get().IsCutAsMeters(true))
            {
                var d1 = garvotorMessageBox.ShowMessage(
                    "Die Grabengeometrie wird in Abhängigkeit der Administrationsoption mit 'Manuellem Schachtfall' berechnet. Grabenneigungen sind an dieser Stelle wirkungslos.",
                    "Hinweis", null);
                currentPipe.IsPitSlope = false;
                checkBoxPitSlope.Checked = false;
                return;
            }
            if (WeldeLin.Get().PitWidthDef == PitWidth.EdgeToEdge)
            {
                var d1 =
                    garvotorMessageBox.ShowMessage(
                        "Die Grabengeometrie wird in Abhängigkeit der Adminustrationsoption mit 'Rand zu Rand' berechnet. Grabenneigungen sind an dieser Stelle wirkungslos.",
                        "Hinweis", null);
                currentPipe.IsPitSlope = false;
                checkBoxPitSlope.Checked = false;
                return;
            }

            // A pipe without a stored slope starts from the global default slope.
            if (currentPipe.Neigung == 0)
                textBoxPitSlope.EditValue = WeldeLin.Get().optPitSlope;
        }
        private void buttonSearchPoint_Click(object sender, EventArgs e)
        {
            bool t = currentPipe.PickPipeEnds();
        }

        /// <summary>
        /// Rewrites one height box from the pipe: the end height when isEnd is true, otherwise the
        /// start height. A null pipe is ignored.
        /// </summary>
        public void updateBottomHeigths(bool isEnd)
        {
            if (currentPipe == null) return;

            if (isEnd) textBoxHeight2.Text = currentPipe.Haltungsende.Z.ToString();
            else textBoxHeight1.Text = currentPipe.Haltungsanfang.Z.ToString();
        }

        private void textBoxPipeNumber_Leave(object sender, EventArgs e)
        {
            // New pipes are always checked. Existing pipes are checked only when the trimmed name
            // differs from oldName. A refused name empties the box, which TestInputValues then
            // rejects.
            if (isNew || (!isNew && textBoxPipeNumber.Text.Trim() != oldName))
            {
                if (!WeldeLin.Get().TestPipeName(textBoxPipeNumber.Text.Trim(), false, false))
                {
                    textBoxPipeNumber.Text = "";
                }

            }
        }

        /// <summary>
        /// Resets the label position and offset to zero and redraws the net.
        /// </summary>
        private void buttonTextStandard_Click(object sender, EventArgs e)
        {
            currentPipe.Beschriftung.X = 0.0;
            currentPipe.Beschriftung.Y = 0.0;
            currentPipe.TextOffset = 0.0;

            kanalnetz.DrawNet();
        }

        private void checkBoxSplittText_CheckedChanged(object sender, EventArgs e)
        {
            currentPipe.IsSplittetText = checkBoxSplittText.Checked;
        }

        private void buttonKinks_Click(object sender, EventArgs e)
        {
            // The kinks form needs a start manhole, so it is not opened before one is set.
            if (currentPipe.Manhole1 == null)
            {
                var d1 = garvotorMessageBox.ShowMessage("Bitte erst Anfangs und Endschacht festlegen.","Hinweis",null);
                return;
            }
            var form1 = new frmPipeKinksDevEx(currentPipe);
            form1.Show();
        }

        /// <summary>
        /// The read-only state follows the mode, so the standard's description text cannot be
        /// edited as a width.
        /// </summary>
        private void UpdateTextBox(bool accordingToStandard)
        {
            if (accordingToStandard)
            {
                textBoxTrenchWidth.Text = @"nach DIN EN 1610, Tabelle G.1 (Lage " +
                                             WeldeLin.Get().PitWidthDef.GetDescription();
            }
            else
            {
                textBoxTrenchWidth.EditValue = currentPipe.Grabenbreite;
            }

            textBoxTrenchWidth.ReadOnly = accordingToStandard;
        }

        private void checkBoxEN_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTextBox(checkBoxEN.Checked);
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            var form1 = new frmPipeOptionsDevEx(currentPipe);
            var d1 = form1.ShowDialog();
        }



        /// <summary>
        /// oldZ holds the value read on entering a height box; both boxes share it. A change of
        /// more than 0.001 fixes that end. For example, 98.5 to 98.51 ticks the start fix, but 98.5
        /// to 98.5004 does not.
        /// </summary>
        private void textBoxHeigth1_Leave(object sender, EventArgs e)
        {

            double tmp = 0.0;

            var isValue = double.TryParse(textBoxHeight1.Text, out tmp);

            // Text that does not parse leaves tmp at 0, so it counts as changed unless oldZ is
            // also 0.
            if (Math.Abs(oldZ - tmp) > 0.001)
            {
                cbStartFix.Checked = true;
            }
        }

        private void textBoxHeigth2_Leave(object sender, EventArgs e)
        {
            double tmp = 0.0;

            var isValue = double.TryParse(textBoxHeight2.Text, out tmp);

            if (Math.Abs(oldZ - tmp) > 0.001)
            {
                cbendFix.Checked = true;
            }
        }

        private void textBoxHeigth1_Enter(object sender, EventArgs e)
        {
            var isValue = double.TryParse(textBoxHeight1.Text, out oldZ);
        }

        private void textBoxHeigth2_Enter(object sender, EventArgs e)
        {
            var isValue = double.TryParse(textBoxHeight2.Text, out oldZ);
        }

        /// <summary>
        /// The formula is stored on the pipe first, so CreatePitExtension evaluates what is now in
        /// the box; the copy form opens only if that succeeds.
        /// </summary>
        private void buttonCopyExt_Click(object sender, EventArgs e)
        {
            currentPipe.GrabenverlaengerungEndeFormel = textBoxGrabenVerl.Text;

            if (!currentPipe.CreatePitExtension(true))
            {
                garvotorMessageBox.ShowMessage(
                    "Es wurde kein gültiger Grabenverlängerungswert gefunden, es kann nicht kopiert werden.",
                    "Hinweis", null);
                return;
            }

            var form5 = new xFrmCopyPropKanal(kopierFunktion.pipePitExt, textBoxGrabenVerl.Text, currentPipe);

            form5.Show();
        }

        private void textBoxGrabenVerl_DoubleClick(object sender, EventArgs e)
        {
            var form1 = new frmSearchFormulaDevEx();
            var d1 = form1.ShowDialog();

            // The chosen formula replaces the box text only when the search form was not
            // cancelled.
            if (form1.isCanceled == false)
                textBoxGrabenVerl.Text = form1.selectedFormula;
        }

        private void layoutControlGroupSohlhöhe_CustomButtonClick(object sender,
            DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            // SetPipeValues runs only after the user confirms the height is consistent with the
            // connecting pipes.
            if (MessageBox.Show("Ist der Werte in der Höhe mit den einbindenden Haltungen konsistent?",
                    "Hinweis",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                SetPipeValues(true, true);
        }

        /// <summary>
        /// Lets the user pick a text in the drawing and puts its number, rounded to three decimals,
        /// into the target box (98.12345 becomes 98.123). If the pick or the number parse fails,
        /// the box is left unchanged.
        /// </summary>
        void PickElevation(TextEdit target)
        {
            if (WeldeLin.Get().selectTextAsText("Wählen Sie den Text für die Höhe aus.", out var result))
            {
                if (talneRa.IF.getDoubleFromText(result, out double height))
                {
                    target.EditValue = Math.Round(height, 3);
                }
            }     

        }

        private void butElevationStart_Click(object sender, EventArgs e)
        {
            PickElevation(textBoxHeight1);
        }

        private void butElevationEnd_Click(object sender, EventArgs e)
        {
            PickElevation(textBoxHeight2);
        }
    }
}
