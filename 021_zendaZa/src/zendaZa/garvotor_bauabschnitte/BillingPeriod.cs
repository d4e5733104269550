/*
 * Splits a group's part areas into billing periods by the Azid of each part's calculation link,
 * then gathers each period's 3D volumes and turns them into priced revenue rows. CreateStructure
 * is the entry point that builds the periods. GetRevenue walks parts, then their created volumes,
 * then five quantity types, and hands each type's OZ links to addOZ. addOZ measures the volume
 * once and prices it per OZ through Leistungsverzeichnis.Instance. Drawing and the property grid
 * reuse the same part list, through drawObject and PropertyData_DataObjectPeriod.
 */
using solvino;
using solvino.zalroRia;
using zalroRia;
using lorlaZa;
using sytaTec;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using caldero;
using callator;
using zendaZa;

namespace zendaZa.garvotor_bauabschnitte
{
    public class BillingPeriod : SerializationInterface, garvotor_interface_drawable, isl_interface_property
    {
        /// <summary>
        /// Holds the part areas that share this period's Azid. ToList copies the grouped parts into
        /// a new list, and Parts hands out only a read-only wrapper around it.
        /// </summary>
        private readonly List<Bauabschnitt_PartArea> _parts;


        public string AzID { get; set; }
        public IReadOnlyList<Bauabschnitt_PartArea> Parts => _parts.AsReadOnly();


        /// <summary>
        /// Private, so within this class periods are built in CreateStructure, one per Azid group.
        /// </summary>
        private BillingPeriod(IEnumerable<Bauabschnitt_PartArea> areas, string azID)
        {
            _parts = areas.ToList();
            AzID = azID;
        }

        /// <summary>
        /// Flattens the created volumes of all parts in part order. A descriptor whose GetVolume3D
        /// returns false adds nothing, so the result can be shorter than the descriptor count.
        /// </summary>
        public List<VolumeObject3D> GetVolumes ()
        {
            List<VolumeObject3D> vol3Ds = new List<VolumeObject3D>();
            foreach(var part in _parts)
            {
                foreach(var volDes in part.CreatedVolumes)
                {
                    VolumeObject3D volume;
                    if(volDes.GetVolume3D(out volume))
                    {
                        vol3Ds.Add(volume);
                    }
                }
            }
            return vol3Ds;
        }

        public List<RevenueItem> GetRevenue()
        {
            List<RevenueItem> rev = new List<RevenueItem>();
            garvotor_ComponentType volType = null;
            double totalRevenue = 0;
            foreach (var part in _parts)
            {
                foreach (var volDes in part.CreatedVolumes)
                {
                    if (volDes is null) continue;
                    VolumeObject3D volume;
                    //lets check if this is a legacy volume that does not have a container in the current session
                    if (!volDes.GetVolume3D(out volume)) continue;
                    // TestOrCreateExtendedContainer takes volume by ref, so volume may refer to
                    // another object afterwards. When it returns false, a message box is shown and
                    // the volume is still processed below.
                    if (!TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref volume))
                    {
                        var res = garvotorMessageBox.ShowMessage("Kein Container in der aktuellen Zeichnung für das Volumenbauteil: " + volume._Name + " gefunden! Bitte erst mit Baukastenmanager ein neues Bauteil auswählen" ,"Abrechnunsdaten können nicht direkt angezeigt werden!" );
                    }
                    // volume is read only for entries whose GetVolume3D returned true.
                    volType = volume.ComponentType;
                    // A volume without a component type or QTO rule yields no rows.
                    if (volType is null || volType.QTORule is null) continue;
                    // Rows come out in a fixed order per volume: volume, top, bottom, inner side,
                    // outer side. Each type contributes one row per OZ link in its list.
                    rev.AddRange(addOZ(volume, volType.QTORule.VolumeOZ, QuantityTypes.Volume, ref totalRevenue));
                    rev.AddRange(addOZ(volume, volType.QTORule.UpperOZ, QuantityTypes.Top, ref totalRevenue));
                    rev.AddRange(addOZ(volume, volType.QTORule.LowerOZ, QuantityTypes.Bottom, ref totalRevenue));
                    rev.AddRange(addOZ(volume, volType.QTORule.InnerSideOZ, QuantityTypes.SideInner, ref totalRevenue));
                    rev.AddRange(addOZ(volume, volType.QTORule.OuterSideOZ, QuantityTypes.SideOuter, ref totalRevenue));
                }
            }
            return rev;
        }

