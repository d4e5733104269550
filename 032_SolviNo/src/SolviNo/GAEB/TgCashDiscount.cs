/*
 * Maps GAEB cash-discount data to XML through XmlSerializer. TgCashDiscount holds the payment-term
 * days, an optional date and a percentage, and TgCashDiscDays carries the day kind and count as
 * attributes. Each optional value pairs an ignored nullable property with a serialized value and a
 * Specified flag, and the element or attribute is written only while that flag is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    /// <summary>
    /// <para>Skontoinformationen</para>
    /// <para>Complex Type: tgCashDiscount</para>
    /// 
    /// </summary> 
    [Serializable, XmlType(TypeName = "tgCashDiscount")]
    public class TgCashDiscount
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; CashDiscDays starts null and
        /// DiscountPcnt starts at zero.
        /// </summary>
        public TgCashDiscount()
        {
        }

        /// <summary>
        /// <para>Zahlungsfrist in Tagen</para>
        /// 
        /// </summary> 
        [XmlElement("CashDiscDays"), System.ComponentModel.DescriptionAttribute("Zahlungsfrist in Tagen")]
        public TgCashDiscountCashDiscDays CashDiscDays { get; set; }
        /// <summary>
        /// <para>Zahlungsziel</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<System.DateTime> CashDiscDate
        {
            get
            {
                // The flag decides the result, so this returns null even when CashDiscDateValue
                // was assigned directly without setting the flag.
                if (CashDiscDateValueSpecified)
                {
                    return CashDiscDateValue;
                }
                else
                {
                    System.Nullable<System.DateTime> CashDiscDateValueRet = new System.Nullable<System.DateTime>();
                    return CashDiscDateValueRet;
                }
            }
            set
            {
                // Null stores default(DateTime) and clears the flag, so no CashDiscDate element is
                // written; a value sets both, and only its date part is written because of
                // DataType date.
                CashDiscDateValue = value.GetValueOrDefault();
                CashDiscDateValueSpecified = value.HasValue;
            }
        }
        [XmlElement("CashDiscDate", DataType = "date"), System.ComponentModel.DescriptionAttribute("Zahlungsziel")]
        public System.DateTime CashDiscDateValue { get; set; }
        [XmlIgnore]
        public bool CashDiscDateValueSpecified { get; set; }
        /// <summary>
        /// DiscountPcnt is a plain decimal with no Specified flag, so it is written every time, as
        /// 0 if never assigned.
        /// </summary>
        [RequiredAttribute(AllowEmptyStrings = true), XmlElement("DiscountPcnt")]
        public decimal DiscountPcnt { get; set; }
    }

    /// <summary>
    /// <para>Complex Type: TgCashDiscountCashDiscDays</para>
    /// 
    /// </summary> 
    [Serializable, XmlType(TypeName = "TgCashDiscountCashDiscDays")]
    public class TgCashDiscountCashDiscDays : TgCashDiscDays
    {
        /// <summary>
        /// Adds no members; it gives CashDiscDays its own XML type name, registered through the
        /// XmlInclude on TgCashDiscDays.
        /// </summary>
        public TgCashDiscountCashDiscDays()
        {
        }
    } 

    /// <summary>
    /// <para>Typangabe der Zahlungsfrist in Tagen</para>
    /// <para>Complex Type: tgCashDiscDays</para>
    /// 
    /// </summary> 
    [Serializable, XmlInclude(typeof(TgCashDiscountCashDiscDays)), XmlType(TypeName = "tgCashDiscDays")]
    public class TgCashDiscDays
    {
        public TgCashDiscDays()
        {
        }

        /// <summary>
        /// <para>Zahlungsfristart (Arbeitstage, Wochentage, Kalendertage)</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<TgCashDiscDaysTypeOfDays> TypeOfDays
        {
            get
            {
                if (TypeOfDaysValueSpecified)
                {
                    return TypeOfDaysValue;
                }
                else
                {
                    System.Nullable<TgCashDiscDaysTypeOfDays> TypeOfDaysValueRet = new System.Nullable<TgCashDiscDaysTypeOfDays>();
                    return TypeOfDaysValueRet;
                }
            }
            set
            {
                // Same mapping for an attribute: with the flag false, TypeOfDays is left out
                // rather than written as the enum's zero value.
                TypeOfDaysValue = value.GetValueOrDefault();
                TypeOfDaysValueSpecified = value.HasValue;
            }
        }
        [XmlAttribute("TypeOfDays")]
        public TgCashDiscDaysTypeOfDays TypeOfDaysValue { get; set; }
        [XmlIgnore]
        public bool TypeOfDaysValueSpecified { get; set; }
        /// <summary>
        /// <para>Zahl der Tage bis zur Zahlungsfrist</para>
        /// 
        /// </summary> 
        [XmlAttribute("Days")]
        public string Days { get; set; }
    } 
}
