namespace A2063;

using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("ontext.ol.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class OntextOlType {
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextLiType> _li;
    
    public OntextOlType() {
        _li = new List<OntextLiType>();
    }

    [System.Xml.Serialization.XmlElementAttribute("li")]
    [Required(AllowEmptyStrings=true)]
    public List<OntextLiType> Li {
        get {
            return _li;
        }
        private set {
            _li = value;
        }
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("ontext.p.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class OntextPType {
        
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextBrType> _br;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _tt;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _i;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _b;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _sub;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _sup;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _u;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextLueckeType> _al;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextLueckeType> _bl;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextLueckeType> _blo;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextLueckeType> _rw;
    
    public OntextPType() {
        _br = new List<OntextBrType>();
        _tt = new List<OntextInlPresType>();
        _i = new List<OntextInlPresType>();
        _b = new List<OntextInlPresType>();
        _sub = new List<OntextInlPresType>();
        _sup = new List<OntextInlPresType>();
        _u = new List<OntextInlPresType>();
        _al = new List<OntextLueckeType>();
        _bl = new List<OntextLueckeType>();
        _blo = new List<OntextLueckeType>();
        _rw = new List<OntextLueckeType>();
    }

    [System.Xml.Serialization.XmlElementAttribute("br")]
    public List<OntextBrType> Br {
        get {
            return _br;
        }
        private set {
            _br = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BrSpecified {
        get {
            return (this.Br.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("tt")]
    public List<OntextInlPresType> Tt {
        get {
            return _tt;
        }
        private set {
            _tt = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool TtSpecified {
        get {
            return (this.Tt.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("i")]
    public List<OntextInlPresType> I {
        get {
            return _i;
        }
        private set {
            _i = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool ISpecified {
        get {
            return (this.I.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("b")]
    public List<OntextInlPresType> B {
        get {
            return _b;
        }
        private set {
            _b = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BSpecified {
        get {
            return (this.B.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("sub")]
    public List<OntextInlPresType> Sub {
        get {
            return _sub;
        }
        private set {
            _sub = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool SubSpecified {
        get {
            return (this.Sub.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("sup")]
    public List<OntextInlPresType> Sup {
        get {
            return _sup;
        }
        private set {
            _sup = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool SupSpecified {
        get {
            return (this.Sup.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("u")]
    public List<OntextInlPresType> U {
        get {
            return _u;
        }
        private set {
            _u = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool USpecified {
        get {
            return (this.U.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("al")]
    public List<OntextLueckeType> Al {
        get {
            return _al;
        }
        private set {
            _al = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool AlSpecified {
        get {
            return (this.Al.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("bl")]
    public List<OntextLueckeType> Bl {
        get {
            return _bl;
        }
        private set {
            _bl = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BlSpecified {
        get {
            return (this.Bl.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("blo")]
    public List<OntextLueckeType> Blo {
        get {
            return _blo;
        }
        private set {
            _blo = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BloSpecified {
        get {
            return (this.Blo.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("rw")]
    public List<OntextLueckeType> Rw {
        get {
            return _rw;
        }
        private set {
            _rw = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool RwSpecified {
        get {
            return (this.Rw.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlTextAttribute()]
    public string[] Text { get; set; }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("ontext.table.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class OntextTableType {
    [System.Xml.Serialization.XmlIgnore]
    private List<OntextTrType> _tr;
    
    public OntextTableType() {
        _tr = new List<OntextTrType>();
    }

    [System.Xml.Serialization.XmlElementAttribute("tr")]
    [Required(AllowEmptyStrings=true)]
    public List<OntextTrType> Tr {
        get {
            return _tr;
        }
        private set {
            _tr = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("width")]
    [RegularExpression("\\d+%")]
    public string Width { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("border")]
    [RegularExpression("0|1")]
    public string Border { get; set; }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("ontext.tr.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class OntextTrType {
        
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextTdType> _td;
    
    public OntextTrType() {
        _td = new List<OntextTdType>();
    }

    [System.Xml.Serialization.XmlElementAttribute("td")]
    public List<OntextTdType> Td {
        get {
            return _td;
        }
        private set {
            _td = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool TdSpecified {
        get {
            return (this.Td.Count != 0);
        }
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("ontext.td.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class OntextTdType {
        
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextBlkHeadType> _h1;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextBlkHeadType> _h2;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextBlkHeadType> _h3;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextUlType> _ul;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextOlType> _ol;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextPType> _p;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextTableType> _table;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextBrType> _br;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _tt;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _i;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _b;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _sub;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _sup;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextInlPresType> _u;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextLueckeType> _al;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextLueckeType> _bl;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextLueckeType> _blo;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextLueckeType> _rw;
    
    public OntextTdType() {
        _h1 = new List<OntextBlkHeadType>();
        _h2 = new List<OntextBlkHeadType>();
        _h3 = new List<OntextBlkHeadType>();
        _ul = new List<OntextUlType>();
        _ol = new List<OntextOlType>();
        _p = new List<OntextPType>();
        _table = new List<OntextTableType>();
        _br = new List<OntextBrType>();
        _tt = new List<OntextInlPresType>();
        _i = new List<OntextInlPresType>();
        _b = new List<OntextInlPresType>();
        _sub = new List<OntextInlPresType>();
        _sup = new List<OntextInlPresType>();
        _u = new List<OntextInlPresType>();
        _al = new List<OntextLueckeType>();
        _bl = new List<OntextLueckeType>();
        _blo = new List<OntextLueckeType>();
        _rw = new List<OntextLueckeType>();
    }

    [System.Xml.Serialization.XmlElementAttribute("h1")]
    public List<OntextBlkHeadType> H1 {
        get {
            return _h1;
        }
        private set {
            _h1 = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool H1Specified {
        get {
            return (this.H1.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("h2")]
    public List<OntextBlkHeadType> H2 {
        get {
            return _h2;
        }
        private set {
            _h2 = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool H2Specified {
        get {
            return (this.H2.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("h3")]
    public List<OntextBlkHeadType> H3 {
        get {
            return _h3;
        }
        private set {
            _h3 = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool H3Specified {
        get {
            return (this.H3.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ul")]
    public List<OntextUlType> Ul {
        get {
            return _ul;
        }
        private set {
            _ul = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool UlSpecified {
        get {
            return (this.Ul.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ol")]
    public List<OntextOlType> Ol {
        get {
            return _ol;
        }
        private set {
            _ol = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool OlSpecified {
        get {
            return (this.Ol.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("p")]
    public List<OntextPType> P {
        get {
            return _p;
        }
        private set {
            _p = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool PSpecified {
        get {
            return (this.P.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("table")]
    public List<OntextTableType> Table {
        get {
            return _table;
        }
        private set {
            _table = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool TableSpecified {
        get {
            return (this.Table.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("br")]
    public List<OntextBrType> Br {
        get {
            return _br;
        }
        private set {
            _br = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BrSpecified {
        get {
            return (this.Br.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("tt")]
    public List<OntextInlPresType> Tt {
        get {
            return _tt;
        }
        private set {
            _tt = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool TtSpecified {
        get {
            return (this.Tt.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("i")]
    public List<OntextInlPresType> I {
        get {
            return _i;
        }
        private set {
            _i = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool ISpecified {
        get {
            return (this.I.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("b")]
    public List<OntextInlPresType> B {
        get {
            return _b;
        }
        private set {
            _b = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BSpecified {
        get {
            return (this.B.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("sub")]
    public List<OntextInlPresType> Sub {
        get {
            return _sub;
        }
        private set {
            _sub = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool SubSpecified {
        get {
            return (this.Sub.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("sup")]
    public List<OntextInlPresType> Sup {
        get {
            return _sup;
        }
        private set {
            _sup = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool SupSpecified {
        get {
            return (this.Sup.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("u")]
    public List<OntextInlPresType> U {
        get {
            return _u;
        }
        private set {
            _u = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool USpecified {
        get {
            return (this.U.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("al")]
    public List<OntextLueckeType> Al {
        get {
            return _al;
        }
        private set {
            _al = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool AlSpecified {
        get {
            return (this.Al.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("bl")]
    public List<OntextLueckeType> Bl {
        get {
            return _bl;
        }
        private set {
            _bl = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BlSpecified {
        get {
            return (this.Bl.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("blo")]
    public List<OntextLueckeType> Blo {
        get {
            return _blo;
        }
        private set {
            _blo = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BloSpecified {
        get {
            return (this.Blo.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("rw")]
    public List<OntextLueckeType> Rw {
        get {
            return _rw;
        }
        private set {
            _rw = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool RwSpecified {
        get {
            return (this.Rw.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("width")]
    [RegularExpression("\\d+%")]
    public string Width { get; set; }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("align")]
    public OntextTdTypeAlign AlignValue { get; set; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool AlignValueSpecified { get; set; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public OntextTdTypeAlign? Align {
        get {
            if ((this.AlignValueSpecified == true)) {
                return this.AlignValue;
            }
            else {
                return null;
            }
        }
        set {
            this.AlignValue = value.GetValueOrDefault();
            this.AlignValueSpecified = value.HasValue;
        }
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("valign")]
    public OntextTdTypeValign ValignValue { get; set; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool ValignValueSpecified { get; set; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public OntextTdTypeValign? Valign {
        get {
            if ((this.ValignValueSpecified == true)) {
                return this.ValignValue;
            }
            else {
                return null;
            }
        }
        set {
            this.ValignValue = value.GetValueOrDefault();
            this.ValignValueSpecified = value.HasValue;
        }
    }

    [System.Xml.Serialization.XmlTextAttribute()]
    public string[] Text { get; set; }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("ontext.memo.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(KwTextwertMehrzeiligType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(MemoType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(MebeRechenansatzType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(MebeBedingungType))]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class OntextMemoType {
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextBrType> _br;
    
    public OntextMemoType() {
        _br = new List<OntextBrType>();
    }

    [System.Xml.Serialization.XmlElementAttribute("br")]
    public List<OntextBrType> Br {
        get {
            return _br;
        }
        private set {
            _br = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool BrSpecified {
        get {
            return (this.Br.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlTextAttribute()]
    public string[] Text { get; set; }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("ontext.text.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(FormatmemoAlblType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(LangtextAlblType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(LbKommentarType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IxBeschreibungType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(LangtextType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(FormatmemoType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PlKommentarType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(NotizType))]
public partial class OntextTextType {
        
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextBlkHeadType> _h1;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextBlkHeadType> _h2;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextBlkHeadType> _h3;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextUlType> _ul;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextOlType> _ol;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextPType> _p;
    
        [System.Xml.Serialization.XmlIgnore]
    private List<OntextTableType> _table;
    
    public OntextTextType() {
        _h1 = new List<OntextBlkHeadType>();
        _h2 = new List<OntextBlkHeadType>();
        _h3 = new List<OntextBlkHeadType>();
        _ul = new List<OntextUlType>();
        _ol = new List<OntextOlType>();
        _p = new List<OntextPType>();
        _table = new List<OntextTableType>();
    }

    [System.Xml.Serialization.XmlElementAttribute("h1")]
    public List<OntextBlkHeadType> H1 {
        get {
            return _h1;
        }
        private set {
            _h1 = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool H1Specified {
        get {
            return (this.H1.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("h2")]
    public List<OntextBlkHeadType> H2 {
        get {
            return _h2;
        }
        private set {
            _h2 = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool H2Specified {
        get {
            return (this.H2.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("h3")]
    public List<OntextBlkHeadType> H3 {
        get {
            return _h3;
        }
        private set {
            _h3 = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool H3Specified {
        get {
            return (this.H3.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ul")]
    public List<OntextUlType> Ul {
        get {
            return _ul;
        }
        private set {
            _ul = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool UlSpecified {
        get {
            return (this.Ul.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ol")]
    public List<OntextOlType> Ol {
        get {
            return _ol;
        }
        private set {
            _ol = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool OlSpecified {
        get {
            return (this.Ol.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("p")]
    public List<OntextPType> P {
        get {
            return _p;
        }
        private set {
            _p = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool PSpecified {
        get {
            return (this.P.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("table")]
    public List<OntextTableType> Table {
        get {
            return _table;
        }
        private set {
            _table = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool TableSpecified {
        get {
            return (this.Table.Count != 0);
        }
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("memo.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(MebeBedingungType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(KwTextwertMehrzeiligType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(MebeRechenansatzType))]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class MemoType : OntextMemoType {
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("formatmemo.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IxBeschreibungType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(LbKommentarType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(LangtextType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PlKommentarType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(NotizType))]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class FormatmemoType : OntextTextType {
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("formatmemo-albl.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(LangtextAlblType))]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class FormatmemoAlblType : OntextTextType {
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("bildmitformat.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class BildmitformatType {
        
    [Required(AllowEmptyStrings = true)]
    [System.Xml.Serialization.XmlElementAttribute("format")]
    public GrafikformatType Format { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("daten", DataType="base64Binary")]
    [Required(AllowEmptyStrings = true)]
    [MaxLength(65536)]
    public byte[] Daten { get; set; }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("svg.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class SvgType {
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement Any { get; set; }
}
