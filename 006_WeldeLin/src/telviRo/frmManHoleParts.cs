/*
 * Edits the stack of parts of one manhole's shaft, with a 2D preview, a parts list, a property
 * grid and an optional catalog grid. The constructor and Load choose the current manhole. Shown
 * fills the controls and draws the preview. Create, edit, delete, drag and drop, and the catalog
 * grid all change the parts of _currentManhole. The first change in an edit session copies the
 * parts into tempPartList so they can be put back later. Closing the form or moving to another
 * manhole or shaft first goes through saveOrRestore, which saves, discards or cancels when there
 * are unsaved edits.
 */
using telviRo.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using solvino;
using lorlaZa;
using garvotor_Imagemanagement;
using fennoNor;
using galnono;
using WeldeLin;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Rows;
using System.Xml.Linq;

namespace telviRo
{
    public partial class frmManHoleParts : XtraForm
    {
        /// <summary>
        /// The manhole being edited. SetCurrent replaces it when the user moves through _manholes.
        /// </summary>
        private GarvotorSchacht _currentManhole;
        /// <summary>
        /// The shaft whose parts are listed, drawn and checked. SetCurrent resets it to the
        /// manhole's standard shaft, and SetNeighbourAsCurrentShaft steps it through the entry
        /// shafts of a polygonal manhole.
        /// </summary>
        private EntryShaft _currentShaft;
        /// <summary>
        /// Copy of the manholes that exist when the form is built. The Plus and Minus buttons step
        /// through this list.
        /// </summary>
        private List<GarvotorSchacht> _manholes;
        /// <summary>
        /// Catalog table filled by RefreshGridViewCatalog and bound to the grid.
        /// gridView1_RowUpdated reads it back into the manhole's parts.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// SetCurrent runs before _manholes is filled. frmManHoleParts_Load later checks that the
        /// given manhole is in that list.
        /// </summary>
        public frmManHoleParts(GarvotorSchacht manHole)
        {
            InitializeComponent();
            setIcons();
            SetCurrent(manHole);
            _manholes = WeldeLin.WeldeLin.Get().AllNewManholes.ToList();
        }

        /// <summary>
        /// Each manhole change goes back to its standard shaft. The shaft-step buttons are enabled
        /// only for polygonal manholes, because only those have other entry shafts to move to.
        /// </summary>
        private void SetCurrent(GarvotorSchacht manHole)
        {
            _currentManhole = manHole;
            _currentShaft = _currentManhole.StandardShaft;
            MinusShaft.Enabled = _currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal;
            PlusShaft.Enabled = MinusShaft.Enabled;
        }

        //######################################################################
        // private Values
        //######################################################################

        /***** Local variables *****/
        private bool isCreate = true;
        /// <summary>
        /// True while an edit session is open. The first edit action takes the undo copy only while
        /// this is false, so later actions in the same session do not overwrite the copy.
        /// </summary>
        private bool isEdit;
        /// <summary>
        /// When set, closing the form or changing manhole or shaft first asks whether to save,
        /// discard or cancel.
        /// </summary>
        private bool hasEdit;
        
        //temporaryMySaveBox for edited manhole parts.
        List<GARVOTOR_Schachtbauteil> tempPartList = new List<GARVOTOR_Schachtbauteil>();
        /// <summary>
        /// Total part thickness from the last testHeigths call.
        /// </summary>
        private double partHeight;
        //User or cancel save
        bool saveByUser = false;

        /// <summary>
        /// Reference depth returned as an out value by GetPartsTable in RefreshGridViewCatalog. It
        /// stays 0 until the first catalog refresh.
        /// </summary>
        private double significantDepth;

        /// <summary>
        /// Part picked in the graphic by the drag-out delete loop. OnMouseEventFunction removes it
        /// from the manhole.
        /// </summary>
        private GARVOTOR_Schachtbauteil aktuellerSchacht;
        /// <summary>
        /// Grid position from the last mouse press. gridView1_MouseMove compares against it to
        /// decide when a row drag starts.
        /// </summary>
        private GridHitInfo hitInfo;
        /// <summary>
        /// Set to false by errorColumnHandling. Nothing in this form sets it back, so after a
        /// column setup failure enableGrid keeps showing only the left panel.
        /// </summary>
        private bool flagGridControlColumnsOK = true;
        //######################################################################
        // private Methods
        //######################################################################


