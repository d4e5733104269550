/*
 * Drives a side panel of accordion sections where the user picks an object kind (area, line or
 * symbol), a construction type (free, point sequence, layer, or symbol list) and a height mode,
 * then runs interactive creation through gmModuleUI. One shared instance is reached through
 * _Instance. The click handlers show and hide accordion elements and place reusable child controls
 * into their content containers. CreateObjectsInteractive reads which kind button is checked and
 * runs the drawing. While a run is in progress the static drawObjectActive flag is set, and later
 * kind-button clicks use CancelCurrentDrawing to decide whether to restart, cancel or just switch
 * the kind of that drawing.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using lorlaZa;
using calvaTec;
using calvaTec.DataStructures;
using garvotor_Imagemanagement;
using sytaTec;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static ixderen.LineDataFunctions.baseModuleLineEdit;
using static calvaTec.gmModuleUI;

namespace lorsaTra.easyGM
{
    public partial class xctrlEasyGMObjektErstellenNeu : DevExpress.XtraEditors.XtraUserControl, lorsaTra.Basis.garvotor_interface_LineCreationControl
    {
        /// <summary>
        /// Backing field of the _Instance property. The constructor also stores itself here, so the
        /// most recently constructed panel is the one returned.
        /// </summary>
        private static xctrlEasyGMObjektErstellenNeu _instance;

        /// <summary>
        /// Static and public. It is set true at the start of CreateObjectsInteractive and back to
        /// false once the creation call returns or is cancelled. CancelCurrentDrawing and the
        /// kind-button handlers read it to tell whether a drawing is in progress.
        /// </summary>
        public static bool drawObjectActive = false;

        /// <summary>
        /// Point-sequence line control, shown inside the Punktfolge element when the Punktfolge
        /// button is clicked. Its data is loaded in the constructor and again by LoadData.
        /// </summary>
        private xctrlEasyGMLinienzugErstellen xctrlEasyGMLinienzugErstellen1 = new xctrlEasyGMLinienzugErstellen() { Dock = System.Windows.Forms.DockStyle.Fill };

        /// <summary>
        /// Height-mode control placed into the height container on Load. The IF_ members read the
        /// line height and the current Z mode from it.
        /// </summary>
        public lorsaTra.Basis.Linienspeicher.xctrlHeightMode xctrlHeightMode1 = new lorsaTra.Basis.Linienspeicher.xctrlHeightMode() { Dock = System.Windows.Forms.DockStyle.Fill };

        /// <summary>
        /// Symbol selection control, placed into the Punktsymbol element by loadFreiesSymbol and by
        /// the Punktcode handler. Its initial symbol is chosen on Load.
        /// </summary>
        private xctrlKonstruktionSymboleSelektion userControlSymbol = new xctrlKonstruktionSymboleSelektion() { Dock = System.Windows.Forms.DockStyle.Fill };

        /// <summary>
        /// Construction-type control shown in the Frei element. showCheckButtonsArc toggles its arc
        /// buttons, and VisibleChanged registers it as the current construction-type control.
        /// </summary>
        private lorsaTra.Basis.xctrlKonstruktionLinienzugAnlegenModus userControlKonstruktionstyp = new lorsaTra.Basis.xctrlKonstruktionLinienzugAnlegenModus() { Dock = System.Windows.Forms.DockStyle.Fill };


        /// <summary>
        /// Position selection buttons, created in easyGM mode and loaded into the Position element
        /// on Load.
        /// </summary>
        private lorsaTra.easyGM.garvotor_positionsWahl.xctrlLVCreation xctrlLVCreationButtons = new lorsaTra.easyGM.garvotor_positionsWahl.xctrlLVCreation(lorsaTra.easyGM.garvotor_positionsWahl.xctrlLVCreation.Mode.easyGM);

        /// <summary>
        /// Filled by SetButtonsToList with the five construction buttons, which
        /// resetCheckButtonsKonstruktionstyp unchecks together.
        /// </summary>
        public List<CheckButton> checkButtonsKonstruktionstyp = new List<CheckButton>();

        /// <summary>
        /// Buttons in this list are unchecked as a group by resetCheckButtonsObjekterzeugung, which
        /// the HGP handler and closeAllElements call.
        /// </summary>
        public List<CheckButton> checkButtonsObjekterzeugung = new List<CheckButton>();

        /// <summary>
        /// Kind handed to PerformObjectCreation. It is written by SetObjectKind from the checked
        /// buttons, by SetObjectkind from a clicked button, and directly by the Fläche handler.
        /// </summary>
        private calvaTec.gmModuleUI.Objectkind objectkind;

        /// <summary>
        /// Private so that instances come from _Instance. InitializeComponent must run first:
        /// setIcons reads the Linie button's size, and every later step uses elements created by
        /// the designer.
        /// </summary>
        private xctrlEasyGMObjektErstellenNeu()
        {
            InitializeComponent();
            setIcons();
            _instance = this;
            SetButtonsToList();
            xctrlEasyGMLinienzugErstellen1.LoadData();
            // Applies the default layout: creation section open, construction-type section hidden,
            // height section hidden, arc buttons visible.
            showControlElements();
            xctrlHeightMode1.Dock = DockStyle.Fill;

            // Each new panel starts with the height mode IsFix, before the height section is
            // expanded.
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.setHeightStatus(
                ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.IsFix);
            aceHeight.Expanded = true;

            // Each check button is given its own skin instead of following the application's
            // default look and feel.
            checkButtonFläche.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonFläche.LookAndFeel.SkinName = "Video Circles";

            checkButtonLinie.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonLinie.LookAndFeel.SkinName = "Video Circles";

            checkButtonSymbol.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonSymbol.LookAndFeel.SkinName = "Video Circles";

            checkButtonFrei.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonFrei.LookAndFeel.SkinName = "Video Circles";

            checkButtonPunktcode.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonPunktcode.LookAndFeel.SkinName = "Video Circles";

            checkButtonHGP.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonHGP.LookAndFeel.SkinName = "Video Circles";

            checkButtonFreiesSymbol.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonFreiesSymbol.LookAndFeel.SkinName = "Video Circles";

            checkButtonPunktcode.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonPunktcode.LookAndFeel.SkinName = "Video Circles";
        }



        /// <summary>
        /// Groups the three construction buttons with the two symbol buttons, although the symbol
        /// buttons sit in a different content container. All five are therefore reset together.
        /// </summary>
        private void SetButtonsToList()
        {
            checkButtonsKonstruktionstyp =
            new List<DevExpress.XtraEditors.CheckButton>()
            {
                checkButtonFrei,
                checkButtonPunktfolge,
                checkButtonHGP,
                checkButtonFreiesSymbol,
                checkButtonPunktcode,
            };
        }

        /// <summary>
        /// Public entry point that only reloads the line control's data through LoadData.
        /// </summary>
        public void SetData()
        {
            LoadData();
        }

        /**
        * Lädt alle Methoden, die zur Initialisierung des Accordion gehören
        */
        public void LoadData()
        {
            xctrlEasyGMLinienzugErstellen1.LoadData();
        }


        /// <summary>
        /// The constructor calls this with all defaults. The first flag controls visibility,
        /// expansion and header of the creation section together. The height section is always
        /// hidden here, whatever arguments are passed.
        /// </summary>
        public void showControlElements(bool ObjekterzeugungAktiv = true, bool KonstruktionstypAktiv = false, bool aufmaßVisible = true, bool arcsVisible = true)
        {
            acObjekterzeugung.Expanded = ObjekterzeugungAktiv;
            acObjekterzeugungControl.Visible = ObjekterzeugungAktiv;
            acObjekterzeugung.HeaderVisible = ObjekterzeugungAktiv;
            showAcHeightMode(false);
            showAcKonstruktionstyp(KonstruktionstypAktiv);
            showCheckButtonsArc(arcsVisible);
        }

        /// <summary>
        /// The two-point and three-point arc buttons of the construction-type control share one
        /// flag.
        /// </summary>
        private void showCheckButtonsArc(bool show)
        {
            userControlKonstruktionstyp.checkButtonArc2.Visible = show;
            userControlKonstruktionstyp.checkButtonArc3.Visible = show;
        }

        /// <summary>
        /// Disabling also hides and collapses the Punktfolge element, so an open sequence panel
        /// closes. Enabling only re-enables the button and leaves the element as it is.
        /// </summary>
        public void enableFromPointSequence(bool enabled)
        {
            checkButtonPunktfolge.Enabled = enabled;
            if (enabled == false)
            {
                acPunktfolge.Visible = false;
                acPunktfolge.Expanded = false;
            }
        }

        /// <summary>
        /// Returned through IF_GetAccordionControlElementHeightMode so that callers can show or
        /// expand the height section.
        /// </summary>
        public AccordionControlElement GetAccordionControlElementHeightMode()
        {
            return aceHeight;
        }

        /**
        * Für die einzelnen grafischen Elemente werden grafische Symbole gesetzt
        */
        private void setIcons()
        {
            // Construction icons are sized from the Linie button's client area minus 5 pixels; for
            // example, a 36×32 client area yields 31×27. The kind buttons use a fixed 24×24
            // instead.
            int w = checkButtonLinie.ClientSize.Width - 5;
            int h = checkButtonLinie.ClientSize.Height - 5;
            int iW16 = 16;
            int iH16 = 16;
            // The "24" sizes are set to 16, so the position images load at 16×16 like the section
            // header images.
            int w24 = iW16;
            int h24 = iH16;


            acObjekterzeugung.ImageOptions.Image = Management._Instance.GetImage("Ergänzung A 8.svg", true, iW16, iW16);
            acPosition.ImageOptions.Image = Management._Instance.GetImage("benutzeroberfläche-aufmaßgeometrie-position-02.svg", true, w24, h24);
            acPositionControl.ImageOptions.Image = Management._Instance.GetImage("benutzeroberfläche-aufmaßgeometrie-position-02.svg", true, w24, h24);
            acKonstruktionstyp.ImageOptions.Image = Management._Instance.GetImage("asphalt/XYZ.svg", true, iW16, iH16);
            // The Konstruktion header reuses the Konstruktionstyp image instead of loading its
            // own.
            acKonstruktion.Image = acKonstruktionstyp.Image;


            checkButtonFläche.ImageOptions.Image = Management._Instance.GetImage("geometrie/Polygon.svg", true, 24, 24);
            checkButtonLinie.ImageOptions.Image = Management._Instance.GetImage("geometrie-windschiefe-flaechen-03-neu.svg", true, 24, 24);
            checkButtonSymbol.ImageOptions.Image = Management._Instance.GetImage("aufmaßgeometrie-symbol.svg", true, 24, 24);


            checkButtonFrei.ImageOptions.Image = Management._Instance.GetImage("benutzeroberfläche-aufmaßgeometrie-konstruktion-individuell.svg", true, w, h);
            checkButtonPunktfolge.ImageOptions.Image = Management._Instance.GetImage("aufmaßgeometrie-konstruktion-punktfolge.svg", true, w, h);
            checkButtonHGP.ImageOptions.Image = Management._Instance.GetImage("Elevation covered.svg", true, w, h);
            // The free-symbol button shares the Frei button's image.
            checkButtonFreiesSymbol.Image = checkButtonFrei.Image;
        }

        /**
         * Methode, die den Symbolmanager aufruft, um ein neues Bauteil zu zeichnen
         */
        public IReadOnlyList<calvaTec.DataStructures.gmObjectBase> CreateObjectsInteractive()
        {

            drawObjectActive = true; // Variable für den Status des Zeichenprozesses wird gesetzt
            // Reads the checked kind button before the call. If no kind button is checked, the
            // previous objectkind is used.
            SetObjectKind();
            // Stays null when the user cancels, so callers must handle null as well as a list.
            IReadOnlyList<calvaTec.DataStructures.gmObjectBase> CreatedObject = null;
            try
            {
                // ToList().AsReadOnly() materialises the result once, so the caller gets a fixed
                // snapshot rather than a lazily evaluated sequence.
                CreatedObject = calvaTec.gmModuleUI._Instance.PerformObjectCreation(objectkind).ToList().AsReadOnly(); // Methode zum Zeichenprozess im Symbolmanager wird aufgerufen
            }
            catch (InputFunctionCancelledException)
            {
                // Cancellation is not rethrown: the views are refreshed and null is returned.
                gmModuleInterface._Instance.RefreshAll();
            }
            drawObjectActive = false; // der Zeichenprozess ist ggf. erfolgreich abgeschlossen
            // Hides the marker next to the selected kind button once creation is over.
            pictureBoxObject.Visible = false;


            return CreatedObject;
        }

        /// <summary>
        /// Recomputes from the checked buttons on every call, so the result reflects the current UI
        /// even if no creation has run yet.
        /// </summary>
        public calvaTec.gmModuleUI.Objectkind GetCurrentCreationKind()
        {
            SetObjectKind();
            return objectkind;
        }

        /// <summary>
        /// Priority is Linie, then Symbol, then Fläche; with none checked, objectkind keeps its
        /// last value. These buttons share GroupIndex 1, so a CheckButton group normally has only
        /// one checked.
        /// </summary>
        private void SetObjectKind()
        {
            if (checkButtonLinie.Checked == true)
                objectkind = calvaTec.gmModuleUI.Objectkind.Line; //objectkind = 1 -> line
            else if (checkButtonSymbol.Checked == true)
                objectkind = calvaTec.gmModuleUI.Objectkind.Symbol; //objectkind = 2 -> symbol
            else if (checkButtonFläche.Checked == true)
                objectkind = calvaTec.gmModuleUI.Objectkind.Area; //objectkind = 0 -> area
        }

        /// <summary>
        /// Only Linie and Fläche change the kind; any other button leaves objectkind unchanged.
        /// CancelCurrentDrawing handles the Symbol button before it reaches this method.
        /// </summary>
        private void SetObjectkind(CheckButton button)
        {
            if (button == checkButtonLinie)
                objectkind = calvaTec.gmModuleUI.Objectkind.Line;
            else if (button == checkButtonFläche)
                objectkind = calvaTec.gmModuleUI.Objectkind.Area;
        }

        /**
         * Methode zur Stornierung der aktiven Zeichenprozesse
         */
        public bool CancelCurrentDrawing(CheckButton button)
        {
            // Decides what a kind-button click means while a drawing runs. It returns true only
            // when the current input was cancelled or restarted, telling the caller to rebuild the
            // panel. False means nothing was drawing, or the drawing continues, possibly with a
            // switched kind. Example: with three vertices placed, clicking Fläche and answering No
            // sets objectkind to Area and moves the marker; since drawObjectActive is still true,
            // the caller does not rebuild.
            var currenLine = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.GetCurrentLine();

            // wenn aktuell gezeichnet wird, muss die Eingabe gestoppt bzw. der aktuelle Punktefang gelöscht werden
            if (drawObjectActive && currenLine != null)
            {
                // More than one vertex means placed points would be lost, so the user is asked
                // first. The exception is Symbol, which cancels the line input outright.
                if (currenLine.VertexList.Count > 1)
                {
                    if (button == checkButtonSymbol)
                    {
                        ixderen.LineDataFunctions.baseModuleLineEdit.CancelNewLocalLineCreation();
                        return true;
                    }
                    else if (gmModuleUI._Instance.setPositionFlagStarted == true)
                    {
                        // A pending position-flag step blocks the switch: the user is told, the
                        // flag is cleared and the drawing continues.
                        DialogResult result = MessageBox.Show("Lageflag muss noch gesetzt werden!");
                        gmModuleUI._Instance.setPositionFlagStarted = false;
                        return false;
                    }
                    else if (DevExpress.XtraEditors.XtraMessageBox.Show("das Erstellen des aktuellen Objektes aktuell ist noch nicht abgeschlossen!" + Environment.NewLine + "Soll die Eingabe neu gestartet werden?", "Abfrage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // und der Punktefang wieder aufgesetzt werden
                        ixderen.LineDataFunctions.baseModuleLineEdit.RestartNewLocalLineCreation();
                        return true;
                    }
                    else
                    {
                        // The user declined the restart, so the current drawing goes on with the
                        // clicked button's kind.
                        SetObjectkind(button);
                        Common.AccordionControlHelper.MovePictureBox(button, pictureBoxObject);
                        return false;
                    }
                }

            }
            // Reached only with zero or one vertex, because every branch of the block above
            // returns.
            if (drawObjectActive && currenLine != null) // wenn nur ein Punkt gezeichnet wurde, soll auf jeden Fall der Zeichenprozess neu gestartet werden, auch ohne Abfrage
            {
                if (currenLine.VertexList.Count <= 1)
                {
                    if (button == checkButtonSymbol)
                    {
                        ixderen.LineDataFunctions.baseModuleLineEdit.CancelNewLocalLineCreation();
                        return true;
                    }
                    else
                    {
                        // Nothing substantial has been drawn yet, so the kind is switched without
                        // asking.
                        SetObjectkind(button);
                        Common.AccordionControlHelper.MovePictureBox(button, pictureBoxObject);
                        return false;
                    }

                }

            }
            // No active drawing or no current line. The caller then decides on its own through
            // drawObjectActive.
            return false;
        }

        /**
        * Methode, die akt. Element "Konstruktionstyp" einblendet
        */
        private void showAcKonstruktionstyp(bool show, bool symbol = false)
        {
            // The BeginUpdate/EndUpdate pair batches the visibility changes into one relayout. The
            // symbol path nests further pairs through loadFreiesSymbol.
            accordionControlObjekterstellung.BeginUpdate();

            acKonstruktionstyp.Visible = show;
            acKonstruktionstyp.Expanded = show;
            // With show false, only the group is hidden and collapsed; both children keep their
            // current state.
            if (symbol == false && show == true)
            {
                acKonstruktionstypControl.Visible = true;
                acKonstruktionstypControl.Expanded = show;
                acKonstruktionstypSymbol.Expanded = false;
                acKonstruktionstypSymbol.Visible = false;
            }
            else if (symbol == true && show == true)
            {
                acKonstruktionstypControl.Expanded = false;
                acKonstruktionstypControl.Visible = false;
                // loadFreiesSymbol itself calls showAcKonstruktionstyp(false). On this path the
                // group therefore ends hidden, and the symbol list appears under Konstruktion
                // instead.
                if (symbol)
                    loadFreiesSymbol();

            }

            accordionControlObjekterstellung.EndUpdate();
        }



        /**
        * Methode, die akt. Element "Konstruktion" einblendet
        */
        private void showAcKonstruktion(bool show)
        {
            accordionControlObjekterstellung.BeginUpdate();


            // Every call hides all four Konstruktion children and turns the height section on,
            // even when show is false. Callers that want height hidden must call
            // showAcHeightMode(false) afterwards, as the Punktfolge handler does.
            resetAccordionElementsKonstruktion();

            acKonstruktion.Visible = show;
            acKonstruktion.Expanded = show;

            accordionControlObjekterstellung.EndUpdate();
        }

        /**
        * Methode, die alle akt. Elemente "Konstruktion" ausblendet
        */
        private void resetAccordionElementsKonstruktion()
        {
            acPunktsymbol.Visible = false;
            acPunktfolge.Visible = false;
            acFreieKonstruktion.Visible = false;
            acAufmaß.Visible = false;
            showAcHeightMode(true);
        }

        /// <summary>
        /// Only the point-sequence control is adjusted, by turning off its area mode and close
        /// button. Any other control passes through unchanged.
        /// </summary>
        private void prepareLinienzugControl(XtraUserControl control)
        {
            if (control == xctrlEasyGMLinienzugErstellen1)
            {
                xctrlEasyGMLinienzugErstellen1.disableAreaMode();
                xctrlEasyGMLinienzugErstellen1.disableButtonClose();
            }
        }

        /**
        * Methode, die den BildContent und den Text für das akt. Element "Position" ändert
        */
        public void changeAccordionControlElementPosition(string positionImageName, string positionLabel)
        {
            // Delegates the change of header image and label to the shared accordion helper.
            Common.AccordionControlHelper.SetAccordionHeaderImageAndText(acPosition, positionImageName, positionLabel);
        }

        private void resetCheckButtonsKonstruktionstyp(bool line)
        {
            // Each button is unchecked through the shared helper, not by setting Checked directly.
            foreach (CheckButton resetButton in checkButtonsKonstruktionstyp)
            {
                Common.AccordionControlHelper.ResetCheck(resetButton);
            }
        }



        private void resetCheckButtonsObjekterzeugung()
        {
            foreach (CheckButton resetButton in checkButtonsObjekterzeugung)
            {
                Common.AccordionControlHelper.ResetCheck(resetButton);
            }
        }

        /// <summary>
        /// Only the Frei button is toggled. The HGP handler disables it, and the Linie and Fläche
        /// handlers enable it again.
        /// </summary>
        private void enableCheckButtonsKonstruktionstyp(bool mode, CheckButton sender)
        {
            checkButtonFrei.Enabled = mode;
        }

        #region controlEvent

        /**
        * Ereignis beim Click-Event des Buttons "Linie"
        */
        private void checkButtonLinie_Click(object sender, EventArgs e)
        {
            // The panel is rebuilt when the drawing was cancelled or restarted, or when nothing is
            // drawing. If the drawing continues with a switched kind, the panel stays as it is.
            // When both conditions hold, the rebuild runs twice.
            accordionControlObjekterstellung.BeginUpdate();

            if (CancelCurrentDrawing((CheckButton)sender))
            {
                showNecessaryItems();
            }
            if (drawObjectActive == false)
            {
                showNecessaryItems();
            }
            accordionControlObjekterstellung.EndUpdate();


            // Shows the height section and the Frei/Punktfolge/HGP panel, hides Konstruktion,
            // unchecks the construction buttons and re-enables Frei after a possible HGP run.
            // Unlike the Fläche handler, it does not set objectkind; that is read from the checked
            // button when creation starts.
            void showNecessaryItems()
            {
                Common.AccordionControlHelper.MovePictureBox((CheckButton)sender, pictureBoxObject);
                acPunktsymbol.Visible = false;
                showAcHeightMode(true);
                showAcKonstruktionstyp(true, false);
                showAcKonstruktion(false);
                resetCheckButtonsKonstruktionstyp(true);
                enableCheckButtonsKonstruktionstyp(true, (CheckButton)sender);
                userControlKonstruktionstyp.resetCheckButtons(userControlKonstruktionstyp.checkButtons);
            }
        }


        /**
        * Ereignis beim Click-Event des Buttons "Fläche"
        */
        private void checkButtonFläche_Click(object sender, EventArgs e)
        {
            accordionControlObjekterstellung.BeginUpdate();

            if (CancelCurrentDrawing((CheckButton)sender))
            {
                showNecessaryItems();
            }
            if (drawObjectActive == false)
            {
                showNecessaryItems();
            }
            accordionControlObjekterstellung.EndUpdate();

            void showNecessaryItems()
            {
                Common.AccordionControlHelper.MovePictureBox((CheckButton)sender, pictureBoxObject);
                acPunktsymbol.Visible = false;
                showAcHeightMode(true);
                showAcKonstruktionstyp(true, false);
                showAcKonstruktion(false);
                resetCheckButtonsKonstruktionstyp(false);// grundsätzlich jedes mal false beim letzten eingabe reset
                enableCheckButtonsKonstruktionstyp(true, (CheckButton)sender);
                userControlKonstruktionstyp.resetCheckButtons(userControlKonstruktionstyp.checkButtons);
                // Set directly here as well, so objectkind is Area even before SetObjectKind runs
                // again.
                objectkind = gmModuleUI.Objectkind.Area;
            }
        }

        /**
        * Ereignis beim Click-Event des Buttons "Symbol"
        */
        private void checkButtonSymbol_Click(object sender, EventArgs e)
        {
            // On the symbol path, showAcKonstruktionstyp(true, true) ends in loadFreiesSymbol,
            // which hides the type section and opens the symbol list under Konstruktion.
            void showNecessaryItems()
            {
                Common.AccordionControlHelper.MovePictureBox((CheckButton)sender, pictureBoxObject);
                resetCheckButtonsKonstruktionstyp(true);
                showAcKonstruktionstyp(true, true);
                showAcKonstruktion(false);
            }
            if (CancelCurrentDrawing((CheckButton)sender))
            {
                showNecessaryItems();
            }
            if (drawObjectActive == false)
            {
                showNecessaryItems();
            }
            // Runs on every click, including while a drawing continues, so the symbol list is
            // always loaded. After a rebuild it is loaded a second time.
            loadFreiesSymbol();
        }

        /**
        * Methode, die Höhenmodus einblendet
        */
        private void showAcHeightMode(bool show)
        {
            // Only toggles visibility; expansion is set separately, for example expanded in the
            // constructor and collapsed by the Punktfolge handler.
            aceHeight.Visible = show;
        }

        /**
        * Ereignis beim Click-Event des Buttons "Frei"
        */
        private void checkButtonFrei_Click(object sender, EventArgs e)
        {
            // Order matters: showAcKonstruktion(true) first hides every Konstruktion child, then
            // the construction-type control is placed into the Frei element and expanded.
            showAcKonstruktionstyp(false);
            showAcKonstruktion(true);
            showAcHeightMode(true);
            accordionControlObjekterstellung.BeginUpdate();
            Common.AccordionControlHelper.ChangeActiveContentContainerControl(acFreieKonstruktion, userControlKonstruktionstyp);
            Common.AccordionControlHelper.ExpandControlElement(acFreieKonstruktion);

            accordionControlObjekterstellung.EndUpdate();
            // Prepared after EndUpdate, once the control sits in its container.
            userControlKonstruktionstyp.prepareControl(Basis.xctrlKonstruktionLinienzugAnlegenModus.mode.easyGM);
        }

        /**
        * Ereignis beim Click-Event des Buttons "Punktfolge"
        */
        private void checkButtonPunktfolge_Click(object sender, EventArgs e)
        {
            accordionControlObjekterstellung.BeginUpdate();
            showAcKonstruktionstyp(false);
            showAcKonstruktion(true);
            // Must come after showAcKonstruktion(true), which turns height on. Point sequences use
            // no height section here, so it is hidden and collapsed.
            showAcHeightMode(false);
            aceHeight.Expanded = false;
            // Line data is refreshed from the point group before the control is placed into the
            // Punktfolge element.
            xctrlEasyGMLinienzugErstellen1.loadDataFromPointgroup();
            Common.AccordionControlHelper.LoadContentContainer(acPunktfolge, xctrlEasyGMLinienzugErstellen1, 0);
            prepareLinienzugControl(xctrlEasyGMLinienzugErstellen1);
            accordionControlObjekterstellung.EndUpdate();
        }

        /**
        * Ereignis beim Click-Event des Buttons "HGP"
        */
        private void checkButtonHGP_Click(object sender, EventArgs e)
        {
            accordionControlObjekterstellung.BeginUpdate();
            // Unlike the other construction buttons, layer creation runs immediately on click.
            // Frei stays disabled until a kind button re-enables it.
            enableCheckButtonsKonstruktionstyp(false, (CheckButton)sender);
            // The current position data is fetched before the draw mode switches to layer, then
            // passed to the layer creation.
            List<PositionStufe> currentPositions = gmModuleUI._Instance.CallGetCurrentPositionDataCreation();
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.SetUserDrawModeFromLayer();
            gmModuleUI._Instance.PerformCreateByLayerObject(currentPositions);
            resetCheckButtonsObjekterzeugung();
            showAcKonstruktionstyp(false);
            showAcHeightMode(false);
            accordionControlObjekterstellung.EndUpdate();
        }

        /// <summary>
        /// Shows Konstruktion with all its children hidden, which leaves the height section
        /// visible.
        /// </summary>
        private void checkButtonAufmaß_Click(object sender, EventArgs e)
        {
            accordionControlObjekterstellung.BeginUpdate();
            showAcKonstruktionstyp(false);
            showAcKonstruktion(true);
            accordionControlObjekterstellung.EndUpdate();
        }

        private void xctrlEasyGMObjektErstellenNeu_Load(object sender, EventArgs e)
        {
            // Child controls are placed into their accordion containers on Load rather than in the
            // constructor.
            Common.AccordionControlHelper.LoadContentContainer(acPositionControl, xctrlLVCreationButtons, -10);
            Common.AccordionControlHelper.LoadContentContainer(acFreieKonstruktion, userControlKonstruktionstyp, 0);

            acKonstruktionstyp.Expanded = false;

            userControlKonstruktionstyp.Dock = DockStyle.Fill;
            // Static event: selection changes in the symbol control are forwarded to gmModuleUI's
            // current symbol selection.
            xctrlKonstruktionSymboleSelektion.SelectionChanged += calvaTec.gmModuleUI._Instance.SetCurrentSymbolSelection;
            // When a couple object exists, a fixed symbol file is preselected; otherwise an empty
            // name is passed.
            if (calvaTec.gmModuleUI._Instance.CurrentCoupleObject != null)
            {
                userControlSymbol.SetSymbolByName("Rohrkrümmer.sym");
            }
            else
                userControlSymbol.SetSymbolByName(string.Empty);

            userControlSymbol.LoadData();

            // Keeps at least 155 pixels of height for the symbol list inside the accordion.
            userControlSymbol.MinimumSize = new System.Drawing.Size(0, 155);

            Common.AccordionControlHelper.LoadContentContainer(accordionControlElementHeightContainer, xctrlHeightMode1, 25);
            // The DGM button is enabled only when checkDGMHorizons reports true. VisibleChanged
            // repeats this check each time the panel appears.
            xctrlHeightMode1.enableDGMButton(Basis.Linienspeicher.xctrlHeightMode.checkDGMHorizons());

        }


        private void checkButtonsStartDrawing_CheckedChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Returns the panel to its idle layout, with buttons unchecked and both construction
        /// sections hidden. Because showAcKonstruktion runs, the height section ends visible.
        /// </summary>
        public void closeAllElements()
        {
            accordionControlObjekterstellung.BeginUpdate();
            resetCheckButtonsObjekterzeugung();
            resetCheckButtonsKonstruktionstyp(false);
            showAcKonstruktion(false);
            showAcKonstruktionstyp(false);
            accordionControlObjekterstellung.EndUpdate();
        }

        #endregion

        #region controlEvents Symbol

        private void checkButtonFreiesSymbol_Click(object sender, EventArgs e)
        {

            loadFreiesSymbol();
        }

        /// <summary>
        /// Hides the type section, shows Konstruktion, collapses position selection and loads the
        /// symbol list without its point-code combo box.
        /// </summary>
        private void loadFreiesSymbol()
        {
            showAcKonstruktionstyp(false);
            showAcKonstruktion(true);
            acPositionControl.Expanded = false;

            Common.AccordionControlHelper.LoadContentContainer(acPunktsymbol, userControlSymbol, 0, 0);
            userControlSymbol.showComboBoxPunktcode(false);
        }

        /**
        * Ereignis beim Click-Event des Buttons "Bauteil aus Verz." 
        */
        private void checkButtonPunktcode_Click(object sender, EventArgs e)
        {
            // Same layout as loadFreiesSymbol, but with the point-code combo box shown. If showing
            // it throws, the user is told the parts directory is unavailable, and the layout is
            // kept.
            showAcKonstruktionstyp(false);
            showAcKonstruktion(true);
            Common.AccordionControlHelper.LoadContentContainer(acPunktsymbol, userControlSymbol, 0, 0);
            try
            {
                userControlSymbol.showComboBoxPunktcode(true);
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Das Bauteile-Verzeichnis ist derzeit noch nicht verfügbar!");
            }

        }

        #endregion

        #region labelEvents

        /// <summary>
        /// Label clicks are forwarded through PerformClick, so the same handler runs as for the
        /// button itself.
        /// </summary>
        private void labelControl4_Click(object sender, EventArgs e)
        {
            checkButtonFrei.PerformClick();
        }

        private void labelControl6_Click(object sender, EventArgs e)
        {
            checkButtonPunktfolge.PerformClick();
        }

        private void labelControl7_Click(object sender, EventArgs e)
        {
            checkButtonHGP.PerformClick();
        }

        #endregion

        private void xctrlEasyGMObjektErstellenNeu_VisibleChanged(object sender, EventArgs e)
        {
            // Only the change to visible is handled; hiding the panel changes nothing.
            if (Visible)
            {
                accordionControlObjekterstellung.SuspendLayout();
                xctrlHeightMode1.enableDGMButton(Basis.Linienspeicher.xctrlHeightMode.checkDGMHorizons());
                // Shared static state is pointed at this panel, so other code that works through
                // Basis sees GM mode and this construction-type control.
                Basis.BaseModuleLineEditUI.MyPanelMode = Basis.BaseModuleLineEditUI.panelMode.GM;
                Basis.BaseModuleLineEditUI.currentConstructionTypeControl = userControlKonstruktionstyp;
                // The height dialog is reset on every show, and the Position section is expanded
                // again.
                xctrlHeightMode1.ResetZModeDialog();
                garvotor_positionsWahl.xctrlLVCreation.mode = lorsaTra.easyGM.garvotor_positionsWahl.xctrlLVCreation.Mode.easyGM;
                acPosition.Expanded = true;
                accordionControlObjekterstellung.ResumeLayout();

            }
        }

        #region IF_ObjektTemplateErstellen Members
        /// <summary>
        /// These interface members delegate to the internal methods or to the height-mode control.
        /// </summary>
        public void IF_EnableFromPointSequence(bool enabled)
        {
            enableFromPointSequence(enabled);
        }



        public DevExpress.XtraBars.Navigation.AccordionControlElement IF_GetAccordionControlElementHeightMode()
        {
            return GetAccordionControlElementHeightMode();
        }

        public double IF_GetLineHeight()
        {
            return xctrlHeightMode1.GetLineHeight();
        }

        public ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef IF_GetCurrentHeightMode()
        {
            return xctrlHeightMode1.getCurrentHeightMode();
        }

        #endregion

        #region prototyp and design things
        private void accordionContentContainer2_Click(object sender, EventArgs e)
        {
        }



        private void checkButtonFläche_SizeChanged(object sender, EventArgs e)
        {

        }

        #endregion


        #region garvotor_interface Members

        /// <summary>
        /// Lazy single instance: the first get constructs the panel. The setter can replace it;
        /// setting null, for example, makes the next get build a new panel.
        /// </summary>
        public static xctrlEasyGMObjektErstellenNeu _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlEasyGMObjektErstellenNeu();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }


        #endregion
    }
}
