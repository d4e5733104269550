/*
 * Gathers one order version into a single JSON record: its type, name, description and a GUID kept
 * as a string, plus the manholes, the sewer sections and the pricing groups. Newtonsoft.Json reads
 * the whole tree by calling this JsonConstructor and, below it, the ones of ManholeItem,
 * SewerSection and their nested lists.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    public sealed class OrderVersion
    {
        private const string JSON_ORDERVERSIONTYPE
            = "OrderVersionType";
        private const string JSON_ORDERVERSIONNAME
            = "OrderVersionName";
        private const string JSON_ORDERVERSIONDESCRIPTION
            = "OrderVersionDescription";
        private const string JSON_ORDERVERSIONGUID
            = "OrderVersionGuid";
        private const string JSON_MANHOLELIST
            = "ManholeList";
        private const string JSON_SECTIONLISTT
            = "SectionList";
        private const string JSON_PRICINGGROUPLIST =
            "PricingGroupList";
        /// <summary>
        /// Most parameters here are camelCase while the properties are PascalCase. Reading is
        /// unaffected, because the JsonProperty attribute on each parameter decides its key.
        /// </summary>
        [JsonConstructor]
        public OrderVersion(
            [JsonProperty(JSON_ORDERVERSIONTYPE)]
            OrderVersionType orderVersionType,
            [JsonProperty(JSON_ORDERVERSIONNAME)]
            string orderVersionName,
            [JsonProperty(JSON_ORDERVERSIONDESCRIPTION)]
            string orderVersionDescription,
            [JsonProperty(JSON_ORDERVERSIONGUID)]
            string orderVersionGuid,
            [JsonProperty(JSON_MANHOLELIST)]
            List<ManholeItem> manholeList,
            [JsonProperty(JSON_SECTIONLISTT)]
            List<SewerSection> sectionList,
            [JsonProperty(JSON_PRICINGGROUPLIST)]
            List<PricingGroupList> PricingGroupList)
        {
            this.OrderVersionType = orderVersionType;
            this.OrderVersionName = orderVersionName;
            this.OrderVersionDescription = orderVersionDescription;
            // OrderVersionGuid is kept as a plain string, so no GUID format check happens when
            // reading.
            this.OrderVersionGuid = orderVersionGuid;
            // All three lists are stored by reference without copying, and each is null when its
            // key is missing.
            this.ManholeList = manholeList;
            this.SectionList = sectionList;
            this.PricingGroupList = PricingGroupList;
        }

        [JsonProperty(JSON_ORDERVERSIONTYPE)]
        public OrderVersionType OrderVersionType { get; }


        [JsonProperty(JSON_ORDERVERSIONNAME)]
        public string OrderVersionName { get; }

        [JsonProperty(JSON_ORDERVERSIONDESCRIPTION)]
        public string OrderVersionDescription { get; }

        [JsonProperty(JSON_ORDERVERSIONGUID)]
        public string OrderVersionGuid { get; }

        [JsonProperty(JSON_MANHOLELIST)]
        public List<ManholeItem> ManholeList { get; }

        [JsonProperty(JSON_SECTIONLISTT)]
        public List<SewerSection> SectionList { get; }

        [JsonProperty(JSON_PRICINGGROUPLIST)]
        public List<PricingGroupList> PricingGroupList { get; }
    }
}
