/*
 * Immutable holder for a consistency class entry with an id, a name and a description. All three
 * properties have only getters, so Newtonsoft can fill it only through the JsonConstructor. Each
 * key constant labels both a parameter and a property, so an object that is written reads back the
 * same.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Klasse, die synthetisch eine Konsistenzklasse darstellt.
    /// </summary>
    public sealed class ConsistencyClass
    {
        //------------------------------------------------------------------
        #region Fields

        private const string JSON_CONSISTENCYCLASSID = "ConsistencyClassId";
        /// <summary>
        /// Each constant is used for reading and for writing, so changing a key string changes the
        /// file format in both directions at once.
        /// </summary>
        private const string JSON_CONSISTENCYCLASSNAME = "ConsistencyClassName";
        private const string JSON_CONSISTENCYCLASSDESCRIPTION = "ConsistencyClassDescription";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public ConsistencyClass
        (
            [JsonProperty(JSON_CONSISTENCYCLASSID)] int ConsistencyClassId,
            [JsonProperty(JSON_CONSISTENCYCLASSNAME)] string ConsistencyClassName,
            [JsonProperty(JSON_CONSISTENCYCLASSDESCRIPTION)] string ConsistencyClassDescription
        )
        {
            // These assignments are the only place the get-only properties are set. A key that is
            // missing from the JSON leaves the id at 0 and the strings null.
            this.ConsistencyClassId = ConsistencyClassId;
            this.ConsistencyClassName = ConsistencyClassName;
            this.ConsistencyClassDescription = ConsistencyClassDescription;
        }
        #endregion

        //------------------------------------------------------------------
        #region [...Properties...]

        [JsonProperty(JSON_CONSISTENCYCLASSID)]
        public int ConsistencyClassId { get; }

        /// <summary>
        /// The name may be null when it is absent from the input.
        /// </summary>
        [JsonProperty(JSON_CONSISTENCYCLASSNAME)]
        public string ConsistencyClassName { get; }

        [JsonProperty(JSON_CONSISTENCYCLASSDESCRIPTION)]
        public string ConsistencyClassDescription { get; }

        #endregion
    }
}
