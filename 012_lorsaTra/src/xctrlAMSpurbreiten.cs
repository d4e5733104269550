/*
 * Runs a single shared WinForms panel that defines a track width on the axis selected in the axis
 * tree: name, side, an optional link to another track of the same axis, and a grid of station
 * items. Each item takes its width from a typed value, a side axis or a 3D line, chosen by three
 * mutually exclusive radio edits that also switch which layout items are visible. A caller sets
 * ControlModus and then calls enableControls, which loads a selected or fresh track into
 * currentTrackWidth. simpleButton1 validates and appends items; the toolbar apply button stores
 * the track, refreshes the tree and redraws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using valtenia.VectorGeometry;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static AchsManager.Data;
using AchsManager;
using GeometrieManager;

using fenreNo;

using zendaZa;
using ixderen;
using torvaRel;
using solsaBex;
using lorlaZa;
using gardeZo;
using caltaBex;
using garvotor_Imagemanagement;
namespace lorsaTra
{
    /// <summary>
    /// User-Control zum Anlegen und Bemaszen von Spurbreiten
    /// </summary>
    public partial class xctrlAMSpurbreiten : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Axis the track belongs to. setWorkObjects replaces it with the tree's selected axis, and
        /// every station computation projects onto it. The empty object created here is only a
        /// placeholder until that call.
        /// </summary>
        private AchsManager.Data.AxisObject currentAxisObject = new AchsManager.Data.AxisObject();

        /// <summary>
        /// True when the focused grid row is an axis or 3D-line item rather than a plain value
        /// item. gridView1_FocusedRowChanged sets it and gridView1_ValidateRow reads it to choose
        /// which text column it checks.
        /// </summary>
        private bool isCurrentRowAxisRow;
        /// <summary>
        /// Side axis chosen in lookUpEditSelectAxis. Its first and last stations, projected onto
        /// currentAxisObject, give the allowed station range in setStationBorders and pickStation.
        /// </summary>
        private AchsManager.Data.AxisObject currentSideAxisObject;
        /// <summary>
        /// 3D line chosen in comboBoxEdit3DLine, used like currentSideAxisObject for the station
        /// range. setLineComboBoxControls also uses it to reselect the line and its group.
        /// </summary>
        private torvaRel.CommonDataNamedLine currentSideLine;

        /// <summary>
        /// 0 edits the selected track and 1 creates a new one. Any other value loads the tree
        /// selection like edit mode, but without the type check (see enableControls).
        /// </summary>
        private int controlModus;
        /// <summary>
        /// Cleared by enableControls while it fills controls. While it is false,
        /// comboRelativ_SelectedIndexChanged ignores selection changes, and disableDrawTrack
        /// neither shows its message nor unchecks the draw item.
        /// </summary>
        private bool fireEvent = true;

        /// <summary>
        /// Track being edited or created. Its TrackWidthItemList is the grid's data source, so
        /// items added or deleted in the list appear after a grid refresh.
        /// </summary>
        AchsManager.Data.AxisTrackWidth currentTrackWidth = new AchsManager.Data.AxisTrackWidth();

        /// <summary>
        /// Values of ControlModus: edit the selected track, create a new one, or open it from the axis tree.
        /// </summary>
        public enum Spurmodus
        {
            /// <summary>
            /// The numeric values match what enableControls tests through ControlModus. The code
            /// itself compares the int field with the literals 0 and 1, not with these members.
            /// </summary>
            Bearbeiten = 0,
            Neu = 1,
            Verwalten = 2
        }

        /// <summary>
        /// Steuer-Flag für die Angabe ob, die Spurbreitenänderung
        /// in ein neues Steuerschema (0) oder in das selektierte (1) erfolgen soll.
        /// </summary>
        public int ControlModus
        {
            // Plain storage. The value only takes effect when enableControls or the apply button
            // next reads it, so set it before calling enableControls.
            get
            {
                return controlModus;
            }
            set
            {
                controlModus = value;
            }
        }

        /// <summary>
        /// Private, so instances come only from _Instance. setImages runs after InitializeComponent
        /// because it writes glyphs into the designer-created items.
        /// </summary>
        private xctrlAMSpurbreiten()
        {
            InitializeComponent();
            setImages();
        }

        /// <summary>
        /// Single instance created lazily and never reset here. State such as currentTrackWidth or
        /// the remembered side axis carries over from one opening of the panel to the next until it
        /// is overwritten.
        /// </summary>
        static xctrlAMSpurbreiten instance;

        /// <summary>
        /// Singletonklasse für diesen Control
        /// </summary>
        public static xctrlAMSpurbreiten _Instance
        {
            // Creates the control on first access and returns that same object on every later
            // access.
            get
            {
                if (instance == null)
                {
                    instance = new xctrlAMSpurbreiten();
                }
                return instance;
            }
        }

        /// <summary>
        /// Exposes the object held in currentTrackWidth. Assigning it does not rebind the grid;
        /// rebinding happens in Load and when the name text changes.
        /// </summary>
        public AchsManager.Data.AxisTrackWidth CurrentTrackWidth
        {
            get
            {
                return currentTrackWidth;
            }
            set
            {
                currentTrackWidth = value;
            }
        }

             
        /// <summary>
        /// setzt grundlegende Arbeitseigenschaften
        /// u.a den Namen der aktuellen Achse
        /// </summary>
        public void setWorkObjects()
        {
            // Every projection and cut-point calculation later in the class uses this axis, so it
            // must be read before station input is handled.
            currentAxisObject = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
            textEditTrackActualAxisName.Text = currentAxisObject.AidName;

            // The relative-track list depends on the axis just read, so it is rebuilt here.
            fillRelativTrackCtrls();
        }

        /// <summary>
        /// Rebuilds comboRelativ from scratch. Clearing first keeps repeated calls from piling up
        /// entries. The selection made at the end depends on the TrackRelativID of the track
        /// currently held.
        /// </summary>
        public void fillRelativTrackCtrls()
        {
            comboRelativ.Properties.Items.Clear();

            AxisTrackWidth trackWidth = new AxisTrackWidth();
            // Synthetic first entry meaning no relative track: Guid.Empty as ID, with the
            // localized text under key progStandardAll as name. comboRelativ_SelectedIndexChanged
            // recognizes this entry by comparing against that same text.
            trackWidth.TrackWidthName = Globals.getLangRes("progStandardAll");
            trackWidth.TrackWidthID = Guid.Empty;
            int id = comboRelativ.Properties.Items.Add(trackWidth);

            // All tracks of the current axis follow in list order, so the synthetic entry is
            // always at index 0.
            foreach (AxisTrackWidth atrack in currentAxisObject.axisTrackWidths)
            {
                int id1 = comboRelativ.Properties.Items.Add(atrack);
            }

            // A stored relative ID reselects that track by GUID; otherwise index 0 is selected.
            // Either assignment can reach comboRelativ_SelectedIndexChanged, which does nothing
            // while fireEvent is false.
            if (currentTrackWidth.TrackRelativID != Guid.Empty)
            {
                comboRelativ.SelectedItem = currentAxisObject.getAxisTrackWidthByGUID(currentTrackWidth.TrackRelativID);
            }
            else
            {
                comboRelativ.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Refills the source list that matches the active radio choice: the side-axis lookup for
        /// Station Achse, the line-group combo for Station 3D-Linie. Value mode has no list, so
        /// nothing happens in that case.
        /// </summary>
        private void setData()
        {
            if (checkEditStationAchse.Checked)
            {
                setLookUpEditcontrols();
            }
            else if (checkEditStation3DLinie.Checked)
            {
                setLineComboBoxControls();
            }
        }

        /// <summary>
        /// Rebuilds the side-axis lookup. Columns are cleared first so repeated calls do not stack
        /// duplicate columns.
        /// </summary>
        private void setLookUpEditcontrols()
        {
            lookUpEditSelectAxis.Properties.Columns.Clear();

            // Only axes with fewer than two entries in axisGradients are offered, e.g. 0 or 1.
            // simpleButtonStationAxisAxis_Click applies the same rule to axes picked in the
            // drawing.
            var ls = AchsManager.Data._Instance.listOfAxes.Where(myobject => myobject.axisGradients.Count < 2);
            lookUpEditSelectAxis.Properties.DataSource = ls.ToList();
            // No ValueMember is set, so EditValue is the whole AxisObject; that is why other
            // handlers cast EditValue to AxisObject. DisplayMember makes the edit show AidName,
            // which checkForValidInput and simpleButton1_Click read back through Text.
            int indx = lookUpEditSelectAxis.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LingroupGUID", 20, "LineGuid"));
            lookUpEditSelectAxis.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AidName", 100, "Selecting Axis"));
            lookUpEditSelectAxis.Properties.DisplayMember = "AidName";                     
        }

        /// <summary>
        /// Fills the line-group combo from the current master project's line source. While looping,
        /// it finds the group that contains currentSideLine so that group can be reselected
        /// afterwards.
        /// </summary>
        private void setLineComboBoxControls()
        {
            torvaRel.CommonDataLineGroupInternal tmpNamedLinegroup = null;
            // Cleared on each call so that refills do not accumulate duplicate groups.
            comboBoxEditLinegroup.Properties.Items.Clear();
            

            // MasterProject retrieval
            var projectWrapperInstance = projectManagermentInterface._Instance.CurrentMasterProject;
            // BigObject LineSource
            var lineSourceInternal = projectWrapperInstance.LineSource;
            // List of LineGroupInternals
            var tmpNLG = lineSourceInternal.LineGroupList;

            foreach (torvaRel.CommonDataLineGroupInternal tmpLGI in tmpNLG)
            {
                // Every group is added, whether or not a side line is remembered.
                int lgNr = comboBoxEditLinegroup.Properties.Items.Add(tmpLGI);

                if (currentSideLine != null)
                {
                    if (tmpLGI.ContainsLine(currentSideLine))
                    {
                        tmpNamedLinegroup = tmpLGI;
                    }
                }
            }

            // Selection priority: first the group holding the remembered side line, then the
            // project's current line group, then the first group in the list.
            if (currentSideLine != null)
            {
                comboBoxEditLinegroup.SelectedItem = tmpNamedLinegroup;
                // Must come after the group assignment. The group's change handler clears the line
                // list and selects its first line, which this assignment then overrides with the
                // remembered line.
                comboBoxEdit3DLine.SelectedItem = currentSideLine;
            }
            else if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup != null)
            {
                comboBoxEditLinegroup.SelectedItem = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
            }
            else if (comboBoxEditLinegroup.Properties.Items.Count > 0)
            {
                comboBoxEditLinegroup.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Controls werden je nach
        /// Bearbeitung (neu oder bearbeiten)
        /// aktiviert bzw. deaktiviert
        /// Daten werden in den jeweiligen
        /// Controls dargestellt
        /// </summary>
        public void enableControls()
        {
            // fireEvent stays off for the whole method, so the programmatic changes below do not
            // run the relative-track and draw-toggle logic. It is switched back on at the end.
            fireEvent = false;
            // Source lists are filled before the track is loaded, so they reflect whichever
            // station mode is currently checked.
            setData();

            // Aufruf zum bearbeiten von Trace (ControlModus=0)
            if (controlModus == 0)
            {
                // ist die AchstraceW selektierte Klasse
                if (xctrlEasyAMAchsen._Instance.SelectedObject.GetType() == typeof(AchsManager.Data.AxisTrackWidth))
                {
                    // Edit mode loads the selection only if it really is an AxisTrackWidth; for
                    // any other object it closes the dock panel instead of attempting the cast in
                    // setMainCtrls.
                    setMainCtrls();
                }
                else
                {
                    MainForm._Instance.clearControlsDockPanel(false);
                }
            }
            // Aufruf zum Anlegen von Trace (ControlModus=1)
            else if (controlModus == 1)
            {
                // Create mode starts from a fresh track object, which drops whatever track the
                // singleton held before.
                currentTrackWidth = new AchsManager.Data.AxisTrackWidth();

                // In diesem Modus ist die Spur in jedem Fall unsichtbar
                // damit die Grafikanzeigen nicht die Generierung stören
                currentTrackWidth.IsVisible = false;

                textEditTrackWidthName.Enabled = true;
                checkEditLinks.Enabled = true;
                // A new track always starts on the left side; the Links handler unchecks Rechts.
                checkEditLinks.Checked = true;
                checkEditRechts.Enabled = true;
                // The name starts empty, and the apply button refuses to save until a name is
                // entered.
                textEditTrackWidthName.Text = "";
            }
            else
            {
                // Any mode value other than 0 and 1 loads the tree selection directly, without the
                // type check used in edit mode.
                setMainCtrls();
            }
            // Farbe der Spurbreitensichtbarkeit setzen

            barEditItemSpurbreiteFarbe.EditValue = currentTrackWidth.TrackWidthColor;
            // The toolbar colour and draw toggle mirror the loaded track. A new track is
            // invisible, so drawing starts unchecked.
            barCheckItemSpurbreiteZeichnen.Checked = currentTrackWidth.IsVisible;

            fireEvent = true;

        }

        /// <summary>
        /// Casts the tree's selected object to a track and copies its name and side into the
        /// controls. Any side value other than the exact string Left checks Rechts.
        /// fillRelativTrackCtrls runs last because it reads the TrackRelativID of the track just
        /// loaded.
        /// </summary>
        private void setMainCtrls()
        {
            currentTrackWidth = (AchsManager.Data.AxisTrackWidth)xctrlEasyAMAchsen._Instance.SelectedObject;
            textEditTrackWidthName.Text = currentTrackWidth.TrackWidthName;
            if (currentTrackWidth.TrackWidthSide == "Left")
            {
                checkEditLinks.Checked = true;
            }
            else
            {
                checkEditRechts.Checked = true;
            }

            fillRelativTrackCtrls();
        }


        /// <summary>
        /// Sets an error on every failing control and returns false if any error exists, so callers
        /// can rely on the per-control messages. Value mode needs a numeric start station and a
        /// numeric width. Axis and 3D-line modes need numeric start and end stations, each yielding
        /// a cut point on the chosen side axis or line, with start not above end, and a chosen axis
        /// or line.
        /// </summary>
        private bool checkForValidInput()
        {
            double val = 0;

            // Errors from earlier runs are dropped here, so HasErrors at the end reflects only
            // this run.
            dxErrorProviderSpurbreiten.ClearErrors();

            if (checkEditStationWert.Checked)
            {
                // Empty and non-numeric text are reported with separate messages. Double.TryParse
                // uses the current culture's number format.
                if (textEditVonStation.Text.Trim() == "")
                {
                    dxErrorProviderSpurbreiten.SetError(textEditVonStation, "Please enter a StartStationvalue");
                }
                else if (!Double.TryParse(textEditVonStation.Text.Trim(), out val))
                {
                    dxErrorProviderSpurbreiten.SetError(textEditVonStation, "StartStationvalue is in invalid format!");
                }
                if (textEditTrackWidthValue.Text.Trim() == "")
                {
                    dxErrorProviderSpurbreiten.SetError(textEditTrackWidthValue, "Please enter a TrackWidthvalue");
                }
                else if (!Double.TryParse(textEditTrackWidthValue.Text.Trim(), out val))
                {
                    dxErrorProviderSpurbreiten.SetError(textEditTrackWidthValue, "TrackWidthvalue is in invalid format!");
                }
            }
            else  // Station ueber Achse oder 3DLinie
            {
                if (textEditVonStation.Text.Trim() == "")
                {
                    dxErrorProviderSpurbreiten.SetError(textEditVonStation, "Please enter a start station");
                }
                else if (!Double.TryParse(textEditVonStation.Text.Trim(), out val))
                {
                    dxErrorProviderSpurbreiten.SetError(textEditVonStation, "Start station in invalid format!");
                }
                // Ist vonStation innerhalb von Achse oder 3DLinie
                else if (checkEditStationAchse.Checked)
                {
                    GeoPoint tmpPnt = new GeoPoint();
                    // A station counts as inside the side axis when calculateSideAxisCutPoints
                    // returns a cut object for it. The point written through tmpPnt is discarded.
                    // Double.Parse cannot fail here because TryParse on the same text succeeded in
                    // the branch above.
                    AchsManager.SideAxisCutObject tmpSideLink = AchsManager.Fachkonzept._Instance.calculateSideAxisCutPoints(currentAxisObject, (AxisObject)lookUpEditSelectAxis.EditValue, Double.Parse(textEditVonStation.Text.Trim()), 100.0, ref tmpPnt);
                    if (tmpSideLink == null)
                    {
                        dxErrorProviderSpurbreiten.SetError(textEditVonStation, "Die Station billigt nicht in den Achsenbereich!");
                    }
                }
                else if (checkEditStation3DLinie.Checked)
                {
                    GeoPoint tmpPnt = new GeoPoint();
                    // Same test against the chosen 3D line through calculateSideLineCutPoints. A
                    // null result marks the start station as lying outside the line.
                    AchsManager.SideAxisCutObject tmpSideLink = AchsManager.Fachkonzept._Instance.calculateSideLineCutPoints(currentAxisObject, (CommonDataNamedLine)comboBoxEdit3DLine.EditValue, Double.Parse(textEditVonStation.Text.Trim()), 100.0, ref tmpPnt);
                    if (tmpSideLink == null)
                    {
                        dxErrorProviderSpurbreiten.SetError(textEditVonStation, "Die Station billigt nicht in den 3D-Linienbereich!");
                    }
                }
                // Die Want-Station muss vorhanden sein. Jedenfalls bei grafischer und numerischer Angabe. Bei Fokus-Maus-Locate wird sowieso der Endpunkt geprueft
                if (textEditBisStation.Text.Trim() == "")
                {
                    dxErrorProviderSpurbreiten.SetError(textEditBisStation, "Please enter an end station");
                }
                else if (!Double.TryParse(textEditBisStation.Text.Trim(), out val))
                {
                    dxErrorProviderSpurbreiten.SetError(textEditBisStation, "End station in invalid format!");
                }
                // Ist bisStation innerhalb von Achse oder 3DLinie
                else if (checkEditStationAchse.Checked)
                {
                    GeoPoint tmpPnt = new GeoPoint();
                    AchsManager.SideAxisCutObject tmpSideLink = AchsManager.Fachkonzept._Instance.calculateSideAxisCutPoints(currentAxisObject, (AxisObject)lookUpEditSelectAxis.EditValue, Double.Parse(textEditBisStation.Text.Trim()), 100.0, ref tmpPnt);
                    if (tmpSideLink == null)
                    {
                        dxErrorProviderSpurbreiten.SetError(textEditBisStation, "Die Station billigt nicht in den Achsenbereich!");
                    }
                }
                else if (checkEditStation3DLinie.Checked)
                {
                    GeoPoint tmpPnt = new GeoPoint();
                    AchsManager.SideAxisCutObject tmpSideLink = AchsManager.Fachkonzept._Instance.calculateSideLineCutPoints(currentAxisObject, (CommonDataNamedLine)comboBoxEdit3DLine.EditValue, Double.Parse(textEditBisStation.Text.Trim()), 100.0, ref tmpPnt);
                    if (tmpSideLink == null)
                    {
                        dxErrorProviderSpurbreiten.SetError(textEditBisStation, "Die Station billigt nicht in den 3D-Linienbereich!");
                    }
                }
                // The order check runs only when no error exists yet, so both texts are known to
                // parse. Equal stations pass: 50 to 50 is accepted, 60 to 50 puts the error on the
                // end station.
                if (!dxErrorProviderSpurbreiten.HasErrors)
                {
                    if (Double.Parse(textEditVonStation.Text.Trim()) > Double.Parse(textEditBisStation.Text.Trim()))
                    {
                        dxErrorProviderSpurbreiten.SetError(textEditBisStation, "Bis-Station muss zumindest gleich groß oder größer sein als Von-Station!");
                    }
                }

                // The side axis or line choice is checked last, by display text; an empty text
                // means nothing was chosen.
                if (checkEditStationAchse.Checked)
                {
                    if (lookUpEditSelectAxis.Text.Trim() == "")
                    {
                        dxErrorProviderSpurbreiten.SetError(lookUpEditSelectAxis, "Bitte eine Achse auswählen!");
                    }
                }
                else if (checkEditStation3DLinie.Checked)
                {
                    if (comboBoxEdit3DLine.Text.Trim() == "")
                    {
                        dxErrorProviderSpurbreiten.SetError(comboBoxEdit3DLine, "Bitte eine 3D-Linie auswählen!");
                    }
                }

            }

            if (dxErrorProviderSpurbreiten.HasErrors)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// stellt die Steuerelemente der Ribbon bar mit Bildern dar
        /// </summary>
        public void setImages()
        {
            // Glyphs are fetched by name at 24 by 24 pixels. Both station pick buttons receive the
            // same image.
            barButtonItemSpurbreiteUebernehmen.Glyph = Management._Instance.GetImage("Uebernehmen", true, 24, 24);
            barCheckItemSpurbreiteZeichnen.Glyph = Management._Instance.GetImage("Sybol_Besitzt_einen", true, 24, 24);
            simpleButtonStationAxisStartstation.ImageOptions.Image = Management._Instance.GetImage("button_cancel_24x24", true, 24, 24);
            simpleButtonStationAxisEndstation.ImageOptions.Image = Management._Instance.GetImage("button_cancel_24x24", true, 24, 24);
            simpleButtonStationAxisAxis.ImageOptions.Image = Management._Instance.GetImage("Star_Blue_Picture_24x24", true, 24, 24);

        }

        /// <summary>
        /// Writes the panel into the model: it requires a name, copies name, side, colour and
        /// visibility into currentTrackWidth, and in create mode checks the name against every
        /// track on every axis before adding the track to the current axis. On success it refreshes
        /// the tree, redraws the axis's tracks and closes the panel.
        /// </summary>
        private void BarButtonItemSpurbreiteUebernehmen_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (textEditTrackWidthName.Text != "")
            {
                // A track linked to another track is not saved from here. The message is shown and
                // the panel closed before any name, side or colour is copied.
                if (currentTrackWidth.TrackRelativID != Guid.Empty)
                {
                    showMessg();
                    MainForm._Instance.clearControlsDockPanel(false);

                    return;
                }

                // The progress bar covers the save, and every return after this point stops it
                // first.
                baseModuleInterface._Instance.graphicConnection.StartProgressBar(Globals.getLangRes("ProgressBarWorkingStateText"), null, null, null);
                // The trimmed name is written into the track before the uniqueness checks below
                // run.
                currentTrackWidth.TrackWidthName = textEditTrackWidthName.Text.Trim();
                if (checkEditLinks.Checked)
                {
                    currentTrackWidth.TrackWidthSide = "Left";
                }
                else
                {
                    currentTrackWidth.TrackWidthSide = "Right";
                }

                // Setzen der Glyph Eigenschaften
                if (barEditItemSpurbreiteFarbe.EditValue is System.Drawing.Color)
                {
                    // The colour is taken only when the edit actually holds a Color; otherwise the
                    // track keeps its previous colour.
                    currentTrackWidth.TrackWidthColor = (Color)barEditItemSpurbreiteFarbe.EditValue;
                }
                // The draw flag is copied as is. For linked tracks, enableChecks and
                // barCheckItemSpurbreiteZeichnen_CheckedChanged have already kept it unchecked.
                currentTrackWidth.IsVisible = barCheckItemSpurbreiteZeichnen.Checked;

                // soll eine neue Spur angelegt werden
                if (ControlModus == 1)
                {
                    // Names must be unique across all axes, compared after trimming both sides: an
                    // existing "Spur 1 " clashes with a typed " Spur 1". The first clash stops the
                    // progress bar and shows a message naming the axis that owns it.
                    foreach (AxisObject axisObject in AchsManager.Data._Instance.listOfAxes)
                    {
                        foreach (AxisTrackWidth trackWidth in axisObject.axisTrackWidths)
                        {
                            if (trackWidth.TrackWidthName.ToString().Trim() == this.textEditTrackWidthName.Text.Trim())
                            {
                                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                                DialogResult dl = System.Windows.Forms.MessageBox.Show(Globals.getLangRes("errAxtraceWlName_1") + " " + axisObject.AidName + " " + Globals.getLangRes("errAxtraceWlName_2"), Globals.getLangRes("inoTraceWidthArgs"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }

                    string strErr = "";
                    // addAxisTrackWidth reports failure through its return value. The text in
                    // strErr is not shown, and the panel stays open.
                    if (currentAxisObject.addAxisTrackWidth(currentTrackWidth, out strErr) == false)
                    {
                        baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                        return;
                    }
                }
                else
                {

                    // wird der Name einer Spur geaendert, muss geprüft werden
                    // ob der Name unter allen vorhandenene Spuren unique ist
                    if (currentTrackWidth.TrackWidthName.Trim() != this.textEditTrackWidthName.Text.Trim())  // hat der name geaendert
                    {
                        foreach (AxisObject axisObject in AchsManager.Data._Instance.listOfAxes)
                        {
                            foreach (AxisTrackWidth trackWidth in axisObject.axisTrackWidths)
                            {
                                if (trackWidth.TrackWidthName.ToString().Trim() == this.textEditTrackWidthName.Text.Trim())
                                {
                                    baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                                    DialogResult dl = System.Windows.Forms.MessageBox.Show(Globals.getLangRes("errAxtraceWlName_1") + " " + axisObject.AidName + " " + Globals.getLangRes("errAxtraceWlName_2"), Globals.getLangRes("inoTraceWidthArgs"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                            }
                        }
                    }

                }

                // The tree refresh and redraw happen only after a successful add, or in edit mode.
                xctrlEasyAMAchsen._Instance.refreshTreeView(currentTrackWidth, true);
                // Zeichnen der Trace in die als temp deklarierte Ebene
                AchsManager.Graphics._Instance.drawAxisTrackWidthsToLayer(currentAxisObject);

                dxErrorProviderSpurbreiten.ClearErrors();
                MainForm._Instance.clearControlsDockPanel(false);
                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            }
            else
            {
                // Only a completely empty text is rejected; the panel stays open with an error on
                // the name field.
                dxErrorProviderSpurbreiten.SetError(textEditTrackWidthName, Globals.getLangRes("errAxtraceWlNoName"));
            }
        }

        /// <summary>
        /// Allows editing only of the column that belongs to the row's kind: value rows cannot edit
        /// parentStrValueColumn, and axis and 3D-line rows cannot edit strValueColumn.
        /// gridView1_RowCellStyle greys out the same cells.
        /// </summary>
        private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
            // MyItemType is read from the hidden column of the focused row. The column stays
            // readable by field name even though initializeGridValues hides it.
            AxisTrackWidthItem.ItemType tmpItemType = (AxisTrackWidthItem.ItemType)gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, "MyItemType");
            if (tmpItemType == AxisTrackWidthItem.ItemType.isValue)
            {
                if (gridView1.FocusedColumn.FieldName == "parentStrValueColumn")
                {
                    e.Cancel = true;
                }
            }
            else
            {
                if (gridView1.FocusedColumn.FieldName == "strValueColumn")
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// On Delete, removes the focused item from currentTrackWidth by the GUID in its hidden
        /// column, then refreshes the view. ValidateRow is detached during the removal and refresh
        /// so the handler does not run on the row being removed. Any exception is swallowed.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                try
                {
                    this.gridView1.ValidateRow -= new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
                    // wird die Zeile gelöscht, muss die TrackWidth informiert werden, damit die Liste sychronisiert ist
                    this.currentTrackWidth.deleteTrackWidthItem(System.Guid.Parse(this.gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "trackWidthItemGUID").ToString()));
                    this.gridView1.RefreshData();
                    this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
                }
                catch
                {

                }

            }
        }

        /// <summary>
        /// Rejects a row whose station cell is empty or does not parse as a number, e.g. "abc", and
        /// marks double_valueColumn. A second check chooses its text column through
        /// isCurrentRowAxisRow, also tests the row's MyItemType, and marks its error on a column of
        /// its own.
        /// </summary>
        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            Double value;

            GridView gv = sender as GridView;

            if (String.IsNullOrEmpty(gv.GetRowCellValue(e.RowHandle, gv.Columns["double_valueColumn"]).ToString()) ||
                !Double.TryParse(gv.GetRowCellValue(e.RowHandle, gv.Columns["double_valueColumn"]).ToString(), out value))
            {
                e.Valid = false;
                gv.SetColumnError(gv.Columns["double_valueColumn"], "Falsches Format");

            }
            if (isCurrentRowAxisRow == false)
            {
                if (String.IsNullOrEmpty(gv.GetRowCellValue(e.RowHandle, gv.Columns["strValueColumn"]).ToString()) ||
                (AxisTrackWidthItem.ItemType)gv.GetRowCellValue(e.RowHandle, "MyItemType") == AxisTrackWidthItem.ItemType.isAxis ||
                (AxisTrackWidthItem.ItemType)gv.GetRowCellValue(e.RowHandle, "MyItemType") == AxisTrackWidthItem.ItemType.is3DLine)
                {
                    e.Valid = false;
                    gv.SetColumnError(gv.Columns["isLinearItemColumn"], "TrackWidthvalue is in invalid format!");
                }
            }
            else
            {
                if (String.IsNullOrEmpty(gv.GetRowCellValue(e.RowHandle, gv.Columns["parentStrValueColumn"]).ToString()) ||
                (AxisTrackWidthItem.ItemType)gv.GetRowCellValue(e.RowHandle, "MyItemType") == AxisTrackWidthItem.ItemType.isAxis ||
                (AxisTrackWidthItem.ItemType)gv.GetRowCellValue(e.RowHandle, "MyItemType") == AxisTrackWidthItem.ItemType.is3DLine)
                {
                    e.Valid = false;
                    gv.SetColumnError(gv.Columns["parentStrValueColumn"], "Falsches Format");
                }
            }

        }

        /// <summary>
        /// Caches the kind of the newly focused row for gridView1_ValidateRow: false for value
        /// rows, true for the other kinds. A handle of -1, or a row that is not an
        /// AxisTrackWidthItem, leaves the flag unchanged.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle != -1 && this.gridView1.GetRow(e.FocusedRowHandle) is AxisTrackWidthItem)
            {
                AxisTrackWidthItem.ItemType tmpItemType = (AxisTrackWidthItem.ItemType)gridView1.GetRowCellValue(e.FocusedRowHandle, "MyItemType");
                if (tmpItemType == AxisTrackWidthItem.ItemType.isValue)
                {
                    isCurrentRowAxisRow = false;

                }
                else
                {
                    isCurrentRowAxisRow = true;
                }
            }
        }

        /// <summary>
        /// Writes the edited station back into the list item at the index equal to the row handle.
        /// This works only while grid order equals list order, which Load secures by disabling
        /// column sorting and simpleButton1_Click by sorting the list before each refresh.
        /// </summary>
        private void gridView1_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // Parses the station text that ValidateRow has already accepted as a number.
            this.currentTrackWidth.TrackWidthItemList[e.RowHandle].StartStation = System.Double.Parse(this.gridView1.GetRowCellValue(e.RowHandle, "double_valueColumn").ToString());
        }

        /// <summary>
        /// The placeholder text NULL in the parent column is displayed as an empty cell; all other
        /// columns and values are shown unchanged.
        /// </summary>
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "parentStrValueColumn")
            {
                if (e.Value.ToString() == ("NULL"))
                {
                    e.DisplayText = "";
                }
            }
        }

        /// <summary>
        /// Farbzuweisung der Achse und der Zwischenpunkte im Gridcontrol
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Greys the cell a row's kind cannot edit, matching gridView1_ShowingEditor:
            // parentStrValueColumn on value rows and strValueColumn on the others. The remaining
            // cells of value rows are painted white. Exceptions raised while reading MyItemType
            // are ignored, so painting continues.
            try
            {
                if ((AxisTrackWidthItem.ItemType)((GridView)sender).GetRowCellValue(e.RowHandle, "MyItemType") == AxisTrackWidthItem.ItemType.isValue)
                {
                    if (e.Column.FieldName == "parentStrValueColumn")
                    {
                        e.Appearance.BackColor = Color.LightGray;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.White;
                    }
                }
                else if (e.Column.FieldName == "strValueColumn")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Button "Spur? anfügen",
        /// Die selektierte Achse wird die neue Spur hinzugefügt
        /// die Liste der Spurzwischenpunkte wird aktualisiert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Nothing is added when validation fails; the error icons set by checkForValidInput
            // stay visible.
            if (!checkForValidInput())
            {
                return;
            }
            AxisTrackWidthItem tmpItem = new AxisTrackWidthItem();
            // Axis items store the axis display name as Value. 3D-line items store the line name
            // as Value and its group name as ParentValue. Value items store the typed width text
            // and only a start station.
            if (checkEditStationAchse.Checked)
            {
                tmpItem.StartStation = double.Parse(textEditVonStation.Text.Trim());
                tmpItem.EndStation = double.Parse(textEditBisStation.Text.Trim());
                tmpItem.Value = lookUpEditSelectAxis.Text;
                tmpItem.IsLinearItem = checkEditLinear.Checked;
                tmpItem.MyItemType = AxisTrackWidthItem.ItemType.isAxis;

            }
            else if (checkEditStation3DLinie.Checked)
            {
                tmpItem.StartStation = double.Parse(textEditVonStation.Text.Trim());
                tmpItem.EndStation = double.Parse(textEditBisStation.Text.Trim());
                tmpItem.ParentValue = ((CommonDataLineGroupInternal)comboBoxEditLinegroup.EditValue).Name;
                tmpItem.Value = ((CommonDataNamedLine)comboBoxEdit3DLine.EditValue).Name;
                tmpItem.IsLinearItem = checkEditLinear.Checked;
                tmpItem.MyItemType = AxisTrackWidthItem.ItemType.is3DLine;
            }
            else
            {
                tmpItem.StartStation = double.Parse(textEditVonStation.Text.Trim());
                tmpItem.Value = textEditTrackWidthValue.Text.Trim();
                tmpItem.IsLinearItem = checkEditLinear.Checked;
                tmpItem.MyItemType = AxisTrackWidthItem.ItemType.isValue;
            }

            // A refused item only marks the start station with an error. The code below still runs
            // and resets the inputs.
            if (currentTrackWidth.addTrackWidthItem(tmpItem) == false)
            {
                dxErrorProviderSpurbreiten.SetError(textEditVonStation, Globals.getLangRes("errAxtraceWlStationExists"));
            }

            // Refills the axis or line-group list. In line mode this reselects a group, which
            // resets the 3D-line combo and its station defaults.
            setData();
            // ohne das Abmelden dieser 3 Events kommt es zum Absturz
            textEditVonStation.EditValueChanged -= new System.EventHandler(textEditVonStation_EditValueChanged);
            textEditTrackWidthValue.EditValueChanged -= new System.EventHandler(textEditTrackWidthValue_EditValueChanged);
            textEditBisStation.EditValueChanged -= new System.EventHandler(textEditBisStation_EditValueChanged);

            // The three EditValueChanged handlers are detached from here until the refresh, so the
            // text changes below do not re-run checkForValidInput.
            if (checkEditStationWert.Checked)
            {
                // Value mode keeps the width just entered and clears the start station, so a
                // series of widths can be entered by typing only the new stations.
                textEditTrackWidthValue.Text = tmpItem.Value.ToString();
                // benutzer muss explizit neuen Station wert eingeben
                textEditVonStation.ResetText();
            }
            else
            {
                // von Station wird auf Endstation des letzten Intervalls gesetzt
                textEditVonStation.Text = (tmpItem.EndStation + 0.001).ToString();
                // Example for the line above: an item ending at 120.5 leaves 120.501 as the next
                // start, 0.001 above it. The width field, unused in these modes, is cleared.
                textEditTrackWidthValue.ResetText();
            }
            // Beide Optionen
            textEditBisStation.ResetText();
            // The list is sorted before the refresh, so grid rows keep matching the list indices
            // that gridView1_RowUpdated writes to.
            this.currentTrackWidth.TrackWidthItemList.Sort(AchsManager.Data.AxisTrackWidthItem.CompareByTrackWidthItemValue);

            gridControl1.RefreshDataSource();

            // Handlers are reattached only after all programmatic text changes are done.
            textEditVonStation.EditValueChanged += new System.EventHandler(textEditVonStation_EditValueChanged);
            textEditTrackWidthValue.EditValueChanged += new System.EventHandler(textEditTrackWidthValue_EditValueChanged);
            textEditBisStation.EditValueChanged += new System.EventHandler(textEditBisStation_EditValueChanged);

            // Focus returns to the first input of the active mode, ready for the next item;
            // simpleButton1_KeyDown does the same on Enter.
            if (checkEditStationAchse.Checked)
            {
                lookUpEditSelectAxis.Focus();
            }
            else if (checkEditStation3DLinie.Checked)
            {
                comboBoxEdit3DLine.Focus();
            }
            else textEditVonStation.Focus();
        }

        /// <summary>
        /// Lets the user pick the side axis or 3D line in the drawing instead of from the list. The
        /// interactive context is limited to the type matching the radio mode, and for lines
        /// CheckObjectSelection also filters candidates. The loop runs at most once because of the
        /// unconditional break, so only one selection is processed.
        /// </summary>
        private void simpleButtonStationAxisAxis_Click(object sender, EventArgs e)
        {

            // Interactive picking context from the axis module's graphic connection; it is closed
            // after the loop.
            graphicInteractiveContext quickPick = AchsManager.amModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

            // Will der Benutzer eine feste Station einer Achse angeben? oder will er ein feste Station einer 3D Linie angeben
            if (checkEditStationAchse.Checked)
            {
                quickPick.AddSelectionByType(typeof(AchsManager.Data.AxisObject));
            }
            else if (checkEditStation3DLinie.Checked)
            {
                quickPick.AddSelectionByType(typeof(torvaRel.CommonDataNamedLine));
                // Methodenaufruf bei klick in Zeichenfläche
                quickPick.SetSelectionDelegate(CheckObjectSelection);
            }
            // Prompt shown in the drawing during the pick, taken from key
            // easyTraceOrigSelectBaseGraphObj.
            quickPick.DisplayText(Globals.getLangRes("easyTraceOrigSelectBaseGraphObj"));

            while (quickPick.SelectObject() == InputKind.InputSelect)
            {
                try
                {
                    // ist Wert fuer Achse gewünscht?
                    if (checkEditStationAchse.Checked)
                    {
                        AchsManager.Data.AxisObject tmpAxisObject = (AchsManager.Data.AxisObject)quickPick.SelectedObject;
                        // Same gradient rule as setLookUpEditcontrols. An axis with two or more
                        // gradients is refused with a message and leaves the lookup unchanged.
                        if (tmpAxisObject.axisGradients.Count < 2)
                        {
                            lookUpEditSelectAxis.Text = tmpAxisObject.AidName;
                        }
                        else
                        {
                            DialogResult dl = System.Windows.Forms.MessageBox.Show(Globals.getLangRes("errAxtraceWlSelectc"));
                        }
                    }
                    // 3D Linie gewünscht?
                    else if (checkEditStation3DLinie.Checked)
                    {
                        // The picked line is matched by reference against every line in every
                        // project group. On a match, the group is selected before the line so that
                        // its change handler refills the line list first.
                        torvaRel.CommonDataNamedLine grafischSelected3DLine = (CommonDataNamedLine)quickPick.SelectedObject;

                        bool lineMachtInProjekt = false;

                        // Vergleich mit den Linien in Projekt 
                        foreach (torvaRel.CommonDataLineGroupInternal tmpInt in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
                        {
                            foreach (torvaRel.CommonDataNamedLine checkLine in tmpInt.LineList)
                            {
                                if (checkLine == grafischSelected3DLine)
                                {
                                    comboBoxEditLinegroup.SelectedItem = tmpInt;
                                    comboBoxEdit3DLine.SelectedItem = checkLine;
                                    lineMachtInProjekt = true;
                                    break;
                                }
                            }
                            if (lineMachtInProjekt)
                            {
                                break;
                            }
                        }
                        // Linie ist nicht in Projekt vorhanden, diese temporär sichtbar machen
                        if (!lineMachtInProjekt)
                        {
                            // A line not found in any project group is shown with no group
                            // selected and the literal group text External source, and is set
                            // directly as the 3D-line edit value.
                            comboBoxEditLinegroup.SelectedIndex = -1;
                            comboBoxEditLinegroup.Text = "External source";
                            comboBoxEdit3DLine.SelectedIndex = -1;
                            comboBoxEdit3DLine.EditValue = grafischSelected3DLine;
                        }
                    }
                }
                catch (Exception)
                {

                }
                break;
            }
            quickPick.CloseContext();
        }




        /// <summary>
        /// Checkt ob das gefundene Objekt selektiert werden darf
        /// Alle Elemente die nicht in den Projekteinstellungen vorhanden sind MUESSEN ausge?bt sein
        /// </summary>
        /// <param name="connectedObject"> 3D-Linie (CommonDataNamedLine)</param>
        /// <returns></returns>
        public bool CheckObjectSelection(object connectedObject)
        {
            // Selection filter handed to the interactive context. It accepts only
            // CommonDataNamedLine objects that are open (IsClosed is false) and contained in the
            // current project's line source. Anything else, including null, returns false.
            if (connectedObject is CommonDataNamedLine)
            {
                CommonDataNamedLine tmpLine = (CommonDataNamedLine)connectedObject;
                if (tmpLine.IsClosed() == false)
                {
                    if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.ContainsLine(tmpLine))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Start and end picks share pickStation; the flag selects the prompt and the text edit
        /// that receives the station.
        /// </summary>
        private void simpleButtonStationAxisStartstation_Click(object sender, EventArgs e)
        {
            pickStation(true);
        }

        private void simpleButtonStationAxisEndstation_Click(object sender, EventArgs e)
        {
            pickStation(false);
        }

        /// <summary>
        /// The station is always picked on the current axis. If a side axis or side line is
        /// remembered, its first and last points, projected onto the current axis, give a range,
        /// and a station outside that range is flagged. The station is written into the edit even
        /// when flagged.
        /// </summary>
        private void pickStation(bool pickStartStation)
        {
            string message = "Select start station for the trace";
            TextEdit tmpTextEdit = textEditVonStation;
            if (!pickStartStation)
            {
                message = "Select end station for the trace";
                tmpTextEdit = textEditBisStation;
            }
            GeoPoint firstPoint = null;
            GeoPoint secondPoint = null;
            GeoTool.SideDef useSite = default(GeoTool.SideDef);
            double firstStation = -999, secondStation = -999;
            // Returns the picked station on currentAxisObject; the side object only supplies the
            // range checked below.
            double selectedStation = AchsManager.Fachkonzept._Instance.SelectStationFree(currentAxisObject, message + " (press ESC for free input)");
            if (double.IsNaN(selectedStation))  // User hats abgebrochen wurde. NaN fuer non a Number
            {
                return;
            }

            // Von wo nach wo muss die Station ahngeschaut werden
            if (checkEditStationAchse.Checked)
            {
                if (currentSideAxisObject != null)
                {
                    // RightValue and HeightValue of the side axis's first and last stations form
                    // the two points projected onto the current axis.
                    firstPoint = new GeoPoint(currentSideAxisObject.InternalAxis.AxisStations[0].RightValue, currentSideAxisObject.InternalAxis.AxisStations[0].HeightValue);
                    bool success = currentAxisObject.InternalAxis.GetStationByPoint(firstPoint, out firstStation, out useSite);
                    secondPoint = new GeoPoint(currentSideAxisObject.InternalAxis.AxisStations[currentSideAxisObject.InternalAxis.AxisStations.Count - 1].RightValue, currentSideAxisObject.InternalAxis.AxisStations[currentSideAxisObject.InternalAxis.AxisStations.Count - 1].HeightValue);
                    success = currentAxisObject.InternalAxis.GetStationByPoint(secondPoint, out secondStation, out useSite);
                }
            }
            else if (checkEditStation3DLinie.Checked)
            {
                if (currentSideLine != null)
                {
                    firstPoint = new GeoPoint(currentSideLine.VertexList[0].X, currentSideLine.VertexList[0].Y);
                    bool success = currentAxisObject.InternalAxis.GetStationByPoint(firstPoint, out firstStation, out useSite);
                    secondPoint = new GeoPoint(currentSideLine.VertexList[currentSideLine.VertexList.Count - 1].X, currentSideLine.VertexList[currentSideLine.VertexList.Count - 1].Y);
                    success = currentAxisObject.InternalAxis.GetStationByPoint(secondPoint, out secondStation, out useSite);
                }
            }
            if ((currentSideAxisObject != null) || (currentSideLine != null))
            {
                // Example: with the side axis spanning stations 100 to 250 on the current axis, a
                // pick at 260 gets the error and a pick at 180 does not.
                if ((selectedStation < firstStation) || (selectedStation > secondStation))
                {
                    dxErrorProviderSpurbreiten.SetError(tmpTextEdit, Globals.getLangRes("errAxtraceWlSelectStation"));
                }
            }
            // Written as EditValue, so the n3 display format applies to the picked value.
            tmpTextEdit.EditValue = selectedStation;

        }

        /// <summary>
        /// Replaces the 3D-line list with the lines of the selected group and selects the first
        /// one. That selection fires comboBoxEdit3DLine_SelectedIndexChanged, which fills the
        /// station defaults. An empty or non-group selection leaves the list empty.
        /// </summary>
        private void comboBoxEditLinegroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxEdit3DLine.Properties.Items.Clear();
            ComboBoxEdit tmpCombo = (ComboBoxEdit)sender;
            if (tmpCombo.SelectedItem is torvaRel.CommonDataLineGroupInternal)
            {
                foreach (torvaRel.CommonDataNamedLine nLine in ((torvaRel.CommonDataLineGroupInternal)tmpCombo.SelectedItem).LineList)
                {
                    comboBoxEdit3DLine.Properties.Items.Add(nLine);
                }
            }
            if (comboBoxEdit3DLine.Properties.Items.Count > 0)
            {
                comboBoxEdit3DLine.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Nr. wird generiert und die ersten zwei Steuerelemente der von und bis Stationen
        /// werden aktiviert . sonst: alle Steuerelemente inaktiv.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEdit3DLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A chosen line becomes currentSideLine and enables both station edits and pick
            // buttons, which setStationBorders then prefills with the line's range. An empty
            // choice disables and clears them.
            if (comboBoxEdit3DLine.Text != "")
            {
                // EditValue holds the line object itself, because lines were added to the items as
                // objects.
                currentSideLine = (torvaRel.CommonDataNamedLine)comboBoxEdit3DLine.EditValue;
                textEditVonStation.Enabled = true;
                textEditVonStation.Text = "";
                textEditBisStation.Enabled = true;
                textEditBisStation.Text = "";
                simpleButtonStationAxisStartstation.Enabled = true;
                simpleButtonStationAxisEndstation.Enabled = true;
                setStationBorders();
            }
            else
            {
                textEditVonStation.Enabled = false;
                textEditVonStation.Text = "";
                textEditBisStation.Enabled = false;
                textEditBisStation.Text = "";
                simpleButtonStationAxisStartstation.Enabled = false;
                simpleButtonStationAxisEndstation.Enabled = false;
            }
        }

        /// <summary>
        /// Nr. wird generiert und die ersten zwei Steuerelemente der von und bis Stationen
        /// werden aktiviert . sonst: alle Steuerelemente inaktiv.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lookUpEditSelectAxis_EditValueChanged(object sender, EventArgs e)
        {
            // Same as the 3D-line handler, but for the side axis. EditValue is the AxisObject
            // itself and is stored before setStationBorders reads it.
            if (lookUpEditSelectAxis.Text != "")
            {
                currentSideAxisObject = (AchsManager.Data.AxisObject)lookUpEditSelectAxis.EditValue;
                textEditVonStation.Enabled = true;
                textEditVonStation.Text = "";
                textEditBisStation.Enabled = true;
                textEditBisStation.Text = "";
                simpleButtonStationAxisStartstation.Enabled = true;
                simpleButtonStationAxisEndstation.Enabled = true;
                setStationBorders();
            }
            else
            {
                textEditVonStation.Enabled = false;
                textEditVonStation.Text = "";
                textEditBisStation.Enabled = false;
                textEditBisStation.Text = "";
                simpleButtonStationAxisStartstation.Enabled = false;
                simpleButtonStationAxisEndstation.Enabled = false;
            }
        }

        /// <summary>
        /// Setzt die Grenzen fuer 
        /// </summary>
        private void setStationBorders()
        {
            // Projects the first and last point of the side axis or line onto the current axis and
            // writes those stations as default start and end. Nothing is written when the active
            // mode's side object is missing or has no points. With neither mode checked, both
            // zeros are written.
            double firstStation = 0;
            double secondStation = 0;

            if (checkEditStationAchse.Checked)  // dh. Bezug ist Achse
            {
                if ((currentSideAxisObject != null) && (currentSideAxisObject.AxisStations.Count > 0))
                {
                    bool success = currentAxisObject.InternalAxis.GetStationByPoint(new GeoPoint(currentSideAxisObject.InternalAxis.AxisStations[0].RightValue, currentSideAxisObject.InternalAxis.AxisStations[0].HeightValue), out firstStation, false);
                    success = currentAxisObject.InternalAxis.GetStationByPoint(new GeoPoint(currentSideAxisObject.InternalAxis.AxisStations.Last().RightValue, currentSideAxisObject.InternalAxis.AxisStations.Last().HeightValue), out secondStation, false);
                }
                else
                {
                    return;
                }
            }
            else if (checkEditStation3DLinie.Checked)
            {
                if ((currentSideLine != null) && (currentSideLine.VertexList.Count > 0))
                {
                    bool success = currentAxisObject.InternalAxis.GetStationByPoint(new GeoPoint(currentSideLine.VertexList[0]), out firstStation, false);
                    success = currentAxisObject.InternalAxis.GetStationByPoint(new GeoPoint(currentSideLine.VertexList.Last<torvaRel.CommonDataLineVertex>()), out secondStation, false);
                }
                else
                {
                    return;
                }
            }
            // Rounded to three decimals to match the n3 display format of both station edits, e.g.
            // 87.12349 becomes 87.123.
            textEditVonStation.Text = Math.Round(firstStation, 3).ToString();
            textEditBisStation.Text = Math.Round(secondStation, 3).ToString();
        }

        /// <summary>
        /// A UserControl raises Load when it is first shown, so for this singleton the grid is
        /// bound here on first display. Later rebinding happens in
        /// textEditTrackWidthName_EditValueChanged. Sorting the list first and disabling column
        /// sorting keep row handles equal to list indices.
        /// </summary>
        private void xctrlAMSpurbreiten_Load(object sender, EventArgs e)
        {
            setWorkObjects();
            currentTrackWidth.TrackWidthItemList.Sort(AchsManager.Data.AxisTrackWidthItem.CompareByTrackWidthItemValue);
            try
            {
                // Columns are cleared and the data source reset to null first, so PopulateColumns
                // builds a fresh column set from the list.
                gridView1.Columns.Clear();
                gridControl1.DataSource = null;
                gridControl1.DataSource = this.currentTrackWidth.TrackWidthItemList;
                gridControl1.ForceInitialize();  // Muss manuell gemacht werden: https://www.devexpress.com/Support/Center/Question/Details/T162123/after-setting-the-gridcontrol-s-datasource-at-runtime-automatic-data

                gridView1.PopulateColumns(this.currentTrackWidth.TrackWidthItemList);
                initializeGridValues();
            }
            finally
            {
                gridControl1.EndUpdate();
            }
            // With sorting off, row handle n always shows list item n, which gridView1_RowUpdated
            // depends on.
            foreach (GridColumn gc in gridView1.Columns)
            {
                gc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            }
        }

        /// <summary>
        /// Sortierung der Liste im GridControl1
        /// </summary>
        private void initializeGridValues()
        {
            // Hides the internal columns and sets localized captions. These field names must match
            // the item properties, because PopulateColumns generated the columns from them. Hidden
            // columns remain readable, which the Delete handler needs for the GUID.
            gridView1.Columns["MyItemType"].Visible = false;
            gridView1.Columns["curAxisIndex"].Visible = false;
            gridView1.Columns["trackWidthItemGUID"].Visible = false;
            gridView1.Columns["double_valueColumn"].Caption = Globals.getLangRes("confSurfaceStation_label");//"Station";
            gridView1.Columns["parentStrValueColumn"].Caption = Globals.getLangRes("progLinesWithoutArticle");//"Linien ohne Artikel";
            gridView1.Columns["strValueColumn"].Caption = Globals.getLangRes("progAxis");//"Achse";
            gridView1.Columns["isLinearItemColumn"].Caption = Globals.getLangRes("easyTraceConstant");//"Konstant";

        }


        /// <summary>
        /// Switches to value mode: unchecks the other two radios, empties their lists, clears
        /// station and width texts, and shows only the start station and width. When this radio is
        /// unchecked while both others are off, the else branch checks it again, so one of the
        /// three is always on. The others, unchecked here, see this one on and do not re-check
        /// themselves.
        /// </summary>
        private void checkEditStationWert_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditStationWert.Checked)
            {
                checkEditStationAchse.Checked = false;
                checkEditStation3DLinie.Checked = false;
                // Lists are emptied so that switching back later refills them from current data
                // through setData.
                comboBoxEditLinegroup.Properties.Items.Clear();
                lookUpEditSelectAxis.Properties.DataSource = null;
                textEditVonStation.ResetText();
                textEditBisStation.ResetText();
                textEditTrackWidthValue.ResetText();

                layoutControlItemLinegroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemStationAxisAxis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem3DLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemSelectAxis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemTrackWidthEndstation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemSelectEndstation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemTrackWidthValue.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemTrackWidthStartstation.Text = "StartStationvalue";
                simpleButtonStationAxisStartstation.ToolTip = Globals.getLangRes("easyTrace04");//"Station in der Zeichenfl?ten?hlen";
            }
            else
            {
                if (!checkEditStationAchse.Checked && !checkEditStation3DLinie.Checked)
                {
                    checkEditStationWert.Checked = true;
                }
            }
        }

        /// <summary>
        /// Switches to side-axis mode: unchecks the other radios, resets the texts, reloads the
        /// axis lookup, and shows the axis, pick and end-station controls while hiding the width.
        /// The else branch keeps one of the three radios checked, as in
        /// checkEditStationWert_CheckedChanged.
        /// </summary>
        private void checkEditStationAchse_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditStationAchse.Checked)
            {
                checkEditStationWert.Checked = false;
                checkEditStation3DLinie.Checked = false;
                comboBoxEditLinegroup.Properties.Items.Clear();
                // Text and popup are reset so no axis appears chosen.
                lookUpEditSelectAxis.ResetText();
                this.lookUpEditSelectAxis.ClosePopup();
                textEditVonStation.ResetText();
                textEditBisStation.ResetText();
                textEditTrackWidthValue.ResetText();
                setData();
                // Prefills start and end from a side axis remembered from an earlier choice, if
                // any; otherwise setStationBorders returns without writing.
                setStationBorders();

                layoutControlItemLinegroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItemStationAxisAxis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem3DLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemSelectAxis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemTrackWidthEndstation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemSelectEndstation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemTrackWidthValue.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                simpleButtonStationAxisAxis.ToolTip = Globals.getLangRes("easyTrace05aA");//"Achse in der Zeichenfl?ten?hlen";
                layoutControlItemTrackWidthStartstation.Text = Globals.getLangRes("progStartStation");
                simpleButtonStationAxisStartstation.ToolTip = Globals.getLangRes("easyTrace04");//"Station in der Zeichenfl?ten?hlen";
            }
            else
            {
                if (!checkEditStationWert.Checked && !checkEditStation3DLinie.Checked)
                {
                    checkEditStationAchse.Checked = true;
                }
            }
        }

        /// <summary>
        /// Switches to 3D-line mode in the same way: it reloads the line groups, which selects a
        /// group and its first line, then shows the group, line, pick and end-station controls.
        /// </summary>
        private void checkEditStation3DLinie_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditStation3DLinie.Checked)
            {
                checkEditStationWert.Checked = false;
                checkEditStationAchse.Checked = false;

                lookUpEditSelectAxis.Properties.DataSource = null;
                comboBoxEdit3DLine.ResetText();
                this.comboBoxEdit3DLine.ClosePopup();
                textEditVonStation.ResetText();
                textEditBisStation.ResetText();
                textEditTrackWidthValue.ResetText();
                setData();
                setStationBorders();

                layoutControlItemLinegroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemStationAxisAxis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem3DLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // The pick button is shown in this mode too; simpleButtonStationAxisAxis_Click
                // then picks a 3D line instead of an axis.
                layoutControlItemSelectAxis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemTrackWidthEndstation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemSelectEndstation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemTrackWidthValue.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                simpleButtonStationAxisAxis.ToolTip = Globals.getLangRes("easyTrace05aA");//"Achse in der Zeichenfl?ten?hlen";
                layoutControlItemTrackWidthStartstation.Text = Globals.getLangRes("progStartStation");
                simpleButtonStationAxisStartstation.ToolTip = Globals.getLangRes("easyTrace04");//"Station in der Zeichenfl?ten?hlen";
            }
            else
            {
                if (!checkEditStationWert.Checked && !checkEditStationAchse.Checked)
                {
                    checkEditStation3DLinie.Checked = true;
                }
            }
        }

        /// <summary>
        /// Re-validates only while this field shows an error, so the icon clears as soon as the
        /// input becomes valid. The return value has no further effect.
        /// </summary>
        private void textEditVonStation_EditValueChanged(object sender, EventArgs e)
        {
            if (dxErrorProviderSpurbreiten.GetError(textEditVonStation).Length > 0)
            {
                if (checkForValidInput())
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Same re-validation pattern as the start station, for the end station.
        /// </summary>
        private void textEditBisStation_EditValueChanged(object sender, EventArgs e)
        {
            if (dxErrorProviderSpurbreiten.GetError(textEditBisStation).Length > 0)
            {
                if (checkForValidInput())
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Same re-validation pattern, for the width value.
        /// </summary>
        private void textEditTrackWidthValue_EditValueChanged(object sender, EventArgs e)
        {
            if (dxErrorProviderSpurbreiten.GetError(textEditTrackWidthValue).Length > 0)
            {
                if (checkForValidInput())
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Keeps exactly one side checked, like the station-mode radios: checking Links unchecks
        /// Rechts, and unchecking Links while Rechts is off checks Links again.
        /// </summary>
        private void checkEditLinks_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditLinks.Checked)
            {
                checkEditRechts.Checked = false;
            }
            else
            {
                if (!checkEditRechts.Checked)
                {
                    checkEditLinks.Checked = true;
                }
            }
        }

        /// <summary>
        /// Mirror of checkEditLinks_CheckedChanged for the right side.
        /// </summary>
        private void checkEditRechts_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditRechts.Checked)
            {
                checkEditLinks.Checked = false;
            }
            else
            {
                if (!checkEditLinks.Checked)
                {
                    checkEditRechts.Checked = true;
                }
            }
        }

        /// <summary>
        /// Tab moves along the entry chain: line group to 3D line, then to start station, then to
        /// end station (or width in value mode), then to the add button.
        /// </summary>
        private void comboBoxEditLinegroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                comboBoxEdit3DLine.Focus();
            }
        }

        /// <summary>
        /// Tab from the axis lookup goes straight to the start station.
        /// </summary>
        private void lookUpEditSelectAxis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                textEditVonStation.Focus();
            }
        }

        /// <summary>
        /// Tab from the 3D-line combo goes straight to the start station.
        /// </summary>
        private void comboBoxEdit3DLine_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                textEditVonStation.Focus();
            }
        }

        /// <summary>
        /// Value mode has no end station, so Tab goes to the width instead.
        /// </summary>
        private void textEditVonStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (checkEditStationWert.Checked)
                {
                    textEditTrackWidthValue.Focus();
                }
                else
                {
                    textEditBisStation.Focus();
                }
            }
        }

        /// <summary>
        /// Tab from the end station jumps to the add button.
        /// </summary>
        private void textEditBisStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                simpleButton1.Focus();
            }
        }

        /// <summary>
        /// Tab from the width jumps to the add button.
        /// </summary>
        private void textEditTrackWidthValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                simpleButton1.Focus();
            }
        }

        /// <summary>
        /// Enter on the add button moves focus back to the first input of the active mode.
        /// </summary>
        private void simpleButton1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (checkEditStationAchse.Checked)
                {
                    lookUpEditSelectAxis.Focus();
                }
                else if (checkEditStation3DLinie.Checked)
                {
                    comboBoxEdit3DLine.Focus();
                }
                else
                {
                    textEditVonStation.Focus();
                }
            }
        }


        /// <summary>
        /// Any change of data source re-reads the data into the view.
        /// </summary>
        private void gridControl1_DataSourceChanged(object sender, EventArgs e)
        {
            gridView1.RefreshData();
        }

        /// <summary>
        /// Every edit of the name rebinds the grid to currentTrackWidth's item list. So when
        /// setMainCtrls sets the name, the loaded track's items appear; the width text is cleared
        /// as well.
        /// </summary>
        private void textEditTrackWidthName_EditValueChanged(object sender, EventArgs e)
        {
            gridControl1.DataSource = this.currentTrackWidth.TrackWidthItemList;
            gridView1.RefreshData();
            textEditTrackWidthValue.Text = "";
        }

        /// <summary>
        /// True when the given track is on the side currently checked, judged by the track's
        /// isLeft. Example: with Rechts checked, a left track returns false.
        /// </summary>
        private bool testSameSide(AxisTrackWidth tmpTrack)
        {
            if (checkEditLinks.Checked)
            {
                if (!tmpTrack.isLeft())
                {
                    return false;
                }
            }
            else // !rechts
            {
                if (tmpTrack.isLeft())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Links currentTrackWidth to the chosen track, and does nothing while fireEvent is false.
        /// The synthetic first entry, recognized by its localized name, clears the link and
        /// re-enables the mode radios and drawing. Another track must lie on the same side;
        /// otherwise a message is shown and the selection goes back to index 0, which re-enters
        /// this handler with the synthetic entry.
        /// </summary>
        private void comboRelativ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvent)
            {
                return;
            }

            AxisTrackWidth tmpTrackWidth = comboRelativ.SelectedItem as AxisTrackWidth;
            if (tmpTrackWidth != null)
            {
                if (tmpTrackWidth.TrackWidthName == Globals.getLangRes("progStandardAll"))
                {
                    currentTrackWidth.TrackRelativID = Guid.Empty;
                    this.enableChecks(true);
                }
                else
                {
                    // Linked tracks must share the side, e.g. a new left track cannot be relative
                    // to a right track.
                    if (!this.testSameSide(tmpTrackWidth))
                    {
                        garvotorMessageBox.ShowMessage(Globals.getLangRes("trackWidthSaveOnSameSide"), String.Empty);
                        comboRelativ.SelectedIndex = 0;
                        return;
                    }
                    // testID is called on the chosen track before its TrackWidthID is read and
                    // stored.
                    tmpTrackWidth.testID();
                    currentTrackWidth.TrackRelativID = tmpTrackWidth.TrackWidthID;
                    // Passes false whenever a non-empty ID was stored, which disables the mode
                    // radios and drawing for a linked track.
                    this.enableChecks(currentTrackWidth.TrackRelativID == Guid.Empty);
                }
            }
            else
            {
                // A selection that is not a track, including none, shows a message and falls back
                // to the first entry.
                DialogResult dr = garvotorMessageBox.ShowMessage(Globals.getLangRes("trackWidthSelectAxis"), String.Empty, new DialogResult[] { DialogResult.OK });
                comboRelativ.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Enables or disables the axis and 3D-line radios and the draw toggle together; the
        /// value-mode radio stays usable. Disabling while drawing is checked goes through
        /// disableDrawTrack, which unchecks only when fireEvent is set.
        /// </summary>
        private void enableChecks(bool isEnabled)
        {
            checkEditStation3DLinie.Enabled = isEnabled;
            checkEditStationAchse.Enabled = isEnabled;
            barCheckItemSpurbreiteZeichnen.Enabled = isEnabled;
            if (!barCheckItemSpurbreiteZeichnen.Enabled)
            {
                if (barCheckItemSpurbreiteZeichnen.Checked)
                {
                    this.disableDrawTrack();
                }
            }
        }

        /// <summary>
        /// Shows the localized text under key trackWidthNotChoosedSession, used both when drawing
        /// is refused and when a linked track is not saved.
        /// </summary>
        private void showMessg()
        {
            garvotorMessageBox.ShowMessage(Globals.getLangRes("trackWidthNotChoosedSession"));
        }


        /// <summary>
        /// Skipped while fireEvent is false, i.e. during enableControls, so loading a track never
        /// triggers the message.
        /// </summary>
        private void disableDrawTrack()
        {
            if (this.fireEvent)
            {
                this.showMessg();
                this.barCheckItemSpurbreiteZeichnen.Checked = false;
            }
        }
        /// <summary>
        /// Turning drawing on for a track linked to another track is undone through
        /// disableDrawTrack; unchecking, or any change on an unlinked track, is left alone. The
        /// uncheck inside disableDrawTrack re-enters this handler with Checked false, which does
        /// nothing.
        /// </summary>
        private void barCheckItemSpurbreiteZeichnen_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (currentTrackWidth.TrackRelativID != Guid.Empty)
            {
                if (barCheckItemSpurbreiteZeichnen.Checked)
                {
                    this.disableDrawTrack();
                }
            }
        }

    }
}
