namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("formel.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FormelType {
        public FormelType() {

        }
        public FormelType(callator.Datenart11 quantity) {
            switch (quantity.formula) {
                case "Formel50":
                    Formel50 = new Formel50(quantity.valueList[0],quantity.valueList[1],quantity.valueList[2]);
                    Result = Formel50.GetResult();
                    break;
                case "Formel76":
                case "Formel81":
                case "Formel82":
                        break;
                case "Formel390":
                    Formel390 = new Formel390();
                    break;
            }
            if (quantity.factor != 0) {
                Result *= quantity.factor;
            }
            

        }

            [System.Xml.Serialization.XmlElementAttribute("Formel1")]
            public Formel1 Formel1 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel2")]
            public Formel2 Formel2 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel3")]
            public Formel3 Formel3 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel4")]
            public Formel4 Formel4 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel5")]
            public Formel5 Formel5 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel6")]
            public Formel6 Formel6 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel10")]
            public Formel10 Formel10 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel11")]
            public Formel11 Formel11 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel12")]
            public Formel12 Formel12 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel13")]
            public Formel13 Formel13 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel14")]
            public Formel14 Formel14 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel15")]
            public Formel15 Formel15 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel20")]
            public Formel20 Formel20 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel21")]
            public Formel21 Formel21 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel22")]
            public Formel22 Formel22 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel23")]
            public Formel23 Formel23 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel27")]
            public Formel27 Formel27 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel30")]
            public Formel30 Formel30 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel31")]
            public Formel31 Formel31 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel32")]
            public Formel32 Formel32 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel33")]
            public Formel33 Formel33 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel40")]
            public Formel40 Formel40 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel41")]
            public Formel41 Formel41 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel42")]
            public Formel42 Formel42 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel43")]
            public Formel43 Formel43 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel46")]
            public Formel46 Formel46 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel47")]
            public Formel47 Formel47 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel48")]
            public Formel48 Formel48 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel49")]
            public Formel49 Formel49 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel50")]
            public Formel50 Formel50 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel51")]
            public Formel51 Formel51 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel52")]
            public Formel52 Formel52 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel53")]
            public Formel53 Formel53 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel56")]
            public Formel56 Formel56 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel57")]
            public Formel57 Formel57 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel58")]
            public Formel58 Formel58 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel59")]
            public Formel59 Formel59 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel60")]
            public Formel60 Formel60 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel61")]
            public Formel61 Formel61 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel62")]
            public Formel62 Formel62 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel63")]
            public Formel63 Formel63 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel66")]
            public Formel66 Formel66 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel67")]
            public Formel67 Formel67 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel68")]
            public Formel68 Formel68 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel69")]
            public Formel69 Formel69 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel70")]
            public Formel70 Formel70 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel71")]
            public Formel71 Formel71 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel72")]
            public Formel72 Formel72 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel73")]
            public Formel73 Formel73 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel76")]
            public Formel76 Formel76 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel77")]
            public Formel77 Formel77 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel78")]
            public Formel78 Formel78 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel79")]
            public Formel79 Formel79 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel80")]
            public Formel80 Formel80 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel81")]
            public Formel81 Formel81 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel82")]
            public Formel82 Formel82 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel83")]
            public Formel83 Formel83 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel86")]
            public Formel86 Formel86 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel87")]
            public Formel87 Formel87 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel88")]
            public Formel88 Formel88 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel89")]
            public Formel89 Formel89 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel90")]
            public Formel90 Formel90 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel91")]
            public Formel91 Formel91 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel92")]
            public Formel92 Formel92 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel93")]
            public Formel93 Formel93 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel96")]
            public Formel96 Formel96 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel97")]
            public Formel97 Formel97 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel98")]
            public Formel98 Formel98 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel99")]
            public Formel99 Formel99 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel100")]
            public Formel100 Formel100 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel101")]
            public Formel101 Formel101 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel102")]
            public Formel102 Formel102 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel103")]
            public Formel103 Formel103 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel110")]
            public Formel110 Formel110 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel111")]
            public Formel111 Formel111 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel112")]
            public Formel112 Formel112 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel113")]
            public Formel113 Formel113 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel120")]
            public Formel120 Formel120 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel121")]
            public Formel121 Formel121 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel122")]
            public Formel122 Formel122 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel126")]
            public Formel126 Formel126 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel127")]
            public Formel127 Formel127 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel128")]
            public Formel128 Formel128 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel129")]
            public Formel129 Formel129 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel136")]
            public Formel136 Formel136 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel141")]
            public Formel141 Formel141 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel142")]
            public Formel142 Formel142 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel143")]
            public Formel143 Formel143 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel144")]
            public Formel144 Formel144 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel145")]
            public Formel145 Formel145 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel146")]
            public Formel146 Formel146 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel150")]
            public Formel150 Formel150 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel151")]
            public Formel151 Formel151 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel160")]
            public Formel160 Formel160 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel161")]
            public Formel161 Formel161 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel170")]
            public Formel170 Formel170 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel171")]
            public Formel171 Formel171 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel172")]
            public Formel172 Formel172 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel173")]
            public Formel173 Formel173 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel174")]
            public Formel174 Formel174 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel180")]
            public Formel180 Formel180 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel181")]
            public Formel181 Formel181 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel190")]
            public Formel190 Formel190 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel191")]
            public Formel191 Formel191 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel200")]
            public Formel200 Formel200 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel201")]
            public Formel201 Formel201 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel210")]
            public Formel210 Formel210 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel211")]
            public Formel211 Formel211 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel212")]
            public Formel212 Formel212 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel213")]
            public Formel213 Formel213 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel220")]
            public Formel220 Formel220 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel221")]
            public Formel221 Formel221 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel230")]
            public Formel230 Formel230 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel231")]
            public Formel231 Formel231 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel240")]
            public Formel240 Formel240 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel241")]
            public Formel241 Formel241 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel246")]
            public Formel246 Formel246 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel250")]
            public Formel250 Formel250 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel251")]
            public Formel251 Formel251 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel260")]
            public Formel260 Formel260 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel261")]
            public Formel261 Formel261 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel270")]
            public Formel270 Formel270 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel271")]
            public Formel271 Formel271 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel280")]
            public Formel280 Formel280 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel281")]
            public Formel281 Formel281 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel290")]
            public Formel290 Formel290 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel291")]
            public Formel291 Formel291 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel293")]
            public Formel293 Formel293 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel300")]
            public Formel300 Formel300 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel301")]
            public Formel301 Formel301 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel310")]
            public Formel310 Formel310 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel311")]
            public Formel311 Formel311 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel380")]
            public Formel380 Formel380 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel390")]
            public Formel390 Formel390 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel401")]
            public Formel401 Formel401 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel402")]
            public Formel402 Formel402 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel403")]
            public Formel403 Formel403 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel404")]
            public Formel404 Formel404 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel405")]
            public Formel405 Formel405 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel411")]
            public Formel411 Formel411 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel412")]
            public Formel412 Formel412 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel413")]
            public Formel413 Formel413 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel421")]
            public Formel421 Formel421 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel431")]
            public Formel431 Formel431 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel432")]
            public Formel432 Formel432 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel500")]
            public Formel500 Formel500 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel501")]
            public Formel501 Formel501 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel502")]
            public Formel502 Formel502 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel503")]
            public Formel503 Formel503 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel511")]
            public Formel511 Formel511 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel520")]
            public Formel520 Formel520 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel530")]
            public Formel530 Formel530 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel531")]
            public Formel531 Formel531 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel532")]
            public Formel532 Formel532 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel533")]
            public Formel533 Formel533 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel536")]
            public Formel536 Formel536 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel550")]
            public Formel550 Formel550 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel551")]
            public Formel551 Formel551 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel560")]
            public Formel560 Formel560 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel561")]
            public Formel561 Formel561 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel571")]
            public Formel571 Formel571 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel572")]
            public Formel572 Formel572 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel580")]
            public Formel580 Formel580 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("Formel581")]
            public Formel581 Formel581 { get; set; }

        public double Result { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel1", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel1 {
        
        [System.Xml.Serialization.XmlElementAttribute("X1")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType X1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X2")]
        public FormelwertType X2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X3")]
        public FormelwertType X3 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X4")]
        public FormelwertType X4 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("formelwert.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FormelwertType {
        public FormelwertType() {

            }

            public FormelwertType(double value) {
                Value = value;
            }

        [System.Xml.Serialization.XmlTextAttribute()]
        public double Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("varref")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Za-z_][0-9A-Za-z_]*")]
        public string Varref {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel2", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel2 {
        
        [System.Xml.Serialization.XmlElementAttribute("X1")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType X1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X2")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType X2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X3")]
        public FormelwertType X3 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X4")]
        public FormelwertType X4 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel3", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel3 {
        
        [System.Xml.Serialization.XmlElementAttribute("X1")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType X1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X2")]
        public FormelwertType X2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X3")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType X3 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X4")]
        public FormelwertType X4 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel4", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel4 {
        
        [System.Xml.Serialization.XmlElementAttribute("X1")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType X1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X2")]
        public FormelwertType X2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X3")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType X3 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("X4")]
        public FormelwertType X4 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel5", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel5 {
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType A {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("b")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType B {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel6", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel6 {
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public FormelwertType A {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public FormelwertType B {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("c")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType C {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel10", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel10 {
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType A {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("b")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType B {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel11", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel11 {
        
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType A {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("b")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FormelwertType B {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
}
