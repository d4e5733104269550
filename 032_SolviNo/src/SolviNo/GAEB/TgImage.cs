/*
 * Represents an image inside formatted text: the image data is the element's text content, and
 * alignment, spacing, size, type, name and encoding are attributes. Align uses the raw value,
 * Specified flag and nullable wrapper pattern, so the align attribute is written only when set.
 */
namespace solvino.GAEB
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgImage")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("einzelnes Bild")]
    public class TgImage : HtmlElement
    {
        /// <summary>
        /// Backing field for Encoding; the property adds no logic of its own.
        /// </summary>
        [XmlIgnore]
        private TgImageEncoding _encoding;


        /// <remarks/>
        public TgImage()
        {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("align")]
        [System.ComponentModel.DescriptionAttribute("Ausrichtung")]
        public TgAttAlign AlignValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool AlignValueSpecified { get; set; }


        /// <summary>
        /// Nullable wrapper over AlignValue and AlignValueSpecified; while AlignValueSpecified is
        /// false the align attribute is omitted on write.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttAlign? Align
        {
            get
            {
                if (this.AlignValueSpecified)
                {
                    return new TgAttAlign?(this.AlignValue);
                }
                else
                {
                    // An unset flag reads as null regardless of what AlignValue holds.
                    return new TgAttAlign?();
                }
            }
            set
            {
                // Null stores the enum's default value and clears the flag together.
                this.AlignValue = value.GetValueOrDefault();
                this.AlignValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("border")]
        public string Border { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("hspace")]
        public string Hspace { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("vspace")]
        public string Vspace { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("width")]
        public string Width { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Type")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public TgImageType Type { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Name")]
        public string Name { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Encoding")]
        [System.ComponentModel.DefaultValueAttribute(TgImageEncoding.Base64)]
        public TgImageEncoding Encoding
        {
            // Because of DefaultValue(Base64), XmlSerializer leaves out the Encoding attribute
            // when the value equals Base64. A missing attribute on read leaves the field at its
            // initial enum value.
            get
            {
                return this._encoding;
            }
            set
            {
                this._encoding = value;
            }
        }
    }
}
