/*
 * Maps the root of a GAEB order for XmlSerializer: the DP phase, the blocks for order, supplier,
 * customer, delivery place, planner and invoice, and any number of OrderItem elements. The item
 * list lives in a private field that the constructor fills and is exposed without a public setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    /// <summary>
    /// <para>Bestellung</para>
    /// <para>TgGAEB: tgOrder</para>
    /// 
    /// </summary>
    [Serializable, XmlType(TypeName = "tgOrder"), System.ComponentModel.DescriptionAttribute("Bestellung")]
    public class TgOrder
    {
        [XmlIgnore]
        private List<TgOrderItem> _orderItem;

        public TgOrder()
        {
            // Creating the list here keeps OrderItem non-null, which OrderItemSpecified relies on,
            // and lets the serializer add parsed items to it.
            this._orderItem = new List<TgOrderItem>();
        }

        /// <summary>
        /// <para>GAEB-Datenaustauschphase</para>
        /// 
        /// </summary> 
        [RequiredAttribute(AllowEmptyStrings = true), XmlElement("DP"), System.ComponentModel.DescriptionAttribute("GAEB-Datenaustauschphase")]
        public TgOrderDp Dp { get; set; }
        /// <summary>
        /// <para>Informationen zur Bestellung</para>
        /// 
        /// </summary> 
        [XmlElement("OrderInfo"), System.ComponentModel.DescriptionAttribute("Informationen zur Bestellung")]
        public TgOrderInfo OrderInfo { get; set; }
        [XmlElement("SupplierInfo")]
        public TgSupplierInfo SupplierInfo { get; set; }

        [XmlElement("CustomerInfo")]
        public TgCustomerInfo CustomerInfo { get; set; }

        [XmlElement("DeliveryPlaceInfo")]
        public TgDeliveryPlaceInfo DeliveryPlaceInfo { get; set; }

        [XmlElement("PlannerInfo")]
        public TgPlannerInfo PlannerInfo { get; set; }

        [XmlElement("InvoiceInfo")]
        public TgInvoiceInfo InvoiceInfo { get; set; }

        [XmlElement("OrderItem")]
        public List<TgOrderItem> OrderItem
        {
            get
            {
                return this._orderItem;
            }
            private set
            {
                this._orderItem = value;
            }
        }

        /// <summary>
        /// True only when at least one item exists, so an empty list writes no OrderItem element.
        /// </summary>
        [XmlIgnore]
        public bool OrderItemSpecified { get { return OrderItem.Count != 0; } }
    } 
}
