/*
 * Models a GAEB item list for XmlSerializer as five independent lists: remarks, performance
 * descriptions, items, markup items and master agreement items. Each list is written as repeated
 * elements named by its XmlElement attribute. The constructor creates every list, and callers add
 * entries through the getters. Each list has a read-only companion Specified flag that is true
 * only when that list holds at least one entry.
 */
namespace solvino.GAEB
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.ComponentModel.Description("Positionsliste")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TgItemlist))]
    [System.Xml.Serialization.XmlRootAttribute("tgItemlist")]
    public class TgItemlist
    {
        [XmlIgnore]
        private List<TgRemark> _remark;

        [XmlIgnore]
        private List<TgPerfDescr> _perfDescr;

        [XmlIgnore]
        private List<TgItem> _item;

        [XmlIgnore]
        private List<TgMarkupItem> _markupItem;

        [XmlIgnore]
        private List<TgMastAgrItems> _mastAgrItems;

        /// <summary>
        /// Every list is created here because each Specified getter reads Count without a null
        /// check, so a missing list would throw there. XmlSerializer also appends parsed elements
        /// into the list returned by the getter.
        /// </summary>
        public TgItemlist()
        {
            _remark = new List<TgRemark>();
            _perfDescr = new List<TgPerfDescr>();
            _item = new List<TgItem>();
            _markupItem = new List<TgMarkupItem>();
            _mastAgrItems = new List<TgMastAgrItems>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Remark")]
        [System.ComponentModel.Description("Hinweistext")]
        public List<TgRemark> Remark
        {
            get
            {
                return _remark;
            }
            // Only code inside this class can replace the list; outside code, including
            // XmlSerializer, works on the instance the getter returns.
            private set
            {
                _remark = value;
            }
        }

        /// <summary>
        /// XmlSerializer reads a bool named after a member plus Specified to decide whether to
        /// write that member. Zero remarks gives false, so Remark is left out; one or more gives
        /// true.
        /// </summary>
        [XmlIgnore]
        public bool RemarkSpecified
        {
            get
            {
                return Remark.Count > 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PerfDescr")]
        [System.ComponentModel.Description("Ausfuehrungsbeschreibung")]
        public List<TgPerfDescr> PerfDescr
        {
            get
            {
                return _perfDescr;
            }
            private set
            {
                _perfDescr = value;
            }
        }

        [XmlIgnore]
        public bool PerfDescrSpecified
        {
            get
            {
                return PerfDescr.Count > 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Item")]
        [System.ComponentModel.Description("Position")]
        public List<TgItem> Item
        {
            get
            {
                return _item;
            }
            private set
            {
                _item = value;
            }
        }

        [XmlIgnore]
        public bool ItemSpecified
        {
            get
            {
                return Item.Count > 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MarkupItem")]
        [System.ComponentModel.Description("Zuschlagsposition")]
        public List<TgMarkupItem> MarkupItem
        {
            get
            {
                return _markupItem;
            }
            private set
            {
                _markupItem = value;
            }
        }

        [XmlIgnore]
        public bool MarkupItemSpecified
        {
            get
            {
                return MarkupItem.Count > 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MastAgrItems")]
        public List<TgMastAgrItems> MastAgrItems
        {
            get
            {
                return _mastAgrItems;
            }
            private set
            {
                _mastAgrItems = value;
            }
        }

        /// <summary>
        /// Same rule as the other flags: this is true only while MastAgrItems has at least one
        /// entry. It has no setter, so it cannot be set from outside.
        /// </summary>
        [XmlIgnore]
        public bool MastAgrItemsSpecified
        {
            get
            {
                return MastAgrItems.Count > 0;
            }
        }
    }
}
