/*
 * Wraps a BanquetHeights enum value so that it is read from and written to JSON as an object with
 * the keys BanquetHeightTypeId, BanquetHeightTypeName and BanquetHeightTypeDescription. The base
 * class EnumInfo supplies the values, and this class only gives them those keys.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Enumtyp für die Angabe der Bankettüberdeckungshöhe im
    /// ungestützen Zustand.
    /// </summary>
    public sealed class BanquetHeightType : EnumInfo<BanquetHeights>
    {
        //------------------------------------------------------------------
        #region Fields

        /// <summary>
        /// ID des Enumelements.
        /// </summary>
        const string JSON_BANQUETHEIGHTTYPEID = "BanquetHeightTypeId";

        /// <summary>
        /// Name des Enumelements.
        /// </summary>
        const string JSON_BANQUETHEIGHTTYPENAME = "BanquetHeightTypeName";

        /// <summary>
        /// Beschreibung des Enumelements.
        /// </summary>
        const string JSON_BANQUETHEIGHTTYPEDESCRIPTION = "BanquetHeightTypeDescription";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        public BanquetHeightType(BanquetHeights banquetHeight) : base(banquetHeight) { }

        /// <summary>
        /// Newtonsoft calls this constructor when reading JSON. Only the id reaches the base, cast
        /// to BanquetHeights, and C# does not check the range of that cast. The name and
        /// description in the file are discarded, and the values written back are whatever the base
        /// derives from the id. A missing id key arrives as 0.
        /// </summary>
        [JsonConstructor]
        public BanquetHeightType
        (
            [JsonProperty(JSON_BANQUETHEIGHTTYPEID)] int BanquetHeightTypeId,
            [JsonProperty(JSON_BANQUETHEIGHTTYPENAME)] string BanquetHeightTypeName,
            [JsonProperty(JSON_BANQUETHEIGHTTYPEDESCRIPTION)] string BanquetHeightTypeDescription
        ) : base((BanquetHeights)BanquetHeightTypeId) { }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        [JsonProperty(JSON_BANQUETHEIGHTTYPEID)]
        public override int Int => base.Int;

        /// <summary>
        /// Overridden only to attach the JSON key to the inherited value. It returns base.String
        /// unchanged.
        /// </summary>
        [JsonProperty(JSON_BANQUETHEIGHTTYPENAME)]
        public override string String => base.String;

        /// <summary>
        /// This follows the same pattern as String: the base value is returned as is, under the
        /// description key.
        /// </summary>
        [JsonProperty(JSON_BANQUETHEIGHTTYPEDESCRIPTION)]
        public override string Description => base.Description;

        #endregion
    }
}
