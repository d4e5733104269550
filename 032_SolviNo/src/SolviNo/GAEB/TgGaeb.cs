/*
 * Forms the root of the whole exchange document: the serializer starts here and reaches award,
 * invoice, order and text data through its properties. A single-valued child is written only when
 * it is not null. Order and AddText are lists created in the constructor and filled through their
 * getters, with read-only flags that report whether they hold items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    /// <summary>
    /// Aufgestellt vom Gemeinsamen Ausschuss Elektronik im Bauwesen (GAEB)
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("tgGAEB")]
    [Description("Aufgestellt vom Gemeinsamen Ausschuss Elektronik im Bauwesen (GAEB) © 2002 - 2021 by DIN Deu" +
        "tsches Institut fuer Normung e. V.")]
    [System.Xml.Serialization.XmlInclude(typeof(TgGaeb))]
    public class TgGaeb {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgOrder> _order;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgAddText> _addText;
        
        /// <summary>
        /// Both lists must exist before the serializer reads a document, since it cannot assign
        /// them through the private setters and instead appends to what the getters return.
        /// </summary>
        public TgGaeb()
        {
            this._order = new System.Collections.Generic.List<TgOrder>();
            this._addText = new System.Collections.Generic.List<TgAddText>();
        }

        /// <summary>
        /// Required is checked only by data annotations validation; a TgGaeb with no GaebInfo still
        /// serializes, just without the GAEBInfo element.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlElementAttribute("GAEBInfo")]
        [Description("Informationen zum GAEB-Datenaustausch")]
        public TgGaebInfo GaebInfo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PrjInfo")]
        [Description("Informationen zum Projekt")]
        public TgPrjInfo PrjInfo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Award")]
        [Description("Vergabe In diesem Objekt werden die Informationen des Vergabeverfahrens abgelegt. Das O" +
            "bjekt kann in den Datenaustauschphasen D81-D88 verwendet werden.")]
        public TgAward Award { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Invoice")]
        [Description("Rechnung In diesem Objekt werden die detaillierten Informationen zur Rechnung abgelegt" +
            ".")]
        public TgInvoice Invoice { get; set; }

        /// <summary>
        /// List order is kept in both directions, so the first item is written as the first Order
        /// element and is read back as the first item.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Order")]
        [Description("Bestellung Datenphase D9x. Die Wiederholung ist nur im Kontext der Rechnung möglich. Hi" +
            "er wird in der ersten Wiederholung die Rechnung und in den weiteren Wiederholunge" +
            "n die einzelnen Lieferscheine übertragen")]
        public List<TgOrder> Order
        {
            get
            {
                return this._order;
            }
            private set
            {
                this._order = value;
            }
        }

        /// <summary>
        /// Derived from Count, so it cannot be set; it turns false again once the last order is
        /// removed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderSpecified
        {
            get
            {
                return this.Order.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AddText")]
        [Description("Zusaetzlicher Text; Zusätzliche Textinformation können hier abgelegt werden.")]
        public List<TgAddText> AddText
        {
            get
            {
                return this._addText;
            }
            private set
            {
                this._addText = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddTextSpecified
        {
            get
            {
                return this.AddText.Count != 0;
            }
        }
    }
}
