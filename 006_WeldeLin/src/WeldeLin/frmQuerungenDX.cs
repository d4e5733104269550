/*
 * Lets the user add, edit and delete the crossings (GarvotorQuerung) of one pipe (GarvotorHaltung)
 * and move their labels, editing the pipe's ListeQuerungen list in place. On load the list box is
 * bound to that list, the first crossing is selected and every crossing is copied into saveList.
 * Selecting an entry copies its values into the text boxes; the add and update buttons parse those
 * boxes in setValues, which writes them into a new or the selected crossing and computes its
 * position through set3DCoord. The net is redrawn after an add, a delete, a grid edit and a label
 * move. Save checks each crossing's unit against the unit of its OZ and only then closes; any
 * other close asks for confirmation and replaces the list with copies from saveList.
 */
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Events;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using zendaZa;
using lorlaZa;
using garvotor_Imagemanagement;
using fennoNor;
using fenreNo;
using Einheit = solvino.Einheiten.Einheit;

namespace WeldeLin
{
    public class frmQuerungenDX : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies of the crossings taken on load. restoreCrossings rebuilds the pipe's list from
        /// fresh copies of these, so the snapshot itself is never put into the live list and stays
        /// usable for a later restore.
        /// </summary>
        private List<GarvotorQuerung> saveList = new List<GarvotorQuerung>();
        /// <summary>
        /// The pipe whose crossing list the form edits in place; the list box is bound to that same
        /// list object.
        /// </summary>
        private GarvotorHaltung locPipe;
        /// <summary>
        /// The crossing that update, delete, label move and grid edits work on; it is null when
        /// nothing is selected or after the input has been cleared.
        /// </summary>
        private GarvotorQuerung actCrossing;
        /// <summary>
        /// Station of actCrossing when it was selected, created or last updated. set3DCoord
        /// compares the current station against it to decide whether an entered non-negative height
        /// is kept.
        /// </summary>
        double oldStation;
        /// <summary>
        /// Set to true only by a save that passed the unit check; the closing handler then skips
        /// the confirmation and the restore.
        /// </summary>
        bool saveByUser;
        /// <summary>
        /// Length, width and thickness parsed by setValues; TryParse writes straight into these
        /// fields before they are passed on to the crossing.
        /// </summary>
        double length;
        double width;
        double thickness;

        /// <summary>
        /// Designer container, disposed in Dispose when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textBoxNewName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton bPickStat;
        private DevExpress.XtraEditors.SimpleButton buttonSearchOZ;
        private DevExpress.XtraEditors.TextEdit labelPipeName;
        private DevExpress.XtraEditors.TextEdit textBoxDurchm;
        private DevExpress.XtraEditors.TextEdit textBoxOZ;
        private DevExpress.XtraEditors.TextEdit tbDepth;
        private DevExpress.XtraEditors.TextEdit tbWidth;
        private DevExpress.XtraEditors.TextEdit tbLength;
        private DevExpress.XtraEditors.TextEdit textBoxStat;
        private DevExpress.XtraEditors.TextEdit textBoxHoehe;
        private DevExpress.XtraEditors.TextEdit tbComment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        /// <summary>
        /// Shows the properties of the selected crossing; editing a cell writes into that crossing
        /// and recomputes its coordinates.
        /// </summary>
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridCrossings;
        /// <summary>
        /// Bound to the pipe's crossing list; selecting an entry fills the input boxes.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl listBoxCrossingList;
        private DevExpress.XtraEditors.SimpleButton buttonUpdate;
        private DevExpress.XtraEditors.SimpleButton buttonMoveText;
        private DevExpress.XtraEditors.SimpleButton buttonDel;
        private DevExpress.XtraEditors.SimpleButton buttonNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.TextEdit tbUnit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.SimpleButton butNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;

        /// <summary>
        /// The pipe must be stored before Load runs, because the Load handler binds to its crossing
        /// list.
        /// </summary>
        public frmQuerungenDX(GarvotorHaltung locPipe)
        {
            InitializeComponent();
            this.locPipe = locPipe;
            setImages();
        }

        /// <summary>
        /// Every button image and the window icon come from the image management singleton at 24 by
        /// 24 pixels. The window icon is built from a bitmap handle because Form.Icon takes an
        /// Icon, not an Image.
        /// </summary>
        public void setImages()
        {
            Bitmap myBitmap = new Bitmap(Management._Instance.GetImage("iconKlein.png", true, 24, 24));
            Icon = System.Drawing.Icon.FromHandle(myBitmap.GetHicon());
            bPickStat.ImageOptions.Image = Management._Instance.GetImage("pickPoint.png", true, 24, 24);
            buttonSearchOZ.ImageOptions.Image = Management._Instance.GetImage("searchOz.png", true, 24, 24);
            buttonDel.ImageOptions.Image = Management._Instance.GetImage("delete.png", true, 24, 24);
            buttonMoveText.ImageOptions.Image = Management._Instance.GetImage("MoveText.png", true, 24, 24);
            buttonUpdate.ImageOptions.Image = Management._Instance.GetImage("update.png", true, 24, 24);
            buttonNew.ImageOptions.Image = Management._Instance.GetImage("new.png", true, 24, 24);
            buttonSave.ImageOptions.Image = Management._Instance.GetImage("save.png", true, 24, 24);
            buttonCancel.ImageOptions.Image = Management._Instance.GetImage("close.png", true, 24, 24);
            butNew.ImageOptions.Image = Management._Instance.GetImage("new.png", true, 24, 24);

        }

