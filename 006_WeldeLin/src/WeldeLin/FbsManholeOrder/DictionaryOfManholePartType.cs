using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Stellt einen der möglichen Typen eines Schachtbauteils dar.
    /// </summary>
    public sealed class DictionaryOfManholePartType
    {
        //------------------------------------------------------------------
        #region Fields

        const string JSON_TYPEDICTIONARYID = "TypeDictionaryId";
        /// <summary>
        /// These keys must stay identical on the constructor parameters and on the properties.
        /// </summary>
        const string JSON_TYPEDICTIONARYNAME = "TypeDictionaryName";
        /// <summary>
        /// The same key texts are also used by the pipe type catalogues.
        /// </summary>
        const string JSON_TYPEDICTIONARYDESCRIPTION = "TypeDictionaryDescription";
        /// <summary>
        /// A parent id that is missing in the file reads as 0.
        /// </summary>
        const string JSON_TYPEDICTIONARYPARENTID = "TypeDictionaryParentId";
        /// <summary>
        /// The URL is kept as a plain string. It is not checked.
        /// </summary>
        const string JSON_TYPEDICTIONARYURL = "TypeDictionaryUrl";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public DictionaryOfManholePartType
        (
            [JsonProperty(JSON_TYPEDICTIONARYID)] int TypeDictionaryId,
            [JsonProperty(JSON_TYPEDICTIONARYNAME)] string TypeDictionaryName,
            [JsonProperty(JSON_TYPEDICTIONARYDESCRIPTION)] string TypeDictionaryDescription,
            [JsonProperty(JSON_TYPEDICTIONARYPARENTID)] int TypeDictionaryParentId,
            [JsonProperty(JSON_TYPEDICTIONARYURL)] string TypeDictionaryUrl
        )
        {
            // All values are taken over unchecked.
            this.TypeDictionaryId = TypeDictionaryId;
            this.TypeDictionaryName = TypeDictionaryName;
            this.TypeDictionaryDescription = TypeDictionaryDescription;
            // A parent id of 0 cannot be told apart from a missing value.
            this.TypeDictionaryParentId = TypeDictionaryParentId;
            // A null URL is left out on export.
            this.TypeDictionaryUrl = TypeDictionaryUrl;
        }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Gibt die eindeutige ID des/der Typs/Bauteiltyps an.
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYID)]
        public int TypeDictionaryId { get; }

        /// <summary>
        /// A null name is omitted on export.
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYNAME)]
        public string TypeDictionaryName { get; }

        /// <summary>
        /// Gibt eine Beschreibung des Bauteiltyps an.
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYDESCRIPTION)]
        public string TypeDictionaryDescription { get; }

        /// <summary>
        /// Gibt für ein Bauteil den Ober-/Parenttyp an.
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYPARENTID)]
        public int TypeDictionaryParentId { get; }

        /// <summary>
        /// Bietet eine Möglichkeit den URL zum Einsichtnehmen
        /// und eventuellen Herunterladen der Zeichnung
        /// am Typ anzubinden.
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYURL)]
        public string TypeDictionaryUrl { get; }

        #endregion
    }
}
