/*
 * Backs a single reusable dialog for editing one manhole (GarvotorSchacht) and saving it back into
 * the drainage network. EditManhole or EditManholeModal loads a manhole, takes a backup of its
 * original values and shows the form, and setTextboxes copies the manhole's properties into the
 * editors. On save, TestAndSave either adds a new manhole and prepares a fresh one for the next
 * entry, or compares the edited manhole against the backup to decide which dependent pipes and
 * parts need updating. Both paths then redraw the network, refresh the grid selection, reload the
 * editors and clear temporary graphics.
 */
using DevExpress.XtraEditors;
using GeometrieManager;
using solvino;
using garvotor_Imagemanagement;
using braleVex.weldelinModule.Functions.userControls;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using lorlaZa;

namespace WeldeLin
{
    public partial class frmEditSchachtDX : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sole instance handed out by Get; the form is hidden rather than closed after editing, so
        /// the same object and its remembered values are reused.
        /// </summary>
        static frmEditSchachtDX myEditDrainForm;


        /// <summary>
        /// Entry shaft designer sub-form; while it is non-null, saving is refused by TestSubForm.
        /// </summary>
        ctrlEntryShafts entryShafts;
        /// <summary>
        /// Chooses the save path: true adds the manhole to the network, false writes the changes to
        /// an existing one.
        /// </summary>
        bool isNew;
        /// <summary>
        /// Compared on save so that pipe coordinates are recalculated only when a manhole first
        /// becomes polygonal.
        /// </summary>
        bool wasPoly;
        /// <summary>
        /// False while setTextboxes fills the editors and true once they hold the current manhole's
        /// values.
        /// </summary>
        bool controlsAreReady;
        bool isSaved;
        bool fireEvents;

        #region backupping
        /// <summary>
        /// Set when base diameter or manhole type differs from the backup, and passed to
        /// RefreshAfterEdit.
        /// </summary>
        bool shapeHasChanged; // wenn true: bei "Speichern" haltungsformen für eingeleitete Haltungen temporär setzen
        GeoObjectPolyline3D tempPL;
        entwTypeList lastTyp;

        /// <summary>
        /// Backup values taken from the manhole before editing; TestAndSave compares against them
        /// to tell moves, shifts and shape changes apart.
        /// </summary>
        GarvotorSchacht.schachtTypeList backupManholeType;
        GeoPoint3D backupCenter;
        GeoObjectPolyline3D backupShape;
        double backupBaseDiameter;
        EntryShaft backupShaft;
        /// <summary>
        /// Base diameter given to each fresh manhole created after a new one has been saved.
        /// </summary>
        double previousBaseDiameter;
        #endregion


        lorlaZa.graphicInteractiveContext GIC;
        /// <summary>
        /// Graphic data source of the sewer module, assigned each time the form is constructed.
        /// </summary>
        public static lorlaZa.graphicDataSourceModule GI;
        GarvotorSchacht currentManhole;

