/*
 * Holds short text as XmlSerializer types. TgOutlineText pairs an optional TgYesNo flag with a
 * TgOutlTxt. TgOutlTxt carries an optional Style element, a list of TgMlText blocks, a list of
 * text complements and a style attribute. The flag uses the raw value, Specified flag and nullable
 * wrapper trio, and the lists report themselves as specified only when non-empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB {

[Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=false, TypeName="tgOutlineText")]
[Description("Kurztext")]
public class TgOutlineText {
    
    [System.Xml.Serialization.XmlElementAttribute("OutlTSA")]
    [Description("Kennzeichen Textergaenzung des Ausschreibenden im Kurztext")]
    public TgYesNo OutlTsaValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OutlTsaValueSpecified {
        get;
        set;
    }

    /// <summary>
    /// For example, OutlTsa = null stores the default TgYesNo and a false flag, so no OutlTSA
    /// element is written.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public TgYesNo? OutlTsa {
        get { return OutlTsaValueSpecified ? OutlTsaValue : (TgYesNo?) null; }
        set {
            OutlTsaValue = value.GetValueOrDefault();
            OutlTsaValueSpecified = value != null;
        }
    }

    /// <summary>
    /// With no Specified flag, a null OutlTxt is simply not written.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("OutlTxt")]
    [Required(AllowEmptyStrings=true)]
    [Description("Kurztext")]
    public TgOutlTxt OutlTxt {
        get;
        set;
    }
}

[Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=false, TypeName="tgOutlTxt")]
[Description("Kurztext")]
public class TgOutlTxt {

    /// <summary>
    /// These lists are created here and filled through their getters while reading, because the
    /// setters are private.
    /// </summary>
    [XmlIgnore]
    List<TgMlText> _textOutlTxt;
    [XmlIgnore]
    List<TgTextComplement> _textComplement;

    public TgOutlTxt() {
        _textOutlTxt = new List<TgMlText>();
        _textComplement = new List<TgTextComplement>();
    }

    /// <summary>
    /// C# cannot have two members named Style, so the element keeps the name Style and the style
    /// attribute lives in Style1. In XML they stay distinct, one as an element and one as an
    /// attribute.
    /// </summary>
    [XmlElement("Style")]
    [Description("Definitionen für styles")]
    public TgStyle Style { get; set; }

    [XmlElement("TextOutlTxt")]
    [Description("Textbeschreibung mit Einschraenkungen")]
    public List<TgMlText> TextOutlTxt {
        get { return _textOutlTxt; }
        private set { _textOutlTxt = value; }
    }

    [XmlIgnore]
    public bool TextOutlTxtSpecified {
        get { return TextOutlTxt.Count != 0; }
    }
    
    [XmlElement("TextComplement")]
    [Description("Textergaenzung")]
    public List<TgTextComplement> TextComplement {
        get { return _textComplement; }
        private set { _textComplement = value; }
    }
    
    [XmlIgnore]
    public bool TextComplementSpecified {
        get { return TextComplement.Count != 0; }
    }
    
    [XmlAttribute("style")]
    public string Style1 { get; set; }
}

}
