/*
 * Implements the Fachkonzept overrides by opening UI controls, either docked on the right through
 * ShowToolbox or in a modal garvotorForm through ShowControlDialog. Several calls are only
 * forwarded to singleton controls. Shared state lives in the TorlaViaCLS singleton (temp points,
 * active point and surface, display options) and in the cancel flags on _Instance. The two point
 * controls are fields, so they keep their state between calls. Most other controls are created new
 * on each call.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using LanbeTec;
using TorlaVia;
using caltaBex;

namespace WelveTia
{
    /// <summary>
	/// Klasse enthält alle aufgrufenden Manager-Methoden und Funktionalitäten, 
    /// die in anderen Modulen ausgeführt werden müssen 
	/// und enthält alle benötigten Texte für Oberfläche.
	/// </summary>

	public class ModuleConnection : Fachkonzept
	{
        /// <summary>
        /// Holds the TorlaViaCLS._Instance value read when this object is constructed.
        /// ShowSurfDesignerOptions reads and writes the options through it, while other methods go
        /// through TorlaViaCLS._Instance directly.
        /// </summary>
        private TorlaViaCLS ism = TorlaViaCLS._Instance;

        // Punkt-Controls
        xctrlPointElevation PointElevation = new xctrlPointElevation();
        /// <summary>
        /// One PointPosition control per ModuleConnection is shared by ShowPointPosition,
        /// addNewPoint and callPPDialog, so they all act on the same control.
        /// </summary>
        xctrlPointPosition PointPosition = new xctrlPointPosition();

        public ModuleConnection()
		{
		}

        //***** Eigene Funktionen ***************************************************************************************

        // rechts angedockt
        private void ShowToolbox(DevExpress.XtraEditors.XtraUserControl myControl, string Titel)
        {
            // Every docked tool starts with both temporary points cleared.
            TorlaViaCLS._Instance.TempPoint = null;
            TorlaViaCLS._Instance.TempRefPoint = null;
            // The title string tells which point tool is opening, so these literals must match the
            // titles passed in ShowPointElevation and ShowPointPosition exactly. Example: opening
            // "Surface definieren" sets both cancel flags, while opening "Position festlegen" sets
            // only the elevation flag.
            if (Titel != "Höhe festlegen")
            {
                _Instance.PointElevationIsCanceled = true;
            }
            if (Titel != "Position festlegen")
            {
                _Instance.PointPositionIsCanceled = true;
            }

            projectManagermentUI._Instance.AddControlToRightDockpanel(myControl, Titel);

        }

        //***** Aufgerufen von...jetzt kommen alle abzubildenden Interaktions-Menüs und -Werkzeuge *********************

        // Neues Surface definieren ***************************************************
        // ****************************************************************************
        public override void ShowSurfaceDefinition()
        {
            xctrlSurfaceDefinition myControl = new xctrlSurfaceDefinition();
            // Define and edit use the same control; only the setValues argument and the title
            // differ.
            myControl.setValues(true);
            ShowToolbox(myControl, "Surface definieren");

        }

        public override void ShowSurfaceEdit()
        {
            xctrlSurfaceDefinition myControl = new xctrlSurfaceDefinition();
            myControl.setValues(false);
            ShowToolbox(myControl, "Surface editieren");

        }

        // Planligne (2D) für Surface bearbeiten ***************************************************
        // ******************************************************************************************
        public override void ShowSurfaceGrundrissEdit()
        {
        }

        // Achsen (Aufriss) für Surface bearbeiten ***************************************************
        // *******************************************************************************************
        public override void ShowSurfaceAufrissEdit()
        {
            xfrmRampAufriss formAufriss = new xfrmRampAufriss();
            formAufriss.ShowDialog();
        }

        // Einfügen Punkte X/Y *********************************************************************
        // *****************************************************************************************
        public override void ShowPointPosition()
        {
            // Cleared before ShowToolbox; ShowToolbox leaves this flag false because the title
            // matches, while it sets the elevation flag.
            _Instance.PointPositionIsCanceled = false;
            ShowToolbox(PointPosition, "Position festlegen");
        }

        public override void addNewPoint(bool isFirstPoint)
        {
            bool isNumeric = PointPosition.addNewPoint(isFirstPoint);
        }

        public override void callPPDialog(bool isNew, bool isFirstPoint)
        {
            PointPosition.callDialog(isNew, isFirstPoint);
        }

        public override void ShowNewPoint()
        {
            xctrlNewPoint myControl = new xctrlNewPoint();
            ShowToolbox(myControl, "Punkt hinzufügen");
        }

        // Einfügen Punkte Z **************************************************
        // ********************************************************************
        public override void ShowPointElevation()
        {
            // The control is given the point that is active right now, before its dialog is
            // prepared.
            PointElevation._LocPoint = TorlaViaCLS._Instance._ActPoint;
            PointElevation.callDialog();
            _Instance.PointElevationIsCanceled = false;
            ShowToolbox(PointElevation, "Höhe festlegen");
        }

        public override void SelectPoint()
        {
            // The new instance is replaced by the out argument. setActObject runs only when
            // selObject returns true, and it marks the point under the active surface as a Punkte
            // node.
            GARVOTOR_SurfacePoint actPoint = new GARVOTOR_SurfacePoint();
            if (_Instance.selObject(out actPoint))
                _Instance.setActObject(_Instance.ism._ActSurface, GARVOTOR_Surface.NodeType.Punkte, null, null, null, actPoint);
        }

        // Konstruktionsliste anschauen *****************************************
        // **********************************************************************

        private void ShowControlDialog(DevExpress.XtraEditors.XtraUserControl myControl, string DialogText)
        {
            // The dialog result is not used; callers read the outcome from the control's own
            // properties after ShowDialog returns.
            garvotorForm DialogForm = new garvotorForm(DialogText, true, true);
            DialogForm.AddControl(myControl);
            DialogResult DialogResult = DialogForm.ShowDialog();
        }


        public override void ShowConstructionList()
        {
            xctrlConstructionList myControl = new xctrlConstructionList(TorlaViaCLS._Instance._ActSurface);
            ShowControlDialog(myControl, "Konstruktionsliste");
        }

        public override bool ShowSurfDesignerOptions()
        {
            // The 17 display settings are copied into the control, and only copied back if the
            // dialog was not cancelled. A new setting must be added to both blocks.
            xctrlSurfDesignerOptions vSDO = new xctrlSurfDesignerOptions();

            vSDO._IsArrowLengthProportional = ism._IsArrowLengthProportional;
            vSDO._ArrowLength = ism._ArrowLength;
            vSDO._LineDistanze = ism._LineDistanze;
            vSDO._Step0 = ism._Step0;
            vSDO._Step1 = ism._Step1;
            vSDO._Step2 = ism._Step2;
            vSDO._Color0 = ism._Color0;
            vSDO._Color1 = ism._Color1;
            vSDO._Color2 = ism._Color2;
            vSDO._IsArrows = ism._IsArrows;
            vSDO._IsElevationArrows = ism._IsElevationArrows;
            vSDO._IsContourLines = ism._IsContourLines;
            vSDO._SlopeTextHeight = ism._SlopeTextHeight;
            vSDO._ElevationTextHeight = ism._ElevationTextHeight;
            vSDO._PointNumberHeight = ism._PointNumberHeight;
            vSDO._PointTextHeight = ism._PointTextHeight;
            vSDO._ArrowheadSize = ism._ArrowheadSize;

            ShowControlDialog(vSDO, "Geländemodellansicht anpassen");

            // On cancel nothing is written back, and false tells the caller the options are
            // unchanged.
            if (vSDO.isCancelled)
            {
                return false;
            }

            ism._IsArrowLengthProportional = vSDO._IsArrowLengthProportional;
            ism._ArrowLength = vSDO._ArrowLength;
            ism._LineDistanze = vSDO._LineDistanze;
            ism._Step0 = vSDO._Step0;
            ism._Step1 = vSDO._Step1;
            ism._Step2 = vSDO._Step2;
            ism._Color0 = vSDO._Color0;
            ism._Color1 = vSDO._Color1;
            ism._Color2 = vSDO._Color2;
            ism._IsArrows = vSDO._IsArrows;
            ism._IsElevationArrows = vSDO._IsElevationArrows;
            ism._IsContourLines = vSDO._IsContourLines;
            ism._SlopeTextHeight = vSDO._SlopeTextHeight;
            ism._ElevationTextHeight = vSDO._ElevationTextHeight;
            ism._PointNumberHeight = vSDO._PointNumberHeight;
            ism._PointTextHeight = vSDO._PointTextHeight;
            ism._ArrowheadSize = vSDO._ArrowheadSize;

            return true;
            
        }

        // Undo Liste anschauen *****************************************
        // **********************************************************************
        public override bool ShowUndoList(out object SelectedUndo)
        {
            xctrlUndoList myControl = new xctrlUndoList();
            ShowControlDialog(myControl, "Undo Liste");
            // SelectedUndo is read before the cancel check, so the out value is set on both paths;
            // the return value is the inverse of _IsCanceled.
            SelectedUndo = myControl._SelectedUndo;
            if (myControl._IsCanceled == true)
                return false;
            else
                return true;
        }

        // Höhenänderungslinien-Editor anschauen *****************************************
        // **********************************************************************
        public override void ShowBreakLineEditor()
        {
            xctrlVertikalBreakLineEditor myControl = new xctrlVertikalBreakLineEditor();
            ShowToolbox(myControl, "Höhenänderungslinien");
        }

        // Station definieren anschauen *****************************************
        // **********************************************************************
        public override void ShowStationDefinition()
        {
            // Singleton control; setValues refreshes it before it is docked again.
            xctrlStationDefinition._Instance.setValues();
            ShowToolbox(xctrlStationDefinition._Instance, "Station definieren");
        }

        // Rampenprofil definieren anschauen *****************************************
        // **********************************************************************
        public override void ShowRampProfile()
        {
            xctrlRampProfile._Instance.setValues();
            ShowToolbox(xctrlRampProfile._Instance, "Rampenprofil definieren");
        }

        // Rampenprofil bearbeiten anschauen *****************************************
        // **********************************************************************
        public override void ShowRampProfileEdit()
        {
            // Same singleton and title as ShowRampProfile, but it is filled through
            // setValuesToChange.
            xctrlRampProfile._Instance.setValuesToChange();
            ShowToolbox(xctrlRampProfile._Instance, "Rampenprofil definieren");
        }

        public override void ShowChangeHeightInRegion()
        {
            // The singleton is replaced by a fresh control unless _Save is true, so earlier input
            // survives only when _Save was set.
            if(xctrlBereichAendern._Instance._Save == false) 
                xctrlBereichAendern._Instance = new xctrlBereichAendern();
            ShowToolbox(xctrlBereichAendern._Instance, "Höhen im Bereich ändern");
        }

        public override void setRegionStation(double station, int count)
        {
            // Goes to whichever instance is current, including one just replaced in
            // ShowChangeHeightInRegion.
            xctrlBereichAendern._Instance.setRegionStation(station, count);
        }

        public override void ShowChooseDGM()
        {
            // DGM-Oberflächen im Lageplan auswählen
            xctrlChooseDGM myControle = new xctrlChooseDGM();
            // Same pattern as ShowControlDialog, built inline with a fixed title.
            garvotorForm DialogForm = new garvotorForm("DGM-Auswahl (Lageplan)", true, true);
            DialogForm.AddControl(myControle);
            DialogForm.ShowDialog();
        }

        public override void setDataSource()
        {
            // Forwards to the singleton surface manager.
            xctrlSurfaceManager._Instance.setDataSource();
        }

        public override void setButtonsEnabled()
        {
            // Forwards to the ribbon singleton; setButtonsDisabled is its counterpart.
            xRibbonSurfaceManager_Funktionen._Instance.SetButtonsEnabled();

        }

        public override void setButtonsDisabled()
        {
            xRibbonSurfaceManager_Funktionen._Instance.SetButtonsDisabled();
        }

        public override void setPropertyGrid(object ActObject)
        {
            // The selected object is passed on unchanged to the surface manager's property grid.
            xctrlSurfaceManager._Instance.setPropertyGrid(ActObject);
        }

    }
}
