/*
 * Links a user interface with baseModulePointEdit. The non-virtual methods pass UI actions on to
 * baseModulePointEdit.Instance. The virtual methods are hooks that baseModulePointEdit calls back
 * for display and input. The base versions display nothing, return the edit instance's own number
 * and code, and accept any height unchanged. A subclass overrides them and registers itself
 * through EstablishConnection or the _Instance setter. That registration must happen before
 * baseModulePointEdit reports coordinates or reads number, code or height.
 */
using solsaBex;

namespace ixderen.PointDataFunctions
{
    public class baseModulePointEditUI
    {
        /// <summary>
        /// Null until a UI registers itself.
        /// </summary>
        private static baseModulePointEditUI _instance;

        public baseModulePointEditUI()
        {

        }

        public static baseModulePointEditUI _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        //Funktion, um eine Verbindung zum Basisprogramm aufzubauen
        public void EstablishConnection()
        {
            _instance = this;
        }



        /// <summary>
        /// Funktionen, die aufrufbar sein müssen
        /// </summary>
        public void SetModeAbsolute()
        {
            baseModulePointEdit.Instance.SetModeAbsolute();
        }

        public void SetModeRelative() 
        {
            baseModulePointEdit.Instance.SetModeRelative();
        }

        /// <summary>
        /// Sets both Current* and Input*, so a later switch to FreeZModeDef.byUser can restore this
        /// Z, and then redraws the preview.
        /// </summary>
        public void SetChangedCoord(double xc, double yc, double zc)
        {
            baseModulePointEdit.Instance.CurrentX = xc;
            baseModulePointEdit.Instance.CurrentY = yc;
            baseModulePointEdit.Instance.CurrentZ = zc;

            baseModulePointEdit.Instance.InputX = xc;
            baseModulePointEdit.Instance.InputY = yc;
            baseModulePointEdit.Instance.InputZ = zc;

            baseModulePointEdit.Instance.DrawCurrentData();
        }

        public void SetDeltaZ(double value)
        {
            // No redraw; the value takes effect at the next height read from a text or horizon.
            baseModulePointEdit.Instance.DeltaZ = value;
        }

        public void DrawCurrentData() 
        {
            baseModulePointEdit.Instance.DrawCurrentData();
        }

        public void ClearDrawing()
        {
            baseModulePointEdit.Instance.ClearDrawing();
        }

        public InterfacePointBase GetSelectedPoint()
        {
            return baseModulePointEdit.Instance.GetSelectedPoint();
        }

        public InterfacePointBase GetBasePoint()
        {
            return baseModulePointEdit.Instance.GetBasePoint();
        }

        public void AddNewPoint()
        {
            baseModulePointEdit.Instance.AddNewPoint();
        }

        public void AddFreePoints() {
            baseModulePointEdit.Instance.AddFreePoints();
        }

        public bool AddOneFreePoint()
        {
            return baseModulePointEdit.Instance.AddOneFreePoint();
        }

        public void ChangeBasePointCoord()
        {
            baseModulePointEdit.Instance.ChangeBasePointCoord();
        }

        public void ChangeBasePointCode()
        {
            baseModulePointEdit.Instance.ChangeBasePointCode();
        }


        /// <summary>
        /// Übergabe eines Punktes an die UI
        /// </summary>
        /// <param name="point"></param>
        public virtual void DisplayBasePointData(InterfacePointBase point)
        { }

        /// <summary>
        /// Übergabe eines Punktes an die UI
        /// </summary>
        /// <param name="point"></param>
        public virtual void DisplayBasePointData(string number, InterfacePointBase point)
        { }

        /// <summary>
        /// Übergabe Anzeige der aktuellen Coordinaten 
        /// </summary>
        public virtual void DisplayCurrentCoord(double xc, double yc, double zc) { }


        /// <summary>
        /// Eingabe einer Komponente eines Wertes
        /// </summary>
        /// <returns></returns>
        public virtual string GetCurrentPointNumber()
        {
            // Returns the number already stored in the edit instance, so without an override
            // AddNewPoint writes CustomPointNumber back unchanged.
            if (baseModulePointEdit.Instance.UseCustomPointNumber) return baseModulePointEdit.Instance.CustomPointNumber;
            else return "";
        }

        /// <summary>
        /// Eingabe einer Komponente eines Wertes
        /// </summary>
        /// <returns></returns>
        public virtual string GetCurrentPointCode()
        {
            // Without an override, AddNewPoint keeps the current PointCode unchanged.
            return baseModulePointEdit.Instance.PointCode;
        }


        /// <summary>
        /// Eingabe einer Komponente eines Wertes
        /// </summary>
        /// <returns></returns>
        public virtual bool InputHeight(ref double newZValue)
        {
            // Accepts without changing the value, so byUser free points keep CurrentZ as it was
            // unless a subclass asks the user.
            return true;
        }

    }
}
