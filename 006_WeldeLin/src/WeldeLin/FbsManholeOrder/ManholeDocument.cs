/*
 * Pairs a manhole document's integer id with its name as an immutable JSON record. ManholeItem
 * holds a list of these under ManholeDocumentList.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    public sealed class ManholeDocument
    {
        private const string JSON_MANHOLEDOCUMENTID
            = "ManholeDocumentId";
        private const string JSON_MANHOLEDOCUMENTNAME
            = "ManholeDocumentName";

        /// <summary>
        /// A missing ManholeDocumentId key gives 0 and a missing name gives null, since nothing
        /// here checks either value.
        /// </summary>
        [JsonConstructor]
        public ManholeDocument(
            [JsonProperty(JSON_MANHOLEDOCUMENTID)]
            int ManholeDocumentId,
            [JsonProperty(JSON_MANHOLEDOCUMENTNAME)]
            string ManholeDocumentName)
        {
            this.ManholeDocumentId = ManholeDocumentId;
            this.ManholeDocumentName = ManholeDocumentName;
        }

        [JsonProperty(JSON_MANHOLEDOCUMENTID)]
        public int ManholeDocumentId { get; }

        [JsonProperty(JSON_MANHOLEDOCUMENTNAME)]
        public string ManholeDocumentName { get; }
    }
}
