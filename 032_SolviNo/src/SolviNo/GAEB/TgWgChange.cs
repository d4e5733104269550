/*
 * Maps a GAEB wage-change block to XML through XmlSerializer. It holds a label for the reference
 * wage, an optional price reduction in percent, lists of references to the LV, lots, lot groups
 * and items, and a list of change rates. The lists are created in the constructor and written only
 * when they are non-empty. TgRefBoQ and TgRefLotGrp each carry a single IDRef attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    /// <summary>
    /// <para>Angabe der Mindestlohn- bzw Tariflohnaenderung nach dem Bauarbeitenschutzgesetz.</para>
    /// <para>TgGAEB: tgWgChange</para>
    /// 
    /// </summary>
    [Serializable, XmlType(TypeName = "tgWgChange"), System.ComponentModel.DescriptionAttribute("Lohnaenderung")]
    public class TgWgChange
    {
        /// <summary>
        /// Backing lists, each reached only through its public property; the constructor ensures
        /// none is null.
        /// </summary>
        [XmlIgnore]
        private List<TgRefBoQ> _refBoQ;
        [XmlIgnore]
        private List<TgRefBoQCtgy> _refLotNo;
        [XmlIgnore]
        private List<TgRefLotGrp> _refLotGrNo;
        [XmlIgnore]
        private List<TgRefItem> _refItem;
        [XmlIgnore]
        private List<decimal> _wgChangeRate;

        /// <summary>
        /// Creating all five lists lets deserialization add parsed references and rates to them,
        /// and lets each Specified getter read Count without a null check.
        /// </summary>
        public TgWgChange()
        {
            this._refBoQ = new List<TgRefBoQ>();
            this._refLotNo = new List<TgRefBoQCtgy>();
            this._refLotGrNo = new List<TgRefLotGrp>();
            this._refItem = new List<TgRefItem>();
            this._wgChangeRate = new List<decimal>();
        }

        /// <summary>
        /// <para>Bezeichnung massgebender Lohn</para>
        /// 
        /// </summary> 
        [RequiredAttribute(AllowEmptyStrings = true), MaxLength(120), System.ComponentModel.DescriptionAttribute("Bezeichnung massgebender Lohn"), XmlElement("LblRefWage")]
        public string LblRefWage { get; set; }
        /// <summary>
        /// <para>Minderung der Preise in Prozent</para>
        /// 
        /// </summary> 
        [XmlIgnore]
        public System.Nullable<decimal> RedPriceComp
        {
            get
            {
                // RedPriceCompValue is reported only while RedPriceCompValueSpecified is true.
                if (RedPriceCompValueSpecified)
                {
                    return RedPriceCompValue;
                }
                else
                {
                    System.Nullable<decimal> RedPriceCompValueRet = new System.Nullable<decimal>();
                    return RedPriceCompValueRet;
                }
            }
            // Null stores 0 and clears the flag, so no RedPriceComp element is written; 2.5m
            // stores 2.5, sets the flag and writes RedPriceComp with 2.5.
            set
            {
                RedPriceCompValue = value.GetValueOrDefault();
                RedPriceCompValueSpecified = value.HasValue;
            }
        }
        [XmlElement("RedPriceComp"), System.ComponentModel.DescriptionAttribute("Minderung der Preise in Prozent")]
        public decimal RedPriceCompValue { get; set; }
        [XmlIgnore]
        public bool RedPriceCompValueSpecified { get; set; }
        /// <summary>
        /// <para>Verweis auf das LV</para>
        /// 
        /// </summary> 
        [XmlElement("RefBoQ"), System.ComponentModel.DescriptionAttribute("Verweis auf das LV")]
        public List<TgRefBoQ> RefBoQ
        {
            get
            {
                return this._refBoQ;
            }
            private set
            {
                this._refBoQ = value;
            }
        }

        /// <summary>
        /// True once the list has an entry; with an empty list no RefBoQ element is written.
        /// </summary>
        [XmlIgnore]
        public bool RefBoQSpecified { get { return RefBoQ.Count != 0; } }

        /// <summary>
        /// <para>Verweis auf Los</para>
        /// 
        /// </summary> 
        [XmlElement("RefLotNo"), System.ComponentModel.DescriptionAttribute("Verweis auf Los")]
        public List<TgRefBoQCtgy> RefLotNo
        {
            get
            {
                return this._refLotNo;
            }
            private set
            {
                this._refLotNo = value;
            }
        }

        /// <summary>
        /// RefLotNo holds TgRefBoQCtgy entries under the element name RefLotNo, and this flag
        /// follows their Count.
        /// </summary>
        [XmlIgnore]
        public bool RefLotNoSpecified { get { return RefLotNo.Count != 0; } }

        /// <summary>
        /// <para>Verweis auf Losgruppe</para>
        /// 
        /// </summary> 
        [XmlElement("RefLotGrNo"), System.ComponentModel.DescriptionAttribute("Verweis auf Losgruppe")]
        public List<TgRefLotGrp> RefLotGrNo
        {
            get
            {
                return this._refLotGrNo;
            }
            private set
            {
                this._refLotGrNo = value;
            }
        }

        /// <summary>
        /// Each entry is a TgRefLotGrp, written as a RefLotGrNo element with an IDRef attribute.
        /// </summary>
        [XmlIgnore]
        public bool RefLotGrNoSpecified { get { return RefLotGrNo.Count != 0; } }

        /// <summary>
        /// <para>Verweis auf Position</para>
        /// 
        /// </summary> 
        [XmlElement("RefItem"), System.ComponentModel.DescriptionAttribute("Verweis auf Position")]
        public List<TgRefItem> RefItem
        {
            // Returns the live list of item references; entries added here are written as RefItem
            // elements.
            get
            {
                return this._refItem;
            }
            // Callers change the references only through the list returned by the getter.
            private set
            {
                this._refItem = value;
            }
        }

        [XmlIgnore]
        public bool RefItemSpecified { get { return RefItem.Count != 0; } }

        /// <summary>
        /// <para>Faktor der Lohnaenderung</para>
        /// 
        /// </summary> 
        [XmlElement("WgChangeRate"), System.ComponentModel.DescriptionAttribute("Faktor der Lohnaenderung")]
        public List<decimal> WgChangeRate
        {
            // Each decimal becomes its own WgChangeRate element, so a list holding 1.02m and 1.03m
            // writes two sibling elements in list order.
            get
            {
                return this._wgChangeRate;
            }
            private set
            {
                this._wgChangeRate = value;
            }
        }

        /// <summary>
        /// False for an empty rate list, which leaves out every WgChangeRate element.
        /// </summary>
        [XmlIgnore]
        public bool WgChangeRateSpecified { get { return WgChangeRate.Count != 0; } }
    }

    /// <summary>
    /// <para> Vereinfachter Reference Verweis, wegen Nutzung mit XmlAttribute neu definiert.</para>
    /// <para>Complex Type: tgRefBoQ</para>
    /// 
    /// </summary> 
    [Serializable, XmlType(TypeName = "tgRefBoQ"), System.ComponentModel.DescriptionAttribute("Verweis auf das LV")]
    public class TgRefBoQ
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; IdRef starts as null.
        /// </summary>
        public TgRefBoQ()
        {
        }

        /// <summary>
        /// <para>Referenzierter Wert</para>
        /// 
        /// </summary> 
        [RequiredAttribute(AllowEmptyStrings = true), XmlAttribute("IDRef")]
        public string IdRef { get; set; }
    } 

    /// <summary>
    /// <para> Verweis auf eine LosGruppe</para>
    /// <para>Complex Type: tgRefLotGrp</para>
    /// 
    /// </summary> 
    [Serializable, XmlType(TypeName = "tgRefLotGrp"), System.ComponentModel.DescriptionAttribute("Verweis auf eine LosGruppe")]
    public class TgRefLotGrp
    {
        /// <summary>
        /// Same shape as TgRefBoQ: one IDRef attribute whose Required rule, when validated, accepts
        /// an empty string and rejects only null.
        /// </summary>
        public TgRefLotGrp()
        {
        }

        /// <summary>
        /// <para>Referenzierter Wert</para>
        /// 
        /// </summary> 
        [RequiredAttribute(AllowEmptyStrings = true), XmlAttribute("IDRef")]
        public string IdRef { get; set; }
    } 
}
