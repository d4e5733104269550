namespace A2063 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.Xml.Serialization.XmlTypeAttribute("aek-freigabestatus.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.SerializableAttribute()]
    public enum AekFreigabestatusType {
        
        /// <remarks/>
        Entwurf,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("freigegeben")]
        Freigegeben,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.Xml.Serialization.XmlTypeAttribute("einheit.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.SerializableAttribute()]
    public enum EinheitType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cm")]
        Cm,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("m")]
        M,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("km")]
        Km,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cm²")]
        Cm_,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("m²")]
        M_,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cm³")]
        Cm_1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("m³")]
        M_1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("l")]
        L,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("g")]
        G,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kg")]
        Kg,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("t")]
        T,
        
        /// <remarks/>
        Stk,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PA")]
        Pa,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("h")]
        H,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("d")]
        D,
        
        /// <remarks/>
        Wo,
        
        /// <remarks/>
        Mo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("VE")]
        Ve,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ek-abrechnungsstatus.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.SerializableAttribute()]
    public enum EkAbrechnungsstatusType {
        
        /// <remarks/>
        Offen,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("In Abrechnung")]
        InAbrechnung,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fertig abgerechnet")]
        FertigAbgerechnet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Auftrag schlussgerechnet")]
        AuftragSchlussgerechnet,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ek-gliederungssystemart.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.SerializableAttribute()]
    public enum EkGliederungssystemartType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Funktionale Struktur")]
        FunktionaleStruktur,
        
        /// <remarks/>
        Bauproduktliste,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Anderes Gliederungssystem")]
        AnderesGliederungssystem,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ek-herkunftskennzeichen.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.SerializableAttribute()]
    public enum EkHerkunftskennzeichenType {
        
        /// <remarks/>
        F,
    }
}
