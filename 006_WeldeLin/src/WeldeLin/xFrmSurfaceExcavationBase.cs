/*
 * A WinForms dialog for editing the pavement sections along one sewer object. Each section has a
 * start station, an end station, a cutback value and a chosen build-up. On Load the object's cut
 * list is copied into a working list, which is bound to the list box and the property grid, and
 * the type combo switches the working list between the cut and fill lists. New sections come from
 * buttonAdd, and grid edits are checked by testvalues, which tests range limits and calls
 * IsOverlapping. saveValues writes the working list back through CopyPavementToList, together with
 * isOld. A static registry lets ShowForm drop a second form for an object that is already open,
 * and virtual hooks let subclasses change the station range and station creation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.LookAndFeel;
using DevExpress.XtraVerticalGrid;

using fennoNor;
using gardeZo;
using solsaBex;
using torvaRel;
using talneRa;
using DevExpress.XtraVerticalGrid.Events;

namespace WeldeLin
{
    public class xFrmSurfaceExcavationBase : XtraForm
    {
        /// <summary>
        /// Registry of forms. The private constructor adds each instance, and HasInstance prunes
        /// the disposed ones before it counts matches.
        /// </summary>
        private static readonly List<xFrmSurfaceExcavationBase> _activeInstances = new List<xFrmSurfaceExcavationBase>();

        /// <summary>
        /// The sewer object being edited, set only by the public constructor. Load, saveValues and
        /// the pit-range properties dereference it.
        /// </summary>
        protected solsaBex.isl_interface_Sewer _currentObject;
        /// <summary>
        /// The selected section. The property grid shows it, and buttonDel, buttonCopyAll and grid
        /// validation act on it.
        /// </summary>
        protected garvotor_interface_oberbauten3D_sewerPavement currentSewerPavement;
        /// <summary>
        /// Working list, created in Load. Adds, deletes and grid edits change only this list until
        /// saveValues copies it to _currentObject.
        /// </summary>
        protected garvotor_interface_oberbauten3D_sewerPavementList currentSewerPavementList;
        /// <summary>
        /// Build-up picked in comboBoxPavement. buttonAdd refuses to create a section while this is
        /// null.
        /// </summary>
        protected garvotor_interface_oberbauten3D_oberbau currentPavement;
        protected bool isSaved;
        /// <summary>
        /// Set at the end of Load. Load sets comboBoxType.SelectedIndex before
        /// currentSewerPavementList exists, so the type-change handler must ignore that first
        /// event.
        /// </summary>
        protected bool isLoaded;
        /// <summary>
        /// Dirty flag. saveValues returns at once while it is false, and buttonCopyIntern refuses
        /// to run while it is true.
        /// </summary>
        protected bool somethingHasChanged;
        /// <summary>
        /// Prefix used in the window title, the info box and the out-of-range message.
        /// </summary>
        protected string objektTyp = "Trasse: ";

        public FileSystemWatcher _FileWatcher;

        /// <summary>
        /// True when the first entry of comboBoxType is selected. It chooses the cut list over the
        /// fill list and is passed on to CopyPavementToList and the copy form.
        /// </summary>
        protected bool isOld
        {
            get
            {
                if (comboBoxType.SelectedIndex == 0) return true;
                return false;
            }
        }

        /// <summary>
        /// Start of the valid station range. The base class uses 0, or null when no object is set,
        /// and callers dereference the result without a check.
        /// </summary>
        protected virtual CommonDataBaseStation startOfPit
        {
            get
            {
                if (_currentObject != null)
                    return new CommonDataBaseStation(0.0);
                else return null;
            }
        }

        /// <summary>
        /// End of the valid station range: the object's length, or null without an object. Example:
        /// a length of 50.0 gives an end station of 50.0.
        /// </summary>
        protected virtual CommonDataBaseStation endOfPit
        {
            get
            {
                if (_currentObject != null)
                    return new CommonDataBaseStation(_currentObject.GetLength());
                else return null;
            }
        }

        public solsaBex.isl_interface_Sewer CurrentObject
        {
            get { return _currentObject; }
        }

        /// <summary>
        /// Adds itself to _activeInstances before building the controls. It is reachable only
        /// through the public constructor.
        /// </summary>
        private xFrmSurfaceExcavationBase()
        {
            _activeInstances.Add(this);
            InitializeComponent();
            InitializeIcons();
        }

        /// <summary>
        /// Stores the object to edit. Loading is deferred to the Load event.
        /// </summary>
        public xFrmSurfaceExcavationBase(solsaBex.isl_interface_Sewer sewerObject)
            : this()
        {
            _currentObject = sewerObject;
        }
        // Methods
        protected void ShowForm(bool isModal)
        {
            // The constructor has already registered this form. A match count above one therefore
            // means another live form edits the same object, and this new form is disposed without
            // being shown.
            if (HasInstance(_currentObject))
            {
                Dispose();
                return;
            }
            if (isModal)
            {
                ShowDialog();
            }
            else
            {   // nicht modal
                Show();
            }
        }

        /// <summary>
        /// Removes disposed forms, then counts registered forms whose object Equals sewerObject.
        /// The caller is itself counted, hence the "&gt; 1". Example: one form for sewer A is
        /// already open, and a new one for A gives a count of 2, so the result is true.
        /// </summary>
        protected bool HasInstance(solsaBex.isl_interface_Sewer sewerObject)
        {
            _activeInstances.RemoveAll(i => i.IsDisposed);
            return _activeInstances.Where(i => i._currentObject.Equals(sewerObject)).Count() > 1;
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows a message and returns false.
        /// For a start or end out of range, a new section (isNew) only resets the text box, while
        /// an existing one has currentSewerPavement's station moved to the range limit. For an
        /// overlap, an existing section has the offending station snapped to the neighbour's
        /// boundary and is marked changed.
        /// </summary>
        protected bool testvalues(ref solsaBex.garvotor_interface_oberbauten3D_sewerPavement tempPavement, bool isNew)
        {
            // Start and end closer than 0.002 count as equal. Example: 12.000 and 12.001 are
            // rejected.
            if (Math.Abs(tempPavement.GetEndStationValue() - tempPavement.GetStartStationValue()) < 0.002)
            {
                System.Windows.Forms.DialogResult dialogResult = garvotorMessageBox.ShowMessage("Startstation und Endstation dürfen nicht identisch sein!" + Math.Abs(tempPavement.GetEndStationValue() - tempPavement.GetStartStationValue()).ToString() + "m" +
                                                       "\n" + "Änderungen wurden nicht gespeichert!", "Information!");
                return false;
            }

            // Negative start stations are rejected. An existing section is reset to startOfPit.
            if (tempPavement.GetStartStationValue() < 0)
            {
                garvotorMessageBox.ShowMessage("Anfangsstation ungültig!" +
                                                       "\n" + "Änderungen wurden nicht gespeichert!", "Information!");

                if (isNew)
                    setStartStatText(startOfPit);
                else
                    currentSewerPavement.SetStartStation(GetPavementStation(startOfPit.StationValue));
                return false;
            }

            // Allows 0.001 past the object's end. Example: for a length of 50.0, an end of 50.0005
            // passes and 50.002 fails. Both the question shown and its answer lead to the end
            // being reset and false being returned.
            if (tempPavement.GetEndStationValue() > endOfPit.StationValue + 0.001)
            {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Endstation hinter Ende des " + objektTyp + "!" +
                                                                               "\n" + "Soll Endstaion auf die maximale Länge gesetzt werden?" +
                                                                               "\n" + "Änderungen wurden gespeichert!", "Information!");

                if (isNew)
                    setEndStatText(endOfPit);
                else
                    currentSewerPavement.SetEndStation(GetPavementStation(endOfPit.StationValue));

                return false;
            }

            // Reached only with a start of zero or more, an end within range, and the two at least
            // 0.002 apart.
            if (tempPavement.GetEndStationValue() < tempPavement.GetStartStationValue())
            {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Endstation vor der Anfangsstation!" +
                                                                               "\n" + "Änderungen wurden nicht gespeichert!", "Information!");
                return false;
            }

            // The overlap check needs at least one existing section to compare against.
            if (currentSewerPavementList.IF_GetCount() > 0)
            {
                solsaBex.garvotor_interface_oberbauten3D_sewerPavement other1, other2;
                string mainText = "Es besteht eine Überschneidung!!";
                if (isNew)
                    mainText = "Die Fläche kann nicht angelegt werden!!";
                // Example: the list holds [0,10] and a new [5,12] sets other1, because 5 lies
                // inside [0,10). The message then proposes a start of 10.
                if (IsOverlapping(tempPavement, out other1, out other2))
                {
                    if (other1 != null)
                    {
                        System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage(mainText +
                                                                                       "\n" + "Mit der '" + other1.ToString() + "' überschneidet sich diese." + "\n" +
                                                                                       "Anf.-Station ist auf " + string.Format(fennoNor.garvotorFormat.format(2), other1.GetEndStationValue()) + " zu ändern!" +
                                                                                       "\n" + "Änderungen wurden nicht gespeichert!", "Information!");

                        if (!isNew)
                        {
                            // For an existing section, moves its start to the neighbour's end so
                            // that the two just touch.
                            tempPavement.SetStartStation(GetPavementStation(other1.GetEndStationValue()));
                            somethingHasChanged = true;
                        }
                        return false;
                    }
                    else if (other2 != null)
                    {
                        System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage(mainText +
                                                                                       "\n" + "Mit der '" + other2.ToString() + "' überschneidet sich diese." + "\n" +
                                                                                       "Endstation ist auf " + string.Format(fennoNor.garvotorFormat.format(2), other2.GetStartStationValue()) + " zu ändern!" +
                                                                                       "\n" + "Änderungen wurden nicht gespeichert!", "Information!");
                        if (!isNew)
                        {
                            // For an existing section, moves its end to the neighbour's start.
                            tempPavement.SetEndStation(GetPavementStation(other2.GetStartStationValue()));
                            somethingHasChanged = true;
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reports the first overlapping section. other1 is set when tempPavement's start lies
        /// inside a section, other2 when its end does or it covers a section; at most one of them
        /// is non-null. Equals skips tempPavement itself, so an edited section already in the list
        /// isn't compared with itself.
        /// </summary>
        protected bool IsOverlapping(solsaBex.garvotor_interface_oberbauten3D_sewerPavement tempPavement, out solsaBex.garvotor_interface_oberbauten3D_sewerPavement other1, out solsaBex.garvotor_interface_oberbauten3D_sewerPavement other2)
        {
            other1 = null;
            other2 = null;


            // First pass: tempPavement's start overlaps when it lies in [start − 0.0001, end −
            // 0.0001) of another section. Example: against [10,20], a start of 20 fails 20 <
            // 19.9999, so sections that touch are allowed.
            foreach (solsaBex.garvotor_interface_oberbauten3D_sewerPavement pavement in this.currentSewerPavementList.IF_GetPavementList())
            {
                if (!tempPavement.Equals(pavement))
                {
                    if (tempPavement.GetStartStationValue() > pavement.GetStartStationValue() - 0.0001)
                    {
                        if (tempPavement.GetStartStationValue() < pavement.GetEndStationValue() - 0.0001)
                        {
                            other1 = pavement;
                            return true;
                        }
                    }
                }
            }

            // Second pass: the end enters a section, or tempPavement spans it. Example: against
            // [10,20], [5,12] hits because 12 < 20.0001, [5,25] hits because 5 < 10, and [0,10]
            // does not hit because 10 > 10.0001 is false.
            foreach (solsaBex.garvotor_interface_oberbauten3D_sewerPavement pavement in this.currentSewerPavementList.IF_GetPavementList())
            {
                if (!tempPavement.Equals(pavement))
                {
                    if (tempPavement.GetEndStationValue() > pavement.GetStartStationValue() + 0.0001)
                    {
                        if (tempPavement.GetEndStationValue() < pavement.GetEndStationValue() + 0.0001
                            || tempPavement.GetStartStationValue() < pavement.GetStartStationValue())
                        {
                            other2 = pavement;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public void InitializeIcons()
        {
            // The window icon is built from a bitmap handle taken from the shared image manager.
            System.Drawing.Bitmap appIcon = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage(32, true, 24, 24));
            this.Icon = System.Drawing.Icon.FromHandle(appIcon.GetHicon());

            // DesignMode testen / verhindert Fehler in Designer
            if (!base.DesignMode)
            {
                this.buttonStart.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(158, true, 24, 24);
                this.buttonEnd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(159, true, 24, 24);
                this.buttonPick1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(166, true, 24, 24);
                this.buttonPick2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(166, true, 24, 24);

                this.buttonNewPavement.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(138, true, 24, 24);
                this.buttonAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(138, true, 24, 24);

                this.buttonCopyAll.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(247, true, 24, 24);
                this.buttonSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(268, true, 24, 24);
                this.buttonCopyIntern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(247, true, 24, 24);

                this.buttonDel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(140, true, 24, 24);
                this.buttonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(151, true, 24, 24);
            }
        }

        /// <summary>
        /// Parses the start and end text boxes, and the cutback only when it is editable and
        /// non-empty, otherwise it stays 0. It runs the testLayerType hook, validates a temporary
        /// section with isNew set, then stores it with the chosen build-up. Afterwards it prefills
        /// the start box with the new end and the end box with endOfPit. Example: adding [0,10] on
        /// a 50 m object leaves 10 and 50 in the boxes for the next section.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (currentPavement == null)
            {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Es wurde kein Oberbau gewählt und somit" + "\n" +
                                                                               "kann die Fläche nicht angelegt werden!", "Information!");
                return;
            }

            double startValue = 0.0, endValue = 0.0, cutValue = 0.0;

            if (!garvotorFormat.TryParse(textBoxStartStation.Text, out startValue))
            {
                textBoxStartStation.ErrorText = "Ungültiger Wert!";
                return;
            }

            if (!garvotorFormat.TryParse(textBoxEndStation.Text, out endValue))
            {
                textBoxEndStation.ErrorText = "Ungültiger Wert!";
                return;
            }
            if (!textBoxCutBack.ReadOnly)
            {
                if (textBoxCutBack.Text != string.Empty)
                {
                    if (!garvotorFormat.TryParse(textBoxCutBack.Text, out cutValue))
                    {
                        textBoxCutBack.ErrorText = "Ungültiger Wert!";
                        return;
                    }
                }
            }

            if (!testLayerType())
                return;

            // The true flag marks the typed value as a display station. The base
            // GetPavementStation ignores it, and overrides may convert it.
            CommonDataBaseStation startStat = GetPavementStation(startValue, true);
            CommonDataBaseStation endStat = GetPavementStation(endValue, true);
            garvotor_interface_oberbauten3D_sewerPavement tempPavement = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSewerPavement();
            tempPavement.SetStartStation(startStat);
            tempPavement.SetEndStation(endStat);
            // Cutback is kept to three decimals. Example: 0.12345 becomes 0.123.
            tempPavement.IF_SetCutback(Math.Round(cutValue, 3));
            if (!testvalues(ref tempPavement, true))
                return;
            tempPavement.SetStartStation(startStat);
            tempPavement.SetEndStation(endStat);
            tempPavement.IF_SetOberbau(currentPavement);
            tempPavement.IF_SetOberbauID(currentPavement.ID);
            currentSewerPavementList.IF_AddPavement(tempPavement);
            // The list is re-sorted after every add, so index 0 in setFirstItemAsActualObj depends
            // on this ordering.
            currentSewerPavementList.IF_SortPavementList();

            // The new section becomes the selection, so later grid edits apply to it.
            currentSewerPavement = tempPavement;
            this.propertyGridSurface.SelectedObject = currentSewerPavement;
            refreshDataSource();
            this.buttonSave.Enabled = true;
            setStartStatText(endStat);
            setEndStatText(endOfPit);
            this.somethingHasChanged = true;
        }

        /// <summary>
        /// Hook for subclasses to veto an add. The base class always allows it.
        /// </summary>
        protected virtual bool testLayerType()
        {
            return true;
        }

        /// <summary>
        /// Order matters here. SelectedIndex 0 is set while isLoaded is still false, the working
        /// list is created and filled from the cut list, empty lists get default stations, and then
        /// binding and selection happen. Only after all that is isLoaded set.
        /// </summary>
        private void xFrmSurfaceExcavationBase_Load(object sender, EventArgs e)
        {
            if (base.DesignMode) // Checks if your controls are being shown at design time.
                return;

            this.comboBoxType.SelectedIndex = 0;
            currentSewerPavementList = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSewerPavementList();
            this.Text = "Eigenschaften der " + objektTyp + _currentObject.GetName();

            this.textBoxInfo.Text = this.objektTyp + _currentObject.GetName() + ": L=" + talneRa.formatTool.formatedStr(endOfPit.DisplayStationValue, 2);
            this.copyPavementCut();

            // An empty list prefills the full object range. Example: for a 50 m object the boxes
            // read 0 and 50.
            if (currentSewerPavementList.IF_GetCount() == 0)
            {
                setStartStatText(startOfPit);
                setEndStatText(endOfPit);
            }

            setBindings();
            setFirstItemAsActualObj();

            isLoaded = true;
        }
        /// <summary>
        /// With no sections it resets the start box and clears the grid. Otherwise it enables
        /// saving and selects the first entry of the sorted list.
        /// </summary>
        protected void setFirstItemAsActualObj()
        {
            if (currentSewerPavementList.IF_GetCount() == 0)
            {
                setStartStatText(startOfPit);
                this.propertyGridSurface.SelectedObject = null;
                return;

            }
            this.buttonSave.Enabled = true;
            this.currentSewerPavement = currentSewerPavementList.IF_GetPavement(0);
            this.propertyGridSurface.SelectedObject = this.currentSewerPavementList.IF_GetPavement(0);
        }

        protected void refreshDataSource()
        {
            // Clearing the data source first makes the list box rebind to the same list object, so
            // additions, removals and re-sorting become visible.
            this.listBoxSurfaceEx.DataSource = null;
            this.listBoxSurfaceEx.DataSource = currentSewerPavementList.IF_GetPavementList();
        }

        /// <summary>
        /// Rebinds the list, loads build-ups through the hook, then fills the build-up combo from
        /// them.
        /// </summary>
        protected void setBindings()
        {
            refreshDataSource();
            loadPavements(false);
            fillPavementCombo();
        }

        /// <summary>
        /// Loads the build-ups through the application object. Passing reLoad true, as
        /// buttonNewPavement does, requests a reload after the build-up dialog.
        /// </summary>
        protected virtual void loadPavements(bool reLoad)
        {
            WeldeLin.Get().testAndLoadPavments(reLoad);
        }

        /// <summary>
        /// Appends every build-up to the combo without clearing it first. Callers that refill, as
        /// buttonNewPavement does, must clear the items beforehand to avoid duplicates.
        /// </summary>
        protected void fillPavementCombo()
        {

            IEnumerator<solsaBex.garvotor_interface_oberbauten3D_oberbau> iterator = InterfaceModuleOBERBAUTEN3D._Instance.GetOberbauten().GetEnumerator();
            solsaBex.garvotor_interface_oberbauten3D_oberbau item;
            int index;
            try
            {
                while (iterator.MoveNext())
                {
                    item = iterator.Current;
                    index = comboBoxPavement.Properties.Items.Add(item);
                }
            }
            finally
            {
                if (iterator != null)
                    iterator.Dispose();
            }

        }

        /// <summary>
        /// A cleared selection sets currentSewerPavement to null and leaves the grid unchanged.
        /// </summary>
        private void listBoxSurfaceEx_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentSewerPavement = this.listBoxSurfaceEx.SelectedItem as solsaBex.garvotor_interface_oberbauten3D_sewerPavement;
            if (currentSewerPavement == null) return;

            this.propertyGridSurface.SelectedObject = currentSewerPavement;
        }

        /// <summary>
        /// The grid writes straight into currentSewerPavement, an entry of the working list, so
        /// validation runs after the value has changed. On failure, the list box and grid are not
        /// refreshed here.
        /// </summary>
        private void propertyGridSurface_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            if (!testvalues(ref currentSewerPavement, false)) return;

            refreshDataSource();
            this.propertyGridSurface.Refresh();
            this.somethingHasChanged = true;

        }

        /// <summary>
        /// Removes the first section whose start station equals the selected section's start
        /// exactly. Sections are thus identified by start station, and the first remaining one is
        /// then selected.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (currentSewerPavement == null)
            {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Es kann keine Fläche gelöscht werden!", "Information!");
                return;
            }

            for (int i = 0; i < currentSewerPavementList.IF_GetCount(); i++)
            {
                solsaBex.garvotor_interface_oberbauten3D_sewerPavement pavement = currentSewerPavementList.IF_GetPavement(i);
                if (currentSewerPavement.GetStartStationValue() == pavement.GetStartStationValue())
                {
                    currentSewerPavementList.IF_RemovePavement(i);
                    break;
                }
            }



            setFirstItemAsActualObj();
            refreshDataSource();
            somethingHasChanged = true;
        }

        /// <summary>
        /// Does nothing while nothing has changed. With showMessage set, a No answer clears the
        /// dirty flag but leaves the working list as edited. Every path shown returns true.
        /// </summary>
        protected bool saveValues(bool showMessage)
        {

            if (!somethingHasChanged) return true;

            if (showMessage)
            {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Einige Werte haben sich geändert!" +
                                                                               "\n" + "Wollen sie die Änderungen für " + this.Text + " übernehmen?");
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    somethingHasChanged = false;
                    return true;
                }

            }

            // Writes the working list back to the object, passing isOld along, then lets
            // subclasses update further through UpdateCurrentObject.
            _currentObject.CopyPavementToList(currentSewerPavementList, isOld);
            UpdateCurrentObject();

            somethingHasChanged = false;

            return true;
        }

        /// <summary>
        /// Hook run after each write-back. The base class does nothing.
        /// </summary>
        protected virtual void UpdateCurrentObject() { }

        /// <summary>
        /// Runs formClosing, which may prompt to save pending changes, before the window closes.
        /// </summary>
        private void xFrmSurfaceExcavationBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (formClosing())
            {
                e.Cancel = true;
            }

            e.Cancel = false;
        }

        /// <summary>
        /// Requests cancelling only when saveValues reports failure.
        /// </summary>
        protected virtual bool formClosing()
        {
            if (!saveValues(true)) return true;
            return false;
        }

        /// <summary>
        /// Offers to save pending edits as soon as the type combo gets focus. Switching the type
        /// reloads the working list from the other list.
        /// </summary>
        private void comboBoxType_Enter(object sender, EventArgs e)
        {
            bool b = this.saveValues(true);
        }

        /// <summary>
        /// Loads the working list from the object's cut list.
        /// </summary>
        protected virtual void copyPavementCut()
        {
            currentSewerPavementList.IF_CreateCopyByList(_currentObject.AushubOberbau);
        }
        /// <summary>
        /// Loads the working list from the object's fill list.
        /// </summary>
        protected virtual void copyPavementFill()
        {
            currentSewerPavementList.IF_CreateCopyByList(_currentObject.EinbauOberbau);
        }

        /// <summary>
        /// Ignored until Load finishes. Index 0 loads the cut list and locks the cutback box, and
        /// any other index loads the fill list and unlocks it. The title and build-up label follow
        /// the mode.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoaded) return;
            if (isOld)
            {

                this.Text = "Eigenschaften der " + objektTyp + _currentObject.GetName();
                this.copyPavementCut();
                textBoxCutBack.ReadOnly = true;
                lci_comboBoxPavement.Text = "Aushub Aufbau:";

            }
            else
            {
                this.Text = "Eigenschaften des Einbauaufbau der " + objektTyp + _currentObject.GetName();
                this.copyPavementFill();
                textBoxCutBack.ReadOnly = false;
                lci_comboBoxPavement.Text = "Einbau Aufbau:";
            }
            setFirstItemAsActualObj();
            refreshDataSource();
        }

        /// <summary>
        /// Saves without prompting. The form closes only when the object has both lists, so the
        /// user can go on to fill the other type.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            bool b = this.saveValues(false);
            this.isSaved = true;

            if (_currentObject.HasBothPavements()) this.Close();
        }

        /// <summary>
        /// Needs a selected section, and opens the copy form non-modally for the current mode.
        /// </summary>
        private void buttonCopyAll_Click(object sender, EventArgs e)
        {
            if (currentSewerPavement == null)
            {
                return;
            }

            this.createCopyPropForm(isOld).Show();
        }

        /// <summary>
        /// Hook that lets subclasses supply their own copy form. The base passes the selected
        /// section, the mode and the object.
        /// </summary>
        protected virtual xFrmCopyPropBase createCopyPropForm(bool isOld)
        {
            return new xFrmCopyPropBase(kopierFunktion.pipePavement, currentSewerPavement, isOld, _currentObject);
        }

        /// <summary>
        /// Closing still goes through FormClosing and its save prompt.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboBoxPavement_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPavement = comboBoxPavement.SelectedItem as solsaBex.garvotor_interface_oberbauten3D_oberbau;
        }

        /// <summary>
        /// Hides this top-most form while the build-up dialog runs. It then clears the combo,
        /// reloads the build-ups and refills the combo so that new build-ups appear.
        /// </summary>
        private void buttonNewPavement_Click(object sender, EventArgs e)
        {
            this.Hide();
            solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_ShowDialog();
            comboBoxPavement.Properties.Items.Clear();
            loadPavements(true);
            fillPavementCombo();
            this.Show();
        }

        private void buttonPick1_Click(object sender, EventArgs e)
        {
            setStartStatText(pickStation());
        }

        private void buttonPick2_Click(object sender, EventArgs e)
        {
            setEndStatText(pickStation());
        }

        /// <summary>
        /// The base class returns a default station. Subclasses may supply a picked one.
        /// </summary>
        protected virtual CommonDataBaseStation pickStation()
        {
            return new CommonDataBaseStation();
        }

        /// <summary>
        /// Shows the display value with three decimals. The station argument must not be null.
        /// </summary>
        private void setStartStatText(CommonDataBaseStation newStartStat)
        {
            this.textBoxStartStation.Text = fennoNor.garvotorFormat.format(newStartStat.DisplayStationValue, 3);
        }
        private void setEndStatText(CommonDataBaseStation newEndStat)
        {
            this.textBoxEndStation.Text = fennoNor.garvotorFormat.format(newEndStat.DisplayStationValue, 3);
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            setStartStatText(startOfPit);
        }

        private void buttonEnd_Click(object sender, EventArgs e)
        {
            setEndStatText(endOfPit);

        }

        /// <summary>
        /// Allowed only in cut mode with no unsaved edits, and asks before overwriting a non-empty
        /// fill list. The copy happens inside the object, and the working list is not reloaded.
        /// </summary>
        private void buttonCopyIntern_Click(object sender, EventArgs e)
        {
            if (!isOld)
            {
                System.Windows.Forms.DialogResult result1 = garvotorMessageBox.ShowMessage("Es können vom Alt-Profil Daten kopiert werden!" +
                                       "\n" + "Der Button ist nur für den Alt-Aufbau aktiv.", "Information!");
                return;
            }

            if (somethingHasChanged)
            {
                System.Windows.Forms.DialogResult result1 = garvotorMessageBox.ShowMessage("Bitte erste die Änderungen speichern!", "Information!");

                return;
            }

            if (_currentObject.EinbauOberbau.Count > 0)
            {
                    if (garvotorMessageBox.ShowMessage("Sollen die vorhandenen Einbaudaten überschrieben werden?") == System.Windows.Forms.DialogResult.No)
                        return;
            }

            _currentObject.CopyPavementOldToNew();

        }

        /// <summary>
        /// Base conversion from a number to a station. It ignores isDisplayStation, and subclasses
        /// may map display values.
        /// </summary>
        protected virtual torvaRel.CommonDataBaseStation GetPavementStation(double stationValue, bool isDisplayStation = false)
        {
            return new torvaRel.CommonDataBaseStation(stationValue);
        }

        /// <summary>
        /// Clears the parse error as soon as the user edits the box.
        /// </summary>
        private void textBoxStartStation_EditValueChanged(object sender, EventArgs e)
        {
            textBoxStartStation.ErrorText = "";
        }

        private void textBoxEndStation_EditValueChanged(object sender, EventArgs e)
        {
            textBoxEndStation.ErrorText = "";
        }

        private void textBoxCutBack_EditValueChanged(object sender, EventArgs e)
        {
            textBoxCutBack.ErrorText = "";
        }

        /// <summary>
        /// Disposes designer components, then the form.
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
        /// Designer-generated layout. It wires every event handler used above and sets the form
        /// TopMost. comboBoxType gets two entries, and index 0 is the one isOld tests.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.propertyGridSurface = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.listBoxSurfaceEx = new DevExpress.XtraEditors.ListBoxControl();
            this.buttonCopyIntern = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCopyAll = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNewPavement = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxPavement = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textBoxCutBack = new DevExpress.XtraEditors.TextEdit();
            this.buttonPick2 = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEnd = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPick1 = new DevExpress.XtraEditors.SimpleButton();
            this.buttonStart = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxEndStation = new DevExpress.XtraEditors.TextEdit();
            this.textBoxStartStation = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textBoxInfo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_textBoxStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textBoxCutBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textBoxEndStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_comboBoxType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textBoxInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_comboBoxPavement = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSurfaceEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPavement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCutBack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEndStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStartStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textBoxStartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textBoxCutBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textBoxEndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textBoxInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxPavement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.propertyDescriptionControl1);
            this.layoutControl1.Controls.Add(this.propertyGridSurface);
            this.layoutControl1.Controls.Add(this.listBoxSurfaceEx);
            this.layoutControl1.Controls.Add(this.buttonCopyIntern);
            this.layoutControl1.Controls.Add(this.buttonCopyAll);
            this.layoutControl1.Controls.Add(this.buttonSave);
            this.layoutControl1.Controls.Add(this.buttonNewPavement);
            this.layoutControl1.Controls.Add(this.buttonDel);
            this.layoutControl1.Controls.Add(this.buttonCancel);
            this.layoutControl1.Controls.Add(this.buttonAdd);
            this.layoutControl1.Controls.Add(this.comboBoxPavement);
            this.layoutControl1.Controls.Add(this.textBoxCutBack);
            this.layoutControl1.Controls.Add(this.buttonPick2);
            this.layoutControl1.Controls.Add(this.buttonEnd);
            this.layoutControl1.Controls.Add(this.buttonPick1);
            this.layoutControl1.Controls.Add(this.buttonStart);
            this.layoutControl1.Controls.Add(this.textBoxEndStation);
            this.layoutControl1.Controls.Add(this.textBoxStartStation);
            this.layoutControl1.Controls.Add(this.comboBoxType);
            this.layoutControl1.Controls.Add(this.textBoxInfo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(847, -754, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(502, 470);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(17, 335);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridSurface;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(232, 80);
            this.propertyDescriptionControl1.StyleController = this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 23;
            // 
            // propertyGridSurface
            // 
            this.propertyGridSurface.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridSurface.Location = new System.Drawing.Point(17, 212);
            this.propertyGridSurface.Name = "propertyGridSurface";
            this.propertyGridSurface.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridSurface.Size = new System.Drawing.Size(232, 119);
            this.propertyGridSurface.TabIndex = 22;
            this.propertyGridSurface.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridSurface_CellValueChanged);
            // 
            // listBoxSurfaceEx
            // 
            this.listBoxSurfaceEx.Location = new System.Drawing.Point(253, 238);
            this.listBoxSurfaceEx.Name = "listBoxSurfaceEx";
            this.listBoxSurfaceEx.Size = new System.Drawing.Size(232, 177);
            this.listBoxSurfaceEx.StyleController = this.layoutControl1;
            this.listBoxSurfaceEx.TabIndex = 21;
            this.listBoxSurfaceEx.SelectedIndexChanged += new System.EventHandler(this.listBoxSurfaceEx_SelectedIndexChanged);
            // 
            // buttonCopyIntern
            // 
            this.buttonCopyIntern.Location = new System.Drawing.Point(253, 160);
            this.buttonCopyIntern.Name = "buttonCopyIntern";
            this.buttonCopyIntern.Size = new System.Drawing.Size(237, 22);
            this.buttonCopyIntern.StyleController = this.layoutControl1;
            this.buttonCopyIntern.TabIndex = 20;
            this.buttonCopyIntern.Text = "Alt-Profil -> Einbau";
            this.buttonCopyIntern.Click += new System.EventHandler(this.buttonCopyIntern_Click);
            // 
            // buttonCopyAll
            // 
            this.buttonCopyAll.Location = new System.Drawing.Point(12, 160);
            this.buttonCopyAll.Name = "buttonCopyAll";
            this.buttonCopyAll.Size = new System.Drawing.Size(237, 22);
            this.buttonCopyAll.StyleController = this.layoutControl1;
            this.buttonCopyAll.TabIndex = 19;
            this.buttonCopyAll.Text = "-> Alle Rinnenpunkte:";
            this.buttonCopyAll.Click += new System.EventHandler(this.buttonCopyAll_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 436);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(237, 22);
            this.buttonSave.StyleController = this.layoutControl1;
            this.buttonSave.TabIndex = 18;
            this.buttonSave.Text = "&Speichern";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonNewPavement
            // 
            this.buttonNewPavement.Location = new System.Drawing.Point(253, 60);
            this.buttonNewPavement.Name = "buttonNewPavement";
            this.buttonNewPavement.Size = new System.Drawing.Size(237, 22);
            this.buttonNewPavement.StyleController = this.layoutControl1;
            this.buttonNewPavement.TabIndex = 17;
            this.buttonNewPavement.Text = "Neuen Aufbau anlegen...";
            this.buttonNewPavement.Click += new System.EventHandler(this.buttonNewPavement_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(253, 212);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(232, 22);
            this.buttonDel.StyleController = this.layoutControl1;
            this.buttonDel.TabIndex = 16;
            this.buttonDel.Text = "Fläche löschen";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(253, 436);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(237, 22);
            this.buttonCancel.StyleController = this.layoutControl1;
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "&Abbrechen";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(12, 134);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(478, 22);
            this.buttonAdd.StyleController = this.layoutControl1;
            this.buttonAdd.TabIndex = 14;
            this.buttonAdd.Text = "Neue Fläche mit den obigen Parametern anlegen";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // comboBoxPavement
            // 
            this.comboBoxPavement.Location = new System.Drawing.Point(114, 60);
            this.comboBoxPavement.Name = "comboBoxPavement";
            this.comboBoxPavement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxPavement.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxPavement.Size = new System.Drawing.Size(135, 20);
            this.comboBoxPavement.StyleController = this.layoutControl1;
            this.comboBoxPavement.TabIndex = 13;
            this.comboBoxPavement.SelectedIndexChanged += new System.EventHandler(this.comboBoxPavement_SelectedIndexChanged);
            // 
            // textBoxCutBack
            // 
            this.textBoxCutBack.Location = new System.Drawing.Point(114, 110);
            this.textBoxCutBack.Name = "textBoxCutBack";
            this.textBoxCutBack.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxCutBack.Properties.MaskSettings.Set("mask", "######0.0###");
            this.textBoxCutBack.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textBoxCutBack.Size = new System.Drawing.Size(376, 20);
            this.textBoxCutBack.StyleController = this.layoutControl1;
            this.textBoxCutBack.TabIndex = 12;
            this.textBoxCutBack.EditValueChanged += new System.EventHandler(this.textBoxCutBack_EditValueChanged);
            // 
            // buttonPick2
            // 
            this.buttonPick2.Location = new System.Drawing.Point(469, 86);
            this.buttonPick2.Name = "buttonPick2";
            this.buttonPick2.Size = new System.Drawing.Size(21, 20);
            this.buttonPick2.StyleController = this.layoutControl1;
            this.buttonPick2.TabIndex = 11;
            this.buttonPick2.Click += new System.EventHandler(this.buttonPick2_Click);
            // 
            // buttonEnd
            // 
            this.buttonEnd.Location = new System.Drawing.Point(445, 86);
            this.buttonEnd.Name = "buttonEnd";
            this.buttonEnd.Size = new System.Drawing.Size(20, 20);
            this.buttonEnd.StyleController = this.layoutControl1;
            this.buttonEnd.TabIndex = 10;
            this.buttonEnd.Click += new System.EventHandler(this.buttonEnd_Click);
            // 
            // buttonPick1
            // 
            this.buttonPick1.Location = new System.Drawing.Point(231, 86);
            this.buttonPick1.Name = "buttonPick1";
            this.buttonPick1.Size = new System.Drawing.Size(20, 20);
            this.buttonPick1.StyleController = this.layoutControl1;
            this.buttonPick1.TabIndex = 9;
            this.buttonPick1.Click += new System.EventHandler(this.buttonPick1_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(207, 86);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(20, 20);
            this.buttonStart.StyleController = this.layoutControl1;
            this.buttonStart.TabIndex = 8;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // textBoxEndStation
            // 
            this.textBoxEndStation.Location = new System.Drawing.Point(357, 86);
            this.textBoxEndStation.Name = "textBoxEndStation";
            this.textBoxEndStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxEndStation.Properties.MaskSettings.Set("mask", "######0.0###");
            this.textBoxEndStation.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textBoxEndStation.Size = new System.Drawing.Size(84, 20);
            this.textBoxEndStation.StyleController = this.layoutControl1;
            this.textBoxEndStation.TabIndex = 7;
            this.textBoxEndStation.EditValueChanged += new System.EventHandler(this.textBoxEndStation_EditValueChanged);
            // 
            // textBoxStartStation
            // 
            this.textBoxStartStation.Location = new System.Drawing.Point(114, 86);
            this.textBoxStartStation.Name = "textBoxStartStation";
            this.textBoxStartStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxStartStation.Properties.MaskSettings.Set("mask", "######0.0###");
            this.textBoxStartStation.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textBoxStartStation.Size = new System.Drawing.Size(89, 20);
            this.textBoxStartStation.StyleController = this.layoutControl1;
            this.textBoxStartStation.TabIndex = 6;
            this.textBoxStartStation.EditValueChanged += new System.EventHandler(this.textBoxStartStation_EditValueChanged);
            // 
            // comboBoxType
            // 
            this.comboBoxType.Location = new System.Drawing.Point(114, 36);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxType.Properties.Items.AddRange(new object[] {
            "AlbDA",
            "AÖbDA"});
            this.comboBoxType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxType.Size = new System.Drawing.Size(376, 20);
            this.comboBoxType.StyleController = this.layoutControl1;
            this.comboBoxType.TabIndex = 5;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            this.comboBoxType.Enter += new System.EventHandler(this.comboBoxType_Enter);
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Location = new System.Drawing.Point(114, 12);
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.Size = new System.Drawing.Size(376, 20);
            this.textBoxInfo.StyleController = this.layoutControl1;
            this.textBoxInfo.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_textBoxStartStation,
            this.lci_textBoxCutBack,
            this.emptySpaceItem1,
            this.layoutControlItem15,
            this.lci_textBoxEndStation,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.lci_comboBoxType,
            this.lci_textBoxInfo,
            this.lci_comboBoxPavement,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem12,
            this.layoutControlGroup1,
            this.layoutControlItem11});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(502, 470);
            this.Root.TextVisible = false;
            // 
            // lci_textBoxStartStation
            // 
            this.lci_textBoxStartStation.Control = this.textBoxStartStation;
            this.lci_textBoxStartStation.Location = new System.Drawing.Point(0, 74);
            this.lci_textBoxStartStation.Name = "lci_textBoxStartStation";
            this.lci_textBoxStartStation.Size = new System.Drawing.Size(195, 24);
            this.lci_textBoxStartStation.Text = "Anf.-Station: ";
            this.lci_textBoxStartStation.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lci_textBoxCutBack
            // 
            this.lci_textBoxCutBack.Control = this.textBoxCutBack;
            this.lci_textBoxCutBack.Location = new System.Drawing.Point(0, 98);
            this.lci_textBoxCutBack.Name = "lci_textBoxCutBack";
            this.lci_textBoxCutBack.Size = new System.Drawing.Size(482, 24);
            this.lci_textBoxCutBack.Text = "Abtrag: ";
            this.lci_textBoxCutBack.TextSize = new System.Drawing.Size(90, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 412);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(482, 12);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.buttonSave;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 424);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(241, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // lci_textBoxEndStation
            // 
            this.lci_textBoxEndStation.Control = this.textBoxEndStation;
            this.lci_textBoxEndStation.Location = new System.Drawing.Point(243, 74);
            this.lci_textBoxEndStation.Name = "lci_textBoxEndStation";
            this.lci_textBoxEndStation.Size = new System.Drawing.Size(190, 24);
            this.lci_textBoxEndStation.Text = "End-Station: ";
            this.lci_textBoxEndStation.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.buttonStart;
            this.layoutControlItem5.Location = new System.Drawing.Point(195, 74);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.buttonPick1;
            this.layoutControlItem6.Location = new System.Drawing.Point(219, 74);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.buttonEnd;
            this.layoutControlItem7.Location = new System.Drawing.Point(433, 74);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.buttonPick2;
            this.layoutControlItem8.Location = new System.Drawing.Point(457, 74);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // lci_comboBoxType
            // 
            this.lci_comboBoxType.Control = this.comboBoxType;
            this.lci_comboBoxType.Location = new System.Drawing.Point(0, 24);
            this.lci_comboBoxType.Name = "lci_comboBoxType";
            this.lci_comboBoxType.Size = new System.Drawing.Size(482, 24);
            this.lci_comboBoxType.Text = "Typ: ";
            this.lci_comboBoxType.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lci_textBoxInfo
            // 
            this.lci_textBoxInfo.Control = this.textBoxInfo;
            this.lci_textBoxInfo.Location = new System.Drawing.Point(0, 0);
            this.lci_textBoxInfo.Name = "lci_textBoxInfo";
            this.lci_textBoxInfo.Size = new System.Drawing.Size(482, 24);
            this.lci_textBoxInfo.Text = "Rinne/Rohr: ";
            this.lci_textBoxInfo.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lci_comboBoxPavement
            // 
            this.lci_comboBoxPavement.Control = this.comboBoxPavement;
            this.lci_comboBoxPavement.Location = new System.Drawing.Point(0, 48);
            this.lci_comboBoxPavement.Name = "lci_comboBoxPavement";
            this.lci_comboBoxPavement.Size = new System.Drawing.Size(241, 26);
            this.lci_comboBoxPavement.Text = "Aushub-Aufbau: ";
            this.lci_comboBoxPavement.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.buttonNewPavement;
            this.layoutControlItem14.Location = new System.Drawing.Point(241, 48);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(241, 26);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.buttonCopyAll;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(241, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.buttonCopyIntern;
            this.layoutControlItem17.Location = new System.Drawing.Point(241, 148);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(241, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.buttonCancel;
            this.layoutControlItem12.Location = new System.Drawing.Point(241, 424);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(241, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.layoutControlItem18,
            this.layoutControlItem20,
            this.layoutControlItem13});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 174);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(482, 238);
            this.layoutControlGroup1.Text = "Design";
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.propertyGridSurface;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(236, 123);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.listBoxSurfaceEx;
            this.layoutControlItem18.Location = new System.Drawing.Point(236, 26);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(236, 181);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.propertyDescriptionControl1;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(236, 84);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.buttonDel;
            this.layoutControlItem13.Location = new System.Drawing.Point(236, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(236, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.buttonAdd;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(482, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // xFrmSurfaceExcavationBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 470);
            this.Controls.Add(this.layoutControl1);
            this.Name = "xFrmSurfaceExcavationBase";
            this.Text = "PipeSurfaceExcavationEx";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xFrmSurfaceExcavationBase_FormClosing);
            this.Load += new System.EventHandler(this.xFrmSurfaceExcavationBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSurfaceEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPavement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCutBack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEndStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStartStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textBoxStartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textBoxCutBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textBoxEndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textBoxInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxPavement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);

        }

        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        /// <summary>
        /// Protected so that subclasses can read and change the mode selection.
        /// </summary>
        protected ComboBoxEdit comboBoxType;
        private TextEdit textBoxInfo;
        private LayoutControlItem lci_textBoxInfo;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem lci_comboBoxType;
        private SimpleButton buttonPick2;
        private SimpleButton buttonEnd;
        private SimpleButton buttonPick1;
        private SimpleButton buttonStart;
        private TextEdit textBoxEndStation;
        private TextEdit textBoxStartStation;
        private LayoutControlItem lci_textBoxStartStation;
        private LayoutControlItem lci_textBoxEndStation;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private ComboBoxEdit comboBoxPavement;
        private TextEdit textBoxCutBack;
        private LayoutControlItem lci_comboBoxPavement;
        /// <summary>
        /// Protected so that subclasses can adjust the cutback row.
        /// </summary>
        protected LayoutControlItem lci_textBoxCutBack;
        private ListBoxControl listBoxSurfaceEx;
        private SimpleButton buttonCopyIntern;
        private SimpleButton buttonCopyAll;
        private SimpleButton buttonSave;
        private SimpleButton buttonNewPavement;
        private SimpleButton buttonDel;
        private SimpleButton buttonCancel;
        private SimpleButton buttonAdd;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private PropertyDescriptionControl propertyDescriptionControl1;
        private PropertyGridControl propertyGridSurface;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlGroup layoutControlGroup1;

        private System.ComponentModel.IContainer components;
    }
}