        private DevExpress.XtraEditors.SimpleButton buttonManholeName;
        private DevExpress.XtraEditors.TextEdit textBoxNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSchachtnummer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textBoxSoilHeigth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUrgeländeHöhe;
        private DevExpress.XtraEditors.SimpleButton buttonSoilText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textBoxOrt;
        private DevExpress.XtraEditors.TextEdit textBoxAZ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAZOrt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkBoxPnumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxS_Type;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSchachtttyp;
        private DevExpress.XtraEditors.TextEdit textBoxDZ;
        private DevExpress.XtraEditors.TextEdit textBoxDY;
        private DevExpress.XtraEditors.TextEdit textBoxDX;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeckelRechtswert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeckelHochert;
        private DevExpress.XtraLayout.LayoutControlItem lCIDeckelHoehe;
        private DevExpress.XtraEditors.TextEdit textBoxDD;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeckelDurchmesser;
        private DevExpress.XtraEditors.TextEdit textBoxSD;
        private DevExpress.XtraEditors.TextEdit textBoxSZ;
        private DevExpress.XtraEditors.TextEdit textBoxSY;
        private DevExpress.XtraEditors.TextEdit textBoxSX;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDeckelmitte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSchachtmitte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSchachtRechtswert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSchachtHochwert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSchachtHöhe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSchachtDurchmesser;
        private DevExpress.XtraEditors.SimpleButton buttonPickBottomText;
        private DevExpress.XtraEditors.SimpleButton buttonPickManholeText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxTyp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEntwässerungsart;
        private DevExpress.XtraEditors.CheckEdit checkBoxNN;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDrainType;
        private DevExpress.XtraEditors.TextEdit textBoxWandstaerke;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWandstärke;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSchachttyp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit textBoxDickeBoden;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDickeBodenteil;
        private DevExpress.XtraEditors.TextEdit textBoxArbeitsraum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemArbeitsraum;
        private DevExpress.XtraEditors.CheckEdit checkBoxExisting;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton buttonPolygon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxMat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMaterialUnterteil;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxMatUp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMaterialAufbau;
        private DevExpress.XtraEditors.SimpleButton bAxisPoints;
        private DevExpress.XtraEditors.CheckEdit checkPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit cBisAutomaticFall;
        private DevExpress.XtraEditors.TextEdit textBoxFall;
        private DevExpress.XtraEditors.TextEdit textBoxCeilingThickness;
        private DevExpress.XtraEditors.TextEdit textBoxBuildingTop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOKBauwerk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1DickeDecke;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFestesGefälle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.SimpleButton buttonPickManholeCoverCenter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.SimpleButton buttonPickManholeCenter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.SimpleButton butRotate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.ComboBoxEdit comboGerinneTyp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.SimpleButton buttonCutArc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton butEntryShafts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;

        /// <summary>
        /// Values last entered for a saved new manhole; they prefill the next new manhole, and an
        /// empty string means none is remembered.
        /// </summary>
        string lastArbeitsraum = "";
        string lastBodedicke = "";
        string lastWandstaerke = "";
        /// <summary>
        /// Manhole number before editing; if it differs on save, the manhole is renamed in the
        /// network under this old name.
        /// </summary>
        string backupNumber = "";
        List<EntryShaft> backupShafts = new List<EntryShaft>();

        /// <summary>
        /// Check points for base and cover; GetBaseHeight writes the base Z here, and both are
        /// replaced with fresh instances after each save.
        /// </summary>
        solvino.PointNullable baseCheckPoint = new solvino.PointNullable();
        solvino.PointNullable coverCheckPoint = new solvino.PointNullable();

        /// <summary>
        /// Cleared each time setTextboxes reloads the editors.
        /// </summary>
        string ceilingThickness = "";
        string buildingTop = "";


        /// <summary>
        /// Builds the controls, takes the sewer module's graphic source and assigns button images
        /// and the window icon.
        /// </summary>
        public frmEditSchachtDX()
        {


            InitializeComponent();
            GI = kanalModuleInterface.GraficSoureSewerModule;

            setImages();
        }

        /// <summary>
        /// Write-only switch that callers use to select the add path instead of the edit path.
        /// </summary>
        public bool IsNew { set => isNew = value; }

        /// <summary>
        /// Creates the form on first use and returns the same instance afterwards.
        /// </summary>
        public static frmEditSchachtDX Get()
        {
            if (myEditDrainForm == null)
                myEditDrainForm = new frmEditSchachtDX();

            return myEditDrainForm;
        }

        /// <summary>
        /// Another name for currentManhole; after a new manhole is saved it points to the fresh
        /// replacement manhole.
        /// </summary>
        public GarvotorSchacht LocSchacht { get => currentManhole; set => currentManhole = value; }

        public void setImages()
        {


            System.Drawing.Bitmap bitmap;


            // The icon image is converted to a bitmap so its handle can be turned into the window
            // Icon.
            bitmap = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("manhole.ico", true, 24, 24));

            this.Icon = System.Drawing.Icon.FromHandle(bitmap.GetHicon());



