namespace A2063
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel180", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel180
    {

        public Formel180() {
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public FormelwertType A
        {get;set;}
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Breiten")]
        public Formel180Breiten Breiten
        {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi
        {get;set;}
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel180Breiten", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel180Breiten
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FormelwertType> _b;
        public Formel180Breiten() {
            _b = new System.Collections.Generic.List<FormelwertType>();
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("n")]
        public FormelwertType N
        {get;set;}
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.Generic.List<FormelwertType> B
        {get{return _b;}private set{_b = value;}}
    }

}
