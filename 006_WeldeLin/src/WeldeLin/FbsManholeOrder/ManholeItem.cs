/*
 * Describes one manhole of an order as an immutable JSON record. It gathers the manhole's design,
 * sewer system, climbing and vertical connecting systems, base, entry shafts and documents.
 * Newtonsoft.Json builds it through the JsonConstructor, using each parameter's JsonProperty
 * attribute to match it to a key. It writes the item back through get-only properties that carry
 * the same constants. OrderVersion keeps these items in its ManholeList.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    public sealed class ManholeItem
    {
        /// <summary>
        /// Several JSON keys differ from the C# names. ClimbingSystem is stored under
        /// WallClimbingSystem, ManholeNameCostumer under ManholeName, ManholeBase under
        /// ManholeBaseOfManhole and Total_Depth under TotalDepth, so search by the constant's
        /// value, not by the property name.
        /// </summary>
        private const string JSON_WALLCLIMBINGSYSTEM
            = "WallClimbingSystem";
        private const string JSON_MANHOLEDESIGN
            = "ManholeDesign";
        private const string JSON_SEWERSYSTEMOFMANHOLE
            = "SewerSystemOfManhole";
        private const string JSON_VERTICALCONNECTINGSYSTEM
            = "VerticalConnectingSystem";
        private const string JSON_MANHOLEID
            = "ManholeId";
        private const string JSON_MANHOLENAMECUSTOMER
            = "ManholeName";
        private const string JSON_MANHOLENAMEMANUFACTURER
            = "ManholeNameManufacturer";
        private const string JSON_DELIVERYORDER
            = "DeliveryOrder";
        private const string JSON_DELIVERYDATE
            = "DeliveryDate";
        /// <summary>
        /// The constructor parameter bound to this key is named Depth_Cover2OutflowOfChannel. The
        /// JsonProperty attribute, not the parameter name, decides which key fills it, and the
        /// value lands in Depth_Cover2DeepestChannel.
        /// </summary>
        private const string JSON_DEPTH_COVER2DEEPESTCHANNEL =
            "Depth_Cover2DeepestChannel";
        private const string JSON_TOTAL_DEPTH = "TotalDepth";
        private const string JSON_OPTIONALPRICINGGROUPID
            = "OptionalPricingGroupId";
        private const string JSON_MANHOLEBASE
            = "ManholeBaseOfManhole";
        private const string JSON_ENTRYSHAFTLIST
            = "EntryShaftList";
        private const string JSON_MANHOLEDOCUMENTLIST
            = "ManholeDocumentList";

        /// <summary>
        /// The constructor's parameter order differs from both the constant order and the property
        /// order. Newtonsoft.Json matches by attribute key, so order does not matter when reading,
        /// but direct callers must pass arguments positionally in exactly this order, with
        /// OptionalPricingGroupId last.
        /// </summary>
        [JsonConstructor]
        public ManholeItem(
            [JsonProperty(JSON_WALLCLIMBINGSYSTEM)]
            ClimbingSystem ClimbingSystem,
            [JsonProperty(JSON_MANHOLEDESIGN)]
            ManholeDesign ManholeDesign,
            [JsonProperty(JSON_SEWERSYSTEMOFMANHOLE)]
            SewerSystem SewerSystemOfManhole,
            [JsonProperty(JSON_VERTICALCONNECTINGSYSTEM)]
            VerticalConnectingSystem VerticalConnectingSystem,
            [JsonProperty(JSON_MANHOLEID)]
            int ManholeId,
            [JsonProperty(JSON_MANHOLENAMECUSTOMER)]
            string ManholeNameCostumer,
            [JsonProperty(JSON_MANHOLENAMEMANUFACTURER)]
            string ManholeNameManufacturer,
            [JsonProperty(JSON_DELIVERYORDER)]
            int DeliveryOrder,
            [JsonProperty(JSON_DELIVERYDATE)]
            DateTime DeliveryDate,
            [JsonProperty(JSON_DEPTH_COVER2DEEPESTCHANNEL)]
            double Depth_Cover2OutflowOfChannel,
            [JsonProperty(JSON_TOTAL_DEPTH)]
            double Total_Depth,
            [JsonProperty(JSON_MANHOLEBASE)]
            ManholeBase ManholeBase,
            [JsonProperty(JSON_ENTRYSHAFTLIST)]
            List<EntryShaft> EntryShaftList,
            [JsonProperty(JSON_MANHOLEDOCUMENTLIST)]
            List<ManholeDocument> ManholeDocumentList,
            [JsonProperty(JSON_OPTIONALPRICINGGROUPID)]
            int OptionalPricingGroupId)
        {
            this.ClimbingSystem = ClimbingSystem;
            this.ManholeDesign = ManholeDesign;
            this.SewerSystemOfManhole = SewerSystemOfManhole;
            this.VerticalConnectingSystem = VerticalConnectingSystem;
            this.ManholeId = ManholeId;
            this.ManholeNameCostumer = ManholeNameCostumer;
            this.ManholeNameManufacturer = ManholeNameManufacturer;
            this.DeliveryOrder = DeliveryOrder;
            // DeliveryDate is a non-nullable DateTime, so a missing key leaves DateTime.MinValue
            // rather than null.
            this.DeliveryDate = DeliveryDate;
            this.Depth_Cover2DeepestChannel =
                Depth_Cover2OutflowOfChannel;
            this.Total_Depth = Total_Depth;
            this.ManholeBase = ManholeBase;
            // Both lists are stored as given, not copied, so later changes made by the caller or
            // through the getter show up in this item. A missing key leaves the list null, not
            // empty.
            this.EntryShaftList = EntryShaftList;
            this.ManholeDocumentList = ManholeDocumentList;
            // OptionalPricingGroupId is a plain int, so a missing key and an explicit 0 both end
            // up as 0 and cannot be told apart afterwards.
            this.OptionalPricingGroupId = OptionalPricingGroupId;
        }

        [JsonProperty(JSON_MANHOLEDESIGN)]
        public ManholeDesign ManholeDesign { get; }

        [JsonProperty(JSON_SEWERSYSTEMOFMANHOLE)]
        public SewerSystem SewerSystemOfManhole { get; }

        [JsonProperty(JSON_VERTICALCONNECTINGSYSTEM)]
        public VerticalConnectingSystem
            VerticalConnectingSystem { get; }

        [JsonProperty(JSON_WALLCLIMBINGSYSTEM)]
        public ClimbingSystem ClimbingSystem { get; }

        [JsonProperty(JSON_MANHOLEID)]
        public int ManholeId { get; }

        [JsonProperty(JSON_MANHOLENAMECUSTOMER)]
        public string ManholeNameCostumer { get; }

        [JsonProperty(JSON_MANHOLENAMEMANUFACTURER)]
        public string ManholeNameManufacturer { get; }

        [JsonProperty(JSON_DELIVERYORDER)]
        public int DeliveryOrder { get; }

        [JsonProperty(JSON_DELIVERYDATE)]
        public DateTime DeliveryDate { get; }

        [JsonProperty(JSON_DEPTH_COVER2DEEPESTCHANNEL)]
        public double Depth_Cover2DeepestChannel { get; }

        [JsonProperty(JSON_TOTAL_DEPTH)]
        public double Total_Depth { get; }

        [JsonProperty(JSON_OPTIONALPRICINGGROUPID)]
        public int OptionalPricingGroupId { get; }

        [JsonProperty(JSON_MANHOLEBASE)]
        public ManholeBase ManholeBase { get; }

        [JsonProperty(JSON_ENTRYSHAFTLIST)]
        public List<EntryShaft> EntryShaftList { get; }

        [JsonProperty(JSON_MANHOLEDOCUMENTLIST)]
        public List<ManholeDocument> ManholeDocumentList { get; }
    }
}
