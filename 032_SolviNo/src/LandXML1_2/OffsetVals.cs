using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;


namespace LandXML1_2
{
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("OffsetVals", AnonymousType = true)]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("OffsetVals")]
    [DescriptionAttribute("offsetInOut: -ve = offset in towards inst, +ve = offset away from inst offsetLeftRight: -ve = left, +ve = right (as viewed from instrument) offsetUpDown: -ve = down, +ve = up")]
    public class OffsetVals
    {
        /// <remarks/>
        [XmlAttribute("offsetInOut")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double OffsetInOutValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool OffsetInOutValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? OffsetInOut
        {
            get
            {
                if (this.OffsetInOutValueSpecified)
                {
                    return OffsetInOutValue;
                }
                return default(double?);
            }
            set
            {
                this.OffsetInOutValue = value.GetValueOrDefault();

                this.OffsetInOutValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("offsetLeftRight")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double OffsetLeftRightValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool OffsetLeftRightValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? OffsetLeftRight
        {
            get
            {
                if (this.OffsetLeftRightValueSpecified)
                {
                    return OffsetLeftRightValue;
                }
                return default(double?);
            }
            set
            {
                this.OffsetLeftRightValue = value.GetValueOrDefault();

                this.OffsetLeftRightValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("offsetUpDown")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double OffsetUpDownValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool OffsetUpDownValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? OffsetUpDown
        {
            get
            {
                if (this.OffsetUpDownValueSpecified)
                {
                    return OffsetUpDownValue;
                }
                return default(double?);
            }
            set
            {
                this.OffsetUpDownValue = value.GetValueOrDefault();

                this.OffsetUpDownValueSpecified = value.HasValue;
            }
        }
    }
}
