using Newtonsoft.Json;
using System.Collections.Generic;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Stellt einen Einstieg dar, mit dem Aussehen,
    /// Bezeichner und einer Liste der zugehörigen Bauteile
    /// des Einstiegs.
    /// </summary>
    public sealed class EntryShaft
    {
        //------------------------------------------------------------------
        #region Fields

        const string JSON_ENTRYSHAFTID = "EntryShaftId";
        /// <summary>
        /// The key constants are shared between the constructor parameters and the properties.
        /// </summary>
        const string JSON_ENTRYSHAFTNAME = "EntryShaftName";
        /// <summary>
        /// The part list key maps to a List that stays null when the key is absent from the file.
        /// </summary>
        const string JSON_MANHOLEPARTLIST = "ManholePartList";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public EntryShaft
        (
            [JsonProperty(JSON_ENTRYSHAFTID)] int EntryShaftId,
            [JsonProperty(JSON_ENTRYSHAFTNAME)] string EntryShaftName,
            [JsonProperty(JSON_MANHOLEPARTLIST)] List<ManholePart> ManholePartList
        )
        {
            // Nothing checks that EntryShaftId is unique. A missing id reads as 0.
            this.EntryShaftId = EntryShaftId;
            this.EntryShaftName = EntryShaftName;
            // The list is stored by reference and stays mutable through the getter.
            this.ManholePartList = ManholePartList;
        }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Gibt den eindeutigen numerischen Einstiegsbezeichner an.
        /// </summary>
        [JsonProperty(JSON_ENTRYSHAFTID)]
        public int EntryShaftId { get; }

        /// <summary>
        /// Gibt den Namen des Einstiegs an.
        /// </summary>
        [JsonProperty(JSON_ENTRYSHAFTNAME)]
        public string EntryShaftName { get; }

        /// <summary>
        /// Gibt die FBS Kapselung einer Bauteilliste zurück.
        /// </summary>
        [JsonProperty(JSON_MANHOLEPARTLIST)]
        public List<ManholePart> ManholePartList { get; }

        #endregion
    }
}