        //########################################
        //Methoden zum Inizialisieren des Formulars
        private void setIcons()
        {
            // Any failure while loading an image is swallowed, so the form still opens, with the
            // buttons that were not reached left without images.
            try
            {
                Bitmap bm = new Bitmap(Management._Instance.GetImage("58", true, 24, 24));
                // The window icon is built from a bitmap handle, using the same image as the edit
                // button.
                Icon = System.Drawing.Icon.FromHandle(bm.GetHicon());

                but_Erzeugen.Image = Management._Instance.GetImage("118", true, 24, 24);
                but_Bearbeiten.Image = Management._Instance.GetImage("58", true, 24, 24);
                but_Loeschen.Image = Management._Instance.GetImage("164", true, 24, 24);
                but_LoeschenDragLeaveGraphik.Image = Management._Instance.GetImage("164", true, 24, 24);
                but_Vollbild.Image = Management._Instance.GetImage("215", true, 24, 24);
                but_AusgabePDF.Image = Management._Instance.GetImage("260", true, 24, 24);
                but_Speichern.Image = Management._Instance.GetImage("295", true, 24, 24);
                but_Schließen.Image = Management._Instance.GetImage("Close2.png", true, 24, 24);
                but_GridAbbrechen.Image = Management._Instance.GetImage("334", true, 24, 24);
                but_Minus.Image = Management._Instance.GetImage("373", true, 24, 24);
                but_Plus.Image = Management._Instance.GetImage("412", true, 24, 24);
                MinusShaft.Image = Management._Instance.GetImage("373", true, 24, 24);
                PlusShaft.Image = Management._Instance.GetImage("412", true, 24, 24);
            }
            catch
            {
                //ok
            }
        }

        //Local Graphic
        graphicDataSourceModule GI => xctrlGraphicView2D.GetSource();

        /// <summary>
        /// Resets all Controls that the necessary data is set.
        /// </summary>
        private void RefreshControls()
        {
            
            // Rebuilds everything that depends on the current shaft's parts. The catalog is
            // refreshed before the label because that refresh also recomputes significantDepth,
            // which the label compares against.
            listBoxControl_Parts.Items.Clear();
            RefreshGridViewCatalog();
            RefreshListOfParts();
            SetToolstripLabel();
            // The height line under the catalog is only updated while the catalog panel is shown.
            if (splitContainerControl1.PanelVisibility == SplitPanelVisibility.Both)
            {
                testHeigths();
            }
        }

        private void Draw()
        {
            // Draws all parts of the current shaft into the preview's graphic list, then redraws
            // the view.
            _currentManhole.DrawParts(GI.GL, _currentShaft, true);
            GI.RedrawNew();
        }

        private void iniGraphics()
        {
            // Sets up the local graphic module and hides its text field before the first draw. The
            // print handler calls this again after printing.
            xctrlGraphicView2D.InitLocalGraphicModule();
            xctrlGraphicView2D.SetTextfieldInvisible();
            Draw();
        }

        //########################################
        //Eventmethoden

        private void frmManHoleParts_Load(object sender, EventArgs e)
        {
            // If the manhole passed to the constructor is not in the list of known manholes, the
            // form warns and switches to the first one. When the list is empty, the given manhole
            // is kept.
            if (_manholes.Count > 0)
            {
                if(!_manholes.Contains(_currentManhole))
                {
                    DialogResult dialog = garvotorMessageBox.ShowMessage("Der Schacht ist fehlerhaft deklariert und wird unterdrückt!\nBitte wählen sie einen funktionsfähigen Schacht!",
                        "Schachtbauteile bearbeiten", null);
                    SetCurrent(_manholes.First());
                }
            }

            but_AusgabePDF.Visible = true;
            //##########
            disableGrid(gridControlCatalog);
        }

        private void iniControls()
        {
            // Runs after every manhole or shaft change and after a cancelled grid edit. It sets
            // the window title and label, then fills the list, property grid and catalog.
            Text = "Schachtbauteile - Schachtnummer: " + _currentManhole.Nummer;
            SetToolstripLabel();

            // A shaft without parts only clears the controls. isCreate then keeps its old value,
            // which is still true on the first show, so list selection events are ignored.
            if (_currentShaft.Parts.Count == 0)
            {
                ResetForNoData();
                return;
            }
            setPropertyGrid(_currentShaft.Parts[0]);

            RefreshControls();
            // Clearing isCreate only now keeps listBoxParts_SelectedIndexChanged from reacting
            // while RefreshControls rebinds the list.
            isCreate = false;
        }

        private void ResetForNoData()
        {
            // Clears the list binding, the catalog binding and the property grid together, so no
            // control keeps showing parts of a previous shaft.
            listBoxControl_Parts.DataSource = null;
            listBoxControl_Parts.Items.Clear();
            gridControlCatalog.DataSource = null;
            propertyGridControl_Parts.SelectedObject = null;
        }