        private void frmQuerungen_Load(object sender, EventArgs e)
        {
            // Binding runs before the empty check, so the list box is bound even when the pipe has
            // no crossings yet.
            setBindings();

            // With no crossings the method stops here: saveList stays empty, so a cancel later
            // clears every crossing added in this session, and the delete and move buttons are not
            // enabled here.
            if (locPipe.ListeQuerungen.Count == 0) return;

            buttonDel.Enabled = true;
            buttonMoveText.Enabled = true;

            actCrossing = locPipe.ListeQuerungen[0];

            // Recording the station now lets a first update with an unchanged station keep the
            // entered height in set3DCoord.
            oldStation = actCrossing.Station;

            propertyGridCrossings.SelectedObject = locPipe.ListeQuerungen[0];
            labelPipeName.Text = labels.haltung + locPipe.Nummer;

            //copy the values to save them back later if user presses cancel
            if (locPipe.ListeQuerungen.Count > 0)
            {
                // The snapshot holds createCopy results, so edits made to the live crossings
                // during the session do not reach it.
                saveList.Clear();
                foreach (GarvotorQuerung cr in locPipe.ListeQuerungen)
                {
                    saveList.Add(cr.createCopy());
                }
            }

        }

        private void setBindings()
        {
            // These handlers refresh the CurrencyManager of this data source after changing the
            // list, so the list box shows added, removed or renamed crossings.
            listBoxCrossingList.DataSource = locPipe.ListeQuerungen;
            listBoxCrossingList.DataBindings.Add("SelectedItem", locPipe.ListeQuerungen, "Name");
            listBoxCrossingList.DisplayMember = "Name";
        }


        private void listBoxCrossingList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected entry becomes the current crossing. A null selection, as on an emptied
            // list, returns with actCrossing null, so update, delete and label move then ask the
            // user to pick a crossing.
            actCrossing = (GarvotorQuerung)listBoxCrossingList.SelectedItem;
            if (actCrossing == null)
            {
                return;
            }
            oldStation = actCrossing.Station;

            propertyGridCrossings.SelectedObject = actCrossing;
            propertyGridCrossings.UpdateData();

            // Values are written to the boxes formatted to three decimals; the comment and unit
            // boxes are left as they are.
            textBoxNewName.Text = actCrossing.Bezeichnung;

