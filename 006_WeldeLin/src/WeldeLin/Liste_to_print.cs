/*
 * Collects quantity rows for printing and turns them into tables. Each clsPrintContainer keeps the
 * rows of one object in insertion order, and every non-help row it receives is also added into the
 * static globalPrintContainer, which sums results per OZ across all objects. getCostTable first
 * calls CreateAllQuantitiesWithProgress. It then reads the summed OZ totals through ListToPrint
 * and compares each one with the quantity and unit price of the matching bill position to build
 * deviation rows. PipePrintSumContainer holds copied values, while pipePrintObject reads live from
 * a QuantityContainer. Both sort through IPrintComparer, by OZ first and then by station or
 * insertion counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraVerticalGrid;
using System.Collections.ObjectModel;
using solvino;
using solsaBex;
using fennoNor;
using callator;
using sytaTec;
using System.Data;
using Einheit = solvino.Einheiten.Einheit;

namespace WeldeLin
{
    /// <summary>
    /// Static state shared by every clsPrintContainer. It persists until Clear is called, so totals
    /// keep growing with each addition until then.
    /// </summary>
    public static class globalPrintContainer
    {
        /// <summary>
        /// Holds one summed entry per OZ. Every value stored here is a PipePrintSumContainer
        /// created in AddTotalResult, which is what makes the casts elsewhere in this class hold.
        /// </summary>
        private static Dictionary<string, iPrintContainer> resultDict = new Dictionary<string, iPrintContainer>();

        /// <summary>
        /// Returns a sorted copy of the totals. The read-only wrapper is over the new list from
        /// ToList, so callers cannot change resultDict through it. With one entry per OZ, the order
        /// is decided by the OZ comparison in IPrintComparer.
        /// </summary>
        public static ReadOnlyCollection<iPrintContainer> ListToPrint
        {
            get
            {
                List<iPrintContainer> locList = resultDict.Values.ToList();
                foreach (iPrintContainer elem in locList)
                {
                    ((PipePrintSumContainer)elem).setSortString();
                }

                locList.Sort();
                return locList.AsReadOnly();
            }
        }

        /// <summary>
        /// One more than the number of distinct OZ totals.
        /// </summary>
        public static int totalPrintRowsCount
        {
            get { return (resultDict.Count + 1); }
        }

        public static void Clear()
        {
            resultDict.Clear();
        }

        /// <summary>
        /// Forwards the row's OZ, text, result and unit. The quantity type is not passed on, so a
        /// newly created total gets the Description "unknown".
        /// </summary>
        public static void AddTotalResult(iPrintContainer newRow)
        {
            AddTotalResult(newRow.OZ, newRow.ShortText, newRow.Result, QtoTypes.unknown, newRow.Unit);
        }


        /// <summary>
        /// Sums quantity per OZ, and an exactly empty OZ is ignored. The first call for an OZ fixes
        /// its short text, description and unit, and later calls only add to Result. Example:
        /// adding 2.5 and then 1.5 for the same OZ leaves one entry with Result 4.0.
        /// </summary>
        public static void AddTotalResult(string oz, string shortText, double quantity, QtoTypes mType, Einheit unit)
        {
            if (oz == string.Empty)
            {
                return;
            }

            if (resultDict.ContainsKey(oz))
            {
                ((PipePrintSumContainer)resultDict[oz]).Result += quantity;
            }
            else
            {
                PipePrintSumContainer columnPrint = new PipePrintSumContainer();
                columnPrint.OZ = oz;
                columnPrint.ShortText = shortText;
                columnPrint.Result = quantity;
                columnPrint.Description = mType.ToString();
                columnPrint.Unit = unit;
                resultDict.Add(oz, columnPrint);
            }

        }


        /// <summary>
        /// Subtracts from an existing total and keeps the entry even when it reaches zero;
        /// getCostTable skips such zero entries. Unknown or blank OZs are ignored.
        /// </summary>
        public static void RemoveTotalResult(string oz, double quantity)
        {
            if (string.IsNullOrWhiteSpace(oz) || (!resultDict.ContainsKey(oz)))
            {
                return;
            }

            ((PipePrintSumContainer)resultDict[oz]).Result -= quantity;
        }

        /// <summary>
        /// Builds the deviation table. For each OZ total it reports the measured quantity, the
        /// listed bill quantity, their difference, that difference as a percentage and its priced
        /// value.
        /// </summary>
        public static DataTable getCostTable()
        {
            DataTable locTable = new DataTable();

            kanalModuleInterface._Instance.clearFilters(false);

            // If the quantity run reports failure, the table is returned without any columns, not
            // just without rows.
            if (!WeldeLin.Get().CreateAllQuantitiesWithProgress(true, false)) { return locTable; }

            // Fetched once, then searched linearly for each row by getLV_Row.
            List<PositionStufe> locLVListe = Leistungsverzeichnis.Instance.GetAllPositions();



            // Cells are set by column name below, so the order here only decides the column order
            // of the returned table.
            DataColumn locCol1 = locTable.Columns.Add("OZ", typeof(string));
            locTable.Columns.Add("Kurztext", typeof(string));

            DataColumn locCol5 = locTable.Columns.Add("Werte", typeof(double));
            DataColumn locCol3 = locTable.Columns.Add("Einheit", typeof(string));
            locTable.Columns.Add("LV_Einzelpreis", typeof(double));
            DataColumn locCol6 = locTable.Columns.Add("Wert des Mehr/Minderung", typeof(double));
            locTable.Columns.Add("LV_Menge", typeof(double));
            DataColumn locCol8 = locTable.Columns.Add("Mehr/Minderung", typeof(double));
            DataColumn locCol9 = locTable.Columns.Add("Prozent des Mehr/Minderung", typeof(double));

            string lvKurztext;
            double lvPreis;
            double lvMenge = 0;
            double locAbweichungDetail = 0;


            double locTotalWert = 0; // der gesamtlistenwert
            DataRow locRow;
            double locRowWert;

            // The OZ order from ListToPrint does not survive, because the table is re-sorted by
            // Kurztext at the end.
            foreach (iPrintContainer printRow in ListToPrint)
            {
                // Zero totals, for example ones fully removed by RemoveTotalResult, produce no
                // row.
                if (printRow.Result == 0) { continue; }
                if (printRow.OZ.Trim() != "")
                {
                    locRow = locTable.NewRow();
                    // When the OZ is not in the bill, the text becomes empty and the price and
                    // listed quantity become 0.
                    getLV_Row(printRow.OZ, locLVListe, out lvKurztext, out lvPreis, out lvMenge);
                    locRow["OZ"] = printRow.OZ;
                    locRow["Werte"] = Math.Round(printRow.Result, 3);
                    locRow["LV_Menge"] = Math.Round(lvMenge, 3);

                    // Deviation and percentage are only filled when the bill lists a positive
                    // quantity; otherwise those cells stay DBNull, which also avoids dividing by
                    // zero. Example: measured 13 against listed 10 gives a deviation of 3 and 30
                    // percent.
                    if (lvMenge > 0)
                    {
                        locAbweichungDetail = printRow.Result - lvMenge;
                        locRow["Mehr/Minderung"] = Math.Round(locAbweichungDetail, 3);
                        double locPercent = locAbweichungDetail / lvMenge * 100;
                        locRow["Prozent des Mehr/Minderung"] = Math.Round(locPercent, 3);

                    }

                    locRow["Einheit"] = printRow.Unit;
                    locRow["Kurztext"] = lvKurztext;
                    locRow["LV_Einzelpreis"] = lvPreis;



                    // The row value is unit price times the difference to the listed quantity,
                    // rounded to cents. Example: 12.50 × 3.2 = 40.00. OZs missing from the bill get price 0 and
                    // therefore value 0.
                    locRowWert = Math.Round(lvPreis * (printRow.Result - lvMenge), 2);
                    // When the bill lists quantity 0 but has a price, the whole measured result is
                    // priced. Example: price 8 with result 5 gives 40.
                    locRow["Wert des Mehr/Minderung"] = locRowWert;
                    // The running total adds the cent-rounded row values, not the unrounded
                    // products.
                    locTotalWert += locRowWert;

                    locTable.Rows.Add(locRow);
                }

            }

            // hier noch Gesamtsumme
            if (locTotalWert > 0)
            {
                // The summary row is only added for a positive total, so a net reduction or a zero
                // total produces none. Math.Round without digits rounds to a whole number, with
                // midpoints going to the nearest even value.
                locRow = locTable.NewRow();
                locRow["Kurztext"] = "Mehr / Minderleistung:";
                locRow["Wert des Mehr/Minderung"] = Math.Round(locTotalWert);
                locTable.Rows.Add(locRow);
            }

            DataView LocDataView = locTable.DefaultView;
            // Sorting by Kurztext places the summary row among the positions by its text, not at
            // the end. ToTable copies the rows in view order.
            LocDataView.Sort = "Kurztext ASC";
            return LocDataView.ToTable();
        }

        /// <summary>
        /// Returns the first position whose ValueOZ equals OZ exactly, so case and whitespace must
        /// match. All out values default to empty text and 0 when nothing matches.
        /// </summary>
        public static void getLV_Row(string OZ, List<PositionStufe> LV, out string kurzText, out double EP, out double quantity)
        {
            kurzText = "";
            EP = 0;
            quantity = 0;
            foreach (PositionStufe rowLVM_Value in LV)
            {
                if (rowLVM_Value.ValueOZ.Equals(OZ))
                {
                    EP = rowLVM_Value.Einzelpreis;
                    kurzText = rowLVM_Value.Kurztext;
                    quantity = rowLVM_Value.Menge;
                    break;
                }
            }
        }
    }


    /// <summary>
    /// Holds the print rows of one object in insertion order. Each non-help row is also forwarded
    /// to globalPrintContainer, so adding here changes the global totals too.
    /// </summary>
    public class clsPrintContainer
    {
        public string objectName = "";

        private List<iPrintContainer> listToPrint = new List<iPrintContainer>();
        public ReadOnlyCollection<iPrintContainer> SortedListToPrint
        {
            get
            {
                // Sorts the stored list in place, so later reads and GetListAsTable see the sorted
                // order. The wrapper shows the live list, not a copy.
                listToPrint.Sort();
                return listToPrint.AsReadOnly();
            }
        }

        public bool hasAnyQuantity
        {
            get
            {
                if (listToPrint.Count == 0) { return false; }
                return true;
            }
        }

        public int TotalPrintRowsCount
        {
            // One more than the number of stored rows.
            get { return (listToPrint.Count + 1); }
        }

        public void Clear()
        {
            listToPrint.Clear();
        }


        /// <summary>
        /// returns the first result of the column
        /// =>da11 based quantitys only!!!
        /// </summary>
        /// <param name="quantityContainer"></param>
        /// <param name="counter"></param>
        /// <returns></returns>
        public double AddQuantityRowByDa11(QuantityContainer quantityContainer, int counter)
        {
            // A container that is not yet calculated takes the significant result of its DA11
            // value row as its first result. This sets the returned value and the row's Result
            // before the row is totalled.
            if (!quantityContainer.IsAlreadyCalculated) { quantityContainer.SetFirstResult(quantityContainer.D11valueRow.GetSignificantResult()); }
            // pipePrintObject reads through to the container, so later changes show in this row,
            // but the global total keeps the value added now.
            pipePrintObject newRow = new pipePrintObject(quantityContainer);
            // addQuantityRow overwrites this counter with the row's list index.
            newRow.SetSortCounter(counter);
            // For help-value rows, the quantity type's description is written into the container's
            // comment row, which is what their Description then returns.
            if (newRow.IsHelpValue)
            {
                newRow.SetPositionDescription(quantityContainer.QtoType.GetDescription());
            }

            bool isOk = addQuantityRow(newRow);
            return quantityContainer.FirstResult;
        }

        /// <summary>
        /// special function for a quantity from a clicked GM link
        /// kurztext is not in quantityContainer, special setting
        /// </summary>
        /// <param name="oz"></param>
        /// <param name="descr"></param>
        /// <param name="formula"></param>
        /// <param name="quantity"></param>
        /// <param name="unit"></param>
        /// <param name="isPrivate"></param>
        /// <param name="isGmLink"></param>
        /// <returns></returns>

        public bool AddQuantityRowGMLink(string oz, string descr, string formula, double quantity, Einheit unit, bool isPrivate, bool isGmLink)
        {
            // kurztext

           string shortText = WeldeLin.Get().GetShortTextByOZ(oz, descr);

            // The short text comes from the OZ lookup, with descr passed along. The row copies its
            // values, so it does not follow later changes. The method returns true in every case.
            PipePrintSumContainer newPrintRow = new PipePrintSumContainer();
            newPrintRow.OZ = oz;
            newPrintRow.ShortText = shortText;
            newPrintRow.FormulaText = formula;
            newPrintRow.Result = quantity;
            newPrintRow.Description = descr;
            newPrintRow.Unit = unit;
            newPrintRow.IsGMLink = isGmLink;
            newPrintRow.IsPrivate = isPrivate;

            bool isOk = addQuantityRow(newPrintRow);

            return true;

        }

        /// <summary>
        /// for a stationed quantity
        /// </summary>
        /// <param name="oz"></param>
        /// <param name="typ"></param>
        /// <param name="shortText"></param>
        /// <param name="prosa"></param>
        /// <param name="formula"></param>
        /// <param name="quantity"></param>
        /// <param name="unit"></param>
        /// <param name="isPrivate"></param>
        /// <returns></returns>
        public bool AddQuantityRow(string oz, string typ, string shortText, string prosa, string formula, double quantity, Einheit unit, bool isPrivate)
        {
            // Station is left at 0, so among rows with the same OZ this row is compared by station
            // 0. The method returns true in every case.
            PipePrintSumContainer newRow = new PipePrintSumContainer();
            newRow.OZ = oz;
            newRow.ShortText = shortText;
            newRow.FormulaText = formula;
            // The type arrives as text and is stored as is.
            newRow.QuantytyTpe = typ;

            newRow.FormulaProsaText = prosa;
            newRow.Result = quantity;
            newRow.Unit = unit;

            newRow.IsPrivate = isPrivate;

            bool isOk = addQuantityRow(newRow);

            return true;

        }

        /// <summary>
        /// Each of the add methods above ends here.
        /// </summary>
        public bool addQuantityRow(iPrintContainer newRow)
        {
            if (newRow.OZ == "")
            {
                _ = WeldeLin.Get().printAllQuantitys;
            }

            // The list count before adding becomes the sort counter, 0 for the first row. Rows
            // with equal OZ can then fall back to insertion order in IPrintComparer.
            newRow.SetSortCounter(listToPrint.Count);
            listToPrint.Add(newRow);

            // Help values are listed but never summed into the global totals. A
            // PipePrintSumContainer created by this class leaves IsHelpValue false, so it is
            // always summed.
            if (!newRow.IsHelpValue)
            {
                globalPrintContainer.AddTotalResult(newRow);
            }
            return true;
        }

        /// <summary>
        /// Every column is a string, and results are formatted to three decimals by
        /// garvotorFormat.format.
        /// </summary>
        public DataTable GetListAsTable()
        {
            DataTable locTable = new DataTable();

            DataColumn locCol1 = locTable.Columns.Add("OZ", typeof(string));
            DataColumn locCol2 = locTable.Columns.Add("Kurztext", typeof(string));
            DataColumn locCol3 = locTable.Columns.Add("Formulatext", typeof(string));
            DataColumn locCol4 = locTable.Columns.Add("Result", typeof(string));
            DataColumn locCol5 = locTable.Columns.Add("Einheit", typeof(string));

            DataRow locRow;
            // Reading SortedListToPrint sorts the stored list itself as a side effect.
            foreach (iPrintContainer printRow in SortedListToPrint)
            {
                locRow = locTable.NewRow();
                // Indexes 0 to 4 follow the order the columns were added: OZ, Kurztext,
                // Formulatext, Result, Einheit.
                locRow[0] = printRow.OZ;
                locRow[2] = printRow.FormulaText;
                locRow[4] = printRow.Unit;
                // Help values get a text prefix and a result in parentheses, which sets them apart
                // from summed quantities.
                if (printRow.IsHelpValue)
                {
                    locRow[1] = "Hilfswert: " + printRow.ShortText;
                    locRow[3] = "(" + garvotorFormat.format(printRow.Result, 3) + ")";
                }
                else
                {
                    locRow[1] = printRow.ShortText;
                    locRow[3] = garvotorFormat.format(printRow.Result, 3);
                }


                locTable.Rows.Add(locRow);
            }
            return locTable;

        }
    }

    /// <summary>
    /// Holds copied values for a print row. Its Result is settable, which globalPrintContainer uses
    /// to add to and subtract from totals per OZ.
    /// </summary>
    public class PipePrintSumContainer : IPositionQuantity, iPrintContainer, IComparable<iPrintContainer>
    {

        private int _sortCounter;
        public int SortCounter
        {
            get { return _sortCounter; }
            set { _sortCounter = value; }
        }
        /// <summary>
        /// Same effect as setting SortCounter.
        /// </summary>
        public void SetSortCounter(int Counter)
        {
            _sortCounter = Counter;
        }

        public string OZ
        {
            get; set;
        }

        public double Result
        {
            get; set;
        }

        public string ShortText
        {
            get; set;
        }

        private Einheit unit;

        public Einheit Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// The interface view of the unit is its ToString text.
        /// </summary>
        string IPositionQuantity.Unit
        {
            get
            {
                return unit.ToString();
            }
        }

        public string Description { get; set; } = "";

        public string QuantytyTpe
        {
            get; set;
        }

        public string FormulaText
        {
            get; set;
        }

        public string FormulaProsaText
        {
            get; set;
        }

        public double Station
        {
            get;
            set;
        }

        public bool IsHelpValue
        {
            get; set;
        }

        public bool IsPrivate { get; set; }

        public bool IsUserFormula { get; set; }

        public bool IsGMLink { get; set; }

        private string _sortStr = "";



        /// <summary>
        /// Copies the current OZ into _sortStr; ListToPrint calls this on every total before
        /// sorting.
        /// </summary>
        public void setSortString()
        {
            _sortStr = OZ;
        }

        /// <summary>
        /// Ordering is shared with pipePrintObject through IPrintComparer, so both kinds of row
        /// sort by the same rule in one list.
        /// </summary>
        public int CompareTo(iPrintContainer other)
        {
            return IPrintComparer.ComparePrintContainer(this, other);
        }
    }

    /// <summary>
    /// A print row that stores only a QuantityContainer and reads every value from it on each
    /// access, so it reflects later changes to the container.
    /// </summary>
    public class pipePrintObject : iPrintContainer, IComparable<iPrintContainer>, IPositionQuantity
    {
        private int _sortCounter;
        private QuantityContainer quantityContainer;
        public pipePrintObject(QuantityContainer newQuantityContainer)
        {
            quantityContainer = newQuantityContainer;
        }

        public bool IsGMLink { get; set; }

        public string OZ
        {
            get
            {
                return quantityContainer.MengeOz;
            }
        }

        public string ShortText
        {
            get
            {
                return quantityContainer.MengeKurzText;
            }
        }



        public Einheit Unit
        {
            get
            {
                return quantityContainer.MengeEinheit;
            }
        }

        public string Description
        {
            get
            {
                return quantityContainer.D11CommentRow.description;
            }
        }

        public string FormulaText
        {
            get
            {
                return quantityContainer.MengeFormula;

            }
        }

        public string FormulaProsaText
        {
            get
            {
                return quantityContainer.FormulaProsa;
            }
        }

        public double Station
        {
            get
            {
                return quantityContainer.startStat;

            }

        }


        public bool IsPrivate { get { return quantityContainer.IsPrivate; } }


        public string QuantytyTpe
        {
            get
            {
                return quantityContainer.QtoType.GetDescriptionFromEnumVal();
            }
        }


        /// <summary>
        /// A row counts as a help value when its DA11 value row carries flag H.
        /// </summary>
        public bool IsHelpValue
        {
            get
            {
                if (quantityContainer != null && quantityContainer.D11valueRow.flag == Datenart11.Kennzeichen.H)
                { return true; }
                return false;
            }
        }
        public bool IsUserFormula
        {
            get
            {
                return quantityContainer.isUserFormula;
            }
        }

        /// <summary>
        /// Reads FirstResult live, unlike the value already added to the global totals.
        /// </summary>
        public double Result
        {
            get { return quantityContainer.FirstResult; }
        }

        public int SortCounter
        {
            get { return _sortCounter; }
            set { _sortCounter = value; }
        }

        string IPositionQuantity.Unit
        {
            get
            {
                return quantityContainer.MengeEinheit.ToString();
            }
        }

        public override string ToString()
        {
            return ShortText;
        }

        public void SetSortCounter(int Counter)
        {
            _sortCounter = Counter;
        }

        /// <summary>
        /// Writes into the container's comment row, which is what Description reads back.
        /// </summary>
        public void SetPositionDescription(string text)
        {
            quantityContainer.D11CommentRow.description = text;
        }

        private string _sortStr = "";



        public int CompareTo(iPrintContainer other)
        {
            return IPrintComparer.ComparePrintContainer(this, other);

        }
    }

    internal class IPrintComparer : IComparer<iPrintContainer>
    {
        public int Compare(iPrintContainer x, iPrintContainer y)
        {
            return ComparePrintContainer(x, y);
        }

        /// <summary>
        /// Orders by OZ first, using string.CompareTo, which is culture-sensitive. On equal OZ only
        /// x's Station is tested: below -99, rows go by SortCounter (insertion order); otherwise
        /// they go by ascending Station. Example: two rows with the same OZ at stations 12.5 and 30
        /// sort 12.5 first.
        /// </summary>
        public static int ComparePrintContainer(iPrintContainer x, iPrintContainer y)
        {
            int returnValue = (x.OZ.CompareTo(y.OZ));

            if (returnValue == 0)
            {
                if (x.Station < -99)
                {
                    returnValue = x.SortCounter.CompareTo(y.SortCounter);
                }
                else
                {
                    returnValue = x.Station.CompareTo(y.Station);
                }

            }

            return returnValue;
        }
    }
}
