namespace A2063 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("WinkelwertTypeWinkeleh", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum WinkelwertTypeWinkeleh {
        
        [System.Xml.Serialization.XmlEnumAttribute("AG")]
        Ag,
        
        [System.Xml.Serialization.XmlEnumAttribute("NG")]
        Ng,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OntextTdTypeAlign", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum OntextTdTypeAlign {
        
        [System.Xml.Serialization.XmlEnumAttribute("left")]
        Left,
        
        [System.Xml.Serialization.XmlEnumAttribute("center")]
        Center,
        
        [System.Xml.Serialization.XmlEnumAttribute("right")]
        Right,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OntextTdTypeValign", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum OntextTdTypeValign {
        
        [System.Xml.Serialization.XmlEnumAttribute("top")]
        Top,
        
        [System.Xml.Serialization.XmlEnumAttribute("middle")]
        Middle,
        
        [System.Xml.Serialization.XmlEnumAttribute("bottom")]
        Bottom,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel380KreissegmentKzk", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum Formel380KreissegmentKzk {
        
        F,
        
        R,
        
        T,
        
        M,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ek-komponente-texttype.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum EkKomponenteTexttypeType {
        
        Ü1,
        
        Ü2,
        
        Ü3,
        
        Text,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel380KreissegmentKzs", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum Formel380KreissegmentKzs {
        
        L,
        
        R,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel380ParabelsegmentKzs", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum Formel380ParabelsegmentKzs {
        
        L,
        
        R,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel390Neigung", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum Formel390Neigung {
        
        [System.Xml.Serialization.XmlEnumAttribute(" ")]
        Empty,
        
        A,
        
        P,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("grafikformat.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum GrafikformatType {
        
        [System.Xml.Serialization.XmlEnumAttribute("image/jpeg")]
        ImageJpeg,
        
        [System.Xml.Serialization.XmlEnumAttribute("image/gif")]
        ImageGif,
        
        [System.Xml.Serialization.XmlEnumAttribute("image/png")]
        ImagePng,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ix-fuerpreisanteil.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum IxFuerpreisanteilType {
        
        Lohn,
        
        Sonstiges,
        
        Einheitspreis,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ix-periodenintervall.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum IxPeriodenintervallType {
        
        Monat,
        
        Quartal,
        
        Jahr,
        
        Frei,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("kw-janeinwert.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum KwJaneinwertType {
        
        Ja,
        
        Nein,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lb-aenderungsumfang.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum LbAenderungsumfangType {
        
        [System.Xml.Serialization.XmlEnumAttribute("geringfügig geändert")]
        GeringfügigGeändert,
        
        [System.Xml.Serialization.XmlEnumAttribute("geändert")]
        Geändert,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("onre-korrekturart.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum OnreKorrekturartType {
        
        Ergänzt,
        
        Gestrichen,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("preiserstellungsverfahren.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum PreiserstellungsverfahrenType {
        
        Preisangebotsverfahren,
        
        [System.Xml.Serialization.XmlEnumAttribute("Preisaufschlags- und -nachlassverfahren")]
        PreisaufschlagsUndNachlassverfahren,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("vorbemerkungskennzeichen.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum VorbemerkungskennzeichenType {
        
        V,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("wesentlicheposition.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum WesentlichepositionType {
        
        W,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("zusatzangebotslvpos-status.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum ZusatzangebotslvposStatusType {
        
        Beantragt,
        
        Genehmigt,
        
        Abgelehnt,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ek-trennzeichen.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum EkTrennzeichenType {
        
        [System.Xml.Serialization.XmlEnumAttribute(".")]
        Empty,
        
        [System.Xml.Serialization.XmlEnumAttribute("-")]
        Empty1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("herkunftskennzeichen.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum HerkunftskennzeichenType {
        
        [System.Xml.Serialization.XmlEnumAttribute("+")]
        Empty,
        
        Z,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel380ParabelsegmentKzp", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum Formel380ParabelsegmentKzp {
        
        F,
        
        T,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel390Typ", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum Formel390Typ {
        
        [System.Xml.Serialization.XmlEnumAttribute(" ")]
        Empty,
        
        H,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel380KreissegmentKzm", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum Formel380KreissegmentKzm {
        
        L,
        
        R,
        
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Empty,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ix-status.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum IxStatusType {
        
        Endgültig,
        
        Vorläufig,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lb-freigabestatus.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public enum LbFreigabestatusType {
        
        Entwurf,
        
        [System.Xml.Serialization.XmlEnumAttribute("freigegeben")]
        Freigegeben,
    }

}
