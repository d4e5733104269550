/*
 * Loads shared grid and toolbar controls into the accordion items of this navigation panel, then
 * reacts to clicks by moving the clicked root group to the top and switching the ribbon. The
 * constructor builds the designer layout, records itself in a static field and fills the
 * accordion, in that order. The click handler maps group captions to SelectedElement through
 * parseElementType, keeps the result in selectedElement, and always ends by passing that value to
 * the ribbon.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Navigation;
using braleVex.weldelinModule.Functions.userControls;
using lorsaTra.easyKM;
using lorsaTra.Common;
using WeldeLin;
using fennoNor.fenreNo;

namespace lorsaTra
{
    public partial class xctrleasyKMNavigation : XtraUserControl
    {
        #region Fields
        /// <summary>
        /// Overwritten by every constructor call, so _Instance returns the most recently created
        /// control and stays null until one exists.
        /// </summary>
        private static xctrleasyKMNavigation _instance;

        /// <summary>
        /// These singletons are read once, in field initializers that run before the constructor
        /// body, so each must already exist when this control is created.
        /// </summary>
        private drainMainGrid drainGrid = drainMainGrid._Instance;
        private sectionsMainGrid sectionGrid = sectionsMainGrid._Instance;
        private connectorMainGrid connectorGrid = connectorMainGrid._Instance;
        private doublePitMainGrid doublePitGrid = doublePitMainGrid._Instance;
        private pitUnionMainGrid pitUnionMainGrid = pitUnionMainGrid._Instance;
        private pipeMainGrid pipeMainGrid = pipeMainGrid._Instance;
        private cutMainGrid cutMainGrid = cutMainGrid._Instance;

        private xctrlNavigationToolbarDrain drainToolbar = xctrlNavigationToolbarDrain._Instance;
        private xctrlNavigationToolbarConnector connectorToolbar = xctrlNavigationToolbarConnector._Instance;
        private xctrlNavigationToolbarPipe pipeToolbar = xctrlNavigationToolbarPipe._Instance;

        /// <summary>
        /// Unlike the grids and toolbars above, this control is created anew for each instance.
        /// </summary>
        private ctrl3Dobjects ctrl3Dobjects = new ctrl3Dobjects();

        /// <summary>
        /// Starts as Schacht, the enum's first value, and changes only when a clicked root group's
        /// caption parses.
        /// </summary>
        public SelectedElement selectedElement;

        #endregion

        #region Constructor

        public xctrleasyKMNavigation()
        {
            // Must run first, because fillAccordionContainer fills the accordion elements created
            // here.
            InitializeComponent();
            _instance = this;

            fillAccordionContainer();
        }

        #endregion

        #region Properties

        public static xctrleasyKMNavigation _Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion

        #region Functions

        private void fillAccordionContainer()
        {
            AccordionControlHelper.LoadContentContainer(aceSchacht, drainGrid);
            // Only the toolbar items are loaded with the extra -10 argument; the grid items use
            // the helper's default.
            AccordionControlHelper.LoadContentContainer(aceSchachtToolbar, drainToolbar, -10);

            AccordionControlHelper.LoadContentContainer(aceLängsschnitte, sectionGrid);
            AccordionControlHelper.LoadContentContainer(aceAnschlüsse, connectorGrid);
            AccordionControlHelper.LoadContentContainer(aceConnectorToolbar, connectorToolbar, -10);

            AccordionControlHelper.LoadContentContainer(aceDoppelgräben, doublePitGrid);

            // Without the beta file, the Mehrfachgraben group is hidden and its grid is never
            // loaded.
            if (BetaINI.FileExists())
                AccordionControlHelper.LoadContentContainer(aceMehrfachgräben, pitUnionMainGrid);
            else
                acgMehrfachgraben.Visible = false;

            AccordionControlHelper.LoadContentContainer(aceHaltung, pipeMainGrid);
            AccordionControlHelper.LoadContentContainer(aceHaltungToolbar, pipeToolbar, -10);

            AccordionControlHelper.LoadContentContainer(aceAufbruchflächen, cutMainGrid);

            AccordionControlHelper.LoadContentContainer(aceSichtbarkeit, ctrl3Dobjects);
        }

        private void accordionControlKMNavigation_ElementClick(object sender, ElementClickEventArgs e)
        {
            SelectedElement previousSelectedElement;
            bool loadContent = true;
            // Only root group captions parse, so item clicks always reach the reordering below;
            // clicking the header of the group already selected skips it.
            if (parseElementType(e.Element.Text, out previousSelectedElement))
            {
                if (previousSelectedElement == selectedElement)
                    loadContent = false;
            }

            Cursor.Current = Cursors.WaitCursor;
            if (loadContent)
            {
                AccordionControlElement element = e.Element;
                // Climbs from the clicked element to its root group, which is what gets moved.
                while (element.OwnerElement != null)
                {
                    element = element.OwnerElement;
                }
                // Removing and reinserting at index 0 moves the group to the top while the others
                // keep their order, e.g. clicking inside Haltung turns [Schacht, Haltung,
                // Anschlüsse] into [Haltung, Schacht, Anschlüsse].
                accordionControlKMNavigation.Elements.Remove(element);
                accordionControlKMNavigation.Elements.Insert(0, element);

                SurfaceManagement._Instance._ModuleControlPosition = SurfaceManagement.ModuleControlPositions.easyKM;

                SelectedElement actualSelectedElement;
                // The Sichtbarkeit group's caption matches no case, so moving it leaves
                // selectedElement unchanged.
                if (parseElementType(element.Text, out actualSelectedElement))
                {
                    selectedElement = actualSelectedElement;
                }
            }
            // Runs even when the reordering was skipped, so the ribbon always reflects the stored
            // selection.
            changeActiveSubRibbon(selectedElement);
            Cursor.Current = Cursors.Default;
        }

        private bool parseElementType(string elementText, out SelectedElement elementType)
        {
            bool parsedElement = true;
            // Schacht is only a placeholder when parsing fails; callers must check the return
            // value before using it.
            elementType = SelectedElement.Schacht;

            switch (elementText)
            {
                // Guarded patterns are needed because the captions come from the string table at
                // run time and cannot be constant case labels.
                case var _ when elementText == StringTable.GetString(338557):
                    elementType = SelectedElement.Schacht;
                    break;
                case var _ when elementText == StringTable.GetString(338574):
                    elementType = SelectedElement.Anschluss;
                    break;
                case var _ when elementText == StringTable.GetString(338595):
                    elementType = SelectedElement.Doppelgraben;
                    break;
                case var _ when elementText == StringTable.GetString(338620):
                    elementType = SelectedElement.Haltung;
                    break;
                case var _ when elementText == StringTable.GetString(338639):
                    elementType = SelectedElement.Aufbruchflaechen;
                    break;
                case var _ when elementText == StringTable.GetString(338670):
                    elementType = SelectedElement.Laengsschnitt;
                    break;
                case var _ when elementText == StringTable.GetString(338697):
                    elementType = SelectedElement.Mehrfachgraben;
                    break;
                default:
                    parsedElement = false;
                    break;
            }
            return parsedElement;
        }

        private void changeActiveSubRibbon(SelectedElement element)
        {
            xRibbonEasyKM_Kanal._Instance.changeActiveSubRibbon(element);
        }

        public enum SelectedElement
        {
            Schacht,
            Haltung,
            Anschluss,
            Doppelgraben,
            Mehrfachgraben,
            Laengsschnitt,
            Aufbruchflaechen,
        }

        #endregion
    }
}
