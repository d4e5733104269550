/*
 * Enumerations whose members carry German labels in Description attributes and, in
 * ComponentTypeCategories, also in the Display Name attribute from DataAnnotations.
 * OrganizationRelation takes implicit values in declaration order, while ComponentTypeCategories
 * pins each value explicitly, so its declaration order and numeric order differ.
 */
using fennoNor;
using System.ComponentModel;
using System.Windows.Forms;

namespace solvino
{
    /// <summary>
    ///  integriert neuen Typ um weitere (noch in XPO-Nutzung befindlich) Typen integrieren zu können. 
    /// </summary>
    public enum OrganizationRelation
    {
        /// <summary>
        /// The implicit values run from Customer = 0 to unknown = 6.
        /// </summary>
        [Description("Auftraggeber")]
        Customer,

        [Description("Lieferant")]
        Supplier,

        [Description("ARGE-Partner")]
        WorkingPartner,

        [Description("Sub-Unternehmer")]
        Subcontractor,

        [Description("Eigene Firma")]
        OwnOrganization,

        [Description("Sonstige")]
        Miscellaneous,

        /// <summary>
        /// Because unknown is last, default(OrganizationRelation) is Customer and not unknown.
        /// </summary>
        [Description("unbekannt")]
        unknown,
    }


    /// <summary>
    /// integriert neuen Typ um weitere (noch in XPO-Nutzung befindlich) Typen integrieren zu können. 
    /// </summary>
    public enum ComponentTypeCategories
    {
        /// <summary>
        /// With the explicit value 0, Unbekannt is also default(ComponentTypeCategories). Every
        /// member repeats its label in both the Description and the Display Name.
        /// </summary>
        [System.ComponentModel.Description("Unbekannt")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Unbekannt", Description = "")]

        Unbekannt = 0,

        [System.ComponentModel.Description("Baustelleneinrichtung")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Baustelleneinrichtung", Description = "")]

        Baustelleneinrichtung = 1,

        [System.ComponentModel.DataAnnotations.Display(Name = "Baufeldräumung", Description = "")]
        [System.ComponentModel.Description("Baufeldräumung")]

        Baufeldräumung = 2,

        [System.ComponentModel.DataAnnotations.Display(Name = "Erdbau", Description = "")]
        [System.ComponentModel.Description("Erdbau")]

        Erdbau = 3,

        [System.ComponentModel.Description("Frostschutz")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Frostschutz", Description = "")]

        Frostschutz = 4,

        [System.ComponentModel.Description("Tragschicht")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Tragschicht", Description = "")]

        Tragschicht = 5,

        [System.ComponentModel.Description("Binder")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Binder", Description = "")]

        Binder = 6,

        /// <summary>
        /// The values jump from 6 to 11 here, while 7 to 10 are declared further down.
        /// Enum.GetValues returns members sorted by value (0 to 10, then 11 to 14), not in
        /// declaration order.
        /// </summary>
        [System.ComponentModel.Description("Decke")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Decke", Description = "")]

        Decke = 11,

        [System.ComponentModel.Description("Borde")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Borde", Description = "")]

        Borde = 12,

        [System.ComponentModel.DataAnnotations.Display(Name = "Rinnen", Description = "")]
        [System.ComponentModel.Description("Rinnen")]

        Rinnen = 13,

        [System.ComponentModel.DataAnnotations.Display(Name = "Pflaster", Description = "")]
        [System.ComponentModel.Description("Pflaster")]

        Pflaster = 14,

        /// <summary>
        /// Ausstattung = 7 fills the first value of the gap left between Binder = 6 and Decke = 11.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Ausstattung", Description = "")]
        [System.ComponentModel.Description("Ausstattung")]

        Ausstattung = 7,

        [System.ComponentModel.DataAnnotations.Display(Name = "Leitungszone", Description = "")]
        [System.ComponentModel.Description("Leitungszone")]

        Leitungszone = 8,

        [System.ComponentModel.DataAnnotations.Display(Name = "Verfüllung", Description = "")]
        [System.ComponentModel.Description("Verfüllung")]

        Verfüllung = 9,

         /// <summary>
         /// Oberbau = 10 completes the range 0 to 14 with no gaps and no duplicates. Moving members
         /// around changes no stored number.
         /// </summary>
         [System.ComponentModel.Description("Oberbau")]
         [System.ComponentModel.DataAnnotations.Display(Name = "Oberbau", Description = "")]

         Oberbau = 10,
    }


    /// <summary>
    /// Einführung neuer Enumeration zur Bestimmung der Art der Situationsennungen:
    /// Mengen- bzw. Kostenermittlung
    /// </summary>
    /// 
    public enum CostEstimationListTypes
    {
        /// <summary>
        /// Kennzeichnung einer Kostenliste
        /// </summary>
        costs,
        /// <summary>
        /// Kennzeichnung einer Zeitliste
        /// </summary>
        times,

        /// <summary>
        /// Kennzeichnung einer CO2-Liste
        /// </summary>
        co2,

        /// <summary>
        /// Kennzeichnung einer Volumenliste (021 printCostEstimation)
        /// </summary>
        VOLUMES,

        /// <summary>
        /// Kennzeichnung einer Liste der Untersuchungsfelder (021 printCostEstimation)
        /// </summary>
        INVESTIGATIONFIELD
    }
}
