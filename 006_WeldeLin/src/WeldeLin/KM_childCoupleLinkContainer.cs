/*
 * Stores child couple containers that carry a link as rows of a DataTable. getTable builds the
 * empty four-column table, saveTable appends one row per container under a Nummer given by the
 * caller, and CreateContainer returns a new empty instance of this subclass. The DataTable passed
 * to saveTable must have getTable's column names, or the row assignments fail.
 */
using System;
using System.Data;
using callator;
using solsaBex;
using telsaLor;

namespace WeldeLin
{
    /// <summary>
    /// Kanalmanager-Version des ChildCoupleLinkContainers
    /// </summary>
    public class KM_childCoupleLinkContainer : DA11_stationedChildCoupleContainer
    {
        /// <summary>
        /// Constructor 
        /// </summary>
        public KM_childCoupleLinkContainer() : base() { }

        /// <summary>
        /// Constructor 
        /// </summary>
        public KM_childCoupleLinkContainer(garvotor_interface_DA11_childCoupleObject original)
            : base(original) { }

        /// <summary>
        /// Tabelle mit Nummer, descriptiom, station und linkGuid
        /// </summary>
        /// <returns>leere Tabelle</returns>
        public static DataTable getTable(string Name)
        {
            DataTable table = new DataTable(Name)
            {
                Columns =
                    {
                        { "Nummer", typeof(string)},
                        { "description", typeof(string)},
                    }
            };
            DataColumn stationCol = table.Columns.Add("station", typeof(double));
            DataColumn linkCol = table.Columns.Add("linkGuid", typeof(Guid));

            return table;
        }

        /// <summary>
        /// In die Tabelle speichern
        /// </summary>
        public void saveTable(DataTable dt, string Nummer)
        {
            DataRow r = dt.NewRow();
            r["Nummer"] = Nummer;
            r["description"] = this.description;
            r["station"] = this.station;
            // The link must be a BaseClassGUIDLink: any other type throws InvalidCastException,
            // and a null link throws NullReferenceException when GetInternalReferenceID is called
            // on it.
            r["linkGuid"] = ((BaseClassGUIDLink)this.link).GetInternalReferenceID();
            dt.Rows.Add(r);
        }

        /// <summary>
        /// Neuen leeren Container erstellen
        /// </summary>
        public override DA11_childCoupleContainer CreateContainer()
        {
            // Returning this subclass means code that creates containers through the base type
            // still gets the table-saving behaviour.
            return new KM_childCoupleLinkContainer();
        }
    }
}
