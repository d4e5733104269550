/*
 * Represents one surcharge or discount for XmlSerializer, with every numeric part and the
 * modification type optional. Each optional element uses the same three-member pattern: a Value
 * property that holds the serialized data, a ValueSpecified flag that XmlSerializer checks before
 * writing and sets after reading, and an XmlIgnore'd nullable property that keeps both in step.
 * Callers should go through the nullable properties, because writing a Value member alone leaves
 * its flag unchanged. Name and the Quotation reference are reference types and are simply omitted
 * when null.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgPriceModification")]
    public class TgPriceModification
    {
        /// <summary>
        /// Since Type is a nullable of this type, TgPriceModificationType is a value type, and
        /// clearing Type stores its default value here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Type")]
        [System.ComponentModel.Description("Wenn Modifikation nur Informatorisch dann ist type=info")]
        public solvino.GAEB.TgPriceModificationType TypeValue
        {
            get;
            set;
        }

        /// <summary>
        /// False after construction, so Type starts out null and no Type element is written until a
        /// value is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeValueSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Example: Type = null sets TypeValue to the type's default and the flag to false; the
        /// getter then returns null even though TypeValue holds a value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public solvino.GAEB.TgPriceModificationType? Type
        {
            get
            {
                if ((this.TypeValueSpecified == true))
                {
                    return this.TypeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.TypeValue = value.GetValueOrDefault();
                this.TypeValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SubQty")]
        [System.ComponentModel.Description("Teilmenge")]
        public decimal SubQtyValue
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubQtyValueSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Reads through to SubQtyValue only when the flag is set; a document that contains SubQty
        /// with 0 gives 0, and one without it gives null, which a plain decimal could not tell
        /// apart.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? SubQty
        {
            get
            {
                if ((this.SubQtyValueSpecified == true))
                {
                    return this.SubQtyValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.SubQtyValue = value.GetValueOrDefault();
                this.SubQtyValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Threshold")]
        [System.ComponentModel.Description("Rabattschwelle (Menge) ab der der Rabatt greift")]
        public decimal ThresholdValue
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThresholdValueSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Threshold = 100 stores 100 and sets the flag, so the element is written; Threshold =
        /// null stores 0 and clears the flag, so it is left out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Threshold
        {
            get
            {
                if ((this.ThresholdValueSpecified == true))
                {
                    return this.ThresholdValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ThresholdValue = value.GetValueOrDefault();
                this.ThresholdValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Name")]
        [System.ComponentModel.Description("Name des Zuschlags / Nachlasses")]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The reference is an IDRef attribute on a child element, not a nested quotation; a null
        /// value writes no Quotation element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Quotation")]
        [System.ComponentModel.Description("Reference auf Quotation, Notierung")]
        public TgPriceModificationQuotation Quotation
        {
            get;
            set;
        }

        /// <summary>
        /// Setting DiscountPcntValue = 5 without DiscountPcntValueSpecified = true writes no
        /// DiscountPcnt element; assign DiscountPcnt instead to keep both members consistent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DiscountPcnt")]
        public decimal DiscountPcntValue
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this flag to true without assigning a value writes the element as 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountPcntValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? DiscountPcnt
        {
            get
            {
                if ((this.DiscountPcntValueSpecified == true))
                {
                    return this.DiscountPcntValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DiscountPcntValue = value.GetValueOrDefault();
                this.DiscountPcntValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The percentage and absolute discount and markup members are independent, and each one
        /// whose flag is set is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DiscountAbs")]
        public decimal DiscountAbsValue
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountAbsValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? DiscountAbs
        {
            get
            {
                if ((this.DiscountAbsValueSpecified == true))
                {
                    return this.DiscountAbsValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DiscountAbsValue = value.GetValueOrDefault();
                this.DiscountAbsValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MarkupPcnt")]
        public decimal MarkupPcntValue
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarkupPcntValueSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// MarkupPcnt = 2.5 sets MarkupPcntValue to 2.5 and its flag to true; reading a document
        /// without MarkupPcnt leaves the flag false and the getter null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? MarkupPcnt
        {
            get
            {
                if ((this.MarkupPcntValueSpecified == true))
                {
                    return this.MarkupPcntValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.MarkupPcntValue = value.GetValueOrDefault();
                this.MarkupPcntValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MarkupAbs")]
        public decimal MarkupAbsValue
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarkupAbsValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? MarkupAbs
        {
            get
            {
                if ((this.MarkupAbsValueSpecified == true))
                {
                    return this.MarkupAbsValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.MarkupAbsValue = value.GetValueOrDefault();
                this.MarkupAbsValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Multiplicator follows the same pattern; when cleared, MultiplicatorValue becomes 0, not
        /// 1, so code reading the Value member directly must check the flag first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Multiplicator")]
        public decimal MultiplicatorValue
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultiplicatorValueSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null when no multiplicator is specified, which lets callers tell an absent
        /// factor from an explicit 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Multiplicator
        {
            get
            {
                if ((this.MultiplicatorValueSpecified == true))
                {
                    return this.MultiplicatorValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.MultiplicatorValue = value.GetValueOrDefault();
                this.MultiplicatorValueSpecified = value.HasValue;
            }
        }
    }
}
