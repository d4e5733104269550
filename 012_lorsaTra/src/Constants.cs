using System.ComponentModel;

namespace lorsaTra
{
    /// <summary>
    /// Referenzierung der Bearbeitung eines Schnittes von links nach rechts.
    /// Was befüllt wird, ist dann 'gegenüber' der Blickrichtung.
    /// </summary>
    public enum SceneSituations
    {
        /// <summary>
        /// Die Auswahl des Schnitts in der Szene ist links.
        /// </summary>
        start,
        /// <summary>
        /// Die Auswahl des Schnitts in der Szene ist nicht begrenzt.
        /// </summary>
        inner,
        /// <summary>
        /// Die Auswahl des Schnitts in der Szene ist rechts.
        /// </summary>
        end,
        /// <summary>
        /// Der Schnitt ist noch nicht der Szene zugewiesen.
        /// </summary>
        no
    }

   


    /// <summary>
    /// Order = Als Kostenschätzung
    /// Billing = Abrechnung
    /// Planning = Planung: die Planung wird nocht nicht abgerechnet.
    /// </summary>
    public enum DisplayModes
    {
        /// <summary>
        /// Als Kostenschätzung (Ausschreibung)
        /// </summary>
        Order,
        /// <summary>
        ///  Abrechnung
        /// </summary>
        Billing,
        /// <summary>
        /// Planung: die Planung wird noch nicht abgerechnet.
        /// </summary>
        Planning
    }

    /// <summary>
    /// Aufrufart für die Habe aus der "38".
    /// </summary>
    public enum CallingType {
        /// <summary>
        /// Der Aufruf kam über den Dialog zur Erstellung des Okstra-Exports.
        /// </summary>
        OkstraExport,
        /// <summary>
        /// Der Aufruf kam aus dem Dialog zur Erstellung des LandXML-Exports der Straße.
        /// <para>Falsch, da es den Export auf Quellen-/Zielpunkte nicht gibt.</para>
        /// </summary>
        LandXMLExport,
        /// <summary>
        /// Der Aufruf kam aus dem Dialog zur Erstellung des LandXML-Exports der Straße. 
        /// <para>Der Export enthält keine Quellen-/Zielpunkte</para>
        /// </summary>
        LandXMLExportOhneQP,
        /// <summary>
        /// Der Aufruf kam aus dem Dialog zur Erstellung des LandXML-Exports der Straße.
        /// <para>Die Quellen-/Zielpunkte liegen auf dem DGM.</para>
        /// </summary>
        QPNachDGM

    }

    /// <summary>
    ///Source des  Exports
    /// </summary>
    public enum sourceTyps
    {
        /// <summary>
        /// Source des Exports: Objekt
        /// </summary>
        obj,
        /// <summary>
        /// Source des Exports: Katalog
        /// </summary>
        catalog,
        /// <summary>
        /// Source des Exports: externer Speicher
        /// </summary>
        storage
    }

    /// <summary>
    /// Spaltenbezeichnung im Grid exportorientiert.
    /// </summary>
    public enum ColumnNames
    {
        /// <summary>
        /// HTachse:AchsID
        /// </summary>
        [Description("AchsID")]
        AxisID,
        /// <summary>
        /// HTachse:AchsName
        /// </summary>
        [Description("Achsname")]
        AxisName,
        /// <summary>
        /// Neue HTachse:AchsID
        /// </summary>
        [Description("AchsID")]
        NewAxisID,
        /// <summary>
        /// Zeigt an, ob es ein Objekt in der Achse gibt.
        /// Wenn nicht, kommt ein Strich.
        /// </summary>
        [Description("Objekt")]
        Object,
        /// <summary>
        /// Hier ist die Frage, welche Achsen überhaupt berücksichtigt werden sollen.
        /// </summary>
        [Description("Gewählt")]
        Checked,
        /// <summary>
        /// Anzahl der genereirten Exportdateien, hier die gewählte Anzahl.
        /// </summary>
        [Description("Objektauswahl")]
        ObjectSelection

    }

   
}
