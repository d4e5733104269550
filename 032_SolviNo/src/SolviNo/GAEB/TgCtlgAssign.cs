/*
 * Assigns an item to a catalog entry: CtlgId and CtlgCode identify the catalog and the key, and
 * the optional Quantity carries a decimal share. That share is written as element text, with an
 * optional Type attribute. The Type attribute follows the value, Specified flag and nullable
 * property pattern, so it appears only when a type has been set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgCtlgAssign")]
    [Description("Katalogzuordnung")]
    public class TgCtlgAssign
    {
        [System.Xml.Serialization.XmlElementAttribute("CtlgID")]
        [Description("Identifikator des Kataloges")]
        [Required(AllowEmptyStrings = true)]
        [MaxLength(100)]
        public string CtlgId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("CtlgCode")]
        [Description("Schluessel der Zuordnung. Dies kann auch eine UUID (Universally Unique Identifier) z. B. \"936DA01F-9ABD-4D9D-80C7-02AF85C822A8\" sein.")]
        [Required(AllowEmptyStrings = true)]
        [MaxLength(100)]
        public string CtlgCode { get; set; }
        /// <summary>
        /// Null omits the Quantity element entirely. A present element always carries Value as its
        /// text, 0 if unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Quantity")]
        [Description("Wert für den Anteil. Siehe CtlgAssignType in tgCtlg")]
        public TgCtlgAssignQuantity Quantity { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgCtlgAssignQuantity")]
    public class TgCtlgAssignQuantity
    {
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value { get; set; }
        /// <summary>
        /// Written as a Type attribute only while TypeValueSpecified is true, so assign through
        /// Type to keep both members in step. For example, Type = null resets TypeValue to the enum
        /// default and hides the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("Type")]
        public TgCtlgAssignQuantityType TypeValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgCtlgAssignQuantityType? Type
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
                this.TypeValueSpecified = (value != null);
            }
        }
    }

}
