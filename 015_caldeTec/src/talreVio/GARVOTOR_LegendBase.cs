/*
 * Base class for legend parts that holds a GUID, a name, an order index and a visibility flag, and
 * offers them to serialization, to property comparison and to drawing. DefineSerializationData
 * moves these four fields through the callback in a fixed order. GetProperties lists the same four
 * properties; Fachkonzept.hasChanged pairs two such lists by position, so the order of entries
 * matters. IF_DrawGeometry passes the object to the shared DrawFunctions instance, while
 * CalculateMe and drawObject do nothing here.
 */
using System;
using System.Collections.Generic;

using solsaBex;

using solvino;

using lorlaZa;

using caldero;


namespace talreVio
{

    /// <summary>
    /// Basisklasse die alle Symbolparameter zur Verfuegung stellt
    /// </summary>
    public class GARVOTOR_LegendBase : garvotor_interface_drawable, SerializationInterface, IProperties, garvotor_interface_legende
    {
        #region Attribute
        protected Guid _id;        
        protected int _orderIndex;
        protected GeometrieManager.GeoPoint _startPoint = new GeometrieManager.GeoPoint(0, 0);
        protected string _name = "";
        protected bool _isVisible = true;

        #endregion

        #region Constructors

        public GARVOTOR_LegendBase()
        {
            // Each instance starts with a fresh GUID; reading from a file replaces it through
            // AddGUID.
            _id = System.Guid.NewGuid();            
        }
        #endregion

        #region Interface SerializationInterface

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int OrderIndex
        {
            get { return _orderIndex; }
            set { _orderIndex = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        #endregion

        public virtual void CalculateMe()
        {

        }

        public virtual bool drawObject(localDisplayList GL)
        {
            return false;
        }

        #region Interface Serialization

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            // Versions 1 and 2 share the same field layout; for any other version the fields keep
            // their constructor values.
            if (cb.SerializationVersion == 2 || cb.SerializationVersion == 1)
            {
                _id = cb.AddGUID(_id);
                cb.AddString(ref _name);                
                cb.AddInt(ref _orderIndex);
                cb.AddBool(ref _isVisible);
            }
        }
        #endregion

        #region Interface Properties
        public virtual List<System.Reflection.PropertyInfo> GetProperties()
        {
            List<System.Reflection.PropertyInfo> props = new List<System.Reflection.PropertyInfo>();
            // PropertyHelper takes the PropertyInfo from the member-access lambda; any other
            // selector shape throws InvalidOperationException.
            props.Add(Fachkonzept.PropertyHelper<GARVOTOR_LegendBase>.GetProperty<Guid>(l => l.ID));
            props.Add(Fachkonzept.PropertyHelper<GARVOTOR_LegendBase>.GetProperty<string>(l => l.Name));            
            props.Add(Fachkonzept.PropertyHelper<GARVOTOR_LegendBase>.GetProperty<int>(l => l.OrderIndex));
            props.Add(Fachkonzept.PropertyHelper<GARVOTOR_LegendBase>.GetProperty<bool>(l => l.IsVisible));
            return props;

        }
        #endregion

        /// <summary>
        /// Numeric names stay bare and others are quoted: "3" gives 3, Wald gives "Wald", and an
        /// empty name gives two quote characters.
        /// </summary>
        protected string getNameConversion()
        {
            int key = 0;
            string legendIndex = "";
            if (!int.TryParse(Name, out key)) legendIndex += "\"";
            legendIndex += Name;
            if (!int.TryParse(Name, out key)) legendIndex += "\"";

            return legendIndex;
        }

        #region Interface Drawable

        public void IF_DrawGeometry(garvotor_interface_graphic_displaylist GL)
        {
            // The cast throws InvalidCastException if GL is not a localDisplayList.
            DrawFunctions._Instance.drawGeometry((localDisplayList)GL, this);
        }

        #endregion
    }
}