            buttonManholeName.ImageOptions.Image = Management._Instance.GetImage("editText.png", true, 24, 24);
            buttonPickManholeCoverCenter.ImageOptions.Image = Management._Instance.GetImage("pickPoint.png", true, 24, 24);
            butRotate.ImageOptions.Image = Management._Instance.GetImage("rotate", true, 24, 24);
            buttonPickManholeCenter.ImageOptions.Image = Management._Instance.GetImage("pickPoint.png", true, 24, 24);
            buttonPickManholeText.ImageOptions.Image = Management._Instance.GetImage("editText.png", true, 24, 24);
            buttonPickBottomText.ImageOptions.Image = Management._Instance.GetImage("editText.png", true, 24, 24);
            buttonSoilText.ImageOptions.Image = Management._Instance.GetImage("editText.png", true, 24, 24);
            buttonSave.ImageOptions.Image = Management._Instance.GetImage("saveLine.png", true, 24, 24);
            buttonPolygon.ImageOptions.Image = Management._Instance.GetImage("polygonShape", true, 24, 24);
            bAxisPoints.ImageOptions.Image = Management._Instance.GetImage("AxisPoints", true, 24, 24);
            buttonCancel.ImageOptions.Image = Management._Instance.GetImage("Edit_Undo_blue_32x32.gif", true, 24, 24);

