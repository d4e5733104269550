/*
 * Describes one weight share within a quotation: a weight with its unit and an optional base with
 * a base unit, mapped to XML by XmlSerializer.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.ComponentModel.Description("Gewichtseinheit, unit weight")]
    [System.Xml.Serialization.XmlTypeAttribute("tgWeightPart")]
    public class TgWeightPart
    {
        /// <summary>
        /// Always written, as 0 when unset, since it is a plain decimal with no Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Weight")]
        [System.ComponentModel.Description("Gewicht")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Weight
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("UW")]
        [System.ComponentModel.Description("Gewichtseinheit")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Uw
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Base")]
        [System.ComponentModel.Description("Basis")]
        public decimal BaseValue
        {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer writes Base only when this is true, and sets it when Base is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseValueSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Base = 1 stores 1 and sets the flag; Base = null stores 0 and clears it, so the getter
        /// returns null and no Base element appears.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Base
        {
            get
            {
                if ((this.BaseValueSpecified == true))
                {
                    return this.BaseValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.BaseValue = value.GetValueOrDefault();
                this.BaseValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("UnitBase")]
        [System.ComponentModel.Description("Basiseinheit")]
        public string UnitBase
        {
            get;
            set;
        }
    }
}
