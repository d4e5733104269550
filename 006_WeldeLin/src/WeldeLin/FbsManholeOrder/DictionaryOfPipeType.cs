using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Stellt eine Leitungsart dar.
    /// </summary>
    public sealed class DictionaryOfPipeType
    {
        //------------------------------------------------------------------
        #region Fields

        /// <summary>
        /// Stellt den Schlüssel für die indentifizierbare
        /// ID der der Leitungsart im Wörterbuch.
        /// </summary>
        const string JSON_PIPETYPEDICTIONARYID = "TypeDictionaryId";

        /// <summary>
        /// Stellt den Schlüssel für
        /// den identifizerbaren Namen der Leitungsart dar.
        /// </summary>
        const string JSON_PIPETYPEDICTIONARYNAME = "TypeDictionaryName";

        /// <summary>
        /// Stellt den Schlüssel für
        /// die identifizerbare Beschreibung der Leitungsart dar.
        /// </summary>
        const string JSON_PIPETYPEDICTIONARYDESCRIPTION = "TypeDictionaryDescription";

        /// <summary>
        /// Stellt den Schlüssel für
        /// den identifizerbaren übergeordneten Typ der Leitungsart dar.
        /// </summary>
        const string JSON_TYPEDICTIONARYPARENTID = "TypeDictionaryParentId";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public DictionaryOfPipeType
        (
            [JsonProperty(JSON_PIPETYPEDICTIONARYID)] int PipeTypeDictionaryId,
            [JsonProperty(JSON_PIPETYPEDICTIONARYNAME)] string PipeTypeDictionaryName,
            [JsonProperty(JSON_PIPETYPEDICTIONARYDESCRIPTION)] string PipeTypeDictionaryDescription,
            [JsonProperty(JSON_TYPEDICTIONARYPARENTID)] int TypeDictionaryParentId
        )
        {
            // The property names carry a PipeType prefix, but the JSON keys are the shared
            // TypeDictionary keys. Renaming the properties does not change the file format.
            this.PipeTypeDictionaryId = PipeTypeDictionaryId;
            this.PipeTypeDictionaryName = PipeTypeDictionaryName;
            this.PipeTypeDictionaryDescription = PipeTypeDictionaryDescription;
            // The file gets a parent id of 0 whenever none is present, and the property
            // documentation treats 0 as "no parent".
            this.TypeDictionaryParentId = TypeDictionaryParentId;
        }

        #endregion

        //------------------------------------------------------------------
        #region Default Objects

        /// <summary>
        /// Stellt ein default Objekt für die Fälle dar, in
        /// denen eine DictionaryonOfPipeType nicht im FBS aufgeführt ist.
        /// </summary>
        public static DictionaryOfPipeType Default = new DictionaryOfPipeType
        (
            0,
            "",
            "",
            0
        );

        #endregion

        //------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Gibt die Typ-Id der Leitungsart an.
        /// </summary>
        [JsonProperty(JSON_PIPETYPEDICTIONARYID)]
        public int PipeTypeDictionaryId { get; }

        /// <summary>
        /// Gibt die Bezeichnungsart der Leitungsart an
        /// (etwa die aus dem ISO Regelwerk).
        /// </summary>
        [JsonProperty(JSON_PIPETYPEDICTIONARYNAME)]
        public string PipeTypeDictionaryName { get; }

        /// <summary>
        /// Gibt die Beschreibung der Leitungsart an
        /// (Was ist die Leitungsart eigentlich für ein Regelwerk,
        /// welche techn. Daten,...?)
        /// </summary>
        [JsonProperty(JSON_PIPETYPEDICTIONARYDESCRIPTION)]
        public string PipeTypeDictionaryDescription { get; }

        /// <summary>
        /// Bietet die ID des Oberpunktes (übergeordnete Leitungsart)
        /// der spezifischen Leitungsart an. Falls keine Oberart besteht,
        /// dann wird das Feld auf "0" gesetzt.
        /// </summary>
        [JsonProperty(JSON_TYPEDICTIONARYPARENTID)]
        public int TypeDictionaryParentId { get; }

        #endregion
    }
}
