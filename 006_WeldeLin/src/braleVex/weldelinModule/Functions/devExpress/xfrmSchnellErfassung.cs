/*
 * Runs a quick capture that digitizes a chain of manholes from picked points and joins each
 * consecutive pair with a pipe taken from a chosen catalogue entry. startErfassung checks the
 * form, then hands over to startDigitizing. That method loops once per manhole: it takes a
 * position, derives the number and the cover and bottom elevations from the selected modes,
 * registers the manhole, and from the second one on calls addPipe. selPipeMat fills the catalogue
 * fields, and setPipeVal copies them into locPipe before each pipe is stored. A static field holds
 * the single open instance, and FormClosed clears it together with the dragging flag that Init
 * sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using garvotor_Imagemanagement;

namespace braleVex.weldelinModule.Functions.devExpress {
    /// <summary>
    /// Has a private constructor, so instances come only from showSchnellerfassungDialog, which
    /// keeps one in localInstance.
    /// </summary>
    public class xFrmSchnellErfassung : DevExpress.XtraEditors.XtraForm {
        #region Attributes
        /// <summary>
        /// Height and width of the selected catalogue pipe, parsed in selPipeMat; a failed parse
        /// leaves 0. startErfassung divides rohrBreite by 1000 before comparing it with the manhole
        /// diameter.
        /// </summary>
        private double rohrHoehe;
        private double rohrBreite;
        /// <summary>
        /// Manhole fall. The default of 2.0 stays until startErfassung parses tBFall, which it does
        /// only while that box is enabled; startDigitizing assigns it to FixFall only when the
        /// automatic manhole fall option is ja.
        /// </summary>
        private double sohlsprungSchacht = 2.0;
        /// <summary>
        /// Diameter and cover height read from the text boxes, for every new manhole in the loop,
        /// by setManholeVal; startErfassung also parses the diameter for its size check.
        /// </summary>
        private double durchmesserSchacht;
        private double deckelhoehe;
        /// <summary>
        /// Bottom elevation returned by the text pick when the bottom mode is FromText.
        /// </summary>
        private double sohlhoehe;
        /// <summary>
        /// Wall thickness values from the catalogue row, passed to the pipe template in setPipeVal.
        /// </summary>
        private double wst;
        private double wstK;
        private double wstS;
        /// <summary>
        /// The empty default means no pipe has been chosen yet; startErfassung then keeps opening
        /// the pipe list until a row is taken or the user aborts.
        /// </summary>
        private string rohrMat = "";
        private string hersteller = "";
        private WeldeLin.ProfilePipeTypes typ;
        private string OZ;
        /// <summary>
        /// Stays -1 until a catalogue row is read; if that row's id does not parse, TryParse sets
        /// it to 0.
        /// </summary>
        private int rohrID = -1;
        /// <summary>
        /// Interactive graphic context, created anew for each digitizing run and closed when the
        /// run's loop ends.
        /// </summary>
        private lorlaZa.graphicInteractiveContext GIC;
        /// <summary>
        /// Existing manhole chosen as the start point through searchManhole. When it is set,
        /// startDigitizing begins with counter 1, so the first new manhole is already joined to it
        /// by a pipe.
        /// </summary>
        private WeldeLin.GarvotorSchacht selectedSchacht = null;
        /// <summary>
        /// Pipe being built. Manhole1 is the previous manhole and Manhole2 the current one; addPipe
        /// replaces it with a new empty object once the pipe is stored.
        /// </summary>
        private WeldeLin.GarvotorHaltung locPipe;
        /// <summary>
        /// Pipes stored in the current run. Back is enabled while it is above 0, and
        /// buttonBack_Click decrements it.
        /// </summary>
        private int newPipeCounter;
        /// <summary>
        /// Terrain horizon chosen in comboBoxDGM; it is queried for Z when the top mode is DGM and
        /// a free coordinate is picked.
        /// </summary>
        private solsaBex.isl_interface_dgmHorizon actHorizon;
        private Number number = Number.Input;
        /// <summary>
        /// Both modes start as unknown, so the combos show the placeholder, and startErfassung
        /// refuses to start until real modes are chosen.
        /// </summary>
        private TopMode topMode = TopMode.unknown;
        private BottomMode bottomMode = BottomMode.unknown;
        #endregion

        /// <summary>
        /// The Description texts are what fennoNor.OwnEnumValues puts into comboBoxTop. initDGM
        /// removes item index 2 (DGM) when no horizons exist, which works only because initControls
        /// adds the values in declaration order.
        /// </summary>
        [TypeConverter(typeof(fennoNor.SelroRo))]
        private enum TopMode {
            [Description("durch Eingabe")]
            Input,
            [Description("aus Text")]
            FromText,
            [Description("aus DGM")]
            DGM,
            /// <summary>
            /// Placeholder entry; IsTopModeOk treats it as "nothing chosen" and marks the combo
            /// with an error.
            /// </summary>
            [Description("Bitte wählen")]
            unknown
        }

        [TypeConverter(typeof(fennoNor.SelroRo))]
        private enum BottomMode {
            [Description("durch Eingabe")]
            Input,
            [Description("aus Text")]
            FromText,
            /// <summary>
            /// Bottom elevation taken as cover elevation minus an entered depth; see
            /// setRelativDepth.
            /// </summary>
            [Description("aus Tiefe")]
            Depth,
            [Description("Bitte wählen")]
            unknown
        }

        /// <summary>
        /// Switched by checkEditTextwahl. With Input the number comes from prefix plus counter;
        /// with FromText it comes from a picked drawing text in pickNumberFromText.
        /// </summary>
        [TypeConverter(typeof(fennoNor.SelroRo))]
        private enum Number {
            [Description("durch Eingabe")]
            Input,
            [Description("aus Text")]
            FromText,
        }

        /// <summary>
        /// Context used by SetModel to bind the editors to lastValueModel.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext mVVMContext = new DevExpress.Utils.MVVM.MVVMContext();

        /// <summary>
        /// Holds the last entered wall thickness, work space, materials and channel type. The
        /// properties are virtual, as DevExpress POCO view models need for change notification.
        /// </summary>
        internal class SchnellErfassungLasValueModel {

            internal SchnellErfassungLasValueModel() {
                // Defaults used until the user edits the bound fields: work space 0.4 and wall
                // thickness 0.10.
                this.LastArbeitsraum = 0.4;
                this.LastWandstaerke = 0.10;
            }

            public virtual double LastArbeitsraum { get; set; }

            public virtual double LastWandstaerke { get; set; }

            public virtual string LastMat { get; set; }

            public virtual string LastMatUp { get; set; }

            public virtual string LastGerinneTyp { get; set; }
        }

        #region constructors
        private xFrmSchnellErfassung() {
            InitializeComponent();
        }
        #endregion

        #region Singleton
        /// <summary>
        /// Set on first show and reset to null in FormClosed, so the next call creates a new form
        /// instead of showing a disposed one.
        /// </summary>
        private static xFrmSchnellErfassung localInstance = null;
        #endregion

        #region SingletonLastValueModel
        /// <summary>
        /// Static, so its values belong to the class and outlast any one form instance.
        /// </summary>
        private static SchnellErfassungLasValueModel lastValueModel = new SchnellErfassungLasValueModel();
        #endregion

        #region singletonFunctions
        /// <summary>
        /// Creates the form only when none is open and shows it modeless; with an owner it stays
        /// tied to that window.
        /// </summary>
        public static void showSchnellerfassungDialog(IWin32Window owner) {
            if (localInstance == null) {
                localInstance = new xFrmSchnellErfassung();
            }
            if (owner != null) {
                localInstance.Show(owner);
            } else {
                localInstance.Show();
            }
        }
        #endregion

        #region Rohr

        private void buttonSearchPipe_Click(object sender, EventArgs e) {
            selPipeMat();
        }

        /// <summary>
        /// Reads selRow from the pipe list dialog after showing it; a null row means nothing was
        /// chosen and the method returns false without changing the current pipe data. Every
        /// numeric field is read with TryParse, so a bad cell becomes 0 instead of throwing.
        /// </summary>
        private bool selPipeMat() {
            WeldeLin.xFrmPipeList.showMe(true, this);
            DataRow dr = WeldeLin.xFrmPipeList.internaldialog.selRow;
            if (dr == null) {
                return false;
            }
            // The first successful selection creates the pipe template that startDigitizing and
            // setPipeVal fill in.
            if (locPipe == null) {
                locPipe = new WeldeLin.GarvotorHaltung();
            }

            rohrMat = dr[R.material].ToString();
            bool x = double.TryParse(dr[R.width].ToString(), out rohrBreite);
            bool xy = double.TryParse(dr[R.height].ToString(), out rohrHoehe);
            bool b = double.TryParse(dr[R.wst].ToString(), out wst);
            hersteller = dr[R.manufacturer].ToString();
            bool t = double.TryParse(dr[R.wstK].ToString(), out wstK);
            bool tt = double.TryParse(dr[R.wstS].ToString(), out wstS);
            OZ = dr[R.oz].ToString();
            bool t2 = int.TryParse(dr[R.id].ToString(), out rohrID);
            typ = WeldeLin.WeldeLin.Get().getProfileTypByString(dr[R.mName].ToString());

            // Display text is the R.DN prefix, the width and the material, e.g. width 300 and
            // material PVC show as the prefix followed by "300 PVC". Changing the text clears the
            // "must select" error through textBoxPipe_EditValueChanged.
            textBoxPipe.Text = R.DN + rohrBreite.ToString() + " " + rohrMat;
            return true;
        }

        #endregion

        #region Schacht
        /// <summary>
        /// Copies the catalogue values onto the current pipe template. It must run for every new
        /// GarvotorHaltung, because addPipe replaces locPipe with a fresh empty object after
        /// storing the pipe.
        /// </summary>
        private void setPipeVal() {

            locPipe.Breite = rohrBreite;
            locPipe.Hoehe = rohrHoehe;
            locPipe.WandstaerkeKaempfer = wst;
            locPipe.WandstaerkeSohle = wstK;
            locPipe.WandstaerkeScheitel = wstS;
            locPipe.PipeManufactor = hersteller;
            locPipe.Material = rohrMat;
            locPipe.MatKuezel = WeldeLin.WeldeLin.Get().getMatBezISYBAU(locPipe.Material, WeldeLin.IsybauVersions.ISYBAU_2013);
            locPipe.PipeOZ = OZ;
            locPipe.profilTyp = typ;
            locPipe.PipeID = rohrID;

        }

        /// <summary>
        /// Runs once per captured manhole, so changes to these boxes during a run apply to the next
        /// manhole; the loop also writes each manhole's cover Z back into textBoxManholeZ, which
        /// becomes the next default.
        /// </summary>
        private void setManholeVal() {
            bool x = fennoNor.garvotorFormat.TryParse(this.textBoxDiameter.Text, out durchmesserSchacht);
            bool xy = fennoNor.garvotorFormat.TryParse(this.textBoxManholeZ.Text, out deckelhoehe);
        }
        #endregion

        /// <summary>
        /// Checks the form in a fixed order; each failed check shows a message or error text and
        /// returns without digitizing. The order matters: the modes are read into topMode and
        /// bottomMode first, and the later DGM check depends on them.
        /// </summary>
        public void startErfassung() {

            if (!this.IsTopModeOk())
                return;
            if (!this.IsBottomModeOk())
                return;

            // Size check, e.g. width 800 and diameter 1.0 gives 0.8 > 0.61, so the user is asked.
            // A "No" answer aborts the start and writes a suggested diameter: "800" for widths 601
            // to 800 and "1000" above 800. Above 1000 the user is also told to change it. Widths
            // up to 600 leave the text as it is but still abort.
            bool x = double.TryParse((this.textBoxDiameter.Text), out durchmesserSchacht);
            if (rohrBreite / 1000 > durchmesserSchacht-0.39) {
                if (garvotorMessageBox.ShowMessage(R.I950, null) == DialogResult.No) {
                    if (rohrBreite > 600 && rohrBreite < 801) {
                        this.textBoxDiameter.Text = "800";
                    } else if (rohrBreite > 800) {
                        this.textBoxDiameter.Text = "1000";
                    }
                    if (rohrBreite > 1000) {
                        var res =garvotorMessageBox.ShowMessage(R.St_C + this.textBoxDiameter.Text + Environment.NewLine + R.St_CUserChange, R.St_Info, null);
                        return;
                    }
                    garvotorMessageBox.ShowMessage(R.St_C + this.textBoxDiameter.Text + R.St_CIsOk, R.St_Info, null);
                    return;
                }
            }

            // A number is required only while the box is enabled, that is in Number.Input mode;
            // checkEditTextwahl disables the box for text picking.
            if (this.textBoxNumber.Enabled) {
                if (this.textBoxNumber.Text == "") {
                    var res = garvotorMessageBox.ShowMessage(R.St_CNumber, R.St_Info, null);
                    return;
                }
            }

            // Repeats the pipe list until a row is chosen; only Abort in the question box ends the
            // start.
            if (rohrMat == "") {
                while (!selPipeMat()) {
                    if (garvotorMessageBox.ShowMessage(R.St_CPipe, R.St_Info, new System.Windows.Forms.DialogResult[]{ System.Windows.Forms.DialogResult.Yes, 
                        System.Windows.Forms.DialogResult.Abort }, System.Drawing.SystemIcons.Question,null) == System.Windows.Forms.DialogResult.Abort) {
                        return;
                    }
                }
            }

            if (this. comboBoxType.Text == "") {
                var res = garvotorMessageBox.ShowMessage(R.St_CPipeType, R.St_Info, null);
                return;
            }

            // With "start at existing manhole" checked, a manhole must have been picked through
            // searchManhole first.
            if (checkBoxManholeStart.Checked && selectedSchacht == null){
                    var res = garvotorMessageBox.ShowMessage(R.St_CSelManhole,R.St_Info, null);
                    return;            
            }

            // Materials only get error text, with no message box, and the method returns; the
            // combos' SelectedIndexChanged handlers clear that text again.
            if (this.comboBoxMat.Text == "") {
                comboBoxMat.Properties.AutoComplete = false;
                comboBoxMat.ErrorText = R.S242;
                return;
            }

            if (this.comboBoxMatUp.Text == "") {
                comboBoxMatUp.ErrorText = R.S242;
                return;
            }

            // tBFall is enabled only when the automatic manhole fall option is on (see Init). Dots
            // are replaced by commas before parsing with the current culture, so "0.5" is read as
            // a decimal under a comma-decimal culture, and on failure the message names the field
            // by its label text.
            if (tBFall.Enabled) {
                if (tBFall.Text == "") {
                    garvotorMessageBox.ShowMessage(R.St_C+ lbFall.Text + R.St_CIsEpmty, R.St_Info, null);
                    return;
                } else {
                    if (!double.TryParse(tBFall.Text.Replace(".", ","), out sohlsprungSchacht)) {
                        var res = garvotorMessageBox.ShowMessage(R.St_CNot + lbFall.Text + R.St_CIsEpmty, R.St_Info, null);
                        return;
                    }
                }
            }

            // DGM mode can only work with a horizon chosen in comboBoxDGM.
            if (topMode == TopMode.DGM && actHorizon == null) {
                var res = garvotorMessageBox.ShowMessage(R.St_LetschooseHorizon, R.St_Info, null);
                return;
            }

            // Clears the temporary strand, then starts digitizing at counter 0 with no
            // predecessor, or at counter 1 with the chosen existing manhole as predecessor.
            WeldeLin.WeldeLin.Get().clearTempSTrang();
            if (selectedSchacht == null) startDigitizing(0, null);
            else startDigitizing(1, selectedSchacht);
        }

        /// <summary>
        /// Start and Close are disabled while the digitizing loop runs; setButtonsStopDigi turns
        /// them on again and disables Back once the loop has ended.
        /// </summary>
        private void setButtonsStartDigi() {
            this.buttonStart.Enabled = false;
            this.buttonClose.Enabled = false;
        }

        private void setButtonsStopDigi() {
            this.buttonStart.Enabled = true;
            this.buttonClose.Enabled = true;
            this.buttonBack.Enabled = false;
        }
        private void buttonStart_Click(object sender, EventArgs e) {
            startErfassung();
        }

        /// <summary>
        /// Stops the drag preview while a text is picked. If the pick fails, a dialog asks for the
        /// number and its newNumber is used. Dragging stays stopped when the top mode is FromText,
        /// because the cover height text pick follows right after in the same pass.
        /// </summary>
        private void pickNumberFromText(WeldeLin.GarvotorSchacht s) {
            WeldeLin.WeldeLin.DrawDragManhole.stopDragging = true;
            string newNumber;
            if (!WeldeLin.WeldeLin.Get().selectTextAsText(R.St_CSelNumber, out newNumber)) {
                WeldeLin.frmNewManholeNumberDevEx frm = new WeldeLin.frmNewManholeNumberDevEx();
                frm.Text = R.S_NewNumberCapt;
                frm.ShowDialog();
                newNumber = frm.newNumber;
            }
            s.Nummer = newNumber;
            if (topMode != TopMode.FromText) {
                WeldeLin.WeldeLin.DrawDragManhole.stopDragging = false;
            }
        }

        /// <summary>
        /// Stores locPipe between its two manholes. setPipeVal runs first so the catalogue data is
        /// on the pipe; any exception while adding the pipe to the manholes' connection lists is
        /// ignored and the pipe is still stored.
        /// </summary>
        private void addPipe() {
            setPipeVal();

            try {
                locPipe.Manhole1.ConnectedPipeList.Add(locPipe);
                locPipe.Manhole2.ConnectedPipeList.Add(locPipe);
            } catch {
            }

            // Pipe number is the two manhole numbers joined by a hyphen, e.g. S10 and S11 give
            // "S10-S11".
            locPipe.Nummer = locPipe.Manhole1.Nummer + "-" + locPipe.Manhole2.Nummer;

            // Elevations are set before the geometry is built and again after the pipe is
            // registered and shown in the grid.
            locPipe.setPipeElevaltionQuickCapture();
            bool x = locPipe.CreatePipeGeom();
            bool xx = WeldeLin.WeldeLin.Get().addPipe(locPipe);
            braleVex.weldelinModule.Functions.userControls.pipeMainGrid._Instance.SetCurrentPipe(locPipe);
            locPipe.setPipeElevaltionQuickCapture();

            // Pipe links are refreshed and the pipe is added to the section before the template is
            // replaced, because the new object no longer has the stored pipe's data.
            WeldeLin.WeldeLin.Get().setLinkToPipes();
            WeldeLin.WeldeLin.Get().addPipeToSection(locPipe, false);
            locPipe = new WeldeLin.GarvotorHaltung();
            newPipeCounter++;
            if (newPipeCounter > 0) {
                this.buttonBack.Enabled = true;
            }
        }

        /// <summary>
        /// Main capture loop. manholeCounter is 0 for a fresh chain and 1 when oldS is an existing
        /// start manhole, and each added manhole raises it. A pipe is made only once it is above 1.
        /// For example, starting at 0, manhole A brings it to 1 and manhole B to 2, which adds pipe
        /// A-B.
        /// </summary>
        private void startDigitizing(int manholeCounter, WeldeLin.GarvotorSchacht oldS) {
            WeldeLin.WeldeLin.Get().GC.MGL.Clear();
            GIC = WeldeLin.kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            GIC.InitSelection();
            GIC.AddSelectionByType(typeof(torvaRel.CommonDataNamedPoint));
            // z uses -99 as "no Z from the pick". previousZbottom starts at -999 so the first
            // bottom passes the rising-bottom checks, and previousZTop at -99 marks that no
            // terrain Z has been found yet.
            double x = 0;
            double y = 0;
            double z = -99;
            double previousZbottom = -999;
            double previousZTop = -99;
            double depth = 0;
            int FFNumber = 0;
            WeldeLin.frmCaptureDepth fcd = null;
            // A single depth/height dialog is created and reused for every manhole in the run.
            fcd = new WeldeLin.frmCaptureDepth();
            newPipeCounter = 0;
            setButtonsStartDigi();
            List<WeldeLin.GarvotorSchacht> captureSchaechte = new List<WeldeLin.GarvotorSchacht>();
            // Each pass captures one manhole. The loop ends when input is cancelled, when the
            // terrain gives no Z for the first point, when a depth or height dialog is cancelled,
            // or when AddManhole fails.
            while (true) {
                GIC.DisplayText(R.St_SelManhole);
                GIC.InitSelectionByType();
                GIC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
                WeldeLin.GarvotorSchacht s = new WeldeLin.GarvotorSchacht();
                s.setGlobalOptions();
                if (WeldeLin.WeldeLin.Get().ModuleOptions.IsAutomaticManholeFall == WeldeLin.WeldeLin.garvotor_Decision.ja) {
                    s.FixFall = sohlsprungSchacht;
                }
                // The catalogue data is copied again on each pass because addPipe leaves a new
                // empty template. The drag helper gets the pending manhole, the pipe from oldS to
                // it and the counter, so the preview follows the mouse.
                setPipeVal();

                locPipe.Manhole1 = oldS;
                locPipe.Manhole2 = s;
                WeldeLin.WeldeLin.DrawDragManhole.myManhole = s;
                WeldeLin.WeldeLin.DrawDragManhole.myPipe = locPipe;
                WeldeLin.WeldeLin.DrawDragManhole.counter = manholeCounter;
                GIC.SetDraggingFunction(WeldeLin.WeldeLin.DrawDragManhole.MouseMove);
                lorlaZa.InputKind inputKind = GIC.InputCoordAndSelect();
                // Picking an existing point takes its X and Y. Its Z is used only when is3D
                // accepts it; otherwise z falls back to -99 and the entered cover height is used.
                if (inputKind == lorlaZa.InputKind.InputSelect) {
                    solsaBex.InterfacePointBase bas = (solsaBex.InterfacePointBase)GIC.SelectedObject;
                    x = bas.X;
                    y = bas.Y;
                    if (WeldeLin.pickPoint.is3D(bas.Z)) {
                        z = bas.Z;
                    } else {
                        z = -99;
                    }
                } else if (inputKind == lorlaZa.InputKind.InputCoord) {
                    // Free coordinates are rounded to 3 decimals, e.g. 1234.56789 becomes
                    // 1234.568, before the terrain is queried.
                    x = Math.Round(GIC.SelectedCoordX, 3);
                    y = Math.Round(GIC.SelectedCoordY, 3);
                    if (topMode == TopMode.DGM && actHorizon != null) {
                        GeometrieManager.GeoPoint p = new GeometrieManager.GeoPoint(x, y);
                        if (!actHorizon.IF_GetZCoordOnPoint(p, out z)) {
                            // No terrain Z has been found yet in this run, so there is nothing to
                            // fall back on and the run stops; later failures reuse the last
                            // terrain Z.
                            if (previousZTop < -98) {
                                var ret = MessageBox.Show("Die Z des Fangpunktes kann nicht aus dem ausgewählten DGM Horizon  " + WeldeLin.WeldeLin.Get().groundHorizon.IF_GetPropertyKennziffer() + " bestimmt werden." +
                                                         Environment.NewLine + "Bitte ändern Sie die Einstellung");
                                break;
                            } else {
                                MessageBox.Show("Die Z des Fangpunktes kann nicht aus dem ausgewählten DGM Horizon bestimmt werden. "+ Environment.NewLine+"Die Z des letzten Punktes wird verwendet");
                                z = previousZTop;
                            }
                        } else {
                            previousZTop = z;
                        }
                    } else {
                        z = -99;
                    }
                } else {
                    // Any other input kind counts as cancel; the drawing is refreshed and the loop
                    // ends.
                    WeldeLin.WeldeLin.Get().refreshDrawing();
                    break;
                }

                // Saved here and cleared with ClearSavdTDGL after the loop ends.
                GIC.UsedDataSourceModule.SaveCurrentTDGL();
                // These values are defaults: the picked or terrain Z, or a cover height picked
                // from text, can replace the cover Z further down.
                setManholeVal();
                s.BasisDurchmesser = durchmesserSchacht;
                s.Deckelmitte.Z = deckelhoehe;
                if (number == Number.FromText) {
                    pickNumberFromText(s);
                } else {
                    // With counting on, the current box value is used and then stepped for the
                    // next manhole. For example, prefix S, number 10 and counting up give "S10"
                    // and leave 11 in the box. A number that does not parse is treated as 0, so
                    // the box becomes 1 or -1.
                    if (checkBoxCounter.Checked || checkBoxCountDown.Checked) {
                        bool xxx = int.TryParse(this.textBoxNumber.Text, out FFNumber);
                        s.Nummer = this.textBoxPrefix.Text + this.textBoxNumber.Text;
                        if (checkBoxCounter.Checked) {
                            FFNumber++;
                        } else {
                            FFNumber--;
                        }
                        this.textBoxNumber.Text = FFNumber.ToString();
                    } else {
                        s.Nummer = this.textBoxPrefix.Text + this.textBoxNumber.Text;
                    }
                }

                // testDrainNumber rejects the number, so a dialog offers the prefix plus the next
                // free numeric number and the manhole takes whatever the user confirms. The check
                // repeats until a number is accepted, and the box is then set from FFNumber,
                // raised by one per rejection.
                while (!WeldeLin.WeldeLin.Get().testDrainNumber(s.Nummer, true)) {
                    WeldeLin.frmNewManholeNumberDevEx frm = new WeldeLin.frmNewManholeNumberDevEx();
                    this.textBoxNumber.Text= WeldeLin.WeldeLin.Get().getNextManholeNumberNumeric().ToString();
                    frm.newNumber = this.textBoxPrefix.Text + this.textBoxNumber.Text;
                    frm.ShowDialog();
                    s.Nummer = frm.newNumber;
                    FFNumber++;
                    this.textBoxNumber.Text = FFNumber.ToString();
                }

                // Work space and wall thickness are optional; text that does not parse leaves the
                // values from setGlobalOptions on the manhole.
                double d;
                if (double.TryParse(this.textBoxArbeitsraum.Text.Replace(".", ","), out d)) {
                    s.Arbeitsraum = d;
                }
                if (double.TryParse(this.textBoxWandstaerke.Text.Replace(".", ","), out d)) {
                    s.Wandstaerke = d;
                }

                s.Material = this.comboBoxMat.Text;
                s.MatTopSection = this.comboBoxMatUp.Text;
                s.GerinneTyp = this.comboGerinneTyp.Text;

                // In FromText top mode the cover height is picked from a drawing text into
                // deckelhoehe, which is used below when the pick gave no Z. Dragging stays stopped
                // when the bottom text pick follows.
                if (topMode == TopMode.FromText) {
                    WeldeLin.WeldeLin.DrawDragManhole.stopDragging = true;
                    WeldeLin.WeldeLin.Get().selectText(GIC, R.St_SelGril, out deckelhoehe);
                    if (bottomMode != BottomMode.FromText) WeldeLin.WeldeLin.DrawDragManhole.stopDragging = false;
                }

                // A real Z from the pick or the terrain takes priority; -99 means the entered or
                // text-picked cover height. A value below -99 matches neither branch and keeps the
                // Z set earlier.
                if (z > -99) {
                    s.Deckelmitte.Z = z;
                } else if (z == -99) {
                    s.Deckelmitte.Z = deckelhoehe;
                }

                // In text mode the bottom Z changes only if the text pick succeeds, and
                // previousZbottom is not updated. The depth and absolute modes keep bottoms rising
                // along the chain and end the whole run when their dialog is cancelled.
                if (bottomMode == BottomMode.FromText) {
                    WeldeLin.WeldeLin.DrawDragManhole.stopDragging = true;
                    if (WeldeLin.WeldeLin.Get().selectText(GIC, R.St_SelBOD, out sohlhoehe))
                        s.Schachtmitte.Z = sohlhoehe;
                    WeldeLin.WeldeLin.DrawDragManhole.stopDragging = false;
                } else {
                    if (bottomMode == BottomMode.Depth) {
                        if (!setRelativDepth(fcd, s, ref depth, ref previousZbottom))
                            break;
                    } else {
                        if (!setAbsolutHeights(fcd, s, ref previousZbottom)) break;
                    }
                }

                // Cover and bottom centre share the picked X and Y. The formatted cover Z goes
                // back into the box, which setManholeVal reads as the next manhole's default
                // height.
                s.Deckelmitte.X = x;
                s.Deckelmitte.Y = y;
                s.Schachtmitte.X = x;
                s.Schachtmitte.Y = y;
                this.textBoxManholeZ.Text = fennoNor.garvotorFormat.format(s.Deckelmitte.Z, 3);
                s.entwaesserungsType = WeldeLin.WeldeLin.Get().getTypeByString(this.comboBoxType.Text);
                // A manhole the module refuses ends the run; it is not collected and gets no pipe.
                if (!WeldeLin.WeldeLin.Get().AddManhole(s, true)) {
                    break;
                } 
                captureSchaechte.Add(s);
                braleVex.weldelinModule.Functions.userControls.drainMainGrid._Instance.SetCurrentDrain(s);
                manholeCounter++;
                if (manholeCounter > 1) {
                    addPipe();
                }
                // The current manhole becomes Manhole1 of the next pipe.
                oldS = s;
                WeldeLin.WeldeLin.Get().DrawNet();
            }
            // After the loop the saved state is cleared and the context closed before the buttons
            // are restored. Cover positions are then set for the manholes captured in this run,
            // the net length is recalculated, and the profile form opens only if it initialises.
            GIC.UsedDataSourceModule.ClearSavdTDGL();
            GIC.CloseContext();
            setButtonsStopDigi();
            foreach (WeldeLin.GarvotorSchacht s in captureSchaechte) {
                s.SetCoverPosition();
            }
            WeldeLin.WeldeLin.Get().calcNetLength();
            WeldeLin.frmProfileDevEx frmP = new WeldeLin.frmProfileDevEx(false);
           if( WeldeLin.WeldeLin.Get().iniProfileForm(frmP, null)){
            frmP.Show();
            frmP.testAndsaveSection();
        }
        }
        /// <summary>
        /// Methode zur Bestimmung der relativen Tiefe
        /// </summary>
        private bool setRelativDepth(WeldeLin.frmCaptureDepth fcd, WeldeLin.GarvotorSchacht s, ref double newZbottom, ref double oldZbottom) {
            if (fcd == null) {
                DialogResult dr = garvotorMessageBox.ShowMessage(R.St_ErrInitForm, R.S_Error, null);
                return false;
            }
            fcd.Text = R.St_DepthBOD;
            fcd.setModus(true);
            fcd.ShowDialog();
            if (fcd.Val > 0) {
                newZbottom = s.Deckelmitte.Z - fcd.Val;
                if (newZbottom < (oldZbottom + 0.01)) {
                    newZbottom = oldZbottom + 0.05;
                    s.Deckelmitte.Z = newZbottom + fcd.Val;
                }
                s.Schachtmitte.Z = newZbottom;
                oldZbottom = s.Schachtmitte.Z;
                return true;
            }
            return false;
        }

        /// <summary>
        ///  Methode zur Bestimmung der absoluten Höhen
        /// </summary>
        private bool setAbsolutHeights(WeldeLin.frmCaptureDepth fcd, WeldeLin.GarvotorSchacht s, ref double oldZbottom) {
            if (fcd == null) {
                DialogResult dr = garvotorMessageBox.ShowMessage(R.St_ErrInitForm, R.S_Error, null);
                return false;
            }
            bool finish = false;
            bool first = true;
            bool firstNumber = true;
            while (!finish) {
                if (first) {
                    fcd.Text = R.St_EnterZDeckel;
                    if (firstNumber) {
                        fcd.clearValue();
                    } else {
                        fcd.setValue(s.Deckelmitte.Z);
                    }   
                    fcd.ShowDialog();
                    if (fcd.Val > 0) {
                        s.Deckelmitte.Z = fcd.Val;
                    } else {
                        return false;
                    }
                }
                 if (firstNumber) {
                        fcd.clearValue();
                    } else {
                        fcd.setValue(s.Schachtmitte.Z);
                    }
                fcd.Text = R.St_EnterZBottom;
                DialogResult dr1 = fcd.ShowDialog();
                if (fcd.Val > 0) {
                    s.Schachtmitte.Z = fcd.Val;
                } else {
                    return false;
                }
                if (s.Deckelmitte.Z < s.Schachtmitte.Z) {
                    DialogResult dr = garvotorMessageBox.ShowMessage(R.St_DeckelTiefeThanBottom, R.S_Error, null);
                    first = true;
                    firstNumber = false;
                } else {
                    if (s.Schachtmitte.Z < oldZbottom) {
                        DialogResult dr = garvotorMessageBox.ShowMessage(R.St_ActZLessPreview, R.S_Error, null);
                        first = false;
                        firstNumber = false;
                    } else {
                        oldZbottom = s.Schachtmitte.Z;
                        finish = true;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Clears the dragging flag before closing; FormClosed does the same for other ways of
        /// closing.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e) {
            WeldeLin.WeldeLin.Get().isDragging = false;
            this.Close();
        }

        /// <summary>
        /// Uses a local context that hides the field, so the digitizing context is left alone. If
        /// the selected object cannot be cast, the previous selectedSchacht and text stay
        /// unchanged; the context is closed on both paths.
        /// </summary>
        private void searchManhole() {
            lorlaZa.graphicInteractiveContext GIC = WeldeLin.kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            GIC.AddSelectionByType(typeof(WeldeLin.GarvotorSchacht));
            GIC.DisplayText(R.St_SelManhole);
            if (GIC.SelectObject() == lorlaZa.InputKind.InputSelect) {
                try {
                    selectedSchacht = (WeldeLin.GarvotorSchacht)GIC.SelectedObject;
                    this.textBoxManhole.Text = selectedSchacht.Nummer;
                } catch {
                    GIC.CloseContext();
                    return;
                }
            }
            GIC.CloseContext();
            return;
        }
        private void buttonSerchManhole_Click(object sender, EventArgs e) {
            searchManhole();
        }
        /// <summary>
        /// Removes the last pipe and its manhole. The manhole returned becomes Manhole1 of the
        /// pending pipe so the chain goes on from there, and Back is disabled once no pipes of this
        /// run remain.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e) {
            WeldeLin.GarvotorSchacht s = WeldeLin.WeldeLin.Get().delLastPipeWithManhole();
            if (s != null) {
                locPipe.Manhole1 = s;
                newPipeCounter--;
                if (newPipeCounter == 0) {
                    this.buttonBack.Enabled = false;
                }
                WeldeLin.WeldeLin.Get().DrawNet();
            }
        }
        /// <summary>
        /// Must run after initControls, since RemoveAt(2) relies on the top mode items already
        /// being there in enum order (Input, FromText, DGM, unknown). Horizons are added as
        /// objects, and comboBoxDGM_SelectedIndexChanged casts them back.
        /// </summary>
        private void initDGM() {
            List<solsaBex.isl_interface_dgmHorizon> horList = solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList();
            if (horList == null || horList.Count < 1) {
                this.comboBoxTop.Properties.Items.RemoveAt(2);
            } else {
                foreach (solsaBex.isl_interface_dgmHorizon dgmHorizon in horList) {
                    int i = this.comboBoxDGM.Properties.Items.Add(dgmHorizon);
                }

            }
        }

        /// <summary>
        /// Fills the mode combos from the enums and selects the current modes, which are unknown on
        /// a new form, so the placeholder shows. The first column of each material row goes into
        /// both the lower and the upper material combo.
        /// </summary>
        private void initControls() {
            this.comboBoxTop.Properties.Items.Clear();
            this.comboBoxBottom.Properties.Items.Clear();
            fennoNor.OwnEnumValues oevBottom = new fennoNor.OwnEnumValues(typeof(BottomMode));
            this.comboBoxBottom.Properties.Items.AddRange(oevBottom.EnumValues);
            fennoNor.OwnEnumValues oevTop = new fennoNor.OwnEnumValues(typeof(TopMode));
            this.comboBoxTop.Properties.Items.AddRange(oevTop.EnumValues);

            this.comboBoxTop.SelectedItem = oevTop.getOwnEnumValue(topMode);
            this.comboBoxBottom.SelectedItem = oevBottom.getOwnEnumValue(bottomMode);

            WeldeLin.WeldeLin garvotor = WeldeLin.WeldeLin.Get();
            this.comboBoxMat.Properties.Items.Clear();
            this.comboBoxMatUp.Properties.Items.Clear();
            foreach (DataRow dr in garvotor.dtOptionsMaterials.Rows) {
                int i = comboBoxMat.Properties.Items.Add(dr[0].ToString());
                int b = comboBoxMatUp.Properties.Items.Add(dr[0].ToString());
            }
            this.comboGerinneTyp.Properties.Items.Clear();
            foreach (string grm in garvotor.GerinneTypen) {
                comboGerinneTyp.Properties.Items.Add(grm);
            }
        }

        /// <summary>
        /// Copies the combo selection into topMode; with nothing selected the field keeps its last
        /// value. Unknown sets error text and returns false, and any other mode clears the error.
        /// </summary>
        private bool IsTopModeOk() {
            if (comboBoxTop.SelectedItem != null) {                
                topMode = (TopMode)((fennoNor.OwnEnumValue)comboBoxTop.SelectedItem).EnumerationValue;
            }
            if (topMode == TopMode.unknown) {
                comboBoxTop.ErrorText = R.St_ActValueError;
                return false;
            } else {
                comboBoxTop.ErrorText = "";
                return true;
            }
        }

        /// <summary>
        /// Same pattern as IsTopModeOk, for the bottom mode and comboBoxBottom.
        /// </summary>
        private bool IsBottomModeOk() {
            if (comboBoxBottom.SelectedItem != null) {
                bottomMode = (BottomMode)((fennoNor.OwnEnumValue)comboBoxBottom.SelectedItem).EnumerationValue;
            }
            if (bottomMode == BottomMode.unknown) {
                comboBoxBottom.ErrorText = R.St_ActValueError;
                return false;
            } else {
                comboBoxBottom.ErrorText = "";
                return true;
            }
        }

        /// <summary>
        /// Shows the manual Z field only for Input and the horizon combo only for DGM; FromText
        /// hides both, because the height comes from a picked text.
        /// </summary>
        private void comboBoxManhole_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.IsTopModeOk() == false)
                return;

            this.comboBoxDGM.Enabled = (topMode == TopMode.DGM);

            switch (topMode) {
                case TopMode.Input:
                    setVisibilityInputField(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    setVisibilityDGM(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                    this.textBoxManholeZ.Focus();
                    this.textBoxManholeZ.SelectAll();
                    break;
                case TopMode.FromText:
                    setVisibilityInputField(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                    setVisibilityDGM(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                    break;
                case TopMode.DGM:
                    setVisibilityInputField(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                    setVisibilityDGM(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    break;
                default:
                    break;
            }
        }

        private void setVisibilityDGM(DevExpress.XtraLayout.Utils.LayoutVisibility layoutVisibility) {
            this.layoutControlItemDGM.Visibility = layoutVisibility;
        }

        private void setVisibilityInputField(DevExpress.XtraLayout.Utils.LayoutVisibility layoutVisibility) {
            this.layoutControlItemManholeZ.Visibility = layoutVisibility;
        }

        private void comboBoxBottom_SelectedIndexChanged(object sender, EventArgs e) {
            bool ok = this.IsBottomModeOk();
        }

        /// <summary>
        /// Manhole types come from the enum names except undef and spezial, with the first
        /// preselected. The pipe and number boxes start with "must select" error text, which is
        /// cleared when a pipe is chosen or text picking is switched on.
        /// </summary>
        private void Init() {
            WeldeLin.WeldeLin garvotor = WeldeLin.WeldeLin.Get();
            foreach (string s in Enum.GetNames(typeof(WeldeLin.entwTypeList))) {
                if (s != "undef") {
                    if (s != "spezial") {
                        int i = this.comboBoxType.Properties.Items.Add(s);
                    }
                }
            }

            // Cleared again when the form closes, however it is closed.
            garvotor.isDragging = true;
            this.comboBoxType.SelectedIndex = 0;
            if (garvotor.ModuleOptions.IsAutomaticManholeFall == WeldeLin.WeldeLin.garvotor_Decision.ja) {
                this.tBFall.Enabled = true;
            }

            initControls();
            initDGM();
            this.textBoxPipe.ErrorText = R.St_MustSel_EOS;
            this.textBoxNumber.ErrorText = R.St_MustSel_EOS;

        }

        /// <summary>
        /// The add-manhole image is used both as the start button image and, converted through a
        /// bitmap handle, as the window icon.
        /// </summary>
        public void setIcons() {
            Image ico = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_addManhole", true, 24, 24);
            Bitmap newIcon = new Bitmap(ico);
            this.Icon = System.Drawing.Icon.FromHandle(newIcon.GetHicon());
            this.buttonStart.Image = ico;
            this.buttonClose.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Common_Exit24x24", true, 24, 24);
            this.buttonBack.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delLastManhole", true, 24, 24);
            this.buttonSearchManhole.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_findManhole", true, 24, 24);
            this.buttonSearchPipe.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_findPipe", true, 24, 24);
        }

        /// <summary>
        /// Binds wall thickness, work space, both materials and channel type to the shared static
        /// model; the two numeric boxes bind EditValue and the combos bind Text.
        /// </summary>
        private void SetModel() {
            this.mVVMContext.SetViewModel(typeof(SchnellErfassungLasValueModel), lastValueModel);
            this.mVVMContext.OfType<SchnellErfassungLasValueModel>()
               .SetBinding(this.textBoxWandstaerke, edit => edit.EditValue, m => m.LastWandstaerke)
               .SetBinding(this.textBoxArbeitsraum, edit => edit.EditValue, m => m.LastArbeitsraum)
               .SetBinding(this.comboBoxMat, edit => edit.Text, m => m.LastMat)
               .SetBinding(this.comboBoxMatUp, edit => edit.Text, m => m.LastMatUp)
               .SetBinding(this.comboGerinneTyp, edit => edit.Text, m => m.LastGerinneTyp);
        }

        private void xFrmSchnellErfassung_Load(object sender, EventArgs e) {
            Init();
            setIcons();
        }

        private void xFrmSchnellErfassung_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) this.Close();
        }
        /// <summary>
        /// Wechsel des Horizonts an den Fangpunkte -> Combobox
        /// </summary>
        private void comboBoxDGM_SelectedIndexChanged(object sender, EventArgs e) {
            // Items are the horizon objects added in initDGM, so the cast gets the horizon itself
            // and not its display text.
            actHorizon = (solsaBex.isl_interface_dgmHorizon)this.comboBoxDGM.SelectedItem;
        }

        /// <summary>
        /// Counting up and down exclude each other; both may be off, and then every manhole gets
        /// the same prefix and number.
        /// </summary>
        private void checkBoxCounter_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxCounter.Checked) {
                this.checkBoxCountDown.Checked = false;
            }
        }

        private void checkBoxCountDown_CheckedChanged(object sender, EventArgs e) {
            if (this.checkBoxCountDown.Checked) {
                this.checkBoxCounter.Checked = false;
            }
        }

        /// <summary>
        /// Unchecking drops the chosen start manhole, so the next start begins a new chain at
        /// counter 0.
        /// </summary>
        private void checkBoxManholeStart_CheckedChanged(object sender, EventArgs e) {
            if (this.checkBoxManholeStart.Checked) {
                this.buttonSearchManhole.Enabled = true;
                this.textBoxManhole.Enabled = true;
            } else {
                this.buttonSearchManhole.Enabled = false;
                selectedSchacht = null;
                this.textBoxManhole.Enabled = false;
                this.textBoxManhole.Text = "";
            }
        }

        /// <summary>
        /// Resetting the static instance lets showSchnellerfassungDialog build a new form next
        /// time.
        /// </summary>
        private void xFrmSchnellErfassung_FormClosed(object sender, FormClosedEventArgs e) {
            WeldeLin.WeldeLin.Get().isDragging = false;
            localInstance = null;
        }

        private void comboBoxMat_SelectedIndexChanged(object sender, EventArgs e) {
            comboBoxMat.ErrorText = "";
        }

        private void comboBoxMatUp_SelectedIndexChanged(object sender, EventArgs e) {
            comboBoxMatUp.ErrorText = "";
        }

        /// <summary>
        /// Shares radio group 2 with checkEditEingabe. Text mode clears and disables the numbering
        /// fields. Switching back suggests the manhole count plus one (24 manholes give "25") and
        /// turns counting up on again.
        /// </summary>
        private void checkEditTextwahl_CheckedChanged(object sender, EventArgs e) {    
            if(this.checkEditTextwahl.Checked) {
                number = Number.FromText;
                this.textBoxNumber.ResetText();
                this.textBoxNumber.Enabled = false;
                this.textBoxNumber.ErrorText = "";
                this.textBoxPrefix.ResetText();
                this.textBoxPrefix.Enabled = false;
                this.checkBoxCounter.Checked = false;
                this.checkBoxCounter.Enabled = false;
                this.checkBoxCountDown.Checked = false;
                this.checkBoxCountDown.Enabled = false;
            } else {
                number = Number.Input;
                this.textBoxNumber.ResetText();
                this.textBoxNumber.Enabled = true;
                this.textBoxNumber.Text = (WeldeLin.WeldeLin.Get().dictManholes.Count + 1).ToString();
                this.textBoxNumber.Focus();
                this.textBoxNumber.SelectAll();
                this.textBoxPrefix.ResetText();
                this.textBoxPrefix.Enabled = true;
                this.checkBoxCounter.Checked = true;
                this.checkBoxCounter.Enabled = true;
                this.checkBoxCountDown.Enabled = true;
            }
        }

        private void textBoxPipe_EditValueChanged(object sender, EventArgs e) {
            this.textBoxPipe.ErrorText = "";
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: two nested layout controls, grouped input fields, and Start, Back and
        /// Close at the bottom. It also connects the event handlers used above, including Load,
        /// KeyDown and FormClosed.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.buttonBack = new DevExpress.XtraEditors.SimpleButton();
            this.buttonStart = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlSchachtdaten = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditTextwahl = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEingabe = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxWandstaerke = new DevExpress.XtraEditors.TextEdit();
            this.textBoxArbeitsraum = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxMat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMatUp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboGerinneTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBoxCountDown = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxCounter = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxNumber = new DevExpress.XtraEditors.TextEdit();
            this.textBoxPrefix = new DevExpress.XtraEditors.TextEdit();
            this.tBFall = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDiameter = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxTop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textBoxManholeZ = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxDGM = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxBottom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonSearchPipe = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxPipe = new DevExpress.XtraEditors.TextEdit();
            this.checkBoxManholeStart = new DevExpress.XtraEditors.CheckEdit();
            this.buttonSearchManhole = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxManhole = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup8_AnschlussSchacht = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3_Schachtnummer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4_Schachtdurchmesser = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lbFall = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5_Deckelhöhe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDGM = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemManholeZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup6_Sohlhöhe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7_RohrdatenHaltung = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSchachtdaten)).BeginInit();
            this.groupControlSchachtdaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTextwahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEingabe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWandstaerke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArbeitsraum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMatUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGerinneTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCountDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCounter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBFall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManholeZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDGM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPipe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxManholeStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManhole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8_AnschlussSchacht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3_Schachtnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4_Schachtdurchmesser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5_Deckelhöhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemManholeZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6_Sohlhöhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7_RohrdatenHaltung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.buttonClose);
            this.layoutControl1.Controls.Add(this.buttonBack);
            this.layoutControl1.Controls.Add(this.buttonStart);
            this.layoutControl1.Controls.Add(this.groupControlSchachtdaten);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(650, 932);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(432, 903);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(216, 27);
            this.buttonClose.StyleController = this.layoutControl1;
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Enabled = false;
            this.buttonBack.Location = new System.Drawing.Point(216, 903);
            this.buttonBack.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(212, 27);
            this.buttonBack.StyleController = this.layoutControl1;
            this.buttonBack.TabIndex = 6;
            this.buttonBack.Text = "";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(2, 903);
            this.buttonStart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(210, 27);
            this.buttonStart.StyleController = this.layoutControl1;
            this.buttonStart.TabIndex = 5;
            this.buttonStart.Text = "";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // groupControlSchachtdaten
            // 
            this.groupControlSchachtdaten.AppearanceCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.groupControlSchachtdaten.AppearanceCaption.Options.UseFont = true;
            this.groupControlSchachtdaten.Controls.Add(this.layoutControl2);
            this.groupControlSchachtdaten.Location = new System.Drawing.Point(2, 2);
            this.groupControlSchachtdaten.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupControlSchachtdaten.Name = "groupControlSchachtdaten";
            this.groupControlSchachtdaten.Size = new System.Drawing.Size(646, 897);
            this.groupControlSchachtdaten.TabIndex = 4;
            this.groupControlSchachtdaten.Text = "";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.checkEditTextwahl);
            this.layoutControl2.Controls.Add(this.checkEditEingabe);
            this.layoutControl2.Controls.Add(this.textBoxWandstaerke);
            this.layoutControl2.Controls.Add(this.textBoxArbeitsraum);
            this.layoutControl2.Controls.Add(this.comboBoxMat);
            this.layoutControl2.Controls.Add(this.comboBoxMatUp);
            this.layoutControl2.Controls.Add(this.comboGerinneTyp);
            this.layoutControl2.Controls.Add(this.checkBoxCountDown);
            this.layoutControl2.Controls.Add(this.checkBoxCounter);
            this.layoutControl2.Controls.Add(this.textBoxNumber);
            this.layoutControl2.Controls.Add(this.textBoxPrefix);
            this.layoutControl2.Controls.Add(this.tBFall);
            this.layoutControl2.Controls.Add(this.textBoxDiameter);
            this.layoutControl2.Controls.Add(this.comboBoxTop);
            this.layoutControl2.Controls.Add(this.textBoxManholeZ);
            this.layoutControl2.Controls.Add(this.comboBoxDGM);
            this.layoutControl2.Controls.Add(this.comboBoxBottom);
            this.layoutControl2.Controls.Add(this.comboBoxType);
            this.layoutControl2.Controls.Add(this.buttonSearchPipe);
            this.layoutControl2.Controls.Add(this.textBoxPipe);
            this.layoutControl2.Controls.Add(this.checkBoxManholeStart);
            this.layoutControl2.Controls.Add(this.buttonSearchManhole);
            this.layoutControl2.Controls.Add(this.textBoxManhole);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 28);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(642, 867);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // checkEditTextwahl
            // 
            this.checkEditTextwahl.Location = new System.Drawing.Point(321, 40);
            this.checkEditTextwahl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkEditTextwahl.Name = "checkEditTextwahl";
            this.checkEditTextwahl.Properties.Caption = "";
            this.checkEditTextwahl.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkEditTextwahl.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditTextwahl.Properties.RadioGroupIndex = 2;
            this.checkEditTextwahl.Size = new System.Drawing.Size(309, 26);
            this.checkEditTextwahl.StyleController = this.layoutControl2;
            this.checkEditTextwahl.TabIndex = 48;
            this.checkEditTextwahl.TabStop = false;
            this.checkEditTextwahl.CheckedChanged += new System.EventHandler(this.checkEditTextwahl_CheckedChanged);
            // 
            // checkEditEingabe
            // 
            this.checkEditEingabe.EditValue = true;
            this.checkEditEingabe.Location = new System.Drawing.Point(12, 40);
            this.checkEditEingabe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkEditEingabe.Name = "checkEditEingabe";
            this.checkEditEingabe.Properties.Caption = "";
            this.checkEditEingabe.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkEditEingabe.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditEingabe.Properties.RadioGroupIndex = 2;
            this.checkEditEingabe.Size = new System.Drawing.Size(305, 26);
            this.checkEditEingabe.StyleController = this.layoutControl2;
            this.checkEditEingabe.TabIndex = 47;
            // 
            // textBoxWandstaerke
            // 
            this.textBoxWandstaerke.EditValue = "";
            this.textBoxWandstaerke.Location = new System.Drawing.Point(167, 672);
            this.textBoxWandstaerke.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxWandstaerke.Name = "textBoxWandstaerke";
            this.textBoxWandstaerke.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxWandstaerke.Size = new System.Drawing.Size(463, 22);
            this.textBoxWandstaerke.StyleController = this.layoutControl2;
            this.textBoxWandstaerke.TabIndex = 14;
            this.textBoxWandstaerke.ToolTip = "";
            // 
            // textBoxArbeitsraum
            // 
            this.textBoxArbeitsraum.EditValue = "";
            this.textBoxArbeitsraum.Location = new System.Drawing.Point(167, 698);
            this.textBoxArbeitsraum.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxArbeitsraum.Name = "textBoxArbeitsraum";
            this.textBoxArbeitsraum.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxArbeitsraum.Size = new System.Drawing.Size(463, 22);
            this.textBoxArbeitsraum.StyleController = this.layoutControl2;
            this.textBoxArbeitsraum.TabIndex = 16;
            // 
            // comboBoxMat
            // 
            this.comboBoxMat.EditValue = "";
            this.comboBoxMat.Location = new System.Drawing.Point(167, 724);
            this.comboBoxMat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxMat.Name = "comboBoxMat";
            this.comboBoxMat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxMat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxMat.Size = new System.Drawing.Size(463, 22);
            this.comboBoxMat.StyleController = this.layoutControl2;
            this.comboBoxMat.TabIndex = 30;
            this.comboBoxMat.SelectedIndexChanged += new System.EventHandler(this.comboBoxMat_SelectedIndexChanged);
            // 
            // comboBoxMatUp
            // 
            this.comboBoxMatUp.EditValue = "";
            this.comboBoxMatUp.Location = new System.Drawing.Point(167, 750);
            this.comboBoxMatUp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxMatUp.Name = "comboBoxMatUp";
            this.comboBoxMatUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxMatUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxMatUp.Size = new System.Drawing.Size(463, 22);
            this.comboBoxMatUp.StyleController = this.layoutControl2;
            this.comboBoxMatUp.TabIndex = 31;
            this.comboBoxMatUp.SelectedIndexChanged += new System.EventHandler(this.comboBoxMatUp_SelectedIndexChanged);
            // 
            // comboGerinneTyp
            // 
            this.comboGerinneTyp.Location = new System.Drawing.Point(167, 808);
            this.comboGerinneTyp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboGerinneTyp.Name = "comboGerinneTyp";
            this.comboGerinneTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboGerinneTyp.Size = new System.Drawing.Size(463, 22);
            this.comboGerinneTyp.StyleController = this.layoutControl2;
            this.comboGerinneTyp.TabIndex = 46;
            // 
            // checkBoxCountDown
            // 
            this.checkBoxCountDown.Location = new System.Drawing.Point(321, 70);
            this.checkBoxCountDown.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxCountDown.Name = "checkBoxCountDown";
            this.checkBoxCountDown.Properties.Caption = "";
            this.checkBoxCountDown.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkBoxCountDown.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxCountDown.Size = new System.Drawing.Size(309, 26);
            this.checkBoxCountDown.StyleController = this.layoutControl2;
            this.checkBoxCountDown.TabIndex = 9;
            this.checkBoxCountDown.CheckedChanged += new System.EventHandler(this.checkBoxCountDown_CheckedChanged);
            // 
            // checkBoxCounter
            // 
            this.checkBoxCounter.EditValue = true;
            this.checkBoxCounter.Location = new System.Drawing.Point(12, 70);
            this.checkBoxCounter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxCounter.Name = "checkBoxCounter";
            this.checkBoxCounter.Properties.Caption = "";
            this.checkBoxCounter.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkBoxCounter.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxCounter.Size = new System.Drawing.Size(305, 26);
            this.checkBoxCounter.StyleController = this.layoutControl2;
            this.checkBoxCounter.TabIndex = 8;
            this.checkBoxCounter.CheckedChanged += new System.EventHandler(this.checkBoxCounter_CheckedChanged);
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(321, 121);
            this.textBoxNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxNumber.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textBoxNumber.Size = new System.Drawing.Size(309, 22);
            this.textBoxNumber.StyleController = this.layoutControl2;
            this.textBoxNumber.TabIndex = 7;
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Location = new System.Drawing.Point(12, 121);
            this.textBoxPrefix.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new System.Drawing.Size(305, 22);
            this.textBoxPrefix.StyleController = this.layoutControl2;
            this.textBoxPrefix.TabIndex = 6;
            // 
            // tBFall
            // 
            this.tBFall.EditValue = "";
            this.tBFall.Location = new System.Drawing.Point(321, 200);
            this.tBFall.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tBFall.Name = "tBFall";
            this.tBFall.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tBFall.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.tBFall.Size = new System.Drawing.Size(309, 22);
            this.tBFall.StyleController = this.layoutControl2;
            this.tBFall.TabIndex = 5;
            // 
            // textBoxDiameter
            // 
            this.textBoxDiameter.EditValue = "";
            this.textBoxDiameter.Location = new System.Drawing.Point(12, 200);
            this.textBoxDiameter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxDiameter.Name = "textBoxDiameter";
            this.textBoxDiameter.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxDiameter.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textBoxDiameter.Size = new System.Drawing.Size(305, 22);
            this.textBoxDiameter.StyleController = this.layoutControl2;
            this.textBoxDiameter.TabIndex = 4;
            // 
            // comboBoxTop
            // 
            this.comboBoxTop.Location = new System.Drawing.Point(167, 258);
            this.comboBoxTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxTop.Name = "comboBoxTop";
            this.comboBoxTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxTop.Size = new System.Drawing.Size(463, 22);
            this.comboBoxTop.StyleController = this.layoutControl2;
            this.comboBoxTop.TabIndex = 9;
            this.comboBoxTop.SelectedIndexChanged += new System.EventHandler(this.comboBoxManhole_SelectedIndexChanged);
            // 
            // textBoxManholeZ
            // 
            this.textBoxManholeZ.EditValue = "";
            this.textBoxManholeZ.Location = new System.Drawing.Point(167, 310);
            this.textBoxManholeZ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxManholeZ.Name = "textBoxManholeZ";
            this.textBoxManholeZ.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxManholeZ.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textBoxManholeZ.Size = new System.Drawing.Size(463, 22);
            this.textBoxManholeZ.StyleController = this.layoutControl2;
            this.textBoxManholeZ.TabIndex = 6;
            // 
            // comboBoxDGM
            // 
            this.comboBoxDGM.Location = new System.Drawing.Point(167, 284);
            this.comboBoxDGM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxDGM.Name = "comboBoxDGM";
            this.comboBoxDGM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxDGM.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxDGM.Size = new System.Drawing.Size(463, 22);
            this.comboBoxDGM.StyleController = this.layoutControl2;
            this.comboBoxDGM.TabIndex = 5;
            this.comboBoxDGM.SelectedIndexChanged += new System.EventHandler(this.comboBoxDGM_SelectedIndexChanged);
            // 
            // comboBoxBottom
            // 
            this.comboBoxBottom.Location = new System.Drawing.Point(167, 368);
            this.comboBoxBottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxBottom.Name = "comboBoxBottom";
            this.comboBoxBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxBottom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxBottom.Size = new System.Drawing.Size(463, 22);
            this.comboBoxBottom.StyleController = this.layoutControl2;
            this.comboBoxBottom.TabIndex = 4;
            this.comboBoxBottom.SelectedIndexChanged += new System.EventHandler(this.comboBoxBottom_SelectedIndexChanged);
            // 
            // comboBoxType
            // 
            this.comboBoxType.Location = new System.Drawing.Point(277, 471);
            this.comboBoxType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxType.Size = new System.Drawing.Size(353, 22);
            this.comboBoxType.StyleController = this.layoutControl2;
            this.comboBoxType.TabIndex = 10;
            // 
            // buttonSearchPipe
            // 
            this.buttonSearchPipe.Location = new System.Drawing.Point(321, 426);
            this.buttonSearchPipe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSearchPipe.Name = "buttonSearchPipe";
            this.buttonSearchPipe.Size = new System.Drawing.Size(309, 41);
            this.buttonSearchPipe.StyleController = this.layoutControl2;
            this.buttonSearchPipe.TabIndex = 5;
            this.buttonSearchPipe.Text = "";
            this.buttonSearchPipe.Click += new System.EventHandler(this.buttonSearchPipe_Click);
            // 
            // textBoxPipe
            // 
            this.textBoxPipe.Location = new System.Drawing.Point(12, 426);
            this.textBoxPipe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxPipe.Name = "textBoxPipe";
            this.textBoxPipe.Properties.ReadOnly = true;
            this.textBoxPipe.Size = new System.Drawing.Size(305, 22);
            this.textBoxPipe.StyleController = this.layoutControl2;
            this.textBoxPipe.TabIndex = 4;
            this.textBoxPipe.EditValueChanged += new System.EventHandler(this.textBoxPipe_EditValueChanged);
            // 
            // checkBoxManholeStart
            // 
            this.checkBoxManholeStart.Location = new System.Drawing.Point(12, 532);
            this.checkBoxManholeStart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxManholeStart.Name = "checkBoxManholeStart";
            this.checkBoxManholeStart.Properties.Caption = "";
            this.checkBoxManholeStart.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkBoxManholeStart.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxManholeStart.Size = new System.Drawing.Size(618, 26);
            this.checkBoxManholeStart.StyleController = this.layoutControl2;
            this.checkBoxManholeStart.TabIndex = 4;
            this.checkBoxManholeStart.CheckedChanged += new System.EventHandler(this.checkBoxManholeStart_CheckedChanged);
            // 
            // buttonSearchManhole
            // 
            this.buttonSearchManhole.Enabled = false;
            this.buttonSearchManhole.Location = new System.Drawing.Point(322, 593);
            this.buttonSearchManhole.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSearchManhole.Name = "buttonSearchManhole";
            this.buttonSearchManhole.Size = new System.Drawing.Size(307, 40);
            this.buttonSearchManhole.StyleController = this.layoutControl2;
            this.buttonSearchManhole.TabIndex = 6;
            this.buttonSearchManhole.Text = "";
            this.buttonSearchManhole.Click += new System.EventHandler(this.buttonSerchManhole_Click);
            // 
            // textBoxManhole
            // 
            this.textBoxManhole.Enabled = false;
            this.textBoxManhole.Location = new System.Drawing.Point(13, 595);
            this.textBoxManhole.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxManhole.Name = "textBoxManhole";
            this.textBoxManhole.Properties.ReadOnly = true;
            this.textBoxManhole.Size = new System.Drawing.Size(303, 22);
            this.textBoxManhole.StyleController = this.layoutControl2;
            this.textBoxManhole.TabIndex = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup8_AnschlussSchacht,
            this.layoutControlGroup13,
            this.layoutControlGroup12,
            this.layoutControlGroup3_Schachtnummer,
            this.layoutControlGroup4_Schachtdurchmesser,
            this.layoutControlGroup5_Deckelhöhe,
            this.emptySpaceItem2,
            this.layoutControlGroup6_Sohlhöhe,
            this.layoutControlGroup7_RohrdatenHaltung});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 9, 9);
            this.layoutControlGroup2.Size = new System.Drawing.Size(642, 867);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroup8_AnschlussSchacht
            // 
            this.layoutControlGroup8_AnschlussSchacht.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroup8_AnschlussSchacht.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup8_AnschlussSchacht.ExpandOnDoubleClick = true;
            this.layoutControlGroup8_AnschlussSchacht.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItem22,
            this.layoutControlItem25});
            this.layoutControlGroup8_AnschlussSchacht.Location = new System.Drawing.Point(0, 492);
            this.layoutControlGroup8_AnschlussSchacht.Name = "layoutControlGroup8_AnschlussSchacht";
            this.layoutControlGroup8_AnschlussSchacht.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup8_AnschlussSchacht.Size = new System.Drawing.Size(628, 140);
            this.layoutControlGroup8_AnschlussSchacht.Text = "";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.textBoxManhole;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 63);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 2, 2);
            this.layoutControlItem23.Size = new System.Drawing.Size(309, 45);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.checkBoxManholeStart;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(347, 50);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(622, 63);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.buttonSearchManhole;
            this.layoutControlItem25.Location = new System.Drawing.Point(309, 63);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(0, 45);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(137, 45);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 0, 5);
            this.layoutControlItem25.Size = new System.Drawing.Size(313, 45);
            this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroup13.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup13.CustomizationFormText = "";
            this.layoutControlGroup13.ExpandButtonVisible = true;
            this.layoutControlGroup13.ExpandOnDoubleClick = true;
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem29,
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlItem34});
            this.layoutControlGroup13.Location = new System.Drawing.Point(0, 632);
            this.layoutControlGroup13.Name = "layoutControlGroup13";
            this.layoutControlGroup13.OptionsItemText.TextToControlDistance = 3;
            this.layoutControlGroup13.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup13.Size = new System.Drawing.Size(628, 136);
            this.layoutControlGroup13.Text = "";
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.textBoxWandstaerke;
            this.layoutControlItem29.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem29.CustomizationFormText = "";
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(622, 26);
            this.layoutControlItem29.Text = "";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(151, 16);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.textBoxArbeitsraum;
            this.layoutControlItem32.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem32.CustomizationFormText = "";
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(622, 26);
            this.layoutControlItem32.Text = "";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(151, 16);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.comboBoxMat;
            this.layoutControlItem33.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem33.CustomizationFormText = "";
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(622, 26);
            this.layoutControlItem33.Text = "";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(151, 16);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.comboBoxMatUp;
            this.layoutControlItem34.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem34.CustomizationFormText = "";
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(622, 26);
            this.layoutControlItem34.Text = "";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(151, 16);
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroup12.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup12.CustomizationFormText = "";
            this.layoutControlGroup12.ExpandButtonVisible = true;
            this.layoutControlGroup12.ExpandOnDoubleClick = true;
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem28});
            this.layoutControlGroup12.Location = new System.Drawing.Point(0, 768);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.OptionsItemText.TextToControlDistance = 3;
            this.layoutControlGroup12.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup12.Size = new System.Drawing.Size(628, 58);
            this.layoutControlGroup12.Text = "";
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.comboGerinneTyp;
            this.layoutControlItem28.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem28.CustomizationFormText = "";
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(622, 26);
            this.layoutControlItem28.Text = "";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(151, 16);
            // 
            // layoutControlGroup3_Schachtnummer
            // 
            this.layoutControlGroup3_Schachtnummer.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroup3_Schachtnummer.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3_Schachtnummer.ExpandOnDoubleClick = true;
            this.layoutControlGroup3_Schachtnummer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem16,
            this.layoutControlItem26,
            this.layoutControlItem14,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup3_Schachtnummer.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3_Schachtnummer.Name = "layoutControlGroup3_Schachtnummer";
            this.layoutControlGroup3_Schachtnummer.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3_Schachtnummer.Size = new System.Drawing.Size(628, 139);
            this.layoutControlGroup3_Schachtnummer.Text = "";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textBoxPrefix;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(309, 47);
            this.layoutControlItem13.Text = "";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(37, 16);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.checkBoxCounter;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(309, 30);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.checkBoxCountDown;
            this.layoutControlItem26.Location = new System.Drawing.Point(309, 30);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(313, 30);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textBoxNumber;
            this.layoutControlItem14.Location = new System.Drawing.Point(309, 60);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(313, 47);
            this.layoutControlItem14.Text = "";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(107, 16);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditEingabe;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(309, 30);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditTextwahl;
            this.layoutControlItem3.Location = new System.Drawing.Point(309, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(313, 30);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup4_Schachtdurchmesser
            // 
            this.layoutControlGroup4_Schachtdurchmesser.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroup4_Schachtdurchmesser.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup4_Schachtdurchmesser.ExpandOnDoubleClick = true;
            this.layoutControlGroup4_Schachtdurchmesser.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.lbFall});
            this.layoutControlGroup4_Schachtdurchmesser.Location = new System.Drawing.Point(0, 139);
            this.layoutControlGroup4_Schachtdurchmesser.Name = "layoutControlGroup4_Schachtdurchmesser";
            this.layoutControlGroup4_Schachtdurchmesser.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4_Schachtdurchmesser.Size = new System.Drawing.Size(628, 79);
            this.layoutControlGroup4_Schachtdurchmesser.Text = "";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textBoxDiameter;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(309, 47);
            this.layoutControlItem15.Text = "";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(149, 16);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // lbFall
            // 
            this.lbFall.Control = this.tBFall;
            this.lbFall.Location = new System.Drawing.Point(309, 0);
            this.lbFall.Name = "lbFall";
            this.lbFall.Size = new System.Drawing.Size(313, 47);
            this.lbFall.Text = "";
            this.lbFall.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbFall.TextLocation = DevExpress.Utils.Locations.Top;
            this.lbFall.TextSize = new System.Drawing.Size(183, 16);
            this.lbFall.TextToControlDistance = 5;
            // 
            // layoutControlGroup5_Deckelhöhe
            // 
            this.layoutControlGroup5_Deckelhöhe.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroup5_Deckelhöhe.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup5_Deckelhöhe.ExpandOnDoubleClick = true;
            this.layoutControlGroup5_Deckelhöhe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDGM,
            this.layoutControlItemManholeZ,
            this.layoutControlItem17});
            this.layoutControlGroup5_Deckelhöhe.Location = new System.Drawing.Point(0, 218);
            this.layoutControlGroup5_Deckelhöhe.Name = "layoutControlGroup5_Deckelhöhe";
            this.layoutControlGroup5_Deckelhöhe.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5_Deckelhöhe.Size = new System.Drawing.Size(628, 110);
            this.layoutControlGroup5_Deckelhöhe.Text = "";
            // 
            // layoutControlItemDGM
            // 
            this.layoutControlItemDGM.Control = this.comboBoxDGM;
            this.layoutControlItemDGM.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemDGM.Name = "layoutControlItemDGM";
            this.layoutControlItemDGM.Size = new System.Drawing.Size(622, 26);
            this.layoutControlItemDGM.Text = "";
            this.layoutControlItemDGM.TextSize = new System.Drawing.Size(151, 16);
            this.layoutControlItemDGM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemManholeZ
            // 
            this.layoutControlItemManholeZ.Control = this.textBoxManholeZ;
            this.layoutControlItemManholeZ.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItemManholeZ.Name = "layoutControlItemManholeZ";
            this.layoutControlItemManholeZ.Size = new System.Drawing.Size(622, 26);
            this.layoutControlItemManholeZ.Text = "";
            this.layoutControlItemManholeZ.TextSize = new System.Drawing.Size(151, 16);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.comboBoxTop;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(622, 26);
            this.layoutControlItem17.Text = "";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(151, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 826);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 2);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(628, 23);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup6_Sohlhöhe
            // 
            this.layoutControlGroup6_Sohlhöhe.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroup6_Sohlhöhe.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup6_Sohlhöhe.ExpandOnDoubleClick = true;
            this.layoutControlGroup6_Sohlhöhe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18});
            this.layoutControlGroup6_Sohlhöhe.Location = new System.Drawing.Point(0, 328);
            this.layoutControlGroup6_Sohlhöhe.Name = "layoutControlGroup6_Sohlhöhe";
            this.layoutControlGroup6_Sohlhöhe.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6_Sohlhöhe.Size = new System.Drawing.Size(628, 58);
            this.layoutControlGroup6_Sohlhöhe.Text = "";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.comboBoxBottom;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(622, 26);
            this.layoutControlItem18.Text = "";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(151, 16);
            // 
            // layoutControlGroup7_RohrdatenHaltung
            // 
            this.layoutControlGroup7_RohrdatenHaltung.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroup7_RohrdatenHaltung.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup7_RohrdatenHaltung.ExpandOnDoubleClick = true;
            this.layoutControlGroup7_RohrdatenHaltung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.layoutControlItem12,
            this.layoutControlItem24});
            this.layoutControlGroup7_RohrdatenHaltung.Location = new System.Drawing.Point(0, 386);
            this.layoutControlGroup7_RohrdatenHaltung.Name = "layoutControlGroup7_RohrdatenHaltung";
            this.layoutControlGroup7_RohrdatenHaltung.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup7_RohrdatenHaltung.Size = new System.Drawing.Size(628, 106);
            this.layoutControlGroup7_RohrdatenHaltung.Text = "";
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textBoxPipe;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(309, 45);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboBoxType;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 45);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(622, 29);
            this.layoutControlItem12.Text = "";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(211, 25);
            this.layoutControlItem12.TextToControlDistance = 54;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.buttonSearchPipe;
            this.layoutControlItem24.Location = new System.Drawing.Point(309, 0);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(0, 45);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(164, 45);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(313, 45);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(650, 932);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.groupControlSchachtdaten;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(650, 901);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.buttonStart;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 901);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(214, 31);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.buttonBack;
            this.layoutControlItem9.Location = new System.Drawing.Point(214, 901);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(216, 31);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.buttonClose;
            this.layoutControlItem10.Location = new System.Drawing.Point(430, 901);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(220, 31);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // xFrmSchnellErfassung
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 932);
            this.Controls.Add(this.layoutControl1);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xFrmSchnellErfassung";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xFrmSchnellErfassung_FormClosed);
            this.Load += new System.EventHandler(this.xFrmSchnellErfassung_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xFrmSchnellErfassung_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSchachtdaten)).EndInit();
            this.groupControlSchachtdaten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTextwahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEingabe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWandstaerke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArbeitsraum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMatUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGerinneTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCountDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCounter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBFall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManholeZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDGM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPipe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxManholeStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManhole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8_AnschlussSchacht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3_Schachtnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4_Schachtdurchmesser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5_Deckelhöhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemManholeZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6_Sohlhöhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7_RohrdatenHaltung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls and layout items. Only layoutControlItemDGM and
        /// layoutControlItemManholeZ change visibility at runtime, through the top mode handler.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraEditors.SimpleButton buttonBack;
        private DevExpress.XtraEditors.SimpleButton buttonStart;
        private DevExpress.XtraEditors.GroupControl groupControlSchachtdaten;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxType;
        private DevExpress.XtraEditors.CheckEdit checkBoxManholeStart;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8_AnschlussSchacht;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7_RohrdatenHaltung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6_Sohlhöhe;
        private DevExpress.XtraEditors.TextEdit textBoxManholeZ;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDGM;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5_Deckelhöhe;
        /// <summary>
        /// Hidden by default in the designer and shown only when the top mode is DGM.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDGM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemManholeZ;
        private DevExpress.XtraEditors.TextEdit tBFall;
        private DevExpress.XtraEditors.TextEdit textBoxDiameter;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4_Schachtdurchmesser;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        /// <summary>
        /// Its caption text is used in startErfassung's messages about an empty or invalid fall
        /// value.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lbFall;
        private DevExpress.XtraEditors.TextEdit textBoxNumber;
        private DevExpress.XtraEditors.TextEdit textBoxPrefix;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3_Schachtnummer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton buttonSearchManhole;
        private DevExpress.XtraEditors.TextEdit textBoxManhole;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.SimpleButton buttonSearchPipe;
        private DevExpress.XtraEditors.TextEdit textBoxPipe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.CheckEdit checkBoxCountDown;
        private DevExpress.XtraEditors.CheckEdit checkBoxCounter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxBottom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxTop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.TextEdit textBoxWandstaerke;
        private DevExpress.XtraEditors.TextEdit textBoxArbeitsraum;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxMat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxMatUp;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraEditors.ComboBoxEdit comboGerinneTyp;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEditTextwahl;
        private DevExpress.XtraEditors.CheckEdit checkEditEingabe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        #endregion
    }
}
