#pragma warning disable 1591

namespace A2063
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using solvino;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("kontakt-adresse.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KontaktAdresseType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("strasse")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Strasse { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ort")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Ort { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("plz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(10)]
        public string Plz { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("land")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(3)]
        public string Land { get; set; }

        public KontaktAdresseType()
        {
        }
        
        public KontaktAdresseType(Organization organization)
        {
            Strasse = organization.StreetName;  

            Ort = organization.City;

            Plz = organization.PostalZip;

            Land = organization.Country;

        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("kontakt-kommunikation.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KontaktKommunikationType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adresse")]
        public KontaktAdresseType Adresse { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("telefon")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        public string Telefon { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fax")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        public string Fax { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("email")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string Email { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("www")]
        public string Www { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zusatzinfo")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string Zusatzinfo { get; set; }

        public KontaktKommunikationType()
        {
        }
        
        public KontaktKommunikationType(Organization organization)
        {
                Telefon =
                organization
                .GlobalCallNumber;


            Www =
                @"https://www.company.example/";


            Adresse = new KontaktAdresseType(organization); 

        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("kontakt-firma.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KontaktFirmaType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Name { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kommunikation")]
        public KontaktKommunikationType Kommunikation { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kontaktperson")]
        public KontaktPersonType Kontaktperson { get; set; }

        public KontaktFirmaType()
        {
        }
        
        public KontaktFirmaType(Organization organization)
        {

            Name =
                organization.OrganizationName; 

            Kommunikation = new KontaktKommunikationType(organization);

        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KontaktTypePerson))]
    [System.Xml.Serialization.XmlTypeAttribute("kontakt-person.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KontaktPersonType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nachname")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Nachname { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vorname")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Vorname { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kommunikation")]
        public KontaktKommunikationType Kommunikation { get; set; }

        public KontaktPersonType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("kontakt.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KontaktType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("firma")]
        public KontaktFirmaType Firma { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("person")]
        public KontaktTypePerson Person { get; set; }

        public KontaktType()
        {
        }
        
        public KontaktType(Organization organization)
        {

            Firma = 

                new KontaktFirmaType(organization); 
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("KontaktTypePerson", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KontaktTypePerson : KontaktPersonType
    {
        public KontaktTypePerson()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("langtext.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LangtextType : FormatmemoType
    {
        public LangtextType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("langtext-albl.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LangtextAlblType : FormatmemoAlblType
    {
        public LangtextAlblType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("preisanteilmodell.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PreisanteilmodellType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preisanteile")]
        public PreisanteilmodellTypePreisanteile Preisanteile { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("keinepreisanteile")]
        public object Keinepreisanteile { get; set; }

        public PreisanteilmodellType()
        {
            this.Preisanteile = new PreisanteilmodellTypePreisanteile();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PreisanteilmodellTypePreisanteile", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PreisanteilmodellTypePreisanteile
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preisanteilbez")]
        public PreisanteilmodellTypePreisanteilePreisanteilbez Preisanteilbez { get; set; }

        public PreisanteilmodellTypePreisanteile()
        {
            this.Preisanteilbez = new PreisanteilmodellTypePreisanteilePreisanteilbez();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PreisanteilmodellTypePreisanteilePreisanteilbez", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PreisanteilmodellTypePreisanteilePreisanteilbez
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preisanteil1bez")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(10)]
        public string Preisanteil1Bez { get; set; } =
            "Lohn";         

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preisanteil2bez")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(10)]
        public string Preisanteil2Bez { get; set; } =
            "Stoff";

        public PreisanteilmodellTypePreisanteilePreisanteilbez()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("betragmitpreisanteilen.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BetragmitpreisanteilenType
    {
        [XmlElement("preisanteil1")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public decimal Preisanteil1Value { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Preisanteil1ValueSpecified { get; set; }

        [XmlIgnore]
        public decimal? Preisanteil1
        {
            get => Preisanteil1ValueSpecified ? (decimal?)Preisanteil1Value : null;
            set
            {
                Preisanteil1Value = value ?? default;
                Preisanteil1ValueSpecified = value != null;
            }
        }
        [XmlElement("preisanteil2")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public decimal Preisanteil2Value { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Preisanteil2ValueSpecified { get; set; }

        [XmlIgnore]
        public decimal? Preisanteil2
        {
            get => Preisanteil2ValueSpecified ? (decimal?)Preisanteil2Value : null;
            set
            {
                Preisanteil2Value = value ?? default;
                Preisanteil2ValueSpecified = value != null;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gesamt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public decimal Gesamt { get; set; }

        public BetragmitpreisanteilenType()
        {
            
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("grafikelement.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GrafikelementType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bezeichnung { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("format")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public GrafikformatType Format { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("daten", DataType="base64Binary")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(65536)]
        public byte[] Daten { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
        public string Id { get; set; }

        public GrafikelementType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("dateielement.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DateielementType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("relativerpfad")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\.\\\\(([\\s\\S]+|(\\.\\.))\\\\)*[\\s\\S]+\\.[\\s\\S]+")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(200)]
        public string Relativerpfad { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datum", DataType="date")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public System.DateTime Datum { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bezeichnung { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
        public string Id { get; set; }

        public DateielementType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lb-kommentar.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LbKommentarType : FormatmemoType
    {

        public LbKommentarType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lb-aenderungskennzeichnungen.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LbAenderungskennzeichnungenType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lbversion")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(ushort), "1", "999")]
        public ushort Lbversion { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aenderungsumfang")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public LbAenderungsumfangType AenderungsumfangValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AenderungsumfangValueSpecified { get; set; }

        [XmlIgnore]
        public LbAenderungsumfangType? Aenderungsumfang
        {
            get => AenderungsumfangValueSpecified ? (LbAenderungsumfangType?)AenderungsumfangValue : null;
            set
            {
                AenderungsumfangValue = value ?? default;
                AenderungsumfangValueSpecified = value != null;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aenderungsbeschreibung")]
        public FormatmemoType Aenderungsbeschreibung { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vorherigeposition")]
        public LbPosnrRefType Vorherigeposition { get; set; }

        public LbAenderungskennzeichnungenType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lb-posnr-ref.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LbPosnrRefType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lg")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Lg { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ulg")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Ulg { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gtnr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Gtnr { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ftnr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]*")]
        public string Ftnr { get; set; }

        public LbPosnrRefType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lb-kenndaten.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LbKenndatenType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bezeichnung { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("herausgeber")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public KontaktType Herausgeber { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lbkennung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(10)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z.-]+")]
        public string Lbkennung { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("versionsnummer")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(ushort), "1", "999")]
        public ushort Versionsnummer { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("versionsdatum", DataType="date")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public System.DateTime Versionsdatum { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("status")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public LbFreigabestatusType Status { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("downloadurl")]
        public string Downloadurl { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnungteilausgabe")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bezeichnungteilausgabe { get; set; }

        public LbKenndatenType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lb-kenndaten-preisdatenbestand.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LbKenndatenPreisdatenbestandType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bezeichnung { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("herausgeber")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public KontaktType Herausgeber { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datum", DataType="date")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public System.DateTime Datum { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preisanteilmodell")]
        public PreisanteilmodellType Preisanteilmodell { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wkz")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Wkz { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public FormatmemoType Kommentar { get; set; }

        public LbKenndatenPreisdatenbestandType()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lb-svb.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LbSvbType
    {
        [XmlIgnore]
        private System.Collections.Generic.List<LbElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklinks;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vorbemerkung")]
        public LangtextType Vorbemerkung { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("grafiklinks")]
        [System.Xml.Serialization.XmlArrayItemAttribute("grafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<LbElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklinks
        {
            get => _grafiklinks;
            private set => _grafiklinks = value;
        }

        [XmlIgnore]
        public bool GrafiklinksSpecified => Grafiklinks.Count != 0;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public LbKommentarType Kommentar { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aenderungskennzeichnungen")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public LbAenderungskennzeichnungenType Aenderungskennzeichnungen { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public HerkunftskennzeichenType HerkunftskennzeichenValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool HerkunftskennzeichenValueSpecified { get; set; }

        [XmlIgnore]
        public HerkunftskennzeichenType? Herkunftskennzeichen
        {
            get => HerkunftskennzeichenValueSpecified ? (HerkunftskennzeichenType?)HerkunftskennzeichenValue : null;
            set
            {
                HerkunftskennzeichenValue = value ?? default;
                HerkunftskennzeichenValueSpecified = value != null;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nichtinteilausgabe")]
        public object Nichtinteilausgabe { get; set; }

        public LbSvbType()
        {
            _grafiklinks = new System.Collections.Generic.List<LbElementBasisdatenGroupGrafiklinksGrafiklink>();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("LbElementBasisdatenGroupGrafiklinks", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LbElementBasisdatenGroupGrafiklinks
    {
        [XmlIgnore]
        private System.Collections.Generic.List<LbElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklink;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("grafiklink")]
        public System.Collections.Generic.List<LbElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklink
        {
            get => _grafiklink;
            private set => _grafiklink = value;
        }
        [XmlIgnore]
        public bool GrafiklinkSpecified => Grafiklink.Count != 0;

        public LbElementBasisdatenGroupGrafiklinks()
        {
            _grafiklink = new System.Collections.Generic.List<LbElementBasisdatenGroupGrafiklinksGrafiklink>();
        }
    }
}

#pragma warning restore 1591
