/*
 * Describes one sewer section as an immutable JSON record. It holds its sewer system and name, the
 * ids of the manhole and pipe connection at each end, its delivery order and date, its pricing
 * group and the pipes that make it up. OrderVersion keeps these in SectionList, and
 * Newtonsoft.Json builds each one, with its PipeList entries, through the JsonConstructor.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    public sealed class SewerSection
    {
        private const string JSON_SEWERSYSTEMOFSECTION
            = "SewerSystemOfSection";
        private const string JSON_SECTIONNAME
            = "SectionName";
        /// <summary>
        /// The two ends are integer ids, not object references. Nothing in this class checks that
        /// they match any manhole or connection, and a missing key reads as 0.
        /// </summary>
        private const string JSON_FROMMANHOLEID
            = "FromManholeId";
        private const string JSON_FROMPIPECONNECTIONID
            = "FromPipeConnectionId";
        private const string JSON_TOMANHOLEID
            = "ToManholeId";
        private const string JSON_TOPIPECONNECTIONID
            = "ToPipeConnectionId";
        private const string JSON_DELIVERYORDER
            = "DeliveryOrder";
        private const string JSON_DELIVERYDATE
            = "DeliveryDate";
        private const string JSON_OPTIONALPRICINGGROUPID
            = "OptionalPricingGroupId";
        private const string JSON_PIPELIST
            = "PipeList";

        /// <summary>
        /// Parameters and properties follow the same order as the key constants, so a positional
        /// call lines up with the constant list above.
        /// </summary>
        [JsonConstructor]
        public SewerSection(
            [JsonProperty(JSON_SEWERSYSTEMOFSECTION)]
            SewerSystem SewerSystemOfSection,
            [JsonProperty(JSON_SECTIONNAME)]
            string SectionName,
            [JsonProperty(JSON_FROMMANHOLEID)]
            int FromManholeId,
            [JsonProperty(JSON_FROMPIPECONNECTIONID)]
            int FromPipeConnectionId,
            [JsonProperty(JSON_TOMANHOLEID)]
            int ToManholeId,
            [JsonProperty(JSON_TOPIPECONNECTIONID)]
            int ToPipeConnectionId,
            [JsonProperty(JSON_DELIVERYORDER)]
            int DeliveryOrder,
            [JsonProperty(JSON_DELIVERYDATE)]
            DateTime DeliveryDate,
            [JsonProperty(JSON_OPTIONALPRICINGGROUPID)]
            int OptionalPricingGroupId,
            [JsonProperty(JSON_PIPELIST)]
            List<PipeList> PipeList)
        {
            this.SewerSystemOfSection = SewerSystemOfSection;
            this.SectionName = SectionName;
            this.FromManholeId = FromManholeId;
            this.FromPipeConnectionId = FromPipeConnectionId;
            this.ToManholeId = ToManholeId;
            this.ToPipeConnectionId = ToPipeConnectionId;
            this.DeliveryOrder = DeliveryOrder;
            // DeliveryDate is a non-nullable DateTime, so a section read without that key gets
            // DateTime.MinValue.
            this.DeliveryDate = DeliveryDate;
            this.OptionalPricingGroupId = OptionalPricingGroupId;
            // PipeList is stored as passed. A missing key gives null, not an empty list, so code
            // that iterates it has to check for null first.
            this.PipeList = PipeList;
        }

        [JsonProperty(JSON_SEWERSYSTEMOFSECTION)]
        public SewerSystem SewerSystemOfSection { get; }

        [JsonProperty(JSON_SECTIONNAME)]
        public string SectionName { get; }

        [JsonProperty(JSON_FROMMANHOLEID)]
        public int FromManholeId { get; }

        [JsonProperty(JSON_FROMPIPECONNECTIONID)]
        public int FromPipeConnectionId { get; }

        [JsonProperty(JSON_TOMANHOLEID)]
        public int ToManholeId { get; }

        [JsonProperty(JSON_TOPIPECONNECTIONID)]
        public int ToPipeConnectionId { get; }

        [JsonProperty(JSON_DELIVERYORDER)]
        public int DeliveryOrder { get; }

        [JsonProperty(JSON_DELIVERYDATE)]
        public DateTime DeliveryDate { get; }

        [JsonProperty(JSON_OPTIONALPRICINGGROUPID)]
        public int OptionalPricingGroupId { get; }

        [JsonProperty(JSON_PIPELIST)]
        public List<PipeList> PipeList { get; }
    }
}