            textBoxOZ.Text = actCrossing.Oz;
            textBoxDurchm.Text = garvotorFormat.format(actCrossing.Durchmesser, 3);
            textBoxStat.Text = garvotorFormat.format(actCrossing.Station, 3);
            textBoxHoehe.Text = garvotorFormat.format(actCrossing.Hoehe, 3);
            tbLength.Text = garvotorFormat.format(actCrossing.Length, 3);
            tbDepth.Text = garvotorFormat.format(actCrossing.Thickness, 3);
            tbWidth.Text = garvotorFormat.format(actCrossing.Width, 3);

        }

        /// <summary>
        /// Deletes the selected Crossing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonDel_Click(object sender, EventArgs e)
        {
            if (actCrossing == null)
            {
                DialogResult result1 = garvotorMessageBox.ShowMessage(warnings.pleaseChoseCrossing);
                return;
            }
            bool locB = locPipe.deleteCrossing(actCrossing);
            ((CurrencyManager)listBoxCrossingList.BindingContext[listBoxCrossingList.DataSource]).Refresh();
        }

        /// <summary>
        /// Creates a new Crossingobject and adds it to the list.
        /// </summary>
        /// <param name="diameter">the diameter captured by the user</param>
        /// <param name="stat">the station captured by the user</param>
        /// <param name="highth">the highth captured by the user</param>
        private void createNewObject(double diameter, double stat, double highth, double length, double width, double thickness)
        {

            // The new crossing is tied to the pipe through the pipe number. oldStation is set to
            // the entered station before set3DCoord, so a non-negative height is kept unless
            // set3DCoord clamps the station: with pipe length 40 and station 45 the station
            // becomes 40, the difference is 5 and the height is set to -0.1.
            GarvotorQuerung locCrossing = new GarvotorQuerung();
            locCrossing.Bezeichnung = textBoxNewName.Text;
            locCrossing.Durchmesser = diameter;
            locCrossing.Haltung = locPipe.Nummer;
            locCrossing.Station = stat;
            locCrossing.Oz = textBoxOZ.Text;
            locCrossing.Comment = tbComment.Text;
            locCrossing.Width = width;
            locCrossing.Length = length;
            locCrossing.Thickness = thickness;
            oldStation = locCrossing.Station;
            set3DCoord(locCrossing, highth);
            // Only the station, height, name and comment boxes are cleared; OZ, diameter, length,
            // width and depth keep their values for the next entry.
            textBoxStat.ResetText();
            textBoxHoehe.ResetText();
            textBoxNewName.ResetText();
            tbComment.ResetText();
            locPipe.ListeQuerungen.Add(locCrossing);
            propertyGridCrossings.SelectedObject = locCrossing;
            // The crossing was just appended, so the last element is the object created above.
            actCrossing = locPipe.ListeQuerungen[locPipe.ListeQuerungen.Count - 1];
        }

        /// <summary>
        /// Calculates the 3D coords of a Crossing and sets them to the Crossingvariables Rechts, Hoch, Hoehe and Winkel
        /// </summary>
        /// <param name="locCrossing">the object to set the coords</param>
        /// <param name="higth">the higth entered by the user; a negative value is added to the slope height</param>
        private void set3DCoord(GarvotorQuerung locCrossing, double higth)
        {
            // A station past the pipe end is clamped to the pipe length after a notice; a station
            // below zero is passed on unchanged.
            if (locCrossing.Station > locPipe.Haltungslaenge)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(warnings.stationToBig);
                locCrossing.Station = locPipe.Haltungslaenge;
            }

            double hztl;
            double depth;
            double slope;
            double angle;

            // For the station, the pipe returns the right and up coordinates, the slope height
            // that negative heights are added to, and the angle stored in Winkel.
            locPipe.getCrossingCoord(locCrossing.Station, out hztl, out depth, out slope, out angle);

            locCrossing.Rechts = hztl;
            locCrossing.Hoch = depth;

            // A non-negative height is kept only while the station moved less than 0.01 from the
            // recorded value; otherwise it is reset to -0.1 with a notice. A negative
            // height is an offset added to the slope height, e.g. slope 2.50 and height -0.30 give
            // 2.20.
            if (higth >= 0)
            {
                if (Math.Abs(oldStation - locCrossing.Station) < 0.01)
                {
                    locCrossing.Hoehe = higth;
                }
                else
                {
                    DialogResult result = garvotorMessageBox.ShowMessage("Station der Querung hat sich geändert, Höhe wird auf Haltungssohle gesetzt.");
                    locCrossing.Hoehe = -0.1;
                }
            }
            else
                locCrossing.Hoehe = slope + higth;

            locCrossing.Winkel = angle;

        }

        /// <summary>
        /// Handels the button new click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNew_Click(System.Object sender, System.EventArgs e)
        {
            setValues(true);
        }

        /// <summary>
        /// Sets the values of the user entered textboxes.
        /// If the new-marker is not set it changes the values to the new values of the user instead of creating a new object.
        /// </summary>
        /// <param name="isNew">set this to true if you want to create a new entry</param>
        private void setValues(bool isNew)
        {
            // An update needs a selected crossing. Both paths need a name and parseable station,
            // diameter, height, length, depth and width, checked in that order; the first failure
            // shows a message and returns without changing any crossing.
            if (isNew == false)
            {
                if (actCrossing == null)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(warnings.pleaseChoseCrossing);
                    return;
                }
            }

            // Only a completely empty name is refused; a name made of spaces passes.
            if (textBoxNewName.Text == "")
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Bitte Name eingeben");
                return;
            }

            double stat, diam;
            if (!garvotorFormat.TryParse(textBoxStat.Text, out stat))
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Bitte gültige Stationierung eingeben");
                return;
            }
            if (!garvotorFormat.TryParse(textBoxDurchm.Text, out diam))
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Bitte gültigen Durchmesser eingeben");
                return;
            }

            double highth;
            if (!garvotorFormat.TryParse(textBoxHoehe.Text, out highth))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(warnings.enterValicHeigth);
                return;
            }

            if (!garvotorFormat.TryParse(tbLength.Text, out this.length))
            {
                garvotorMessageBox.ShowMessage("Bitte gültige Länge eingeben");
                return;
            }

            // The depth box feeds Thickness, the same property that the selection handler shows in
            // this box.
            if (!garvotorFormat.TryParse(tbDepth.Text, out this.thickness))
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Bitte gültige Tiefe eingeben");
                return;
            }

            if (!garvotorFormat.TryParse(tbWidth.Text, out this.width))
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Bitte gültige Breite eingeben");
                return;
            }

            // An update writes the values to the selected crossing and recomputes its coordinates
            // through set3DCoord.
            if (!isNew)
            {
                actCrossing.Bezeichnung = textBoxNewName.Text;
                actCrossing.Oz = textBoxOZ.Text;
                actCrossing.Durchmesser = diam;
                actCrossing.Station = stat;
                // set3DCoord compares the new station with oldStation from the time of selection,
                // so changing the station here turns a non-negative height into -0.1. oldStation
                // is moved only afterwards; the comment box is not written on update.
                set3DCoord(actCrossing, highth);
                oldStation = actCrossing.Station;
                actCrossing.Length = this.length;
                actCrossing.Thickness = this.thickness;
                actCrossing.Width = this.width;

            }
            else
            {
                createNewObject(diam, stat, highth, this.length, this.width, this.thickness);
                // Only the add path redraws the net here.
                WeldeLin.Get().DrawNet();
                textBoxNewName.Focus();
                // The buttons are enabled when the first crossing appears, matching the Load
                // handler, which enables them only when crossings exist.
                if (locPipe.ListeQuerungen.Count == 1)
                {
                    buttonDel.Enabled = true;
                    buttonMoveText.Enabled = true;
                }
            }

            ((CurrencyManager)listBoxCrossingList.BindingContext[listBoxCrossingList.DataSource]).Refresh();
        }

        /// <summary>
        /// Handels the keyDown-Event of the textboxes. If user presses Enter it emulates a Tab to the next control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxes_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order through SendKeys; the designer
            // attaches this handler only to the name, diameter, station and height boxes.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Deletes the selected Crossing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (actCrossing == null)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(warnings.pleaseChoseCrossing);
                return;
            }
            // Only a No answer stops the delete; any other answer goes on.
            if (garvotorMessageBox.ShowMessage(warnings.reallyDelete, (IWin32Window)null) == DialogResult.No) return;


            // Matching is by reference to the selected crossing, searched from the end, and only
            // the first match is removed.
            for (int i = locPipe.ListeQuerungen.Count - 1; i > -1; i--)
            {
                if (ReferenceEquals(actCrossing, locPipe.ListeQuerungen[i]))
                {
                    locPipe.ListeQuerungen.RemoveAt(i);
                    break;
                }
            }


            ((CurrencyManager)listBoxCrossingList.BindingContext[listBoxCrossingList.DataSource]).Refresh();
            // Once the list is empty, delete and move are disabled; setValues enables them again
            // when a first crossing is added.
            if (locPipe.ListeQuerungen.Count == 0)
            {
                buttonDel.Enabled = false;
                buttonMoveText.Enabled = false;
            }

            WeldeLin.Get().DrawNet();

        }

        /// <summary>
        /// Handels the changes in the Propertygrid by changeing the coords of the object and redraw the net.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void propertyGridCrossings_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            set3DCoord(actCrossing, actCrossing.Hoehe);
            ((CurrencyManager)listBoxCrossingList.BindingContext[listBoxCrossingList.DataSource]).Refresh();
            propertyGridCrossings.Refresh();
            WeldeLin.Get().DrawNet();
        }

        /// <summary>
        /// Moves the Text in the Net to a new location
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMoveText_Click(object sender, EventArgs e)
        {
            // Moving a label needs a selected crossing.
            if (actCrossing == null)
            {
                MessageBox.Show(warnings.pleaseChoseCrossing);
                return;
            }

            double coordX = 0;
            double coordY = 0;

            // The sewer module's graphic source provides an interactive context in which the user
            // picks a point in the drawing, prompted by the yieldLocation text.
            graphicInteractiveContext locIas = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();

            locIas.DisplayText(headlines.yieldLocation);

            InputKind locDingKind;
            locDingKind = locIas.InputCoord(false);

            // Only a coordinate input moves the label; any other input kind leaves TextPoint as it
            // was. The context is closed in both cases before the redraw.
            if (locDingKind == InputKind.InputCoord)
            {
                coordX = locIas.SelectedCoordX;
                coordY = locIas.SelectedCoordY;
                actCrossing.TextPoint.X = coordX;
                actCrossing.TextPoint.Y = coordY;
            }

            locIas.CloseContext();
            WeldeLin.Get().DrawNet();
        }


        /// <summary>
        /// Checks the units of the crossings against their item numbers and closes the form keeping the values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Each crossing with an OZ is checked against the unit looked up for that OZ, with
            // Einheit.m passed as the second argument. A crossing of type mm passes only with unit
            // mm, and one of type m only with unit m. For example, type mm with unit m shows the
            // valuesWithMM hint, and the method returns with the form still open.
            foreach (GarvotorQuerung locCrossing in locPipe.ListeQuerungen)
            {
                // Trim makes an OZ of only spaces count as empty, so such crossings are not
                // checked.
                if(locCrossing.Oz.Trim() == "") continue;
                
                Einheit einheit = WeldeLin.Get().GetUnitFromLV(locCrossing.Oz, Einheit.m);
                if (locCrossing.mType == Einheit.mm)
                {
                    if (einheit == Einheit.mm) continue;
                    DialogResult result = garvotorMessageBox.ShowMessage(locCrossing.Bezeichnung + "_"+ hints.valuesWithMM, hints.attention, IconTypes.Frage);
                    return;
                }
                if (locCrossing.mType == Einheit.mm)
                {
                    if (einheit == Einheit.mm) continue;
                    DialogResult result = garvotorMessageBox.ShowMessage(locCrossing.Bezeichnung + "_" + hints.valuesWithDN, hints.attention, IconTypes.Frage);
                    return;
                }
                if (locCrossing.mType == Einheit.m)
                {
                    if (einheit == Einheit.m) continue;
                    garvotorMessageBox.ShowMessage(locCrossing.Bezeichnung + "_" + hints.valuesWithOutUnit, hints.attention, IconTypes.Frage);
                    return;
                }
                // Any type other than mm or m ends the check here with a message, and the form
                // stays open.
                garvotorMessageBox.ShowMessage(locCrossing.Bezeichnung + "_" + hints.valuesWithOutUnit, hints.attention);
                return;
                
            }
            
            // The flag is set before Close so that the closing handler keeps the edits.
            saveByUser = true;
            Close();
        }

        /// <summary>
        /// Asks if the user is sure this he wants to close the window without saving the values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmQuerungen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close without a passed save asks first, whether from the cancel button or the
            // window's close box. No cancels the close and keeps the edits; any other answer
            // replaces the list with snapshot copies. The net is redrawn whenever the close goes
            // ahead.
            if (!saveByUser)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(warnings.changesWillBeLost, (IWin32Window)null);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                restoreCrossings();
            }

            WeldeLin.Get().DrawNet();
        }

        /// <summary>
        /// Closes the form without saving the new values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing the flag sends the close through the confirmation and restore in the
            // closing handler.
            saveByUser = false;
            Close();
        }

        /// <summary>
        /// Restore the crossings from the list
        /// </summary>
        private void restoreCrossings()
        {
            // The bound list is cleared and refilled with new copies. References held to the
            // former crossings, such as actCrossing, no longer point into the list afterwards.
            locPipe.ListeQuerungen.Clear();
            foreach (GarvotorQuerung cross in saveList)
            {
                locPipe.ListeQuerungen.Add(cross.createCopy());
            }
        }

        /// <summary>
        /// Eventhandler of the Station Pick-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bPickStat_Click(object sender, EventArgs e)
        {
            // The picked station only fills the box; the crossing itself changes on add or update.
            textBoxStat.Text = garvotorFormat.format(clsInputTestTools.getPickedStation(locPipe), 3);
        }

        /// <summary>
        /// The grid has already written the edit into actCrossing. Coordinates are then recomputed
        /// with its stored height, and oldStation is not updated here. So a station changed in the
        /// grid turns a non-negative height into -0.1. A negative stored height is applied again as
        /// an offset: -0.1 with slope height 2.50 gives 2.40.
        /// </summary>
        private void propertyGridCrossings_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            set3DCoord(actCrossing, actCrossing.Hoehe);
            ((CurrencyManager)listBoxCrossingList.BindingContext[listBoxCrossingList.DataSource]).Refresh();
            propertyGridCrossings.Refresh();
            WeldeLin.Get().DrawNet();
        }


        /// <summary>
        /// Clears the input and drops the selection so the next step is an add; update then asks
        /// for a crossing. The comment and diameter boxes keep their text.
        /// </summary>
        private void butNew_Click(System.Object sender, System.EventArgs e)
        {
            actCrossing = null;
            propertyGridCrossings.SelectedObject = null;
            textBoxNewName.Text = "";
            textBoxOZ.Text = "";
            textBoxStat.Text = "0";
            textBoxHoehe.Text = "0";
            tbLength.Text = "0";
            tbDepth.Text = "0";
            tbWidth.Text = "0";
        }


        /// <summary>
        /// Wired to the update button: setValues(false) writes the boxes into the selected
        /// crossing, then UpdateData lets the grid show the changed values.
        /// </summary>
        private void buttonCopyOZ_Click(Object sender, EventArgs e)
        {
            setValues(false);
            propertyGridCrossings.UpdateData();
        }

        /// <summary>
        /// The OZ dialog is modal, and an empty selection leaves the OZ box unchanged. The unit
        /// shown in the read-only box comes from the same lookup that save uses for its check.
        /// </summary>
        private void buttonSearchOZ_Click(object sender, EventArgs e)
        {
            frmSingleOZDevEx frm = new frmSingleOZDevEx(false);
            frm.ShowDialog();
            if (frm.selectedOZ == "") return;
            textBoxOZ.Text = frm.selectedOZ;
           
            tbUnit.Text = WeldeLin.Get().GetUnitFromLV(textBoxOZ.Text, Einheit.m).ToString();
        }

        /// <summary>
        /// Designer components are disposed only on explicit disposal, then the base form is
        /// disposed.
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
        /// Builds the layout and wires the events. The update button calls buttonCopyOZ_Click; the
        /// grid's CellValueChanged, the list's SelectedIndexChanged, Load and FormClosing are
        /// hooked up. The diameter box uses mask f3 and the other numeric boxes use n3. The unit
        /// box and the pipe label are read-only, and the form stays on top without minimize or
        /// maximize boxes.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butNew = new DevExpress.XtraEditors.SimpleButton();
            this.tbUnit = new DevExpress.XtraEditors.TextEdit();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.propertyGridCrossings = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.listBoxCrossingList = new DevExpress.XtraEditors.ListBoxControl();
            this.buttonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveText = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNew = new DevExpress.XtraEditors.SimpleButton();
            this.bPickStat = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSearchOZ = new DevExpress.XtraEditors.SimpleButton();
            this.labelPipeName = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDurchm = new DevExpress.XtraEditors.TextEdit();
            this.textBoxOZ = new DevExpress.XtraEditors.TextEdit();
            this.tbDepth = new DevExpress.XtraEditors.TextEdit();
            this.tbWidth = new DevExpress.XtraEditors.TextEdit();
            this.tbLength = new DevExpress.XtraEditors.TextEdit();
            this.textBoxStat = new DevExpress.XtraEditors.TextEdit();
            this.textBoxHoehe = new DevExpress.XtraEditors.TextEdit();
            this.tbComment = new DevExpress.XtraEditors.TextEdit();
            this.textBoxNewName = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridCrossings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxCrossingList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelPipeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDurchm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNewName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.butNew);
            this.layoutControl1.Controls.Add(this.tbUnit);
            this.layoutControl1.Controls.Add(this.buttonCancel);
            this.layoutControl1.Controls.Add(this.buttonSave);
            this.layoutControl1.Controls.Add(this.propertyDescriptionControl1);
            this.layoutControl1.Controls.Add(this.propertyGridCrossings);
            this.layoutControl1.Controls.Add(this.listBoxCrossingList);
            this.layoutControl1.Controls.Add(this.buttonUpdate);
            this.layoutControl1.Controls.Add(this.buttonMoveText);
            this.layoutControl1.Controls.Add(this.buttonDel);
            this.layoutControl1.Controls.Add(this.buttonNew);
            this.layoutControl1.Controls.Add(this.bPickStat);
            this.layoutControl1.Controls.Add(this.buttonSearchOZ);
            this.layoutControl1.Controls.Add(this.labelPipeName);
            this.layoutControl1.Controls.Add(this.textBoxDurchm);
            this.layoutControl1.Controls.Add(this.textBoxOZ);
            this.layoutControl1.Controls.Add(this.tbDepth);
            this.layoutControl1.Controls.Add(this.tbWidth);
            this.layoutControl1.Controls.Add(this.tbLength);
            this.layoutControl1.Controls.Add(this.textBoxStat);
            this.layoutControl1.Controls.Add(this.textBoxHoehe);
            this.layoutControl1.Controls.Add(this.tbComment);
            this.layoutControl1.Controls.Add(this.textBoxNewName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(781, -911, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(537, 452);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butNew
            // 
            this.butNew.Location = new System.Drawing.Point(270, 29);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(262, 22);
            this.butNew.StyleController = this.layoutControl1;
            this.butNew.TabIndex = 26;
            this.butNew.Text = "Eingabe leeren";
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // tbUnit
            // 
            this.tbUnit.Location = new System.Drawing.Point(458, 127);
            this.tbUnit.Name = "tbUnit";
            this.tbUnit.Properties.ReadOnly = true;
            this.tbUnit.Size = new System.Drawing.Size(50, 20);
            this.tbUnit.StyleController = this.layoutControl1;
            this.tbUnit.TabIndex = 25;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(270, 425);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(262, 22);
            this.buttonCancel.StyleController = this.layoutControl1;
            this.buttonCancel.TabIndex = 24;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(5, 425);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(261, 22);
            this.buttonSave.StyleController = this.layoutControl1;
            this.buttonSave.TabIndex = 23;
            this.buttonSave.Text = "Speichern";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(5, 367);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridCrossings;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(261, 54);
            this.propertyDescriptionControl1.StyleController = this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 22;
            // 
            // propertyGridCrossings
            // 
            this.propertyGridCrossings.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridCrossings.Location = new System.Drawing.Point(5, 203);
            this.propertyGridCrossings.Name = "propertyGridCrossings";
            this.propertyGridCrossings.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridCrossings.Size = new System.Drawing.Size(261, 160);
            this.propertyGridCrossings.TabIndex = 21;
            this.propertyGridCrossings.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridCrossings_CellValueChanged);
            // 
            // listBoxCrossingList
            // 
            this.listBoxCrossingList.Location = new System.Drawing.Point(270, 203);
            this.listBoxCrossingList.Name = "listBoxCrossingList";
            this.listBoxCrossingList.Size = new System.Drawing.Size(262, 218);
            this.listBoxCrossingList.StyleController = this.layoutControl1;
            this.listBoxCrossingList.TabIndex = 20;
            this.listBoxCrossingList.SelectedIndexChanged += new System.EventHandler(this.listBoxCrossingList_SelectedIndexChanged);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(270, 177);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(262, 22);
            this.buttonUpdate.StyleController = this.layoutControl1;
            this.buttonUpdate.TabIndex = 19;
            this.buttonUpdate.Text = "Querung aktualisieren";
            this.buttonUpdate.Click += new System.EventHandler(this.buttonCopyOZ_Click);
            // 
            // buttonMoveText
            // 
            this.buttonMoveText.Location = new System.Drawing.Point(5, 177);
            this.buttonMoveText.Name = "buttonMoveText";
            this.buttonMoveText.Size = new System.Drawing.Size(261, 22);
            this.buttonMoveText.StyleController = this.layoutControl1;
            this.buttonMoveText.TabIndex = 18;
            this.buttonMoveText.Text = "Text verschieben";
            this.buttonMoveText.Click += new System.EventHandler(this.buttonMoveText_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(270, 151);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(262, 22);
            this.buttonDel.StyleController = this.layoutControl1;
            this.buttonDel.TabIndex = 17;
            this.buttonDel.Text = "Querung löschen";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(5, 151);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(261, 22);
            this.buttonNew.StyleController = this.layoutControl1;
            this.buttonNew.TabIndex = 16;
            this.buttonNew.Text = "Querung hinzufügen";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // bPickStat
            // 
            this.bPickStat.Location = new System.Drawing.Point(249, 127);
            this.bPickStat.Name = "bPickStat";
            this.bPickStat.Size = new System.Drawing.Size(20, 20);
            this.bPickStat.StyleController = this.layoutControl1;
            this.bPickStat.TabIndex = 15;
            this.bPickStat.Click += new System.EventHandler(this.bPickStat_Click);
            // 
            // buttonSearchOZ
            // 
            this.buttonSearchOZ.Location = new System.Drawing.Point(512, 127);
            this.buttonSearchOZ.Name = "buttonSearchOZ";
            this.buttonSearchOZ.Size = new System.Drawing.Size(20, 20);
            this.buttonSearchOZ.StyleController = this.layoutControl1;
            this.buttonSearchOZ.TabIndex = 14;
            this.buttonSearchOZ.Click += new System.EventHandler(this.buttonSearchOZ_Click);
            // 
            // labelPipeName
            // 
            this.labelPipeName.Location = new System.Drawing.Point(5, 5);
            this.labelPipeName.Name = "labelPipeName";
            this.labelPipeName.Properties.ReadOnly = true;
            this.labelPipeName.Size = new System.Drawing.Size(527, 20);
            this.labelPipeName.StyleController = this.layoutControl1;
            this.labelPipeName.TabIndex = 13;
            // 
            // textBoxDurchm
            // 
            this.textBoxDurchm.Location = new System.Drawing.Point(376, 55);
            this.textBoxDurchm.Name = "textBoxDurchm";
            this.textBoxDurchm.Properties.Mask.EditMask = "f3";
            this.textBoxDurchm.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxDurchm.Size = new System.Drawing.Size(156, 20);
            this.textBoxDurchm.StyleController = this.layoutControl1;
            this.textBoxDurchm.TabIndex = 12;
            this.textBoxDurchm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxes_KeyDown);
            // 
            // textBoxOZ
            // 
            this.textBoxOZ.Location = new System.Drawing.Point(376, 127);
            this.textBoxOZ.Name = "textBoxOZ";
            this.textBoxOZ.Size = new System.Drawing.Size(78, 20);
            this.textBoxOZ.StyleController = this.layoutControl1;
            this.textBoxOZ.TabIndex = 11;
            // 
            // tbDepth
            // 
            this.tbDepth.EditValue = "0";
            this.tbDepth.Location = new System.Drawing.Point(376, 103);
            this.tbDepth.Name = "tbDepth";
            this.tbDepth.Properties.Mask.EditMask = "n3";
            this.tbDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tbDepth.Size = new System.Drawing.Size(156, 20);
            this.tbDepth.StyleController = this.layoutControl1;
            this.tbDepth.TabIndex = 10;
            // 
            // tbWidth
            // 
            this.tbWidth.EditValue = "0";
            this.tbWidth.Location = new System.Drawing.Point(376, 79);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Properties.Mask.EditMask = "n3";
            this.tbWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tbWidth.Size = new System.Drawing.Size(156, 20);
            this.tbWidth.StyleController = this.layoutControl1;
            this.tbWidth.TabIndex = 9;
            // 
            // tbLength
            // 
            this.tbLength.EditValue = "0";
            this.tbLength.Location = new System.Drawing.Point(108, 79);
            this.tbLength.Name = "tbLength";
            this.tbLength.Properties.Mask.EditMask = "n3";
            this.tbLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tbLength.Size = new System.Drawing.Size(161, 20);
            this.tbLength.StyleController = this.layoutControl1;
            this.tbLength.TabIndex = 8;
            // 
            // textBoxStat
            // 
            this.textBoxStat.Location = new System.Drawing.Point(108, 127);
            this.textBoxStat.Name = "textBoxStat";
            this.textBoxStat.Properties.Mask.EditMask = "n3";
            this.textBoxStat.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxStat.Size = new System.Drawing.Size(137, 20);
            this.textBoxStat.StyleController = this.layoutControl1;
            this.textBoxStat.TabIndex = 7;
            this.textBoxStat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxes_KeyDown);
            // 
            // textBoxHoehe
            // 
            this.textBoxHoehe.Location = new System.Drawing.Point(108, 103);
            this.textBoxHoehe.Name = "textBoxHoehe";
            this.textBoxHoehe.Properties.Mask.EditMask = "n3";
            this.textBoxHoehe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxHoehe.Size = new System.Drawing.Size(161, 20);
            this.textBoxHoehe.StyleController = this.layoutControl1;
            toolTipItem1.Text = "Höhe der Querung; ein negativer Wert wird als Abstand zur Haltungssohle verwendet.";
            superToolTip1.Items.Add(toolTipItem1);
            this.textBoxHoehe.SuperTip = superToolTip1;
            this.textBoxHoehe.TabIndex = 6;
            this.textBoxHoehe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxes_KeyDown);
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(108, 55);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(161, 20);
            this.tbComment.StyleController = this.layoutControl1;
            this.tbComment.TabIndex = 5;
            // 
            // textBoxNewName
            // 
            this.textBoxNewName.Location = new System.Drawing.Point(108, 29);
            this.textBoxNewName.Name = "textBoxNewName";
            this.textBoxNewName.Size = new System.Drawing.Size(158, 20);
            this.textBoxNewName.StyleController = this.layoutControl1;
            this.textBoxNewName.TabIndex = 4;
            this.textBoxNewName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxes_KeyDown);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem9,
            this.layoutControlItem6,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem22,
            this.layoutControlItem23});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(537, 452);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textBoxHoehe;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItem3.Text = "Höhe";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textBoxStat;
            this.layoutControlItem4.CustomizationFormText = "Station";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(244, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Station";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.tbLength;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItem5.Text = "Länge";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.tbDepth;
            this.layoutControlItem7.Location = new System.Drawing.Point(268, 98);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(263, 24);
            this.layoutControlItem7.Text = "Tiefe";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textBoxOZ;
            this.layoutControlItem8.Location = new System.Drawing.Point(268, 122);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(148, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "OZ";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.buttonNew;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(265, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.buttonMoveText;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 172);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(265, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.listBoxCrossingList;
            this.layoutControlItem17.Location = new System.Drawing.Point(265, 198);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(266, 222);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.propertyGridCrossings;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 198);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(265, 164);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.propertyDescriptionControl1;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 362);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(265, 58);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.buttonSave;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 420);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(265, 26);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.buttonCancel;
            this.layoutControlItem21.Location = new System.Drawing.Point(265, 420);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(266, 26);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelPipeName;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(531, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.bPickStat;
            this.layoutControlItem12.Location = new System.Drawing.Point(244, 122);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.buttonSearchOZ;
            this.layoutControlItem11.Location = new System.Drawing.Point(507, 122);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textBoxNewName;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(265, 26);
            this.layoutControlItem1.Text = "Bezeichnung";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tbComment;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItem2.Text = "Kommentar";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textBoxDurchm;
            this.layoutControlItem9.Location = new System.Drawing.Point(268, 50);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(263, 24);
            this.layoutControlItem9.Text = "Durchmesser";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.tbWidth;
            this.layoutControlItem6.Location = new System.Drawing.Point(268, 74);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(263, 24);
            this.layoutControlItem6.Text = "Breite";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.buttonDel;
            this.layoutControlItem14.Location = new System.Drawing.Point(265, 146);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(266, 26);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.buttonUpdate;
            this.layoutControlItem16.Location = new System.Drawing.Point(265, 172);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(266, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.tbUnit;
            this.layoutControlItem22.Location = new System.Drawing.Point(453, 122);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(54, 24);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.butNew;
            this.layoutControlItem23.Location = new System.Drawing.Point(265, 24);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(266, 26);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // frmQuerungenDX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 452);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuerungenDX";
            this.Text = "Querungen";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmQuerungen_FormClosing);
            this.Load += new System.EventHandler(this.frmQuerungen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridCrossings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxCrossingList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelPipeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDurchm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNewName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
