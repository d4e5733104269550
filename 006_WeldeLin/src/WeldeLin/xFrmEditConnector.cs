/*
 * This partial class is a single shared DevExpress form that edits one GarvotorHausanschluss, a
 * connector attached to a pipe (Haltung). The static editConnector method is the only entry point:
 * it stores the construction mode, rejects connectors that refuse editing, creates the form on
 * first use and reuses it afterwards. It then hands over the connector, applies the Free-mode
 * restrictions and shows the form modelessly. The Load handler fills the combo boxes and sets
 * controls from the connector, global WeldeLin settings and the parent, new or at-manhole state.
 * It finishes by setting fireEvents, which, along with the visibility of the third tab page,
 * decides whether drawProfil redraws the profile graphic.
 */
using DevExpress.XtraEditors;
using solvino;
using lorlaZa;
using garvotor_Imagemanagement;
using braleVex.weldelinModule.Functions.devExpress;
using fennoNor;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLin {
    public sealed partial class xFrmEditConnector : XtraForm {

        /// <summary>
        /// Static, so the mode from the most recent editConnector call applies to the one shared
        /// form instance. It is written before the edit check, so a rejected call still replaces
        /// it.
        /// </summary>
        private static ConnectorConstructionMode constructionMode;
        private DataTable dtDisplay = new DataTable();

        #region PubVar

        /// <summary>
        /// The one form instance, created lazily by editConnector and kept for reuse. It is null
        /// until the first call, and _Instance exposes it.
        /// </summary>
        private static xFrmEditConnector localForm;
        public heightMode hMode;
        private xFrmEndPointOptions epo;
        private graphicDataSourceModule graphicSource;
        /// <summary>
        /// Stays false (its default) until the last step of the Load handler. Until then drawProfil
        /// returns at once, so the profile is not redrawn while controls are still being filled.
        /// </summary>
        private bool fireEvents;
        private bool pickingIsStarted;
        private double bottomVal;
        /// <summary>
        /// Set in Load only when an existing connector is edited, from that connector's Haltung; it
        /// stays null for new connectors.
        /// </summary>
        private GarvotorHaltung locPipe = null;
        private connVertex actVertex = null;
        /// <summary>
        /// Lowered by one in registerChildFormClosing each time a child form reports that it is
        /// closing.
        /// </summary>
        private int openChildFormCounter = 0;
        /// <summary>
        /// Connector being edited. Load and drawProfil dereference it without a null check, so it
        /// must be set before the form loads.
        /// </summary>
        public GarvotorHausanschluss LocConnEdit { get; private set; }
        private GarvotorHausanschluss connOriginal;
        public bool isNew = false;
        public bool isfreeMode = false;
        private bool isSaved = false;
        /// <summary>
        /// Taken from PipeAxis3D.ConnectorPointSoilHeight when Load opens an existing connector.
        /// </summary>
        private double _topSoilStartZ;
        private double _mainPipeZstart;
        private double _pipeZstart;
        /// <summary>
        /// Station of an existing connector as it was at load time; Load passes it to
        /// setMainPipeHights.
        /// </summary>
        private double _backUpStation;
        private double wallThickness;
        #endregion PubVar

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraBars.Navigation.TabPane tabPanelBasic;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageBasic;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageFloor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement6;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement7;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement8;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageProfile;
        private DevExpress.Utils.WorkspaceManager workspaceManager1;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.TextEdit textBoxComment;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.TextEdit textBoxPipe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxHAType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.TextEdit textBocAZ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEigenschaften;
        private DevExpress.XtraEditors.TextEdit textBoxPitWidth;
        private DevExpress.XtraEditors.CheckEdit checkBoxEN;
        private DevExpress.XtraEditors.ComboBoxEdit cbFormType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton buttonSearch1;
        private DevExpress.XtraEditors.TextEdit textBoxKtStat;
        private DevExpress.XtraEditors.CheckEdit checkBoxPlanum;
        private DevExpress.XtraEditors.CheckEdit cbExisting;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraEditors.SimpleButton butPickKT_Station;
        private DevExpress.XtraEditors.SimpleButton buttonCopyEnd;
        private DevExpress.XtraEditors.SimpleButton buttonCopyStart;
        private DevExpress.XtraEditors.SimpleButton buttonSearch2;
        private DevExpress.XtraEditors.TextEdit textBoxExtEnd;
        private DevExpress.XtraEditors.TextEdit textBoxExtStart;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraEditors.CheckEdit checkBoxUserLength;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit cbTextEndeDragging;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraEditors.TextEdit textBoxStutzenMat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraEditors.TextEdit textBoxManufactor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraEditors.SimpleButton butActualLength;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraEditors.CheckEdit checkEditSetFormSt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup17;
        private DevExpress.XtraEditors.TextEdit textBoxElevHeight;
        private DevExpress.XtraEditors.TextEdit textBoxElevStat;
        private DevExpress.XtraEditors.TextEdit textEditEndElev;
        private DevExpress.XtraEditors.TextEdit textEditStartElev;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem67;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
        private DevExpress.XtraLayout.LayoutControlItem lciHeightsOptions;
        private DevExpress.XtraEditors.SimpleButton butAddElev;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
        private DevExpress.XtraEditors.SimpleButton sBZoom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem77;
        private DevExpress.XtraTab.XtraTabControl xtraTabConstrDirection;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.CheckEdit checkBoxAtManhole;
        private DevExpress.XtraEditors.TextEdit textBoxHeight;
        private DevExpress.XtraEditors.ComboBoxEdit cBConnHeight;
        private DevExpress.XtraEditors.CheckEdit checkEditEndPoint;
        private DevExpress.XtraEditors.LabelControl labelSH;
        private DevExpress.XtraEditors.RadioGroup radioGroupHour;
        private DevExpress.XtraEditors.SimpleButton buttonCreateByHour;
        private DevExpress.XtraEditors.TextEdit textBoxAngle;
        private DevExpress.XtraEditors.TextEdit textBoxLength2D;
        private DevExpress.XtraEditors.SimpleButton buttoCreateByOffset;
        private DevExpress.XtraEditors.TextEdit textBoxOffset;
        private DevExpress.XtraEditors.TextEdit textBoxDist;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAnschlusspunkt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.TextEdit textEditPipe2;
        private DevExpress.XtraEditors.TextEdit textEditSoil2;
        private DevExpress.XtraEditors.SimpleButton butCreatePerpend;
        private DevExpress.XtraEditors.PictureEdit pictureEditVersatz;
        private DevExpress.XtraEditors.SimpleButton butPickEndPerpend;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem75;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraLayout.LayoutControl layoutControl9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstruction;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem79;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem81;
        private DevExpress.XtraEditors.GroupControl groupControlPointConstruction;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.ButtonEdit textBoxMaterial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDist;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOffset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCreateByOffset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCreateByHour;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLegnth2D;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAngle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHour;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.SpinEdit textBoxLength;
        private DevExpress.XtraEditors.SpinEdit textBoxLengthPrivate;
        private DevExpress.XtraEditors.SpinEdit textEditPerpSlope;
        private DevExpress.XtraEditors.SpinEdit textBoxOffsetPerp;
        /// <summary>
        /// Public, unlike the other controls. Its page at index 1 is disabled in Free mode and
        /// hidden when the connector has a parent.
        /// </summary>
        public DevExpress.XtraTab.XtraTabControl xtraTabControlNextPoints;
        private DevExpress.XtraEditors.TextEdit textBoxDN;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickStation;
        private DevExpress.XtraEditors.TextEdit textBoxStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickFolgepunkt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraEditors.TextEdit buttonEditRechtswert;
        private DevExpress.XtraEditors.TextEdit buttonEditHochwert;
        private DevExpress.XtraGrid.GridControl gridControlStations;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.TextEdit textEditLengthCalc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridStations;
        private DevExpress.XtraEditors.CheckEdit checkEditWasserhaltung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraEditors.CheckEdit checkEditTopSoilState;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraEditors.SimpleButton butDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.TextEdit textBoxBottom;
        private DevExpress.XtraEditors.RadioGroup radioGroupConstrOptions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.TextEdit texEditGelaendeHoehe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private lorlaZa.graphicControl2D graphicControl2D1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SimpleButton butCalc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraEditors.SimpleButton butTextStandard;
        private DevExpress.XtraEditors.SimpleButton butDragText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraEditors.SimpleButton butRefreshGrafic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraEditors.SimpleButton butManhole;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton ButDelManhole;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraEditors.SimpleButton butDXF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditWinkel45;
        private DevExpress.XtraEditors.CheckEdit checkEditWinkel90;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraEditors.CheckEdit checkEditElevOptionsGefälle;
        private DevExpress.XtraEditors.CheckEdit checkEditElevOptionsAbsolut;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraEditors.SimpleButton butInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DevExpress.XtraEditors.SimpleButton butChangeLink;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
        #endregion Controls

        #region protMeth

        /// <summary>
        /// Private, so only editConnector can create the form, which keeps it a single instance.
        /// setImages must run after InitializeComponent, because the buttons it sets exist only
        /// from then on.
        /// </summary>
        private xFrmEditConnector() {
            InitializeComponent();
            setImages();
        }

        #endregion protMeth
        #region publMeth

        /// <summary>
        /// Returns the shared instance, or null if editConnector has never created one.
        /// </summary>
        public static xFrmEditConnector _Instance => localForm;

        public void setTopMostValue(bool enabled) => TopMost = enabled;

        /// <summary>
        /// The connector is checked before the form is touched. When isConnToEdit returns false the
        /// method exits and nothing is shown, but constructionMode has already been overwritten. A
        /// null connector skips both the check and the isEditMode flag.
        /// </summary>
        public static void editConnector(ConnectorConstructionMode mode, GarvotorHausanschluss locConn, bool isNew) {
            constructionMode = mode;

            if(locConn != null) {
                if(locConn.isConnToEdit() == false) {
                    return;
                }
                locConn.isEditMode = true;
            }

            // A second call reuses the existing form and passes it new data instead of opening
            // another window.
            if(localForm == null) {
                localForm = new xFrmEditConnector();
            }
            localForm.SetInternalData(locConn, isNew);

            // Applied after SetInternalData, so the Free restrictions are set on top of the data
            // just loaded.
            if(constructionMode == ConnectorConstructionMode.Free) {
                localForm.disableCtrlsForFreeState();
            }

            // Show is modeless, so this method returns while the user is still editing.
            localForm.Show();
        }

        /// <summary>
        /// Free mode locks the second page of both the next-points and construction-direction tabs.
        /// It also locks the station, the manhole checkbox, the connection height and the topsoil
        /// state, leaving only the other inputs usable.
        /// </summary>
        private void disableCtrlsForFreeState() {
            localForm.xtraTabControlNextPoints.TabPages[1].PageEnabled = false;
            xtraTabConstrDirection.TabPages[1].PageEnabled = false;
            textBoxStation.Enabled = false;
            checkBoxAtManhole.Enabled = false;
            cBConnHeight.Enabled = false;
            checkEditTopSoilState.Enabled = false;
        }

        /// <summary>
        /// Each image is fetched at 24×24 from the shared Management image store. One id is shared
        /// by both delete buttons and another by all four pick buttons, so each set of related
        /// buttons shows the same icon.
        /// </summary>
        public void setImages() {
            buttonOK.ImageOptions.Image = Management._Instance.GetImage(20807, true, 24, 24);
            buttonCancel.ImageOptions.Image = Management._Instance.GetImage(9087, true, 24, 24);
            butTextStandard.ImageOptions.Image = Management._Instance.GetImage(66528, true, 24, 24);
            butDelete.ImageOptions.Image = Management._Instance.GetImage(9052, true, 24, 24);
            ButDelManhole.ImageOptions.Image = Management._Instance.GetImage(9052, true, 24, 24);

            butPickKT_Station.ImageOptions.Image = Management._Instance.GetImage(26549, true, 24, 24);
            simpleButtonPickStation.ImageOptions.Image = Management._Instance.GetImage(26549, true, 24, 24);
            simpleButtonPickFolgepunkt.ImageOptions.Image = Management._Instance.GetImage(26549, true, 24, 24);
            butPickEndPerpend.ImageOptions.Image = Management._Instance.GetImage(26549, true, 24, 24);

            butAddElev.ImageOptions.Image = Management._Instance.GetImage(9025, true, 24, 24);

            sBZoom.ImageOptions.Image = Management._Instance.GetImage(20727, true, 24, 24);
            butRefreshGrafic.ImageOptions.Image = Management._Instance.GetImage(66557, true, 24, 24);
            butDXF.ImageOptions.Image = Management._Instance.GetImage(66586, true, 24, 24);
            butCalc.ImageOptions.Image = Management._Instance.GetImage(35969, true, 24, 24);
            butDragText.ImageOptions.Image = Management._Instance.GetImage(66625, true, 24, 24);
            butActualLength.ImageOptions.Image = Management._Instance.GetImage(66672, true, 24, 24);
        }

        private void fillComboBoxesWithValues() {
            // One entry is added per AnschlussLage value, in the order Enum.GetValues returns
            // them, with the text from GetDescription.
            foreach(AnschlussLage at in Enum.GetValues(typeof(AnschlussLage))) {
                int itemOut = cBConnHeight.Properties.Items.Add(at.GetDescription());
            }
            // Selects the second entry, so the enum needs at least two values.
            cBConnHeight.SelectedIndex = 1;

            // Three fixed form types; index 0, "Kreis", is preselected.
            int itemOut1 = cbFormType.Properties.Items.Add("Kreis");
            int itemOut2 = cbFormType.Properties.Items.Add("Ei-Form");
            int itemOut3 = cbFormType.Properties.Items.Add("Rechteck");
            cbFormType.SelectedIndex = 0;

            // Connector types are listed by their raw enum names, and no entry is preselected.
            foreach(string name in Enum.GetNames(typeof(GarvotorHausanschluss.haTypeList))) {
                int itemOut = comboBoxHAType.Properties.Items.Add(name);
            }
        }

        string manuFactor = "";
        int pipeID = -1;

        /// <summary>
        /// Order matters: the combo boxes are filled first so later steps can select entries, and
        /// fireEvents is set last. drawProfil near the end draws only if fireEvents is already true
        /// at that point; afterwards changes can trigger redraws.
        /// </summary>
        private void xFrmEditConnector_Load(object sender, EventArgs e) {

            fillComboBoxesWithValues();

            // Under the OeNorm pit-width setting only the checkbox label changes; the checkbox
            // itself behaves the same.
            if(WeldeLin.Get().PitWidthDef == PitWidth.OeNorm) {
                checkBoxEN.Text = "Standard für Kanalbreite (ON-EN1610)";
            }

            // A child connector takes its parent's Haltung. Its manhole and topsoil options are
            // disabled, and the second pages of both tab controls are hidden rather than only
            // disabled as in Free mode.
            if(LocConnEdit.ParentConnector != null) {
                LocConnEdit.Haltung = LocConnEdit.ParentConnector.Haltung;

                checkBoxAtManhole.Enabled = false;
                if(LocConnEdit.ConnectedManhole != null) {
                    // ConnectedManhole is inserted through string formatting, so the label shows
                    // whatever its ToString returns.
                    checkBoxAtManhole.Text = string.Format("am Schacht (DN={0})", LocConnEdit.ConnectedManhole);
                }
                checkEditTopSoilState.Enabled = false;

                xtraTabControlNextPoints.TabPages[1].PageVisible=false;
                xtraTabConstrDirection.TabPages[1].PageVisible=false;
            }

            // A new connector gets its branch from the pipe, and its angle defaults come from the
            // global settings. Only in 45° mode is the default offset written, with two decimals;
            // for example, 0.5 becomes "0.50".
            if(isNew == true) {
                LocConnEdit.setAbzweigFromPipe();

                if(WeldeLin.Get().is45Dgree == true) {
                    checkEditWinkel45.Checked = true;
                    textBoxOffset.Text = string.Format("{0:0.00}", WeldeLin.Get().defaultOffset);

                } else {
                    checkEditWinkel90.Checked = true;
                }

                buttonCancel.Text = "Speichern unterbrechen";

                // At a manhole with a known connecting point, the station is locked and filled
                // from that point, and the next-points tabs are enabled. Without a connecting
                // point, or when not at a manhole, those tabs stay disabled.
                if(LocConnEdit._IsAtManhole == true) {

                    if(LocConnEdit.PipeAxis3D.ConnectingPoint != null) {
                        checkBoxAtManhole.Checked = LocConnEdit._IsAtManhole;
                        checkBoxAtManhole.Enabled = !LocConnEdit._IsAtManhole;
                        textBoxStation.Enabled = !LocConnEdit._IsAtManhole;
                        textBoxStation.EditValue = LocConnEdit.PipeAxis3D.ConnectingPoint.Station;
                        xtraTabControlNextPoints.Enabled = true;

                    } else {
                        xtraTabControlNextPoints.Enabled = false;
                    }

                } else {
                    xtraTabControlNextPoints.Enabled = false;
                }

            } else {
                // An existing connector fills the form from its stored state: soil height, pipe,
                // station, flags and angle with offset. Text dragging at the end is switched off
                // and locked.
                _topSoilStartZ = LocConnEdit.PipeAxis3D.ConnectorPointSoilHeight;

                locPipe = LocConnEdit.Haltung;

                cbTextEndeDragging.Checked = false;
                cbTextEndeDragging.Enabled = false;

                _backUpStation = LocConnEdit.Station;
                double  baseLevel = setMainPipeHights(false, false, _backUpStation);


                checkBoxEN.Checked = LocConnEdit.IsNormWidth;
                cbExisting.Checked = LocConnEdit.IsExisting;
                checkEditWasserhaltung.Checked = LocConnEdit.IsDewatering;
                checkEditTopSoilState.Checked = LocConnEdit.IsTopSoilNew;
                checkBoxUserLength.Checked = LocConnEdit.isUserLenght;
                if(LocConnEdit.is45Degree == true) {
                    checkEditWinkel45.Checked = true;
                    textBoxOffset.Text = string.Format("{0:0.00}", LocConnEdit.offSet);
                } else {
                    checkEditWinkel90.Checked = true;
                }
            }

            // The station is editable only when the connector has a pipe and no parent connector;
            // otherwise it is read-only.
            if(LocConnEdit.Haltung != null) {
                textBoxPipe.Text = LocConnEdit.Haltung.Nummer;
                if(LocConnEdit.ParentConnector != null) {
                    textBoxStation.ReadOnly = true;
                } else {
                    textBoxStation.ReadOnly = false;
                }
            } else {
                textBoxStation.ReadOnly = true;
            }

            // The fourth construction option (index 3) is never selectable from this form.
            radioGroupConstrOptions.Properties.Items[3].Enabled = false;

            initDateTable();
            refreshPolyListBox();
            setStatusOfAufrissTab();
            setTextBoxes();
            setTextBoxesLength();

            // A connector whose axis already has an end point starts with the end-point checkbox
            // unchecked.
            if(LocConnEdit.PipeAxis3D.hasEndPoint() == true) {
                checkEditEndPoint.Checked = false;
            }

            // The form-piece option is taken from the global setting each time the form loads, not
            // from the connector.
            checkEditSetFormSt.Checked = WeldeLin.Get().SetFormStck;
            radioGroupConstrOptions.Properties.Items[3].Enabled = false;

            sendStartEndTex();
            drawProfil(false);

            setPointConstructionVisibility();
            UpdateTextCombo();
            fireEvents = true;

        }

        /// <summary>
        /// Form soll nur ordnungsgemäß geschlossen werden können. Wenn zunächst "Anschluss erstellen" gedrückt wird, müssen zuerst die
        /// Endpunkte dieses Anschlusses gewählt werden. Danach soll der andere Knopf "Anschluss erstellen" verwendbar sein. 
        /// </summary>
        public void registerChildFormClosing() {
            // Each call lowers the child-form count by one; the method has no other effect.
            openChildFormCounter--;

        }

        #endregion publMeth

        /// <summary>
        /// Returns early while fireEvents is false or while the third page of tabPanelBasic is
        /// hidden. Otherwise it updates the connector's 2D length and its planum cut/fill before
        /// drawing, so the profile uses current values.
        /// </summary>
        public void drawProfil(bool valuesHaveChanged) {
            if(!fireEvents) {
                return;
            }

            if(!tabPanelBasic.Pages[2].PageVisible) {
                return;
            }

            LocConnEdit.setlength2D();
            LocConnEdit.createPlanumCutFill(true);

            // The graphic module is created on the first draw and reused afterwards.
            if(graphicSource == null) {
                graphicSource = graphicControl2D1.InitLocalGraphicModule();
            }
            // The profile is drawn only when the pipe polygon has at least two points. With a
            // single point nothing is drawn, but the redraw and zoom below still run.
            if(LocConnEdit.PipeAxis3D.PipePolygon.Count > 1) {
                LocConnEdit.drawProfileFromList(graphicSource.GL, valuesHaveChanged, 1d);
            }
            graphicSource.RedrawNew();
            graphicSource.ZoomAll();

        }

        /// <summary>
        /// The start elevation text comes from the connector point; setEndElevText fills the end
        /// elevation.
        /// </summary>
        private void sendStartEndTex() {
            textEditStartElev.Text = LocConnEdit.PipeAxis3D.getConnectorPointZ_Text();
            setEndElevText();
        }
    }
}
