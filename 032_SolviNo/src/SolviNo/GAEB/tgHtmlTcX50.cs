/*
 * Models lists and tables inside formatted text that can carry text complements, as XmlSerializer
 * types. Bullet and numbered lists hold list items, tables hold rows, and rows hold header and
 * data cells. List items and data cells hold an ordered, mixed run of child elements, where each
 * XML element name maps to a concrete HtmlElement subtype. This mapping is how lists, paragraphs
 * and tables nest inside one another. The list and table classes derive from HtmlElement so they
 * can sit in those runs. Optional enum attributes use a raw value, a Specified flag and a nullable
 * wrapper, and the wrapper keeps value and flag in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB {

/// <summary>
/// Bullet list. Li starts empty, and the serializer appends each li child to it while reading,
/// since the setter is private.
/// </summary>
[Serializable]
[XmlType("tgulTC")]
[Description("Aufzählungsliste in formatiertem Text mit Textergänzung")]
public class TgulTc : HtmlElement {

    [XmlIgnore]
    List<TgliTc> _li;

    public TgulTc() {
        _li = new List<TgliTc>();
    }

    /// <summary>
    /// Required is only seen by a DataAnnotations validator; the serializer simply writes no li
    /// element for an empty list.
    /// </summary>
    [XmlElement("li")]
    [Description("Listenpunkt in formatiertem Text")]
    [Required(AllowEmptyStrings=true)]
    public List<TgliTc> Li {
        get { return _li; }
        private set { _li = value; }
    }

    /// <summary>
    /// Class and Style are plain string attributes; when left null they are not written.
    /// </summary>
    [XmlAttribute("class")]
    public string Class { get; set; }

    [XmlAttribute("style")]
    public string Style { get; set; }
}

[Serializable]
[XmlType("tgliTC")]
[Description("Listenpunkt in formatiertem Text mit Textergänzung")]
public class TgliTc {

    /// <summary>
    /// Elements starts empty so children can be added at once. Its public setter also lets a caller
    /// replace the whole list.
    /// </summary>
    public TgliTc() {
        Elements = new List<HtmlElement>();
    }

    /// <summary>
    /// Each XmlElement line pairs an element name with a type. The serializer picks the name from
    /// each item's runtime type when writing, picks the type from the name when reading, and keeps
    /// children in document order. An item of an unlisted HtmlElement subtype cannot be written.
    /// There is no table mapping here, so a list item cannot hold a table.
    /// </summary>
    [XmlElement("TextComplement", typeof(TgTextComplement))]
    [XmlElement("br", typeof(TgBreak))]
    [XmlElement("div", typeof(TgdivTc))]
    [XmlElement("ol", typeof(TgolTc))]
    [XmlElement("p", typeof(TgpTc))]
    [XmlElement("span", typeof(Tgspan))]
    [XmlElement("ul", typeof(TgulTc))]
    public List<HtmlElement> Elements { get; set; }

    [XmlAttribute("class")]
    public string Class { get; set; }

    [XmlAttribute("style")]
    public string Style { get; set; }
}

/// <summary>
/// Numbered list. It has the same li handling as TgulTc plus a start attribute.
/// </summary>
[Serializable]
[XmlType("tgolTC")]
[Description("Nummerierte Liste in formatiertem Text mit Textergänzung")]
public class TgolTc : HtmlElement {

    [XmlIgnore]
    List<TgliTc> _li;

    public TgolTc() {
        _li = new List<TgliTc>();
    }

    [XmlElement("li")]
    [Description("Listenpunkt in formatiertem Text")]
    [Required(AllowEmptyStrings=true)]
    public List<TgliTc> Li {
        get { return _li; }
        private set { _li = value; }
    }

    [XmlAttribute("class")]
    public string Class { get; set; }

    [XmlAttribute("style")]
    public string Style { get; set; }

    /// <summary>
    /// Start is kept as a string, so whatever text is set is written unchanged, without numeric
    /// checking.
    /// </summary>
    [XmlAttribute("start")]
    public string Start { get; set; }
}

/// <summary>
/// Table element. Rows are appended to Tr while reading, and the enum attributes use the value,
/// flag and wrapper trio.
/// </summary>
[Serializable]
[XmlType("tgtableTC")]
[Description("Tabelle mit Textergänzung")]
public class TgtableTc : HtmlElement {

    [XmlIgnore]
    List<TgtrTc> _tr;

    public TgtableTc() {
        _tr = new List<TgtrTc>();
    }

    [XmlElement("tr")]
    [Description("Tabellenzeile")]
    [Required(AllowEmptyStrings=true)]
    public List<TgtrTc> Tr {
        get { return _tr; }
        private set { _tr = value; }
    }

    [XmlAttribute("class")]
    public string Class { get; set; }

    [XmlAttribute("style")]
    public string Style { get; set; }

    [XmlAttribute("align")]
    [Description("Ausrichtung")]
    public TgAttAlignTable AlignValue {
        get;
        set;
    }

    [XmlIgnore]
    public bool AlignValueSpecified {
        get;
        set;
    }

    /// <summary>
    /// For example, Align = null resets AlignValue to its default and clears the flag, so no align
    /// attribute is written.
    /// </summary>
    [XmlIgnore]
    public TgAttAlignTable? Align {
        get { return AlignValueSpecified ? AlignValue : (TgAttAlignTable?) null; }
        set {
            AlignValue = value.GetValueOrDefault();
            AlignValueSpecified = value != null;
        }
    }

    /// <summary>
    /// Border, cellpadding, height and width are stored as text, so values such as "1" or "50%"
    /// pass through as given.
    /// </summary>
    [XmlAttribute("border")]
    [Description("Linien")]
    public string Border { get; set; }

    [XmlAttribute("cellpadding")]
    [Description("Zellenabstand")]
    public string Cellpadding { get; set; }

    [XmlAttribute("frame")]
    public TgAttFrame FrameValue {
        get;
        set;
    }

    [XmlIgnore]
    public bool FrameValueSpecified {
        get;
        set;
    }

    /// <summary>
    /// Frame and Org behave like Align: only the nullable wrappers keep the raw enum value and its
    /// flag consistent.
    /// </summary>
    [XmlIgnore]
    public TgAttFrame? Frame {
        get { return FrameValueSpecified ? FrameValue : (TgAttFrame?) null; }
        set {
            FrameValue = value.GetValueOrDefault();
            FrameValueSpecified = value != null;
        }
    }

    [XmlAttribute("height")]
    public string Height { get; set; }

    [XmlAttribute("width")]
    public string Width { get; set; }

    [XmlAttribute("org")]
    public TgAttOrg OrgValue {
        get;
        set;
    }

    [XmlIgnore]
    public bool OrgValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public TgAttOrg? Org {
        get { return OrgValueSpecified ? OrgValue : (TgAttOrg?) null; }
        set {
            OrgValue = value.GetValueOrDefault();
            OrgValueSpecified = value != null;
        }
    }
}

/// <summary>
/// Table row holding separate lists of header cells and data cells.
/// </summary>
[Serializable]
[XmlType("tgtrTC")]
[Description("Tabellenzeile mit Textergänzung")]
public class TgtrTc {

    [XmlIgnore]
    List<Tgth> _th;
    [XmlIgnore]
    List<TgtdTc> _td;

    public TgtrTc() {
        _th = new List<Tgth>();
        _td = new List<TgtdTc>();
    }

    [XmlElement("th")]
    [Description("Tabellenkopf")]
    public List<Tgth> Th {
        get { return _th; }
        private set { _th = value; }
    }

    /// <summary>
    /// ThSpecified and TdSpecified are true only for non-empty lists; they have no setter, so
    /// reading does not change them.
    /// </summary>
    [XmlIgnore]
    public bool ThSpecified {
        get { return Th.Count != 0; }
    }

    [XmlElement("td")]
    [Description("Zelle einer Tabelle")]
    public List<TgtdTc> Td {
        get { return _td; }
        private set { _td = value; }
    }

    [XmlIgnore]
    public bool TdSpecified {
        get { return Td.Count != 0; }
    }

    [XmlAttribute("class")]
    public string Class { get; set; }

    [XmlAttribute("style")]
    public string Style { get; set; }

    [XmlAttribute("align")]
    [Description("Ausrichtung")]
    public TgAttAlign AlignValue {
        get;
        set;
    }

    [XmlIgnore]
    public bool AlignValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public TgAttAlign? Align {
        get { return AlignValueSpecified ? AlignValue : (TgAttAlign?) null; }
        set {
            AlignValue = value.GetValueOrDefault();
            AlignValueSpecified = value != null;
        }
    }

    [XmlAttribute("valign")]
    public TgAttValign ValignValue {
        get;
        set;
    }

    [XmlIgnore]
    public bool ValignValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public TgAttValign? Valign {
        get { return ValignValueSpecified ? ValignValue : (TgAttValign?) null; }
        set {
            ValignValue = value.GetValueOrDefault();
            ValignValueSpecified = value != null;
        }
    }
}

[Serializable]
[XmlType("tgtdTC")]
[Description("Zelle einer Tabelle mit Textergänzung")]
public class TgtdTc {

    public TgtdTc() {
        Elements = new List<HtmlElement>();
    }

    /// <summary>
    /// The mapping is the same as for a list item, plus table, which lets a data cell hold a nested
    /// TgtableTc.
    /// </summary>
    [XmlElement("TextComplement", typeof(TgTextComplement))]
    [XmlElement("br", typeof(TgBreak))]
    [XmlElement("div", typeof(TgdivTc))]
    [XmlElement("ol", typeof(TgolTc))]
    [XmlElement("p", typeof(TgpTc))]
    [XmlElement("span", typeof(Tgspan))]
    [XmlElement("table", typeof(TgtableTc))]
    [XmlElement("ul", typeof(TgulTc))]
    public List<HtmlElement> Elements { get; set; }

    [XmlAttribute("class")]
    public string Class { get; set; }

    [XmlAttribute("style")]
    public string Style { get; set; }

    [XmlAttribute("align")]
    [Description("Ausrichtung")]
    public TgAttAlign AlignValue {
        get;
        set;
    }

    [XmlIgnore]
    public bool AlignValueSpecified {
        get;
        set;
    }

    [XmlIgnore]
    public TgAttAlign? Align {
        get { return AlignValueSpecified ? AlignValue : (TgAttAlign?) null; }
        set {
            AlignValue = value.GetValueOrDefault();
            AlignValueSpecified = value != null;
        }
    }

    /// <summary>
    /// Colspan and rowspan are strings, so spans are not checked as numbers here.
    /// </summary>
    [XmlAttribute("colspan")]
    [Description("Spaltenzusammenfassung")]
    public string Colspan { get; set; }

    [XmlAttribute("rowspan")]
    public string Rowspan { get; set; }

    [XmlAttribute("valign")]
    public TgAttValign ValignValue {
        get;
        set;
    }

    [XmlIgnore]
    public bool ValignValueSpecified {
        get;
        set;
    }

    /// <summary>
    /// Valign follows the Align pattern: set it to null to drop the valign attribute.
    /// </summary>
    [XmlIgnore]
    public TgAttValign? Valign {
        get { return ValignValueSpecified ? ValignValue : (TgAttValign?) null; }
        set {
            ValignValue = value.GetValueOrDefault();
            ValignValueSpecified = value != null;
        }
    }
}

}
