namespace A2063
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlType("OnreSchlussrechnung", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OnreSchlussrechnung {
        
        public OnreSchlussrechnung()
        {
            this._leistungsteiltabelle = new System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil>();
            this._umrechnungsprozentsaetze = new System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp>();
            this._mengenberechnung = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl>();
        }

        [System.Xml.Serialization.XmlElementAttribute("rechnungsnummer")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        public string Rechnungsnummer
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("rechnungsdatum", DataType = "date")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime RechnungsdatumValue
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RechnungsdatumValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Nullable<System.DateTime> Rechnungsdatum
        {
            get
            {
                if ((this.RechnungsdatumValueSpecified == false))
                {
                    return new System.Nullable<System.DateTime>();
                }
                else
                {
                    return new System.Nullable<System.DateTime>(this.RechnungsdatumValue);
                }
            }
            set
            {
                this.RechnungsdatumValue = value.GetValueOrDefault();
                this.RechnungsdatumValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public FormatmemoType Kommentar
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("fremdbelegnummer")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        public string Fremdbelegnummer
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> _leistungsteiltabelle;

        [System.Xml.Serialization.XmlArray("leistungsteiltabelle")]
        [System.Xml.Serialization.XmlArrayItem("leistungsteil", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> Leistungsteiltabelle
        {
            get
            {
                return this._leistungsteiltabelle;
            }
            private set
            {
                this._leistungsteiltabelle = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> _umrechnungsprozentsaetze;

        [System.Xml.Serialization.XmlArray("umrechnungsprozentsaetze")]
        [System.Xml.Serialization.XmlArrayItem("pp", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> Umrechnungsprozentsaetze
        {
            get
            {
                return this._umrechnungsprozentsaetze;
            }
            private set
            {
                this._umrechnungsprozentsaetze = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool UmrechnungsprozentsaetzeSpecified
        {
            get
            {
                return (this.Umrechnungsprozentsaetze.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hilfsberechnungen")]
        public MebeHilfsberechnungenType Hilfsberechnungen
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> _mengenberechnung;

        [System.Xml.Serialization.XmlArray("mengenberechnung")]
        [System.Xml.Serialization.XmlArrayItem("ambl", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> Mengenberechnung
        {
            get
            {
                return this._mengenberechnung;
            }
            private set
            {
                this._mengenberechnung = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool MengenberechnungSpecified
        {
            get
            {
                return (this.Mengenberechnung.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("rechnungsbetraege")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public OnreBodyGroupRechnungsbetraege Rechnungsbetraege
        {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType("OnreRegierechnung", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreRegierechnung {
        [System.Xml.Serialization.XmlElementAttribute("rechnungsnummer")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        public string Rechnungsnummer
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rechnungsdatum", DataType = "date")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime RechnungsdatumValue
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RechnungsdatumValueSpecified
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.Nullable<System.DateTime> Rechnungsdatum
        {
            get
            {
                if ((this.RechnungsdatumValueSpecified == false))
                {
                    return new System.Nullable<System.DateTime>();
                }
                else
                {
                    return new System.Nullable<System.DateTime>(this.RechnungsdatumValue);
                }
            }
            set
            {
                this.RechnungsdatumValue = value.GetValueOrDefault();
                this.RechnungsdatumValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public FormatmemoType Kommentar
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("fremdbelegnummer")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        public string Fremdbelegnummer
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> _leistungsteiltabelle;
        
        [System.Xml.Serialization.XmlArray("leistungsteiltabelle")]
        [System.Xml.Serialization.XmlArrayItem("leistungsteil", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> Leistungsteiltabelle
        {
            get {
                return this._leistungsteiltabelle;
            }
            private set {
                this._leistungsteiltabelle = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> _umrechnungsprozentsaetze;
        
        [System.Xml.Serialization.XmlArray("umrechnungsprozentsaetze")]
        [System.Xml.Serialization.XmlArrayItem("pp", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> Umrechnungsprozentsaetze {
            get {
                return this._umrechnungsprozentsaetze;
            }
            private set {
                this._umrechnungsprozentsaetze = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool UmrechnungsprozentsaetzeSpecified {
            get {
                return (this.Umrechnungsprozentsaetze.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hilfsberechnungen")]
        public MebeHilfsberechnungenType Hilfsberechnungen
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> _mengenberechnung;
        
        [System.Xml.Serialization.XmlArray("mengenberechnung")]
        [System.Xml.Serialization.XmlArrayItem("ambl", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> Mengenberechnung {
            get {
                return this._mengenberechnung;
            }
            private set {
                this._mengenberechnung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool MengenberechnungSpecified {
            get {
                return (this.Mengenberechnung.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rechnungsbetraege")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public OnreBodyGroupRechnungsbetraege Rechnungsbetraege
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(uint), "1", "99999")]
        public uint Nr
        {
            get;
            set;
        }
        
        public OnreRegierechnung() {
            this._leistungsteiltabelle = new System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil>();
            this._umrechnungsprozentsaetze = new System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp>();
            this._mengenberechnung = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType("OnreEinzelrechnung", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreEinzelrechnung {
        [System.Xml.Serialization.XmlElementAttribute("rechnungsnummer")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        public string Rechnungsnummer {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rechnungsdatum", DataType = "date")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime RechnungsdatumValue
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RechnungsdatumValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.Nullable<System.DateTime> Rechnungsdatum {
            get {
                if ((this.RechnungsdatumValueSpecified == false)) {
                    return new System.Nullable<System.DateTime>();
                }
                else {
                    return new System.Nullable<System.DateTime>(this.RechnungsdatumValue);
                }
            }
            set {
                this.RechnungsdatumValue = value.GetValueOrDefault();
                this.RechnungsdatumValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public FormatmemoType Kommentar {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fremdbelegnummer")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        public string Fremdbelegnummer {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> _leistungsteiltabelle;
        
        [System.Xml.Serialization.XmlArray("leistungsteiltabelle")]
        [System.Xml.Serialization.XmlArrayItem("leistungsteil", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> Leistungsteiltabelle {
            get {
                return this._leistungsteiltabelle;
            }
            private set {
                this._leistungsteiltabelle = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> _umrechnungsprozentsaetze;
        
        [System.Xml.Serialization.XmlArray("umrechnungsprozentsaetze")]
        [System.Xml.Serialization.XmlArrayItem("pp", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> Umrechnungsprozentsaetze {
            get {
                return this._umrechnungsprozentsaetze;
            }
            private set {
                this._umrechnungsprozentsaetze = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool UmrechnungsprozentsaetzeSpecified {
            get {
                return (this.Umrechnungsprozentsaetze.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hilfsberechnungen")]
        public MebeHilfsberechnungenType Hilfsberechnungen {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> _mengenberechnung;
        
        [System.Xml.Serialization.XmlArray("mengenberechnung")]
        [System.Xml.Serialization.XmlArrayItem("ambl", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> Mengenberechnung {
            get {
                return this._mengenberechnung;
            }
            private set {
                this._mengenberechnung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool MengenberechnungSpecified {
            get {
                return (this.Mengenberechnung.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rechnungsbetraege")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public OnreBodyGroupRechnungsbetraege Rechnungsbetraege {
            get;
            set;
        }
        
        public OnreEinzelrechnung() {
            this._leistungsteiltabelle = new System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil>();
            this._umrechnungsprozentsaetze = new System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp>();
            this._mengenberechnung = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl>();
        }
    }

    [System.Xml.Serialization.XmlType("OnreNurmengenermittlung", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OnreNurmengenermittlung
    {
        [System.Xml.Serialization.XmlElementAttribute("bearbeitungsstand", DataType = "date")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public System.DateTime Bearbeitungsstand
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> _mengenberechnung;

        [System.Xml.Serialization.XmlArray("mengenberechnung")]
        [System.Xml.Serialization.XmlArrayItem("ambl", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> Mengenberechnung
        {
            get
            {
                return this._mengenberechnung;
            }
            private set
            {
                this._mengenberechnung = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public FormatmemoType Kommentar
        {
            get;
            set;
        }

        public OnreNurmengenermittlung()
        {
            this._mengenberechnung = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl>();
        }

        /// <summary>
        /// Decodes the list of quantities for a PL-Modul into a OnreMengenberechnungGroupMengenberechnungAmbl-Object
        /// </summary>
        /// <param name="allQuantities">List of Position-Objects</param>
        public OnreNurmengenermittlung(System.Collections.Generic.List<callator.Datenart11> allQuantities, FormatmemoType comment) : this()
        {
            var objectQuantities = GetObjectChunks(allQuantities);
            this.Kommentar = comment;
            string bezeichnung = "";
            OnreMengenberechnungGroupMengenberechnungAmbl ambl=null;
            foreach (var chunk in objectQuantities)
            {
                if (chunk.Quantities[0].flag == callator.Datenart11.Kennzeichen.Stern)
                {
                    bezeichnung = chunk.Quantities[0].commentText;
                }
                ambl = new OnreMengenberechnungGroupMengenberechnungAmbl();
                ambl.Nr = chunk.Quantities[0].pageNumber;
                ambl.Bezeichnung = bezeichnung;
                _mengenberechnung.Add(ambl);
                var quantities = GetOZChunks(chunk.Quantities);
                foreach (var quantityBlock in quantities)
                {
                    ambl.PZeile.Add(new OnreMengenberechnungGroupMengenberechnungAmblPZeile(quantityBlock.Quantities,bezeichnung));
                }
            }
        }

        /// <summary>
        /// Splits the list into chunks, so we can recode for every moID
        /// </summary>
        List<QuantityChunk> GetObjectChunks(List<callator.Datenart11> allQuantities)
        {
            Guid currentMoID = Guid.Empty;
            List<QuantityChunk> ret = new List<QuantityChunk>();
            QuantityChunk currentPayload = new QuantityChunk();
            foreach (var position in allQuantities)
            {
                if (position.moID != currentMoID)
                {
                    // reached a new page, create a new chunk
                    if (currentPayload.Quantities.Count > 0)
                    {
                        ret.Add(currentPayload);
                    }

                    currentMoID = position.moID;
                    currentPayload = new QuantityChunk();
                }

                currentPayload.Quantities.Add(position);
            }

            if (currentPayload.Quantities.Count > 0)
            {
                ret.Add(currentPayload);
            }

            return ret;
        }
        /// <summary>
        /// splits the list into chunks, so we can recode the p Blocks
        /// </summary>
        List<QuantityChunk> GetOZChunks(List<callator.Datenart11> objectQuantities)
        {
            string currentOZ = "";
            List<QuantityChunk> ret = new List<QuantityChunk>();
            QuantityChunk currentPayload = new QuantityChunk();
            foreach (var position in objectQuantities)
            {
                if (position.OZ != currentOZ)
                {
                    // reached a new StLB-Block, create a new chunk
                    if (currentPayload.Quantities.Count > 0)
                    {
                        ret.Add(currentPayload);
                    }

                    currentOZ = position.OZ;
                    currentPayload = new QuantityChunk();
                }

                currentPayload.Quantities.Add(position);
            }

            if (currentPayload.Quantities.Count > 0)
            {
                ret.Add(currentPayload);
            }

            return ret;
        }
    }
    public class QuantityChunk 
    {
        public QuantityChunk()
        {
            Quantities = new List<callator.Datenart11>();
        }
        public List<callator.Datenart11> Quantities { get; set; }
    }
}
