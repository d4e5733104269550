/*
 * Lets the user manage the pavement list held by the garvotor_PavementTools singleton: create,
 * rename and delete pavements, bind each one to an axis and a gradient, and define its tracks
 * through the xCtrlTrackDef dialog. It can also calculate the pavement over the axis calculation
 * stations, show each station profile in an embedded 2D graphic, and export the results. The Load
 * handler fills the axis combo, loads the pavement data and restores the first pavement's axis and
 * gradient. Only after that does it set enableEvents, so the selection handlers ignore those setup
 * changes. CallOnFormLoad must run before any station is selected, because it creates the graphic
 * module used for drawing profiles. Every editing action sets hasEdit, and butLeave_Click writes
 * the data back only when that flag is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using solvino;
using lorlaZa;
using braleMex;
using braleMex.garvotor_achsManager;
using caltaBex;
using fenreNo;
using talneRa;

namespace lorsaTra.easyAM.Pavement3D_Controls
{
    public class xCtrlPavement: XtraUserControl
        , garvotorFormLoadInterface
    {
        #region Private fields

        /// <summary>
        /// Local 2D graphic module created by iniGrafic. It stays null until CallOnFormLoad runs,
        /// so refreshGrafic and listBoxStations_SelectedIndexChanged depend on that call having
        /// happened first.
        /// </summary>
        private graphicDataSourceModule GI_SketchXY;
        /// <summary>
        /// Axis bound to the current pavement, mirrored from comboAxis by setAxis and by the
        /// pavement switch handler; butCalc_Click falls back to the pavement's own axis when this
        /// is null.
        /// </summary>
        private AchsManager.Data.AxisObject CurrentAxis = null;
        /// <summary>
        /// Stays null after Load even when a gradient is shown in the combo, which is why
        /// butCalc_Click reads the combo selection when this is unset.
        /// </summary>
        private AchsManager.Data.AxisGradient CurrentGradient = null;
        /// <summary>
        /// Track selected in ListBoxTracks; null when nothing is selected, which makes
        /// butDelete_Click return silently and butEdit_Click show a message.
        /// </summary>
        private garvotor_Track CurrentTrack = null;
        /// <summary>
        /// Pavement being edited; while it is null, TestPavement fails and most handlers return
        /// early.
        /// </summary>
        private garvotor_Pavement CurrentPavement = null;
        /// <summary>
        /// False during Load and while a track is deleted, so the combo selection handlers return
        /// before treating programmatic changes as user edits.
        /// </summary>
        private bool enableEvents = false;
        /// <summary>
        /// Set by every action that changes pavement data; butLeave_Click saves only when it is
        /// true.
        /// </summary>
        private bool hasEdit = false ;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private SimpleButton butCalc;
        private ComboBoxEdit comboPavement;
        private SimpleButton butLeave;
        private SimpleButton butDelete;
        private SimpleButton butEdit;
        private SimpleButton butAdd;
        private ComboBoxEdit comboAxis;
        private ComboBoxEdit comboGradient;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private ComboBoxEdit comboCalcType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private ListBox ListBoxTracks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private SimpleButton butAddPavment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private SimpleButton butDelPavment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private TextEdit textEditNewName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private SimpleButton butCancel;
        private graphicControl2D graphicControl2D1;
        private ListBoxControl listBoxStations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private SimpleButton butCreateResult;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private TextEdit textEditHorizon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private ComboBoxEdit comboLineType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lci_Name;

        #endregion Private fields

        #region Public constructors

        /// <summary>
        /// Builds the designer layout only; the graphic module is created later, in CallOnFormLoad.
        /// </summary>
        public xCtrlPavement()
        {
            InitializeComponent();
        }

        #endregion Public constructors

        #region Public methods

        /// <summary>
        /// Refreshes the track list.
        /// </summary>
        private void refreshTrackList()
        {
            // Clearing DataSource first forces the list box to rebind even when the same TrackList
            // instance is assigned again, so added or removed tracks appear; with no pavement the
            // list simply stays empty.
            ListBoxTracks.DataSource = null;
            if (CurrentPavement != null)
            {
                ListBoxTracks.DataSource = CurrentPavement.TrackList;
            }
        }

        /// <summary>
        /// Refreshes the grafic.
        /// </summary>
        public void refreshGrafic()
        {
            // Clears the local display list before redrawing and zooming to the extents;
            // GI_SketchXY must already exist.
            GI_SketchXY.GL.Clear();
            GI_SketchXY.RedrawAll();
            GI_SketchXY.ZoomAll();
        }

        public void iniGrafic()
        {
            // Binds the module to the embedded graphicControl2D1, so station profiles draw here
            // rather than into the main graphic used by butCalc_Click.
            GI_SketchXY = graphicControl2D1.InitLocalGraphicModule();
        }

        /// <summary>
        /// Implements the form-load interface member; its only job is creating the local graphic
        /// module.
        /// </summary>
        public void CallOnFormLoad()
        {
            iniGrafic();
        }

        /// <summary>
        /// Handles the Click event of the butAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void butAdd_Click(object sender, EventArgs e)
        {
            // Checks run in this order: pavement, axis, then the axis must have at least one width
            // entry and one slope entry before the track dialog is opened with it.
            if (!TestPavement())
            {
                return;
            }
            if (!TestAxis())
            {
                return;
            }
            if (CurrentAxis.axisTrackWidths.Count == 0)
            {
                DialogResult dg = garvotorMessageBox.ShowMessage("Die Achse <" + CurrentAxis.AxisName + "> hat keine Breitendefination!" +
                    Environment.NewLine + "Es kann keine Fahrbahn definiert werden!", "Export", null);
                return;
            }
            if (CurrentAxis.axisTrackSlopes.Count == 0)
            {
                DialogResult dg = garvotorMessageBox.ShowMessage("Die Achse <" + CurrentAxis.AxisName + "> hat keine Querneigungsdefination!" +
                    Environment.NewLine + "Es kann keine Fahrbahn definiert werden!", "Export", null);
                return;
            }
            xCtrlTrackDef helpWin = new xCtrlTrackDef(CurrentAxis);
            // A new track starts from an empty name, whereas butEdit_Click passes the existing
            // name, slope and width.
            helpWin.iniControl("");

            Form dlg = new garvotorForm("neue Fahrbahn definieren", false, true, helpWin);
            dlg.TopMost = true;
            DialogResult dr = dlg.ShowDialog();

            // For a modal form this equals the value ShowDialog returned in dr.
            if (dlg.DialogResult == DialogResult.OK)
            {
                // The track is added only if the dialog produced both a width and a slope; the
                // Boolean result of addTrack is not used.
                if (helpWin.TrackWidth != null)
                {
                    if (helpWin.TrackSlope != null)
                    {
                        bool ag = CurrentPavement.addTrack(helpWin.Trackname, helpWin.TrackWidth,
                        helpWin.TrackSlope);
                        refreshTrackList();
                        hasEdit = true ;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a pavement is selected. If the pavement list is empty it clears
        /// the new-name error and returns false without any hint; otherwise it flags comboPavement.
        /// </summary>
        private bool TestPavement()
        {
            if (CurrentPavement == null)
            {
                if (garvotor_PavementTools._Instance.PavementList.Count == 0)
                {
                    textEditNewName.ErrorText = "";
                    return false;
                }
                comboPavement.ErrorText = @"Die Eingabe ist nicht eindeutig!";
                return false;
            }
            return true;
        }

        private bool TestAxis()
        {
            if (CurrentAxis == null)
            {
                comboAxis.ErrorText = @"Es wurde keine Achse gewählt!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the combo from the singleton's list and makes item 0 the current pavement. When
        /// the list is empty, CurrentPavement is left as it was, so callers that delete must null
        /// it first. Setting SelectedIndex can also raise comboPavment_SelectedIndexChanged, which
        /// returns early while enableEvents is false.
        /// </summary>
        private void refreshPavementCombo()
        {
            comboPavement.Properties.Items.Clear();
            foreach (garvotor_Pavement p in garvotor_PavementTools._Instance.PavementList)
            {
                var index = comboPavement.Properties.Items.Add(p);
            }
            if (comboPavement.Properties.Items.Count > 0)
            {
                comboPavement.SelectedIndex = 0;
                CurrentPavement = (garvotor_Pavement)comboPavement.SelectedItem;
            }
        }
        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Handles the Load event of the xCtrlPavement control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void xCtrlPavement_Load(object sender, EventArgs e)
        {
            // The axis combo is filled once from all known axes; pavements are loaded afterwards,
            // so refreshPavementCombo sees the current data.
            foreach (AchsManager.Data.AxisObject axis in AchsManager.Data._Instance.listOfAxes)
            {
                comboAxis.Properties.Items.Add(axis);
            }
            garvotor_PavementTools._Instance.loadData();
            refreshPavementCombo();
            if(CurrentPavement != null)
            {
                // Restores the selection by hand because enableEvents is still false, so
                // comboPavment_SelectedIndexChanged did nothing during refreshPavementCombo.
                comboAxis.SelectedItem = CurrentPavement.currentAxis;
                CurrentAxis = CurrentPavement.currentAxis;
                if (CurrentAxis != null)
                {
                    fillComboGradient();
                    // The gradient is found by the GUID stored on the pavement. The message
                    // appears only when that ID is not Guid.Empty and none of the axis gradients
                    // carries it.
                    AchsManager.Data.AxisGradient liAxissGradient = CurrentAxis.getAxisGradiantByGUID(CurrentPavement.gradientID);
                    if ((CurrentPavement.gradientID != Guid.Empty) && (liAxissGradient == null))
                    {
                        DialogResult dMsg = garvotorMessageBox.ShowMessage(
                            "Gradiance ist für diese Achse nicht gefänden!",
                            "Management", null);
                    }
                    if (liAxissGradient != null)
                    {
                        comboGradient.SelectedItem = liAxissGradient;
                    }
                }
                refreshTrackList();
            }
           // Enabled last, so none of the selections made above count as user edits.
           enableEvents = true;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboAxis control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The error text is cleared even while events are disabled, so a stale axis error
            // disappears on any change.
            comboAxis.ErrorText = "";

            if (!enableEvents)
            {
                return;
            }
            if (!TestPavement())
            {
                return;
            }
            // Writes the chosen axis to the pavement and refills the gradient combo, which drops
            // the previous gradient selection.
            setAxis();
            hasEdit = true;
           }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboGradient control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboGradient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!enableEvents)
            {
                return;
            }
            if(!TestPavement())
            {
                return;
            }
            comboGradient.ErrorText = "";
            // A null selection, for example after the items were cleared, leaves the pavement's
            // stored gradient ID unchanged.
            CurrentGradient = (AchsManager.Data.AxisGradient)comboGradient.SelectedItem;
            if (CurrentGradient != null)
            {
                CurrentPavement.gradientID = CurrentGradient.GradientID;
            }
            hasEdit = true;
        }

        /// <summary>
        /// Handles the Click event of the butCalc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void butCalc_Click(object sender, EventArgs e)
        {
            // Missing state is filled in before validating: the axis from the pavement, and the
            // gradient from the combo when one is selected.
            if (!TestPavement())
            {
                return;
            }
            if (CurrentAxis == null)
            {
                CurrentAxis = CurrentPavement.currentAxis;
            }
            if (!TestAxis())
            {
                return;
            }
            if (CurrentGradient == null)
            {
                if (comboGradient.SelectedIndex > -1)
                {
                    CurrentGradient = (AchsManager.Data.AxisGradient)comboGradient.SelectedItem;
                }
            }
            if (CurrentGradient == null)
            {
                comboGradient.ErrorText = @"Es wurde keine Gradiante gewählt!";
                return;
            }
            // At least one calculation station is required; with none, a message is shown and
            // nothing is calculated.
            if (CurrentAxis.CalcStations.Count < 1)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Für die Achse wurden noch keine Berechnungsstationen hergestellt!", "Export", null);
                return;
            }
            // The shared error list is cleared first, so hasErrors reflects only this calculation.
            GARVOTOR_errorList._Instance.clearErrors();
            // ToList passes a new list holding the axis stations, not the axis collection itself.
            bool atResult = CurrentPavement.calculate(CurrentAxis.CalcStations.ToList());
            if (GARVOTOR_errorList._Instance.hasErrors == true)
            {
                frmErrorMessg helpWin = new frmErrorMessg("Fehlerdiagnose", "Achtung bei der Berechnung sind Fehler aufgetreten!", true);
                helpWin.ShowDialog();
            }
            refreshStationList();
            // Export is enabled only when the calculation produced station lines; it is not
            // disabled here when there are none.
            if (CurrentPavement.StationLines.Count > 0)
            {  
                enableResultExport(true);
            }
             // The result is drawn into the application's main graphic, not into the local profile
             // view.
             bool drawResult = CurrentPavement.drawObject(ixderen.baseModuleInterface._Instance.GC.GL);
            ixderen.baseModuleInterface._Instance.GC.RedrawNew();
        }

        /// <summary>
        /// Toggles the export button and format combo together; the horizon box is enabled
        /// separately by comboCalcType_SelectedIndexChanged.
        /// </summary>
        private void enableResultExport(bool isActive)
        {
            butCreateResult.Enabled = isActive;
            comboCalcType.Enabled = isActive;
        }

        private void refreshStationList()
        {
            listBoxStations.DataSource = null;
            if (CurrentPavement != null)
            {
                 listBoxStations.DataSource = CurrentPavement.StationLines;
            }
         }

        /// <summary>
        /// Handles the Click event of the butLeave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void butLeave_Click(object sender, EventArgs e)
        {
            // Saves only if something changed. On failure the returned error text is shown, and
            // the form is closed in either case.
            if (hasEdit)
            {
                Cursor = Cursors.WaitCursor;
                string errMsg;
                if (garvotor_PavementTools._Instance.saveData(out errMsg))
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("Speicherung erfolgt!", "Management", null);
                }
                else
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage(errMsg, null, null);
                }
                Cursor = Cursors.Default;
            }
            ParentForm.Close();
        }

        /// <summary>
        /// Switching pavements reloads the name, tracks, stations, axis and gradient, and disables
        /// export because any station lines shown belong to the new pavement's last calculation.
        /// Assigning textEditName and comboAxis can raise their own change handlers, which write
        /// the name and axis back to the pavement.
        /// </summary>
        private void comboPavment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!enableEvents)
            {
                return;
            }
            garvotor_Pavement p = comboPavement.SelectedItem as garvotor_Pavement;
            if(p != null)
            {
                CurrentPavement = p;
                textEditName.Text = p._Name;
                refreshTrackList();
                refreshStationList();
                enableResultExport(false);
                CurrentAxis = CurrentPavement.currentAxis;
                comboAxis.SelectedItem = CurrentAxis;
                fillComboGradient();
                // The null-conditional handles a pavement with no axis, leaving CurrentGradient
                // null.
                CurrentGradient = CurrentPavement.currentAxis?.getAxisGradiantByGUID(CurrentPavement.gradientID);
                comboGradient.SelectedItem = CurrentGradient;
            }
        }

        /// <summary>
        /// The name is trimmed before it is passed to addPavement; this method checks only that it
        /// is not blank.
        /// </summary>
        private void butAddPavment_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textEditNewName.Text))
            {
                textEditNewName.ErrorText = @"Es wurde kein Name eingegeben";
                return;
            }
            CurrentPavement = garvotor_PavementTools._Instance.addPavement(textEditNewName.Text.Trim());
            // Kept in a local because refreshPavementCombo resets CurrentPavement to item 0. For
            // example, with A and B existing and C added, CurrentPavement becomes A, then
            // selecting C raises the switch handler, which makes C current again.
            garvotor_Pavement newPavement = CurrentPavement;
            refreshPavementCombo();
            refreshTrackList();
            refreshStationList();
            resetComboGradient();
            comboPavement.SelectedItem = newPavement;
            enableResultExport(false);
            hasEdit = true;
        }

        private void butDelPavment_Click(object sender, EventArgs e)
        {
            if (CurrentPavement != null)
            {
                // Only an explicit No cancels the deletion; any other result deletes.
                DialogResult dr = garvotorMessageBox.ShowMessage(CurrentPavement._Name + " wirklich löschen?");
                if (dr == DialogResult.No)
                {
                    return;
                }
                // Deletes by name, then nulls CurrentPavement so refreshPavementCombo picks the
                // first remaining pavement, or leaves none when the list is empty.
                garvotor_PavementTools._Instance.delPavement(CurrentPavement._Name);
                CurrentPavement = null;
                resetComboGradient();
                refreshPavementCombo();
                refreshTrackList();
                refreshStationList();
                enableResultExport(false);
                hasEdit = true;
            }
        }

        private void textEditNewName_EditValueChanged(object sender, EventArgs e)
        {
            textEditNewName.ErrorText = "";
        }

        /// <summary>
        /// Handles the Click event of the butCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void butCancel_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        /// <summary>
        /// Writes the axis on focus loss regardless of enableEvents; setAxis does not set hasEdit.
        /// </summary>
        private void comboAxis_Leave(object sender, EventArgs e)
        {
            setAxis();
        }

        /// <summary>
        /// Does nothing without a pavement, or when the combo has no selection; otherwise it stores
        /// the axis on the pavement and reloads the gradient list.
        /// </summary>
        private void setAxis()
        {
            if (CurrentPavement == null)
            {
                return;
            }
            if (comboAxis.SelectedItem != null)
            {
                CurrentAxis = (AchsManager.Data.AxisObject)comboAxis.SelectedItem;
                if (CurrentAxis != null)
                {
                    CurrentPavement.currentAxis = CurrentAxis;
                    fillComboGradient();
                }
            }
        }

        /// <summary>
        /// Unlike fillComboGradient, this also clears the displayed text, which is needed when no
        /// axis is left to fill from.
        /// </summary>
        private void resetComboGradient()
        {
            comboGradient.Properties.Items.Clear();
            comboGradient.Text = "";
        }

        private void fillComboGradient()
        {
            comboGradient.Properties.Items.Clear();
            if (CurrentAxis != null)
            {
                foreach (AchsManager.Data.AxisGradient gr in CurrentAxis.axisGradients)
                {
                    int idx = comboGradient.Properties.Items.Add(gr);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the butCreateResult control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void butCreateResult_Click(object sender, EventArgs e)
        {
            // The selected index is cast to resultTypes below, so the order of the comboCalcType
            // items must match that enum.
            if (comboCalcType.SelectedIndex < 0)
            {
                comboCalcType.ErrorText = @"Es muss ein Ausgabeformat gewählt werden";
                return;
            }
            int horizon = 0;
            // If parsing fails, horizon stays 0. The 1 to 99 range is enforced only while the
            // horizon box is enabled, so an empty box is rejected there (0 is below 1), while for
            // other formats whatever value parses is passed on.
            bool horiz = Int32.TryParse(textEditHorizon.Text, out horizon);
            if (textEditHorizon.Enabled)
            {
                if ((horizon < 1) || (horizon > 99))
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("Die Kennung 'Horizon' ist offiziell nur 1 oder 2 Ziffern lang" +
                        Environment.NewLine +
                        "Von einer Überschreitung wird abgeraten!", "Export", null);
                    return;
                }
            }
            Cursor = Cursors.WaitCursor;
            // CurrentPavement is set here because this button is enabled only after a calculation,
            // and it is disabled again whenever a pavement is added, deleted or switched.
            CurrentPavement.createResult((resultTypes)comboCalcType.SelectedIndex, horizon);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the listBoxStations control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void listBoxStations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The view is cleared first, so at most one profile is shown; with no selection it
            // stays cleared and is not redrawn.
            GI_SketchXY.GL.Clear();
            garvotor_StationLine3D sline = (garvotor_StationLine3D)listBoxStations.SelectedItem;
            if (sline != null)
            {
                sline.drawProfile(GI_SketchXY.GL);
                GI_SketchXY.RedrawNew();
                GI_SketchXY.ZoomAll();
            }
        }


        private void butDelete_Click(object sender, EventArgs e)
        {
            if (CurrentTrack == null)
            {
                return;
            }
            if (garvotorMessageBox.ShowMessage("Wollen Sie " + CurrentTrack.TrackName + " wirklich löschen?") == DialogResult.No)
            {
                return;
            }
            // enableEvents is cleared while the track is removed and the list is rebound.
            enableEvents = false;
            CurrentPavement.deleteTrack(CurrentTrack);
            refreshTrackList();
            hasEdit = true;
            enableEvents = true;
        }

        private void ListBoxTracks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast yields null when nothing is selected or the list was unbound by
            // refreshTrackList.
            CurrentTrack = (garvotor_Track)ListBoxTracks.SelectedItem;
        }

        private void butEdit_Click(object sender, EventArgs e)
        {
            if (CurrentTrack == null)
            {
                DialogResult er = garvotorMessageBox.ShowMessage("Es ist nichts zum Editieren gewählt!",  null, new DialogResult[]{DialogResult.OK});
                return;
            }
            // The dialog is opened on the current axis and pre-filled with the track's values.
            xCtrlTrackDef helpWin = new xCtrlTrackDef(CurrentAxis);
            helpWin.iniControl(CurrentTrack.TrackName, CurrentTrack.TrackSlope, CurrentTrack.TrackWidth);

            Form dlg = new garvotorForm("Fahrbahndefinition", false, true, helpWin);
            dlg.TopMost = true;
            DialogResult dr = dlg.ShowDialog();
            if (dlg.DialogResult != DialogResult.OK)
            {
                return;
            }
            // On OK all three values are written back, without the null checks that butAdd_Click
            // applies.
            CurrentTrack.TrackName = helpWin.Trackname;
            CurrentTrack.TrackWidth = helpWin.TrackWidth;
            CurrentTrack.TrackSlope = helpWin.TrackSlope;
            refreshTrackList();
            hasEdit = true;
        }

        private void comboCalcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboCalcType.ErrorText = "";
            // The horizon box is enabled only for the export format whose text equals this
            // literal; every other format disables it.
            if(comboCalcType.Text == @"Intergraph")
            {
                textEditHorizon.Enabled = true;
                return;
            }
            textEditHorizon.Enabled = false;
        }

        private void comboLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is cast to calculationTypes, so the item order in the line-type combo must
            // match that enum. The value is stored globally on the singleton, not per pavement,
            // and does not set hasEdit.
            garvotor_PavementTools._Instance.calculationType = (calculationTypes)comboLineType.SelectedIndex;
        }

        /// <summary>
        /// Renames the current pavement on every edit once the trimmed name is non-empty and
        /// unique, ignoring case, among the other pavements. For example, if another pavement is
        /// already named "Main", typing " main " trims to "main", matches, shows the error and
        /// leaves the name unchanged. The pavement combo is not refreshed here.
        /// </summary>
        private void textEditName_EditValueChanged(object sender, EventArgs e)
        {
            if (CurrentPavement == null)
            {
                textEditName.ErrorText = "Es ist nichts gewählt!";
                return;
            }
            string newName = textEditName.Text.Trim();
            if (string.IsNullOrEmpty(newName))
            {
                textEditName.ErrorText = "Es ist kein Name eingegeben worden";
                return;
            }
            if (garvotor_PavementTools._Instance.PavementList.Any(p => (!p.Equals(CurrentPavement)) && p._Name.Equals(newName, StringComparison.OrdinalIgnoreCase)))
            {
                textEditName.ErrorText = "Der Name ist schon verwendet worden!";
                return;
            }
            CurrentPavement._Name = newName;
            textEditName.ErrorText = "";
            hasEdit = true;
        }
        #endregion Private methods

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch only matters if
            // a container is added later.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires every control. comboAxis gets both a selection handler and a Leave
        /// handler, and the export button, format combo and horizon box start disabled. The horizon
        /// box has an integer numeric mask, and the item order of the format and line-type combos
        /// defines the indices cast to enums.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEditName = new TextEdit();
            comboLineType = new ComboBoxEdit();
            textEditHorizon = new TextEdit();
            butCreateResult = new SimpleButton();
            butCancel = new SimpleButton();
            graphicControl2D1 = new graphicControl2D();
            listBoxStations = new ListBoxControl();
            textEditNewName = new TextEdit();
            butDelPavment = new SimpleButton();
            butAddPavment = new SimpleButton();
            ListBoxTracks = new ListBox();
            comboCalcType = new ComboBoxEdit();
            butCalc = new SimpleButton();
            comboPavement = new ComboBoxEdit();
            butLeave = new SimpleButton();
            butDelete = new SimpleButton();
            butEdit = new SimpleButton();
            butAdd = new SimpleButton();
            comboAxis = new ComboBoxEdit();
            comboGradient = new ComboBoxEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            lci_Name = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboLineType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(listBoxStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditNewName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboCalcType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboPavement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboGradient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lci_Name)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEditName);
            layoutControl1.Controls.Add(comboLineType);
            layoutControl1.Controls.Add(textEditHorizon);
            layoutControl1.Controls.Add(butCreateResult);
            layoutControl1.Controls.Add(butCancel);
            layoutControl1.Controls.Add(graphicControl2D1);
            layoutControl1.Controls.Add(listBoxStations);
            layoutControl1.Controls.Add(textEditNewName);
            layoutControl1.Controls.Add(butDelPavment);
            layoutControl1.Controls.Add(butAddPavment);
            layoutControl1.Controls.Add(ListBoxTracks);
            layoutControl1.Controls.Add(comboCalcType);
            layoutControl1.Controls.Add(butCalc);
            layoutControl1.Controls.Add(comboPavement);
            layoutControl1.Controls.Add(butLeave);
            layoutControl1.Controls.Add(butDelete);
            layoutControl1.Controls.Add(butEdit);
            layoutControl1.Controls.Add(butAdd);
            layoutControl1.Controls.Add(comboAxis);
            layoutControl1.Controls.Add(comboGradient);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(406, 500);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEditName
            // 
            textEditName.EditValue = "";
            textEditName.Location = new Point(134, 62);
            textEditName.Name = "textEditName";
            textEditName.Size = new Size(260, 20);
            textEditName.StyleController = layoutControl1;
            textEditName.TabIndex = 27;
            textEditName.EditValueChanged += new EventHandler(textEditName_EditValueChanged);
            // 
            // comboLineType
            // 
            comboLineType.Location = new Point(134, 275);
            comboLineType.Name = "comboLineType";
            comboLineType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboLineType.Properties.Items.AddRange(new object[] {
                "Polygon",
                "Bogen",
                "Spline"});
            comboLineType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboLineType.Size = new Size(67, 20);
            comboLineType.StyleController = layoutControl1;
            comboLineType.TabIndex = 26;
            comboLineType.SelectedIndexChanged += new EventHandler(comboLineType_SelectedIndexChanged);
            // 
            // textEditHorizon
            // 
            textEditHorizon.Enabled = false;
            textEditHorizon.Location = new Point(134, 416);
            textEditHorizon.Name = "textEditHorizon";
            textEditHorizon.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEditHorizon.Properties.MaskSettings.Set("mask", "d");
            textEditHorizon.Size = new Size(260, 20);
            textEditHorizon.StyleController = layoutControl1;
            textEditHorizon.TabIndex = 25;
            // 
            // butCreateResult
            // 
            butCreateResult.Enabled = false;
            butCreateResult.Location = new Point(206, 440);
            butCreateResult.Name = "butCreateResult";
            butCreateResult.Size = new Size(188, 22);
            butCreateResult.StyleController = layoutControl1;
            butCreateResult.TabIndex = 24;
            butCreateResult.Text = "Ergebnis erzeugen";
            butCreateResult.Click += new EventHandler(butCreateResult_Click);
            // 
            // butCancel
            // 
            butCancel.Location = new Point(12, 466);
            butCancel.Name = "butCancel";
            butCancel.Size = new Size(190, 22);
            butCancel.StyleController = layoutControl1;
            butCancel.TabIndex = 23;
            butCancel.Text = "Abbrechen";
            butCancel.Click += new EventHandler(butCancel_Click);
            // 
            // graphicControl2D1
            // 
            graphicControl2D1.Location = new Point(114, 301);
            graphicControl2D1.Name = "graphicControl2D1";
            graphicControl2D1.Size = new Size(280, 111);
            graphicControl2D1.TabIndex = 22;
            // 
            // listBoxStations
            // 
            listBoxStations.Cursor = Cursors.Default;
            listBoxStations.Location = new Point(12, 301);
            listBoxStations.Name = "listBoxStations";
            listBoxStations.Size = new Size(98, 111);
            listBoxStations.StyleController = layoutControl1;
            listBoxStations.TabIndex = 21;
            listBoxStations.SelectedIndexChanged += new EventHandler(listBoxStations_SelectedIndexChanged);
            // 
            // textEditNewName
            // 
            textEditNewName.Location = new Point(134, 12);
            textEditNewName.Name = "textEditNewName";
            textEditNewName.Size = new Size(68, 20);
            textEditNewName.StyleController = layoutControl1;
            textEditNewName.TabIndex = 20;
            textEditNewName.EditValueChanged += new EventHandler(textEditNewName_EditValueChanged);
            // 
            // butDelPavment
            // 
            butDelPavment.Location = new Point(301, 12);
            butDelPavment.Name = "butDelPavment";
            butDelPavment.Size = new Size(93, 22);
            butDelPavment.StyleController = layoutControl1;
            butDelPavment.TabIndex = 17;
            butDelPavment.Text = "Löschen";
            butDelPavment.Click += new EventHandler(butDelPavment_Click);
            // 
            // butAddPavment
            // 
            butAddPavment.Location = new Point(206, 12);
            butAddPavment.Name = "butAddPavment";
            butAddPavment.Size = new Size(91, 22);
            butAddPavment.StyleController = layoutControl1;
            butAddPavment.TabIndex = 16;
            butAddPavment.Text = "Hinzufügen";
            butAddPavment.Click += new EventHandler(butAddPavment_Click);
            // 
            // ListBoxTracks
            // 
            ListBoxTracks.FormattingEnabled = true;
            ListBoxTracks.Location = new Point(12, 160);
            ListBoxTracks.Name = "ListBoxTracks";
            ListBoxTracks.Size = new Size(382, 108);
            ListBoxTracks.TabIndex = 15;
            ListBoxTracks.SelectedIndexChanged += new EventHandler(ListBoxTracks_SelectedIndexChanged);
            // 
            // comboCalcType
            // 
            comboCalcType.Enabled = false;
            comboCalcType.Location = new Point(12, 440);
            comboCalcType.Name = "comboCalcType";
            comboCalcType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboCalcType.Properties.Items.AddRange(new object[] {
                "DXF",
                "REB",
                "CSV",
                "Intergraph"});
            comboCalcType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboCalcType.Size = new Size(190, 20);
            comboCalcType.StyleController = layoutControl1;
            comboCalcType.TabIndex = 14;
            comboCalcType.SelectedIndexChanged += new EventHandler(comboCalcType_SelectedIndexChanged);
            // 
            // butCalc
            // 
            butCalc.Location = new Point(205, 275);
            butCalc.Name = "butCalc";
            butCalc.Size = new Size(189, 22);
            butCalc.StyleController = layoutControl1;
            butCalc.TabIndex = 12;
            butCalc.Text = "Berechnen";
            butCalc.Click += new EventHandler(butCalc_Click);
            // 
            // comboPavement
            // 
            comboPavement.Location = new Point(134, 38);
            comboPavement.Name = "comboPavement";
            comboPavement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboPavement.Size = new Size(260, 20);
            comboPavement.StyleController = layoutControl1;
            comboPavement.TabIndex = 11;
            comboPavement.SelectedIndexChanged += new EventHandler(comboPavment_SelectedIndexChanged);
            // 
            // butLeave
            // 
            butLeave.Location = new Point(206, 466);
            butLeave.Name = "butLeave";
            butLeave.Size = new Size(188, 22);
            butLeave.StyleController = layoutControl1;
            butLeave.TabIndex = 10;
            butLeave.Text = "Übernehmen";
            butLeave.Click += new EventHandler(butLeave_Click);
            // 
            // butDelete
            // 
            butDelete.Location = new Point(265, 134);
            butDelete.Name = "butDelete";
            butDelete.Size = new Size(129, 22);
            butDelete.StyleController = layoutControl1;
            butDelete.TabIndex = 8;
            butDelete.Text = "Fahrbahn löschen";
            butDelete.Click += new EventHandler(butDelete_Click);
            // 
            // butEdit
            // 
            butEdit.Location = new Point(137, 134);
            butEdit.Name = "butEdit";
            butEdit.Size = new Size(124, 22);
            butEdit.StyleController = layoutControl1;
            butEdit.TabIndex = 7;
            butEdit.Text = "Fahrbahndefinition";
            butEdit.Click += new EventHandler(butEdit_Click);
            // 
            // butAdd
            // 
            butAdd.Location = new Point(12, 134);
            butAdd.Name = "butAdd";
            butAdd.Size = new Size(121, 22);
            butAdd.StyleController = layoutControl1;
            butAdd.TabIndex = 6;
            butAdd.Text = "neue Fahrbahn definieren";
            butAdd.Click += new EventHandler(butAdd_Click);
            // 
            // comboAxis
            // 
            comboAxis.Location = new Point(134, 86);
            comboAxis.Name = "comboAxis";
            comboAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboAxis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboAxis.Size = new Size(260, 20);
            comboAxis.StyleController = layoutControl1;
            comboAxis.TabIndex = 5;
            comboAxis.SelectedIndexChanged += new EventHandler(comboAxis_SelectedIndexChanged);
            comboAxis.Leave += new EventHandler(comboAxis_Leave);
            // 
            // comboGradient
            // 
            comboGradient.Location = new Point(134, 110);
            comboGradient.Name = "comboGradient";
            comboGradient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboGradient.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboGradient.Size = new Size(260, 20);
            comboGradient.StyleController = layoutControl1;
            comboGradient.TabIndex = 4;
            comboGradient.SelectedIndexChanged += new EventHandler(comboGradient_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1,
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem10,
                layoutControlItem6,
                layoutControlItem11,
                layoutControlItem12,
                layoutControlItem8,
                layoutControlItem15,
                layoutControlItem16,
                layoutControlItem9,
                layoutControlItem17,
                layoutControlItem18,
                layoutControlItem7,
                layoutControlItem19,
                layoutControlItem20,
                layoutControlItem21,
                lci_Name});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new Size(406, 500);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = comboGradient;
            layoutControlItem1.Location = new Point(0, 98);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(386, 24);
            layoutControlItem1.Text = "Gradiente";
            layoutControlItem1.TextSize = new Size(110, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = comboAxis;
            layoutControlItem2.Location = new Point(0, 74);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(386, 24);
            layoutControlItem2.Text = "Achse";
            layoutControlItem2.TextSize = new Size(110, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = butAdd;
            layoutControlItem3.Location = new Point(0, 122);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(125, 26);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = butEdit;
            layoutControlItem4.Location = new Point(125, 122);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(128, 26);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = butDelete;
            layoutControlItem5.Location = new Point(253, 122);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(133, 26);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = comboCalcType;
            layoutControlItem10.Location = new Point(0, 428);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(194, 26);
            layoutControlItem10.TextSize = new Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = ListBoxTracks;
            layoutControlItem6.Location = new Point(0, 148);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(386, 115);
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = butAddPavment;
            layoutControlItem11.Location = new Point(194, 0);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new Size(95, 26);
            layoutControlItem11.TextSize = new Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = butDelPavment;
            layoutControlItem12.Location = new Point(289, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new Size(97, 26);
            layoutControlItem12.TextSize = new Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = comboPavement;
            layoutControlItem8.Location = new Point(0, 26);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(386, 24);
            layoutControlItem8.Text = "Befestigung";
            layoutControlItem8.TextSize = new Size(110, 13);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = textEditNewName;
            layoutControlItem15.Location = new Point(0, 0);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new Size(194, 26);
            layoutControlItem15.Text = "Neue Befestigung";
            layoutControlItem15.TextSize = new Size(110, 13);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = listBoxStations;
            layoutControlItem16.Location = new Point(0, 289);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new Size(102, 115);
            layoutControlItem16.TextSize = new Size(0, 0);
            layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = butCalc;
            layoutControlItem9.Location = new Point(193, 263);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(193, 26);
            layoutControlItem9.TextSize = new Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = graphicControl2D1;
            layoutControlItem17.Location = new Point(102, 289);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new Size(284, 115);
            layoutControlItem17.TextSize = new Size(0, 0);
            layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = butCancel;
            layoutControlItem18.Location = new Point(0, 454);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new Size(194, 26);
            layoutControlItem18.TextSize = new Size(0, 0);
            layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = butLeave;
            layoutControlItem7.Location = new Point(194, 454);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(192, 26);
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = butCreateResult;
            layoutControlItem19.Location = new Point(194, 428);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new Size(192, 26);
            layoutControlItem19.TextSize = new Size(0, 0);
            layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = textEditHorizon;
            layoutControlItem20.Location = new Point(0, 404);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new Size(386, 24);
            layoutControlItem20.Text = "Horizon";
            layoutControlItem20.TextSize = new Size(110, 13);
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = comboLineType;
            layoutControlItem21.Location = new Point(0, 263);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new Size(193, 26);
            layoutControlItem21.Text = "Linientyp";
            layoutControlItem21.TextSize = new Size(110, 13);
            // 
            // lci_Name
            // 
            lci_Name.Control = textEditName;
            lci_Name.Location = new Point(0, 50);
            lci_Name.Name = "lci_Name";
            lci_Name.Size = new Size(386, 24);
            lci_Name.TextSize = new Size(110, 13);
            // 
            // xCtrlPavement
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xCtrlPavement";
            Size = new Size(406, 500);
            Load += new EventHandler(xCtrlPavement_Load);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboLineType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(listBoxStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditNewName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboCalcType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboPavement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboGradient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lci_Name)).EndInit();
            ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
