/*
 * Immutable lookup entry for a pipe sealing type, read from and written to JSON under the four
 * TypeDictionary keys. Because the properties are get-only, Newtonsoft builds it through the
 * JsonConstructor. The same key constant is used on each parameter and on its matching property.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Stellt eine Rohrdichtigkeitsart dar.
    /// </summary>
    public sealed class DictionaryOfPipeSealingType
    {
        //------------------------------------------------------------------
        #region Fields

        const string JSON_TYPEDICTIONARYID = "TypeDictionaryId";
        /// <summary>
        /// These keys are the same strings used by the other TypeDictionary classes, so entries of
        /// different kinds share one JSON shape.
        /// </summary>
        const string JSON_TYPEDICTIONARYNAME = "TypeDictionaryName";
        const string JSON_TYPEDICTIONARYDESCRIPTION = "TypeDictionaryDescription";
        /// <summary>
        /// TypeDictionaryParentId refers to the TypeDictionaryId of a parent type. The class stores
        /// only the number and does not look the parent up.
        /// </summary>
        const string JSON_TYPEDICTIONARYPARENTID = "TypeDictionaryParentId";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public DictionaryOfPipeSealingType
        (
            [JsonProperty(JSON_TYPEDICTIONARYID)] int TypeDictionaryId,
            [JsonProperty(JSON_TYPEDICTIONARYNAME)] string TypeDictionaryName,
            [JsonProperty(JSON_TYPEDICTIONARYDESCRIPTION)] string TypeDictionaryDescription,
            [JsonProperty(JSON_TYPEDICTIONARYPARENTID)] int TypeDictionaryParentId
        )
        {
            // The constructor only assigns values; it does not validate them. An absent id or
            // parent id reads as 0, and an absent text reads as null.
            this.TypeDictionaryId = TypeDictionaryId;
            this.TypeDictionaryName = TypeDictionaryName;
            this.TypeDictionaryDescription = TypeDictionaryDescription;
            // Being an int, the parent id cannot be null, so a missing parent and an explicit 0
            // look the same.
            this.TypeDictionaryParentId = TypeDictionaryParentId;
        }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Gibt die Typ-ID der Rohrdichtigkeitsart an.
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYID)]
        public int TypeDictionaryId { get; }

        /// <summary>
        /// The name is copied from the JSON as is, and may be null.
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYNAME)]
        public string TypeDictionaryName { get; }

        /// <summary>
        /// The description may be null when the key is absent.
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYDESCRIPTION)]
        public string TypeDictionaryDescription { get; }

        /// <summary>
        /// Gibt die Typ-ID des Obertyps der
        /// Rohrdichtigkeit an
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYPARENTID)]
        public int TypeDictionaryParentId { get; }

        #endregion
    }
}
