/*
 * Describes a raw-material quotation for XmlSerializer: the kind, a daily price range, currency
 * details, a weight with its unit, and a repeating list of weight parts. PriceTo and
 * ConversionRate are optional and follow the Value, ValueSpecified and nullable-wrapper pattern,
 * while PriceFrom, Weight and Uw are always present in the object model. The constructor creates
 * the weight-part list, and its Specified flag comes from the item count.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("Notation")]
    [System.Xml.Serialization.XmlTypeAttribute("tgQuotation")]
    public class TgQuotation
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgWeightPart> _weightPart;
        /// <summary>
        /// Creating the list here keeps WeightPart non-null, which WeightPartSpecified relies on
        /// when it reads Count.
        /// </summary>
        public TgQuotation()
        {
            this._weightPart = new System.Collections.Generic.List<TgWeightPart>();
        }

        /// <summary>
        /// Kind carries its identifier in an ID attribute; a null Kind writes no element and fails
        /// Required validation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Kind")]
        [System.ComponentModel.Description("Z.B. CU=Kupfer")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public TgQuotationKind Kind
        {
            get;
            set;
        }

        /// <summary>
        /// Lower bound of the price range, always written, while the upper bound PriceTo can be
        /// left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PriceFrom")]
        [System.ComponentModel.Description("VON Rohstoff Tagespreis")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal PriceFrom
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("PriceTo")]
        [System.ComponentModel.Description("BIS Rohstoff Tagespreis")]
        public decimal PriceToValue
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceToValueSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Example: PriceTo = 8.2 sets PriceToValue to 8.2 and the flag to true; PriceTo = null
        /// stores 0 and clears the flag, so only PriceFrom is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? PriceTo
        {
            get
            {
                if ((this.PriceToValueSpecified == true))
                {
                    return this.PriceToValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.PriceToValue = value.GetValueOrDefault();
                this.PriceToValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Cur")]
        [System.ComponentModel.Description("Waehrung")]
        public TgIsoCur Cur
        {
            get;
            set;
        }

        /// <summary>
        /// MaxLength(50) is checked only by a DataAnnotations validator; XmlSerializer writes
        /// longer strings unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CurLbl")]
        [System.ComponentModel.Description("Bezeichnung der Waehrung")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string CurLbl
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ConversionRate")]
        [System.ComponentModel.Description("Umrechnugsfaktor")]
        public decimal ConversionRateValue
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConversionRateValueSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Null when no ConversionRate element was read or assigned; a cleared rate leaves
        /// ConversionRateValue at 0, so code using the Value member directly must check the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? ConversionRate
        {
            get
            {
                if ((this.ConversionRateValueSpecified == true))
                {
                    return this.ConversionRateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ConversionRateValue = value.GetValueOrDefault();
                this.ConversionRateValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Weight")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Weight
        {
            get;
            set;
        }

        /// <summary>
        /// Required with AllowEmptyStrings accepts an empty unit string and rejects only null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UW")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Uw
        {
            get;
            set;
        }

        /// <summary>
        /// Each item is written as a repeated WeightPart element directly under the quotation, with
        /// no wrapping list element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WeightPart")]
        [System.ComponentModel.Description("Gewichtseinheit, unit weight")]
        public System.Collections.Generic.List<TgWeightPart> WeightPart
        {
            get
            {
                return this._weightPart;
            }
            private set
            {
                this._weightPart = value;
            }
        }

        /// <summary>
        /// True as soon as one weight part is added; with an empty list, no WeightPart element is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightPartSpecified
        {
            get
            {
                return (this.WeightPart.Count != 0);
            }
        }
    }
}
