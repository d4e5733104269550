using System;
using System.Collections.Generic;
using System.Windows.Forms;
using brisaVia;
using garvotor_Imagemanagement;
using talneRa;

namespace lorsaTra.easyVL
{
    public class xctrlStationFunctionBase : DevExpress.XtraEditors.XtraUserControl
    {
        public delegate void OnPerformAdding();

        protected SupplyPipe currentPipe = null;
        public int MaxHeight = 0;
        public int MinHeight = 0;
        public OnPerformAdding addStations_Delegate = null;

        public xctrlStationFunctionBase()
        {

        }

        /// <summary>
        /// Determines the functional interface of the station generation.
        /// </summary>
        protected virtual void initializeData()
        {
            setIcons();
            // The height at first initialization is taken as both the maximum and minimum height.
            // Derived panels can widen this range after calling the base method.
            MaxHeight = this.Height;
            MinHeight = MaxHeight;
        }

        /// <summary>
        /// Sets the buttons icons.
        /// </summary>
        protected virtual void setIcons()
        {
            // Do nothing ...
        }

        /// <summary>
        /// Übernimmt die Versorgungsleitung und den Delegate zum Hinzufügen der Stationen.
        /// </summary>
        /// <param name="currentPipe">Die aktuelle Versorgungsleitung, In der die Stationen enthalten sein sollen.</param>
        /// <param name="currentDelegate">Der Delegate der die Stationen hinzufügt.</param>
        public virtual void setDataAndInitialize(SupplyPipe currentPipe, OnPerformAdding currentDelegate)
        {
            // The pipe and delegate are only stored here, and icons and heights are not set. A
            // derived class has to call initializeData itself.
            this.currentPipe = currentPipe;
            this.addStations_Delegate = currentDelegate;
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Retrieves the list of numeric controls with the kind of value they must contain.
        /// </summary>
        /// <returns>The controls and their value types.</returns>
        public virtual List<KeyValuePair<Control, CheckControlsInput.ValueType>> GetControlValues()
        {
            // The base class checks no controls. Derived panels list their numeric inputs so the
            // input check knows which values to validate.
            return new List<KeyValuePair<Control, CheckControlsInput.ValueType>>();
        }
        
        /// <summary>
        /// Retrieves the entered or clicked stations.
        /// </summary>
        /// <returns>A list of stations.</returns>
        public virtual List<SupplyPipe.Station> GetSelectedStations(bool callError = false)
        {
            // The base class returns an empty list, so DrawTemp clears the highlighting unless a
            // derived class supplies stations.
            return new List<SupplyPipe.Station>();
        }

        /// <summary>
        /// Visualizes the temporarily selected stations.
        /// </summary>
        public void DrawTemp()
        {
            SupplyPipe.StationCollection stationsTemp = new SupplyPipe.StationCollection();

            stationsTemp.AddRange(GetSelectedStations());

            Fachkonzept._Instance.HighlightStations(stationsTemp);
        }

        /// <summary>
        /// Adds the stations by invoking the registered delegate.
        /// </summary>
        protected void performAddStations()
        {
            // Adding does nothing when no delegate has been registered through
            // setDataAndInitialize.
            if (addStations_Delegate != null) addStations_Delegate();
        }
    }

}
