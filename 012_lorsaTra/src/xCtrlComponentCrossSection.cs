/*
 * A WinForms/DevExpress editor for cross sections held in the shared isl_ComponentCrossSections
 * instance: a list box shows the sections, and the fields above it edit the one selected.
 * actSection is the section shared by every handler: selecting it copies its values into the
 * controls, and setValues writes the controls back into it. Add, edit, delete, line picking and
 * pass-point picking all change that in-memory instance directly. Save and Cancel then either
 * persist the instance or reset it, and close the parent form. The fireEvents flag stays false
 * until CallOnFormLoad ends, so loading the controls does not count as a user change.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using ixderen.LineDataFunctions;
using zendaZa;
using torvaRel;
using privanex;
using caltaBex;
using fennoNor;
using fenreNo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
    /// <summary>
    /// The host form drives the load sequence through garvotorFormLoadInterface by calling
    /// CallOnFormLoad; the constructor only builds the designer controls.
    /// </summary>
    public class xCtrlComponentCrossSection : DevExpress.XtraEditors.XtraUserControl,garvotorFormLoadInterface
    {
        #region _Felder
        /// <summary>
        /// Graphics module returned by graphicControl2D1; null until iniGrafic runs, and every
        /// draw, clear or coordinate pick uses it.
        /// </summary>
        private lorlaZa.graphicDataSourceModule GI_SketchXY1;
        /// <summary>
        /// Section currently shown in the controls; null when nothing is selected or after add mode
        /// is cancelled.
        /// </summary>
        private zendaZa.isl_ComponentCrossSection actSection;
        /// <summary>
        /// fireEvents gates the change-tracking handlers and starts as false; hasChanges drives the
        /// discard prompt; hasDeleted makes Cancel reset the shared collection.
        /// </summary>
        private bool fireEvents,hasChanges,hasDeleted;
        #endregion
        #region _Initialization
        public xCtrlComponentCrossSection()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Creates the graphics module first, so it must run before any code that draws or clears
        /// the sketch.
        /// </summary>
        public void iniGrafic()
        {
            GI_SketchXY1 = graphicControl2D1.InitLocalGraphicModule();
            // On an empty list box actSection stays null, and setActDataToCtrls then leaves the
            // controls untouched.
            if (listBoxCrossSections.Items.Count>0)
            {
                actSection = (zendaZa.isl_ComponentCrossSection)listBoxCrossSections.Items[0];
            }
            setActDataToCtrls();
        }
        /// <summary>
        /// Load Mothods / Form Initialization
        /// </summary>
        public void CallOnFormLoad()
        {
            // Order matters: the graphics module must exist before setFirstData draws. fireEvents
            // is switched on last so the control updates made here do not set hasChanges or
            // trigger the symmetry checks.
            iniGrafic();
            setIcons();
            setFirstData();
            enablePicking();
            // false asks GetGroupNames for the group names without the refresh flag that add and
            // edit pass.
            fillCombo(false);
            fireEvents = true;
        }
        private void setIcons()
        {
            butSave.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ButtonbarIcons/save.png", true, 24, 24);
            butCancel.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ButtonbarIcons/cancel.png", true, 24, 24);
            butEdit.Image = garvotor_Imagemanagement.Management._Instance.GetImage("General/edit.png", true, 24, 24);
            butDel.Image = garvotor_Imagemanagement.Management._Instance.GetImage("General/delete.png", true, 24, 24);
            butAdd.Image = garvotor_Imagemanagement.Management._Instance.GetImage("General/add.png", true, 24, 24);
            butPick.Image = garvotor_Imagemanagement.Management._Instance.GetImage("General/Cursor.png", true, 24, 24);
            butCancelAdd.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ButtonbarIcons/UndoAll.png", true, 24, 24);
        }
        /// <summary>
        /// Drawing is skipped while no section is active; the section draws itself into the local
        /// graphics module.
        /// </summary>
        public void drawSingleObject()
        {
            if (actSection!=null)
            {
                actSection.drawObject(GI_SketchXY1);
            }
        }
        #endregion
        #region _Events
        /// <summary>
        /// Assigns a picked 3D line to the active section. Without a selection it only shows a
        /// hint, and if lines already exist it asks for confirmation before continuing.
        /// </summary>
        private void butPick_Click(object sender, EventArgs e)
        {
            if (actSection==null)
            {
                System.Windows.Forms.DialogResult dlgRes = garvotorMessageBox.ShowMessage("Bitte wählen Sie als erstes und Querschnitt aus.", "Hinweis", null);
                return;
            }
            if(actSection.InnerLineList.Count>0)
            {
                if(garvotorMessageBox.ShowMessage("Sie haben einem Querschnitt bereits eine Linie zugeordnet. Wollen Sie den aktuellen ersetzen?",null)== DialogResult.No)
                {
                    return;
                }
            }
            // The picked named line is converted to a polyline and appended to the section's
            // InnerLineList. The name box then takes the line's name, so the next Add or Edit
            // stores it as the section name.
            CommonDataNamedLine namedLine = TC_LineEdit3D.pickLine("");
            actSection.InnerLineList.Add(TC_LineEdit3D.getPolyline(namedLine));
            if(actSection!=null)
            {
                textEditName.Text = namedLine.Name;
                drawSingleObject();
                enablePicking();
            }
        }

        /// <summary>
        /// Runs while fireEvents is still false, so selecting index 0 does not go through the list
        /// box handler; the section and its control values are therefore set here directly.
        /// </summary>
        private void setFirstData()
        {
            if (isl_ComponentCrossSections._Instance.InnerSectionList.Count>0)
            {
                listBoxCrossSections.SelectedIndex = 0;
                actSection = (zendaZa.isl_ComponentCrossSection)listBoxCrossSections.SelectedItem;
                setActDataToCtrls();
            }
        }

        /// <summary>
        /// Clearing DataSource before reassigning the same list makes the list box rebind, so added
        /// or deleted sections appear.
        /// </summary>
        private void refreshDataSource()
        {
            listBoxCrossSections.DataSource = null;
            listBoxCrossSections.DataSource = isl_ComponentCrossSections._Instance.InnerSectionList;
            
        }

        /// <summary>
        /// Shared guard for Add and Delete: shows an error and returns false when no section is
        /// active.
        /// </summary>
        private bool testActSection()
        {
            if(actSection==null)
            {
                System.Windows.Forms.DialogResult dlgRes = garvotorMessageBox.ShowMessage("Bitte wählen Sie zuerst einen Querschnitt aus-Arbeitsablauf korrigieren!", "Fehler", null);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Commits a section created by New. A non-empty SectionID means the section is already in
        /// the collection, so only sections still holding Guid.Empty can be added, and only with a
        /// non-empty name.
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
            if(!testActSection())
            {
                return;
            }
            if(actSection.SectionID!=Guid.Empty)
            {
                System.Windows.Forms.DialogResult dlgRes = garvotorMessageBox.ShowMessage("Dieser Querschnitt wurde bereits hinzugefügt!", "Fehler", null);
                return;
            }
            if(textEditName.Text=="")
            {
                System.Windows.Forms.DialogResult dlgRes = garvotorMessageBox.ShowMessage("Bitte geben Sie einen Namen für den Querschnitt ein!", "Fehler", null);
                return;
            }
            // The new ID is assigned before AddSection, which marks the section as added for the
            // duplicate check above.
            actSection.SectionID = Guid.NewGuid();
            setValues();
            isl_ComponentCrossSections._Instance.AddSection(actSection);
            refreshDataSource();
            fillCombo(true);
            hasChanges = false;
            // Leaves add mode, which re-enables the list and the edit/delete buttons and clears
            // the sketch.
            enableCtrlsAddMode(true);
            
        }

        /// <summary>
        /// Rebuilds the group combo from scratch so groups used by added or edited sections show
        /// up; refreshData is passed through to GetGroupNames.
        /// </summary>
        private void fillCombo(bool refreshData)
        {
            comboGroups.Properties.Items.Clear();
            comboGroups.Properties.Items.AddRange(isl_ComponentCrossSections._Instance.GetGroupNames(refreshData));
        }
        /// <summary>
        /// Saving goes ahead only after the discard prompt (if any changes are flagged) is answered
        /// with something other than No; the parent form closes after saveData returns.
        /// </summary>
        private void butSave_Click(object sender, EventArgs e)
        {
            if(!discardChanges())
            {
                return;
            }
            bool succsess = isl_ComponentCrossSections._Instance.saveData();
            
            ParentForm.Close();
            
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            if(!discardChanges())
            {
                return;
            }
            // Deletions were applied straight to the shared instance by DelSection, so
            // resetInstance runs when one happened; no other condition triggers the reset.
            if(hasDeleted)
            {
                isl_ComponentCrossSections.resetInstance();
            }
            ParentForm.Close();
        }

        /// <summary>
        /// Returns true when nothing is flagged as changed, or when the user does not answer No to
        /// the prompt; only a No keeps the form open.
        /// </summary>
        private bool discardChanges()
        {
            if (hasChanges)
            {
                if (garvotorMessageBox.ShowMessage("Sie haben Änderungen vorgenommen, die Sie nicht Speichern wollen?",null)== DialogResult.No)
                {
                    return false;
                }

            }
            return true;
        }
        private void xCtrlComponentCrossSection_Load(object sender, EventArgs e)
        {
            this.refreshDataSource();
        }

        /// <summary>
        /// fireEvents is cleared while the controls are refilled, so their change events do not set
        /// hasChanges and the two symmetry handlers return early; it is set again afterwards.
        /// </summary>
        private void listBoxCrossSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(fireEvents)
            {
                fireEvents = false;
                actSection = (zendaZa.isl_ComponentCrossSection)this.listBoxCrossSections.SelectedItem;
                setActDataToCtrls();
                enablePicking();
                fireEvents = true;
            }
            
            
        }

        /// <summary>
        /// Resets the editor fields to blanks, unchecked boxes and "0.0" offsets; it does not touch
        /// actSection.
        /// </summary>
        private void refreshCtrls()
        {
            textEditName.Text = "";
            comboGroups.Text = "";
            comboSubGroups.Text = "";
            checkEditAlternate.Checked = false;
            checkEditSym.Checked = false;
            textLongitudinal.Text = "0.0";
            textTransversal.Text = "0.0";
        }

        /// <summary>
        /// Copies the active section into the controls and redraws it; with no active section the
        /// controls keep whatever they show.
        /// </summary>
        private void setActDataToCtrls()
        {
           if(actSection!=null )
            {
                textEditName.Text = actSection.SectionName;
                comboGroups.Text = actSection.SectionGroup;
                comboSubGroups.Text = actSection.SectionSubGroup;
                // Offsets are shown with three decimals, e.g. 1.5 as "1.500", in the
                // garvotorFormat style.
                textLongitudinal.Text =garvotorFormat.format(actSection.OffsetLongitudinal,3);
                textTransversal.Text = garvotorFormat.format(actSection.OffseTransversal,3);
                checkEditAlternate.Checked = actSection.IsAlternate;
                checkEditSym.Checked = actSection.RotationSymmetrical;
                
                drawSingleObject();
            }
        }

        /// <summary>
        /// Inverse of setActDataToCtrls: writes the controls into actSection, with group and
        /// subgroup names trimmed.
        /// </summary>
        private void setValues()
        {
            if(actSection!=null)
            {
                actSection.SectionName = textEditName.Text;
                actSection.SectionGroup = newGroupName();
                actSection.SectionSubGroup = newSubGroupName();
                // One local receives both parsed offsets; each result is assigned to the section
                // before the next parse overwrites it.
                double value = 0.0;
                garvotorFormat.TryParse(textLongitudinal.Text, out value);
                actSection.OffsetLongitudinal = value;
                garvotorFormat.TryParse(textTransversal.Text, out value);
                actSection.OffseTransversal = value;
                actSection.IsAlternate = checkEditAlternate.Checked;
                actSection.RotationSymmetrical = checkEditSym.Checked;
            }
        }

        /// <summary>
        /// Editing applies the control values to the selected section in place, so hasChanges is
        /// cleared afterwards: the in-memory data now matches the controls.
        /// </summary>
        private void butEdit_Click(object sender, EventArgs e)
        {
            if(actSection==null)
            {
                System.Windows.Forms.DialogResult dlgRes = garvotorMessageBox.ShowMessage("Bitte wählen Sie einen Querschnitt aus, den sie editieren wollen!", "Fehler", null);
                return;
            }
            setValues();
            refreshDataSource();
            fillCombo(true);
            hasChanges = false;
        }

        private void butNew_Click(object sender, EventArgs e)
        {
            createNew();
        }

        /// <summary>
        /// true is normal mode (list, New, Edit and Delete active); false is add mode, where only
        /// Add and Cancel-add work on the new section. Either way the sketch layer is cleared and
        /// redrawn.
        /// </summary>
        private void enableCtrlsAddMode(bool isEnabled)
        {
            this.butDel.Enabled = isEnabled;
            this.butEdit.Enabled = isEnabled;
            this.butAdd.Enabled = !isEnabled;
            this.butCancelAdd.Enabled = !isEnabled;
            this.butNew.Enabled = isEnabled;
            this.listBoxCrossSections.Enabled = isEnabled;
            GI_SketchXY1.GL.Clear();
            GI_SketchXY1.RedrawAll();
        }

        /// <summary>
        /// hasChanges is set before refreshCtrls because blanking the fields would set it anyway
        /// while fireEvents is on. The new section has an empty SectionID, which butAdd_Click
        /// requires.
        /// </summary>
        private void createNew()
        {
            hasChanges = true;
            refreshCtrls();
            actSection = new zendaZa.isl_ComponentCrossSection();
            enableCtrlsAddMode(false);
        }

        private void butPointOne_Click(object sender, EventArgs e)
        {
            if(actSection!=null)
            {
                // The picked coordinate replaces the section's first pass point and the section is
                // redrawn to show it.
                actSection.PassPointOne = TC_3Dparts.pickSingleCoord(GI_SketchXY1, "Bitte wählen Sie den Durchstosspunkt[L1]");
                drawSingleObject();
            }
        }

        private void butPointTwo_Click(object sender, EventArgs e)
        {
            if (actSection != null)
            {
                // Same as the first point, for PassPointTwo; the button is disabled while the
                // rotation-symmetric box is checked.
                actSection.PassPointTwo = TC_3Dparts.pickSingleCoord(GI_SketchXY1, "Bitte wählen Sie den Durchstosspunkt[L2]");
                drawSingleObject();
            }
        }
        /// <summary>
        /// Schaltet die Buttons zum setzen der Durchstosspunkte um
        /// In abhängigkeit davon, ob aktuell ein Querschnitt aktiv ist
        /// </summary>
        private void enablePicking()
        {
            // Pass-point buttons can only act on an active section, so they follow whether
            // actSection is null.
            if (actSection != null)
            {
                this.butPointOne.Enabled = true;
                this.butPointTwo.Enabled = true;
            }
            else
            {
                this.butPointOne.Enabled = false;
                this.butPointTwo.Enabled = false;
            }
        }

        private void butFromGroup_Click(object sender, EventArgs e)
        {

        }

        private void butToLineGroup_Click(object sender, EventArgs e)
        {
            // The export target is a line group with this fixed name in the current master
            // project's line source.
            string actLinegroupName = "Business Area";
            CommonDataLineGroupInternal lineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(actLinegroupName);
            if(lineGroup!=null)
            {
                // An existing group is extended, not replaced; answering No aborts before anything
                // is added.
                if(garvotorMessageBox.ShowMessage("Eine Linien-Gruppe '"+actLinegroupName+"' existiert bereits. Sollen die Linien ergänzt werden?",null)== DialogResult.No)
                {
                    return;
                }
            }
            lineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(actLinegroupName);

            // Every 3D line returned by the cross-section collection is appended, so exporting
            // twice adds the lines twice.
            foreach(CommonDataNamedLine cdnl in  zendaZa.isl_ComponentCrossSections._Instance.GetLine3DAsList())
            {
                lineGroup.LineList.Add(cdnl);
            }
            // These refresh calls update the line tool nodes, the group's draw buffer, the
            // project's buffered nodes and the UI's line-group view, in that order.
            baseModuleLineTool._Instance.RefreshNodeData();
            lineGroup.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentUI._Instance.CallReloadLinegroup();
            DialogResult dlgRes = garvotorMessageBox.ShowMessage("Die Liniensätze wurden in eine Linien-Gruppe exportiert.", "Fehler", IconTypes.Information, null);

        }

        /// <summary>
        /// Deletes the active section after confirmation. The change is made on the shared instance
        /// at once, which is why hasDeleted is recorded for Cancel.
        /// </summary>
        private void butDel_Click(object sender, EventArgs e)
        {
            if (!testActSection())
            {
                return;
            }
            if(garvotorMessageBox.ShowMessage("Sind Sie sicher, dass der Querschnitt '"+actSection.SectionName+"' gelöscht werden soll?",null)== DialogResult.No)
            {
                return;
            }
            isl_ComponentCrossSections._Instance.DelSection(actSection);
            refreshDataSource();
            // Fields are blanked only when the last section is gone; otherwise they keep showing
            // the deleted section's data.
            if (isl_ComponentCrossSections._Instance.InnerSectionList.Count==0)
            {
                refreshCtrls();
            }
            hasDeleted = true;
        }

        /// <summary>
        /// Rotation symmetry and deviating symmetry exclude each other. Checking this box clears
        /// the other one, disables the second pass point, and removes PassPointTwo and IsAlternate
        /// from the active section right away rather than on the next setValues.
        /// </summary>
        private void checkEditSym_CheckedChanged(object sender, EventArgs e)
        {
            if(!fireEvents)
            {
                return;
            }
            if(checkEditSym.Checked)
            {
                butPointTwo.Enabled = false;
                if (checkEditAlternate.Checked)
                {
                    DialogResult dlgRes = garvotorMessageBox.ShowMessage("Ein Querschnitt darf nur gleich symetrisch oder abweichend symmetrisch sein. Die Abweichung wurde entfernt!", "Fehler", null);
                    // Unchecking here raises checkEditAlternate_CheckedChanged; with its box now
                    // unchecked, that handler only sets hasChanges.
                    checkEditAlternate.Checked = false;
                }
                if(actSection!=null)
                {
                    this.actSection.PassPointTwo = null;
                    actSection.IsAlternate = false;
                }
                

            }
            else
            {
                this.butPointTwo.Enabled = true;
            }
            hasChanges = true;
            
        }

        /// <summary>
        /// Mirror rule: checking deviating symmetry while rotation symmetry is set unchecks
        /// rotation symmetry. That in turn runs checkEditSym_CheckedChanged's else branch, which
        /// re-enables the second pass-point button.
        /// </summary>
        private void checkEditAlternate_CheckedChanged(object sender, EventArgs e)
        {
            if(!fireEvents)
            {
                return;
            }
            if(checkEditAlternate.Checked && checkEditSym.Checked)
            {
                DialogResult dlgRes = garvotorMessageBox.ShowMessage("Ein Querschnitt darf nur gleich symetrisch oder abweichend symmetrisch sein. Die Abweichung wurde entfernt!", "Fehler", null);
                checkEditSym.Checked = false;
            }
            hasChanges = true;
        }

        /// <summary>
        /// Trimmed combo text, e.g. "  Wall " becomes "Wall"; an empty result means no group.
        /// </summary>
        private string newGroupName()
        {
            return comboGroups.Text.Trim();
        }
        private string newSubGroupName()
        {
            return comboSubGroups.Text.Trim();
        }

        /// <summary>
        /// Choosing a group clears the subgroup text and reloads its choices for that group. When
        /// the group text is empty the old subgroup items stay in the list.
        /// </summary>
        private void comboGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboSubGroups.Text = "";
            if (newGroupName()!="")
            {
                comboSubGroups.Properties.Items.Clear();
                comboSubGroups.Properties.Items.AddRange(isl_ComponentCrossSections._Instance.GetSubGroupNames(newGroupName(),true));
            }
            
           
        }

        private void textEditName_EditValueChanged(object sender, EventArgs e)
        {
            this.setChanges();
        }

        private void comboGroups_EditValueChanged(object sender, EventArgs e)
        {
            this.setChanges();
        }

        private void comboSubGroups_EditValueChanged(object sender, EventArgs e)
        {
            this.setChanges();
        }

        private void textLongitudinal_EditValueChanged(object sender, EventArgs e)
        {
            this.setChanges();
        }

        private void textTransversal_EditValueChanged(object sender, EventArgs e)
        {
            this.setChanges();
        }

        /// <summary>
        /// Shared by all text and combo change handlers; ignored while fireEvents is false so
        /// programmatic fills are not counted as edits.
        /// </summary>
        private void setChanges()
        {
            if(fireEvents)
            {
                hasChanges = true;
            }
        }
        /// <summary>
        /// Drops the unsaved new section and returns to normal mode; the fields keep their typed
        /// values until another section is selected.
        /// </summary>
        private void butCancelAdd_Click(object sender, EventArgs e)
        {
            enableCtrlsAddMode(true);
            actSection = null;
        }
        #endregion
        #region _Designer
        /// <summary>
        /// Designer container, disposed together with the control in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraEditors.SimpleButton butSave;
        private DevExpress.XtraEditors.SimpleButton butPick;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.ListBoxControl listBoxCrossSections;
        private DevExpress.XtraEditors.SimpleButton butDel;
        private DevExpress.XtraEditors.SimpleButton butAdd;
        private DevExpress.XtraEditors.SimpleButton butEdit;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private lorlaZa.graphicControl2D graphicControl2D1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton butNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton butPointTwo;
        private DevExpress.XtraEditors.SimpleButton butPointOne;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ComboBoxEdit comboGroups;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SimpleButton butFromGroup;
        private DevExpress.XtraEditors.SimpleButton butToLineGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.ComboBoxEdit comboSubGroups;
        private DevExpress.XtraEditors.TextEdit textTransversal;
        private DevExpress.XtraEditors.TextEdit textLongitudinal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.CheckEdit checkEditAlternate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.CheckEdit checkEditSym;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.SimpleButton butCancelAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;

        /// <summary>
        /// Standard designer dispose: frees the components container only when disposing managed
        /// resources, then defers to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. butAdd, butCancelAdd, both pass-point buttons and
        /// butFromGroup start disabled, which matches normal (non-add) mode with no section active.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butCancelAdd = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditSym = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAlternate = new DevExpress.XtraEditors.CheckEdit();
            this.comboSubGroups = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textTransversal = new DevExpress.XtraEditors.TextEdit();
            this.textLongitudinal = new DevExpress.XtraEditors.TextEdit();
            this.butFromGroup = new DevExpress.XtraEditors.SimpleButton();
            this.butToLineGroup = new DevExpress.XtraEditors.SimpleButton();
            this.comboGroups = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butPointTwo = new DevExpress.XtraEditors.SimpleButton();
            this.butPointOne = new DevExpress.XtraEditors.SimpleButton();
            this.butNew = new DevExpress.XtraEditors.SimpleButton();
            this.graphicControl2D1 = new lorlaZa.graphicControl2D();
            this.listBoxCrossSections = new DevExpress.XtraEditors.ListBoxControl();
            this.butDel = new DevExpress.XtraEditors.SimpleButton();
            this.butAdd = new DevExpress.XtraEditors.SimpleButton();
            this.butEdit = new DevExpress.XtraEditors.SimpleButton();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butSave = new DevExpress.XtraEditors.SimpleButton();
            this.butPick = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSym.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlternate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTransversal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLongitudinal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxCrossSections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.butCancelAdd);
            this.layoutControl1.Controls.Add(this.checkEditSym);
            this.layoutControl1.Controls.Add(this.checkEditAlternate);
            this.layoutControl1.Controls.Add(this.comboSubGroups);
            this.layoutControl1.Controls.Add(this.textTransversal);
            this.layoutControl1.Controls.Add(this.textLongitudinal);
            this.layoutControl1.Controls.Add(this.butFromGroup);
            this.layoutControl1.Controls.Add(this.butToLineGroup);
            this.layoutControl1.Controls.Add(this.comboGroups);
            this.layoutControl1.Controls.Add(this.butPointTwo);
            this.layoutControl1.Controls.Add(this.butPointOne);
            this.layoutControl1.Controls.Add(this.butNew);
            this.layoutControl1.Controls.Add(this.graphicControl2D1);
            this.layoutControl1.Controls.Add(this.listBoxCrossSections);
            this.layoutControl1.Controls.Add(this.butDel);
            this.layoutControl1.Controls.Add(this.butAdd);
            this.layoutControl1.Controls.Add(this.butEdit);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.butSave);
            this.layoutControl1.Controls.Add(this.butPick);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(710, 28, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(530, 452);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butCancelAdd
            // 
            this.butCancelAdd.Enabled = false;
            this.butCancelAdd.Location = new System.Drawing.Point(395, 160);
            this.butCancelAdd.Name = "butCancelAdd";
            this.butCancelAdd.Size = new System.Drawing.Size(123, 22);
            this.butCancelAdd.StyleController = this.layoutControl1;
            this.butCancelAdd.TabIndex = 25;
            this.butCancelAdd.Text = "Hinzufügen abbrechen";
            this.butCancelAdd.Click += new System.EventHandler(this.butCancelAdd_Click);
            // 
            // checkEditSym
            // 
            this.checkEditSym.Location = new System.Drawing.Point(12, 88);
            this.checkEditSym.Name = "checkEditSym";
            this.checkEditSym.Properties.Caption = "Rotationssymmetrisch";
            this.checkEditSym.Size = new System.Drawing.Size(506, 20);
            this.checkEditSym.StyleController = this.layoutControl1;
            this.checkEditSym.TabIndex = 24;
            this.checkEditSym.CheckedChanged += new System.EventHandler(this.checkEditSym_CheckedChanged);
            // 
            // checkEditAlternate
            // 
            this.checkEditAlternate.Location = new System.Drawing.Point(267, 64);
            this.checkEditAlternate.Name = "checkEditAlternate";
            this.checkEditAlternate.Properties.Caption = "Abweichend symmetrisch";
            this.checkEditAlternate.Size = new System.Drawing.Size(251, 20);
            this.checkEditAlternate.StyleController = this.layoutControl1;
            this.checkEditAlternate.TabIndex = 23;
            this.checkEditAlternate.CheckedChanged += new System.EventHandler(this.checkEditAlternate_CheckedChanged);
            // 
            // comboSubGroups
            // 
            this.comboSubGroups.Location = new System.Drawing.Point(340, 112);
            this.comboSubGroups.Name = "comboSubGroups";
            this.comboSubGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSubGroups.Size = new System.Drawing.Size(178, 20);
            this.comboSubGroups.StyleController = this.layoutControl1;
            this.comboSubGroups.TabIndex = 22;
            this.comboSubGroups.EditValueChanged += new System.EventHandler(this.comboSubGroups_EditValueChanged);
            // 
            // textTransversal
            // 
            this.textTransversal.Location = new System.Drawing.Point(340, 136);
            this.textTransversal.Name = "textTransversal";
            this.textTransversal.Size = new System.Drawing.Size(178, 20);
            this.textTransversal.StyleController = this.layoutControl1;
            this.textTransversal.TabIndex = 21;
            this.textTransversal.EditValueChanged += new System.EventHandler(this.textTransversal_EditValueChanged);
            // 
            // textLongitudinal
            // 
            this.textLongitudinal.Location = new System.Drawing.Point(85, 136);
            this.textLongitudinal.Name = "textLongitudinal";
            this.textLongitudinal.Size = new System.Drawing.Size(178, 20);
            this.textLongitudinal.StyleController = this.layoutControl1;
            this.textLongitudinal.TabIndex = 20;
            this.textLongitudinal.EditValueChanged += new System.EventHandler(this.textLongitudinal_EditValueChanged);
            // 
            // butFromGroup
            // 
            this.butFromGroup.Enabled = false;
            this.butFromGroup.Location = new System.Drawing.Point(12, 418);
            this.butFromGroup.Name = "butFromGroup";
            this.butFromGroup.Size = new System.Drawing.Size(251, 22);
            this.butFromGroup.StyleController = this.layoutControl1;
            this.butFromGroup.TabIndex = 19;
            this.butFromGroup.Text = "Aus Linien-Gruppe übernehmen";
            this.butFromGroup.Click += new System.EventHandler(this.butFromGroup_Click);
            // 
            // butToLineGroup
            // 
            this.butToLineGroup.Location = new System.Drawing.Point(267, 418);
            this.butToLineGroup.Name = "butToLineGroup";
            this.butToLineGroup.Size = new System.Drawing.Size(251, 22);
            this.butToLineGroup.StyleController = this.layoutControl1;
            this.butToLineGroup.TabIndex = 18;
            this.butToLineGroup.Text = "In Linien-Gruppe exportieren";
            this.butToLineGroup.Click += new System.EventHandler(this.butToLineGroup_Click);
            // 
            // comboGroups
            // 
            this.comboGroups.Location = new System.Drawing.Point(85, 112);
            this.comboGroups.Name = "comboGroups";
            this.comboGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboGroups.Size = new System.Drawing.Size(178, 20);
            this.comboGroups.StyleController = this.layoutControl1;
            this.comboGroups.TabIndex = 17;
            this.comboGroups.SelectedIndexChanged += new System.EventHandler(this.comboGroups_SelectedIndexChanged);
            this.comboGroups.EditValueChanged += new System.EventHandler(this.comboGroups_EditValueChanged);
            // 
            // butPointTwo
            // 
            this.butPointTwo.Enabled = false;
            this.butPointTwo.Location = new System.Drawing.Point(268, 38);
            this.butPointTwo.Name = "butPointTwo";
            this.butPointTwo.Size = new System.Drawing.Size(250, 22);
            this.butPointTwo.StyleController = this.layoutControl1;
            this.butPointTwo.TabIndex = 15;
            this.butPointTwo.Text = "Durchstosspunkt L2";
            this.butPointTwo.Click += new System.EventHandler(this.butPointTwo_Click);
            // 
            // butPointOne
            // 
            this.butPointOne.Enabled = false;
            this.butPointOne.Location = new System.Drawing.Point(12, 38);
            this.butPointOne.Name = "butPointOne";
            this.butPointOne.Size = new System.Drawing.Size(252, 22);
            this.butPointOne.StyleController = this.layoutControl1;
            this.butPointOne.TabIndex = 14;
            this.butPointOne.Text = "Durchstosspunkt L1";
            this.butPointOne.Click += new System.EventHandler(this.butPointOne_Click);
            // 
            // butNew
            // 
            this.butNew.Location = new System.Drawing.Point(12, 12);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(252, 22);
            this.butNew.StyleController = this.layoutControl1;
            this.butNew.TabIndex = 13;
            this.butNew.Text = "Neuer Querschnitt";
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new System.Drawing.Point(268, 186);
            this.graphicControl2D1.Name = "graphicControl2D1";
            this.graphicControl2D1.Size = new System.Drawing.Size(250, 202);
            this.graphicControl2D1.TabIndex = 12;
            // 
            // listBoxCrossSections
            // 
            this.listBoxCrossSections.Location = new System.Drawing.Point(12, 186);
            this.listBoxCrossSections.Name = "listBoxCrossSections";
            this.listBoxCrossSections.Size = new System.Drawing.Size(252, 202);
            this.listBoxCrossSections.StyleController = this.layoutControl1;
            this.listBoxCrossSections.TabIndex = 11;
            this.listBoxCrossSections.SelectedIndexChanged += new System.EventHandler(this.listBoxCrossSections_SelectedIndexChanged);
            // 
            // butDel
            // 
            this.butDel.Location = new System.Drawing.Point(12, 160);
            this.butDel.Name = "butDel";
            this.butDel.Size = new System.Drawing.Size(124, 22);
            this.butDel.StyleController = this.layoutControl1;
            this.butDel.TabIndex = 10;
            this.butDel.Text = "Löschen";
            this.butDel.Click += new System.EventHandler(this.butDel_Click);
            // 
            // butAdd
            // 
            this.butAdd.Enabled = false;
            this.butAdd.Location = new System.Drawing.Point(268, 160);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(123, 22);
            this.butAdd.StyleController = this.layoutControl1;
            this.butAdd.TabIndex = 9;
            this.butAdd.Text = "Hinzufügen";
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // butEdit
            // 
            this.butEdit.Location = new System.Drawing.Point(140, 160);
            this.butEdit.Name = "butEdit";
            this.butEdit.Size = new System.Drawing.Size(124, 22);
            this.butEdit.StyleController = this.layoutControl1;
            this.butEdit.TabIndex = 8;
            this.butEdit.Text = "Ändern";
            this.butEdit.Click += new System.EventHandler(this.butEdit_Click);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(85, 64);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(178, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 7;
            this.textEditName.EditValueChanged += new System.EventHandler(this.textEditName_EditValueChanged);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(268, 392);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(250, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "Abbrechen";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butSave
            // 
            this.butSave.Location = new System.Drawing.Point(12, 392);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(252, 22);
            this.butSave.StyleController = this.layoutControl1;
            this.butSave.TabIndex = 5;
            this.butSave.Text = "Speichern";
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butPick
            // 
            this.butPick.Location = new System.Drawing.Point(268, 12);
            this.butPick.Name = "butPick";
            this.butPick.Size = new System.Drawing.Size(250, 22);
            this.butPick.StyleController = this.layoutControl1;
            this.butPick.TabIndex = 4;
            this.butPick.Text = "Linie wählen";
            this.butPick.Click += new System.EventHandler(this.butPick_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem4,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem14,
            this.layoutControlItem17,
            this.layoutControlItem5,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem13,
            this.layoutControlItem20,
            this.layoutControlItem21});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(530, 452);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.butSave;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 380);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(256, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.butCancel;
            this.layoutControlItem3.Location = new System.Drawing.Point(256, 380);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(254, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butAdd;
            this.layoutControlItem6.Location = new System.Drawing.Point(256, 148);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(127, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.listBoxCrossSections;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 174);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(256, 206);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.graphicControl2D1;
            this.layoutControlItem9.Location = new System.Drawing.Point(256, 174);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(254, 206);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.butNew;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(256, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.butPick;
            this.layoutControlItem1.Location = new System.Drawing.Point(256, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(254, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butDel;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(128, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.butPointOne;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(256, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.butPointTwo;
            this.layoutControlItem12.Location = new System.Drawing.Point(256, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(254, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditName;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem4.Text = "Name";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.butFromGroup;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 406);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(255, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textLongitudinal;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem16.Text = "Versatz längs";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.comboGroups;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem14.Text = "Gruppe";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textTransversal;
            this.layoutControlItem17.Location = new System.Drawing.Point(255, 124);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem17.Text = "Versatz quer";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(128, 148);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(128, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.comboSubGroups;
            this.layoutControlItem18.Location = new System.Drawing.Point(255, 100);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem18.Text = "Untergruppe";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.checkEditAlternate;
            this.layoutControlItem19.Location = new System.Drawing.Point(255, 52);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.butToLineGroup;
            this.layoutControlItem13.Location = new System.Drawing.Point(255, 406);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(255, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.checkEditSym;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(510, 24);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.butCancelAdd;
            this.layoutControlItem21.Location = new System.Drawing.Point(383, 148);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(127, 26);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // xCtrlComponentCrossSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlComponentCrossSection";
            this.Size = new System.Drawing.Size(530, 452);
            this.Load += new System.EventHandler(this.xCtrlComponentCrossSection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSym.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlternate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTransversal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLongitudinal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxCrossSections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
