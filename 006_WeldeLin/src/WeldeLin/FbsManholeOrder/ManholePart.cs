/*
 * Describes one manhole part as a JSON record for Newtonsoft.Json: its height, its upper inner
 * diameter with east and north centre coordinates, and its optional lower diameter and centre. It
 * also holds its pipe connections. Values come in through the JsonConstructor and go out through
 * properties keyed by the same constants. The nullable lower values and the connection list carry
 * DefaultValueHandling.Ignore, so a part without them is written without those keys.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    public sealed class ManholePart
    {
        private const string JSON_MANHOLEPARTTYPE
            = "ManholePartType";
        private const string JSON_MANHOLEPARTBUTTOMUPID
            = "ManholePartButtomUpId";
        private const string JSON_MANHOLEPARTNAME
            = "ManholePartName";
        private const string JSON_HEIGHT
            = "Height";
        private const string JSON_UPPERINNERDIAMETER
            = "UpperInnerDiameter";
        private const string JSON_UPPERCENTEREAST
            = "UpperCenterEast";
        private const string JSON_UPPERCENTERNORTH
            = "UpperCenterNorth";
        private const string JSON_LOWERINNERDIAMETER
            = "LowerInnerDiameter";
        private const string JSON_OPTIONALLOWERCENTEREAST
            = "OptionalLowerCenterEast";
        private const string JSON_OPTIONALLOWERCENTERNORTH
            = "OptionalLowerCenterNorth";
        private const string JSON_MANHOLEPARTPIPECONNECTIONLIST
            = "ManholePartPipeConnectionList";
        /// <summary>
        /// The constant's name mentions the manhole base, but its key is NotPartOfOrder and it
        /// fills this part's NotPartOfOrder flag. A missing key reads as false.
        /// </summary>
        private const string JSON_MANHOLEBASENOTPARTOFORDER
            = "NotPartOfOrder";
        private const string JSON_OPTIONALPRICINGGROUPID
            = "OptionalPricingGroupId";

        /// <summary>
        /// The upper diameter and upper centre values are plain doubles and read as 0.0 when
        /// absent. The lower diameter and lower centre values are nullable and stay null when
        /// absent, so code using them has to check HasValue first.
        /// </summary>
        [JsonConstructor]
        public ManholePart(
            [JsonProperty(JSON_MANHOLEPARTTYPE)]
            ManholePartType ManholePartType,
            [JsonProperty(JSON_MANHOLEPARTBUTTOMUPID)]
            int ManholePartButtomUpId,
            [JsonProperty(JSON_MANHOLEPARTNAME)]
            string ManholePartName,
            [JsonProperty(JSON_HEIGHT)]
            double Height,
            [JsonProperty(JSON_UPPERINNERDIAMETER)]
            double upperInnerDiameter,
            [JsonProperty(JSON_UPPERCENTEREAST)]
            double UpperCenterEast,
            [JsonProperty(JSON_UPPERCENTERNORTH)]
            double UpperCenterNorth,
            [JsonProperty(JSON_LOWERINNERDIAMETER)]
            double? LowerInnerDiameter,
            [JsonProperty(JSON_OPTIONALLOWERCENTEREAST)]
            double? OptionalLowerCenterEast,
            [JsonProperty(JSON_OPTIONALLOWERCENTERNORTH)]
            double? OptionalLowerCenterNorth,
            [JsonProperty(JSON_MANHOLEPARTPIPECONNECTIONLIST)]
            List<ManholePartPipeConnection> ManholePartPipeConnectionList,
            [JsonProperty(JSON_MANHOLEBASENOTPARTOFORDER)]
            bool notPartOfOrder,
            [JsonProperty(JSON_OPTIONALPRICINGGROUPID)]
            int OptionalPricingGroupId)
        {
            this.ManholePartType = ManholePartType;
            this.ManholePartButtomUpId = ManholePartButtomUpId;
            this.ManholePartName = ManholePartName;
            this.Height = Height;
            this.UpperInnerDiameter = upperInnerDiameter;
            this.UpperCenterEast = UpperCenterEast;
            this.UpperCenterNorth = UpperCenterNorth;
            this.LowerInnerDiameter = LowerInnerDiameter;
            this.OptionalLowerCenterEast = OptionalLowerCenterEast;
            this.OptionalLowerCenterNorth = OptionalLowerCenterNorth;
            this.ManholePartPipeConnectionList = ManholePartPipeConnectionList;
            this.NotPartOfOrder = notPartOfOrder;
            // OptionalPricingGroupId has no Ignore handling, so it is always written, including
            // when it is 0.
            this.OptionalPricingGroupId = OptionalPricingGroupId;
        }

        [JsonProperty(JSON_MANHOLEPARTTYPE)]
        public ManholePartType ManholePartType { get; }

        [JsonProperty(JSON_MANHOLEPARTBUTTOMUPID)]
        public int ManholePartButtomUpId { get; }

        [JsonProperty(JSON_MANHOLEPARTNAME)]
        public string ManholePartName { get; }

        [JsonProperty(JSON_HEIGHT)]
        public double Height { get; }

        [JsonProperty(JSON_UPPERINNERDIAMETER)]
        public double UpperInnerDiameter { get; }

        [JsonProperty(JSON_UPPERCENTEREAST)]
        public double UpperCenterEast { get; }

        [JsonProperty(JSON_UPPERCENTERNORTH)]
        public double UpperCenterNorth { get; }

        /// <summary>
        /// Because of DefaultValueHandling.Ignore, a null value is left out when writing. Whoever
        /// reads the output finds no LowerInnerDiameter key at all rather than a null one.
        /// </summary>
        [JsonProperty(JSON_LOWERINNERDIAMETER, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public double? LowerInnerDiameter { get; }

        [JsonProperty(JSON_OPTIONALLOWERCENTEREAST, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public double? OptionalLowerCenterEast { get; }

        [JsonProperty(JSON_OPTIONALLOWERCENTERNORTH, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public double? OptionalLowerCenterNorth { get; }

        /// <summary>
        /// Unlike every other property in this class, this one has a public setter, so the list can
        /// be replaced after construction. A null list is left out of the written JSON, while an
        /// empty list is still written because it differs from the null default.
        /// </summary>
        [JsonProperty(JSON_MANHOLEPARTPIPECONNECTIONLIST, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<ManholePartPipeConnection>
            ManholePartPipeConnectionList
        { get; set; }

        [JsonProperty(JSON_MANHOLEBASENOTPARTOFORDER)]
        public bool NotPartOfOrder { get; }

        [JsonProperty(JSON_OPTIONALPRICINGGROUPID)]
        public int OptionalPricingGroupId { get; }
    }
}
