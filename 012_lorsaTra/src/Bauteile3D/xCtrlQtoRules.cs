/*
 * Provides an editor for quantity takeoff rules (ComponentQtoRule): a combo box picks a rule from
 * the shared ComponentQtoRules list, and tabs show its position links for count, top, middle,
 * bottom, side, volume and length, plus a formula tab. Positions chosen in xctrlSelectPosition1
 * are attached to the current rule under the quantity type that the selected tab implies.
 * Selecting an entry in a list box sets currentOzLink or currentFormula, and the delete button and
 * comment field act on that selection. Closing the position selector checks every rule's formulas,
 * writes the header fields back into the current rule and closes the parent form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using talneRa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using solvino;
using solvino.drareTra;
using fennoNor;
using talneRa;

namespace lorsaTra.Bauteile3D
{
    public partial class xCtrlQtoRules : XtraUserControl
    {
        /// <summary>
        /// Stays false until Load has filled the rule combo box, so that filling it does not run
        /// comboBoxRules_SelectedIndexChanged and replace currentRule.
        /// </summary>
        bool fireEvents;
        /// <summary>
        /// Rule shown in the controls and changed by every add, delete and edit action; null means
        /// no rule is chosen, and TestCurrentRule guards against that.
        /// </summary>
        ComponentQtoRule currentRule;
        /// <summary>
        /// Position link last selected in any of the OZ list boxes; it is not cleared when the tab
        /// or the rule changes, so it can still point into another list.
        /// </summary>
        ozLinkQTO currentOzLink;
        /// <summary>
        /// Formula selected in listBoxFormula or just created; butNew sets it back to null so that
        /// the next add makes a new formula.
        /// </summary>
        formulaQTO currentFormula;
        /// <summary>
        /// Quantity type that setOZ derives from the selected tab; switching to the formula tab
        /// also sets it to Formula.
        /// </summary>
        QuantityTypes ruleType = QuantityTypes.Undefined;
        OwnEnumValues variableTypeValues;
        OwnEnumValues enumFormulas = new OwnEnumValues(typeof(REB_Type));
        /// <summary>
        /// Which side list was last clicked: -1 none, 0 outer, 1 inner, 2 front. Only the Click
        /// handlers of the three side list boxes set it, not their SelectedIndexChanged handlers.
        /// </summary>
        int selectedLateral = -1;
        /// <summary>
        /// Read by the host to learn whether rules were changed; RefreshComboRuleSource overwrites
        /// it with its argument, and Load passes false.
        /// </summary>
        public bool HasChanges;

        /// <summary>
        /// Takes the rule to show first; null lets Load fall back to the first rule in the list.
        /// </summary>
        public xCtrlQtoRules(solvino.ComponentQtoRule selectedRule)
        {
            InitializeComponent();
            currentRule = selectedRule;
            SetIcons();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // Closes the hosting form directly, and the field values are not written back into the
            // rule.
            ParentForm.Close();
        }

        /// <summary>
        /// Rebuilds the rule combo box from the shared rule list so that added, deleted or renamed
        /// rules appear, and records whether this refresh came from an edit.
        /// </summary>
        void RefreshComboRuleSource(bool isEdit)
        {
            // Clearing the items does not raise the change handler's work here, because
            // currentRule is only replaced when an item is selected again.
            this.comboBoxRules.Properties.Items.Clear();
            foreach (ComponentQtoRule rule in ComponentQtoRules._Instance.RuleList)
            {
                var index = this.comboBoxRules.Properties.Items.Add(rule);
            }
            HasChanges = isEdit;
        }

        private void xCtrlQtoRules_Load(object sender, EventArgs e)
        {
            // Runs while fireEvents is still false, so filling the combo box does not overwrite
            // the rule passed to the constructor.
            RefreshComboRuleSource(false);
            comboVariables.Properties.Items.Clear();
            // The variable combo box lists the values of volumeQTO_Types; choosing one appends its
            // text to the formula.
            variableTypeValues = new OwnEnumValues(typeof(volumeQTO_Types));
            comboVariables.Properties.Items.AddRange(variableTypeValues.EnumValues);
            comboREB.Properties.Items.Clear();
            comboREB.Properties.Items.AddRange(enumFormulas.EnumValues);
            // Handlers may now react, so the selection below goes through
            // comboBoxRules_SelectedIndexChanged and fills the controls.
            fireEvents = true;
            if (currentRule == null)
            {
                // With no rule passed in and an empty list, no index is set and the controls stay
                // empty.
                if (ComponentQtoRules._Instance.RuleList.Count > 0)
                {
                    comboBoxRules.SelectedIndex = 0;
                }
            }
            else
            {
                SetCtrlsByRule();
            }
        }

        public void SetIcons()
        {
            // At design time the image manager is not used, so the designer can show the control
            // without it.
            if (DesignMode) return;
            butOverView.Image = garvotor_Imagemanagement.Management._Instance.GetImage(
                                               "undefined.png", true, 24, 24);
            butCancel.Image = garvotor_Imagemanagement.Management._Instance.GetImage(
                                               "closeWindow_241.png", true, 24, 24);
            butEdit.Image = garvotor_Imagemanagement.Management._Instance.GetImage(
                                               "carRepairing_241.png", true, 24, 24);
            butDel.Image = garvotor_Imagemanagement.Management._Instance.GetImage(
                                               "deleteDocument_Metro_241.png", true, 24, 24);
            butPlus.Image = garvotor_Imagemanagement.Management._Instance.GetImage(
                                               "cplus32.png", true, 24, 24);
        }

        private void comboBoxRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during Load's initial fill; after that, each selection makes the chosen item
            // the current rule and reloads all controls.
            if (fireEvents)
            {
                currentRule = (ComponentQtoRule)comboBoxRules.SelectedItem;
                SetCtrlsByRule();
            }
        }

        /// <summary>
        /// Does nothing when no rule is selected, for example after a delete has set the index to
        /// -1.
        /// </summary>
        private void SetCtrlsByRule()
        {
            if (currentRule != null)
            {
                textEditName.Text = currentRule.Name;
                fillCtrls();
            }
        }

        /// <summary>
        /// Fired when a position is confirmed in the selector; only the first selected item of type
        /// PositionStufe is used, and a confirmation without one is ignored.
        /// </summary>
        private void xctrlSelectPosition1_PositionChosen(object objSender, xctrlItemGrid.ItemEventArgs e)
        {
            sytaTec.PositionStufe pos = e.Items.OfType<sytaTec.PositionStufe>().FirstOrDefault();
            if (pos == null)
            {
                return;
            }
            setOZ(pos);
        }

        /// <summary>
        /// Checks every rule instead of stopping at the first failure, so one message appears for
        /// each incomplete formula across all rules.
        /// </summary>
        bool testRules()
        {
            bool retVal = true;
            foreach (var rule in ComponentQtoRules._Instance.RuleList)
            {
                if (!testRule(rule))
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// A rule counts as incomplete when any of its formulas has an empty comment; a null rule
        /// passes. Each such formula shows its own message.
        /// </summary>
        bool testRule(ComponentQtoRule locRule)
        {
            var retVal = true;
            if (locRule != null)
            {
                foreach (formulaQTO formula in locRule.Formulas)
                {
                    if (formula.Comment.Length < 1)
                    {
                        var result = garvotorMessageBox.ShowMessage("In " + formula.ToString(), "Achtung");
                        retVal = false;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Closing the selector is how the editor is saved and closed; if any rule has a formula
        /// without a comment, the form stays open and nothing is written back.
        /// </summary>
        private void xctrlSelectPosition1_SelectionClosed(object objSender, EventArgs e)
        {
            if (!testRules())
            {
                var result = garvotorMessageBox.ShowMessage("Einige Regeln sind unvollıstındig.\nDiese Regeln werden nicht gespeichert.", "Achtung");
                return;
            }
            // Copies the header fields into currentRule before the parent form closes.
            updateValues();

            ParentForm.Close();
        }

        bool TestCurrentRule()
        {
            if (currentRule == null)
            {
                var result = garvotorMessageBox.ShowMessage("Bitte neue Regeln anlegen oder bestehende bearbeiten.", "Achtung");
                return false;
            }
            return true;
        }

        bool TestCurrentOZ()
        {
            if (currentOzLink == null)
            {
                var result = garvotorMessageBox.ShowMessage("Bitte OZ vorher auswählen.", "Achtung");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Attaches the chosen position to the current rule under the quantity type that the
        /// selected tab gives. The tab indexes follow the order in which the designer adds the
        /// pages: 0 count, 1 top, 2 middle, 3 bottom, 4 side, 5 volume, 6 length, 7 formula.
        /// </summary>
        private void setOZ(sytaTec.PositionStufe pos)
        {
            if (!TestCurrentRule()) { return; }
            // Reset first so that tab 0, which matches no branch, gives Undefined, the type used
            // for count positions.
            ruleType = QuantityTypes.Undefined;
            if (tabControl1.SelectedIndex == 1)
            {
                ruleType = QuantityTypes.Top;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                ruleType = QuantityTypes.MidArea;
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                ruleType = QuantityTypes.Bottom;
            }
            else if (tabControl1.SelectedIndex == 4)
            {
                // On the side tab the target list depends on which side list was clicked last;
                // without a click the position is not added.
                if (selectedLateral < 0)
                {
                    garvotorMessageBox.ShowMessage("Bitte zuerst Seitentyp auswählen.", "Achtung");
                    return;
                }
                if (selectedLateral == 0)
                {
                    ruleType = QuantityTypes.SideOuter;
                }
                else if (selectedLateral == 1)
                {
                    ruleType = QuantityTypes.SideInner;
                }
                else if (selectedLateral == 2)
                {
                    ruleType = QuantityTypes.SideFront;
                }
            }
            else if (tabControl1.SelectedIndex == 5)
            {
                ruleType = QuantityTypes.Volume;
            }
            else if (tabControl1.SelectedIndex == 6)
            {
                ruleType = QuantityTypes.Length;
            }
            else if (tabControl1.SelectedIndex == 7)
            {
                ruleType = QuantityTypes.Formula;
            }
            // All types except Formula add a new OZ link; on the formula tab the position is
            // instead written into the selected formula's OZ, short text and unit.
            if (ruleType != QuantityTypes.Formula)
            {
                currentRule.CreateOzAndAddToList(ruleType, pos.ValueOZ, pos.Kurztext, pos.Einheit.ToString());
            }
            else
            {
                if (currentFormula != null)
                {
                    currentFormula.OZ = pos.ValueOZ;
                    currentFormula.ShortText = pos.Kurztext;
                    currentFormula.Unit = pos.Einheit.ToString();
                }
                else
                {
                    // On the formula tab a formula must be created or selected first; nothing is
                    // changed and HasChanges stays as it was.
                    var result = garvotorMessageBox.ShowMessage("Erst Formel anlegen oder auswählen.", "Achtung");
                    return;
                }
            }
            // Rebinds only the list box that matches the changed list, for example Top refreshes
            // listBoxTop.
            switch (ruleType)
            {
                case QuantityTypes.Undefined:
                    refreshCountSource();
                    break;
                case QuantityTypes.Top:
                    refreshTopSource();
                    break;
                case QuantityTypes.MidArea:
                    refreshMidAreaSource();
                    break;
                case QuantityTypes.Bottom:
                    refreshBottomSource();
                    break;
                case QuantityTypes.SideOuter:
                    refreshLateralSourceOuter();
                    break;
                case QuantityTypes.SideInner:
                    refreshLateralSourceInner();
                    break;
                case QuantityTypes.SideFront:
                    refreshLateralSourceFront();
                    break;
                case QuantityTypes.Volume:
                    refreshVolumenSource();
                    break;
                case QuantityTypes.Length:
                    refreshLenSource();
                    break;
                case QuantityTypes.Formula:
                    RefreshFormulaSource();
                    break;
                default:
                    break;
            }
            HasChanges = true;
        }

        /// <summary>
        /// Setting DataSource to null first forces the list box to rebind and show added or removed
        /// entries, even though the list object is the same. The other refresh methods below work
        /// the same way.
        /// </summary>
        private void RefreshFormulaSource()
        {
            listBoxFormula.DataSource = null;
            listBoxFormula.DataSource = currentRule.Formulas;
        }

        private void refreshMidAreaSource()
        {
            listBoxMidArea.DataSource = null;
            listBoxMidArea.DataSource = currentRule.MidAreaOZ;
        }

        private void refreshCountSource()
        {
            listBoxCount.DataSource = null;
            listBoxCount.DataSource = currentRule.CountOZ;
        }

        private void refreshTopSource()
        {
            listBoxTop.DataSource = null;
            listBoxTop.DataSource = currentRule.UpperOZ;
        }

        private void refreshLateralSourceOuter()
        {
            listBoxOuter.DataSource = null;
            listBoxOuter.DataSource = currentRule.OuterSideOZ;
        }

        private void refreshLateralSourceInner()
        {
            listBoxInner.DataSource = null;
            listBoxInner.DataSource = currentRule.InnerSideOZ;
        }

        private void refreshLateralSourceFront()
        {
            listBoxFront.DataSource = null;
            listBoxFront.DataSource = currentRule.FrontOZ;
        }

        private void refreshBottomSource()
        {
            listBoxBottom.DataSource = null;
            listBoxBottom.DataSource = currentRule.LowerOZ;
        }

        private void refreshVolumenSource()
        {
            listBoxVol.DataSource = null;
            listBoxVol.DataSource = currentRule.VolumeOZ;
        }

        private void refreshLenSource()
        {
            listBoxLen.DataSource = null;
            listBoxLen.DataSource = currentRule.LengthOZ;
        }

        /// <summary>
        /// Loads the name, the four option flags and all ten lists of the current rule into the
        /// controls; the caller must make sure currentRule is not null.
        /// </summary>
        private void fillCtrls()
        {
            textEditName.Text = currentRule.Name;
            checkF91.Checked = currentRule.UseFormula91;
            checkEditGroups.Checked = currentRule.CombineGroups;
            checkProjction.Checked = currentRule.UseProjection;
            checkVOB.Checked = currentRule.UseVOB;
            refreshCountSource();
            refreshTopSource();
            refreshMidAreaSource();
            refreshLateralSourceInner();
            refreshLateralSourceOuter();
            refreshLateralSourceFront();
            refreshBottomSource();
            refreshVolumenSource();
            refreshLenSource();
            RefreshFormulaSource();
        }

        /// <summary>
        /// Copies the name and the four check boxes into the current rule, and the description text
        /// into the current OZ link.
        /// </summary>
        private void updateValues()
        {
            if (currentRule != null)
            {
                // Without a selected link a new one is created, so the comment assignment below
                // always has a target; this new link is not added to the rule here.
                if (currentOzLink == null)
                {
                    currentOzLink = new ozLinkQTO();
                }
                currentRule.Name = textEditName.Text;
                currentOzLink.Comment = textEditDescr.Text;
                currentRule.UseFormula91 = checkF91.Checked;
                currentRule.CombineGroups = checkEditGroups.Checked;
                currentRule.UseProjection = checkProjction.Checked;
                currentRule.UseVOB = checkVOB.Checked;
            }
        }

        private void butPlus_Click(object sender, EventArgs e)
        {
            // The new rule gets the values currently shown in the controls through updateValues,
            // so the name and flags of the previous rule are carried over until edited.
            currentRule = new ComponentQtoRule();
            updateValues();
            var result = ComponentQtoRules._Instance.AddRule(currentRule);
            // Selecting the new rule afterwards goes through comboBoxRules_SelectedIndexChanged,
            // which reloads its empty lists into the controls.
            RefreshComboRuleSource(true);
            comboBoxRules.SelectedItem = currentRule;
        }

        /// <summary>
        /// Writes the edited fields into the current rule, then rebuilds the combo box so a changed
        /// name shows there, and marks the editor as changed.
        /// </summary>
        private void butEdit_Click(object sender, EventArgs e)
        {
            updateValues();
            RefreshComboRuleSource(true);
        }

        private void butDel_Click(object sender, EventArgs e)
        {
            if (!TestCurrentRule()) { return; }
            // A rule that IsRuleInUse reports as used by a component type cannot be deleted; the
            // user only gets an information message.
            if (garvotor_ComponentTypes._Instance.IsRuleInUse(currentRule))
            {
                var result = garvotorMessageBox.ShowMessage("Die aktuelle QTO_Regel " + currentRule.ToString()
                                                                     + " wird von Bauteilen verwendet und kann nicht gelöscht werden.", "Information");
                return;
            }
            if (garvotorMessageBox.ShowMessage("Die aktuelle QTO_Regel " + currentRule.ToString() + " löschen?") == DialogResult.Yes)
            {
                ComponentQtoRules._Instance.DeleteRule(currentRule);
                currentRule = null;
                // Clearing the selection passes a null item to the change handler, and
                // SetCtrlsByRule then leaves the controls as they are, which is why the name is
                // cleared by hand.
                comboBoxRules.SelectedIndex = -1;
                textEditName.Text = "";
                RefreshComboRuleSource(true);
            }
        }

        /// <summary>
        /// Removes the selected entry from the list that belongs to the current tab, using the same
        /// tab-to-type mapping as setOZ.
        /// </summary>
        private void butDelPosition_Click(object sender, EventArgs e)
        {
            if (!TestCurrentRule()) { return; }
            // Tabs 0 to 6 delete currentOzLink, so one must be selected; tab 7 deletes
            // currentFormula instead and skips this check.
            if (tabControl1.SelectedIndex < 7)
            {
                if (!TestCurrentOZ()) { return; }
            }
            if (tabControl1.SelectedIndex == 0)
            {
                if (!currentRule.deleteOZ(QuantityTypes.Undefined, currentOzLink))
                {
                    var result = garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                    return;
                }
                refreshCountSource();
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                if (!currentRule.deleteOZ(QuantityTypes.Top, currentOzLink))
                {
                    var result = garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                    return;
                }
                refreshTopSource();
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (!currentRule.deleteOZ(QuantityTypes.MidArea, currentOzLink))
                {
                    garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                    return;
                }
                refreshMidAreaSource();
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                if (!currentRule.deleteOZ(QuantityTypes.Bottom, currentOzLink))
                {
                    var result = garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                    return;
                }
                refreshBottomSource();
            }
            else if (tabControl1.SelectedIndex == 4)
            {
                // As in setOZ, the side tab uses the last clicked side list to decide which list
                // to delete from.
                if (selectedLateral < 0)
                {
                    var result = garvotorMessageBox.ShowMessage("Bitte zuerst Seitentyp auswählen.", "Achtung");
                    return;
                }
                if (selectedLateral == 0)
                {
                    if (!currentRule.deleteOZ(QuantityTypes.SideOuter, currentOzLink))
                    {
                        var result = garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                        return;
                    }
                    refreshLateralSourceOuter();
                }
                else if (selectedLateral == 1)
                {
                    if (!currentRule.deleteOZ(QuantityTypes.SideInner, currentOzLink))
                    {
                        garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                        return;
                    }
                    refreshLateralSourceInner();
                }
                else if (selectedLateral == 2)
                {
                    if (!currentRule.deleteOZ(QuantityTypes.SideFront, currentOzLink))
                    {
                        var result = garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                        return;
                    }
                    refreshLateralSourceFront();
                }
            }
            else if (tabControl1.SelectedIndex == 5)
            {
                if (!currentRule.deleteOZ(QuantityTypes.Volume, currentOzLink))
                {
                    var result = garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                    return;
                }
                refreshVolumenSource();
            }
            else if (tabControl1.SelectedIndex == 6)
            {
                if (!currentRule.deleteOZ(QuantityTypes.Length, currentOzLink))
                {
                    var result = garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                    return;
                }
                refreshLenSource();
            }
            else if (tabControl1.SelectedIndex == 7)
            {
                // On the formula tab deleteOZ receives the formula object rather than an OZ link.
                if (!currentRule.deleteOZ(QuantityTypes.Formula, currentFormula))
                {
                    var result = garvotorMessageBox.ShowMessage("Da ist etwas schief gegangen.", "Achtung");
                    return;
                }
                RefreshFormulaSource();
            }
        }

        /// <summary>
        /// Shows the selected link's comment in the description field; with no link the field keeps
        /// its old text.
        /// </summary>
        void setComment()
        {
            if (currentOzLink != null)
            {
                textEditDescr.Text = currentOzLink.Comment;
            }
        }

        /// <summary>
        /// The three side list Click handlers also record which side list was used, which setOZ and
        /// butDelPosition_Click need on the side tab.
        /// </summary>
        private void listBoxOuter_Click(object sender, EventArgs e)
        {
            selectedLateral = 0;
            currentOzLink = (ozLinkQTO)listBoxOuter.SelectedItem;
            setComment();
        }

        private void listBoxInner_Click(object sender, EventArgs e)
        {
            selectedLateral = 1;
            currentOzLink = (ozLinkQTO)listBoxInner.SelectedItem;
            setComment();
        }

        private void listBoxFront_Click(object sender, EventArgs e)
        {
            selectedLateral = 2;
            currentOzLink = (ozLinkQTO)listBoxFront.SelectedItem;
            setComment();
        }

        /// <summary>
        /// The Click and SelectedIndexChanged handlers of each list box make the same selection
        /// current, so clicking an entry that is already selected still loads its comment.
        /// </summary>
        private void listBoxCount_Click(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxCount.SelectedItem;
            setComment();
        }

        private void listBoxMidArea_Click(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxMidArea.SelectedItem;
            setComment();
        }

        private void listBoxTop_Click(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxTop.SelectedItem;
            setComment();
        }

        private void listBoxBottom_Click(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxBottom.SelectedItem;
            setComment();
        }

        private void listBoxVol_Click(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxVol.SelectedItem;
            setComment();
        }

        private void listBoxLen_Click(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxLen.SelectedItem;
            setComment();
            setComment();
        }

        private void listBoxOuter_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxOuter.SelectedItem;
            setComment();
        }

        private void listBoxInner_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxInner.SelectedItem;
            setComment();
        }

        private void listBoxFront_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxFront.SelectedItem;
            setComment();
        }

        private void listBoxCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxCount.SelectedItem;
            setComment();
        }

        private void listBoxBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxBottom.SelectedItem;
            setComment();
        }

        private void listBoxTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxTop.SelectedItem;
            setComment();
        }

        private void listBoxLen_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxLen.SelectedItem;
            setComment();
        }

        private void listBoxVol_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxVol.SelectedItem;
            setComment();
        }

        private void listBoxMidArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentOzLink = (ozLinkQTO)listBoxMidArea.SelectedItem;
            setComment();
        }

        /// <summary>
        /// Appends the chosen variable name to the end of the formula text and puts the caret after
        /// it, so several variables can be added in a row. Choosing the same item twice in a row
        /// does not raise the event again.
        /// </summary>
        private void comboVariables_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textEditFormula.Text += comboVariables.Text;
            this.textEditFormula.Focus();
            this.textEditFormula.SelectionStart = textEditFormula.Text.Length;
        }

        /// <summary>
        /// Creates a new formula in the current rule from the checked text, then sets its comment
        /// and REB type from the controls.
        /// </summary>
        private void butAddFormula_Click(object sender, EventArgs e)
        {
            if (currentRule == null)
            {
                var result = garvotorMessageBox.ShowMessage("Zuerst bitte QTO_Regel anlegen oder auswählen.", "Achtung");
                return;
            }
            string translatedFormula;
            if (TryGetFormula(out translatedFormula))
            {
                currentFormula = currentRule.CreateFormulaObject(translatedFormula);
                // CreateFormulaObject can return null; the list is refreshed either way.
                if (currentFormula != null)
                {
                    currentFormula.Comment = textEditDescrFromula.Text;
                    SetREB_Type();
                }
                RefreshFormulaSource();
            }
        }

        /// <summary>
        /// Maps the selected combo entry back to its REB_Type value; with no selection the formula
        /// keeps its previous type.
        /// </summary>
        private void SetREB_Type()
        {
            if (comboREB.SelectedItem != null)
            {
                currentFormula.FormulaType = (REB_Type)((OwnEnumValue)comboREB.SelectedItem).EnumerationValue;
            }
        }

        /// <summary>
        /// Replaces the text, comment and type of the selected formula after the same checks as
        /// adding; nothing changes if the checks fail.
        /// </summary>
        private void butEditFormula_Click(object sender, EventArgs e)
        {
            if (currentFormula == null)
            {
                var result = garvotorMessageBox.ShowMessage("Zuerst bitte Formel auswählen.", "Achtung");
                return;
            }

            string translatedFormula;
            if (TryGetFormula(out translatedFormula))
            {
                currentFormula.Comment = textEditDescrFromula.Text;
                currentFormula.Formula = translatedFormula;
                SetREB_Type();
                RefreshFormulaSource();
            }
        }

        /// <summary>
        /// Checks the formula in the text box and returns it with all spaces removed, so " A + B "
        /// becomes "A+B". It returns false after the first failed check, and in most cases a
        /// message explains the failure.
        /// </summary>
        private bool TryGetFormula(out string testedFormula)
        {
            string inFormula = textEditFormula.Text.Trim().Replace(" ", "");
            testedFormula = inFormula;
            // The text "MLH" may appear at most once.
            if (dataFunctions.CountOf(inFormula, "MLH") > 1)
            {
                garvotorMessageBox.ShowMessage("Hier kann keine Hilfsmengenliste rein.", "Achtung");
                return false;
            }

            if (inFormula.Contains("|"))
            {
                // A '|' must come after the last ';'. For "A;B|2" the '|' is at 3 and the last ';'
                // at 1, so it passes; for "A|2;B" it is 1 against 3 and fails. Without any ';',
                // LastIndexOf gives -1 and every '|' passes.
                if (inFormula.IndexOf('|') < inFormula.LastIndexOf(';'))
                {
                    var result = garvotorMessageBox.ShowMessage("Der Rundungsoperator kann nur an letzter Stelle der Formel angehängt werden.", "Achtung");
                    return false;
                }
                //Anzahl Def überachend prüfen
                if (dataFunctions.CountOf(inFormula, "Def") != 1)
                {
                    garvotorMessageBox.ShowMessage("Da stimmt etwas nicht. Der Effektivwert soll gerundet werden aber " +
                                                "es fehlt die Zuordnung im REB.", "Achtung");
                    return false;
                }
            }
            // A missing REB selection only sets the combo box's error text, without a message box.
            if (comboREB.SelectedItem == null)
            {
                comboREB.ErrorText = "REB-38-Zuordnung fehlt.";
                return false;
            }
            string testMessage;
            if (ComponentQTO_Tools.testFormula(inFormula, out testMessage) == formulaTestResult.isError)
            {
                var result = garvotorMessageBox.ShowMessage(testMessage, "Achtung");
                return false;
            }
            // Removes "der" from the text box and warns the user, but still returns true;
            // testedFormula keeps the text from before this removal.
            if (inFormula.Contains("der"))
            {
                textEditFormula.Text = inFormula.Replace("der", "");
                var result = garvotorMessageBox.ShowMessage("Achtung: Für das Subtraktionszeichen immer '-' statt 'der' setzen." +
                                                      "\r\n Die aktuelle Formel wurde entsprechend geändert. Bitte neu testen.", "Achtung");
            }
            return true;
        }

        private void listBoxFormula_SelectedIndexChanged(object sender, EventArgs e)
        {
            setFormula();
        }

        private void listBoxFormula_Click(object sender, EventArgs e)
        {
            setFormula();
        }

        /// <summary>
        /// Loads the selected formula into the formula fields. If nothing is selected but the rule
        /// has formulas, the first one is selected, which can raise SelectedIndexChanged and call
        /// this method again with that formula.
        /// </summary>
        private void setFormula()
        {
            if (currentRule != null)
            {
                this.currentFormula = (formulaQTO)listBoxFormula.SelectedItem;
                if (currentFormula == null)
                {
                    if (currentRule.Formulas.Count > 0)
                    {
                        currentFormula = currentRule.Formulas[0];
                        listBoxFormula.SelectedItem = currentFormula;
                    }
                }
                if (currentFormula != null)
                {
                    textEditFormula.Text = currentFormula.Formula;
                    textEditDescrFromula.Text = currentFormula.Comment;
                    // Looks up the combo entry that matches the stored REB type so the combo box
                    // shows it.
                    comboREB.SelectedItem = this.enumFormulas.getOwnEnumValue(currentFormula.FormulaType);
                }
            }
        }

        /// <summary>
        /// Recognizes the formula tab by its caption "Formel", as set in the designer; renaming
        /// that tab would break this test.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Text == "Formel")
            {
                ruleType = QuantityTypes.Formula;
                butDelPosition.Text = "Formel entfernen";
                // The description field edits OZ link comments, so it is disabled on the formula
                // tab, where textEditDescrFromula is used instead.
                textEditDescr.Enabled = false;
            }
            else
            {
                butDelPosition.Text = "OZ entfernen";
                textEditDescr.Enabled = true;
                // Each switch to a non-formula tab checks the current rule, so formulas without a
                // comment produce warnings at this point.
                var result = testRule(currentRule);
            }
        }

        /// <summary>
        /// Clears the formula fields and the current formula, so the following add creates a new
        /// formula rather than editing one.
        /// </summary>
        private void butNew_Click(object sender, EventArgs e)
        {
            textEditDescrFromula.Text = "";
            textEditFormula.Text = "";
            currentFormula = null;
        }

        private void butDescrFormula_Click(object sender, EventArgs e)
        {
            setDescription();
        }

        /// <summary>
        /// Copies the formula description into the selected formula; without a selection the user
        /// only gets a message.
        /// </summary>
        void setDescription()
        {
            if (currentFormula != null)
            {
                currentFormula.Comment = textEditDescrFromula.Text;
            }
            else
            {
                var result = garvotorMessageBox.ShowMessage("Es ist keine Formel zum Zuweisen der Beschreibung ausgewählt.", "Achtung");
            }
        }

        /// <summary>
        /// Collects the overview lines of every rule into one list and shows them in a modal
        /// window.
        /// </summary>
        private void butOverView_Click(object sender, EventArgs e)
        {
            List<string> messageList = new List<string>();
            foreach (ComponentQtoRule rule in ComponentQtoRules._Instance.RuleList)
            {
                messageList.AddRange(rule.GetOverview());
            }

            var ctrlQTO_RulesOverview1 = new xCtrlQTO_RulesOverview(messageList);
            garvotorForm frmView = new garvotorForm("Überblick", false, true, true);

            frmView.AddControl(ctrlQTO_RulesOverview1);
            DialogResult result = frmView.ShowDialog();
        }

        /// <summary>
        /// Opens a property name picker; if the user does not cancel, "|" and the chosen name are
        /// appended to the formula. With an empty edit value the result is just "|" plus the name.
        /// </summary>
        private void butSearchProperties_Click(object sender, EventArgs e)
        {
            xCtrlSelectProperties selectProps = new xCtrlSelectProperties();
            selectProps.ShowForm("Mehr Eigenschaftsbezeichnungen", ParentForm, true);
            if (selectProps.UserHasCanceled) { return; }

            // The '|' added here is the same separator that TryGetFormula later checks against the
            // position of the last ';' and the "Def" count.
            textEditFormula.EditValue = textEditFormula.EditValue?.ToString() + "|" + selectProps.SelectedName;
        }
    }

}
