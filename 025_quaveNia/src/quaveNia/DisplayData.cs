/*
 * Wraps pavements, pavement layers and profile macros as editable items for a WinForms property
 * grid, with attributes setting each property's category, caption, visibility and order.
 * DisplayPavement holds its own copies of the values: getPropertysFromPavement loads them, and
 * setPropertysToPavement writes them back, so edits reach the pavement only on that second call.
 * DisplayPavementLayer and DisplayMacro keep nothing of their own, because each getter reads from
 * _Original and each setter writes to it immediately. Each ToString returns the name, so the name
 * is what appears wherever an item is shown as text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace quaveNia
{
    public static class DisplayData
    {
        /// <summary>
        /// The PropertyOrder numbers below run from 1 to 4 and from 6 to 10. Planumsdicke has 7,
        /// ahead of Mindestneigung's 8, even though it is declared last.
        /// </summary>
        [TypeConverter(typeof(talneRa.PropertySorter))]
        public class DisplayPavement
        {
            /// <summary>
            /// Starts as null. The Original methods pass it on unchanged, so it has to be assigned
            /// before getPropertysFromOriginalPavement or setPropertysToOriginalPavement is called.
            /// </summary>
            public TallaZo.GARVOTOR_mainPavement _Original;


            /// <summary>
            /// The text fields start as empty strings rather than null, so a new wrapper shows
            /// blank values and ToString returns an empty string.
            /// </summary>
            private string _name="";
            private string _achspunkt="";
            private string _startpunkt="";
            private string _endpunkt="";
            private TallaZo.GARVOTOR_planumType _planumstyp = TallaZo.GARVOTOR_planumType.ohne;
            private double _mindestneigung;
            private double _knickneigung;
            private double _knickabstand;
            private double _planumsdicke;
            /// <summary>
            /// Hidden from the grid. getPropertysFromPavement fills it, and each entry edits its
            /// own layer object directly.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public List<DisplayPavementLayer> _Layer = new List<DisplayPavementLayer>();

            public DisplayPavement()
            {

            }

            #region Eigenschaften über CustomTypeDescriptor
            /// <summary>
            /// These properties only read and write the private fields. Nothing reaches a pavement
            /// until setPropertysToPavement runs.
            /// </summary>
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.ReadOnly(false)]
            [System.ComponentModel.Category("Deckendefinition")]
            [talneRa.PropertyOrder(1)]
            [DisplayName("Name")]
            public string _Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
            [System.ComponentModel.ReadOnly(false)]
            [talneRa.PropertyOrder(2)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Deckendefinition")]
            [DisplayName("Achspunkt")]
            public string _Achspunkt
            {
                get
                {
                    return _achspunkt;
                }
                set
                {
                    _achspunkt = value;
                }
            }
            [System.ComponentModel.ReadOnly(false)]
            [System.ComponentModel.Category("Deckendefinition")]
            [System.ComponentModel.Browsable(true)]
            [talneRa.PropertyOrder(3)]
            [DisplayName("Startpunkt")]
            public string _Startpunkt
            {
                get
                {
                    return _startpunkt;
                }
                set
                {
                    _startpunkt = value;
                }
            }
            [System.ComponentModel.ReadOnly(false)]
            [talneRa.PropertyOrder(4)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Deckendefinition")]
            [DisplayName("Endpunkt")]
            public string _Endpunkt
            {
                get
                {
                    return _endpunkt;
                }
                set
                {
                    _endpunkt = value;
                }
            }

            [DisplayName("Typ")]
            [talneRa.PropertyOrder(6)]
            [System.ComponentModel.Category("Planumsdefinition")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.ReadOnly(false)]
            public TallaZo.GARVOTOR_planumType _Planumstyp
            {
                get
                {
                    return _planumstyp;
                }
                set
                {
                    _planumstyp = value;
                }
            }
            [System.ComponentModel.ReadOnly(false)]
            [talneRa.PropertyOrder(8)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Planumsdefinition")]
            [DisplayName("Mindestneigung")]
            public double _Mindestneigung
            {
                get
                {
                    return _mindestneigung;
                }
                set
                {
                    _mindestneigung = value;
                }
            }
            [System.ComponentModel.ReadOnly(false)]
            [talneRa.PropertyOrder(9)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Planumsdefinition")]
            [DisplayName("Knickneigung")]
            public double _Knickneigung
            {
                get
                {
                    return _knickneigung;
                }
                set
                {
                    _knickneigung = value;
                }
            }

            [System.ComponentModel.ReadOnly(false)]
            [talneRa.PropertyOrder(10)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Planumsdefinition")]
            [DisplayName("Knickabstand")]
            public double _Knickabstand
            {
                get
                {
                    return _knickabstand;
                }
                set
                {
                    _knickabstand = value;
                }
            }

            [DisplayName("Planumsdicke")]
            [System.ComponentModel.Category("Planumsdefinition")]
            [System.ComponentModel.Browsable(true)]
            [talneRa.PropertyOrder(7)]
            [System.ComponentModel.ReadOnly(false)]
            public double _Planumsdicke
            {
                get
                {
                    return _planumsdicke;
                }
                set
                {
                    _planumsdicke = value;
                }
            }


            #endregion

            #region Methoden

            /// <summary>
            /// Equivalent to getPropertysFromPavement with _Original as the source.
            /// </summary>
            public void getPropertysFromOriginalPavement()
            {
                getPropertysFromPavement(this._Original);
            }

            /// <summary>
            /// Copies the name, the axis, left and right point names, the slopes, kink distance,
            /// planum thickness and planum type into the wrapper's fields; Startpunkt and Endpunkt
            /// hold the left and right point names. _Layer is not cleared first, so each call
            /// appends another wrapper for every layer, and calling it twice on one instance lists
            /// each layer twice.
            /// </summary>
            public void getPropertysFromPavement(TallaZo.GARVOTOR_mainPavement pavement)
            {
                this._Name = pavement._PavementName;
                this._Achspunkt = pavement.getAxisPointName();
                this._Startpunkt = pavement.getLeftPointName();
                this._Endpunkt = pavement.getRightPointName();
                this._Mindestneigung = pavement._MinSlope;
                this._Knickneigung = pavement._KinkSlope;
                this._Knickabstand = pavement._KinkDistance;
                this._Planumsdicke = pavement._PlanumThickness;
                this._Planumstyp = pavement.planumsTyp;
                foreach (TallaZo.GARVOTOR_PavementLayer layer in pavement._LayerList)
                {
                    // The wrapper's _Original is the pavement's real layer, so grid edits change
                    // that layer immediately. The next call reads the layer and writes the same
                    // values back into it through the wrapper's setters.
                    DisplayPavementLayer dispLayer = new DisplayPavementLayer();
                    dispLayer._Original = layer;
                    dispLayer.getPropertysFromPavementLayer(layer);
                    this._Layer.Add(dispLayer);
                }
            }

            /// <summary>
            /// Equivalent to setPropertysToPavement with _Original as the target.
            /// </summary>
            public void setPropertysToOriginalPavement()
            {
                this.setPropertysToPavement(this._Original);
            }

            /// <summary>
            /// Writes the values back, setting the three point names through the pavement's setter
            /// methods rather than through fields. Layers are not written here, because the layer
            /// wrappers already edit their layers directly.
            /// </summary>
            public void setPropertysToPavement(TallaZo.GARVOTOR_mainPavement pavement)
            {
                pavement._PavementName = this._Name;
                pavement.setAxisPointName(_Achspunkt);
                pavement.setLeftPointName(_Startpunkt);
                pavement.setRightPointName(_Endpunkt);
                // A new layer is added only when the pavement has none, so afterwards the pavement
                // holds at least one layer. When layers already exist, the new object is
                // discarded.
                TallaZo.GARVOTOR_PavementLayer layer = new TallaZo.GARVOTOR_PavementLayer();
                if (pavement._LayerList.Count == 0)
                {
                    pavement._LayerList.Add(layer);
                }
                pavement._MinSlope = _Mindestneigung;
                pavement._KinkSlope = _Knickneigung;
                pavement._KinkDistance = _Knickabstand;
                pavement._PlanumThickness = _Planumsdicke;
                pavement.planumsTyp = _Planumstyp;

            }

            public override string ToString()
            {
                return this._Name;
            }
            #endregion
        }

        /// <summary>
        /// _Original starts as a new layer that belongs to no pavement, so a wrapper that never has
        /// it reassigned edits only that standalone object.
        /// </summary>
        public class DisplayPavementLayer
        {
            private string _name = "";
            private double _dicke;
            private int _kZ;
            public TallaZo.GARVOTOR_PavementLayer _Original=new TallaZo.GARVOTOR_PavementLayer();

            public DisplayPavementLayer()
            {

            }

            #region Eigenschaften über CustomTypeDescriptor

            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.ReadOnly(false)]
            [System.ComponentModel.Category("Layerdefinition")]
            [DisplayName("Name")]
            public string _Name
            {
                get
                {
                    // The private field is refreshed from _Original on each read, so it only
                    // mirrors the last read or write. _Original holds the value that matters.
                    _name = _Original._Name;
                    return _name;
                }
                set
                {
                    _name = value;
                    _Original._Name = _name;
                }
            }

            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.ReadOnly(false)]
            [System.ComponentModel.Category("Layerdefinition")]
            [DisplayName("Dicke")]
            public double _Dicke
            {
                get
                {
                    _dicke = _Original._LayerThickness;
                    return _dicke;
                }
                set
                {
                    _dicke = value;
                    _Original._LayerThickness = _dicke;
                }
            }

            /// <summary>
            /// Read-only in the grid, but code can still set it, and doing so also writes to
            /// _Original.
            /// </summary>
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Category("Layerdefinition")]
            [DisplayName("KZ")]
            public int _KZ
            {
                get
                {
                    _kZ = _Original._HorizonKZ;
                    return _kZ;
                }
                set
                {
                    _kZ = value;
                    _Original._HorizonKZ = _kZ;
                }
            }
            #endregion

            public override string ToString()
            {
                return this._Name;
            }

            #region Methoden
            public void getPropertysFromOriginalPavementLayer()
            {
                this.getPropertysFromPavementLayer(this._Original);
            }

            /// <summary>
            /// Because the setters write through, this copies the given layer's name, KZ and
            /// thickness into _Original rather than only into the wrapper. When layer is _Original
            /// itself, the same values are written back.
            /// </summary>
            public void getPropertysFromPavementLayer(TallaZo.GARVOTOR_PavementLayer layer)
            {
                _Name = layer._Name;
                _KZ = layer._HorizonKZ;
                _Dicke = layer._LayerThickness;
            }

            public void setPropertysToOriginalPavementLayer()
            {
                this.setPropertysToPavementLayer(this._Original);
            }

            /// <summary>
            /// The values come through the getters, and therefore from _Original; passing _Original
            /// itself leaves it as it was.
            /// </summary>
            public void setPropertysToPavementLayer(TallaZo.GARVOTOR_PavementLayer layer)
            {
                layer._Name = _Name;
                layer._HorizonKZ = _KZ;
                layer._LayerThickness = _Dicke;
            }
            #endregion
        }

        /// <summary>
        /// Uses the same write-through pattern as the layer wrapper, but only for the macro's name.
        /// _Original starts as a new macro.
        /// </summary>
        public class DisplayMacro
        {
            private string _name = "";
            public TallaZo.GARVOTOR_ProfileMacro _Original = new TallaZo.GARVOTOR_ProfileMacro();

            public DisplayMacro()
            {

            }

            #region Eigenschaften über CustomTypeDescriptor

            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.ReadOnly(false)]
            [System.ComponentModel.Category("Makrodefinition")]
            [DisplayName("Name")]
            public string _Name
            {
                get
                {
                    _name = _Original._Name;
                    return _name;
                }
                set
                {
                    _name = value;
                    _Original._Name = _name;
                }
            }
            #endregion

            public override string ToString()
            {
                return this._Name;
            }

            #region Methoden
            public void getPropertysFromOriginalMacro()
            {
                this.getPropertysFromMacro(this._Original);
            }

            /// <summary>
            /// The _Name setter stores the name in _Original.
            /// </summary>
            public void getPropertysFromMacro(TallaZo.GARVOTOR_ProfileMacro macro)
            {
                _Name = macro._Name;
            }

            /// <summary>
            /// Calls setPropertysToMacro on _Original. Because _Name reads from _Original, the
            /// stored name stays the same.
            /// </summary>
            public void setPropertysToOriginalPavementLayer()
            {
                this.setPropertysToMacro(this._Original);
            }

            public void setPropertysToMacro(TallaZo.GARVOTOR_ProfileMacro macro)
            {
                macro._Name = _Name;
            }
            #endregion
        }
    }
}
