/*
 * Brings a volume object into the project from the model, the catalog or an OBJ file, previews it
 * in a 2D sketch and stores a placed copy. Picking a source fills the volume list; choosing an
 * entry or importing a file replaces retList, checks the object's coordinate system to get an XY
 * offset, and redraws the preview. OK either stores the object moved by that offset or, when
 * scaling is enabled, runs an interactive pick of pass and rotation points and stores transformed
 * clones of every retList entry. Fields carry the selection, offsets, triangulation and picking
 * state between the handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;

using DevExpress;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.Utils;

using System.Xml.Serialization;

using lorsaTra.Basis.Filter.UI.PopUps;

using isl_obImport;

using DevExpress.XtraCharts;

namespace lorsaTra
{
    public partial class xCtrlProxyVolume : DevExpress.XtraEditors.XtraUserControl
    {
        #region member
        /// <summary>
        /// Created on demand by testObject; the GM and position buttons refuse to act while it is
        /// still null.
        /// </summary>
        protected zendaZa.ComponentBase currentContainer = null;
        /// <summary>
        /// Set only after a successful pass-point placement in butOK_Click, from the first entry of
        /// retList.
        /// </summary>
        protected zendaZa.ProxyVolume currentProxy = null;
        /// <summary>
        /// XY shift into the project system, reset to 0 and recomputed by each
        /// TestObjectGlobalCoord call; butOK_Click applies it only when one of them is non-zero.
        /// </summary>
        protected double offsetx, offsety;
        /// <summary>
        /// Coordinate system detected for the current object, written as an out value of the
        /// analysis in TestObjectGlobalCoord and reused for the message text in butOK_Click.
        /// </summary>
        protected WelvaNix.coordSystem importCoord;
        /// <summary>
        /// Triangulation used to lift the rotation point; set from the comboTri selection, either a
        /// horizon's internal triangulation or a volume's container.
        /// </summary>
        zalroRia.TriangulationContainer tG = null;
        /// <summary>
        /// Records where the current object came from; the height question in butOK_Click is only
        /// asked for the storage source.
        /// </summary>
        sourceTyps sourceTyp;
        //zeichenbereich
        lorlaZa.graphicDataSourceModule GI_SketchXY;
        /// <summary>
        /// Object previewed and stored; it comes from the volume list, the catalog or the OBJ
        /// import, and may be a merge of several imported parts.
        /// </summary>
        zalroRia.VolumeObject3D currentVolume = null;
        /// <summary>
        /// True while butOK_Click waits for picks, so a closing parent form can be held open.
        /// </summary>
        bool isPickingStarted = false;
        GeometrieManager.GeoPoint3D p1Old = new GeometrieManager.GeoPoint3D();
        GeometrieManager.GeoPoint3D p2Old = new GeometrieManager.GeoPoint3D();
        #endregion
        public xCtrlProxyVolume()
        {
            InitializeComponent();
            // Loads the button images at 24 x 24 from the shared image manager.
            setIcons();
        }
        private void setIcons()
        {
            butImport.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("file.png", true, 24, 24);
            ButZoomAll.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("fullscreen.png", true, 24, 24);
            butGM.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("CG_Symbole_Projekt_2.png", true, 24, 24);
            butCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
            butPosition.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ld_move_marker_512.png", true, 24, 24);
            butOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok.png", true, 24, 24);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Assumes the control already sits in a form when it is created; ParentForm is used
            // here without a check.
            this.ParentForm.FormClosing += ParentForm_FormClosing;
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While picking is running, the close is cancelled after the message is shown,
            // whatever the user answers.
            if (isPickingStarted == true)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Applikation wirklich beenden? Es wird noch ein Punkt bzw. eine Polylinie erwartet.", "Punkterfassung aktiv");
                e.Cancel = true;
            }
        }

        #region control load
        private void cCtrlProxyVolume_Load(object sender, EventArgs e)
        {
            // The sketch module must exist before any draw or pick call; it is only set here.
            GI_SketchXY = this.graphicControl2D1.InitLocalGraphicModule();
            // Setting the index raises comboSource_SelectedIndexChanged, so the catalog list is
            // filled and sourceTyp is set to catalog on load.
            this.comboSource.SelectedIndex = 1;
            // Materials are added as objects, so comboMaterial_SelectedIndexChanged can cast
            // SelectedItem back to the material type.
            foreach (ObreDex.GARVOTORMaterial garvoTorMaterial in ObreDex.StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung)
            {
                this.comboMaterial.Properties.Items.Add(garvoTorMaterial);
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when the detected system equals the project's system and project
        /// extents exist; in that case scaling is switched off and the offsets are derived from the
        /// minimum corners of the project and object extents. Any other result leaves both offsets
        /// at 0.
        /// </summary>
        private bool TestObjectGlobalCoord(zalroRia.VolumeObject3D objToTest)
        {
            offsetx = 0;
            offsety = 0;

            GeometrieManager.GeoExtents csExtends = new GeometrieManager.GeoExtents();
            // The extents of the object's triangle container are the only input to the coordinate
            // system analysis.
            objToTest._Container.CalculateGeomExtents(csExtends);

            int zoneNr = 0;
            string message1 = null, message2 = null, dumy2 = null;

            zendaZa.RecognitionStates At = default(zendaZa.RecognitionStates);
            bool ret = zendaZa.Garvotor_coordSysAssistent.AnalyseCoordSystemByExtends(csExtends, false, out dumy2, out importCoord, out zoneNr, out At, out message1, out message2);
            // The two analysis messages are always shown, before the comparison below.
            DialogResult dls = garvotorMessageBox.ShowMessage(message1 + System.Environment.NewLine + message2);

            if (importCoord == WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum)
            {
                // Nothing in this control enables checkScale again, so after this branch
                // butOK_Click takes the offset path for the rest of the dialog's life.
                this.checkScale.Enabled = false;
                this.checkScale.Checked = false;
                this.labelInfo.Text = "Objekt liegt nicht im globalen Koordinatensystem!";
                GeometrieManager.GeoExtents projektExtends;
                // Without project extents no offset can be formed, so the import is reported as
                // cancelled and false is returned with zero offsets.
                bool globalOK = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.TryGetExtends(out projektExtends);
                if (globalOK == false)
                {
                    garvotorMessageBox.ShowMessage("Globale Projektextends nicht vorhanden. Import abgebrochen.", "Fehler");
                    return false;
                }
                // Each offset is derived from the two minimum coordinates on one axis by the
                // assistant's CreateExactOffset.
                this.offsetx = zendaZa.Garvotor_coordSysAssistent.CreateExactOffset(projektExtends.MinPoint.X, csExtends.MinPoint.X);
                this.offsety = zendaZa.Garvotor_coordSysAssistent.CreateExactOffset(projektExtends.MinPoint.Y, csExtends.MinPoint.Y);
                return true;
            }
            return false;
        }
        private void comboVolumes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection starts a new single-object list and drops any file name, so OK no
            // longer names the result after an imported file.
            this.retList.Clear();
            this.fileName = "";
            // Index 0 fills the list with volume objects, index 1 with catalog names, so the item
            // is cast here and looked up by its text otherwise.
            if (this.comboSource.SelectedIndex == 0)
            {
                this.currentVolume = (zalroRia.VolumeObject3D)this.comboVolumes.SelectedItem;
            }

            else
            {
                this.currentVolume = gardeZo.garvotor_3DParts.globalVolumeEditTool.loadFromCatalog(this.comboVolumes.Text);
            }
            

            this.retList.Add(this.currentVolume);

            // The result is not used; the call matters for its side effects on the offsets, the
            // label and checkScale.
            bool ret = this.TestObjectGlobalCoord(this.currentVolume);
            // Material choice is enabled only once currentVolume is set, because its handler
            // colours that object.
            this.comboMaterial.Enabled = true;
            this.draw();
        }
        /// <summary>
        /// Redraws every entry of retList into the cleared sketch, zooms to fit, and shows the
        /// width and height of the visible world extents, width with 3 decimals and height with 2.
        /// </summary>
        void draw()
        {
            this.Cursor = Cursors.WaitCursor;
            this.GI_SketchXY.GL.Clear();
            foreach (zalroRia.VolumeObject3D item in this.retList)
            {
                item.fillSurface2D = false;
                if (item != null)
                {
                    bool erg = item.drawObject(this.GI_SketchXY.GL);
                }
            }
            this.GI_SketchXY.RedrawNew();
            this.GI_SketchXY.ZoomAll();
            this.Cursor = Cursors.Default;
            GeometrieManager.GeoExtents extent = new GeometrieManager.GeoExtents();
            // Measured after ZoomAll, so the figures describe the zoomed window around the drawn
            // objects.
            this.GI_SketchXY.GetScreenExtentsInWorldcoordinates(extent);
            this.labelControlExtends.Text = "Ausdehnung (L x B): " + fennoNor.garvotorFormat.format(extent.GetWidth(), 3) + " x " + fennoNor.garvotorFormat.format(extent.GetHeight(), 2);
        }
        /// <summary>
        /// Both picks are always requested; the result is false if either returned null, and then
        /// the points are not usable.
        /// </summary>
        private bool pickPassPoints(out GeometrieManager.GeoPoint3D pP1, out GeometrieManager.GeoPoint3D pP2)
        {
            pP1 = zendaZa.TC_3Dparts.pickSingleCoord(this.GI_SketchXY, "Quellkoordinate erfassen");
            pP2 = zendaZa.TC_3Dparts.pickSingleCoord(this.GI_SketchXY, "Zielkoordinate erfassen");
            if (pP1 == null || pP2 == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Two paths: with scaling disabled the object is only shifted by the offsets and stored;
        /// otherwise the pass-point workflow places clones of the retList entries.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            if (this.checkScale.Enabled == false)//keine Punktepasspunkte
            {
                // Example: offsets 0 and 0 store the object unchanged; any non-zero value first
                // translates it in XY by (offsetx, offsety).
                if (this.offsetx != 0 || this.offsety != 0)
                {


                    string coordSystem1 = null, coordSystem2 = null;
                    zendaZa.Garvotor_coordSysAssistent.GetSytemsInfo(this.importCoord, out coordSystem1, out coordSystem2);
                    DialogResult dr2 = garvotorMessageBox.ShowMessage("Die zu importierenden Koordinaten liegen nicht im Projektkoordinatensystem." +"Die Koordinaten werden mit der Koordinate" +" ("+ coordSystem1 + " : "+coordSystem2 +")"+" in das aktuelle Projektsystem bewegt. Der Offset beträgt x = " + fennoNor.garvotorFormat.format(this.offsetx, 0) + ", y = " + fennoNor.garvotorFormat.format(this.offsety, 0) + ". Die Koordinatenaufbereitung muss pro Teilprojekt nur einmal durchgeführt werden.", "Bitte Information beachten");
                    galnono.transformationDefinitionMoveRotateScale2D trans = new galnono.transformationDefinitionMoveRotateScale2D();
                    trans.SetTranslation(this.offsetx, this.offsety);
                    this.currentVolume.Transform(trans);
                }
                zendaZa.VolumeObjectStorage.Default.AddVolumeObject(this.currentVolume,true,null);
                lorsaTra.talneRa_BS.RefreshNodesAndGrafic();
                return;
                
            }
            // Lifting onto a triangulation needs a chosen entry in comboTri; without one the
            // placement stops before any pick.
            if (this.checkEditTri.Checked == true && this.tG == null)
            {
                DialogResult dr3 = garvotorMessageBox.ShowMessage("Kein Trianguliertes Groundmodel ausgewählt!" + System.Environment.NewLine + "Bitte Rasterauflösung manuell vorhalten!", "Warnung");
                return;
            }
            // Set before the first pick so the parent form cannot close while points are expected;
            // each exit path below clears it again.
            this.isPickingStarted = true;
            GeometrieManager.GeoPoint3D pP1, pP2;
            bool passentOK = pickPassPoints(out pP1, out pP2);
            if (passentOK == false)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Passpunkterfassung abgebrochen!", "Warnung");
                this.isPickingStarted = false;
                return;
            }
            zalroRia.VolumeObject3D resVolObj3D = null;
            GeometrieManager.GeoObjectPolyline3D myPolyline = null;
            // Repeats placement for new rotation points after each stored batch; the loop ends
            // only when one of the two rotation picks returns null.
            while (true)
            {
                GeometrieManager.GeoPoint3D pP3, pP4;
                pP3 = zendaZa.TC_3Dparts.PickPointOrCoord("Drehpunkt erfassen");
                pP4 = zendaZa.TC_3Dparts.PickPointOrCoord("Drehpunktrichtung erfassen");
                if (pP3 == null || pP4 == null)
                {
                    this.isPickingStarted = false;
                    return;
                }
                if (this.checkEditTri.Checked == true)
                {
                    bool highest = true;
                    // Index 0 takes the highest elevation, index 1 the lowest.
                    if (this.radioGroupType.SelectedIndex > 0)//Sohle
                    {
                        highest = false;
                    }
                    string ermsg = null;
                    bool elevationOK = zendaZa.TC_3Dparts.GetElevationByTri(pP3, pP4, this.tG, highest, out ermsg);
                    if (elevationOK == false)
                    {
                        garvotorMessageBox.ShowMessage(ermsg, "Fehler");
                        this.isPickingStarted = false;
                        return;
                    }
                    double test;
                    // The parse result is not checked; whatever value TryParse leaves in test is
                    // added to the lifted Z.
                    bool pppOK = fennoNor.garvotorFormat.TryParse(this.textEditDeltaZ.Text, out test);
                    pP3.Z = pP3.Z + test;
                }
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    testObject();
                    myPolyline = null;
                    bool stachel = true;
                    // A rotation point at Z = 0 never stores a height value in the clone.
                    if (pP3.Z == 0)
                    {
                        stachel = false;
                    }
                    else if (this.sourceTyp == sourceTyps.storage && this.tG != null)
                    {
                        // The question shows either the minimum or, with the move option checked,
                        // the maximum Z of the triangulation next to the fixed shift; answering No
                        // stores no height value.
                        string min = "Minimum = ";
                        double val = this.tG.GetMinimumZ();
                        if (this.checkSetOK.Checked == true)
                        {
                            min = "Maximum = ";
                            val = this.tG.GetMaximumZ();
                        }

                     if (garvotorMessageBox.ShowMessage("Soll eine feste Verschiebung (" + fennoNor.garvotorFormat.format(pP3.Z, 3) + ")" + " bzw. der Stachel (" + min + fennoNor.garvotorFormat.format(val, 3) + ")" + " ins Object hinterlegt werden?", "Frage", new DialogResult[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Frage) == DialogResult.No)
                        {
                            stachel = false;
                        }
                    }
                    // After a multi-part import retList still holds the separate parts, so each
                    // part is cloned and stored on its own here, not the merged currentVolume.
                    foreach (zalroRia.VolumeObject3D volumeObjekt in this.retList)
                    {
                        // All clones share myPolyline through ref, so each later clone receives
                        // the value left by the previous call.
                        resVolObj3D = zendaZa.TC_3Dparts.cloneSingleObj(volumeObjekt, "Verschoben_" + volumeObjekt._Name, ref myPolyline, pP1, pP2, pP3, pP4, volumeObjekt._Material, true, this.checkScale.Checked, stachel, this.checkSetOK.Checked, true);
                        resVolObj3D.fillSurface2D = false;
                        resVolObj3D.ObjectView2D = null;
                        resVolObj3D.clearEmptyPropertys();
                        // A non-empty fileName means the entries came from an OBJ import: the
                        // clone gets the file name and an import tag; otherwise it gets the chosen
                        // or source material and the standard properties for the container.
                        if (this.fileName != "")
                        {
                            resVolObj3D._Name = this.fileName;
                            resVolObj3D.addPropertyStringWithCheck("IMPORT", "XCtrlProxy",true);
                        }
                        else
                        {
                            if (this.comboMaterial.SelectedItem != null)
                            {
                                resVolObj3D._Material = (ObreDex.GARVOTORMaterial)this.comboMaterial.SelectedItem;
                            }
                            else
                            {
                                resVolObj3D._Material = volumeObjekt._Material;
                            }
                            zendaZa.TC_3Dparts.setPropertys(ref resVolObj3D, "Verschoben3D", this.currentContainer);
                        }
                        resVolObj3D.CalculateVolumeIfNecessary();
                        zendaZa.VolumeObjectStorage.Default.AddVolumeObject(resVolObj3D, true, null);
                    }
                    // Needs retList to be non-empty; the proxy wraps the first source entry, not a
                    // stored clone.
                    this.currentProxy = new zendaZa.ProxyVolume(this.retList[0]);
                    this.currentProxy.MyParent.ObjectName = this.retList[0]._Name;
                    this.isPickingStarted = false;
                    lorsaTra.talneRa_BS.RefreshNodesAndGrafic();
                }
                catch (Exception ex)
                {
                    // A failure is shown and the loop goes on to the next pair of rotation picks.
                    garvotorMessageBox.ShowMessage(ex.Message, "Fehler");
                }
                this.Cursor = Cursors.Default;
            }
        }
        private void butCancel_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }
        private void butGM_Click(object sender, EventArgs e)
        {
            if (this.testObjectForGM() == false)
            {
                return;
            }
            // Wraps the current container and adds it to the project; only a null container is
            // refused.
            calvaTec.DataStructures.ContainerTool.addToProject(new calvaTec.DataStructures.GmObjectContainer(this.currentContainer));
        }
        private void butPosition_Click(object sender, EventArgs e)
        {
            if (this.testObjectForGM() == false)
            {
                return;
            }

            // The form is opened non-modally, so this control stays usable while the position
            // editor is open.
            garvotorForm _Pop = new garvotorForm("Position/Abmessungen ändern", false, false, true);
            _Pop.AddControl(new Bauteile3D.xCtrlObj3D_LV(this.currentProxy));
            _Pop.Show();
        }
        void testObject()
        {
            if (this.currentContainer == null)
            {
                this.currentContainer = new zendaZa.ComponentBase();
            }
        }
        bool testObjectForGM()
        {
            if (this.currentContainer == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Bitte neues Objekt erstellen (Import)!", "Warnung");
                return false;
            }
            return true;
        }
        private void comboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 lists the volumes already in the model, index 1 the catalog names.
            if (this.comboSource.SelectedIndex == 0)//persistent
            {
                this.fillComboPersistent();
                this.sourceTyp = sourceTyps.storage;
            }
            else//Catalog
            {
                this.fillComboCatalog();
                this.sourceTyp = sourceTyps.catalog;
            }
            // Clearing the file name ends the import naming used by butOK_Click.
            this.fileName = "";
        }
        private void fillComboCatalog()
        {
            this.comboVolumes.Properties.Items.Clear();
            // Catalog entries are strings; comboVolumes_SelectedIndexChanged loads the object by
            // this text.
            foreach (string item in gardeZo.garvotor_3DParts.globalVolumeEditTool.readCatalog())
            {
                this.comboVolumes.Properties.Items.Add(item);
            }
        }
        private void fillComboPersistent()
        {
            this.comboVolumes.Properties.Items.Clear();
            // Model entries are the volume objects themselves, cast back directly on selection.
            foreach (zalroRia.VolumeObject3D nextVolumeObj in briraVik.bridaVik.FunctionVolumes.volumeNodeTool.getAllVolumes())
            {
                int Pos=this.comboVolumes.Properties.Items.Add(nextVolumeObj);
            }
        }
        #region read from file 
        /// <summary>
        /// Name of the last imported OBJ file without extension; empty means the current objects
        /// did not come from a file.
        /// </summary>
        string fileName = "";
        /// <summary>
        /// Objects drawn in the preview and cloned on OK; a selection puts one object here, an
        /// import replaces the whole list.
        /// </summary>
        List<zalroRia.VolumeObject3D> retList = new List<zalroRia.VolumeObject3D>();
        private void butImport_Click(object sender, EventArgs e)
        {
            // Material choice stays off after an import until a volume is selected again.
            this.comboMaterial.Enabled = false;
            this.sourceTyp = sourceTyps.obj;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "OBJ)|*.obj";
            DialogResult dr = openFileDialog.ShowDialog();
            // An empty file name means the dialog was closed without a choice.
            if (openFileDialog.FileName == "")
            {
                return;
            }
            //call the read methode
            isl_obImport.importOBJ_Tool myImport = new isl_obImport.importOBJ_Tool();
            myImport.ReadFromFile(openFileDialog.FileName, true);
            this.fileName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            string message;
            // The list is replaced even if a later step returns early, so the preview source
            // changes before the user decides about merging.
            retList = myImport.getVolumeBaseObject(out message);
            if (retList.Count == 0)
            {
                DialogResult dr2 = garvotorMessageBox.ShowMessage(message, "Fehler");
                return;
            }
            if (retList.Count == 1)
            {
                // A single part can get property categories, but only when a root category exists.
                if (solvino.garvotorPropertyCategoriesTool.RootCategory != null)
                {
                    garvotorForm _Pop = new garvotorForm("Filter Categorien", false, true, true);
                    _Pop.AddControl(new xctrlAddPropertyCategory(new zalroRia.VolumeObject3D[] { retList[0]}));
                    DialogResult d = _Pop.ShowDialog();

                }
                
                
            }
                
            if (retList.Count > 1)
            {
                // Answering No returns with retList already replaced but currentVolume and the
                // preview unchanged.
                if (garvotorMessageBox.ShowMessage("Import ergab " + retList.Count.ToString() + " Einzelteile." + System.Environment.NewLine + "Sollen diese zu einem Objekt in den Proxyknoten verschmolzen werden?") == DialogResult.No)
                {
                    return;
                }
                // The merged object keeps the container material if one was chosen before, and
                // receives the complete triangle list of every part.
                zalroRia.VolumeObject3D newVOb = new zalroRia.VolumeObject3D();
                if (this.currentContainer != null && this.currentContainer.myMaterial != null)
                {
                    newVOb._Material = this.currentContainer.myMaterial;
                }
                foreach (zalroRia.VolumeObject3D part in retList)
                {
                    newVOb._Container.ApplyData(part._Container.GetCompleteTriangleList(), null);
                }
                this.currentVolume = newVOb;
            }
            else
            {
                this.currentVolume = retList[0];
            }
            this.currentVolume._Name = myImport.FileName;
            this.currentVolume.FlagCalculateView2D = true;
            // The catalog save happens by default; it is skipped only if the coordinate test
            // returned true and the user then declines.
            bool globalTest = true;
            bool gt = this.TestObjectGlobalCoord(this.currentVolume);
            if (gt == true)
            {
                if (garvotorMessageBox.ShowMessage("Soll das Teilprojekt mit dem Import in das globale Datenmanagement übernommen werden?") == DialogResult.No)
                {
                    globalTest = false;
                }
            }
            if (globalTest == true)
            {
                bool globalOK = lorsaTra.Basis.Filter.Util.VolumeObjectFilterUIUtilities.TrySaveVolumeInCatalog(this.currentVolume);
            }
            this.draw();
        }
        private void ButZoomAll_Click(object sender, EventArgs e)
        {
            GI_SketchXY.ZoomAll();
        }

        /// <summary>
        /// Requires currentVolume to be set, which holds while the combo is enabled after a volume
        /// selection.
        /// </summary>
        private void comboMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.testObject();
            this.currentContainer.myMaterial = (ObreDex.GARVOTORMaterial)this.comboMaterial.SelectedItem;
            this.currentVolume._Color = this.currentContainer.myMaterial._Farbe;
        }
        #endregion
        /// <summary>
        /// Rebuilds the triangulation list to match the radio choice: index 0 lists terrain
        /// horizons, index 1 the stored volume objects.
        /// </summary>
        private void fillcomboTri()
        {
            this.comboTri.Properties.Items.Clear();
            if (this.radioGroupType.SelectedIndex == 0)//modell
            {
                foreach (bridaVik.DataStructures.dgmHorizon current in bridaVik.dgmModuleInterface._Instance.GetHorizonList())
                {
                    bridaVik.DataStructures.dgmHorizon myHorizont = current;
                    int Pos=this.comboTri.Properties.Items.Add(myHorizont);
                }
            }
            else
            {
                //volume
                IEnumerable<zalroRia.VolumeObject3DStorageItem> volSto = zendaZa.VolumeObjectStorage.Default.VolumeObjects;
                foreach (zalroRia.VolumeObject3DStorageItem volStoItem in volSto)
                {
                    this.comboTri.Properties.Items.Add(volStoItem.VolumeObject3D);
                }
            }
        }
        private void comboTri_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast must match the list contents, which is why the list is refilled whenever
            // the radio choice changes.
            if (this.radioGroupType.SelectedIndex == 0)//modell
            {
                this.tG = ((bridaVik.DataStructures.dgmHorizon)(this.comboTri.SelectedItem)).InternalTriangulation;
            }
            else
            {
                this.tG = ((zalroRia.VolumeObject3D)this.comboTri.SelectedItem)._Container;
            }
        }
        private void radioGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fillcomboTri();
        }
        /// <summary>
        /// Checking refills the list first so the newly enabled controls show entries for the
        /// current radio choice.
        /// </summary>
        private void checkEditTri_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEditTri.Checked == true)
            {
                this.fillcomboTri();
                this.setTriObjEnabled(true);
            }
            else
            {
                this.setTriObjEnabled(false);
            }
        }
        /// <summary>
        /// Switches the three triangulation inputs together, so the delta Z field is never usable
        /// without a triangulation choice.
        /// </summary>
        private void setTriObjEnabled(bool isEnabeled)
        {
            this.radioGroupType.Enabled = isEnabeled;
            this.comboTri.Enabled = isEnabeled;
            this.textEditDeltaZ.Enabled = isEnabeled;
        }
    }
}
