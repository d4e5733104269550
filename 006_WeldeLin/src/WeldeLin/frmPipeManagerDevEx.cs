/*
 * Lets the user insert, shift or cut in the branch of each connector linked to one GarvotorHaltung
 * along its pipe segments, and shows the result in a local 2D graphic. Load fills both list boxes
 * from the section, saves each connector's branch state and a backup of the pipe list, then
 * selects the first connector; Shown draws and zooms. The forward and backward buttons call
 * insertBranch, insertBranchByCut or moveBranch on locPipeList, then redraw, refresh the pipe list
 * binding and update the length label. Every redraw without zoom sets hasChanges, and FormClosing
 * uses it to ask whether to keep or discard the edits. OK sets isSavedByUser first, so that
 * question is skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using DevExpress.XtraLayout;


using DevExpress.XtraEditors.Repository;

using DevExpress.LookAndFeel;

using lorlaZa;
using fenreNo;
using garvotor_Imagemanagement;
using talneRa;
using DevExpress.Utils;

namespace WeldeLin
{
    /// <summary>
    /// Dialog for one GarvotorHaltung. It edits the section's own pipe list and connector branches
    /// directly. On close it either keeps the edits or puts back the state captured in Load.
    /// </summary>
    public class frmPipeManagerDevEx : DevExpress.XtraEditors.XtraForm
    {
        #region Fields and Properties
        /// <summary>
        /// Static, so the graphic module set up in Load is shared by all instances of this form;
        /// the last one loaded wins.
        /// </summary>
        public static graphicDataSourceModule GDS;
        private weldelinObjekt kLoc;
        /// <summary>
        /// Section width passed to every 2D pipe draw call.
        /// </summary>
        private double pipeWidth;
        /// <summary>
        /// Filled from Rohrlaenge in Load; passed as the total length to the insert and cut calls
        /// and shown in the length label.
        /// </summary>
        private double totalLngth3D;
        private GarvotorHausanschluss currentConnector;
        /// <summary>
        /// Filled in Load from CreateCopyOfList; undoChanges puts its entries back into the
        /// section's list.
        /// </summary>
        PipeObjList backUpList = new PipeObjList();
        /// <summary>
        /// One entry per linked connector, recording whether it had a branch at Load and whether
        /// that branch was located.
        /// </summary>
        List<ConnectorStatusBuffer> connStatusList = new List<ConnectorStatusBuffer>();
        PipeObjList locPipeList = new PipeObjList();
        /// <summary>
        /// Horizontal offset shared by pipe drawing, connector drawing and setLocalCoord, so all of
        /// them line up in the graphic.
        /// </summary>
        double xOffset = 5.0;
        /// <summary>
        /// Set only by OK, so FormClosing skips the keep-or-discard question.
        /// </summary>
        private bool isSavedByUser;
        private bool hasChanges = false;

        /// <summary>
        /// Defaults are used only when kLoc is not a GarvotorHaltung; otherwise Load overwrites
        /// both from getPipeConstrLength, with this one as its out value.
        /// </summary>
        private double lengthGS = 1.0;
        private double lengthNormal = 2.5;
        private string errMessg = "";

        /// <summary>
        /// Stays false until Load ends, so the list-box selection handlers ignore the events raised
        /// while the data sources are bound.
        /// </summary>
        private bool isLoaded = false;

        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private lorlaZa.graphicControl2D graphicControl2D1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ListBoxControl listBoxConn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit checkEditAngle;
        private DevExpress.XtraEditors.CheckEdit checkEditCut;
        private DevExpress.XtraEditors.CheckEdit checkEditMove;
        private DevExpress.XtraEditors.CheckEdit checkEditSwing;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.ListBoxControl listBoxPipeObj;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton buttonReset;
        private DevExpress.XtraEditors.SimpleButton bBachwards;
        private DevExpress.XtraEditors.SimpleButton buttonForward;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.LabelControl lLength;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        #endregion

        #region initialize
        /// <summary>
        /// kO is expected to be a GarvotorHaltung: Load and most handlers cast it without a check.
        /// </summary>
        public frmPipeManagerDevEx(weldelinObjekt kO)
        {
            InitializeComponent(); 
            // Must run after InitializeComponent, because it sets images on the buttons that
            // method creates.
            setIcons();
            //set variables
            kLoc = kO;
        }
        public void setIcons()
        {
            //set some icons on buttons
            this.buttonForward.ImageOptions.Image = Management._Instance.GetImage("GarvotorF/Pfeil_vorwartig", true, 24, 24);
            this.bBachwards.ImageOptions.Image = Management._Instance.GetImage("GarvotorF/Pfeil_rückwärtig", true, 24, 24);
            this.buttonReset.ImageOptions.Image = Management._Instance.GetImage("GarvotorF/renewNet", true, 24, 24);
            this.buttonOK.ImageOptions.Image = Management._Instance.GetImage("GarvotorF/Acknowledge", true, 24, 24);
            this.buttonCancel.ImageOptions.Image = Management._Instance.GetImage("GarvotorF/Cancel", true, 24, 24);
        }

        #endregion
        #region Form-Events
        /// <summary>
        /// Order matters here. Connector buffers and the pipe backup are taken before any edit. The
        /// connector list is sorted before binding, because testConnector relies on that order.
        /// isLoaded is set last.
        /// </summary>
        private void frmPipeManager_Load(object sender, EventArgs e)
        {
            GDS = graphicControl2D1.InitLocalGraphicModule();
            //leider ist die PipeList noch nicht vom Kanalnetz her ausgefüllt ....
            if (kLoc is GarvotorHaltung)
            {
                GarvotorHaltung haltung = (GarvotorHaltung)kLoc;
                totalLngth3D = haltung.Rohrlaenge;
                // An empty pipe list is first split into single pipes, so the backup and the list
                // box have segments to show.
                if (((GarvotorHaltung)kLoc).PipeObjList.PipeList.Count == 0)
                {
                    bool result = ((GarvotorHaltung)kLoc).CreateSinglePipes3D();
                }
                if (kLoc is GarvotorHaltung) {  backUpList.PipeList = ((GarvotorHaltung)kLoc).PipeObjList.CreateCopyOfList(); }

                //add connectors
                foreach (GarvotorHausanschluss conn in (((GarvotorHaltung)kLoc).linkedConnectors))
                {
                    //make a buffer for revert
                    ConnectorStatusBuffer buff = new ConnectorStatusBuffer();
                    buff.linkConn = conn;
                    // Connectors without a branch keep hasBranch false, so undoChanges removes any
                    // branch created for them later.
                    if (conn.Abzweig != null)
                    {
                        buff.hasBranch = true;
                        buff.isBranchLocated = conn.Abzweig.IsLocated;
                    }
                    connStatusList.Add(buff);
                }
                ((GarvotorHaltung)kLoc).linkedConnectors.Sort();
                this.listBoxConn.DataSource = ((GarvotorHaltung)kLoc).linkedConnectors;
                //respect schacht width
                pipeWidth = haltung.BreiteM;
                //set Values
                this.lengthNormal = clsPipeTools.getPipeConstrLength(haltung.PipeID, out lengthGS);
            }

            //make a pipelist for the pipemanager
            locPipeList.PipeList = ((GarvotorHaltung)kLoc).PipeObjList.PipeList;


            // locPipeList wraps the list the section exposes as PipeList. The pipe list box is
            // bound to it, so inserts, moves and undoChanges show up there after a refresh.
            this.listBoxPipeObj.DataSource = locPipeList.PipeList;

            // Only the first connector gets setLocalCoord here; a connector chosen later through
            // the list box does not.
            if (listBoxConn.Items.Count > 0)
            {
                this.currentConnector = (GarvotorHausanschluss)listBoxConn.Items[0];
                if (currentConnector != null)
                {
                    this.currentConnector.setLocalCoord(this.xOffset);
                    // Creates a branch for this connector if it has none, or syncs the right-angle
                    // toggle from the existing branch.
                    testBranch();
                }
            }
            setLentghLabel();

            this.isLoaded = true;
        }
        private void setLentghLabel()
        {
            // Shows totalLngth3D next to the summed length of the current segments, both with 3
            // decimals, so a mismatch after an edit can be seen.
            this.lLength.Text = "Rohrlänge2D/3D: " + formatTool.formatedStr(this.totalLngth3D, 3) + " / " + locPipeList.getSumLenghthStr(3) + " m";
        }
        private void frmPipeManager_Shown(object sender, EventArgs e)
        {
            reDraw(true);
        }
        private void rBSwing_CheckedChanged(object sender, EventArgs e)
        {
            checkChanged();
        }
        private void rBmove_CheckedChanged(object sender, EventArgs e)
        {
            checkChanged();
        }
        private void rBCut_CheckedChanged(object sender, EventArgs e)
        {
            checkChanged();
        }
        /// <summary>
        /// Swing, move and cut share RadioGroupIndex 0, so only one is checked at a time. Cut mode
        /// hides the backward button and relabels forward. With no connector selected,
        /// isActiveConnector shows a message on each toggle.
        /// </summary>
        private void checkChanged()
        {
            if (this.checkEditCut.Checked == true)
            {
                this.bBachwards.Visible = false;
                this.buttonForward.Text = "Abzweig schneiden";

            }
            else
            {
                this.bBachwards.Visible = true;
                this.buttonForward.Text = "Abzweig vorwärts"; 
            }

            if (isActiveConnector())
            {
                this.currentConnector.isMoveMode = this.checkEditMove.Checked;
            }

        }

        /// <summary>
        /// Finalises the geometry of every linked connector before redrawing the whole net. The
        /// isSavedByUser flag makes FormClosing skip its question.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.isSavedByUser = true;
            foreach (GarvotorHausanschluss conn in ((GarvotorHaltung)kLoc).linkedConnectors)
            {
                conn.actualiseGeomAfterEditBranch(true); //has to be true anyhow, cause function cant se wheter the cut has applied yet
            }
            WeldeLin.Get().DrawNet();
            Close();
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Refills the section's list in place instead of replacing it, so locPipeList and the list
        /// box binding still point at the same list.
        /// </summary>
        private void undoChanges()
        {
            ((GarvotorHaltung)kLoc).PipeObjList.PipeList.Clear();
            foreach (PipeObject p in backUpList.PipeList)
            {
                ((GarvotorHaltung)kLoc).PipeObjList.PipeList.Add(p);
            }
            foreach (ConnectorStatusBuffer c in connStatusList)
            {
                if (!c.hasBranch)
                {
                    // Drops branches created by setNewBranch during this session. For connectors
                    // that already had one, only IsLocated is restored.
                    c.linkConn.Abzweig = null;
                }
                else
                {
                    c.linkConn.Abzweig.IsLocated = c.isBranchLocated;
                }
            }
        }
        private void frmPipeManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs only when something was redrawn without zoom, or Reset was used, and OK was not
            // pressed.
            if (this.isSavedByUser == false && hasChanges)
            {
                DialogResult result = xFrmSaveOrCancel.Get().ShowDialog();
                if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelClosing)
                {
                    //prevent closing if closing is cancelled by user
                    e.Cancel = true;
                    // Returning here also skips clearLocalCoordConnectors, so the local
                    // coordinates stay set while the dialog stays open.
                    return;
                }
                else if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelChanges)
                {
                    undoChanges();
                }
                else
                {
                    // Keep choice: does the same as OK.
                    foreach (GarvotorHausanschluss conn in ((GarvotorHaltung)kLoc).linkedConnectors)
                    {
                        conn.actualiseGeomAfterEditBranch(true);
                    }
                    WeldeLin.Get().DrawNet();
                }
            }
            // Runs on every close that is not cancelled, whatever was chosen.
            if (kLoc is GarvotorHaltung) { ((GarvotorHaltung)kLoc).clearLocalCoordConnectors(); }
        }
        #endregion

        #region Eventhandler for Buttons
        bool isActiveConnector()
        {
            if (this.currentConnector == null)
            {
                garvotorMessageBox.ShowMessage("Kein Hausanschluss am Grundstück ausgewählt.", MyStrings.m("caption_Information"), IconTypes.Information);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true unless an earlier connector's branch is missing or not located, so branches
        /// must be placed in list order. Example: with A, B, C and C current, ind1 is 2 and B's
        /// branch is checked. A connector that is first, or not found, leaves ind1 at 0 and passes.
        /// </summary>
        bool testConnector()
        {
            int ind1 = 0;
            int ind2 = 0;
            while (ind2 < ((GarvotorHaltung)kLoc).linkedConnectors.Count)
            {
                if (((GarvotorHaltung)kLoc).linkedConnectors[ind2].Equals(this.currentConnector))
                {
                    ind1 = ind2;
                    break;
                }
                ind2++;
            }

            if (ind1 > 0)
            {
                return ((GarvotorHaltung)kLoc).linkedConnectors[ind1 - 1].Abzweig != null && ((GarvotorHaltung)kLoc).linkedConnectors[ind1 - 1].Abzweig.IsLocated;
            }

            return true;
        }
        private void buttonForward_Click(object sender, EventArgs e)
        {
            if (!isActiveConnector()) { return; }
            // A connector with no branch is ignored here. Unlike MoveBranch, this path does not
            // call testBranch to create one.
            if (this.currentConnector.Abzweig == null) { return; }
            if (!testConnector())
            {
                DialogResult result = garvotorMessageBox.ShowMessage(MyStrings.m("FormDimSkvW2"), MyStrings.m("caption_Achtung"), IconTypes.Information);
                return;
            }
            // Already located branches stop here, so in move mode this button only reaches the
            // insert path of MoveBranch. moveBranch is reached only through the backward button.
            if (this.currentConnector.Abzweig.IsLocated)
            {
                DialogResult r = garvotorMessageBox.ShowMessage(MyStrings.m("InfoMoveSkvHausanschl"), MyStrings.m("caption_Achtung"));
                return;
            }

            if (this.checkEditCut.Checked == true)
            {
                string mess = "";
                // Cut mode uses both construction lengths and the connector's outer diameter. On
                // failure mess carries the reason, and nothing is redrawn.
                if (locPipeList.insertBranchByCut(this.currentConnector.pipeStation, this.currentConnector.Abzweig, this.lengthNormal, this.lengthGS, totalLngth3D, currentConnector.AussenDurchmesserInM, out mess))
                {
                    resetGrphicsAndList(false);
                }
                else
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(mess, MyStrings.m("caption_Achtung"));
                    return;
                }
            }
            else
            {
                MoveBranch(insertType.behind);
            }
            setLentghLabel();
        }
        private void bBachwards_Click(object sender, EventArgs e)
        {
            if (!isActiveConnector()) { return; }
            MoveBranch(insertType.befor);
            setLentghLabel();
        }
        /// <summary>
        /// testBranch runs first, so a missing branch is created before placement. An unlocated
        /// branch is inserted at the connector's pipeStation. A located one is shifted by its
        /// SortIndex. The redraw at the end runs even after an error message, and marks the dialog
        /// changed.
        /// </summary>
        private void MoveBranch(insertType iType)
        {
            testBranch();
            if (this.currentConnector.Abzweig == null) { return; }
            this.currentConnector.isMoveMode = this.checkEditMove.Checked;

            if (!this.currentConnector.Abzweig.IsLocated)
            {

                if (!locPipeList.insertBranch(this.currentConnector.pipeStation, this.currentConnector.Abzweig, this.lengthGS, totalLngth3D, iType, this.checkEditAngle.Checked, out errMessg))
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(errMessg, MyStrings.m("caption_Achtung"));
                }
            }
            else
            {
                if (!locPipeList.moveBranch(iType, this.currentConnector.Abzweig.SortIndex, out errMessg))
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(errMessg, MyStrings.m("caption_Achtung"));
                }
            }
            resetGrphicsAndList(false);
        }
        #endregion

        #region reset Grafic
        private void resetGrphicsAndList(bool isZoomAll)
        {
            reDraw(isZoomAll);
            //refresh textList
            ((CurrencyManager)this.listBoxPipeObj.BindingContext[this.listBoxPipeObj.DataSource]).Refresh();
        }
        /// <summary>
        /// Clears the main layer, then draws pipes before connectors so connectors sit on top. Only
        /// a redraw without zoom sets hasChanges; Reset sets it itself after its zoomed redraw.
        /// </summary>
        private void reDraw(bool zoomAll)
        {
            GDS.GL.Clear();
            drawPipes();
            if (kLoc is GarvotorHaltung)
            {
                ((GarvotorHaltung)kLoc).drawConnectorsLocal(GDS, xOffset);
            }

            GDS.RedrawAll();

            if (zoomAll)
            { GDS.ZoomAll(); }
            else
            { this.hasChanges = true; }
        }
        private void drawPipes()
        {
            locPipeList.draw2d(GDS, pipeWidth, xOffset);
        }
        #endregion
        #region Listbox-Evh
        private void listBoxConn_Click(object sender, EventArgs e)
        {
            GetCurrentConnector();
        }
        private void listBoxConn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isLoaded) { return; }
            GetCurrentConnector();
        }
        /// <summary>
        /// currentConnector is assigned before the toggles are set. Setting them raises
        /// rBmove_CheckedChanged and cbAngle_CheckedChanged, which then act on the new connector.
        /// The final redraw sets hasChanges even when nothing was edited.
        /// </summary>
        private void GetCurrentConnector()
        {
            if (this.listBoxConn.SelectedItem == null) { return; }
            this.currentConnector = (GarvotorHausanschluss)this.listBoxConn.SelectedItem;
            this.checkEditMove.Checked = this.currentConnector.isMoveMode;
            this.checkEditAngle.Checked = this.currentConnector.getRectAngle();
            testBranch();

            reDraw(false);
        }
        /// <summary>
        /// checkAngle false keeps the toggle as the user just set it instead of overwriting it from
        /// the branch.
        /// </summary>
        private void testBranch(bool checkAngle = true)
        {
            if (this.currentConnector == null) { return; }
            if (this.currentConnector.Abzweig == null)
            {
                string mess;
                // The new branch takes its right-angle flag from the toggle's current state.
                if (!currentConnector.setNewBranch(this.checkEditAngle.Checked, out mess))
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(mess, MyStrings.m("caption_Achtung"));
                    return;
                }
            }
            else if (checkAngle)
            {
                this.checkEditAngle.Checked = this.currentConnector.Abzweig.IsRectAngle;
            }
        }
        /// <summary>
        /// Writes the toggle into the branch's IsRectAngle. This also runs when GetCurrentConnector
        /// or testBranch set the toggle in code.
        /// </summary>
        private void cbAngle_CheckedChanged(object sender, EventArgs e)
        {
            testBranch(false);
            if (this.currentConnector == null || this.currentConnector.Abzweig == null) { return; }
            this.currentConnector.Abzweig.IsRectAngle = checkEditAngle.Checked;
            reDraw(false);
        }
        #endregion




        private void buttonReset_Click(object sender, EventArgs e)
        {

            if (garvotorMessageBox.ShowMessage("Alle Rohrsegmente über den Housaschlussreihe wiederherstellen", "Bauwerk überbauen",
                new DialogResult[] { DialogResult.OK, DialogResult.Cancel }, IconTypes.Frage) == DialogResult.Cancel) { return; }
            ((GarvotorHaltung)kLoc).refrehsPipelist();
            // Rebuilds the segments from scratch. All earlier inserts and cuts are lost unless
            // Cancel is then chosen on close to put back the Load state.
            bool result = ((GarvotorHaltung)kLoc).CreateSinglePipes3D();
            resetGrphicsAndList(true);
            // Set explicitly because the zoomed redraw above does not set it.
            hasChanges = true;
            setLentghLabel();
        }

        private void listBoxPipeObj_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isLoaded) { return; }
            GetCurrentPipe();
        }
        private void GetCurrentPipe()
        {
            PipeObject current = (PipeObject)this.listBoxPipeObj.SelectedItem;
            if (current == null)
                return;

            GDS.TGL.Clear();
            // Highlights the chosen segment on the temporary layer only, placed using the summed
            // length returned for its SortIndex, so the main drawing is left as it is.
            current.draw2d(GDS.TGL, pipeWidth, locPipeList.getSumLenghth(current.SortIndex), xOffset, true);
            GDS.RedrawTemp();
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Connector list at top left, mode toggles and the three action buttons below it, then the
        /// length label and pipe list. The graphic is on the right, OK and Cancel along the bottom.
        /// ControlBox false hides the title-bar buttons, so closing normally goes through OK or
        /// Cancel, and both end in FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lLength = new DevExpress.XtraEditors.LabelControl();
            this.buttonReset = new DevExpress.XtraEditors.SimpleButton();
            this.bBachwards = new DevExpress.XtraEditors.SimpleButton();
            this.buttonForward = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxPipeObj = new DevExpress.XtraEditors.ListBoxControl();
            this.checkEditAngle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCut = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMove = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSwing = new DevExpress.XtraEditors.CheckEdit();
            this.listBoxConn = new DevExpress.XtraEditors.ListBoxControl();
            this.graphicControl2D1 = new lorlaZa.graphicControl2D();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPipeObj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSwing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxConn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lLength);
            this.layoutControl1.Controls.Add(this.buttonReset);
            this.layoutControl1.Controls.Add(this.bBachwards);
            this.layoutControl1.Controls.Add(this.buttonForward);
            this.layoutControl1.Controls.Add(this.buttonCancel);
            this.layoutControl1.Controls.Add(this.buttonOK);
            this.layoutControl1.Controls.Add(this.listBoxPipeObj);
            this.layoutControl1.Controls.Add(this.checkEditAngle);
            this.layoutControl1.Controls.Add(this.checkEditCut);
            this.layoutControl1.Controls.Add(this.checkEditMove);
            this.layoutControl1.Controls.Add(this.checkEditSwing);
            this.layoutControl1.Controls.Add(this.listBoxConn);
            this.layoutControl1.Controls.Add(this.graphicControl2D1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 590);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lLength
            // 
            this.lLength.AllowHtmlString = true;
            this.lLength.Location = new System.Drawing.Point(12, 359);
            this.lLength.Name = "lLength";
            this.lLength.Size = new System.Drawing.Size(328, 13);
            this.lLength.StyleController = this.layoutControl1;
            this.lLength.TabIndex = 16;
            this.lLength.Text = "Rohrlänge";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(12, 333);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(328, 22);
            this.buttonReset.StyleController = this.layoutControl1;
            this.buttonReset.TabIndex = 15;
            this.buttonReset.Text = "Rohrsegmente wiederherstellen";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // bBachwards
            // 
            this.bBachwards.Location = new System.Drawing.Point(12, 307);
            this.bBachwards.Name = "bBachwards";
            this.bBachwards.Size = new System.Drawing.Size(328, 22);
            this.bBachwards.StyleController = this.layoutControl1;
            this.bBachwards.TabIndex = 14;
            this.bBachwards.Text = "Abzweig rückwärts";
            this.bBachwards.Click += new System.EventHandler(this.bBachwards_Click);
            // 
            // buttonForward
            // 
            this.buttonForward.Location = new System.Drawing.Point(12, 281);
            this.buttonForward.Name = "buttonForward";
            this.buttonForward.Size = new System.Drawing.Size(328, 22);
            this.buttonForward.StyleController = this.layoutControl1;
            this.buttonForward.TabIndex = 13;
            this.buttonForward.Text = "Abzweig vorwärts";
            this.buttonForward.Click += new System.EventHandler(this.buttonForward_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(501, 556);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(487, 22);
            this.buttonCancel.StyleController = this.layoutControl1;
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 556);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(485, 22);
            this.buttonOK.StyleController = this.layoutControl1;
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // listBoxPipeObj
            // 
            this.listBoxPipeObj.Location = new System.Drawing.Point(12, 376);
            this.listBoxPipeObj.Name = "listBoxPipeObj";
            this.listBoxPipeObj.Size = new System.Drawing.Size(328, 176);
            this.listBoxPipeObj.StyleController = this.layoutControl1;
            this.listBoxPipeObj.TabIndex = 10;
            this.listBoxPipeObj.SelectedIndexChanged += new System.EventHandler(this.listBoxPipeObj_SelectedIndexChanged);
            // 
            // checkEditAngle
            // 
            this.checkEditAngle.Location = new System.Drawing.Point(142, 255);
            this.checkEditAngle.Name = "checkEditAngle";
            this.checkEditAngle.Properties.Caption = "Rechtwinklig";
            this.checkEditAngle.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditAngle.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditAngle.Size = new System.Drawing.Size(198, 22);
            this.checkEditAngle.StyleController = this.layoutControl1;
            this.checkEditAngle.TabIndex = 9;
            this.checkEditAngle.CheckedChanged += new System.EventHandler(this.cbAngle_CheckedChanged);
            // 
            // checkEditCut
            // 
            this.checkEditCut.Location = new System.Drawing.Point(12, 255);
            this.checkEditCut.Name = "checkEditCut";
            this.checkEditCut.Properties.Caption = "Schneiden";
            this.checkEditCut.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditCut.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditCut.Properties.RadioGroupIndex = 0;
            this.checkEditCut.Size = new System.Drawing.Size(126, 22);
            this.checkEditCut.StyleController = this.layoutControl1;
            this.checkEditCut.TabIndex = 8;
            this.checkEditCut.TabStop = false;
            this.checkEditCut.CheckedChanged += new System.EventHandler(this.rBCut_CheckedChanged);
            // 
            // checkEditMove
            // 
            this.checkEditMove.Location = new System.Drawing.Point(142, 229);
            this.checkEditMove.Name = "checkEditMove";
            this.checkEditMove.Properties.Caption = "Verschieben";
            this.checkEditMove.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditMove.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditMove.Properties.RadioGroupIndex = 0;
            this.checkEditMove.Size = new System.Drawing.Size(198, 22);
            this.checkEditMove.StyleController = this.layoutControl1;
            this.checkEditMove.TabIndex = 7;
            this.checkEditMove.TabStop = false;
            this.checkEditMove.CheckedChanged += new System.EventHandler(this.rBmove_CheckedChanged);
            // 
            // checkEditSwing
            // 
            this.checkEditSwing.EditValue = true;
            this.checkEditSwing.Location = new System.Drawing.Point(12, 229);
            this.checkEditSwing.Name = "checkEditSwing";
            this.checkEditSwing.Properties.Caption = "Schwenken";
            this.checkEditSwing.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditSwing.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditSwing.Properties.RadioGroupIndex = 0;
            this.checkEditSwing.Size = new System.Drawing.Size(126, 22);
            this.checkEditSwing.StyleController = this.layoutControl1;
            this.checkEditSwing.TabIndex = 6;
            this.checkEditSwing.CheckedChanged += new System.EventHandler(this.rBSwing_CheckedChanged);
            // 
            // listBoxConn
            // 
            this.listBoxConn.Location = new System.Drawing.Point(12, 12);
            this.listBoxConn.Name = "listBoxConn";
            this.listBoxConn.Size = new System.Drawing.Size(328, 213);
            this.listBoxConn.StyleController = this.layoutControl1;
            this.listBoxConn.TabIndex = 5;
            this.listBoxConn.SelectedIndexChanged += new System.EventHandler(this.listBoxConn_SelectedIndexChanged);
            this.listBoxConn.Click += new System.EventHandler(this.listBoxConn_Click);
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new System.Drawing.Point(344, 12);
            this.graphicControl2D1.Name = "graphicControl2D1";
            this.graphicControl2D1.Size = new System.Drawing.Size(644, 540);
            this.graphicControl2D1.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1000, 590);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.graphicControl2D1;
            this.layoutControlItem1.Location = new System.Drawing.Point(332, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(648, 544);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.listBoxConn;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(332, 217);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditSwing;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 217);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEditMove;
            this.layoutControlItem4.Location = new System.Drawing.Point(130, 217);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(202, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEditCut;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 243);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEditAngle;
            this.layoutControlItem6.Location = new System.Drawing.Point(130, 243);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(202, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.listBoxPipeObj;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 364);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(332, 180);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.buttonOK;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 544);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(489, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.buttonCancel;
            this.layoutControlItem9.Location = new System.Drawing.Point(489, 544);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(491, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.buttonForward;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 269);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(332, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.bBachwards;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 295);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(332, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.buttonReset;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 321);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(332, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.lLength;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 347);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(7, 17);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(332, 17);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // frmPipeManagerDevEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 590);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.ColorizeInactiveIcon = DevExpress.Utils.DefaultBoolean.True;
            this.Name = "frmPipeManagerDevEx";
            this.Text = "Rohrsegmente und Abzweige bearbeiten";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPipeManager_FormClosing);
            this.Load += new System.EventHandler(this.frmPipeManager_Load);
            this.Shown += new System.EventHandler(this.frmPipeManager_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPipeObj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSwing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxConn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }

}
