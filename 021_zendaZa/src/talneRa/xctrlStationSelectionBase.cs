/*
 * Shared base for the station selection controls. SetData stores the current axis, the decimal
 * format and four handlers taken from a StationSelectionSettings object. Subclasses override the
 * icon, clear and data methods and send their UI events through the Call methods. Those methods
 * run the stored handlers and do nothing when a handler is null. CallStationAdding runs the adding
 * handler and then ClearSelection, so a subclass's clear step follows every add.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using solsaBex;

namespace talneRa
{
    public partial class xctrlStationSelectionBase : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Axis that subclasses resolve stations against. It is set by SetData or
        /// RefreshByAxisObject and stays null until then.
        /// </summary>
        protected IAxisObject _currentAxis = null;


        #region Events

        event StationEventHandler StationAdding;

        event StationEventHandler SelectionChanged;

        event StationSelectionEventHandler StationSelecting;

        event ActivationEventHandler InputControlling;
        #endregion

        #region declarations

        protected string _decimalFormat = "0.00";
        #endregion

        #region Properties

        virtual public int MinHeight
        {
            get
            {
                return this.layoutControl1.Root.MinSize.Height;
            }
        }
        #endregion

        #region constructor

        public xctrlStationSelectionBase()
        {
            InitializeComponent();
        }
        #endregion

        #region general methods
        /// <summary>
        /// The Single subclass calls this after its own InitializeComponent, so SetIcons finds the
        /// buttons already created.
        /// </summary>
        protected void InitializeData()
        {
            SetIcons();
        }

        protected virtual void SetIcons()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Each call replaces all four handlers, null ones included, and sets the root padding. It
        /// returns true in every case.
        /// </summary>
        virtual public bool SetData(IAxisObject axis, StationSelectionSettings settings)
        {
            this._currentAxis = axis;
            this.StationAdding = settings.StationAdding;
            this.SelectionChanged = settings.SelectionChanged;
            this.StationSelecting = settings.StationSelecting;
            this._decimalFormat = settings.DecimalFormat;
            this.InputControlling = settings.InputControlling;
            this.Root.Padding = settings.OuterPadding;
            return true;
        }

        virtual public bool RefreshByAxisObject(IAxisObject axis)
        {
            this._currentAxis = axis;
            return true;
        }

        virtual public Dictionary<Control, talneRa.CheckControlsInput.ValueType> GetControlValues()
        {
            return new Dictionary<Control, talneRa.CheckControlsInput.ValueType>();
        }

        virtual public IEnumerable<IAxisStation> GetSelectedStations(bool callError = false)
        {
            return new List<IAxisStation>();
        }
        #endregion

        #region Call Events

        public void CallSelectionChanged()
        {
            this.SelectionChanged?.Invoke();
        }

        public void CallStationAdding()
        {
            this.StationAdding?.Invoke();
            this.ClearSelection();
        }

        /// <summary>
        /// The StationSelecting handler supplies the station. A null result, which is also what
        /// comes back when no handler is set, leaves the editor untouched. Otherwise the editor
        /// gets the station's display value and the focus.
        /// </summary>
        protected void SelectStation(DevExpress.XtraEditors.TextEdit textEditStation)
        {
            IAxisStation selectedStation = this.CallStationSelecting();

            if (selectedStation == null)
                return;

            textEditStation.EditValue = selectedStation.DisplayStationValue;
            textEditStation.Focus();
        }

        public IAxisStation CallStationSelecting()
        {
            return this.StationSelecting?.Invoke();
        }

        /// <summary>
        /// Passes the flag to the InputControlling handler. The Single subclass calls this with
        /// false and then true around its reset.
        /// </summary>
        protected void CallInputControlling(bool activate)
        {
            this.InputControlling?.Invoke(activate);
        }

        protected virtual void ClearSelection()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