        private void SetToolstripLabel()
        {
            // The text turns red unless the total lies in [significantDepth − 0.05,
            // significantDepth]. Example with a depth of 3.00: a total of 2.96 stays black, while
            // 2.94 or 3.01 turns red. In iniControls this first call uses the depth from the
            // previous catalog refresh, and RefreshControls then sets the label again with the new
            // value.
            double hoehe = _currentShaft.GetThicknessOfAllParts();
            if (hoehe < (significantDepth - 0.05) || hoehe > (significantDepth))
            {
                labelControl_Output.ForeColor = Color.Red;
            }
            else
            {
                labelControl_Output.ForeColor = Color.Black;
            }

            // The colour is set before this check, so a fictitious manhole still gets red or black
            // text, but only this fixed message.
            if (_currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
            {
                labelControl_Output.Text = "Das Schachtbauteil ist imaginär und besitzt keine Bauteile.";
                return;
            }

            if (string.IsNullOrWhiteSpace(_currentShaft.Description))
            {
                // A blank description is written into the shaft itself, not only into the label
                // text.
                _currentShaft.Description = "Eingangsseite";
            }

            labelControl_Output.Text = $@"Schacht - Höhe""{_currentShaft.Description}"": "
                                       + garvotorFormat.format(significantDepth, 2)
                                       + @" - Bauteilhöhen gesamt: "
                                       + garvotorFormat.format(hoehe, 2) + @"m";
        }

        /// <summary>
        /// Use the Data from temporaryMySaveBox to refresh manholeparts
        /// </summary>
        private void RestoreParts()
        {
            // Clears the manhole's parts and adds fresh copies of the undo list. Copying keeps
            // tempPartList unchanged, so it can be restored more than once.
            GARVOTOR_Schachtbauteil newPart = null;
            _currentManhole.ClearAllManholeParts();
            foreach (GARVOTOR_Schachtbauteil oldPart in tempPartList)
            {
                newPart = new GARVOTOR_Schachtbauteil();
                newPart.copyValues(oldPart);
                _currentManhole.AddManholePart(newPart);
            }
        }

        /// <summary>
        /// Copy current manholeparts
        /// </summary>
        private void savePartsForUndo()
        {
            // Copies each part of the current shaft with copyValues. Later edits to the live parts
            // therefore leave this undo list unchanged. An empty shaft leaves the list empty.
            tempPartList.Clear();

            if (_currentShaft.Parts.Count == 0)
            {
                return;
            }

            GARVOTOR_Schachtbauteil newPart = null;
            foreach (GARVOTOR_Schachtbauteil oldPart in _currentShaft.Parts)
            {
                newPart = new GARVOTOR_Schachtbauteil();
                newPart.copyValues(oldPart);
                tempPartList.Add(newPart);
            }
        }


        //########################################
        //generic methods

        private void RefreshListOfParts()
        {
            // Setting the data source to null first makes the list box rebind even when the same
            // Parts list is assigned again.
            listBoxControl_Parts.DataSource = null;
            if( _currentManhole != null)
            {
                listBoxControl_Parts.DataSource = _currentShaft.Parts;
            }
        }

        private void RefreshGridViewCatalog()
        {
            // Builds a new catalog table for the current manhole and shaft, and also returns the
            // reference depth used by both height checks.
            dt = WeldeLin.WeldeLin.Get().GetPartsTable(_currentManhole, _currentShaft, out significantDepth);
            gridControlCatalog.DataSource = dt;
            gridView1.ExpandAllGroups();
        }


        /// <summary>
        /// Set Headers abd hide Columns to enable User to edit Manholeparts.
        /// </summary>
        private void addMannholeParts_Load()
        {
            // The grid creates its columns from the DataTable. Indexing a column that is not there
            // gives null, and the exception that follows sends both blocks to errorColumnHandling.
            try
            {
                //Hide unecessary Columns
                gridView1.Columns["IDBÜM"].Visible = false;
                gridView1.Columns["IDBTS"].Visible = false;
                gridView1.Columns["QUAL_GELÄNDE"].Visible = false;
                gridView1.Columns["STAT_GELÄNDE"].Visible = false;
                gridView1.Columns["QUAL_WAND_INNEN"].Visible = false;
                gridView1.Columns["STAT_WAND_INNEN"].Visible = false;
                gridView1.Columns["BauteilTyp"].Visible = false;
                gridView1.Columns["STAT_WAND_AUßEN"].Visible = false;
                gridView1.Columns["QUAL_WAND_DICKE"].Visible = false;
                gridView1.Columns["STAT_WAND_DICKE"].Visible = false;
                gridView1.Columns["QUAL_GRÜNDUNG"].Visible = false;
                gridView1.Columns["STAT_GRÜNDUNG"].Visible = false;

                // For a column that is not there the indexer gives null, Contains returns false,
                // and the column is skipped without an exception.
                if (gridView1.Columns.Contains(gridView1.Columns["PROFIL_DURCHBINDER"]))
                {
                    gridView1.Columns["PROFIL_DURCHBINDER"].Visible = false;
                }

                if (gridView1.Columns.Contains(gridView1.Columns["ERL_ABSACKUNG"]))
                {
                    gridView1.Columns["ERL_ABSACKUNG"].Visible = false;
                }

                if (gridView1.Columns.Contains(gridView1.Columns["ERL_UMZÜNGEL"]))
                {
                    gridView1.Columns["ERL_UMZÜNGEL"].Visible = false;
                }

                if (gridView1.Columns.Contains(gridView1.Columns["ERL_DURCHBINDERLAENGE"]))
                {
                    gridView1.Columns["ERL_DURCHBINDERLAENGE"].Visible = false;
                }

                if (gridView1.Columns["Neigung"] != null)
                {
                    gridView1.Columns["Neigung"].Visible = false;
                }
                if (gridView1.Columns["Farbe"] != null)
                {
                    gridView1.Columns["Farbe"].Visible = false;
                }
            }
            //Fallback
            catch (Exception)
            {
                // Any failure while hiding columns marks the catalog as unusable and hides it.
                errorColumnHandling();
            }

            try
            {
                //##########
                //Columns Bezeichnung and Höhe are not editable
                gridView1.Columns["Bezeichnung"].OptionsColumn.AllowEdit = false;
                gridView1.Columns["Bezeichnung"].Caption = "Beschreibung";
                gridView1.Columns["Bezeichnung"].Width = 250;

                gridView1.Columns["Höhe"].OptionsColumn.AllowEdit = false;
                gridView1.Columns["Höhe"].Caption = "Höhe (m)";
                gridView1.Columns["Höhe"].Width = 50;

                //Change display Index Höhe
                gridView1.Columns["Höhe"].VisibleIndex = 1;
                // The later width assignment is the one that takes effect for the Höhe column.
                gridView1.Columns["Höhe"].Width = 40;
                gridView1.Columns["Material"].Caption = "Material";

                //Group per BauteilTyp
                gridView1.Columns["BauteilTyp"].GroupIndex = 0;
                // Groups the rows by the hidden BauteilTyp column, sorts the groups ascending and
                // expands them all so every row is visible.
                gridView1.Columns["BauteilTyp"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                gridView1.ExpandAllGroups();
            }
            //Fallback
            catch (Exception)
            {
                errorColumnHandling();
            }
        }

        private void errorColumnHandling()
        {
            // Besides hiding the grid, this flag makes later enableGrid calls show only the left
            // panel.
            flagGridControlColumnsOK = false;
            gridControlCatalog.Hide(); //useless
            gridControlCatalog.Enabled = false;
            gridControlCatalog.Visible = false;
        }


        /// <summary>
        /// disable Edits
        /// </summary>
        private void resetFlags()
        {
            // Ends the edit session. The next close or navigation will not ask about saving until
            // an edit sets hasEdit again, and the next edit action takes a new undo copy.
            saveByUser = false;
            hasEdit = false;
            isCreate = false;

            disableEditControls();
        }

        private void enableEditControls()
        {
            // Opens an edit session. Save stays enabled until resetFlags or disableEditControls
            // runs.
            isEdit = true;
            but_Speichern.Enabled = true;
        }

        private void disableEditControls()
        {
            isEdit = false;
            but_Speichern.Enabled = false;
        }

        /// <summary>
        /// Performs needed methods when size of SplitContainer is Changed.
        /// </summary>
        private void refreshSplitContainerRedrawGraphic()
        {
            // Redraws and zooms to fit, because the preview's size changes whenever the splitter
            // or panel visibility changes.
            splitContainerControl1.Refresh();
            graphicRedrawAndZommAll();
        }

        private void graphicRedrawAndZommAll()
        {
            GI.RedrawNew();
            GI.ZoomAll();
        }

        /// <summary>
        /// Disables and hides the grid.
        /// </summary>
        private void disableGrid(GridControl grid)
        {
            grid.Enabled = false;
            grid.Visible = false;
            // Hiding the grid also collapses the split container to the left panel, which holds
            // the parts list and the preview.
            splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
        }

        private void testHeigths()
        {
            if (_currentManhole == null)
            {
                return;
            }

            // Unlike SetToolstripLabel, only an overflow counts here. Example with a depth of
            // 3.00: a total of 3.20 is shown red, while 2.50 stays black. The size tag takes
            // effect because this label allows HTML strings.
            partHeight = _currentShaft.GetThicknessOfAllParts();
            label_GridBauteilhoehe.Text = @"<size=12>TOTAL: "
                                          + garvotorFormat.format(partHeight, 2) + @"m";
            label_GridBauteilhoehe.ForeColor = Color.Black;
            if (partHeight > significantDepth)
            {
                label_GridBauteilhoehe.ForeColor = Color.Red;
                label_GridBauteilhoehe.Text = @"<size=12>TOTAL: "
                                              + garvotorFormat.format(partHeight, 2) + @"m";
            }
        }

        private bool saveOrRestore()
        {
            //if buttonSave was clicked by user: Don't ask again .. 
            if (saveByUser)
            {
                // Save already ran in buttonSave_Click, so the close that follows does not show
                // the dialog again.
                return true;
            }

            bool close = true;
            // Without edits it returns true straight away. With edits, only the cancel-closing
            // choice returns false. Saving keeps the current parts, and discarding restores the
            // undo copy.
            if (hasEdit)
            {
                xFrmSaveOrCancel.Get().ShowDialog();
                if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelClosing)
                {
                    close = false;
                }
                else if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.saveData)
                {
                    SaveData();
                }
                else if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelChanges)
                {
                    RestoreParts();
                }
            }
            return close;
        }

