/*
 * Base type for the items that a legend lays out in its cells. Its defaults draw nothing and
 * report empty text and zero size. Before drawing an object, the owning legend sets its parent
 * reference, cell width and scale factor. DrawTemp redraws a single object for highlighting when
 * that option is on, and SetOrderIndex moves an object within the legend's order by shifting the
 * following objects one by one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using caldero;
using fennoNor;
using solsaBex;
using solvino;
using lorlaZa;
namespace talreVio
{
    public class GARVOTOR_LegendObject : GARVOTOR_LegendBase
    {
        #region Konstanten
        protected const double sideLength = 2;
        public const double Space = 0.5;
        #endregion Konstanten

        protected SizeF _textSizeF;
        protected GARVOTOR_LegendObject.Alignment _alignment = GARVOTOR_LegendObject.Alignment.Links;
        protected GARVOTOR_Legend _parentLegend;
        /// <summary>
        /// Scale factor that the legend sets through SetMultiplier; it stays 1 until the legend has
        /// computed one.
        /// </summary>
        protected double _parentMultiplier = 1;
        protected double _parentCellWidth;
        protected bool _isAutoTextSize;

        public GARVOTOR_LegendObject()
        {
        }

        public GARVOTOR_LegendObject.Alignment ObjectAlignment { get => _alignment; set => _alignment = value; }

        public bool IsAutoTextSize { get => _isAutoTextSize; set => _isAutoTextSize = value; }

        virtual public string GetText()
        {
            return "";
        }

        /// <summary>
        /// Measures the text from GetText at the configured table text size; the legend calls this
        /// before it reads width or height.
        /// </summary>
        public virtual void CalculateSize(localDisplayList GL)
        {
            _textSizeF = GL.MeasureText(Options._Instance.TableTextSize, this.GetText());
        }

        public virtual double GetHeight()
        {
            return 0;
        }

        public virtual double GetWidth()
        {
            return 0;
        }

        virtual protected bool drawMe(localDisplayList GL, bool isTemp)
        {
            return false;
        }

        /// <summary>
        /// Version 2 stores the auto text size flag after the alignment. Version 1 data has no
        /// flag, so after reading it is set to true, which keeps the automatic scaling in
        /// CalculateMultiplicator for those objects.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            int version = cb.SerializationVersion;
            if (cb.SerializationVersion == 2)
            {
                _alignment = (GARVOTOR_LegendObject.Alignment)cb.AddEnum((int)_alignment);
                cb.AddBool(ref _isAutoTextSize);
            }

            else
            {
                _alignment = (GARVOTOR_LegendObject.Alignment)cb.AddEnum((int)_alignment);
            }
            base.DefineSerializationData(cb);

            if (cb.IsReadMode())
            {
                if (version < 2)
                {
                    _isAutoTextSize = true;
                }
            }
        }

        public override List<PropertyInfo> GetProperties()
        {
            List<PropertyInfo> properties = new List<PropertyInfo>();
            properties = base.GetProperties();

            // Dynamische Listeneintraege
            properties.Add(Fachkonzept.PropertyHelper<GARVOTOR_LegendObject>.GetProperty(tiat => tiat.ObjectAlignment));
            return properties;
        }

        public void SetParentLegend(GARVOTOR_Legend legend)
        {
            _parentLegend = legend;
        }

        public void SetMultiplier(double multiplier)
        {
            _parentMultiplier = multiplier;
        }

        public void SetCellWidth(double width)
        {
            _parentCellWidth = width;
        }

        public void SetOrderIndex(GARVOTOR_Legend currentLegend, int newIndex)
        {
            // Null legends and negative indexes are ignored. An index past the end gives this
            // object the last object's order index plus one. Otherwise this object takes the order
            // index of the object now at newIndex, and that object moves on to newIndex + 1 in the
            // same way, so the shift ripples to the end of the list. CalculateLegend runs after
            // each step.
            if (currentLegend == null)
                return;

            if (newIndex < 0)
                return;

            GARVOTOR_LegendObject lastObject;
            if (newIndex > currentLegend.ObjectList.Count - 1)
            {
                // Objekt vor dem neuen Eintrag holen
                lastObject = currentLegend.ObjectList[(currentLegend.ObjectList.Count - 1)];
                // neuen OrdnerIndex setzen
                _orderIndex = lastObject.OrderIndex + 1;
                Fachkonzept._Instance.CalculateLegend();
            }
            else
            {
                GARVOTOR_LegendObject nextObject = currentLegend.ObjectList[newIndex];
                if (nextObject != null)
                {
                    this._orderIndex = nextObject.OrderIndex;
                    Fachkonzept._Instance.CalculateLegend();
                    nextObject.SetOrderIndex(currentLegend, newIndex + 1);
                }
            }
        }

        // wird ein Objekt in der Legende geklickt, so wird es temporär gezeichnet.
        public bool DrawTemp(localDisplayList GL)
        {
            // Without the highlight option nothing is drawn and false is returned.
            if (Options._Instance.HighlightObject)
            {
                bool returner = this.drawMe(GL, true);
                return returner;
            }
            return false;
        }

        /// <summary>
        /// The numeric values are stored as int during serialization and passed as int to the
        /// legend's viewport call, so renumbering would change both stored data and placement.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        public enum Alignment
        {
            UntenLinks = 1,
            Unten = 2,
            UntenRechts = 3,
            [Description("Linksbündig")]
            Links = 4,
            [Description("Zentriert")]
            Zentriert = 5,
            [Description("Rechtsbündig")]
            Rechts = 6,
            ObenLinks = 7,
            Oben = 8,
            ObenRechts = 9
        }

        [TypeConverter(typeof(SelroRo))]
        public enum Styletext
        {
            Stilname,
            Stilkommentar
        }

        [TypeConverter(typeof(SelroRo))]
        public enum ObjectType
        {
            [Description("Fläche")]
            Area,
            [Description("Linie")]
            Line,
            [Description("Punkt")]
            Point
        }
    }
}
