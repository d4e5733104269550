using Newtonsoft.Json;
using System;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// FBS Objekt, dass alle Detailinformationen
    /// zum Ursprung, Versionsstand und Ausschreibung
    /// sowie der zugehörigen Aufträge beinhaltet.
    /// </summary>
    public sealed class Order
    {
        //------------------------------------------------------------------
        #region Fields

        const string JSON_CREATINGAPPLICATIONOFORDER = "CreatingApplicationOfOrder";
        /// <summary>
        /// Every key constant here is shared between a constructor parameter and a property.
        /// Changing one of them renames the JSON key for both reading and writing.
        /// </summary>
        const string JSON_RELEASEOFORDER = "ReleaseOfOrder";
        const string JSON_ORDERNAME = "OrderName";
        const string JSON_ORDERDESCRIPTION = "OrderDescription";
        /// <summary>
        /// OrderDate is a DateTime. If the key is missing, it becomes DateTime.MinValue, not null.
        /// </summary>
        const string JSON_ORDERDATE = "OrderDate";
        const string JSON_ORDERGUID = "OrderGuid";
        const string JSON_PROJECTOFORDER = "ProjectOfOrder";
        const string JSON_ORDERVERSION = "OrderVersion";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public Order
        (
            [JsonProperty(JSON_CREATINGAPPLICATIONOFORDER)] CreatingApplicationOfOrder CreatingApplicationOfOrder,
            [JsonProperty(JSON_RELEASEOFORDER)] ReleaseOfOrder ReleaseOfOrder,
            [JsonProperty(JSON_ORDERNAME)] string OrderName,
            [JsonProperty(JSON_ORDERDESCRIPTION)] string OrderDescription,
            [JsonProperty(JSON_ORDERDATE)] DateTime OrderDate,
            [JsonProperty(JSON_ORDERGUID)] string OrderGuid,
            [JsonProperty(JSON_PROJECTOFORDER)] ProjectOfOrder ProjectOfOrder,
            [JsonProperty(JSON_ORDERVERSION)] OrderVersion OrderVersion
        )
        {
            // No value is checked. The GUID is kept as a plain string and is not parsed.
            this.CreatingApplicationOfOrder = CreatingApplicationOfOrder;
            this.ReleaseOfOrder = ReleaseOfOrder;
            this.OrderName = OrderName;
            this.OrderDescription = OrderDescription;
            this.OrderDate = OrderDate;
            this.OrderGuid = OrderGuid;
            this.ProjectOfOrder = ProjectOfOrder;
            this.OrderVersion = OrderVersion;
        }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Gibt die erzeugende Applikation des Auftrags an
        /// (IntelliCAD, AutoCAD, Java, Python, ...).
        /// </summary>
        [JsonProperty("CreatingApplicationOfOrder")]
        public CreatingApplicationOfOrder CreatingApplicationOfOrder { get; }

        /// <summary>
        /// A null ReleaseOfOrder is left out on export.
        /// </summary>
        [JsonProperty(JSON_RELEASEOFORDER)]
        public ReleaseOfOrder ReleaseOfOrder { get; }

        /// <summary>
        /// Der einmalige Name der Ausschreibung. Dieser Name geht
        /// wiederholt über alle verschiedenen Stufen der Ausschreibung/Aufträge
        /// (Preisgruppenumwandlung ändert diesen Namen also nicht).
        /// </summary>
        /// <remarks>
        /// JSON KEY: OrderName
        /// </remarks>
        [JsonProperty(JSON_ORDERNAME)]
        public string OrderName { get; }

        /// <summary>
        /// Bietet eine kurze Informationsmöglichekeit über den Auftrag an.
        /// </summary>
        /// <remarks>
        /// JSON KEY: OrderDescription
        /// </remarks>
        [JsonProperty(JSON_ORDERDESCRIPTION)]
        public string OrderDescription { get; }

        /// <summary>
        /// Datum des Auftragsversionsstandes.
        /// </summary>
        [JsonProperty(JSON_ORDERDATE)]
        public DateTime OrderDate { get; }

        /// <summary>
        /// Globale eindeutige ID eines Schachtauftrags. Jeder Schachtauftrag
        /// ist einmalig in seinem ganz eigenen Versionsstand.
        /// </summary>
        [JsonProperty(JSON_ORDERGUID)]
        public string OrderGuid { get; }

        /// <summary>
        /// Gibt das zugrundeliegende Projekt des Schachtauftrags an.
        /// </summary>
        [JsonProperty(JSON_PROJECTOFORDER)]
        public ProjectOfOrder ProjectOfOrder { get; }

        /// <summary>
        /// Gibt an, in welcher Phase der Ausschreibung, bzw.
        /// welche Phase des Auftrags, dieses FBS Objekt steht.
        /// </summary>
        [JsonProperty(JSON_ORDERVERSION)]
        public OrderVersion OrderVersion { get; }

        #endregion
    }
}
