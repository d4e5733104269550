/*
 * Shows a sewer profile, built from the chain of pipe entries in locProfile._PipeSection, in a 2D
 * graphic view, with a property grid and a pipe list beside it, and lets ribbon buttons edit
 * manholes, pipes, horizons, soil layers and text rows, save the section or export it to CAD. A
 * caller must set _Profile before the form loads, because Load reads the profile at once; Shown
 * then creates graphicSource, which every later handler draws through. Most editing handlers
 * disable the ribbon, run an interactive pick in the graphic view, open a modal dialog and end by
 * calling drawProfil, which rebuilds the whole drawing and zooms to fit. Pipe list selections draw
 * only into the temporary layer (TGL), so the permanent profile in GL stays as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using solvino;
using gardeZo;
using solsaBex;
using lorlaZa;
using telnoVex;
using zendaZa;
using caltaBex;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using WeldeLin;

namespace WeldeLin
{
    public partial class frmProfileDevEx : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The edited profile. Load indexes _PipeSection[0] and _PipeSection[Count - 1], so the
        /// section must hold at least one pipe entry by then.
        /// </summary>
        private ISL_SectionProfile locProfile;
        /// <summary>
        /// Manhole picked by the drain button; handed to the manhole edit dialog.
        /// </summary>
        private GarvotorSchacht selectedManhole;
        /// <summary>
        /// Pipe chosen last, either through selectPipe or through the pipe list; the pipe and
        /// horizon dialogs act on it.
        /// </summary>
        private GarvotorHaltung selectedPipe;
        /// <summary>
        /// Position in _PipeSection of the pipe picked last; in this form only selectPipe writes
        /// it.
        /// </summary>
        private int actPipeIndex;
        /// <summary>
        /// Stays false until Load has finished, so listBoxPipes_SelectedIndexChanged ignores
        /// selection changes raised while Load assigns the data source.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Null until iniGraphics runs from the Shown event; GraphicSource returns this field.
        /// </summary>
        private lorlaZa.graphicDataSourceModule graphicSource;
        /// <summary>
        /// Enables the user text row button; set to true after a successful save.
        /// </summary>
        private bool isSavedSection = true;
        /// <summary>
        /// Network singleton, captured at construction; drawProfil draws the profile through it.
        /// </summary>
        private WeldeLin kanalnetz = WeldeLin.Get();

        /// <summary>
        /// The isTemp argument is stored in isSavedSection, which Load copies into the user text
        /// row button's Enabled state. Each new instance also replaces the one Get returns.
        /// </summary>
        public frmProfileDevEx(bool isTemp)
        {
            InitializeComponent();
            setIcons();
            myProfile = this;
            isSavedSection = isTemp;
        }

        /// <summary>
        /// Type initializer instance, built with false. Because every constructor overwrites
        /// myProfile, Get returns whichever instance was constructed last, not necessarily this
        /// one.
        /// </summary>
        static frmProfileDevEx myProfile = new frmProfileDevEx(false);

        public ISL_SectionProfile _Profile
        {
            get { return locProfile; }
            set { locProfile = value; }
        }

        private lorlaZa.graphicDataSourceModule GraphicSource
        {
            get { return graphicSource; }
        }

        /// <summary>
        /// The window icon comes from a 24x24 bitmap turned into an icon handle with GetHicon; the
        /// using block disposes only the bitmap, after the icon has been created. Ribbon buttons
        /// get 48x48 images.
        /// </summary>
        public void setIcons()
        {
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_IMAGES__32_Profil.bmp", true, 24, 24)))
            {
                this.Icon = System.Drawing.Icon.FromHandle(b.GetHicon());
            }
            this.barButtonItemDraw.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_Construct.png", true, 48, 48);
            this.barButtonItemZoomAll.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_Zoom_ALL.png", true, 48, 48);
            this.barButtonItemDrain.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_Drain.png", true, 48, 48);
            this.barButtonItemSelPipe.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_PipeEdit.png", true, 48, 48);
            this.barButtonItemDGM.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_DGMlayers.png", true, 48, 48);
            this.barButtonItemSoilHor.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_SettingsPipeDetail.png", true, 48, 48);
            this.barButtonItemsoilHorizons.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_SoilLayers.png", true, 48, 48);
            this.barButtonItemEditProfile.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_LevelOut.png", true, 48, 48);
            this.barButtonItemOptions.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_Options.png", true, 48, 48);
            this.barButtonItemOwnRows.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_userText.png", true, 48, 48);
            this.barButtonItemCAD.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_ExportCAD.png", true, 48, 48);
            this.barButtonItemSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_Save4.png", true, 48, 48);
            this.barButtonItemClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GARVOTOR_48_Close.png", true, 48, 48);
        }

        /// <summary>
        /// Returns the instance constructed last; see myProfile.
        /// </summary>
        public static frmProfileDevEx Get()
        {
            return myProfile;
        }

        /// <summary>
        /// Order matters: the graphic module has to exist before the selection layer is added, and
        /// the layer has to exist before drawing, so the drawn profile objects can be picked later.
        /// </summary>
        private void iniGraphics()
        {
            graphicSource = xctrlGraphicView2D1.InitLocalGraphicModule();

            GraphicSource.MainDataSource.AddSelectionLayerByObject("objectToGraphic");
            this.drawProfil(true);
            GraphicSource.ZoomAll();
        }

        /// <summary>
        /// The horizon button stays off when no horizon is available. The description joins the
        /// first pipe's Manhole1 number and the last pipe's Manhole2 number with a dash, so with
        /// numbers S1 and S7 it reads "S1-S7".
        /// </summary>
        private void frmProfile_Load(object sender, EventArgs e)
        {
            if (InterfaceModuleDGM._Instance.IF_GetHorizonList().Count < 1)
            {
                this.barButtonItemDGM.Enabled = false;
            }
            barButtonItemOwnRows.Enabled = isSavedSection;
            locProfile._Description = locProfile._PipeSection[0].Sewer.Manhole1.Nummer + "-" + locProfile._PipeSection[locProfile._PipeSection.Count - 1].Sewer.Manhole2.Nummer;
            this.propertyGrid1.SelectedObject = locProfile;
            this.listBoxPipes.DataSource = locProfile._PipeSection;
            isLoaded = true;
        }

        /// <summary>
        /// An empty section leaves the view unchanged. Otherwise the whole profile is drawn again
        /// into GL, repainted and zoomed to fit, so each call resets the user's zoom.
        /// </summary>
        public void drawProfil(bool valuesHaveChanged)
        {
            if (locProfile._PipeSection.Count < 1) { return; }
            kanalnetz.drawProfileFromList(GraphicSource.GL, locProfile, valuesHaveChanged);
            GraphicSource.RedrawAll();
            GraphicSource.ZoomAll();
        }

        /// <summary>
        /// Also redraws the main network view, so changes made in the manhole and pipe dialogs show
        /// there as well.
        /// </summary>
        private void refreshGrafic()
        {
            drawProfil(true);
            WeldeLin.Get().DrawNet();
        }

        /// <summary>
        /// Sets selectedPipe to null when nothing is picked, so callers that test it for null
        /// can tell that no pipe was chosen. actPipeIndex stays at its old value if
        /// the picked pipe is not in this section.
        /// </summary>
        private void selectPipe()
        {
            selectedPipe = null;
            // The context restricts picks to pipe profile objects and shows the prompt;
            // SelectObject waits for the user's input.
            graphicInteractiveContext ctx = GraphicSource.CreateInteractiveContext();

            ctx.AddSelectionByType(typeof(GarvotorHaltungProfile));
            ctx.DisplayText("Wählen Sie Element für die Bearbeitung aus");
            InputKind res = ctx.SelectObject();

            if (res == InputKind.InputSelect)
            {
                try
                {
                    // If the selected object is not a GarvotorHaltungProfile, the cast throws,
                    // selectedPipe stays null and the catch turns the ribbon back on.
                    selectedPipe = ((GarvotorHaltungProfile)ctx.SelectedObject).Sewer;
                    // Linear search with Equals; the first matching entry sets actPipeIndex.
                    for (int i = 0; i < locProfile._PipeSection.Count; i++)
                    {
                        if (locProfile._PipeSection[i].Sewer.Equals(selectedPipe))
                        {
                            actPipeIndex = i;
                            break;
                        }
                    }
                }
                catch
                {
                    this.ribbonControl1.Enabled = true;
                }
            }
            // Reached on every path out of the pick, including cancel and a caught exception.
            ctx.CloseContext();
        }

        /// <summary>
        /// Public entry point that redraws the full profile, with the values marked as changed.
        /// </summary>
        public void actualisePipe()
        {
            drawProfil(true);
        }

        public void setUserText(string text)
        {
            GraphicSource.DisplayText(text);
        }
        public void clearUserText()
        {
            GraphicSource.ClearText();
        }

        /// <summary>
        /// Redraws the profile after each property change made in the grid.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            this.drawProfil(true);
        }

        /// <summary>
        /// testEntrys fills the shared error list; the section is added only if that list has no
        /// errors. The sections grid is refreshed whether or not addSection succeeds, and only on
        /// success does the form count as saved and enable the user text row button.
        /// </summary>
        public void testAndsaveSection()
        {
            GARVOTOR_SectionList._Instance.testEntrys(locProfile);
            if (!GARVOTOR_errorList._Instance.hasErrors)
            {
                bool success = GARVOTOR_SectionList._Instance.addSection(locProfile);
                braleVex.weldelinModule.Functions.userControls.sectionsMainGrid._Instance.refreshDataSource();
                if (success)
                {
                    isSavedSection = true;
                    barButtonItemOwnRows.Enabled = isSavedSection;
                }
            }
            else
            {
                // On errors the section is not added, and the found errors are shown to the user.
                bool cancel = errorTool.showErrorsAndCancel("Fehler beim Speichern des Profils aufgetreten", "Es konnten Fehler in den Profildaten gefunden werden");
            }
        }

        private void toolStripButtonEditData_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws only the selected pipe, as a highlight in the temporary layer, cleared first so
        /// just one pipe is shown at a time.
        /// </summary>
        private void listBoxPipes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoaded)
            {
                return;
            }
            graphicSource.TGL.Clear();
            GarvotorHaltungProfile myPipeProfile = (GarvotorHaltungProfile)listBoxPipes.SelectedItem;
            selectedPipe = myPipeProfile.Sewer;

            // The start height offset comes from the previous entry's EndOffsetZ; the first pipe
            // starts at 0. For example, selecting index 2 uses _PipeSection[1].EndOffsetZ.
            double lastPipeOffset = 0;
            if (listBoxPipes.SelectedIndex > 0)
            {
                lastPipeOffset = locProfile._PipeSection[listBoxPipes.SelectedIndex - 1].EndOffsetZ;
            }

            WeldeLin.Get().drawTempPipeProfile(graphicSource.TGL, myPipeProfile, myPipeProfile._FirstStatInprofile, lastPipeOffset, 1);
            graphicSource.RedrawTemp();
        }

        /// <summary>
        /// graphicSource is created here, so handlers that use GraphicSource rely on Shown having
        /// run.
        /// </summary>
        private void frmProfile_Shown(object sender, EventArgs e)
        {
            this.iniGraphics();
        }

        /// <summary>
        /// Refreshes the graphics in the project manager once the profile form closes.
        /// </summary>
        private void frmProfile_FormClosed(object sender, FormClosedEventArgs e)
        {
            projectManagermentInterface.PerformGraphicRefresh(); ;
        }

        private void barButtonItemDraw_ItemClick(object sender, ItemClickEventArgs e)
        {
            drawProfil(true);
        }

        private void barButtonItemZoomAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            GraphicSource.ZoomAll();
        }

        /// <summary>
        /// The ribbon is off during the pick, so no other action can start a second interactive
        /// context. After the context closes, the ribbon is turned back on and both views are
        /// redrawn, whether or not a manhole was edited.
        /// </summary>
        private void barButtonItemDrain_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ribbonControl1.Enabled = false;
            graphicInteractiveContext ctx = GraphicSource.CreateInteractiveContext();

            ctx.AddSelectionByType(typeof(GarvotorSchachtProfile));
            ctx.DisplayText("Schacht zum Bearbeiten wählen");
            InputKind res = ctx.SelectObject();

            if (res == InputKind.InputSelect)
            {
                try
                {
                    // Only a GarvotorSchachtProfile can be picked; InternalManhole is the manhole
                    // that the edit dialog changes.
                    selectedManhole = ((GarvotorSchachtProfile)ctx.SelectedObject).InternalManhole;
                    if (selectedManhole != null)
                    {
                        frmEditSchachtDX.Get().EditManholeModal(selectedManhole);
                        frmEditSchachtDX.Get().InitialiseForm();
                    }
                }
                catch
                {
                    this.ribbonControl1.Enabled = true;
                }
            }
            ctx.CloseContext();
            this.ribbonControl1.Enabled = true;
            refreshGrafic();
        }

        /// <summary>
        /// The shared pipe dialog is set up in a fixed order before it opens: pipe, not-new flag,
        /// form initialisation, then hiding the kink button. Both views are redrawn after the
        /// dialog closes.
        /// </summary>
        private void barButtonItemSelPipe_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ribbonControl1.Enabled = false;
            this.selectPipe();
            if (selectedPipe == null)
            {
                this.ribbonControl1.Enabled = true;
                return;
            }
            frmEditPipeDX.Get().LocPipe = selectedPipe;
            frmEditPipeDX.Get().isNew = false;
            frmEditPipeDX.Get().IniForm();
            frmEditPipeDX.Get().setKinkButtonUnvisible();
            DialogResult dr = frmEditPipeDX.Get().ShowDialog();
            this.ribbonControl1.Enabled = true;
            refreshGrafic();
            return;
        }

        /// <summary>
        /// A new horizon dialog is built on each click. Only its isCanceled flag decides whether to
        /// go on, not the returned DialogResult.
        /// </summary>
        private void barButtonItemDGM_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ribbonControl1.Enabled = false;
            frmDGMAuswahlDevEx setDGMForm = new frmDGMAuswahlDevEx(false);
            setDGMForm.Text = "Horizonte auswählen";
            DialogResult dr = setDGMForm.ShowDialog();
            if (setDGMForm.isCanceled)
            {
                this.ribbonControl1.Enabled = true;
                return;
            }
            // Horizon profiles are built first from the dialog's choices (manhole move, new soil
            // elevation, current and new horizon, level-out horizon, maximum difference); the soil
            // horizons are built after them from the chosen layers.
            clsHorizonTools.createHorizonProfiles(
                locProfile, setDGMForm.isManholeMove, setDGMForm.isNewSoilElevation,
                setDGMForm.CurrentHorizon, setDGMForm.NewHorizon, setDGMForm._LevelOutHor, setDGMForm._MaxDiff);
            clsHorizonTools.createSoilHorizons(locProfile, setDGMForm.SoilLayers);

            drawProfil(true);
            this.ribbonControl1.Enabled = true;
            return;
        }

        /// <summary>
        /// Two dialogs run one after the other: the first supplies isNew, which is passed to the
        /// horizon editor for the picked pipe.
        /// </summary>
        private void barButtonItemSoilHor_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ribbonControl1.Enabled = false;
            selectPipe();
            if(selectedPipe == null)
            {
                this.ribbonControl1.Enabled = true;
                return;
            }
            frmSelectEditHorizonDevEx selHorForm = new frmSelectEditHorizonDevEx();
            DialogResult dr = selHorForm.ShowDialog();
            frmSoilHorizonDevEx horForm = new frmSoilHorizonDevEx(this.selectedPipe, "", true, selHorForm.isNew);
            DialogResult dr2 = horForm.ShowDialog();
            drawProfil(true);
            this.ribbonControl1.Enabled = true;
            return;
        }

        /// <summary>
        /// When the layer table is empty, the message appears and the method returns before the
        /// ribbon is disabled or a pick starts.
        /// </summary>
        private void barButtonItemsoilHorizons_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (WeldeLin.Get().dtLayers.Rows.Count == 0)
            {
                DialogResult dConfirm = garvotorMessageBox.ShowMessage("Keine zusätzlichen Bodenschichten vorhanden.\nImportieren Sie die Bodenschichten im XML-Format aus einem URL", "Keine Bodenschichten", null);
                return;
            }
            this.ribbonControl1.Enabled = false;
            selectPipe();
            if (selectedPipe == null)
            {
                this.ribbonControl1.Enabled = true;
                return;
            }

            frmSoilLayersDevEx setSoilHorizon = new frmSoilLayersDevEx(this.selectedPipe);
            DialogResult dr = setSoilHorizon.ShowDialog();
            drawProfil(true);
            // The 3D volumes are rebuilt after the profile is redrawn; any failure is shown as a
            // message, and finally turns the ribbon back on in every case.
            try
            {
                selectedPipe.create3DVolumes();
            }
            catch (Exception ex2)
            {
                garvotorMessageBox.ShowMessage(ex2.Message, "Profilerstellung", null);
            }
            finally
            {
                this.ribbonControl1.Enabled = true;
            }
        }

        /// <summary>
        /// Two manhole profiles are picked in the same context; picking the same one twice aborts
        /// with a message.
        /// </summary>
        private void barButtonItemEditProfile_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ribbonControl1.Enabled = false;
            graphicInteractiveContext ctx = GraphicSource.CreateInteractiveContext();

            ctx.AddSelectionByType(typeof(GarvotorSchachtProfile));
            ctx.DisplayText("Anfangs-Schacht-Profil wählen");
            InputKind res = ctx.SelectObject();
            GarvotorSchachtProfile startManhole = null;
            GarvotorSchachtProfile endManhole = null;
            if (res == InputKind.InputSelect)
            {
                try
                {
                    startManhole = ((GarvotorSchachtProfile)ctx.SelectedObject);
                }
                catch
                {
                    this.ribbonControl1.Enabled = true;
                }
            }

            ctx.DisplayText("Anfangs-Schacht-Profil wählen");
            res = ctx.SelectObject();
            if (res == InputKind.InputSelect)
            {
                try
                {
                    endManhole = ((GarvotorSchachtProfile)ctx.SelectedObject);
                    if (endManhole.Equals(startManhole))
                    {
                        garvotorMessageBox.ShowMessage("Der End-Schacht muss ungleich dem Anfangs-Schacht sein", "Auswahl Schacht", null);
                        this.ribbonControl1.Enabled = true;
                        return;
                    }

                    // The manhole with the lower station is always passed first. If the first pick
                    // has station 120 and the second 40, the call is LevelOutBottoms(second,
                    // first).
                    if (startManhole.InternalManhole.station < endManhole.InternalManhole.station)
                    {
                        WeldeLin.Get().LevelOutBottoms(startManhole.InternalManhole, endManhole.InternalManhole);
                    }
                    else
                    {
                        WeldeLin.Get().LevelOutBottoms(endManhole.InternalManhole, startManhole.InternalManhole);
                    }
                }
                catch
                {
                    this.ribbonControl1.Enabled = true;
                }
            }
            ctx.CloseContext();
            drawProfil(true);
            this.ribbonControl1.Enabled = true;
            return;
        }

        /// <summary>
        /// The row values and dictionary are cleared before being filled again; when the sort order
        /// changed, the text row positions are updated in between, and the same flag is passed to
        /// fillTextRowsDict. The text row properties are updated before the redraw.
        /// </summary>
        private void barButtonItemOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmProfileParameterDevEx profForm = new frmProfileParameterDevEx();
            DialogResult dr = profForm.ShowDialog();
            profileParameters._Instance.clearRowValuesAndDict();
            if (profForm._SortHasChanged)
            {
                this.locProfile.updatePositionOftextRows();
            }

            profileParameters._Instance.fillTextRowsDict(locProfile, profForm._SortHasChanged);
            locProfile.updateTextRowPropertys();
            drawProfil(true);
        }

        /// <summary>
        /// Without user text rows, only a message is shown. Otherwise every row name is added to
        /// the editor before it opens, and the profile is redrawn after it closes.
        /// </summary>
        private void barButtonItemOwnRows_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> actUserTextRows = WeldeLin.Get().getUserTextRows();
            if (actUserTextRows.Count == 0)
            {
                DialogResult dConfirm = garvotorMessageBox.ShowMessage("Keine Benutzer-Textzeilen vorhanden.\nStandard-Textzeilen können angezeigt oder durch Bearbeiten der Benutzer-Textzeilen und dafür vorgesehene Variable im Text angezeigt werden", "Keine Benutzertextzeilen", null);
                return;
            }

            frmOwnTextRowEditorDevEx frmUserRows = new frmOwnTextRowEditorDevEx(locProfile);

            foreach (string userRowName in actUserTextRows)
            {
                frmUserRows.addUsertextName(userRowName);
            }

            DialogResult dr = frmUserRows.ShowDialog();
            drawProfil(true);
        }

        /// <summary>
        /// The export runs only if the export dialog sets PerformExport. It exports the permanent
        /// GL layer under the name "ExportProfile", so a temporary pipe highlight is not exported.
        /// </summary>
        private void barButtonItemCAD_ItemClick(object sender, ItemClickEventArgs e)
        {
            IF iFDXF = telnoVex.IF.Get();
            iFDXF.CallDialogModeless(false, false);
            ToolExport exportTool = iFDXF.GetExportTool();
            exportTool.CallDialog(true);
            if (exportTool.PerformExport)
            {
                exportTool.CreateDatabase();
                exportTool.AddDisplayList(GraphicSource.GL, "ExportProfile", false);
                exportTool.ShowDatabase();
            }
        }

        private void barButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            testAndsaveSection();
        }

        private void barButtonItemClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }
    }
}
