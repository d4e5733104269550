namespace LandXML1_2 {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Units", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("All angular and direction values default to radians unless otherwise noted. Angular value" +
        "s, expressed in the specified Units.angleUnit are measured counter-clockwise fro" +
        "m east=0. Horizontal directions, expressed in the specified Units.directionUnit " +
        "are measured counter-clockwise from 0 degrees = north")]
    [System.Xml.Serialization.XmlRootAttribute("Units")]
    public class Units {
        
        [System.Xml.Serialization.XmlElementAttribute("Metric")]
        public Metric Metric { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Imperial")]
        public Imperial Imperial { get; set; }
    }
}
