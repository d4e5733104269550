/*
 * Maps an HTML-style table into the XML schema. Tgtable holds rows (Tgtr), each row holds header
 * cells (Tgth) and data cells (Tgtd), and cells hold further HtmlElement content. Tgtable is
 * itself an HtmlElement and both cell types accept table children, so tables can nest. Attributes
 * such as border, width and colspan are carried as unparsed strings. Align, valign, frame and org
 * are enums written only while their Specified flag is true, with a nullable property that keeps
 * value and flag in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgtable")]
    [Description("Tabelle")]
    public class Tgtable : HtmlElement
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<Tgtr> _tr;
        /// <summary>
        /// The row list is created here because Tr has no public setter. XmlSerializer treats Tr as
        /// a read-only collection and adds parsed tr elements to the list the getter returns.
        /// </summary>
        public Tgtable()
        {
            _tr = new List<Tgtr>();
        }
        /// <summary>
        /// Each Tgtr is written as a tr element in list order. Required is checked only by a
        /// DataAnnotations validator; an empty list simply writes no tr elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("tr")]
        [Required(AllowEmptyStrings = true)]
        [Description("Tabellenzeile")]
        public List<Tgtr> Tr
        {
            get { return _tr; }
            private set { _tr = value; }
        }
        /// <summary>
        /// class and style are written verbatim, and a null string omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }
        /// <summary>
        /// The table uses its own enum, TgAttAlignTable, unlike rows and cells, which use
        /// TgAttAlign. The attribute appears only while AlignValueSpecified is true. Assign Align
        /// instead: for example, Align = null resets AlignValue to the enum default and clears the
        /// flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("align")]
        [Description("Ausrichtung")]
        public TgAttAlignTable AlignValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlignValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttAlignTable? Align
        {
            get
            {
                if ((this.AlignValueSpecified == true))
                {
                    return this.AlignValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.AlignValue = value.GetValueOrDefault();
                this.AlignValueSpecified = (value != null);
            }
        }
        /// <summary>
        /// Border and Cellpadding are strings, so no numeric check or unit conversion happens here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("border")]
        [Description("Linien")]
        public string Border { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("cellpadding")]
        [Description("Zellenabstand")]
        public string Cellpadding { get; set; }
        /// <summary>
        /// Same flag pattern as Align: setting FrameValue alone does not produce a frame attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("frame")]
        public TgAttFrame FrameValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrameValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttFrame? Frame
        {
            get
            {
                if ((this.FrameValueSpecified == true))
                {
                    return this.FrameValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.FrameValue = value.GetValueOrDefault();
                this.FrameValueSpecified = (value != null);
            }
        }
        /// <summary>
        /// Height and Width pass through as raw strings.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public string Height { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("width")]
        public string Width { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        public TgAttOrg OrgValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrgValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttOrg? Org
        {
            get
            {
                if ((this.OrgValueSpecified == true))
                {
                    return this.OrgValue;
                }
                else
                {
                    return null;
                }
            }
            // Assigning a TgAttOrg value stores it and sets OrgValueSpecified, so the next
            // serialization writes an org attribute.
            set
            {
                this.OrgValue = value.GetValueOrDefault();
                this.OrgValueSpecified = (value != null);
            }
        }

    }

    /// <summary>
    /// A row keeps th and td cells in two separate lists. It preserves the order within each kind
    /// but not how header and data cells were interleaved in the source.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgtr")]
    [Description("Tabellenzeile")]
    public class Tgtr
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<Tgth> _th;
        [System.Xml.Serialization.XmlIgnore()]
        private List<Tgtd> _td;

        /// <summary>
        /// Both lists exist from construction because Th and Td have only private setters, so the
        /// serializer fills them through their getters. ThSpecified and TdSpecified also read their
        /// Count, which would throw on a null list.
        /// </summary>
        public Tgtr()
        {
            _th = new List<Tgth>();
            _td = new List<Tgtd>();
        }
        [System.Xml.Serialization.XmlElementAttribute("th")]
        [Description("Tabellenkopf")]
        public List<Tgth> Th
        {
            get { return _th; }
            private set { _th = value; }
        }
        /// <summary>
        /// Derived from the list: true exactly when Th holds at least one cell. It has no setter,
        /// so only the list contents change it.
        /// </summary>
        [XmlIgnore()]
        public bool ThSpecified { get { return Th.Count != 0; } }

        [System.Xml.Serialization.XmlElementAttribute("td")]
        [Description("Zelle einer Tabelle")]
        public List<Tgtd> Td
        {
            get { return _td; }
            private set { _td = value; }
        }
        /// <summary>
        /// Same rule for td: a row with no cells writes neither th nor td children, only its
        /// attributes.
        /// </summary>
        [XmlIgnore()]
        public bool TdSpecified { get { return Td.Count != 0; } }
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }
        /// <summary>
        /// Rows use TgAttAlign and TgAttValign, the same enums as cells, and both attributes follow
        /// the value, flag and nullable property pattern.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("align")]
        [Description("Ausrichtung")]
        public TgAttAlign AlignValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlignValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttAlign? Align
        {
            get
            {
                if ((this.AlignValueSpecified == true))
                {
                    return this.AlignValue;
                }
                else
                {
                    return null;
                }
            }
            // GetValueOrDefault stores the enum default for null, so AlignValue always holds a
            // defined value; only AlignValueSpecified records whether it counts.
            set
            {
                this.AlignValue = value.GetValueOrDefault();
                this.AlignValueSpecified = (value != null);
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("valign")]
        public TgAttValign ValignValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValignValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttValign? Valign
        {
            get
            {
                if ((this.ValignValueSpecified == true))
                {
                    return this.ValignValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ValignValue = value.GetValueOrDefault();
                this.ValignValueSpecified = (value != null);
            }
        }
    }

    /// <summary>
    /// Header cell that accepts span, ul, p, div, br, ol and table children, all kept in one list
    /// in document order.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgth")]
    [Description("Tabellenkopf")]
    public class Tgth
    {
        /// <summary>
        /// Initialized so callers can add content to a new header cell without a null check.
        /// </summary>
        public Tgth()
        {
            Elements = new List<HtmlElement>();
        }
        /// <summary>
        /// Each child's element name comes from its runtime type through these mappings. A table
        /// child makes the structure recursive, since that Tgtable again holds rows and cells.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
        [System.Xml.Serialization.XmlElementAttribute("ul", typeof(Tgul))]
        [System.Xml.Serialization.XmlElementAttribute("p", typeof(Tgp))]
        [System.Xml.Serialization.XmlElementAttribute("div", typeof(Tgdiv))]
        [System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
        [System.Xml.Serialization.XmlElementAttribute("ol", typeof(Tgol))]
        [System.Xml.Serialization.XmlElementAttribute("table", typeof(Tgtable))]
        public List<HtmlElement> Elements { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }
        /// <summary>
        /// The align and valign attributes are written only when their Specified flags are true.
        /// Use Align and Valign to set or clear each value together with its flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("align")]
        [Description("Ausrichtung")]
        public TgAttAlign AlignValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlignValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttAlign? Align
        {
            get
            {
                if ((this.AlignValueSpecified == true))
                {
                    return this.AlignValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.AlignValue = value.GetValueOrDefault();
                this.AlignValueSpecified = (value != null);
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute("valign")]
        public TgAttValign ValignValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValignValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttValign? Valign
        {
            get
            {
                if ((this.ValignValueSpecified == true))
                {
                    return this.ValignValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ValignValue = value.GetValueOrDefault();
                this.ValignValueSpecified = (value != null);
            }
        }
    }

    /// <summary>
    /// Data cell with the same seven child element kinds as Tgth, plus colspan and rowspan
    /// attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgtd")]
    [Description("Zelle einer Tabelle")]
    public class Tgtd
    {
        public Tgtd()
        {
            Elements = new List<HtmlElement>();
        }

        /// <summary>
        /// Because all kinds share one list, child order in the XML is kept; the order of these
        /// mapping attributes does not affect it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul", typeof(Tgul))]
        [System.Xml.Serialization.XmlElementAttribute("ol", typeof(Tgol))]
        [System.Xml.Serialization.XmlElementAttribute("table", typeof(Tgtable))]
        [System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
        [System.Xml.Serialization.XmlElementAttribute("p", typeof(Tgp))]
        [System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
        [System.Xml.Serialization.XmlElementAttribute("div", typeof(Tgdiv))]
        public List<HtmlElement> Elements { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("align")]
        [Description("Ausrichtung")]
        public TgAttAlign AlignValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlignValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttAlign? Align
        {
            get
            {
                if ((this.AlignValueSpecified == true))
                {
                    return this.AlignValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.AlignValue = value.GetValueOrDefault();
                this.AlignValueSpecified = (value != null);
            }
        }
        /// <summary>
        /// Colspan and Rowspan are strings taken verbatim from the attributes, so a value such as
        /// "2" is neither parsed nor range-checked here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("colspan")]
        [Description("Spaltenzusammenfassung")]
        public string Colspan { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("rowspan")]
        public string Rowspan { get; set; }
        /// <summary>
        /// valign follows the Specified pattern: ValignValue alone is not written unless
        /// ValignValueSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("valign")]
        public TgAttValign ValignValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValignValueSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgAttValign? Valign
        {
            get
            {
                if ((this.ValignValueSpecified == true))
                {
                    return this.ValignValue;
                }
                else
                {
                    return null;
                }
            }
            // Example: Valign = null sets ValignValue to the enum default and ValignValueSpecified
            // to false, so the valign attribute is gone on the next write.
            set
            {
                this.ValignValue = value.GetValueOrDefault();
                this.ValignValueSpecified = (value != null);
            }
        }
    }


}
