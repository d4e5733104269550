/*
 * Immutable holder for an exposure class entry with an id, a name and a description. Newtonsoft
 * creates it through the JsonConstructor because the properties have no setters. The key constants
 * are shared by the parameters and the properties, so reading and writing use the same format.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Klasse, die synthetisch eine Expositionsklasse darstellt.
    /// </summary>
    public sealed class ExposureClass
    {
        //------------------------------------------------------------------
        #region Fields

        private const string JSON_EXPOSURECLASSID = "ExposureClassId";
        /// <summary>
        /// Renaming one of these strings changes both the key that is expected when reading and the
        /// key that is written.
        /// </summary>
        private const string JSON_EXPOSURECLASSNAME = "ExposureClassName";
        private const string JSON_EXPOSURECLASSDESCRIPTION = "ExposureClassDescription";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public ExposureClass
        (
            [JsonProperty(JSON_EXPOSURECLASSID)] int ExposureClassId,
            [JsonProperty(JSON_EXPOSURECLASSNAME)] string ExposureClassName,
            [JsonProperty(JSON_EXPOSURECLASSDESCRIPTION)] string ExposureClassDescription
        )
        {
            // These lines are the only place the values are set. Missing keys give an id of 0 and
            // null strings.
            this.ExposureClassId = ExposureClassId;
            this.ExposureClassName = ExposureClassName;
            this.ExposureClassDescription = ExposureClassDescription;
        }

        #endregion

        //------------------------------------------------------------------
        #region [...Properties...]

        [JsonProperty(JSON_EXPOSURECLASSID)]
        public int ExposureClassId { get; }

        /// <summary>
        /// The name may be null if the key was absent.
        /// </summary>
        [JsonProperty(JSON_EXPOSURECLASSNAME)]
        public string ExposureClassName { get; }

        /// <summary>
        /// The description may also be null when the key was absent.
        /// </summary>
        [JsonProperty(JSON_EXPOSURECLASSDESCRIPTION)]
        public string ExposureClassDescription { get; }

        #endregion
    }
}
