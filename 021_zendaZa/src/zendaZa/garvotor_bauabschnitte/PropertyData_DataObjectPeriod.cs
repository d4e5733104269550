/*
 * Presents one BillingPeriod in the property grid. The name starts as "Bauabschnitt " followed by
 * the period's AzID, and AZ reads the AzID live from the period.
 */
using solsaBex;
using lorlaZa;
using fennoNor;
using System.ComponentModel;

namespace zendaZa.garvotor_bauabschnitte
{
    public class PropertyData_DataObjectPeriod : graphicInteractivePropertyDataBase
    {
        private BillingPeriod currentDataObject;

        /// <summary>
        /// Kept in this object only, so editing Name leaves the period's AzID unchanged.
        /// </summary>
        private string name;

        public PropertyData_DataObjectPeriod(BillingPeriod period)
        {
            currentDataObject = period;
            name = "Bauabschnitt " + currentDataObject.AzID;
        }

        [DisplayName("Bezeichnung")]
        [Category("Identifikation")]
        [ReadOnly(false)]
        [Description("Bezeichnung des Elements")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                this.name = value;
            }
        }

        [System.ComponentModel.Category("Abrechnungsdaten")]
        [System.ComponentModel.DisplayName("Abrechnungszeitraum")]
        [System.ComponentModel.Description("Abrechnungszeitraum")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        public string AZ
        {
            get
            {
                return currentDataObject.AzID;
            }
            // Writes through to the period. The ReadOnly(true) attribute keeps the grid from
            // editing it.
            private set
            {
                currentDataObject.AzID = value;
            }
        }

        public override void SaveChanges()
        {
        }

    }
}