        private void ResetPreperations()
        {
            // Hides the catalog, reloads the controls for the new manhole or shaft, ends any edit
            // session, then redraws and fits the preview. resetFlags comes after iniControls, so
            // isCreate is cleared even when iniControls returned early for an empty shaft.
            disableGrid(gridControlCatalog);
            iniControls();
            resetFlags();
            iniGraphics();
            refreshSplitContainerRedrawGraphic();
        }

        private void enableGrid(GridControl grid)
        {
            // When both panels are already shown, the splitter keeps the position the user set.
            if (splitContainerControl1.PanelVisibility == SplitPanelVisibility.Both)
            {
                return;
            }

            splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;

            if (splitContainerControl1.PanelVisibility == SplitPanelVisibility.Both)
            {
                //Splitcontainer positionieren
                double pos = splitContainerControl1.Parent.Width - (splitContainerControl1.Parent.Width * 0.4);
                // The left panel gets 60% of the parent width, rounded. Example: a parent width of
                // 1374 gives 1374 − 549.6 = 824.4, so the splitter is set to 824.
                pos = Math.Round(pos, 0, MidpointRounding.AwayFromZero);
                try
                {
                    int iPos = (int)pos;
                    splitContainerControl1.SplitterPosition = iPos;
                }
                catch (Exception)
                {
                    // If the position is rejected, a fixed small width is used instead: 75 for
                    // containers wider than 200, otherwise 20.
                    int iPos = splitContainerControl1.Width > 200 ? 75 : 20;
                    splitContainerControl1.SplitterPosition = iPos;
                }
            }

            if (flagGridControlColumnsOK)
            {
                grid.Visible = true;
                grid.Enabled = true;
            }
            else
            {
                // After a column setup failure, the panel that was just opened is closed again so
                // no broken grid is shown.
                splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
            }
        }

