/*
 * Edits, for one main supply pipe, its multi-pipe ranges with their linked secondary pipes and its
 * user-defined gaps, and draws the resulting pit as a profile. Load binds the range, gap and link
 * lists and picks the first range and its first link; Shown then creates the graphic module and
 * draws. The current range, link, secondary pipe and gap sit in fields that the list-selection
 * handlers and the ribbon handlers read and overwrite. Edits go into mainPipe's containers, after
 * which the lists are rebound and refreshLinksData redraws. setRangevalues reads stationModeNew,
 * which the add and edit range buttons set before they open frmEditRange.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using garvotor_Imagemanagement;
using talneRa;
using solsaBex;
using lorlaZa;
using braleVex;
using fenreNo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace brisaVia
{
    public class frmMehrsparten : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region variables
        
        /// <summary>
        /// The pipe passed to the constructor; every range, gap and link edited here is read from
        /// or written into its containers.
        /// </summary>
        private SupplyPipe mainPipe;
        /// <summary>
        /// Secondary pipe for the link being entered, set by the pick button or taken from the
        /// selected link; testAndSetEntrys refuses to build or edit a link while it is null.
        /// </summary>
        private SupplyPipe secPipe;
        /// <summary>
        /// Range currently worked on; drawPit builds a default one when it is still null at drawing
        /// time.
        /// </summary>
        private multiPitRangeDef actRange;
        /// <summary>
        /// Filled by testAndSetEntrys(true) and then added to actRange by the add-link handler.
        /// </summary>
        private pipeLink newLink;
        private pipeLink actLink;
        /// <summary>
        /// Set only by the gap list selection; the delete-gap handler deletes nothing while it is
        /// null.
        /// </summary>
        private gapRange actgap;
        private MELSANOR.GARVOTOR_GRABEN actPit;
        /// <summary>
        /// Stays false until Load has finished, so the range, link and tab handlers ignore the
        /// selection events raised while the lists are first bound and do not overwrite the state
        /// Load sets.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// True makes setRangevalues add a new region to mainPipe; false makes it move the stations
        /// of actRange instead.
        /// </summary>
        private bool stationModeNew = true;
        #endregion

        #region properties

        /// <summary>
        /// Null until iniGraphics runs on Shown, so drawPit and the zoom button need Shown to have
        /// happened first.
        /// </summary>
        private graphicDataSourceModule graphicSource;

        private graphicDataSourceModule GraphicSource { get { return graphicSource; } }
        #endregion

        /// <summary>
        /// InitializeComponent must run before SetIcons because SetIcons writes to the buttons it
        /// creates; no data is bound until Load.
        /// </summary>
        public frmMehrsparten(SupplyPipe actPipe)
        {            
            InitializeComponent();            
            SetIcons();
            mainPipe = actPipe;
        }
        #region methods

        /// <summary>
        /// set the Ribbongroup button-Glyphes
        /// </summary>
        private void SetIcons()
        {
            // Each large ribbon glyph comes from the image manager singleton at 48 by 48; the
            // three range buttons share one icon, the three link buttons another and the two gap
            // buttons a third.
            barButtonItemMSGAnlegen.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.multipit, true, 48, 48);
            barButtonItem1MSPEditieren.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.multipit, true, 48, 48);
            barButtonItemMSPLoeschen.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.multipit, true, 48, 48);

            barButtonItemLeitungAnlegen.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.pipe, true, 48, 48);
            barButtonItemLeitungBearbeiten.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.pipe, true, 48, 48);
            barButtonItemLeitungLoeschen.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.pipe, true, 48, 48);

            barButtonItemBauweiseAnlegen.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.constructionCR, true, 48, 48);
            barButtonItemGeschlosseneBauweiseLoeschen.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.constructionCR, true, 48, 48);

            barButtonItemZoom.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.Lupenschild, true, 48, 48);
            barButtonItemNeuzeichnen.LargeGlyph = garvotor_Imagemanagement.Management._Instance.GetImage("zeichnungseigenschaft.ico", true, 48, 48);

            // The three pick buttons get the same icon at 16 by 16.
            buttonPickStart.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.Lupe, true, 16, 16);
            buttonPickEnd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.Lupe, true, 16, 16);
            bPickSecondary.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GlobalIcons.Lupe, true, 16, 16);

        }
        
        /// <summary>
        /// draw pit
        /// </summary>
        private void drawPit()
        {
            // Clears the drawing list first so repeated calls replace the picture instead of
            // stacking on the old one.
            this.graphicSource.GL.Clear();

            // With no range yet, a placeholder range from displayed station 1.0 to 2.0 is built in
            // the field, with a symmetric width of _GrabenbreiteE and a depth from standardTiefe
            // plus AuflagerDicke.
            if (actRange == null)
            {
                SupplyPipe.Station stationStart = 
                    new SupplyPipe.Station(mainPipe, 1.0, IAxisStation.StationOrigins.displayedStation);
                SupplyPipe.Station stationEnd = 
                    new SupplyPipe.Station(mainPipe, 2.0, IAxisStation.StationOrigins.displayedStation);

                actRange = new multiPitRangeDef(stationStart, stationEnd, false);
                actRange.MainPipe = mainPipe;

                actRange.Pit.setWidthSymmetric(mainPipe._GrabenbreiteE);
                actRange.Pit.setDepthByElevations(mainPipe.standardTiefe + mainPipe.AuflagerDicke);
            }

            // Partial areas are hidden and the pit is recalculated before drawMe, so the drawing
            // uses the current width and depth.
            actRange.Pit._TeilflaechenVisible = false;
            actRange.Pit.calculateProcess();
            actRange.Pit.drawMe(this.graphicSource.GL, MELSANOR.GARVOTOR_GRABEN.Typ.Aushub, true);

            // The main pipe is drawn in blue at a vertical offset of 100.0 minus _Grabentiefe,
            // e.g. a _Grabentiefe of 1.5 gives 98.5, and the linked pipes of the range are drawn
            // over it.
            mainPipe.DrawAsProfile(this.graphicSource.GL, Color.Blue, 0, 100.0 - mainPipe._Grabentiefe);
            actRange.drawLinkedPipes(this.graphicSource.GL);

            // Redraws everything and fits the view to the new content.
            this.graphicSource.RedrawAll();
            this.graphicSource.ZoomAll();
        }
        /// <summary>
        /// initializationing and draw graphics
        /// </summary>
        private void iniGraphics()
        {
            // Runs on Shown, after Load has chosen actRange, so the first drawing uses the loaded
            // range or the placeholder built by drawPit.
            this.graphicSource = this.xctrlGraphicView2.GetControl().InitLocalGraphicModule();
           
            this.refreshGraphic();
        }
        /// <summary>
        /// Redraw graphics
        /// </summary>
        private void refreshGraphic()
        {
            drawPit();
            this.GraphicSource.ZoomAll();
        }

        /// <summary>
        /// Interface Events
        /// </summary>

        /// <summary>
        /// after showing the frmMehrsparten all graphics initialisizing and draw pit
        /// </summary>
        private void frmMehrsparten_Shown(object sender, EventArgs e)
        {
            iniGraphics();        
        }

            /// <summary>
            /// after loading the frmMehrsparten information according the element will be set in the interface
            /// </summary>
            private void frmMehrsparten_Load(object sender, EventArgs e)
        {
            // Lists are bound while isLoaded is still false, so the selection events this raises
            // change nothing.
            refrehsDataSourceRanges();
            refreshUserGaps();

            // The side combo holds the names of the siteDef values; sideConverter.getSideBytext
            // turns the chosen text back, and setLinksAndTexts writes Side.ToString(), so both
            // directions use the same names.
            cBBside.Properties.Items.AddRange(Enum.GetNames(typeof(siteDef)));

            // The first range in the list becomes active; a missing MainPipe is filled in, the
            // width is taken from the range and the depth from standardTiefe plus AuflagerDicke.
            if (mainPipe.RangeListContainer.mehrspartenListe.Count > 0)
            {
                actRange = mainPipe.RangeListContainer.mehrspartenListe[0];
                if (actRange != null)
                {
                    if (actRange.MainPipe == null)
                    {
                        actRange.MainPipe = mainPipe;
                    }
                    actRange.Pit.setWidth(actRange.getWidth());
                    actRange.Pit.setDepthByElevations(mainPipe.standardTiefe + mainPipe.AuflagerDicke);

                    // The global _ActGraben is set to this pit only when nothing is set yet; an
                    // existing one is left alone.
                    if (MELSANOR.Fachkonzept._Instance._ActGraben == null)
                    {
                        MELSANOR.Fachkonzept._Instance._ActGraben = actRange.Pit;
                    }
                    actPit = actRange.Pit;
                }
            }
            else
            {
                // Without ranges a standard pit is created on the pipe and actRange stays null, so
                // drawPit later builds its placeholder range.
                mainPipe.createStandardPit(1.25);
            }

            // The first link of the active range fills the text boxes and secPipe.
            if (actRange != null )
            {
                if (actRange.LinkList.Count > 0)
                {
                    actLink = actRange.LinkList[0];
                    setLinksAndTexts();
                }
            }

            // Bound after actRange is known, so the link list shows that range's links, or stays
            // empty without a range.
            refreshDataSourceLinks();

            isLoaded = true;
        }

        /// <summary>
        /// reset data soruce for the Ranges
        /// </summary>
        private void refrehsDataSourceRanges()
        {
            // Clearing the binding first makes reassigning the same list object reload its current
            // contents after additions or deletions.
            listBoxRanges.DataSource = null;
            listBoxRanges.DataSource = mainPipe.RangeListContainer.mehrspartenListe;
        }

        /// <summary>
        /// reset data source for the user defined gaps
        /// </summary>
        public void refreshUserGaps()
        {
            listBoxGaps.DataSource = null;
            listBoxGaps.DataSource = mainPipe.UserDefGaps.rangeList;
        }

        /// <summary>
        /// reset data source for links
        /// </summary>
        private void refreshDataSourceLinks()
        {
            // Without an active range the link list is left unbound and empty.
            listBoxLinks.DataSource = null;
            if (actRange != null)
            {
                listBoxLinks.DataSource = actRange.LinkList;
            }

        }

        /// <summary>
        /// set Ranges dependent from station-axes of mainpipe
        /// </summary>
        /// <param name="start">start-station of mainpipe</param>
        /// <param name="end">end-station of mainpipe</param>
        /// <param name="isPercent">in case of stationMode "new"</param>
        public void setRangevalues(SupplyPipe.Station start, SupplyPipe.Station end, bool isPercent)
        {
            // In new mode addRegion validates the stations and fills msg; on failure the message
            // is shown and nothing else changes. In edit mode actRange must be non-null, which the
            // edit button checks through testRange before opening frmEditRange.
            string msg = "";

            if (stationModeNew)
            {
                if (!mainPipe.RangeListContainer.addRegion(start, end, isPercent, out msg))
                {
                    garvotorMessageBox.ShowMessage(msg, GlobalStrings.Error, null);
                    return;
                }
            }
            else
            {
               actRange.Range.start = start;
               actRange.Range.end = end;            
            }

            // Rebinding the range list selects its first entry and so resets actRange.
            multiPitRangeDef editedRange = actRange;
            refrehsDataSourceRanges();
            refreshDataSourceLinks();
            // After adding a range, the last range in the list becomes active; when editing, or
            // when the list is empty, the previous actRange is kept.
            actRange = stationModeNew && mainPipe.RangeListContainer.mehrspartenListe.Any() ?
                    mainPipe.RangeListContainer.mehrspartenListe.Last() : editedRange;
            // Depth is reset as in Load, and refreshLinksData then takes the width from the range,
            // redraws and rebinds the links.
            actRange.Pit.setDepthByElevations(mainPipe.standardTiefe + mainPipe.AuflagerDicke);
            actRange.MainPipe = mainPipe;

            refreshLinksData();
        }

        /// <summary>
        /// check if range is not null
        /// </summary>
        /// <returns></returns>
        private bool testRange()
        {
            // Shows an error and returns false when no range is active; callers stop on false.
            if (actRange == null)
            {
                garvotorMessageBox.ShowMessage("Kein Bereich für Mehrspartenregelung gewählt!", GlobalStrings.Error, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// check if link is not null
        /// </summary>
        /// <returns></returns>
        private bool testLink()
        {
            // Same check for actLink, showing the same message text as testRange.
            if (actLink == null)
            {
                garvotorMessageBox.ShowMessage("Kein Bereich für Mehrspartenregelung gewählt!", GlobalStrings.Error, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// check input entries
        /// </summary>
        /// <param name="isNew">is object new</param>
        /// <returns></returns>
        private bool testAndSetEntrys(bool isNew)
        {
            // Checks in a fixed order and stops at the first failure: secondary pipe, horizontal
            // distance, vertical distance, start, end. The horizontal distance is required, while
            // an empty or blank vertical distance leaves distY at 0; e.g. "" gives 0 and "abc"
            // gives an error.
            if (secPipe == null)
            {
                garvotorMessageBox.ShowMessage("Keine Sekundärleitung gewählt!", GlobalStrings.Error, null);
                return false;
            }

            SupplyPipe.Station startStat = null;
            SupplyPipe.Station endStat = null;
            double distX = 0, distY = 0;
            double valStart = 0, valEnd = 0;

            // double.TryParse uses the current culture, so the decimal separator typed must match
            // it.
            if (!double.TryParse(tBdistHor.Text, out distX))
            {
                garvotorMessageBox.ShowMessage("Abstand der Leitung von der Hauptleitung im Grundriss ist fehlerhaft!", GlobalStrings.Error, null);
                return false;
            }
            // tBDistVert is disabled and its layout item hidden, so it normally only holds what
            // setLinksAndTexts wrote.
            if (!string.IsNullOrWhiteSpace(tBDistVert.Text) && !double.TryParse(tBDistVert.Text, out distY))
            {
                garvotorMessageBox.ShowMessage("Abstand der Leitung von der Hauptleitung im Aufriss ist fehlerhaft!", GlobalStrings.Error, null);
                return false;
            }
            if (!double.TryParse(tBstart.Text, out valStart))
            {
                garvotorMessageBox.ShowMessage("Startstation der Nebenleitung ist fehlerhaft!", GlobalStrings.Error, null);
                return false;
            }
            if (!double.TryParse(tBEnd.Text, out valEnd))
            {
                garvotorMessageBox.ShowMessage("Endstation der Nebenleitung ist fehlerhaft!", GlobalStrings.Error, null);
                return false;
            }

            // The typed values are displayed stations on the secondary pipe, not on the main pipe;
            // no start-before-end check is made here.
            startStat = secPipe.CreateStationFromDisplay(valStart, IAxisStation.StationOrigins.displayedStation);
            endStat = secPipe.CreateStationFromDisplay(valEnd, IAxisStation.StationOrigins.displayedStation);

            // For a new link the object is only built and stored in newLink; adding it to the
            // range is left to the caller.
            if (isNew) // new
            {
                newLink = new pipeLink(secPipe, mainPipe, distX, distY, startStat, endStat,
                                       sideConverter.getSideBytext(cBBside.Text));
            }
            else
            {
                // Editing changes actLink in place and first marks the range's relations as not
                // current; this path needs actRange non-null as well as actLink.
                actRange.relationsActual = false;
                actLink.SecondaryPipe = secPipe;
                actLink.NeighbourPipe = mainPipe;
                actLink.DistHorizontal = distX;
                actLink.DistVertikal = distY;
                actLink.StartStatSecond = startStat;
                actLink.EndStatSecond = endStat;
                actLink.Side = sideConverter.getSideBytext(cBBside.Text);
            }

            return true;
        }

        /// <summary>
        /// function to refresh data and draw pit again
        /// </summary>
        private void refreshLinksData()
        {
            // The pit width is taken again from the range so the drawing uses its current width;
            // any drawing error is caught and shown, and the link list is rebound whether drawing
            // succeeded or not.
            actRange.Pit.setWidth(actRange.getWidth());
            try
            {
                drawPit();
            }
            catch (Exception ex)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Die Fallunterscheidung zum zeichnen musste abgebrochen werden." +
                                   "Folgender Fehler ist aufgetreten: " + ex.Message, "Fehler", null);
            }
            refreshDataSourceLinks();
        }

        /// <summary>
        /// Interface Events
        /// </summary>

        /// <summary>
        /// set actual element of listbox
        /// </summary>
        private void listBoxRanges_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoaded)
                return;
            // SelectedItem can be null when nothing is selected, which leaves actRange null; the
            // graphic is not redrawn here.
            actRange = (multiPitRangeDef)listBoxRanges.SelectedItem;
            refreshDataSourceLinks();
        }

        /// <summary>
        /// choose button | select to (new/other) link
        /// </summary>
        private void bPickSecondary_Click(object sender, EventArgs e)
        {
            // An active range is needed because its main start and end stations are mapped onto
            // the chosen pipe.
            if (actRange == null)
                return;

            // A cancelled pick returns null and leaves the text boxes unchanged.
            secPipe = SupplyPipes._Instance.SelectPipe();
            if (secPipe != null)
            {
                tBsecPipe.Text = secPipe.ToString();
                // The range's main-pipe station values are mapped to corresponding stations on the
                // secondary pipe, and their strings go straight into the start and end boxes.
                stationRange stRange = SupplyPipes._Instance.GetCorrespondingStations(mainPipe, secPipe,
                                                        actRange.StartStationMain.StationValue,
                                                        actRange.EndStationMain.StationValue);
                tBstart.Text = stRange.strStart;
                tBEnd.Text = stRange.strEnd;
            }
        }

        /// <summary>
        /// set data according selected link
        /// </summary>
        private void listBoxLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoaded)
                return;

          // Selecting a link copies its values into the text boxes and secPipe, ready for editing.
          actLink = (pipeLink)listBoxLinks.SelectedItem; 
          setLinksAndTexts();
        }

        #region set Text and links values
        /// <summary>
        /// set values of actual link on textboxes
        /// </summary>
        private void setLinksAndTexts()
        {
            // With no link the text boxes keep their previous contents.
            if (actLink == null)
            {
                return;
            }

            // Values are written through formatTool.formatedStr with 3 as the precision argument,
            // and testAndSetEntrys parses them back.
            tBdistHor.Text = formatTool.formatedStr(actLink.DistHorizontal, 3);
            tBDistVert.Text = formatTool.formatedStr(actLink.DistVertikal, 3);
            tBstart.Text = formatTool.formatedStr(actLink.StartStatSecond.DisplayStationValue, 3);
            tBEnd.Text = formatTool.formatedStr(actLink.EndStatSecond.DisplayStationValue, 3);
            cBBside.Text = actLink.Side.ToString();

            if (actLink.SecondaryPipe != null)
            {
                tBsecPipe.Text = actLink.SecondaryPipe.ToString();
                // Taking the link's pipe into secPipe lets an edit without picking again keep the
                // same secondary pipe.
                secPipe = actLink.SecondaryPipe;
            }
        }

        /// <summary>
        /// set actual gap
        /// </summary>
        private void listBoxGaps_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other list handlers there is no isLoaded check, so actgap follows the
            // list even while it is being bound.
            actgap = (gapRange)listBoxGaps.SelectedItem;
        }

        /// <summary>
        /// start "taking/select" of a supplypipe-station from mapwindow
        /// </summary>
        private void buttonPickStart_Click(object sender, EventArgs e)
        {
            // A null result means the pick was cancelled and the text stays; only the text is
            // kept, and it is parsed again when the gap is added.
            IStation st = mainPipe.SelectStation();
            if (st == null)
            {
                return;
            }

            textBoxStartStat.Text = formatTool.formatedStr(st.DisplayStationValue, 3);
        }

        /// <summary>
        /// start "taking/select" of a supplypipe-station from mapwindow
        /// </summary>
        private void buttonPickEnd_Click(object sender, EventArgs e)
        {
            IStation st = mainPipe.SelectStation();
            if (st == null)
            {
                return;
            }

            textBoxEndStat.Text = formatTool.formatedStr(st.DisplayStationValue, 3);
        }

        #endregion  
      
        /// <summary>
        /// actions on button-clicks
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Show opens frmEditRange without blocking and with this form as owner; the mode flag must
        /// be set before it opens because setRangevalues reads it later.
        /// </summary>
        private void barButtonItemMSGAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            stationModeNew = true;            
            frmEditRange fer = new frmEditRange("Neue Mehrspartenregelung für " + mainPipe.Name, mainPipe);
            fer.Show(this);
        }

        /// <summary>
        /// Because Show returns at once, the ranges list is rebound before the user has changed
        /// anything in frmEditRange.
        /// </summary>
        private void barButtonItem1MSPEditieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (testRange())
            {
                stationModeNew = false;
               
               frmEditRange fer = new frmEditRange("Mehrspartenregelung editieren für " + mainPipe.Name,
                                        mainPipe, actRange.StartStationMain, actRange.EndStationMain);
                fer.Show(this);
                refrehsDataSourceRanges();
            }
        }

        private void barButtonItemMSPLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The question comes before testRange and uses actRange?.ToString(), so with no range
            // it still shows, without a name; answering No ends here, otherwise the lists are
            // rebound even when nothing was deleted.
            if (DialogResult.No == garvotorMessageBox.ShowMessage("Mehrspartenregelung " + actRange?.ToString() + " wirklich löschen?", null))
                return;

            if (testRange())
            {
                mainPipe.RangeListContainer.deleteRegion(this.actRange);
            }
            refrehsDataSourceRanges();
            refreshDataSourceLinks();
        }


        /// <summary>
        /// Needs both an active range and valid entries; the new link then becomes actLink and the
        /// pit is redrawn.
        /// </summary>
        private void barButtonItemLeitungAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (testRange())
            {
                if (testAndSetEntrys(true))
                {
                    actRange.addLink(newLink);
                    actLink = newLink;
                    refreshLinksData();
                }
            }
        }

        /// <summary>
        /// Only actLink is checked here, yet testAndSetEntrys(false) also writes to actRange.
        /// </summary>
        private void barButtonItemLeitungBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (testLink())
            {
                if (testAndSetEntrys(false))
                {
                    refreshLinksData();
                }
            }
        }

        /// <summary>
        /// The link is removed only after a Yes; refreshLinksData runs in every case.
        /// </summary>
        private void barButtonItemLeitungLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (testLink())
            {
                if (DialogResult.Yes == garvotorMessageBox.ShowMessage("Nebenleitung: " + actLink.ToString() + " wirklich löschen?", "Löschen", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage, null))
                {
                    actRange.delLink(actLink);
                }
            }
            refreshLinksData();
        }

        /// <summary>
        /// Reads the two main-pipe stations typed or picked on the gap tab.
        /// </summary>
        private void barButtonItemBauweiseAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SupplyPipe.Station startStat = null;
            SupplyPipe.Station endStat = null;
            double valStart = 0, valEnd = 0;

            if (!double.TryParse(textBoxStartStat.Text, out valStart))
            {
                DialogResult dr1 = garvotorMessageBox.ShowMessage("Startstation der Hauptleitung für Bauweiserstreckung fehlerhaft!", GlobalStrings.Error, null);
                return;
            }
            if (!double.TryParse(textBoxEndStat.Text, out valEnd))
            {
                DialogResult dr2 = garvotorMessageBox.ShowMessage("Endstation der Hauptleitung für Bauweiserstreckung fehlerhaft!", GlobalStrings.Error, null);
                return;
            }
            // The end must be strictly greater than the start, e.g. 10 and 10 are rejected, 10 and
            // 12 accepted.
            if (valStart >= valEnd)
            {
                DialogResult dr3 = garvotorMessageBox.ShowMessage("Die Endstation der Bauweiserstreckung muss stets größer als ihre Startstation sein!", GlobalStrings.Error, null);
                return;
            }

            if (mainPipe != null)
            {
                // Stations are built on the main pipe and the gap is added there, then the gap
                // list is rebound to show it.
                startStat = mainPipe.CreateStationFromDisplay(valStart, IAxisStation.StationOrigins.displayedStation);
                endStat = mainPipe.CreateStationFromDisplay(valEnd, IAxisStation.StationOrigins.displayedStation);
                mainPipe.addUserGap(startStat, endStat);
                refreshUserGaps();
            }
        }

        /// <summary>
        /// Without a selected gap only the list is rebound.
        /// </summary>
        private void barButtonItemGeschlosseneBauweiseLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int x;

            if (actgap != null)
            {
               // The dialog result is compared as an int against DialogResult.No; any other answer
               // goes on to delete.
               x = (int)garvotorMessageBox.ShowMessageYesNo($"Bauweisenstreckung wirklich löschen: \n{actgap}", GlobalStrings.Delete, null);
                if (x == (int)DialogResult.No)
                    return;

                mainPipe.DeleteUserGap(actgap);
            }
            refreshUserGaps();
        }

        /// <summary>
        /// Fits the view to the current drawing without rebuilding it.
        /// </summary>
        private void barButtonItemZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.graphicSource.ZoomAll();
        }

        /// <summary>
        /// Rebuilds the full drawing from the current range and zooms to fit.
        /// </summary>
        private void barButtonItemNeuzeichnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.refreshGraphic();
        }
     #endregion

     #region toggle button groups

        /// <summary>
        /// Only one ribbon group set is usable at a time: the multi-pipe tab enables the range and
        /// link buttons and disables the gap buttons, the other tab the reverse.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (!isLoaded)
                return;

            if (xtraTabControl1.SelectedTabPage == this.xtraTabPageMehrsparten)
            {
                barButtonItemBauweiseAnlegen.Enabled = false;
                barButtonItemGeschlosseneBauweiseLoeschen.Enabled = false;

                barButtonItemMSGAnlegen.Enabled = true;
                barButtonItem1MSPEditieren.Enabled = true;
                barButtonItemMSPLoeschen.Enabled = true;
                barButtonItemLeitungBearbeiten.Enabled = true;
                barButtonItemLeitungLoeschen.Enabled = true;
                barButtonItemLeitungAnlegen.Enabled = true;
            }
            else
            {
                // The designer starts on the gap tab with the range and link buttons disabled,
                // which matches this branch, since the handler is ignored until Load has finished.
                barButtonItemBauweiseAnlegen.Enabled = true;
                barButtonItemGeschlosseneBauweiseLoeschen.Enabled = true;

                barButtonItemMSGAnlegen.Enabled = false;
                barButtonItem1MSPEditieren.Enabled = false;
                barButtonItemMSPLoeschen.Enabled = false;
                barButtonItemLeitungBearbeiten.Enabled = false;
                barButtonItemLeitungLoeschen.Enabled = false;
                barButtonItemLeitungAnlegen.Enabled = false;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer-held components when disposing is true, then the base form.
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
        /// Creates the controls, sets the form to TopMost, starts on the gap tab, and connects the
        /// Load, Shown, list and button handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMehrsparten));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageGeschlossen = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.listBoxGaps = new DevExpress.XtraEditors.ListBoxControl();
            this.buttonPickStart = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPickEnd = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxEndStat = new DevExpress.XtraEditors.TextEdit();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemMSGAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMSPLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLeitungAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLeitungBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLeitungLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBauweiseAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNeuzeichnen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemZoom = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemGeschlosseneBauweiseLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1MSPEditieren = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.textBoxStartStat = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemVonStat = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBisStat = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageMehrsparten = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.cBBside = new DevExpress.XtraEditors.ComboBoxEdit();
            this.listBoxLinks = new DevExpress.XtraEditors.ListBoxControl();
            this.bPickSecondary = new DevExpress.XtraEditors.SimpleButton();
            this.tBsecPipe = new DevExpress.XtraEditors.TextEdit();
            this.listBoxRanges = new DevExpress.XtraEditors.ListBoxControl();
            this.tBDistVert = new DevExpress.XtraEditors.TextEdit();
            this.tBdistHor = new DevExpress.XtraEditors.TextEdit();
            this.tBstart = new DevExpress.XtraEditors.TextEdit();
            this.tBEnd = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemLeitung = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAbstandHor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHauptleitungVert = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSeite = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEndStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlGraphicView2 = new lorlaZa.xctrlGraphicView2D();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageGeschlossen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxGaps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEndStat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStartStat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVonStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBisStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.xtraTabPageMehrsparten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBBside.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBsecPipe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxRanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBDistVert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBdistHor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBstart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLeitung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbstandHor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHauptleitungVert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSeite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(11, 10);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageGeschlossen;
            this.xtraTabControl1.Size = new System.Drawing.Size(390, 473);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageGeschlossen,
            this.xtraTabPageMehrsparten});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPageGeschlossen
            // 
            this.xtraTabPageGeschlossen.Controls.Add(this.layoutControl4);
            this.xtraTabPageGeschlossen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPageGeschlossen.Name = "xtraTabPageGeschlossen";
            this.xtraTabPageGeschlossen.Size = new System.Drawing.Size(388, 448);
            this.xtraTabPageGeschlossen.Text = "";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.listBoxGaps);
            this.layoutControl4.Controls.Add(this.buttonPickStart);
            this.layoutControl4.Controls.Add(this.buttonPickEnd);
            this.layoutControl4.Controls.Add(this.textBoxEndStat);
            this.layoutControl4.Controls.Add(this.textBoxStartStat);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(388, 448);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // listBoxGaps
            // 
            this.listBoxGaps.Location = new System.Drawing.Point(11, 60);
            this.listBoxGaps.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxGaps.Name = "listBoxGaps";
            this.listBoxGaps.Size = new System.Drawing.Size(366, 378);
            this.listBoxGaps.StyleController = this.layoutControl4;
            this.listBoxGaps.TabIndex = 8;
            this.listBoxGaps.SelectedIndexChanged += new System.EventHandler(this.listBoxGaps_SelectedIndexChanged);
            // 
            // buttonPickStart
            // 
            this.buttonPickStart.Location = new System.Drawing.Point(352, 10);
            this.buttonPickStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonPickStart.Name = "buttonPickStart";
            this.buttonPickStart.Size = new System.Drawing.Size(25, 21);
            this.buttonPickStart.StyleController = this.layoutControl4;
            this.buttonPickStart.TabIndex = 7;
            this.buttonPickStart.Click += new System.EventHandler(this.buttonPickStart_Click);
            // 
            // buttonPickEnd
            // 
            this.buttonPickEnd.Location = new System.Drawing.Point(352, 35);
            this.buttonPickEnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonPickEnd.Name = "buttonPickEnd";
            this.buttonPickEnd.Size = new System.Drawing.Size(25, 21);
            this.buttonPickEnd.StyleController = this.layoutControl4;
            this.buttonPickEnd.TabIndex = 6;
            this.buttonPickEnd.Click += new System.EventHandler(this.buttonPickEnd_Click);
            // 
            // textBoxEndStat
            // 
            this.textBoxEndStat.Location = new System.Drawing.Point(80, 35);
            this.textBoxEndStat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxEndStat.MenuManager = this.ribbonControl1;
            this.textBoxEndStat.Name = "textBoxEndStat";
            this.textBoxEndStat.Properties.AutoHeight = false;
            this.textBoxEndStat.Size = new System.Drawing.Size(268, 21);
            this.textBoxEndStat.StyleController = this.layoutControl4;
            this.textBoxEndStat.TabIndex = 5;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Orange;
            this.ribbonControl1.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(26, 24, 26, 24);
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItemMSGAnlegen,
            this.barButtonItemMSPLoeschen,
            this.barButtonItemLeitungAnlegen,
            this.barButtonItemLeitungBearbeiten,
            this.barButtonItemLeitungLoeschen,
            this.barButtonItemBauweiseAnlegen,
            this.barButtonItemNeuzeichnen,
            this.barButtonItemZoom,
            this.barButtonItemGeschlosseneBauweiseLoeschen,
            this.barButtonItem1MSPEditieren});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonControl1.MaxItemId = 11;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.OptionsMenuMinWidth = 283;
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1177, 158);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItemMSGAnlegen
            // 
            this.barButtonItemMSGAnlegen.Caption = "";
            this.barButtonItemMSGAnlegen.Enabled = false;
            this.barButtonItemMSGAnlegen.Id = 1;
            this.barButtonItemMSGAnlegen.Name = "barButtonItemMSGAnlegen";
            this.barButtonItemMSGAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemMSGAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMSGAnlegen_ItemClick);
            // 
            // barButtonItemMSPLoeschen
            // 
            this.barButtonItemMSPLoeschen.Caption = "";
            this.barButtonItemMSPLoeschen.Enabled = false;
            this.barButtonItemMSPLoeschen.Id = 2;
            this.barButtonItemMSPLoeschen.Name = "barButtonItemMSPLoeschen";
            this.barButtonItemMSPLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemMSPLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMSPLoeschen_ItemClick);
            // 
            // barButtonItemLeitungAnlegen
            // 
            this.barButtonItemLeitungAnlegen.Caption = "";
            this.barButtonItemLeitungAnlegen.Enabled = false;
            this.barButtonItemLeitungAnlegen.Id = 3;
            this.barButtonItemLeitungAnlegen.Name = "barButtonItemLeitungAnlegen";
            this.barButtonItemLeitungAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemLeitungAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLeitungAnlegen_ItemClick);
            // 
            // barButtonItemLeitungBearbeiten
            // 
            this.barButtonItemLeitungBearbeiten.Caption = "";
            this.barButtonItemLeitungBearbeiten.Enabled = false;
            this.barButtonItemLeitungBearbeiten.Id = 4;
            this.barButtonItemLeitungBearbeiten.Name = "barButtonItemLeitungBearbeiten";
            this.barButtonItemLeitungBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemLeitungBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLeitungBearbeiten_ItemClick);
            // 
            // barButtonItemLeitungLoeschen
            // 
            this.barButtonItemLeitungLoeschen.Caption = "";
            this.barButtonItemLeitungLoeschen.Enabled = false;
            this.barButtonItemLeitungLoeschen.Id = 5;
            this.barButtonItemLeitungLoeschen.Name = "barButtonItemLeitungLoeschen";
            this.barButtonItemLeitungLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemLeitungLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLeitungLoeschen_ItemClick);
            // 
            // barButtonItemBauweiseAnlegen
            // 
            this.barButtonItemBauweiseAnlegen.Caption = "";
            this.barButtonItemBauweiseAnlegen.Id = 6;
            this.barButtonItemBauweiseAnlegen.Name = "barButtonItemBauweiseAnlegen";
            this.barButtonItemBauweiseAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemBauweiseAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBauweiseAnlegen_ItemClick);
            // 
            // barButtonItemNeuzeichnen
            // 
            this.barButtonItemNeuzeichnen.Caption = "";
            this.barButtonItemNeuzeichnen.Id = 7;
            this.barButtonItemNeuzeichnen.Name = "barButtonItemNeuzeichnen";
            this.barButtonItemNeuzeichnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemNeuzeichnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNeuzeichnen_ItemClick);
            // 
            // barButtonItemZoom
            // 
            this.barButtonItemZoom.Caption = "";
            this.barButtonItemZoom.Id = 8;
            this.barButtonItemZoom.Name = "barButtonItemZoom";
            this.barButtonItemZoom.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZoom_ItemClick);
            // 
            // barButtonItemGeschlosseneBauweiseLoeschen
            // 
            this.barButtonItemGeschlosseneBauweiseLoeschen.Caption = "";
            this.barButtonItemGeschlosseneBauweiseLoeschen.Id = 9;
            this.barButtonItemGeschlosseneBauweiseLoeschen.Name = "barButtonItemGeschlosseneBauweiseLoeschen";
            this.barButtonItemGeschlosseneBauweiseLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemGeschlosseneBauweiseLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGeschlosseneBauweiseLoeschen_ItemClick);
            // 
            // barButtonItem1MSPEditieren
            // 
            this.barButtonItem1MSPEditieren.Caption = "";
            this.barButtonItem1MSPEditieren.Enabled = false;
            this.barButtonItem1MSPEditieren.Id = 10;
            this.barButtonItem1MSPEditieren.Name = "barButtonItem1MSPEditieren";
            this.barButtonItem1MSPEditieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem1MSPEditieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1MSPEditieren_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemMSGAnlegen);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1MSPEditieren);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemMSPLoeschen);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemLeitungAnlegen);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemLeitungBearbeiten);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemLeitungLoeschen);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemBauweiseAnlegen);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemGeschlosseneBauweiseLoeschen);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemZoom);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemNeuzeichnen);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "";
            // 
            // textBoxStartStat
            // 
            this.textBoxStartStat.Location = new System.Drawing.Point(80, 10);
            this.textBoxStartStat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxStartStat.MenuManager = this.ribbonControl1;
            this.textBoxStartStat.Name = "textBoxStartStat";
            this.textBoxStartStat.Properties.AutoHeight = false;
            this.textBoxStartStat.Size = new System.Drawing.Size(268, 21);
            this.textBoxStartStat.StyleController = this.layoutControl4;
            this.textBoxStartStat.TabIndex = 4;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemVonStat,
            this.layoutControlItemBisStat,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem7});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(388, 448);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItemVonStat
            // 
            this.layoutControlItemVonStat.Control = this.textBoxStartStat;
            this.layoutControlItemVonStat.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemVonStat.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemVonStat.MinSize = new System.Drawing.Size(128, 25);
            this.layoutControlItemVonStat.Name = "layoutControlItemVonStat";
            this.layoutControlItemVonStat.Size = new System.Drawing.Size(341, 25);
            this.layoutControlItemVonStat.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemVonStat.Text = "";
            this.layoutControlItemVonStat.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItemBisStat
            // 
            this.layoutControlItemBisStat.Control = this.textBoxEndStat;
            this.layoutControlItemBisStat.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItemBisStat.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemBisStat.MinSize = new System.Drawing.Size(128, 25);
            this.layoutControlItemBisStat.Name = "layoutControlItemBisStat";
            this.layoutControlItemBisStat.Size = new System.Drawing.Size(341, 25);
            this.layoutControlItemBisStat.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBisStat.Text = "";
            this.layoutControlItemBisStat.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.buttonPickStart;
            this.layoutControlItem8.Location = new System.Drawing.Point(341, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(29, 25);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(29, 25);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(29, 25);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.listBoxGaps;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(370, 382);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.buttonPickEnd;
            this.layoutControlItem7.Location = new System.Drawing.Point(341, 25);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(29, 25);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(29, 25);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(29, 25);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // xtraTabPageMehrsparten
            // 
            this.xtraTabPageMehrsparten.Controls.Add(this.layoutControl2);
            this.xtraTabPageMehrsparten.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPageMehrsparten.Name = "xtraTabPageMehrsparten";
            this.xtraTabPageMehrsparten.Size = new System.Drawing.Size(388, 403);
            this.xtraTabPageMehrsparten.Text = "";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.cBBside);
            this.layoutControl2.Controls.Add(this.listBoxLinks);
            this.layoutControl2.Controls.Add(this.bPickSecondary);
            this.layoutControl2.Controls.Add(this.tBsecPipe);
            this.layoutControl2.Controls.Add(this.listBoxRanges);
            this.layoutControl2.Controls.Add(this.tBDistVert);
            this.layoutControl2.Controls.Add(this.tBdistHor);
            this.layoutControl2.Controls.Add(this.tBstart);
            this.layoutControl2.Controls.Add(this.tBEnd);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(388, 403);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // cBBside
            // 
            this.cBBside.Location = new System.Drawing.Point(182, 283);
            this.cBBside.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cBBside.MenuManager = this.ribbonControl1;
            this.cBBside.Name = "cBBside";
            this.cBBside.Properties.AutoHeight = false;
            this.cBBside.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cBBside.Size = new System.Drawing.Size(184, 21);
            this.cBBside.StyleController = this.layoutControl2;
            this.cBBside.TabIndex = 12;
            // 
            // listBoxLinks
            // 
            this.listBoxLinks.Location = new System.Drawing.Point(11, 368);
            this.listBoxLinks.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxLinks.Name = "listBoxLinks";
            this.listBoxLinks.Size = new System.Drawing.Size(366, 25);
            this.listBoxLinks.StyleController = this.layoutControl2;
            this.listBoxLinks.TabIndex = 11;
            this.listBoxLinks.SelectedIndexChanged += new System.EventHandler(this.listBoxLinks_SelectedIndexChanged);
            // 
            // bPickSecondary
            // 
            this.bPickSecondary.Location = new System.Drawing.Point(341, 208);
            this.bPickSecondary.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bPickSecondary.Name = "bPickSecondary";
            this.bPickSecondary.Size = new System.Drawing.Size(25, 21);
            this.bPickSecondary.StyleController = this.layoutControl2;
            this.bPickSecondary.TabIndex = 10;
            this.bPickSecondary.Click += new System.EventHandler(this.bPickSecondary_Click);
            // 
            // tBsecPipe
            // 
            this.tBsecPipe.Location = new System.Drawing.Point(182, 208);
            this.tBsecPipe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tBsecPipe.Name = "tBsecPipe";
            this.tBsecPipe.Properties.AutoHeight = false;
            this.tBsecPipe.Size = new System.Drawing.Size(155, 21);
            this.tBsecPipe.StyleController = this.layoutControl2;
            this.tBsecPipe.TabIndex = 5;
            // 
            // listBoxRanges
            // 
            this.listBoxRanges.Location = new System.Drawing.Point(11, 10);
            this.listBoxRanges.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxRanges.Name = "listBoxRanges";
            this.listBoxRanges.Size = new System.Drawing.Size(366, 163);
            this.listBoxRanges.StyleController = this.layoutControl2;
            this.listBoxRanges.TabIndex = 4;
            this.listBoxRanges.SelectedIndexChanged += new System.EventHandler(this.listBoxRanges_SelectedIndexChanged);
            // 
            // tBDistVert
            // 
            this.tBDistVert.Enabled = false;
            this.tBDistVert.Location = new System.Drawing.Point(182, 258);
            this.tBDistVert.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tBDistVert.Name = "tBDistVert";
            this.tBDistVert.Properties.AutoHeight = false;
            this.tBDistVert.Size = new System.Drawing.Size(184, 21);
            this.tBDistVert.StyleController = this.layoutControl2;
            this.tBDistVert.TabIndex = 6;
            // 
            // tBdistHor
            // 
            this.tBdistHor.Location = new System.Drawing.Point(182, 233);
            this.tBdistHor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tBdistHor.Name = "tBdistHor";
            this.tBdistHor.Properties.AutoHeight = false;
            this.tBdistHor.Size = new System.Drawing.Size(184, 21);
            this.tBdistHor.StyleController = this.layoutControl2;
            this.tBdistHor.TabIndex = 7;
            // 
            // tBstart
            // 
            this.tBstart.Location = new System.Drawing.Point(182, 308);
            this.tBstart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tBstart.Name = "tBstart";
            this.tBstart.Properties.AutoHeight = false;
            this.tBstart.Size = new System.Drawing.Size(184, 21);
            this.tBstart.StyleController = this.layoutControl2;
            this.tBstart.TabIndex = 8;
            // 
            // tBEnd
            // 
            this.tBEnd.Location = new System.Drawing.Point(182, 333);
            this.tBEnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tBEnd.Name = "tBEnd";
            this.tBEnd.Properties.AutoHeight = false;
            this.tBEnd.Size = new System.Drawing.Size(184, 21);
            this.tBEnd.StyleController = this.layoutControl2;
            this.tBEnd.TabIndex = 9;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemList,
            this.layoutControlItem3,
            this.layoutControlGroup3});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(388, 403);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemList
            // 
            this.layoutControlItemList.Control = this.listBoxRanges;
            this.layoutControlItemList.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemList.Name = "layoutControlItemList";
            this.layoutControlItemList.Size = new System.Drawing.Size(370, 167);
            this.layoutControlItemList.Text = "";
            this.layoutControlItemList.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemList.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.listBoxLinks;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 358);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(370, 29);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLeitung,
            this.layoutControlItemAbstandHor,
            this.layoutControlItemHauptleitungVert,
            this.layoutControlItemSeite,
            this.layoutControlItemStartStation,
            this.layoutControlItemEndStation,
            this.layoutControlItem2});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 167);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(370, 191);
            this.layoutControlGroup3.Text = "";
            // 
            // layoutControlItemLeitung
            // 
            this.layoutControlItemLeitung.Control = this.tBsecPipe;
            this.layoutControlItemLeitung.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemLeitung.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemLeitung.MinSize = new System.Drawing.Size(218, 25);
            this.layoutControlItemLeitung.Name = "layoutControlItemLeitung";
            this.layoutControlItemLeitung.Size = new System.Drawing.Size(319, 25);
            this.layoutControlItemLeitung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLeitung.Text = "";
            this.layoutControlItemLeitung.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItemAbstandHor
            // 
            this.layoutControlItemAbstandHor.Control = this.tBdistHor;
            this.layoutControlItemAbstandHor.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItemAbstandHor.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemAbstandHor.MinSize = new System.Drawing.Size(218, 25);
            this.layoutControlItemAbstandHor.Name = "layoutControlItemAbstandHor";
            this.layoutControlItemAbstandHor.Size = new System.Drawing.Size(348, 25);
            this.layoutControlItemAbstandHor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAbstandHor.Text = "";
            this.layoutControlItemAbstandHor.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItemHauptleitungVert
            // 
            this.layoutControlItemHauptleitungVert.Control = this.tBDistVert;
            this.layoutControlItemHauptleitungVert.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemHauptleitungVert.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemHauptleitungVert.MinSize = new System.Drawing.Size(218, 25);
            this.layoutControlItemHauptleitungVert.Name = "layoutControlItemHauptleitungVert";
            this.layoutControlItemHauptleitungVert.Size = new System.Drawing.Size(348, 25);
            this.layoutControlItemHauptleitungVert.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemHauptleitungVert.Text = "";
            this.layoutControlItemHauptleitungVert.TextSize = new System.Drawing.Size(150, 13);
            this.layoutControlItemHauptleitungVert.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemSeite
            // 
            this.layoutControlItemSeite.Control = this.cBBside;
            this.layoutControlItemSeite.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItemSeite.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemSeite.MinSize = new System.Drawing.Size(218, 25);
            this.layoutControlItemSeite.Name = "layoutControlItemSeite";
            this.layoutControlItemSeite.Size = new System.Drawing.Size(348, 25);
            this.layoutControlItemSeite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSeite.Text = "";
            this.layoutControlItemSeite.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItemStartStation
            // 
            this.layoutControlItemStartStation.Control = this.tBstart;
            this.layoutControlItemStartStation.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItemStartStation.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemStartStation.MinSize = new System.Drawing.Size(218, 25);
            this.layoutControlItemStartStation.Name = "layoutControlItemStartStation";
            this.layoutControlItemStartStation.Size = new System.Drawing.Size(348, 25);
            this.layoutControlItemStartStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemStartStation.Text = "";
            this.layoutControlItemStartStation.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItemEndStation
            // 
            this.layoutControlItemEndStation.Control = this.tBEnd;
            this.layoutControlItemEndStation.Location = new System.Drawing.Point(0, 125);
            this.layoutControlItemEndStation.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemEndStation.MinSize = new System.Drawing.Size(218, 25);
            this.layoutControlItemEndStation.Name = "layoutControlItemEndStation";
            this.layoutControlItemEndStation.Size = new System.Drawing.Size(348, 25);
            this.layoutControlItemEndStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemEndStation.Text = "";
            this.layoutControlItemEndStation.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.bPickSecondary;
            this.layoutControlItem2.Location = new System.Drawing.Point(319, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(29, 25);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(29, 25);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(29, 25);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 158);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.layoutControl1);
            this.splitContainerControl1.Panel1.Text = "";
            this.splitContainerControl1.Panel2.Controls.Add(this.layoutControl3);
            this.splitContainerControl1.Panel2.Text = "";
            this.splitContainerControl1.Size = new System.Drawing.Size(1177, 493);
            this.splitContainerControl1.SplitterPosition = 412;
            this.splitContainerControl1.TabIndex = 5;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(412, 493);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(412, 493);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraTabControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(394, 477);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.xctrlGraphicView2);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(755, 493);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // xctrlGraphicView2
            // 
            this.xctrlGraphicView2.Location = new System.Drawing.Point(11, 10);
            this.xctrlGraphicView2.Name = "xctrlGraphicView2";
            this.xctrlGraphicView2.Size = new System.Drawing.Size(733, 473);
            this.xctrlGraphicView2.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(755, 493);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xctrlGraphicView2;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(737, 477);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // frmMehrsparten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1177, 651);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.ribbonControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMehrsparten";
            this.Ribbon = this.ribbonControl1;
            this.Text = "";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmMehrsparten_Load);
            this.Shown += new System.EventHandler(this.frmMehrsparten_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageGeschlossen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxGaps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEndStat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStartStat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVonStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBisStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.xtraTabPageMehrsparten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cBBside.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBsecPipe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxRanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBDistVert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBdistHor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBstart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLeitung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbstandHor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHauptleitungVert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSeite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls created in InitializeComponent and read and written by the handlers above.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMehrsparten;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.TextEdit tBsecPipe;
        private DevExpress.XtraEditors.ListBoxControl listBoxRanges;
        /// <summary>
        /// Disabled, and its layout item is never visible.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tBDistVert;
        private DevExpress.XtraEditors.TextEdit tBdistHor;
        private DevExpress.XtraEditors.TextEdit tBstart;
        private DevExpress.XtraEditors.TextEdit tBEnd;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLeitung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHauptleitungVert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAbstandHor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndStation;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGeschlossen;
        private DevExpress.XtraEditors.SimpleButton bPickSecondary;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ListBoxControl listBoxLinks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMSGAnlegen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMSPLoeschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLeitungAnlegen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLeitungBearbeiten;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLeitungLoeschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBauweiseAnlegen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNeuzeichnen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemZoom;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGeschlosseneBauweiseLoeschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1MSPEditieren;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private lorlaZa.xctrlGraphicView2D xctrlGraphicView2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ComboBoxEdit cBBside;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSeite;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.ListBoxControl listBoxGaps;
        private DevExpress.XtraEditors.SimpleButton buttonPickStart;
        private DevExpress.XtraEditors.SimpleButton buttonPickEnd;
        private DevExpress.XtraEditors.TextEdit textBoxEndStat;
        private DevExpress.XtraEditors.TextEdit textBoxStartStat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVonStat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBisStat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        #endregion
    }
}