            butRotate.ImageOptions.Image = Management._Instance.GetImage("rotate", true, 24, 24);
        }

        /// <summary>
        /// Shows the form without blocking; a null manhole only produces a warning message, and the
        /// form is not shown.
        /// </summary>
        public void EditManhole(GarvotorSchacht manhole)
        {
            if (manhole == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Die Auswahl ist ungültig.", "Achtung");
                return;
            }

            InitialiseData(manhole);

            this.Show();
        }

        /// <summary>
        /// Shows the form as a blocking dialog; the manhole must not be null because InitialiseData
        /// calls a method on it directly.
        /// </summary>
        public void EditManholeModal(GarvotorSchacht manhole)
        {
            InitialiseData(manhole);

            DialogResult dr = this.ShowDialog();
        }


        /// <summary>
        /// Loads only manholes that report themselves as editable; otherwise the form keeps
        /// whatever state it already had.
        /// </summary>
        private void InitialiseData(GarvotorSchacht manhole)
        {
            if (manhole.IsManholeToEdit())
            {
                SetDataForEdit(manhole);
                // Checks the NN box, which makes GetBaseHeight read the base Z as an absolute
                // height.
                checkBoxNN.Checked = true;
            }

        }

        /// <summary>
        /// Switches to the edit path and records the backup values that TestAndSave later compares
        /// against.
        /// </summary>
        void SetDataForEdit(GarvotorSchacht manhole)
        {
            isNew = false;
            LocSchacht = manhole;
            SaveBackup();
        }

        /// <summary>
        /// With automatic fall on, the fixed-fall box is disabled and emptied; otherwise it shows
        /// FixFall with one decimal place.
        /// </summary>
        private void setFallText()
        {

            if (!cBisAutomaticFall.Checked)
            {
                textBoxFall.Enabled = true;
                textBoxFall.Text = fennoNor.garvotorFormat.format(currentManhole.FixFall, 1);
            }
            else
            {
                textBoxFall.Enabled = false;
                textBoxFall.Text = "";
            }
        }

        /// <summary>
        /// Copies the current manhole into all editors; combo lists that are already filled are
        /// kept, except the manhole type list, which is rebuilt on every call.
        /// </summary>
        private void setTextboxes()
        {
            controlsAreReady = false;

            isSaved = false;
            comboBoxS_Type.Text = currentManhole.typeName;
            textBoxNumber.Text = currentManhole.Nummer;
            textBoxDX.Text = currentManhole.Deckelmitte.X.ToString();
            textBoxDY.Text = currentManhole.Deckelmitte.Y.ToString();
            textBoxDZ.Text = currentManhole.Deckelmitte.Z.ToString();
            textBoxDD.Text = currentManhole.DeckelDurchmesser.ToString();

            textBoxSX.Text = currentManhole.Schachtmitte.X.ToString();
            textBoxSY.Text = currentManhole.Schachtmitte.Y.ToString();
            textBoxSoilHeigth.Text = currentManhole.GroundLevelOld.ToString();
            textBoxSZ.Text = currentManhole.Schachtmitte.Z.ToString();
            textBoxSD.Text = currentManhole.BasisDurchmesser.ToString();
            textBoxWandstaerke.Text = currentManhole.Wandstaerke.ToString();

            // Material names come from the first column of the options table and fill both
            // material combos at once, so both lists have the same entries.
            if (comboBoxMat.Properties.Items.Count == 0)
            {
                foreach (DataRow dr in WeldeLin.Get().dtOptionsMaterials.Rows)
                {
                    int index = comboBoxMat.Properties.Items.Add(dr[0].ToString());
                    int index2 = comboBoxMatUp.Properties.Items.Add(dr[0].ToString());
                }
            }
            comboBoxMat.Text = currentManhole.Material;
            comboBoxMatUp.Text = currentManhole.MatTopSection;

            comboGerinneTyp.Text = currentManhole.GerinneTyp;

            // Drainage kinds come from the entwTypeList names except "Undefiniert"; the selection
            // below picks these entries by index, not by text.
            if (comboBoxTyp.Properties.Items.Count == 0)
            {
                foreach (string s in Enum.GetNames(typeof(entwTypeList)))
                {
                   if (s != "Undefiniert")
                    comboBoxTyp.Properties.Items.Add(s);
                }
                // The outline combo lists the schachtTypeList names in enum order, and the
                // selection below also uses indices.
                foreach (string s in Enum.GetNames(typeof(GarvotorSchacht.schachtTypeList)))
                {
                    int index = comboBoxDrainType.Properties.Items.Add(s);
                }

            }

            // Cleared before refilling so that repeated calls do not add the type names again.
            comboBoxS_Type.Properties.Items.Clear();

            foreach (string s in clsManholeAsMeterTool.manholeTypeDict.Values)
            {
                int index = comboBoxS_Type.Properties.Items.Add(s);
            }
            comboBoxS_Type.SelectedItem = currentManhole.typeName;


            // A new manhole takes the last entered working space, floor thickness and wall
            // thickness, when remembered, instead of the manhole's own values; this overrides the
            // wall thickness set above.
            if ((isNew) && (lastArbeitsraum != ""))
                textBoxArbeitsraum.Text = lastArbeitsraum;
            else
                textBoxArbeitsraum.Text = currentManhole.Arbeitsraum.ToString();

            if ((isNew) && (lastBodedicke != ""))
                textBoxDickeBoden.Text = lastBodedicke;
            else
                textBoxDickeBoden.Text = currentManhole.Bodenstaerke.ToString();

            if ((isNew) && (lastWandstaerke != ""))
                textBoxWandstaerke.Text = lastWandstaerke;
            else
                textBoxWandstaerke.Text = currentManhole.Wandstaerke.ToString();

            checkBoxExisting.Checked = currentManhole.IsExisting;
            cBisAutomaticFall.Checked = currentManhole.IsAutomaticFall;
            checkPanel.Checked = currentManhole.HasPanel;

            // Runs after cBisAutomaticFall has been set, because it reads that box to decide
            // whether the fall box is enabled.
            setFallText();

            // rund, polygonal and fiktiv select outline entries 0, 1 and 2; polygonal and fictive
            // manholes also adjust their dedicated controls, and any other type leaves the
            // selection unchanged.
            if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                comboBoxDrainType.SelectedIndex = 0;
            else if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                comboBoxDrainType.SelectedIndex = 1;
                SetPolyCtrls(true);
            }
            else if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
            {
                comboBoxDrainType.SelectedIndex = 2;
                setCtrlsForFictive();
            }
           
            
            
            textBoxBuildingTop.Text = currentManhole._BuildingTop.ToString();
            textBoxCeilingThickness.Text = currentManhole._BuildingCeilingThickness.ToString();

            ceilingThickness = "";
            buildingTop = "";




            // Maps the drainage kind to the combo position: Unbestimmt 0, Schmutzwasser 1,
            // Regenwasser 2, Kombi 3; other kinds leave the selection unchanged.
            if (currentManhole.entwaesserungsType == entwTypeList.Schmutzwasser)
                comboBoxTyp.SelectedIndex = 1;
            else if (currentManhole.entwaesserungsType == entwTypeList.Regenwasser)
                comboBoxTyp.SelectedIndex = 2;
            else if (currentManhole.entwaesserungsType == entwTypeList.Unbestimmt)
                comboBoxTyp.SelectedIndex = 0;
            else if (currentManhole.entwaesserungsType == entwTypeList.Kombi)
                comboBoxTyp.SelectedIndex = 3;



            textBoxAZ.Text = currentManhole.AzID;
            textBoxOrt.Text = currentManhole._LocationString;


            // Set only at the end, so code checking this flag ignores the edits made while the
            // editors were being filled.
            controlsAreReady = true;


        }


        /// <summary>
        /// Saving is refused while the shaft designer is open, before any values are checked.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (!TestSubForm())
                return;

            TestAndSave();
        }

        /// <summary>
        /// Shows a notice and returns false when the entry shaft designer is still open.
        /// </summary>
        private bool TestSubForm()
        {
            if (entryShafts != null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Der Schachtdesigner ist offen!", "Hinweis");
                return false;
            }
            return true;
        }


        /// <summary>
        /// Validates and applies the editor values, then runs the add path or the edit path, and
        /// finally refreshes drawing, grid and editors.
        /// </summary>
        private void TestAndSave()
        {
            // Nothing is saved unless both validation and applying the values succeed; isSaved is
            // set only after both.
            if (TestValues())
            {
                if (!setValues())
                    return;
                isSaved = true;
            }
            else
                return;

            // New manhole: if adding it to the network fails, the method stops before the editors
            // are reset.
            if (isNew)
            {
                if (!WeldeLin.Get().AddManhole(LocSchacht, true))
                    return;

                // Clears the grid selection so the manhole just added is no longer the current
                // drain.
                drainMainGrid._Instance.SetCurrentDrain(null);


                // Remembered before currentManhole is replaced, because the replacement is
                // prefilled from these values.
                lastArbeitsraum = textBoxArbeitsraum.Text;
                lastBodedicke = textBoxDickeBoden.Text;
                lastWandstaerke = textBoxWandstaerke.Text;
                lastTyp = currentManhole.entwaesserungsType;

                // Prepares a fresh manhole for the next entry with the previous base diameter,
                // global options and the same drainage kind, then assigns it the next number.
                currentManhole = new GarvotorSchacht();
                currentManhole.BasisDurchmesser = this.previousBaseDiameter;
                currentManhole.setGlobalOptions();
                currentManhole.entwaesserungsType = lastTyp;

                setNextDrainNumber();
            }
            else// save Changes
            {
                // Renaming uses the old number to find the manhole in the network.
                if (this.backupNumber != currentManhole.Nummer)
                    WeldeLin.Get().ChangeManholeName(this.backupNumber, this.currentManhole);

                // Becomes true for any height, shape or position change, and such changes must be
                // allowed by AllowMovement.
                Boolean testHasMoved = false;

                // A changed base height is checked against every connected pipe. Where this
                // manhole is Manhole1, a base at or above the pipe end Z is questioned; otherwise
                // a base below the pipe start Z is. For example, a base of 101.50 against an end Z
                // of 101.20 asks the user, and answering Yes aborts the save.
                if (this.backupCenter.Z != currentManhole.Schachtmitte.Z)
                {
                    testHasMoved = true;
                    foreach (GarvotorHaltung pipe in currentManhole.ConnectedPipeList)
                    {
                        if (this.currentManhole.Equals(pipe.Manhole1))
                        {
                            if ((currentManhole.Schachtmitte.Z >= pipe.Haltungsende.Z) && StopSave(pipe))
                                return;

                        }
                        else if ((currentManhole.Schachtmitte.Z < pipe.Haltungsanfang.Z) && StopSave(pipe))
                            return;
                    }

                }

                // Diameter or outline changes count as a move and mark the shape as changed for
                // RefreshAfterEdit.
                if ((this.backupBaseDiameter != currentManhole.BasisDurchmesser) ||
                (this.backupManholeType != currentManhole.ManholeType))
                {
                    testHasMoved = true;
                    shapeHasChanged = true;
                }

                // True only for a horizontal move of the manhole centre; a height-only change does
                // not set it.
                Boolean testHasShifted = false;

                if ((this.backupCenter.X != currentManhole.Schachtmitte.X) ||
                    (this.backupCenter.Y != currentManhole.Schachtmitte.Y))
                {
                    testHasMoved = true;
                    testHasShifted = true;
                }

                // If the manhole refuses the move, the method returns before any geometry is
                // refreshed and the form stays open.
                if (testHasMoved)
                {
                    if (!currentManhole.AllowMovement())
                        return;
                }
                // Pipe coordinates are recalculated only on the change to polygonal; a fictive
                // manhole has all its parts cleared.
                if ((currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal) && (!this.wasPoly))
                {
                    currentManhole.setPipeCoordsAtSpecialManhole();
                }
                else if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    currentManhole.ClearAllManholeParts();
                }


                // Receives the old base Z and the old cover Z from the backup, so pipes and parts
                // can be adjusted by the height difference.
                currentManhole.RefreshAfterEdit(this.backupCenter.Z, this.backupShaft.CenterCover.Z, testHasShifted, this.shapeHasChanged, false, true);
                // Only the edit path hides the form; after adding a new manhole it stays open for
                // the next entry.
                HideMe();

            }

            // Common tail of both paths: registers the channel type, redraws the network, selects
            // LocSchacht in the grid and reloads the editors from currentManhole.
            WeldeLin.Get().AddGerinneTyp(currentManhole.GerinneTyp);
            WeldeLin.Get().DrawNet();
            drainMainGrid._Instance.SetCurrentDrain(LocSchacht);
            setTextboxes();

            // Temporary graphics and check points are cleared after every successful save.
            WeldeLin.Get().clearTempGrafic();
            WeldeLin.Get().clearMGL();

            ResetCheckPoints();
            // Fictive manholes trigger a warning once they have been saved.
            if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                currentManhole.WarnFicitive();
        }


        /// <summary>
        /// Sets the NN box again before hiding, so the next load starts with absolute base heights.
        /// </summary>
        private void HideMe()
        {
            checkBoxNN.Checked = true;
            this.Hide();
            return;
        }

        private void ResetCheckPoints()
        {
            this.baseCheckPoint = new PointNullable();
            this.coverCheckPoint = new PointNullable();
        }

        /// <summary>
        /// Shows the pipe description and asks whether to abort; only a Yes answer stops the save.
        /// </summary>
        private bool StopSave(GarvotorHaltung pipe)
        {
            if (garvotorMessageBox.ShowMessage(pipe.ToString() + "\n Wollen Sie den Vorgang abbrechen?", null) == DialogResult.Yes)
                return true;

            return false;
        }

        #region baseHeight
        /// <summary>
        /// Returns the base height and stores it in baseCheckPoint. With NN checked, the base box
        /// holds an absolute height; unchecked, it holds a depth below the cover, e.g. cover 105.30
        /// and depth 2.10 give 103.20. An unparsable base box gives 0.
        /// </summary>
        private double GetBaseHeight()
        {
            double baseHeigth = 0;
            double z;

            if (garvotorFormat.TryParse(textBoxSZ.Text, out z))
            {
                if (!checkBoxNN.Checked)
                {
                    double z1;
                    if (garvotorFormat.TryParse(textBoxDZ.Text, out z1))
                        baseHeigth = z1 - z;
                }
                else
                    baseHeigth = z;
            }

            baseCheckPoint.SetZ(baseHeigth);
            return baseHeigth;
        }

        #endregion

        /// <summary>
        /// Sets an error text and returns false when the parsed value is zero; the result depends
        /// only on the parsed value, not on whether parsing succeeded.
        /// </summary>
        private bool HasAnyValue(TextEdit currentEdit)
        {
            double value;
            bool res = garvotorFormat.TryParse(currentEdit.Text, out value);
            if (value == 0)
            {
                currentEdit.ErrorText = "Wert muss aus Objektgründen größer null sein!";
                return false;
            }
            return true;
        }



        /// <summary>
        /// Editing the cover clears the errors on both the cover box and the base height box, since
        /// in depth mode the base height is derived from both.
        /// </summary>
        private void textBoxCover_EditValueChanged(object sender, EventArgs e)
        {
            textBoxes_EditValueChanged(sender, e);
            textBoxes_EditValueChanged(textBoxSZ, e);
        }

        /// <summary>
        /// The counterpart for the base box clears the cover height error as well.
        /// </summary>
        private void textBoxCenter_EditValueChanged(object sender, EventArgs e)
        {
            textBoxes_EditValueChanged(sender, e);
            textBoxes_EditValueChanged(textBoxDZ, e);
        }

        /// <summary>
        /// Any edit removes the error text from the box that raised the event.
        /// </summary>
        private void textBoxes_EditValueChanged(object sender, EventArgs e)
        {
            ((TextEdit)sender).ErrorText = "";
        }
    }
}
