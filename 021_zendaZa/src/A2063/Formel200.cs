namespace A2063
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel200", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel200
    {

        public Formel200() {
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Abstände")]
        public Formel200Abstände Abstände
        {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi
        {get;set;}
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel200Abstände", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel200Abstände
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FormelwertType> _r;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<WinkelwertType> _alpha;
        public Formel200Abstände() {
            _r = new System.Collections.Generic.List<FormelwertType>();
            _alpha = new System.Collections.Generic.List<WinkelwertType>();
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("n")]
        public FormelwertType N
        {get;set;}
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("r")]
        public System.Collections.Generic.List<FormelwertType> R
        {get{return _r;}private set{_r = value;}}
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Alpha")]
        public System.Collections.Generic.List<WinkelwertType> Alpha
        {get{return _alpha;}private set{_alpha = value;}}
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("rn")]
        public FormelwertType Rn
        {get;set;}
    }

}
