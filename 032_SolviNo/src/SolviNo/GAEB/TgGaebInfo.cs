/*
 * Carries the header data of an exchange file: format version, version date, creation date and
 * time, program names and a certificate flag. Optional value-type elements use a raw value, a
 * Specified flag and a nullable property that sets both, so XmlSerializer writes the element only
 * when a value was given. The Required and MaxLength annotations are metadata for validators;
 * XmlSerializer does not check them.
 */
namespace solvino.GAEB
{

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgGAEBInfo")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Informationen zum GAEB-Datenaustausch")]
    public class TgGaebInfo
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Version")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Version des GAEB DA XML")]
        public TgVersion Version { get; set; }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Datum der Ausgabe der GAEB-DA-XML Schnittstellendefinition")]
        [System.Xml.Serialization.XmlElementAttribute("VersDate")]
        public TgGaebVersDate VersDate { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Date", DataType = "date")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Datum")]
        public System.DateTime Date { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Time", DataType = "time")]
        [System.ComponentModel.DescriptionAttribute("Erstellungszeit der Datenaustauschdatei")]
        public System.DateTime TimeValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool TimeValueSpecified { get; set; }


        /// <summary>
        /// Nullable view over TimeValue and TimeValueSpecified. Setting through this property keeps
        /// the two raw members consistent with each other.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? Time
        {
            get
            {
                // On read, XmlSerializer sets TimeValueSpecified when a Time element is present,
                // so a parsed time shows up here.
                if (this.TimeValueSpecified)
                {
                    return new System.DateTime?(this.TimeValue);
                }
                else
                {
                    // An unset flag reads as null even if TimeValue still holds an earlier value.
                    return new System.DateTime?();
                }
            }
            set
            {
                // Null stores default(DateTime) and clears the flag, so the Time element is left
                // out on write.
                this.TimeValue = value.GetValueOrDefault();
                this.TimeValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgSystem")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DescriptionAttribute("Programmsystem")]
        public string ProgSystem { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgName")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DescriptionAttribute("Umsetzprogramm")]
        public string ProgName { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Certific")]
        [System.ComponentModel.DescriptionAttribute("Pruefzertifikat der benutzten Version GAEB DA XML liegt vor")]
        public TgCertific CertificValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool CertificValueSpecified { get; set; }


        /// <summary>
        /// Same pattern for the certificate element: null clears CertificValueSpecified and resets
        /// CertificValue to the enum's default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgCertific? Certific
        {
            get
            {
                if (this.CertificValueSpecified)
                {
                    return new TgCertific?(this.CertificValue);
                }
                else
                {
                    return new TgCertific?();
                }
            }
            set
            {
                // Assigning a value sets the flag, so the Certific element is then written.
                this.CertificValue = value.GetValueOrDefault();
                this.CertificValueSpecified = value.HasValue;
            }
        }
    }
}
