namespace A2063 {
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ontext.Luecke.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OntextLueckeType {

        public OntextLueckeType() {
            Br = new System.Collections.Generic.List<OntextBrType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("br")]
        public System.Collections.Generic.List<OntextBrType> Br {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified { get { return Br.Count != 0; } }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("parameterlistenkennung")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9 \\.\\-]*")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        public string Parameterlistenkennung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("kennung")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Za-z_][0-9A-Za-z_]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        public string Kennung {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ontext.br.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OntextBrType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ontext.InlPres.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OntextInlPresType {

        public OntextInlPresType() {
            Br = new System.Collections.Generic.List<OntextBrType>();
            Tt = new System.Collections.Generic.List<OntextInlPresType>();
            I = new System.Collections.Generic.List<OntextInlPresType>();
            B = new System.Collections.Generic.List<OntextInlPresType>();
            Sub = new System.Collections.Generic.List<OntextInlPresType>();
            Sup = new System.Collections.Generic.List<OntextInlPresType>();
            U = new System.Collections.Generic.List<OntextInlPresType>();
            Al = new System.Collections.Generic.List<OntextLueckeType>();
            Bl = new System.Collections.Generic.List<OntextLueckeType>();
            Blo = new System.Collections.Generic.List<OntextLueckeType>();
            Rw = new System.Collections.Generic.List<OntextLueckeType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("br")]
        public System.Collections.Generic.List<OntextBrType> Br {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified { get { return Br.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tt")]
        public System.Collections.Generic.List<OntextInlPresType> Tt {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TtSpecified { get { return Tt.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.Generic.List<OntextInlPresType> I {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISpecified { get { return I.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.Generic.List<OntextInlPresType> B {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified { get { return B.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public System.Collections.Generic.List<OntextInlPresType> Sub {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubSpecified { get { return Sub.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public System.Collections.Generic.List<OntextInlPresType> Sup {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupSpecified { get { return Sup.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("u")]
        public System.Collections.Generic.List<OntextInlPresType> U {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool USpecified { get { return U.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("al")]
        public System.Collections.Generic.List<OntextLueckeType> Al {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlSpecified { get { return Al.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bl")]
        public System.Collections.Generic.List<OntextLueckeType> Bl {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlSpecified { get { return Bl.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blo")]
        public System.Collections.Generic.List<OntextLueckeType> Blo {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BloSpecified { get { return Blo.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rw")]
        public System.Collections.Generic.List<OntextLueckeType> Rw {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RwSpecified { get { return Rw.Count != 0; } }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ontext.BlkHead.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OntextBlkHeadType {

        public OntextBlkHeadType() {
            Br = new System.Collections.Generic.List<OntextBrType>();
            Tt = new System.Collections.Generic.List<OntextInlPresType>();
            I = new System.Collections.Generic.List<OntextInlPresType>();
            B = new System.Collections.Generic.List<OntextInlPresType>();
            Sub = new System.Collections.Generic.List<OntextInlPresType>();
            Sup = new System.Collections.Generic.List<OntextInlPresType>();
            U = new System.Collections.Generic.List<OntextInlPresType>();
            Al = new System.Collections.Generic.List<OntextLueckeType>();
            Bl = new System.Collections.Generic.List<OntextLueckeType>();
            Blo = new System.Collections.Generic.List<OntextLueckeType>();
            Rw = new System.Collections.Generic.List<OntextLueckeType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("br")]
        public System.Collections.Generic.List<OntextBrType> Br {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified { get { return Br.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tt")]
        public System.Collections.Generic.List<OntextInlPresType> Tt {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TtSpecified { get { return Tt.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.Generic.List<OntextInlPresType> I {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISpecified { get { return I.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.Generic.List<OntextInlPresType> B {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified { get { return B.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public System.Collections.Generic.List<OntextInlPresType> Sub {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubSpecified { get { return Sub.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public System.Collections.Generic.List<OntextInlPresType> Sup {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupSpecified { get { return Sup.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("u")]
        public System.Collections.Generic.List<OntextInlPresType> U {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool USpecified { get { return U.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("al")]
        public System.Collections.Generic.List<OntextLueckeType> Al {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlSpecified { get { return Al.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bl")]
        public System.Collections.Generic.List<OntextLueckeType> Bl {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlSpecified { get { return Bl.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blo")]
        public System.Collections.Generic.List<OntextLueckeType> Blo {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BloSpecified { get { return Blo.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rw")]
        public System.Collections.Generic.List<OntextLueckeType> Rw {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RwSpecified { get { return Rw.Count != 0; } }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ontext.li.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OntextLiType {

        public OntextLiType() {
            H1 = new System.Collections.Generic.List<OntextBlkHeadType>();
            H2 = new System.Collections.Generic.List<OntextBlkHeadType>();
            H3 = new System.Collections.Generic.List<OntextBlkHeadType>();
            Ul = new System.Collections.Generic.List<OntextUlType>();
            Ol = new System.Collections.Generic.List<OntextOlType>();
            P = new System.Collections.Generic.List<OntextPType>();
            Table = new System.Collections.Generic.List<OntextTableType>();
            Br = new System.Collections.Generic.List<OntextBrType>();
            Tt = new System.Collections.Generic.List<OntextInlPresType>();
            I = new System.Collections.Generic.List<OntextInlPresType>();
            B = new System.Collections.Generic.List<OntextInlPresType>();
            Sub = new System.Collections.Generic.List<OntextInlPresType>();
            Sup = new System.Collections.Generic.List<OntextInlPresType>();
            U = new System.Collections.Generic.List<OntextInlPresType>();
            Al = new System.Collections.Generic.List<OntextLueckeType>();
            Bl = new System.Collections.Generic.List<OntextLueckeType>();
            Blo = new System.Collections.Generic.List<OntextLueckeType>();
            Rw = new System.Collections.Generic.List<OntextLueckeType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.Generic.List<OntextBlkHeadType> H1 {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified { get { return H1.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.Generic.List<OntextBlkHeadType> H2 {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified { get { return H2.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.Generic.List<OntextBlkHeadType> H3 {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified { get { return H3.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.Generic.List<OntextUlType> Ul {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified { get { return Ul.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.Generic.List<OntextOlType> Ol {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified { get { return Ol.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.Generic.List<OntextPType> P {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified { get { return P.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.Generic.List<OntextTableType> Table {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified { get { return Table.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("br")]
        public System.Collections.Generic.List<OntextBrType> Br {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified { get { return Br.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tt")]
        public System.Collections.Generic.List<OntextInlPresType> Tt {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TtSpecified { get { return Tt.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.Generic.List<OntextInlPresType> I {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISpecified { get { return I.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.Generic.List<OntextInlPresType> B {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified { get { return B.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public System.Collections.Generic.List<OntextInlPresType> Sub {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubSpecified { get { return Sub.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public System.Collections.Generic.List<OntextInlPresType> Sup {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupSpecified { get { return Sup.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("u")]
        public System.Collections.Generic.List<OntextInlPresType> U {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool USpecified { get { return U.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("al")]
        public System.Collections.Generic.List<OntextLueckeType> Al {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlSpecified { get { return Al.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bl")]
        public System.Collections.Generic.List<OntextLueckeType> Bl {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlSpecified { get { return Bl.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blo")]
        public System.Collections.Generic.List<OntextLueckeType> Blo {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BloSpecified { get { return Blo.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rw")]
        public System.Collections.Generic.List<OntextLueckeType> Rw {
            get;
            private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RwSpecified { get { return Rw.Count != 0; } }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ontext.ul.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OntextUlType {

        public OntextUlType() {
            Li = new System.Collections.Generic.List<OntextLiType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("li")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OntextLiType> Li {
            get;
            private set;
        }
    }
}
