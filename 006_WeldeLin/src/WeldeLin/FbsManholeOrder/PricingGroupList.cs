using Newtonsoft.Json;
using System.Collections.Generic;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Klasse kapselt nötige Informationen
    /// zu den zu setzenden Ausschreibungsvarianten.
    /// 
    /// Eine PricingGroupe besteht aus Kosten
    /// für Schachtschaftmaterial, Bodenplatten, Wasserdichtigkeiten,
    /// Diverse Posten (Belagsringe, Lasteinleitungsringe, Absatzring) und
    /// eine freie Position (mit dem Preis der hinterlegt ist).
    /// </summary>
    public sealed class PricingGroupList
    {
        //------------------------------------------------------------------
        #region Fields

        const string JSON_PRICINGGROUPID = "PricingGroupId";
        /// <summary>
        /// Every key constant is used twice: once on a constructor parameter and once on the
        /// matching property. Both uses must keep the same text, otherwise the value is written
        /// under one key and expected under another.
        /// </summary>
        const string JSON_PRICINGGROUPNAME = "PricingGroupName";
        const string JSON_PRICINGGROUPDESCRIPTION = "PricingGroupDescription";
        const string JSON_PRICINGLISTOFPRICINGGROUP = "PricingListOfPricingGroup";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public PricingGroupList
        (
            [JsonProperty(JSON_PRICINGGROUPID)] int PricingGroupId,
            [JsonProperty(JSON_PRICINGGROUPNAME)] string PricingGroupName,
            [JsonProperty(JSON_PRICINGGROUPDESCRIPTION)] string PricingGroupDescription,
            [JsonProperty(JSON_PRICINGLISTOFPRICINGGROUP)] List<PricingListOfPricingGroup> PricingListOfPricingGroup
        )
        {
            // The list is stored by reference and is not copied. The getter-only property does not
            // stop callers from adding or removing elements.
            this.PricingGroupId = PricingGroupId;
            this.PricingGroupName = PricingGroupName;
            this.PricingGroupDescription = PricingGroupDescription;
            // If the key is absent or null in the file, the list stays null, not empty. Code that
            // iterates it must check for null first.
            this.PricingListOfPricingGroup = PricingListOfPricingGroup;
        }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Stellt den eindeutigen Bezeichner der Preisgruppe dar.
        /// 
        /// Der Wert dieser Property muss über alle Aufträge
        /// konsistent sein, sofern die zugrundeliegenden Preisgruppen identisch sind.
        /// </summary>
        [JsonProperty(JSON_PRICINGGROUPID)]
        public int PricingGroupId { get; }

        /// <summary>
        /// Gibt den Namen der Preisgruppe an.
        /// </summary>
        [JsonProperty(JSON_PRICINGGROUPNAME)]
        public string PricingGroupName { get; }

        /// <summary>
        /// Stellt die Beschreibung der Preisgruppe dar.
        /// </summary>
        [JsonProperty(JSON_PRICINGGROUPDESCRIPTION)]
        public string PricingGroupDescription { get; }

        /// <summary>
        /// Liste der Preisgruppenelemente.
        /// </summary>
        [JsonProperty(JSON_PRICINGLISTOFPRICINGGROUP)]
        public List<PricingListOfPricingGroup> PricingListOfPricingGroup { get; }

        #endregion
    }
}
