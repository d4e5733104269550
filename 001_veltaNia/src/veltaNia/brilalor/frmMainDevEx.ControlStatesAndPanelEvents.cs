/*
 * Drives the main form's construction panels and project commands from one shared state: the
 * active construction mode of the stempelfeld singleton (object kind, construction kind and mode)
 * together with ProjectData's project name. Ribbon handlers (new, open, save, save as) change the
 * project, then rebuild the object list through syncControls, redraw, and call setControlStates to
 * show only the layout groups that fit the state. The panel handlers (frame size, object kind,
 * construction kind, start) write the user's choices into that same mode object, which
 * setControlStates later reads back. Selecting an entry in the object list draws a highlight of it
 * into the temporary graphics list TGL.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using zendaZa;
using solvino;
using brilaLor;
using static brilaLor.Konstruktion;
using fennoNor;
using fenreNo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace veltaNia.brilalor
{
    public partial class frmMainDevEx : RibbonForm
    {
        /// <summary>
        /// Hides all six panel groups first and then shows only those the current state needs, so a
        /// group left visible from an earlier state cannot stay on screen. The Save and Save As
        /// buttons are set only in some branches and keep their previous state in the others, such
        /// as a frame that has no lines yet.
        /// </summary>
        public void setControlStates()
        {
            layoutControlGroupRahmen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupObjekt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupKonstruktionsart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //Project/File anlegen Handling
            if (ProjectData.Instance._Project_Name.Length == 0)
            {
                barButtonItemSave.Enabled = false;
                barButtonItemSaveAs.Enabled = false;
            }
            else
            {
                // A project whose frame still has no lines and whose object is Rahmen shows only
                // the frame group, so the frame must be defined before anything else.
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Rahmen && stempelfeld._Instance._Frame._FrameLines.Count == 0)
                {
                    layoutControlGroupRahmen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Rahmen)
                    {
                        // Once the frame has lines, Rahmen is no longer a valid object to
                        // construct, so the object is moved on to Linie before the object and
                        // construction-kind groups are shown.
                        stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Linie;
                    }
                    barButtonItemSave.Enabled = true;
                    barButtonItemSaveAs.Enabled = true;
                    layoutControlGroupRahmen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlGroupObjekt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlGroupKonstruktionsart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }

            // Runs after the project block, so its settings win. For example, Absolut with mode
            // Aktiv disables Save and Save As again even though the branch above enabled them.
            switch (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart)
            {
                case Konstruktionsart.Relativ:
                    // Pictures are placed only absolutely, so the relative group stays hidden for
                    // Bild.
                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt != Konstruktionsobjekt.Bild)
                    {
                        layoutControlGroupRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    break;

                case Konstruktionsart.Absolut:
                    switch (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus)
                    {
                        case Konstruktionsmodus.Inaktiv:
                            layoutControlGroupObjekt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            layoutControlGroupAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            simpleButtonAbsolutStop.Enabled = false;
                            simpleButtonAbsolutStart.Enabled = true;
                            break;

                        case Konstruktionsmodus.Aktiv:
                            layoutControlGroupObjekt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            layoutControlGroupAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            simpleButtonAbsolutStop.Enabled = true;
                            simpleButtonAbsolutStart.Enabled = false;
                            barButtonItemSave.Enabled = false;
                            barButtonItemSaveAs.Enabled = false;
                            break;

                        // None is the state right after loading or creating a project. The object
                        // group and the Start button are offered only when the frame already has
                        // lines.
                        case Konstruktionsmodus.None:
                            if (stempelfeld._Instance._Frame._FrameLines.Count != 0)
                            {
                                layoutControlGroupObjekt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                simpleButtonAbsolutStop.Enabled = false;
                                simpleButtonAbsolutStart.Enabled = true;
                            }

                            break;
                    }
                    break;

                case Konstruktionsart.Parallele:
                    // Parallel construction needs existing lines to copy from, so the group
                    // appears only when the frame has lines and the object is Linie.
                    if (stempelfeld._Instance._Frame._FrameLines.Count != 0)
                    {
                        if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
                        {
                            layoutControlGroupParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the object list from scratch out of the stempelfeld lists, in the order lines,
        /// texts, text variables, images, so entries of one kind always sit together.
        /// </summary>
        public void syncControls()
        {
            listBoxObjects.Items.Clear();
            // Line names are refreshed before the lines are added, so the list gets the current
            // names and not stale ones.
            stempelfeld._Instance.refreshLineNames();
            foreach (garvotorLine lineVar in stempelfeld._Instance._LineList)
            {
                listBoxObjects.Items.Add(lineVar);
            }
            foreach (garvotorText txt in stempelfeld._Instance._TextList)
            {
                listBoxObjects.Items.Add(txt);
            }
            foreach (garvotorTextVariable tvar in stempelfeld._Instance._TextVariablenList)
            {
                var x = listBoxObjects.Items.Add(tvar);
            }
            foreach (garvotorImage img in stempelfeld._Instance._ImageList)
            {
                var x = listBoxObjects.Items.Add(img);
            }
        }

        /// <summary>
        /// An open project counts as active when its mode is not None; only then is the user asked
        /// to save it and the project is closed.
        /// </summary>
        private void barButtonItemNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus != Konstruktionsmodus.None)
            {
                if (DialogResult.Yes == garvotorMessageBox.ShowMessage("Wollen Sie die Änderungen im aktuellen Projekt speichern?", "Speichern des Projektes", new DialogResult[] { DialogResult.Yes, DialogResult.No }))
                {
                    // Saves to the stored project path. The open handler instead calls Save
                    // without an argument.
                    bool saveResult = ProjectData.Instance.Save(ProjectData.Instance._Project_Path);
                }
                ProjectData.Instance.Close(this);
            }
            // Clearing the construction kind and refreshing the panels before the dialog hides the
            // relative, absolute and parallel groups while a new project is being set up.
            stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.None;
            setControlStates();
            frmNewProjectDevEx frmNew = new frmNewProjectDevEx();
            DialogResult res = frmNew.ShowDialog();
            // A project is created only if the dialog was not cancelled and returned a non-empty
            // name. Every other outcome falls through to the error message below.
            if (!frmNew._isCanceled)
            {
                if (!String.IsNullOrEmpty(frmNew._Name))
                {
                    // The order matters: the model is cleared, the emptied list and drawing are
                    // refreshed, and then the name is set, so setControlStates sees a named
                    // project with object Rahmen and mode None.
                    stempelfeld._Instance.Clear();
                    syncControls();
                    DrawFunctions._Instance.drawAll();
                    ProjectData.Instance._Project_Name = frmNew._Name;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Rahmen;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.None;
                    setControlStates();
                    return;
                }
            }
            var result = garvotorMessageBox.ShowMessage("Es muss zunächst ein Projektname eingegeben werden.", "Anlagenbild erstellen",
                                                     new DialogResult[] { DialogResult.OK }, IconTypes.Error);
            return;
        }

        /// <summary>
        /// The graphics control is handed to DrawFunctions before EstablishDataConnection, whose
        /// first step is drawing.
        /// </summary>
        private void frmMainDevEx_Load(object sender, EventArgs e)
        {
            DrawFunctions._Instance.iniGrafic(graphicControl2DWindow);
            EstablishDataConnection();
        }

        /// <summary>
        /// Brings the view and panels in line with the model after a load: draws everything, zooms
        /// to fit, fills the object list and resets the mode to None. setControlStates comes last
        /// because it reads that mode.
        /// </summary>
        public void EstablishDataConnection()
        {
            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance._GI.ZoomAll();
            this.syncControls();
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.None;
            setControlStates();
        }

        private void barButtonItemVollbild_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clearing TGL removes a selection highlight before zooming to fit the whole drawing.
            DrawFunctions._Instance.TGL.Clear();
            DrawFunctions._Instance._GI.ZoomAll();
        }

        private void barButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The message is shown only when Save reports success; a failed save shows nothing
            // here.
            if (ProjectData.Instance.Save())
            {
                var result = garvotorMessageBox.ShowMessage("Projekt erfolgreich im Pfad " + ProjectData.Instance._Stempelfeld_FilePath + " gespeichert.", "Speichern erfolgreich",
                                                         new DialogResult[] { DialogResult.OK }, IconTypes.Error);
            }
        }

        private void barButtonItemSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            String pathString = "";
            // SaveAs returns the chosen path through the out parameter, and that path is the one
            // reported to the user.
            if (ProjectData.Instance.SaveAs(out pathString))
            {
                var result = garvotorMessageBox.ShowMessage("Projekt erfolgreich im Pfad " + pathString + " gespeichert.", "Speichern erfolgreich",
                         new DialogResult[] { DialogResult.OK }, IconTypes.Error);
            }
        }

        private void barButtonItemOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Same save-and-close step as in the new-project handler, but saving without an
                // explicit path.
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus != Konstruktionsmodus.None)
                {
                    if (DialogResult.Yes == garvotorMessageBox.ShowMessage("Wollen Sie die Änderungen im aktuellen Projekt speichern?", "Speichern des Projektes", new DialogResult[] { DialogResult.Yes, DialogResult.No }))
                    {
                        bool saveResult = ProjectData.Instance.Save();
                    }
                    ProjectData.Instance.Close(this);
                }
                // The view is rebuilt only when Load reports success. setControlStates runs in
                // both cases, so the panels match whatever project is now open.
                if (ProjectData.Instance.Load())
                {
                    EstablishDataConnection();
                }
                setControlStates();
            }
            catch (Exception ex)
            {
                // The mode is reset to None so that the next new or open command does not ask to
                // save a project that failed to load.
                stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.None;
                var result = garvotorMessageBox.ShowMessage("Das Projekt konnte nicht korrekt geladen werden. Bitte erneut versuchen: " + ex.Message, "Fehler beim Laden des Projektes",
                                                     new DialogResult[] { DialogResult.OK }, IconTypes.Error);
            }
        }

        /// <summary>
        /// Both fields must parse and both values must be at least 10. For example, width "120" and
        /// height "9" parses but fails the range check, while a field that does not parse goes to
        /// the message at the end. Double.TryParse without a culture argument uses the current
        /// culture, so the decimal separator follows the system settings.
        /// </summary>
        private void simpleButtonRahmen_Click(object sender, EventArgs e)
        {
            Double breite;
            Double höhe = 0;
            if (Double.TryParse(textEditRahmenBreite.Text, out breite))
            {
                if (Double.TryParse(textEditRahmenHöhe.Text, out höhe))
                {
                    if (breite < 10 || höhe < 10)
                    {
                        var result = garvotorMessageBox.ShowMessage("Die angegebene Breite bzw. Höhe des  Stempelfeldes ist ungültig. Eine gültige Breite bzw. Höhe " +
                            "muss größer gleich 10 sein.","Falsche Eingabe",new DialogResult[] {DialogResult.OK },IconTypes.Error);
                        return;
                    }
                    // The size is stored both on the frame and on the active construction mode, so
                    // both places hold the same width and height.
                    stempelfeld._Instance._Frame._Width = breite;
                    stempelfeld._Instance._Frame._Height = höhe;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._FrameHeight = höhe;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._FrameWidth = breite;
                    DrawFunctions._Instance.drawAll();
                    // Setting the mode to Inaktiv and showing the object group lets the user
                    // choose what to construct next. setControlStates is not called here, so the
                    // other groups keep their current visibility.
                    stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
                    layoutControlGroupObjekt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    return;
                }
            }
            var res = garvotorMessageBox.ShowMessage("Die angegebene Breite bzw. Höhe des  Stempelfeldes ist ungültig. Bitte eine gültige Breite und " +
                "Höhe eingeben.","Falsche Eingabe",new DialogResult[] {DialogResult.OK},IconTypes.Error);
        }

        /// <summary>
        /// Shared handler for the object buttons, tested in the order Linie, Text, and otherwise
        /// Bild. The variable checkbox is hidden first and shown again only for text.
        /// </summary>
        private void checkButtonObjekt_CheckedChanged(object sender, EventArgs e)
        {
            layoutControlItemVariable.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (checkButtonLinie.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Linie;
                layoutControlItemAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroupKonstruktionsart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // Sets the first spacer to the mean of both spacer widths. For example, widths 100
                // and 60 give 80.
                emptySpaceItem1.Width = (emptySpaceItem1.Width + emptySpaceItem2.Width) / 2;
            }
            else
            {
                if (checkButtonText.Checked)
                {
                    // Text and text variables share one button; the variable checkbox decides
                    // which object kind is stored.
                    stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = checkEditVariable.Checked ? Konstruktionsobjekt.Variable : Konstruktionsobjekt.Text;
                    layoutControlItemAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroupKonstruktionsart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemVariable.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    emptySpaceItem1.Width = (emptySpaceItem1.Width + emptySpaceItem2.Width) / 2;
                    // Text offers no parallel construction, so a checked Parallele button is moved
                    // to Relativ.
                    if(checkButtonParallele.Checked)
                    {
                        checkButtonRelativ.Checked = true;
                    }
                }
                else
                {
                    // The last case is Bild, which can only be placed absolutely: only the Absolut
                    // item remains, the kind group is hidden, and Absolut is checked if it was not
                    // already.
                    stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Bild;
                    layoutControlItemAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroupKonstruktionsart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    if(!checkButtonAbsolut.Checked)
                    {
                        checkButtonAbsolut.Checked = true;
                    }
                }
            }
        }

        private void layoutControlGroupObjekt_CustomButtonClick(object sender, BaseButtonEventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Sicher?");
        }

        /// <summary>
        /// Any change of the construction kind resets the mode to Inaktiv and, if a construction
        /// context is open, closes it and removes its dragging function before the new kind
        /// applies.
        /// </summary>
        private void checkButtonKonstruktionsart_CheckedChanged(object sender, EventArgs e)
        {
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
            if(stempelfeld._Instance._Context != null)
            {
                stempelfeld._Instance._Context.CloseContext();
                stempelfeld._Instance._Context.RemoveDraggingFunction();
                stempelfeld._Instance._Context.FireSpecialEvent();
            }
            // The buttons are tested in the order Absolut, Relativ, Parallele and the first
            // checked one wins. If none is checked, the kind and the groups stay as they were.
            if (checkButtonAbsolut.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.Absolut;
                layoutControlGroupAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroupRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else if(checkButtonRelativ.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.Relativ;
                layoutControlGroupAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroupParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else if(checkButtonParallele.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.Parallele;
                layoutControlGroupAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Keeps the object kind in step with the checkbox. Both kinds are later created through
        /// createText when Start is pressed.
        /// </summary>
        private void checkEditVariable_CheckedChanged(object sender, EventArgs e)
        {
            if(checkEditVariable.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Variable;
            }
            else
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Text;
            }
        }

        /// <summary>
        /// Does the same as simpleButtonRahmen_Click, triggered from the frame group's header
        /// button: it validates width and height against the minimum of 10, stores them on the
        /// frame and the mode, redraws, and opens the object group.
        /// </summary>
        private void layoutControlGroupRahmen_CustomButtonClick(object sender, BaseButtonEventArgs e)
        {
            Double breite;
            Double höhe = 0;
            if (Double.TryParse(textEditRahmenBreite.Text, out breite))
            {
                if (Double.TryParse(textEditRahmenHöhe.Text, out höhe))
                {
                    if (breite < 10 || höhe < 10)
                    {
                        var result = garvotorMessageBox.ShowMessage("Die angegebene Breite bzw. Höhe des  Stempelfeldes ist ungültig. Eine gültige Breite bzw. Höhe " +
                            "muss größer gleich 10 sein.", "Falsche Eingabe", new DialogResult[] { DialogResult.OK }, IconTypes.Error);
                        return;
                    }
                    stempelfeld._Instance._Frame._Width = breite;
                    stempelfeld._Instance._Frame._Height = höhe;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._FrameHeight = höhe;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._FrameWidth = breite;
                    DrawFunctions._Instance.drawAll();
                    stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
                    layoutControlGroupObjekt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    return;
                }
            }
            var res = garvotorMessageBox.ShowMessage("Die angegebene Breite bzw. Höhe des  Stempelfeldes ist ungültig. Bitte eine gültige Breite und " +
                "Höhe eingeben.", "Falsche Eingabe", new DialogResult[] { DialogResult.OK }, IconTypes.Error);
        }

        private void listBoxObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TGL is cleared first, so the previous highlight disappears even when the selection
            // becomes empty. The redraw at the end runs in every case.
            DrawFunctions._Instance.TGL.Clear();
            if (listBoxObjects.SelectedItem != null)
            {
                // The selected item is kept in actObject, and the casts below operate on that
                // field.
                this.actObject = listBoxObjects.SelectedItem;
                DrawFunctions._Instance.TGL.AddAdaptiveModesOff();
                DrawFunctions._Instance.TGL.AddColorDef(Color.DarkOrange, Color.Blue);
                // The highlight settings are added to TGL before the draw call, so the item drawn
                // next uses them.
                DrawFunctions._Instance.TGL.AddBorderFillModes(true, true);
                // An exact type comparison is used. The text branch casts text variables to
                // garvotorText, so that cast relies on garvotorTextVariable being assignable to
                // it.
                if(listBoxObjects.SelectedItem.GetType() == typeof(garvotorLine))
                {
                    garvotorLine l = (garvotorLine)actObject;
                    // A line is drawn with its own Thickness, so the highlight covers the full
                    // width of the line.
                    DrawFunctions._Instance.drawLine(DrawFunctions._Instance.TGL, l, true, l.Thickness, true);
                }
                else if(listBoxObjects.SelectedItem.GetType() == typeof(garvotorText) || listBoxObjects.SelectedItem.GetType() == typeof(garvotorTextVariable))
                {
                    DrawFunctions._Instance.drawText(DrawFunctions._Instance.TGL, (garvotorText)actObject, Color.DarkOrange);
                }
                else if(listBoxObjects.SelectedItem.GetType() == typeof(garvotorImage))
                {
                    DrawFunctions._Instance.drawImage(DrawFunctions._Instance.TGL, (garvotorImage)actObject, Color.DarkOrange);
                }

            }
            DrawFunctions._Instance._GI.RedrawTemp();
        }

        /// <summary>
        /// The mode is set to Aktiv before the create method runs, so that method sees an active
        /// construction. Text and Variable both use createText. Any other object kind, such as
        /// Rahmen, starts nothing but still triggers the final redraw.
        /// </summary>
        private void simpleButtonAbsolutStart_Click(object sender, EventArgs e)
        {
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Aktiv;
            switch(stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt)
            {
                case Konstruktionsobjekt.Linie:
                createLines();
                break;

                case Konstruktionsobjekt.Text:
                createText();
                break;

                case Konstruktionsobjekt.Variable:
                createText();
                break;

                case Konstruktionsobjekt.Bild:
                createImage();
                break;
            }
            DrawFunctions._Instance.drawAll();
        }
    }
}
