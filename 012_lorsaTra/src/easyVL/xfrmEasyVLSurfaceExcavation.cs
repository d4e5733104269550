using System.Windows.Forms;
using WeldeLin;
using torvaRel;
using solsaBex;
using fenreNo;
using welreVex;
using brisaVia;
using DevExpress.XtraEditors;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Form to define excavation areas.
    /// </summary>
    public class xfrmEasyVLSurfaceExcavation : xFrmSurfaceExcavationBase
    {
        /// <summary>
        /// Container created by InitializeComponent; disposed with the form when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public xfrmEasyVLSurfaceExcavation(SupplyPipe pipe) : base(pipe)
        {
            InitializeComponent();
            // Label used by the base form to name the edited object type.
            objektTyp = 422156.GetLocalizedString();
            lci_textBoxCutBack.OptionsToolTip.ToolTip = 422173.GetLocalizedString();
        }

        /// <summary>
        /// Typed view of the base field _currentObject; the cast holds because the constructor
        /// passes a SupplyPipe.
        /// </summary>
        private SupplyPipe CurrentPipe
        {
            get { return (SupplyPipe)_currentObject; }

            set { _currentObject = value; }
        }
        /// <summary>
        /// Pit start is the lowest station of the pipe's full extent, converted by
        /// GetPavementStation; null when no pipe is set.
        /// </summary>
        protected override CommonDataBaseStation startOfPit
        {
            get { CommonDataBaseStation from, to; if (CurrentPipe != null) { CurrentPipe.GetMaxStations(out from, out to); return GetPavementStation(from.StationValue); } return null; }
        }
        /// <summary>
        /// Pit end is the highest station of the pipe's full extent; null when no pipe is set.
        /// </summary>
        protected override CommonDataBaseStation endOfPit
        {
            get { CommonDataBaseStation from, to; if (CurrentPipe != null) { CurrentPipe.GetMaxStations(out from, out to); return GetPavementStation(to.StationValue); } return null; }
        }
        /// <summary>
        /// Show the geometry for the excavation areas
        /// </summary>
        /// <param name="pipe">pipe for which the excavation areas have to be processed</param>
        /// <param name="isModal">flag if the form has to be modal</param>
        public static void ShowForm(SupplyPipe pipe, bool isModal = false)
        {
            new xfrmEasyVLSurfaceExcavation(pipe).ShowForm(isModal);
        }

        /// <summary>
        /// Test if a surface has a surface layer for the left side.
        /// If not question the user if a wrong layer type should be changed to the correct layer type.
        /// </summary>
        /// <returns>true if the user decided to change an incorrect layer type</returns>
        protected override bool testLayerType()
        {
            bool isSurface = false;
            // Looks for any road-surface layer; an unknown layer type also counts as a surface so
            // it is not reported as wrong.
            foreach (garvotor_interface_oberbauten3D_schicht l in currentPavement.IF_GetSchichten())
            {
                if (l.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Strassenkoerper || l.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Unknown)
                {
                    isSurface = true;
                    break;
                }
            }
            if (isSurface)
            {
                // Index 0 of the type combo is the mode that needs no surface layer, so a pavement
                // with one is refused here and the caller gets false.
                if (comboBoxType.SelectedIndex == 0)
                {
                    DialogResult r = garvotorMessageBox.ShowMessage(421767.GetLocalizedString(), 4751.GetLocalizedString(), null);
                    return false;
                }
            }
            else
            {
                // Without a surface layer a type other than index 0 only gets a warning; the
                // method still returns true so processing goes on.
                if (comboBoxType.SelectedIndex != 0)
                {
                    DialogResult r = garvotorMessageBox.ShowMessage(421945.GetLocalizedString(), 4751.GetLocalizedString(), IconTypes.Warnung, null);
                }
            }
            return true;
        }

        /// <summary>
        /// Copy excavation areas of the pipe to current pipe
        /// </summary>
        protected override void copyPavementCut()
        {
            currentSewerPavementList.IF_CreateCopyByList(CurrentPipe, CurrentPipe.AushubOberbau);
        }
        /// <summary>
        /// Copy fill areas of the pipe to current pipe
        /// </summary>
        protected override void copyPavementFill()
        {
            currentSewerPavementList.IF_CreateCopyByList(CurrentPipe, CurrentPipe.EinbauOberbau);
        }
        /// <summary>
        /// Create form for section local copy (distance, length ...)
        /// </summary>
        /// <param name="isOld">old or new area</param>
        /// <returns>copy form</returns>
        protected override xFrmCopyPropBase createCopyPropForm(bool isOld)
        {
            return new xfrmEasyVLCopyProp(kopierFunktion.pipePavement, currentSewerPavement, isOld, CurrentPipe);
        }
        /// <summary>
        /// Pick a station
        /// </summary>
        /// <returns>picked station</returns>
        protected override CommonDataBaseStation pickStation()
        {
            return SupplyPipes._Instance.SelectStation(CurrentPipe, 416324.GetLocalizedString());
        }

        /// <summary>
        /// Calculate station against excavation areas station
        /// </summary>
        /// <param name="stationValue">station value</param>
        /// <param name="isDisplayStation">flag if the station is displayed value</param>
        /// <returns>Station</returns>
        protected override CommonDataBaseStation GetPavementStation(double stationValue, bool isDisplayStation = false)
        {
            // Type index 0 works on display stations, the other types on raw stations; the origin
            // is chosen before the null check but only used when a pipe exists.
            IAxisStation.StationOrigins originType = (comboBoxType.SelectedIndex == 0) ? IAxisStation.StationOrigins.displayedStation : IAxisStation.StationOrigins.station;
            if (CurrentPipe == null) return null;

            if (isDisplayStation)
            {
                return CurrentPipe.CreateStationFromDisplay(stationValue, originType);
            }
            // The created station is cast with "as"; a result that is not a CommonDataBaseStation
            // gives null instead of an exception.
            CommonDataBaseStation s = CurrentPipe.CreateStation(stationValue, originType) as CommonDataBaseStation;
            if (s == null) return null;
            return s;
        }
        /// <summary>
        /// Recalculate the current pipe 
        /// </summary>
        protected override void UpdateCurrentObject()
        {
            // Called with false after area edits so derived pipe data stays in step with the
            // changed excavation areas.
            CurrentPipe.CalculateData(false);
        }

        /// <summary>
        /// Ressource-Cleanup
        /// </summary>
        /// <param name="disposing">bool dispose</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            //
            // xfrmEasyVLSurfaceExcavation
            //
            this.Text = 422109.GetLocalizedString();
        }

        #endregion
    }
}
