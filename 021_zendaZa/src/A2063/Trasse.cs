namespace A2063 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;




    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel111 {

        private FormelwertType hField;

        private FormelwertType rField;

        private FormelwertType nField;

        private FormelwertType multiField;

        public Formel111() {
        }
        
        [XmlElementAttribute("H")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("r")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType R {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel112 {

        private FormelwertType hField;

        private FormelwertType rField;

        private FormelwertType nField;

        private FormelwertType multiField;

        public Formel112() {
        }
        
        [XmlElementAttribute("H")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("r")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType R {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel113 {

        private FormelwertType hField;

        private FormelwertType rField;

        private FormelwertType nField;

        private FormelwertType r2Field;

        private FormelwertType multiField;

        public Formel113() {
        }
        
        [XmlElementAttribute("H")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("r")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType R {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("r2")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType R2 {
            get {
                return this.r2Field;
            }
            set {
                this.r2Field = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel120 {

        private Formel120Punkte punkteField;

        private FormelwertType multiField;

        public Formel120() {
        }
        
        [XmlElementAttribute("Punkte")]
        [Required(AllowEmptyStrings=true)]
        public Formel120Punkte Punkte {
            get {
                return this.punkteField;
            }
            set {
                this.punkteField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Formel120Punkte", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01",AnonymousType = true)]
    public class Formel120Punkte {

        private List<FormelwertType> xField;

        private List<FormelwertType> yField;

        private FormelwertType nField;

        public Formel120Punkte() {
            this.xField = new List<FormelwertType>();
            this.yField = new List<FormelwertType>();
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }

        [XmlElementAttribute("x")]
        [Required(AllowEmptyStrings = true)]
        public List<FormelwertType> X {
            get {
                return this.xField;
            }
            private set {
                this.xField = value;
            }
        }
        
        [XmlElementAttribute("y")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> Y {
            get {
                return this.yField;
            }
            private set {
                this.yField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel121 {

        private FormelwertType hField;

        private Formel120Punkte punkteField;

        private FormelwertType multiField;

        public Formel121() {
        }
        
        [XmlElementAttribute("H")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("Punkte")]
        [Required(AllowEmptyStrings=true)]
        public Formel120Punkte Punkte {
            get {
                return this.punkteField;
            }
            set {
                this.punkteField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel122 {

        private FormelwertType hField;

        private Formel120Punkte punkteField;

        private FormelwertType multiField;

        public Formel122() {
        }
        
        [XmlElementAttribute("H")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("Punkte")]
        [Required(AllowEmptyStrings=true)]
        public Formel120Punkte Punkte {
            get {
                return this.punkteField;
            }
            set {
                this.punkteField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel126 {

        private FormelwertType kField;

        private FormelwertType lField;

        private FormelwertType mField;

        private Formel126Punkte punkteField;

        private FormelwertType hkField;

        private FormelwertType hlField;

        private FormelwertType hmField;

        public Formel126() {
        }
        
        [XmlElementAttribute("k")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType K {
            get {
                return this.kField;
            }
            set {
                this.kField = value;
            }
        }
        
        [XmlElementAttribute("l")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlElementAttribute("m")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        [XmlElementAttribute("Punkte")]
        [Required(AllowEmptyStrings=true)]
        public Formel126Punkte Punkte {
            get {
                return this.punkteField;
            }
            set {
                this.punkteField = value;
            }
        }
        
        [XmlElementAttribute("Hk")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType Hk {
            get {
                return this.hkField;
            }
            set {
                this.hkField = value;
            }
        }
        
        [XmlElementAttribute("Hl")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType Hl {
            get {
                return this.hlField;
            }
            set {
                this.hlField = value;
            }
        }
        
        [XmlElementAttribute("Hm")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType Hm {
            get {
                return this.hmField;
            }
            set {
                this.hmField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Formel126Punkte", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01",AnonymousType = true)]
    public class Formel126Punkte {

        private List<FormelwertType> xField;

        private List<FormelwertType> yField;

        private FormelwertType nField;

        public Formel126Punkte() {
            this.xField = new List<FormelwertType>();
            this.yField = new List<FormelwertType>();
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("x")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> X {
            get {
                return this.xField;
            }
            private set {
                this.xField = value;
            }
        }
        
        [XmlElementAttribute("y")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> Y {
            get {
                return this.yField;
            }
            private set {
                this.yField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel127 {

        private FormelwertType hField;

        private Formel127Grundfläche grundflächeField;

        private Formel127Deckfläche deckflächeField;

        private Formel127Kanten kantenField;

        private FormelwertType multiField;

        public Formel127() {
        }
        
        [XmlElementAttribute("H")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("Grundfläche")]
        [Required(AllowEmptyStrings=true)]
        public Formel127Grundfläche Grundfläche {
            get {
                return this.grundflächeField;
            }
            set {
                this.grundflächeField = value;
            }
        }
        
        [XmlElementAttribute("Deckfläche")]
        [Required(AllowEmptyStrings=true)]
        public Formel127Deckfläche Deckfläche {
            get {
                return this.deckflächeField;
            }
            set {
                this.deckflächeField = value;
            }
        }
        
        [XmlElementAttribute("Kanten")]
        [Required(AllowEmptyStrings=true)]
        public Formel127Kanten Kanten {
            get {
                return this.kantenField;
            }
            set {
                this.kantenField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Formel127Grundfläche", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01",AnonymousType = true)]
    public class Formel127Grundfläche {

        private List<FormelwertType> xField;

        private List<FormelwertType> yField;

        private FormelwertType nField;

        public Formel127Grundfläche() {
            this.xField = new List<FormelwertType>();
            this.yField = new List<FormelwertType>();
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("x")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> X {
            get {
                return this.xField;
            }
            private set {
                this.xField = value;
            }
        }
        
        [XmlElementAttribute("y")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> Y {
            get {
                return this.yField;
            }
            private set {
                this.yField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Formel127Deckfläche", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01",AnonymousType = true)]
    public class Formel127Deckfläche {

        private List<FormelwertType> xField;

        private List<FormelwertType> yField;

        private FormelwertType mField;

        public Formel127Deckfläche() {
            this.xField = new List<FormelwertType>();
            this.yField = new List<FormelwertType>();
        }
        
        [XmlElementAttribute("m")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        [XmlElementAttribute("x_")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> X {
            get {
                return this.xField;
            }
            private set {
                this.xField = value;
            }
        }
        
        [XmlElementAttribute("y_")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> Y {
            get {
                return this.yField;
            }
            private set {
                this.yField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Formel127Kanten", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01",AnonymousType = true)]
    public class Formel127Kanten {

        private List<FormelwertType> kField;

        private List<FormelwertType> k1Field;

        private FormelwertType nField;

        public Formel127Kanten() {
            this.kField = new List<FormelwertType>();
            this.k1Field = new List<FormelwertType>();
        }
        
        [XmlElementAttribute("N")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("K")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> K {
            get {
                return this.kField;
            }
            private set {
                this.kField = value;
            }
        }
        
        [XmlElementAttribute("K_")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> K1 {
            get {
                return this.k1Field;
            }
            private set {
                this.k1Field = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel128 {

        private Formel120Punkte punkteField;

        private FormelwertType aiField;

        private FormelwertType multiField;

        public Formel128() {
        }
        
        [XmlElementAttribute("Punkte")]
        [Required(AllowEmptyStrings=true)]
        public Formel120Punkte Punkte {
            get {
                return this.punkteField;
            }
            set {
                this.punkteField = value;
            }
        }
        
        [XmlElementAttribute("ai")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType Ai {
            get {
                return this.aiField;
            }
            set {
                this.aiField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel129 {

        private Formel120Punkte punkteField;

        private FormelwertType aiField;

        private WinkelwertType betaiField;

        private WinkelwertType gammaiField;

        public Formel129() {
        }
        
        [XmlElementAttribute("Punkte")]
        [Required(AllowEmptyStrings=true)]
        public Formel120Punkte Punkte {
            get {
                return this.punkteField;
            }
            set {
                this.punkteField = value;
            }
        }
        
        [XmlElementAttribute("ai")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType Ai {
            get {
                return this.aiField;
            }
            set {
                this.aiField = value;
            }
        }
        
        [XmlElementAttribute("Betai")]
        [Required(AllowEmptyStrings=true)]
        public WinkelwertType Betai {
            get {
                return this.betaiField;
            }
            set {
                this.betaiField = value;
            }
        }
        
        [XmlElementAttribute("Gammai")]
        [Required(AllowEmptyStrings=true)]
        public WinkelwertType Gammai {
            get {
                return this.gammaiField;
            }
            set {
                this.gammaiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel136 {

        private Formel136Punkte punkteField;

        private Formel136Prismen prismenField;

        private FormelwertType multiField;

        public Formel136() {
        }
        
        [XmlElementAttribute("Punkte")]
        [Required(AllowEmptyStrings=true)]
        public Formel136Punkte Punkte {
            get {
                return this.punkteField;
            }
            set {
                this.punkteField = value;
            }
        }
        
        [XmlElementAttribute("Prismen")]
        [Required(AllowEmptyStrings=true)]
        public Formel136Prismen Prismen {
            get {
                return this.prismenField;
            }
            set {
                this.prismenField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Formel136Punkte", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01",AnonymousType = true)]
    public class Formel136Punkte {

        private List<FormelwertType> xField;

        private List<FormelwertType> yField;

        private List<FormelwertType> zField;

        private FormelwertType nField;

        public Formel136Punkte() {
            this.xField = new List<FormelwertType>();
            this.yField = new List<FormelwertType>();
            this.zField = new List<FormelwertType>();
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("x")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> X {
            get {
                return this.xField;
            }
            private set {
                this.xField = value;
            }
        }
        
        [XmlElementAttribute("y")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> Y {
            get {
                return this.yField;
            }
            private set {
                this.yField = value;
            }
        }
        
        [XmlElementAttribute("z")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> Z {
            get {
                return this.zField;
            }
            private set {
                this.zField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Formel136Prismen", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01",AnonymousType = true)]
    public class Formel136Prismen {

        private FormelwertType mField;

        private List<FormelwertType> kj1Field;

        private List<FormelwertType> kj2Field;

        private List<FormelwertType> kj3Field;

        public Formel136Prismen() {
            this.kj1Field = new List<FormelwertType>();
            this.kj2Field = new List<FormelwertType>();
            this.kj3Field = new List<FormelwertType>();
        }
        
        [XmlElementAttribute("m")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        [XmlElementAttribute("Kj1")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> Kj1 {
            get {
                return this.kj1Field;
            }
            private set {
                this.kj1Field = value;
            }
        }
        
        [XmlElementAttribute("Kj2")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> Kj2 {
            get {
                return this.kj2Field;
            }
            private set {
                this.kj2Field = value;
            }
        }
        
        [XmlElementAttribute("Kj3")]
        [Required(AllowEmptyStrings=true)]
        public List<FormelwertType> Kj3 {
            get {
                return this.kj3Field;
            }
            private set {
                this.kj3Field = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel141 {

        private FormelwertType bField;

        private FormelwertType mField;

        private FormelwertType n1Field;

        private FormelwertType nField;

        private FormelwertType hField;

        private FormelwertType lField;

        private FormelwertType multiField;

        public Formel141() {
        }
        
        [XmlElementAttribute("b")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType B {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        [XmlElementAttribute("m")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        [XmlElementAttribute("n1")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N1 {
            get {
                return this.n1Field;
            }
            set {
                this.n1Field = value;
            }
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("H")]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("l")]
        public FormelwertType L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel142 {

        private FormelwertType bField;

        private FormelwertType mField;

        private FormelwertType n1Field;

        private FormelwertType hField;

        private FormelwertType lField;

        private FormelwertType multiField;

        public Formel142() {
        }
        
        [XmlElementAttribute("b")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType B {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        [XmlElementAttribute("m")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        [XmlElementAttribute("n1")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N1 {
            get {
                return this.n1Field;
            }
            set {
                this.n1Field = value;
            }
        }
        
        [XmlElementAttribute("H")]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("l")]
        public FormelwertType L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel143 {

        private FormelwertType bField;

        private FormelwertType mField;

        private FormelwertType nField;

        private FormelwertType hField;

        private FormelwertType lField;

        private FormelwertType multiField;

        public Formel143() {
        }
        
        [XmlElementAttribute("b")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType B {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        [XmlElementAttribute("m")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("H")]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("l")]
        public FormelwertType L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel144 {

        private FormelwertType bField;

        private FormelwertType mField;

        private FormelwertType hField;

        private FormelwertType lField;

        private FormelwertType multiField;

        public Formel144() {
        }
        
        [XmlElementAttribute("b")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType B {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        [XmlElementAttribute("m")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        [XmlElementAttribute("H")]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("l")]
        public FormelwertType L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel145 {

        private FormelwertType bField;

        private FormelwertType mField;

        private FormelwertType nField;

        private FormelwertType hField;

        private FormelwertType multiField;

        public Formel145() {
        }
        
        [XmlElementAttribute("b")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType B {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        [XmlElementAttribute("m")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        [XmlElementAttribute("n")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        [XmlElementAttribute("H")]
        [Required(AllowEmptyStrings=true)]
        public FormelwertType H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get {
                return this.multiField;
            }
            set {
                this.multiField = value;
            }
        }
    }
}