        //########################################
        //Eventmethoden

        private void listBoxParts_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Ignored while the list is being rebound during create or startup, when the selection
            // changes without any user action.
            if (isCreate)
            {
                return;
            }

            // The highlight of the previous selection is always cleared, even when no item is
            // selected now.
            GI.TGL.Clear();
            int index = -1;
            index = listBoxControl_Parts.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            // The list is bound to _currentShaft.Parts, so the selected index is also the index
            // into Parts.
            GARVOTOR_Schachtbauteil shBauteil = _currentShaft.Parts[index];
            shBauteil.drawMe(GI.TGL, true); //aktuellen Bauteil markieren
            GI.RedrawTemp();

            setPropertyGrid(shBauteil);

        }

        //########################################
        //window Methode

        private void frmManHoleParts_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when the user picks cancel in the save dialog.
            e.Cancel = !saveOrRestore();
        }

        //########################################
        //Eventmethoden des Toolstrips

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            // isCreate stays true while the parts are rebuilt and the list rebinds, so selection
            // events during that time are ignored.
            isCreate = true;
            GI.CancelCurrentFunction();
            if (!isEdit)
            {
                savePartsForUndo();
                enableEditControls();
            }
            GARVOTOR_errorList._Instance.clearErrors();
            // Rebuilds the manhole's part list after the error list is cleared. The arguments are
            // passed through unchanged.
            _currentManhole.refreshBauteilliste(false, true);
            RefreshControls();
            isCreate = false;
            hasEdit = true;
            Draw();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            GI.CancelCurrentFunction();

            // The undo copy is taken only at the start of an edit session, so it still holds the
            // parts from before the first change.
            if (!isEdit)
            {
                savePartsForUndo();
                enableEditControls();
            }

            enableGrid(gridControlCatalog);
            // Columns are set up again on every edit, because each catalog refresh binds a new
            // DataTable and the grid creates its columns again.
            addMannholeParts_Load();

            hasEdit = true;
            //Local Must be set even when not Edited!
            refreshSplitContainerRedrawGraphic();

        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            GI.CancelCurrentFunction();

            if (garvotorMessageBox.ShowMessage("Wollen Sie die Schachtbauteile löschen?", null) == DialogResult.No)
            {
                return;
            }

            // The property grid is cleared first so it does not keep showing a part that is about
            // to be removed.
            propertyGridControl_Parts.SelectedObject = null;

            // The undo copy is taken only on the first edit. enableEditControls below is called
            // even when a session is already open.
            if (!isEdit)
            {
                savePartsForUndo();
            }

            // Removes every part of the manhole.
            _currentManhole.ClearAllManholeParts();

            enableEditControls();
            RefreshControls();
            hasEdit = true;
            Draw();
        }

        private void buttonZoomAll_Click(object sender, EventArgs e)
        {
            GI.ZoomAll();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GI.CancelCurrentFunction();
            Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Set before Close so FormClosing accepts without asking again.
            saveByUser = true;
            SaveData();
            Close();
        }

        private void SaveData()
        {
            // Updates the wall thickness, then the 3D view and the network drawing. The parts
            // themselves are already in the manhole.
            _currentManhole.SetWallThickness();
            GI.CancelCurrentFunction();
            WeldeLin.WeldeLin.Get().Refresh3DmanholeByViewOptions(_currentManhole);
            WeldeLin.WeldeLin.Get().DrawNet();
        }

        private void frmManHoleParts_Shown(object sender, EventArgs e)
        {
            // The controls and preview are set up here rather than in Load. Load may already have
            // switched to another manhole before this runs.
            iniControls();
            iniGraphics();
        }

        /// <summary>
        /// Print Manholeparts
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            GI.CancelCurrentFunction();
            // Printing uses the date and options chosen in this dialog. If it is not confirmed,
            // nothing is printed.
            frmPrintDateDevEx dlg = new frmPrintDateDevEx(Resources.comApp_Print, false, false, true);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            WeldeLin.WeldeLin.Get().PrintManholeparts(dlg.Datum, dlg.PrintConnectors, dlg.OnlyCurrent,
                _currentManhole);
            // The preview is set up and drawn again after printing.
            iniGraphics();
        }

        private bool SetNeighbourAsCurrentShaft(bool goForwward)
        {
            // Only polygonal manholes with at least one entry shaft can move between shafts.
            if (_currentManhole.ManholeType != GarvotorSchacht.schachtTypeList.polygonal)
            {
                return false;
            }
            if (_currentManhole.EntryShafts.Count < 1)
            {
                return false;
            }
            // The current shaft is looked up in this list. If it is not found (index −1), moving
            // forward goes to the first shaft and moving backward does nothing.
            var shafts = _currentManhole.AllEntryShafts.ToList();
            int currentShaftIndex = shafts.IndexOf(_currentShaft);
            if (goForwward && currentShaftIndex<shafts.Count-1)
            {
                _currentShaft = shafts[currentShaftIndex + 1];
            }
            if (!goForwward && currentShaftIndex > 0)
            {
                _currentShaft = shafts[currentShaftIndex - 1];
            }
            // Returns true only when the shaft actually changed. At either end of the list the
            // index stays the same, and the callers then skip the full reset unless edits were
            // just saved or discarded.
            return currentShaftIndex != shafts.IndexOf(_currentShaft);
            
        }

        private void SetNeighbourAsCurrent(bool goForwward)
        {
            // At either end of the list, the current manhole stays the same. Unlike the shaft
            // version nothing is returned, and the callers reset the form either way.
            int currentIndex = _manholes.IndexOf(_currentManhole);
            if (goForwward && currentIndex < _manholes.Count - 1)
            {
                    SetCurrent(_manholes[currentIndex + 1]);
            }

            if (!goForwward && currentIndex > 0)
            {
                SetCurrent(_manholes[currentIndex - 1]);
            }
        }

        private void buttonPlus_Click(object sender, EventArgs e)
        {
            // If the user cancels in the save dialog, the current manhole is kept.
            if (!saveOrRestore())
            {
                return;
            }

            // The reset runs even when the end of the list is reached, so the same manhole is
            // reloaded with its standard shaft.
            SetNeighbourAsCurrent(true);
            ResetPreperations();
        }

        private void buttonMinus_Click(object sender, EventArgs e)
        {
            if (!saveOrRestore())
            {
                return;
            }

            SetNeighbourAsCurrent(false);
            ResetPreperations();
        }

        private void gridView1_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // Also called by xctrlGraphicView2D_DragDrop with null arguments, which this method
            // does not use.
            hasEdit = true;
            // Rebuilds the manhole's parts from the edited catalog table.
            _currentManhole.fillBauteilListeByTable(dt);

            // If the table produces no parts, the list, property grid and preview are left as they
            // were.
            if (_currentShaft.Parts.Count == 0)
            {
                return;
            }

            setPropertyGrid(_currentShaft.Parts[0]);
            RefreshControls();
            Draw();
            // Updates the grid height line even when the catalog panel is hidden, which
            // RefreshControls does not do.
            testHeigths();
            isCreate = false;
        }

        private void setPropertyGrid(GARVOTOR_Schachtbauteil part)
        {
            // A null part fails this check, and the else path then clears the property grid.
            if (part is GARVOTOR_SchachtUnterteil)
            {
                propertyGridControl_Parts.SelectedObject = (GARVOTOR_SchachtUnterteil)part;
                return;
            }

            propertyGridControl_Parts.SelectedObject = part;
        }

        /// <summary>
        /// Stops Edit and restores Manholeparts.
        /// </summary>
        private void but_GridAbbrechen_Click(object sender, EventArgs e)
        {

            // Puts back the parts from before the edit session, then ends the session and hides
            // the catalog. The form is then reloaded the same way as after a navigation.
            RestoreParts();
            resetFlags();
            disableGrid(gridControlCatalog);
            //##########
            Draw();
            // iniControls runs after Draw, so the list and labels show the restored parts.
            iniControls();
            refreshSplitContainerRedrawGraphic();
        }

        /// <summary>
        /// Local graphic must be redrawn when Splitter is moved.
        /// </summary>
        private void splitContainerControl1_SplitterMoved(object sender, EventArgs e)
        {
            // Moving the splitter changes the preview's size, so the preview is redrawn and fitted
            // again.
            refreshSplitContainerRedrawGraphic();
        }

        private void splitContainerControl1_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            // The height line is updated as soon as the catalog panel appears.
            if (splitContainerControl1.PanelVisibility == SplitPanelVisibility.Both)
            {
                testHeigths();
            }
        }

        /// <summary>
        /// Required for mouse event handling
        /// </summary>
        /// <param name="eventdata"></param>
        private void OnMouseEventFunction( graphicInteractiveContext.LocalMouseEventInterface eventdata )
        {
            switch ( eventdata.EventType ) {
                // Called while the selected part is being dragged. When the drag ends with a
                // selection, the part picked by the delete loop is removed, the form is refreshed,
                // and the input is cancelled.
                case graphicInteractiveContext.LocalMouseEventInterface.EventTypeDef.ObjectSelected: {
                        hasEdit = true;
                        // aktuellerSchacht was set by the loop in
                        // but_LoeschenDragLeaveGraphik_Click just before the transformation
                        // started.
                        _currentManhole.RemoveManholePart(aktuellerSchacht);
                        RefreshControls();
                        Draw();
                        eventdata.InteractiveContext.CancelCurrentInput();
                    break;
                }
            }
        }

        /// <summary>
        /// Deletes Manholepart dragged in local graph.
        /// </summary>
        private void but_LoeschenDragLeaveGraphik_Click(object sender, EventArgs e)
        {
            // A new interactive context is opened on the preview for the whole delete loop and
            // closed when the loop ends.
            graphicInteractiveContext context = GI.CreateInteractiveContext();

            // The undo copy is taken before the first part can be removed.
            if (!isEdit)
            {
                savePartsForUndo();
                enableEditControls();
            }

            while ( true )
            {
                context.DisplayText( "Bitte wählen Sie den zu löschenden Schachtteil aus" );
                // The loop repeats until the selection ends with anything other than a selected
                // object.
                if ( context.SelectObject() != InputKind.InputSelect )
                    //rButton wurde bestätigt
                    break;
                // The selected graphic object is cast to a manhole part.
                aktuellerSchacht = (GARVOTOR_Schachtbauteil)context.SelectedObject;
                localDisplayListImplementation dL = new localDisplayListImplementation();
                // The part is drawn into its own display list, which the interactive
                // transformation uses as the dragged image.
                aktuellerSchacht.drawObject( dL );
                graphicInteractiveTransformation.Instance.SetData( context, dL );
                context.DisplayText( "Bitte den selektiertren Schachtteil aus der Zeichnung ziehen,<Enter> beendet die Eingabe" );
                context.SetMouseDelegate( new graphicInteractiveContext.CallOnMouseEventDelegate( this.OnMouseEventFunction ) );
                // OnMouseEventFunction is registered only while this transformation runs, and is
                // removed right after it returns.
                bool trans_ok = graphicInteractiveTransformation.Instance.Perform();
                context.RemoveMouseDelegate();
                context.RedrawAll();

            }

            // hasEdit is set even if no part was removed, so the next close or navigation still
            // asks about saving.
            context.CloseContext();
            xctrlGraphicView2D.SetTextfieldInvisible();
            hasEdit = true;
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            //save mouse position
            hitInfo = gridView1.CalcHitInfo(new Point(e.X, e.Y));
        }

        private void gridView1_MouseMove(object sender, MouseEventArgs e)
        {

            //Don't do after mouseup!
            if(hitInfo == null)
            {
                return;
            }

            // A drag starts only with the left button held.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            //Check if mouseposition is still in the dragarea
            Rectangle dragRect = new Rectangle(
                new Point(hitInfo.HitPoint.X - SystemInformation.DragSize.Width / 2,
                hitInfo.HitPoint.Y - SystemInformation.DragSize.Height / 2),
                SystemInformation.DragSize);

            //Drag and drop if moved and mouse is over a row
            if (hitInfo.RowHandle != GridControl.InvalidRowHandle)
            {
                // The drag starts once the pointer leaves a box of the system drag size centred on
                // the press point. Example: with a 4×4 drag size and a press at (100, 50), the box
                // spans (98, 48) to (102, 52), so moving to (103, 50) starts the drag. The grid is
                // bound to a DataTable, so GetRow gives the DataRowView that the drop handler
                // reads.
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    //Get the draggable row
                    object dragRow = gridView1.GetRow(hitInfo.RowHandle);
                    //start Drag and drop operation for that row
                    gridControlCatalog.DoDragDrop(dragRow, DragDropEffects.Copy);
                }
            }


        }

        private void xctrlGraphicView2D_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag over the preview is accepted as a copy. The drop handler ignores data
            // that is not a catalog row.
            e.Effect = DragDropEffects.Copy;
        }

        private void xctrlGraphicView2D_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void xctrlGraphicView2D_DragDrop(object sender, DragEventArgs e)
        {
            //Convert data back to rowtype
            DataRowView row = e.Data.GetData(typeof(DataRowView)) as DataRowView;
            // Only rows dragged from the catalog grid are used. Any other dropped data is ignored.
            if (row == null)
            {
                return;
            }

            //Get value of column "Höhe"
            int height;
            // The dropped row's Höhe value is increased by one. Example: an empty value counts as
            // 0 and becomes 1, and "2" becomes 3. A value that is not an integer, such as "0.5",
            // changes nothing.
            string heightStr = row.Row["Höhe"].ToString();

            //empty value counts as 0
            if (heightStr == string.Empty)
            {
                if (heightStr == "")
                {
                    heightStr = "0";
                }
            }

            //Try convert to int
            if (int.TryParse(heightStr, out height))
            {
                //If success increment height and save changes
                height++;
                row.Row["Höhe"] = height;
                // Applies the changed table to the manhole the same way a grid edit would.
                gridView1_RowUpdated(null, null);
            }
        }

        private void MinusShaft_Click(object sender, EventArgs e)
        {
            // A shaft change goes through the same save, discard or cancel check as closing the
            // form.
            if (!saveOrRestore())
            {
                return;
            }

            // After a save or a discard the form is also reset at the first or last shaft.
            if (SetNeighbourAsCurrentShaft(false) || hasEdit)
            {
                ResetPreperations();
            }
        }

        private void PlusShaft_Click(object sender, EventArgs e)
        {
            if (!saveOrRestore())
            {
                return;
            }

            // After a save or a discard the form is also reset at the first or last shaft.
            if (SetNeighbourAsCurrentShaft(true) || hasEdit)
            {
                ResetPreperations();
            }
        }
    }
}
