namespace A2063
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel174", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel174
    {

        public Formel174() {
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Stationen")]
        public Formel174Stationen Stationen
        {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi
        {get;set;}
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel174Stationen", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel174Stationen
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FormelwertType> _b;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FormelwertType> _s;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FormelwertType> _h;
        public Formel174Stationen() {
            _b = new System.Collections.Generic.List<FormelwertType>();
            _s = new System.Collections.Generic.List<FormelwertType>();
            _h = new System.Collections.Generic.List<FormelwertType>();
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("n")]
        public FormelwertType N
        {get;set;}
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.Generic.List<FormelwertType> B
        {get{return _b;}private set{_b = value;}}
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("s")]
        public System.Collections.Generic.List<FormelwertType> S
        {get{return _s;}private set{_s = value;}}
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("H")]
        public System.Collections.Generic.List<FormelwertType> H
        {get{return _h;}private set{_h = value;}}
    }

}
