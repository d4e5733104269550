/*
 * Edits one pipe (GarvotorHaltung) held in currentPipe through a single reusable dialog instance.
 * The pipe is either a new one drawn between two manholes picked in the graphic or an existing
 * one. A caller gets the form with Get, assigns the pipe through LocPipe and sets isNew; loading
 * then runs IniForm, which fills the drainage-type combo and the controls from the pipe. The
 * manhole search buttons pick manholes interactively, rebuild geometry and lengths in
 * SetPipeValues and draw a temporary preview, and the material button copies a pipe-list row into
 * the profile fields. Save clears the preview and runs TestAndSave, while the results button
 * writes the input into the pipe and opens a plot for it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using lorlaZa;
using GeometrieManager;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;


namespace WeldeLin
{
    /// <summary>
    /// Creates a new pipe between selected manholes. If a pipe was selected, its datas are being edited.
    /// </summary>
    public sealed partial class frmEditPipeDX : XtraForm
    {
        /// <summary>
        /// Connection side derived in SetButtonEnabled from which of the two manholes are real (not
        /// fiktiv); it is a field, so it keeps the value from the last call.
        /// </summary>
        private haltungsAnschlussTyp locHat;

        /// <summary>
        /// Instance returned by Get; the constructor also stores itself here, so any new
        /// construction replaces the stored instance.
        /// </summary>
        private static frmEditPipeDX myEditForm = null;

        /// <summary>
        /// Set by the caller before the form loads: true enables both manhole search buttons and
        /// gives the pipe a fresh number, false selects the combo entry from the pipe's drainage
        /// type.
        /// </summary>
        public bool isNew;
        /// <summary>
        /// isLoaded becomes true at the end of IniForm; isSaved is reset to false at the start of
        /// every IniForm call.
        /// </summary>
        bool isLoaded;
        bool isSaved;

        string oldName = "";
        /// <summary>
        /// Width of an existing pipe, captured in IniForm before any edit; a new pipe does not set
        /// it.
        /// </summary>
        double oldWidth;
        double oldZ;
        /// <summary>
        /// Wall thickness at bottom and crown, copied from the picked pipe-list row in setMaterial
        /// and written to the pipe by SetPipeValues; both stay 0 until a material is picked.
        /// </summary>
        double wstSohle;
        double wstScheitel;

        bool textSplitStatus;

        /// <summary>
        /// Manufacturer of the last picked pipe-list row; while it is empty, SetPipeCtrls shows "@"
        /// instead of a description.
        /// </summary>
        string manufactor = "";
        string pipeOZ = "";
        /// <summary>
        /// Stays -1 until a row is picked; a row whose RohrID does not parse leaves 0 here, because
        /// int.TryParse writes 0 on failure.
        /// </summary>
        int pipeID = -1;

        /// <summary>
        /// Profile values parsed from the text boxes in SetPipeValues and copied into the pipe
        /// there.
        /// </summary>
        double thicknessWall;
        double pipeWidth;
        double pipeHigth;
        GarvotorHaltung currentPipe;

        WeldeLin kanalnetz = WeldeLin.Get();

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TextEdit textBoxPipeNumber;
        private LayoutControlItem layoutControlItemHaltungsNummer;
        private EmptySpaceItem emptySpaceItem1;
        private TextEdit textBoxPitSlope;
        private TextEdit textBoxTrenchWidth;
        private TextEdit textBoxHigth;
        private TextEdit textBoxMaterial;
        private TextEdit textBoxToManhole;
        private TextEdit textBoxFromManhole;
        private LayoutControlItem layoutControlItemVonSchacht;
        private LayoutControlItem layoutControlItemBisSchacht;
        private LayoutControlItem layoutControlItemMaterial;
        private LayoutControlItem layoutControlItemProfilhöhe;
        private LayoutControlItem layoutControlItemGrabenbreite;
        private LayoutControlItem layoutControlItemBöschungsneigung;
        private CheckEdit cbendFix;
        private CheckEdit checkBoxAlwaysShoring;
        private CheckEdit cbStartFix;
        private TextEdit textBoxThickness;
        private TextEdit textBoxWidth;
        private TextEdit textBoxProfileType;
        private TextEdit textBoxHeight2;
        private TextEdit textBoxHeight1;
        private TextEdit textBoxAZ;
        private LayoutControlItem layoutControlItemOrt;
        private LayoutControlItem layoutControlItemSohlhöheAnfang;
        private LayoutControlItem layoutControlItemSohlhöheEnde;
        private LayoutControlItem layoutControlItemProfiltyp;
        private LayoutControlItem layoutControlItemProfilbreite;
        private LayoutControlItem layoutControlItemWandstärkeKämpfer;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private CheckEdit checkBoxDrainWater;
        private CheckEdit checkBoxTrennSys;
        private CheckEdit cbExisting;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton buttonSearchMaterial;
        private SimpleButton buttonSearchFrom;
        private SimpleButton buttonSearchTo;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem10;
        private ComboBoxEdit comboType;
        private LayoutControlItem layoutControlItem12;
        private SimpleButton buttonPipeResults;
        private SimpleButton buttonInfo;
        private SimpleButton buttonKinks;
        private SimpleButton buttonSearchPoint;
        private LabelControl labelTotalLength;
        private LabelControl labelPipeLength;
        private SimpleButton button1Options;
        private LayoutControlGroup layoutControlGroupHaltung;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroupOptionen;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlGroup layoutControlGroupInformationen;
        private LayoutControlItem layoutControlItemRohrlänge;
        private LayoutControlItem layoutControlItemHaltungslänge;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlGroup layoutControlGroupSohlhöhe;
        private LayoutControlGroup layoutControlGroupHaltungspunkte;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private SimpleButton buttonCopyExt;
        private TextEdit textBoxGrabenVerl;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private CheckEdit checkBoxSplittText;
        private SimpleButton buttonTextStandard;
        private SimpleButton buttonClose;
        private SimpleButton buttonSave;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlGroup layoutControlGroupTexte;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlItem layoutControlItem20;
        private LabelControl labelPipeDescr;
        private LayoutControlItem layoutControlItem9;
        private CheckEdit checkBoxEN;
        private LayoutControlItem layoutControlItem23;
        private CheckEdit checkBoxPitSlope;
        private LayoutControlItem layoutControlItem24;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;
        private SimpleButton butElevationEnd;
        private SimpleButton butElevationStart;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem26;

        /// <summary>
        /// Private because singleton.
        /// </summary>
        frmEditPipeDX()
        {
			InitializeComponent();
            // Registers this instance even when it is built without Get. SetIcons must follow
            // InitializeComponent because it uses the buttons created there.
            myEditForm = this;
            SetIcons();
        }

        /// <summary>
        /// Creates the form on the first call and returns the same instance afterwards; saving an
        /// existing pipe hides the form rather than closing it, so it can be shown again.
        /// </summary>
        public static frmEditPipeDX Get()
        {
            if (myEditForm == null)
            {
                myEditForm = new frmEditPipeDX();
            }
            return myEditForm;
        }

        /// <summary>
        /// Pipe the form edits. It must be assigned before the form loads, because IniForm, the
        /// search handlers and SetButtonEnabled read its members directly.
        /// </summary>
        public GarvotorHaltung LocPipe
        {
            get { return currentPipe; }
            set { currentPipe = value; }
        }
        /// <summary>
        /// Loads each button image at 24 by 24 pixels from the shared image manager; the two point
        /// buttons share one image, as do the text-standard button and both elevation buttons.
        /// </summary>
        public void SetIcons()
        {
            buttonSearchFrom.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("disk2_32x32.png", true, 24, 24);
            buttonSearchTo.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("disk2_32x32.png", true, 24, 24);
            buttonSearchMaterial.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("database_32x32.png", true, 24, 24);
            buttonCopyExt.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("copy_HS.png", true, 24, 24);
            button1Options.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("gearwheel_32x32.png", true, 24, 24);
            buttonPipeResults.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("graphWaveFilled_32x32.png", true, 24, 24);
            buttonInfo.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HelpDataRequested_32x32.png", true, 24, 24);
            buttonSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("button_ok_32x32.png", true, 24, 24);
            buttonClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Close_32x32.png", true, 24, 24);
            buttonTextStandard.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ArrowLeft2_32x32.png", true, 24, 24);
            buttonSearchPoint.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GreasePencilHS.png", true, 24, 24);
            buttonKinks.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GreasePencilHS.png", true, 24, 24);
            butElevationStart.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ArrowLeft2_32x32.png", true, 24, 24);
            butElevationEnd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ArrowLeft2_32x32.png", true, 24, 24);
        }

        /// <summary>
        /// Validates the input, writes it into the pipe and only then checks the whole network; a
        /// Kombi manhole or any pipe slope shows a warning and stops. The plot dialog opens modally
        /// for currentPipe only when both checks pass. Because the values are written first, the
        /// pipe keeps them even when no plot follows.
        /// </summary>
        private void buttonPipeResults_Click(object sender, EventArgs e)
        {
            if (!TestInputValues())
            {
                return;
            }

            // With both flags false, geometry, lengths and profile values are refreshed, but the
            // typed bottom heights are not replaced by interpolated ones.
            SetPipeValues(false, false);
            setValues();

            if (WeldeLin.Get().hasCombiManhole())
            {
                DialogResult dialog = garvotorMessageBox.ShowMessage("Auswertung der Rohrsohle hat Fehler \r\n da Schacht vom Typ Kombi enthalten ist.\r\nTypen bitte in den oberen Bereich verschieben.", "Achtung");
                return;
            }

            // Pit slope doesn't work.
            if (WeldeLin.Get().hasAnyPipeSlope())
            {
                DialogResult dialog = garvotorMessageBox.ShowMessage("Auswertung der Rohrsohle hat Fehler, dar eine Gefälle der Haltung auf ebener Strecke nicht unterstützt wird.\r\nEnweder Schachtsohle neu berechnen oder Haltungsgefälle auf 0 setzen." , "Achtung");
                return;
            }

            frmPlotPipeDevEx frmPlotPipe = new frmPlotPipeDevEx(currentPipe);
            DialogResult drrr = frmPlotPipe.ShowDialog();
        }




        private void frmEditPipe_Load(object sender, EventArgs e)
        {
            IniForm();
        }

        /// <summary>
        /// Resets the form for currentPipe each time it is shown. The combo items are added only on
        /// the first call, because the singleton keeps its controls and their items between uses.
        /// </summary>
        public void IniForm()
        {
            isSaved = false;
            if (comboType.Properties.Items.Count < 1)
            {
                // Items follow the order Enum.GetNames returns, which is sorted by value, with the
                // name "Z" skipped; the indexes chosen below refer to positions in this list.
                foreach (string type in Enum.GetNames(typeof(entwTypeList)))
                {
                    if (type != "" + "Z")
                    {
                        comboType.Properties.Items.Add(type);
                    }
                }
            }

            textBoxPitSlope.ErrorText = "";

            if (isNew)
            {
                // A new pipe starts at index 3, the same index that an existing vonSchacht pipe
                // gets below.
                comboType.SelectedIndex = 3;
                buttonSearchFrom.Enabled = true;
                buttonSearchTo.Enabled = true;

                checkBoxSplittText.Enabled = false;

                // Numbers the new pipe one past the current count, for example 12 pipes in
                // dictPipes give "13". The search handlers later overwrite the number box with
                // "from@to".
                int pipeCount = WeldeLin.Get().dictPipes.Count + 1;
                currentPipe.Nummer = pipeCount.ToString();
                checkBoxTrennSys.Checked = currentPipe._IsHalfCover;
                checkBoxEN.Checked = true;
                UpdateTextBox(true);
            }
            else
            {
                // Maps drainage type to combo index: Mischwasser 0, Schmutzwasser 1, Regenwasser
                // 2, vonSchacht 3. Any other type leaves the previous selection in place.
                if (currentPipe.EntwaesserungsType == entwTypeList.Schmutzwasser)
                {
                    comboType.SelectedIndex = 1;
                }
                else if (currentPipe.EntwaesserungsType == entwTypeList.Regenwasser)
                {
                    comboType.SelectedIndex = 2;
                }
                else if (currentPipe.EntwaesserungsType == entwTypeList.Mischwasser)
                {
                    comboType.SelectedIndex = 0;
                }
                else if (currentPipe.EntwaesserungsType == entwTypeList.vonSchacht)
                {
                    comboType.SelectedIndex = 3;
                }
                
                // The manholes of an existing pipe cannot be picked again here.
                buttonSearchFrom.Enabled = false;
                buttonSearchTo.Enabled = false;

                checkBoxSplittText.Enabled = true;

                oldWidth = currentPipe.Breite;
                // The ampersand marks the following letter as the keyboard mnemonic of the button.
                buttonClose.Text = "&" + "Abbr";
            }
            setTextBoxes();
            SetButtonEnabled();
            // Set last, after the controls and button states have been filled.
            isLoaded = true;
        }

        /// <summary>
        /// Picks the start manhole; only a successful pick rebuilds the geometry with the start
        /// height interpolated. The number box is then rebuilt from both manhole boxes, for example
        /// "12@" while no end manhole has been chosen. The drainage check and the preview follow.
        /// </summary>
        private void buttonSearchFrom_Click(object sender, EventArgs e)
        {
            if (SelectManhole(true))
            {
                SetPipeValues(true, false);
            }
            SetButtonEnabled();
            // Load Data of Point
            textBoxPipeNumber.Text = textBoxFromManhole.Text + "@" + textBoxToManhole.Text;
            TestDrainageMethod();
            DrawTemp();
        }

        /// <summary>
        /// End-manhole counterpart. When the start manhole is of type Kombi, the pipe derives its
        /// number from the "from@to" text through SetNamePostfixByType, and the box then shows that
        /// result.
        /// </summary>
        private void buttonSearchTo_Click(object sender, EventArgs e)
        {
            if (SelectManhole(false))
            {
                SetPipeValues(false, true);
            }
            SetButtonEnabled();
            // Load Data of Point
            textBoxPipeNumber.Text = textBoxFromManhole.Text + "@" + textBoxToManhole.Text;
            if (currentPipe.Manhole1 != null)
            {
                if (currentPipe.Manhole1.entwaesserungsType == entwTypeList.Kombi)
                {
                    currentPipe.SetNamePostfixByType(textBoxPipeNumber.Text);
                    textBoxPipeNumber.Text = currentPipe.Nummer;
                }
            }
            DrawTemp();
        }

        /// <summary>
        /// A preview is drawn only when both ends exist; with one manhole missing, nothing is
        /// drawn.
        /// </summary>
        private void DrawTemp()
        {
            if (currentPipe.Manhole1 != null)
            {
                if (currentPipe.Manhole2 != null)
                {
                    WeldeLin.Get().drawTempStandardPipe(currentPipe, true);
                }
            }
        }
        /// <summary>
        /// Keeps the point button disabled until both manholes are set. Otherwise it classifies the
        /// ends: both fiktiv gives keiner and disables the button; only the end fiktiv gives
        /// Anfang; only the start fiktiv gives Ende; neither gives beidseitig. Any of the last
        /// three enables it. The four tests cover every combination, so locHat is assigned on each
        /// call that passes the null check.
        /// </summary>
        private void SetButtonEnabled()
        {
            if ((currentPipe.Manhole1 == null) || ((currentPipe.Manhole2 == null)))
            {
                buttonSearchPoint.Enabled = false;
                return;
            }
            if ((currentPipe.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv) && (currentPipe.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv))
            {
                locHat = haltungsAnschlussTyp.keiner;
            }
            if ((currentPipe.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv) && (currentPipe.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv))
            {
                locHat = haltungsAnschlussTyp.Anfang;
            }
            if ((currentPipe.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv) && (currentPipe.Manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv))
            {
                locHat = haltungsAnschlussTyp.Ende;
            }
            if ((currentPipe.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv) && (currentPipe.Manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv))
            {
                locHat = haltungsAnschlussTyp.beidseitig;
            }
            if (locHat == haltungsAnschlussTyp.keiner)
            {
                buttonSearchPoint.Enabled = false;
            }
            else
            {
                buttonSearchPoint.Enabled = true;
            }
        }
        /// <summary>
        /// Opens an interactive selection limited to GarvotorSchacht. isFirst decides which end,
        /// and which text box, receives the picked manhole. TestAndSetType runs on the manhole
        /// before its number is shown, and the context is closed on both return paths.
        /// </summary>
        private bool SelectManhole(bool isFirst)
        {
            // Select object
            graphicInteractiveContext myCtx = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            myCtx.AddSelectionByType(typeof(GarvotorSchacht));
            myCtx.DisplayText("Please select start manhole  ");

            if (myCtx.SelectObject() == InputKind.InputSelect)
            {
                try
                {
                    // Only GarvotorSchacht objects can be selected. If the cast or the type test
                    // still throws, the context is closed and false is returned, so the pipe
                    // values are not reset.
                    GarvotorSchacht locObject = (GarvotorSchacht)myCtx.SelectedObject;
                    if (isFirst)
                    {
                        currentPipe.Manhole1 = locObject;
                        currentPipe.Manhole1.TestAndSetType();
                        textBoxFromManhole.Text = currentPipe.Manhole1.Nummer;
                    }
                    else
                    {
                        currentPipe.Manhole2 = locObject;
                        currentPipe.Manhole2.TestAndSetType();
                        textBoxToManhole.Text = currentPipe.Manhole2.Nummer;
                    }
                }
                catch
                {
                    myCtx.CloseContext();
                    return false;
                }
            }
            myCtx.CloseContext();
            return true;
        }

        /// <summary>
        /// Compares the centre heights of start and end manhole with the project flow setting and
        /// asks the user when they disagree. Yes returns true and any other answer returns false.
        /// Example: with isInFlowDirection true, Z1 = 100.0 and Z2 = 100.5 give -0.5, which is
        /// below 0, so the question is shown. Equal heights never prompt in either mode, and true
        /// is returned whenever no question is asked.
        /// </summary>
        private bool testFlowDirection()
        {
            if (WeldeLin.Get().isInFlowDirection)
            {
                if ((currentPipe.Manhole1.Schachtmitte.Z - currentPipe.Manhole2.Schachtmitte.Z) < 0)
                {
                    if (garvotorMessageBox.ShowMessage("Die Fließrichtung ist negativ, d. h. hier kommt vom unteren Schacht ein Haltungsanfang, aber es kommt auch von oberen Schacht eine Haltung.\r\nRichtig ?") == DialogResult.Yes)
                    {
                        return true;
                    }
                    return false;

                }
            }
            if (!WeldeLin.Get().isInFlowDirection)
            {
                if ((currentPipe.Manhole1.Schachtmitte.Z - currentPipe.Manhole2.Schachtmitte.Z) > 0)
                {
                    if (garvotorMessageBox.ShowMessage("Die Fließrichtung ist im Projekt positiv, d. h. hier kommt vom unteren Schacht ein Haltungsanfang, aber es kommt auch von oberen Schacht eine Haltung.\r\nRichtig ?") == DialogResult.Yes)
                    {
                        return true;
                    }
                    return false;
                }

            }
            return true;

        }

        /// <summary>
        /// Each flag names an end whose bottom height is recalculated. A flagged end without a
        /// manhole shows a message and returns before anything changes. Otherwise the method
        /// rebuilds the geometry, length labels and trench width, interpolates the flagged heights
        /// from the manhole centre heights, and copies the profile values into the pipe.
        /// </summary>
        private void SetPipeValues(bool resstHigth1, bool resstHigth2)
        {
            if (resstHigth1)
            {
                if (currentPipe.Manhole1 == null)
                {
                    DialogResult locDialog1 = garvotorMessageBox.ShowMessage("Bitte einen Schacht auswählen.", "Fehler");
                    return;
                }
            }
            if (resstHigth2)
            {
                if (currentPipe.Manhole2 == null)
                {
                    DialogResult locDialog2 = garvotorMessageBox.ShowMessage("Bitte einen Schacht auswählen.", "Fehler");
                    return;
                }
            }


            // Geometry must be rebuilt first, because the lengths and interpolated heights below
            // are read from it.
            currentPipe.CreatePipeGeom();

       
            labelTotalLength.Text = "   " + currentPipe.Haltungslaenge.ToString() + "  [m]";
            labelPipeLength.Text = "   " + currentPipe.Rohrlaenge.ToString() + "  [m]";

            if (resstHigth1)
            {
                if (currentPipe.Manhole1 != null)
                {
                    textBoxHeight1.Text = currentPipe.interpolPipeStartAsText(currentPipe.Manhole1.Schachtmitte.Z);
                }
            }

            if (resstHigth2)
            {
                if (currentPipe.Manhole2 != null)
                {
                    textBoxHeight2.Text = currentPipe.interpolPipeEndAsText(currentPipe.Manhole2.Schachtmitte.Z);
                }
            }

            textBoxTrenchWidth.Text = currentPipe.Grabenbreite.ToString();

            // TryParse writes 0 when parsing fails, so an empty or non-numeric width, height or
            // thickness box puts 0 into the pipe; parsing uses the current culture.
            double.TryParse(textBoxThickness.Text, out thicknessWall);
            bool ok = double.TryParse(textBoxWidth.Text, out pipeWidth);
            bool ok2 = double.TryParse(textBoxHigth.Text, out pipeHigth);

            currentPipe.Breite = pipeWidth;
            currentPipe.Hoehe = pipeHigth;
            currentPipe.WandstaerkeKaempfer = thicknessWall;
            // These two thicknesses come from the last setMaterial call, not from any text box.
            currentPipe.WandstaerkeSohle = wstSohle;
            currentPipe.WandstaerkeScheitel = wstScheitel;
        }

        /// <summary>
        /// Asks first, because recalculating both heights overwrites the values the user entered;
        /// only Yes recalculates.
        /// </summary>
        private void buttonAct_Click(object sender, EventArgs e)
        {

            if (garvotorMessageBox.ShowMessage("Alle Änderungen betnutzerdefinierter Werte gehen verloren.\r\nOk?") == DialogResult.Yes)
            {
                SetPipeValues(true, true);
            }
        }

        private void buttonSearchMaterial_Click(object sender, EventArgs e)
        {
            setMaterial();
        }

        /// <summary>
        /// Shows the pipe list and reads the selected row; with no row selected, nothing changes.
        /// Width and height both come from Durchmesser, and the thickness box gets
        /// WandstHorizontal. For example, Durchmesser "300" fills both boxes with "300" and sets
        /// Breite to 300.
        /// </summary>
        private void setMaterial()
        {

            xFrmPipeList.showMe(true);

            System.Data.DataRow locRow = xFrmPipeList.internaldialog.selRow;
            if (locRow == null)
            {
                return;
            }
            manufactor = locRow["Hersteller"].ToString();
            pipeOZ = locRow["OZ"].ToString();

            double selectedWidth;
            bool ok = double.TryParse(locRow["Durchmesser"].ToString(), out selectedWidth);
            // Crown thickness comes from WandstHorizontal and bottom thickness from WandstMittig;
            // each stays 0 if its value does not parse.
            bool ok2 = double.TryParse(locRow["WandstHorizontal"].ToString(), out wstScheitel);
            bool ok3 = double.TryParse(locRow["WandstMittig"].ToString(), out wstSohle);
            bool ok4 = int.TryParse(locRow["RohrID"].ToString(), out pipeID);

            SetPipeCtrls(locRow["Werkstoff"].ToString(), locRow["Durchmesser"].ToString(), locRow["Durchmesser"].ToString(), locRow["Rohrprofiltyp"].ToString(), locRow["WandstHorizontal"].ToString());
            // The width is set directly so the preview drawn next uses the new diameter; height
            // and thicknesses reach the pipe only at the next SetPipeValues call.
            currentPipe.Breite = selectedWidth;
            DrawTemp();
        }

        /// <summary>
        /// Concatenating with "" turns a null value into an empty box. A manufacturer name longer
        /// than 25 characters is cut to its first 25, so a 30-character name loses its last five.
        /// </summary>
        private void SetPipeCtrls(string material, string width, string height, string type, string wallThickenss)
        {
            textBoxMaterial.Text = "" + material;
            textBoxWidth.Text = "" + width;
            textBoxHigth.Text = "" + height;
            textBoxProfileType.Text = "" + type;
            textBoxThickness.Text = "" + wallThickenss;
            if (manufactor != string.Empty)
            {
                int maxLength = 25;
                string manuString = manufactor;
                if (manufactor.Length > maxLength)
                {
                    manuString = manufactor.Substring(0, maxLength);
                }
                labelPipeDescr.Text = "Der Profiltyp wurde von der Rohrliste übernommen:" + manuString;
            }
            else
            {
                labelPipeDescr.Text = "@";
            }
        }

        

        /// <summary>
        /// The preview is cleared before TestAndSave runs, so a failed save also removes it, and
        /// the form stays open on failure. After a successful save, an existing pipe hides the
        /// form, while a new pipe leaves it open.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            WeldeLin.Get().clearTempGrafic();
            // clear Temp                                                   
            if (!TestAndSave())
            {
                return;
            }
            if (!isNew)
            {
                Hide();
            }
        }

        /// <summary>
        /// Warns only when the start manhole is Kombi and the combo index is outside 1 to 2, that
        /// is 0 or 3; the selection itself is not changed. Without a start manhole nothing happens.
        /// </summary>
        private void TestDrainageMethod()
        {
            if (currentPipe.Manhole1 == null)
            {
                return;
            }
            if (currentPipe.Manhole1.entwaesserungsType == entwTypeList.Kombi)
            {
                if ((comboType.SelectedIndex < 1) || (comboType.SelectedIndex > 2))
                {
                    DialogResult locResult = garvotorMessageBox.ShowMessage("Der Schacht ist vom Entwässerungstyp Kombi. Las Haltungsentwässerungstyp auf " + Environment.NewLine + "Mischwasser", "Achtung");
                }
            }
        }
    }

}