        /// <summary>
        /// The quantity is computed once per call and reused for every OZ. Example: quantity 3.456
        /// and single price 12.5 give Math.Round(43.2, 2) = 43.2. With a planned quantity of 10,
        /// the share is 34.56 percent. A planned quantity of 0 makes the division give Infinity, or
        /// NaN when the quantity is also 0.
        /// </summary>
        private List<RevenueItem> addOZ(VolumeObject3D v3D, IEnumerable<ozLinkQTO> ozList, QuantityTypes type, ref double totalRevenue)
        {
            List<RevenueItem> revenueItems = new List<RevenueItem>();

            double quantity = 0;
            double planedQuantity = 0;
            string planedUnit = "";

            double percent = 0;

            double singlePrice = 0;
            double totalPrice = 0;

            string unit = "m²";
            // Only the volume type uses getREBVolume and m³. Every other type reads an area
            // through GetAreaQuantityByType and keeps m².
            if(type == QuantityTypes.Volume)
            {
                double val;
                bool ok;
                quantity = v3D.getREBVolume(out val, out ok);
                unit = "m³";
            }
            else
            {
                quantity = v3D.GetAreaQuantityByType(type);
            }
            foreach (var ozs in ozList)
            {

                // The lookup returns the single price and fills the planned quantity and unit for
                // this OZ. The planned unit goes into ShortText, while Einheit gets the local
                // unit.
                singlePrice = Leistungsverzeichnis.Instance.GetPriceByOZ(ozs.OZ, out planedQuantity, out planedUnit);
                totalPrice = Math.Round(singlePrice * quantity, 2);

                percent = Math.Round((quantity / planedQuantity) * 100, 2);

                // totalPrice comes from the unrounded quantity, even though Abrechnungs_Menge
                // later reports it rounded.
                totalRevenue += totalPrice;

                revenueItems.Add(new RevenueItem()
                {
                    Objekte = v3D._Name,
                    OZ = ozs.OZ,
                    LV_Menge = planedQuantity,
                    Anteil = percent,
                    ShortText = planedUnit,
                    Einheit = unit,
                    Einzelpreis = singlePrice,
                    Abrechnungs_Menge = quantity,
                    Gesamtpreis = totalPrice
                });
            }

            return revenueItems;
        }

        /// <summary>
        /// Every part must have ConstructionProperties and a CalculationLink, or the key selector
        /// throws. GroupBy keeps the order in which each Azid first appears. Parts from two plains
        /// with the same Azid therefore end up in one period.
        /// </summary>
        public static List<BillingPeriod> CreateStructure(Bauabschnitt_MainGroup billingGroup)
        {
            // Step 1: Get all unique AzIDs from all parts
            var azIdGroupReference = billingGroup.Plains
                .SelectMany(plain => plain.PartAreas)
                .GroupBy(part => part.ConstructionProperties.CalculationLink.Azid);

            // Step 2: Create a BillingPeriod for each AzID
            var periods = azIdGroupReference
                .Select(g => new BillingPeriod(g, g.Key))
                .ToList();

            // Step 3: Return the list of billing periods
            return periods;
        }
        /// <summary>
        /// Parts are drawn only while the display list is highlighting. Outside highlighting
        /// nothing is drawn, and the method returns true either way.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList graphiclist)
        {
            if (graphiclist.PerformingHighlight)
            {

                foreach (var part in _parts)
                {
                    part.drawObject(graphiclist);
                }
            }
            return true;
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
        }

        /// <summary>
        /// Each call wraps this period in a new PropertyData_DataObjectPeriod.
        /// </summary>
        public solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            var data = new zendaZa.garvotor_bauabschnitte.PropertyData_DataObjectPeriod(this);
            return lorlaZa.graphicInteractivePropertyData.Create(data);
        }
        /// <summary>
        /// One priced row per volume, quantity type and OZ. addOZ fills it through the public
        /// setters.
        /// </summary>
        public class RevenueItem
        {
            private double quantity = 0;
            private double quantityPlaned = 0;
            private double quantityPercent = 0;
            private double singlePrice = 0;
            private double totalPrice = 0;
            private string oz = "";
            private string shortText = "";
            private string volumeName = "";
            private string unit = "";

            public RevenueItem() { } // default constructor for all them accesseble values that are required later on

            public string Objekte { get { return volumeName; } set { volumeName = value; } }
            public string OZ { get { return oz; } set { oz = value; } }
            public string ShortText { get { return shortText; } set { shortText = value; } }
            public double LV_Menge { get { return quantityPlaned; } set { quantityPlaned = value; } }
            /// <summary>
            /// The getter rounds to two decimals while the field keeps full precision. For example,
            /// setting 3.456 reads back as 3.46.
            /// </summary>
            public double Abrechnungs_Menge { get { return Math.Round(quantity, 2); } set { quantity = value; } }
            public string Einheit { get { return unit; } set { unit = value; } }
            public double Anteil { get { return quantityPercent; } set { quantityPercent = value; } }
            public double Einzelpreis { get { return singlePrice; } set { singlePrice = value; } }
            public double Gesamtpreis { get { return totalPrice; } set { totalPrice = value; } }
        }
    }
}
