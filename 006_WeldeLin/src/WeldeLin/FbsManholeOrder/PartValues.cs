/*
 * Plain holders used while the price tables are built: tallies for each part type, error flags for
 * each offer, and a fixed trio of labelled rows for one manhole.
 */
namespace WeldeLin.FbsManholeOrder
{
    public class PartValues
    {
        /// <summary>
        /// OfferedPrice is not set here and starts at 0; callers add to it.
        /// </summary>
        public PartValues(double counter, double price)
        {
            Counter = counter;
            SinglePrice = price;
        }

        /// <summary>
        /// Counter times SinglePrice gives the computed total, while OfferedPrice is summed
        /// separately from each occurrence.
        /// </summary>
        public double Counter { get; set; }
        public double SinglePrice { get; set; }
        public double OfferedPrice { get; set; }
    }

    public class ErrorContainer
    {
        public ErrorContainer()
        {
        }

        public bool HasMissingPrices { get; set; }
        public bool HasWithoutFreight { get; set; }
    }

    public class ManholeSet
    {
        /// <summary>
        /// Adds three rows at once, in the order base, parts, sum, with a label in column 0;
        /// callers later fill the supplier columns of each row through the properties.
        /// </summary>
        public ManholeSet(System.Data.DataTable table, string manholeName)
        {
            BaseRow = table.NewRow();
            BaseRow[0] = manholeName + "- gesamte Zeichnung der Schachtanlage";
            table.Rows.Add(BaseRow);
            PartRow = table.NewRow();
            PartRow[0] = manholeName + "- alle Schachtzargen Bauteile";
            table.Rows.Add(PartRow);
            SumRow = table.NewRow();
            SumRow[0] = "Summe d.Schächte " + manholeName + " (Vollständige Angebotsposition)";
            table.Rows.Add(SumRow);
        }

        public System.Data.DataRow BaseRow { get; }
        public System.Data.DataRow PartRow { get; }
        public System.Data.DataRow SumRow { get; }
    }
}
