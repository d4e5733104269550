/*
 * Turns supplier offer XML files into price comparison tables. ReadFromFiles parses every XML file
 * in a folder and builds one overview table with one column per offer that parsed and three rows
 * per distinct manhole name. The parsed offers and their error flags are returned under the same
 * number as their column, and GetSupplierTable can then break a single offer down by part type.
 * Each offer's pricing groups are first reduced to a map from group id to the sum of its prices,
 * and every price is looked up there; a group that is absent counts as 0. Files that fail to parse
 * are reported in a message box and skipped.
 */
using solvino;
using fennoNor.garvotor_Extensions.Generic;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Builds price comparison tables from supplier offer XML files; warnings and errors go to the
    /// shared GARVOTOR error list rather than being thrown.
    /// </summary>
    public static class PriceIndex
    {
        /// <summary>
        /// These names also serve as keys when GetSupplierTable writes cells, so renaming one
        /// changes both the header and the lookups.
        /// </summary>
        public const string FIRST_COLUMN_NAME = "Bauteil";
        public const string COUNTER_COLUMN_NAME = "Anzahl";
        public const string PRICE_COLUMN_NAME = "Preis";
        public const string TOTALPRICE_COLUMN_NAME = "Gesamt-Preis berechnet";
        public const string TOTALPRICE_ORIGIN_COLUMN_NAME = "Gesamt-Preis angeboten";

        public static void ReadFromFiles(string path, out DataTable priceIndexOverview, out Dictionary<int, (ManholeOrderRoot,ErrorContainer)> offerDict)
        {
            // Only XML files directly in the folder are read; with none, both outputs are null and
            // callers must check before use.
            string[] pathsOfOffers = Directory.GetFiles(path, "*.xml");

            if (pathsOfOffers.Length == 0)
            {
                offerDict = null;
                priceIndexOverview = null;
                return;
            }

            priceIndexOverview = GetGlobalTable(pathsOfOffers, out offerDict);
        }

        public static DataTable GetSupplierTable(ManholeOrderRoot offer)
        {
            DataTable dt = new DataTable("Spalten");
            dt.Columns.Add(FIRST_COLUMN_NAME, typeof(string));
            dt.Columns.Add(COUNTER_COLUMN_NAME, typeof(double));
            DataColumn price = dt.Columns.Add(PRICE_COLUMN_NAME, typeof(double));
            dt.Columns.Add(TOTALPRICE_COLUMN_NAME, typeof(double));
            DataColumn totalPriceAngeboten = dt.Columns.Add(TOTALPRICE_ORIGIN_COLUMN_NAME, typeof(double));
            // The first pass makes one row per part type id, holding only the name of the first
            // part of that type found across all manholes; these rows are never added to the table
            // and serve only as a name lookup below.
            Dictionary<int, DataRow> partRows = new Dictionary<int, DataRow>();
            Dictionary<int, double> priceGroups;
            bool any;

            foreach (var manhole in offer.Order.OrderVersion.ManholeList)
                foreach (var part in manhole.EntryShaftList.SelectMany(x => x.ManholePartList))
                    if (!partRows.ContainsKey(part.ManholePartType.ManholePartTypeId))
                    {
                        var partRow = dt.NewRow();
                        partRow[0] = part.ManholePartName;
                        partRows.Add(part.ManholePartType.ManholePartTypeId, partRow);
                    }
            // The bool result is ignored; the call also adds a freight warning to the error list
            // for each qualifying group every time a supplier table is built.
            TryGetPriceGroups(offer, offer.Order.ProjectOfOrder.ManufacturerAddress.Organisation, out priceGroups, out any);

            foreach (ManholeItem manhole in offer.Order.OrderVersion.ManholeList)
            {
                Dictionary<int, PartValues> partValues = new Dictionary<int, PartValues>();
                double manholeBasePrice;
                // If the base group is missing from the map, manholeBasePrice stays 0, so the
                // header row shows 0 rather than an empty cell.
                bool contains = priceGroups.TryGetValue(manhole.ManholeBase.OptionalPricingGroupId, out manholeBasePrice);
                double totalPrice = manholeBasePrice;
                double totalAngeboten = manholeBasePrice;
                DataRow row = dt.NewRow();
                row[0] = "Zeichnung " + manhole.ManholeNameCostumer + " (Angebotsposition)";
                row[PRICE_COLUMN_NAME] = manholeBasePrice;
                dt.Rows.Add(row);

                foreach (var part in manhole.EntryShaftList.SelectMany(x => x.ManholePartList))
                {
                    int partId = part.ManholePartType.ManholePartTypeId;
                    // singlePrice feeds the offered side and the reused manholeBasePrice feeds the
                    // computed side. Both come from the same group, so they differ only when the
                    // group id is 0 and a group 0 exists, because GetSinglePrice maps id 0 to 0.
                    double singlePrice = GetSinglePrice(part, priceGroups);
                    contains = priceGroups.TryGetValue(part.OptionalPricingGroupId, out manholeBasePrice);
                    totalAngeboten += singlePrice;
                    totalPrice += manholeBasePrice;

                    // Parts are grouped by type id: the first occurrence fixes SinglePrice, and
                    // later ones only raise Counter and OfferedPrice. Example: a base of 100 and
                    // two parts of one type in a group priced 20 give a part row with Anzahl 2,
                    // Preis 20 and both totals 40, and a sum row of 140 in both columns.
                    if (!partValues.ContainsKey(partId))
                    {
                        partValues.Add(partId, new PartValues(1, manholeBasePrice) { OfferedPrice = singlePrice });
                    }
                    else
                    {
                        partValues[partId].Counter += 1;
                        partValues[partId].OfferedPrice += singlePrice;
                    }
                }

                foreach (KeyValuePair<int, PartValues> pair in partValues)
                {
                    DataRow nameRow;
                    if (partRows.TryGetValue(pair.Key, out nameRow))
                    {
                        DataRow partRow = dt.NewRow();
                        partRow[0] = nameRow[0];
                        partRow[COUNTER_COLUMN_NAME] = pair.Value.Counter;
                        partRow[PRICE_COLUMN_NAME] = pair.Value.SinglePrice;
                        partRow[TOTALPRICE_COLUMN_NAME] = pair.Value.SinglePrice * pair.Value.Counter;
                        partRow[TOTALPRICE_ORIGIN_COLUMN_NAME] = pair.Value.OfferedPrice;
                        dt.Rows.Add(partRow);
                    }
                }
                // The sum row includes the base price, which seeded both running totals.
                var priceRow = dt.NewRow();
                priceRow[0] = "Summe d. Schächte " + manhole.ManholeNameCostumer + " (Vollständige Angebotsposition)";
                priceRow[TOTALPRICE_COLUMN_NAME] = totalPrice;
                priceRow[TOTALPRICE_ORIGIN_COLUMN_NAME] = totalAngeboten;
                dt.Rows.Add(priceRow);
            }

            return dt;
        }

        private static double GetSinglePrice(ManholePart part, Dictionary<int, double> priceGroups)
        {
            // Group id 0 gives 0 without a lookup, and an id absent from the map also gives 0
            // through TryGetValue.
            if (part.OptionalPricingGroupId == 0)
                return 0.0;

            double result;
            bool contains = priceGroups.TryGetValue(part.OptionalPricingGroupId, out result);
            return result;
        }

        private static bool TryGetPriceGroups(ManholeOrderRoot offer, string supplier, out Dictionary<int, double>
         priceGroups, out bool isAnyNotWithFreight)
        {
            isAnyNotWithFreight = false;
            priceGroups = new Dictionary<int, double>();

            // Each group's value is the sum of all its price entries; when an id repeats, TryAdd
            // keeps the first group. The method always returns true.
            foreach (var priceGroup in offer.Order.OrderVersion.PricingGroupList)
            {
                priceGroups.TryAdd(priceGroup.PricingGroupId, priceGroup.PricingListOfPricingGroup.Sum(x => x.Price));
                // A warning is added for each group that holds any entry whose pricing type id is
                // not 1; an empty group list gives an empty map and false.
                isAnyNotWithFreight = priceGroup.PricingListOfPricingGroup.Any(g => g.PricingType.PricingTypeId != 1);

                if (isAnyNotWithFreight == true)
                {
                    GARVOTOR_errorList._Instance.addWarning(string.Format("Es sind nicht alle Preise für Preisgruppe {0}" +
                    " des Herstellers {1} mit Fracht hinterlegt!", priceGroup.PricingGroupId, supplier));
                }
            }
            return true;
        }

        private static DataTable GetGlobalTable(string[] files, out Dictionary<int, (ManholeOrderRoot,
         ErrorContainer)> offerDict)
        {
            offerDict = new Dictionary<int, (ManholeOrderRoot, ErrorContainer)>();
            DataTable table = new DataTable("Spalten");
            DataColumn manholeColumn = table.Columns.Add("Schachtname", typeof(string));
            List<ManholeOrderRoot> openedFiles = new List<ManholeOrderRoot>();
            Dictionary<string, ManholeSet> manholeRows = new Dictionary<string, ManholeSet>();
            Dictionary<int, DataColumn> supplierFiles = new Dictionary<int, DataColumn>();
            int count = 1;

            // A file that fails to parse is skipped before count advances, so columns are named 1,
            // 2, 3 and so on without gaps, and column n belongs to openedFiles[n - 1]. The caption
            // holds the supplier's organisation name.
            foreach (string path in files)
            {
                ManholeOrderRoot offer = GetOffer(path);
                if (offer == null)
                    continue;
                openedFiles.Add(offer);
                DataColumn column = new DataColumn(count.ToString(), typeof(double));
                column.Caption = offer.Order.ProjectOfOrder.ManufacturerAddress.Organisation;
                supplierFiles.Add(count, column);
                table.Columns.Add(column);
                count++;
            }

            // All suppliers share these rows: there is one ManholeSet per distinct customer
            // manhole name, created in the order first seen, and each supplier fills its own cell.
            // Cells of a supplier that lacks a manhole stay DBNull.
            foreach (ManholeOrderRoot offer in openedFiles)
                foreach (ManholeItem manhole in offer.Order.OrderVersion.ManholeList)
                    if (!manholeRows.ContainsKey(manhole.ManholeNameCostumer))
                        manholeRows.Add(manhole.ManholeNameCostumer, new ManholeSet(table, manhole.ManholeNameCostumer));

            for (int i = 0; i < openedFiles.Count; i++)
            {
                ErrorContainer container = new ErrorContainer();
                ManholeOrderRoot offer = openedFiles[i];
                string supplier = offer.Order.ProjectOfOrder.ManufacturerAddress.Organisation;
                // Key i + 1 matches the column created for this offer in the first loop, and
                // offerDict uses the same key.
                if (supplierFiles.TryGetValue(i + 1, out DataColumn dataColumn))
                {
                    TryGetPriceGroups(offer, supplier, out Dictionary<int, double> priceGroups, out bool withoutFreight);

                    foreach (ManholeItem manhole in offer.Order.OrderVersion.ManholeList)
                    {
                        double partPrice = 0.0;
                        // offeredPrice is the price of the manhole's own group, the whole drawing,
                        // and is compared below with the base price plus the part prices.
                        bool contains = priceGroups.TryGetValue(manhole.OptionalPricingGroupId, out double offeredPrice);

                        if (manholeRows.TryGetValue(manhole.ManholeNameCostumer, out ManholeSet output))
                        {
                            priceGroups.TryGetValue(manhole.ManholeBase.OptionalPricingGroupId, out double baseTop);
                            bool missing;
                            double upperPartsPrice = GetUpperPartsPrice(priceGroups, manhole, supplier, out missing);

                            // A zero base price also counts as missing, whether the group is
                            // absent or priced at 0. HasMissingPrices is only ever set to true, so
                            // one manhole with a missing price marks the whole offer.
                            if (baseTop == 0)
                                missing = true;

                            if (missing)
                                container.HasMissingPrices = missing;

                            partPrice = baseTop + upperPartsPrice;

                            output.BaseRow[dataColumn] = baseTop;
                            output.PartRow[dataColumn] = upperPartsPrice;
                            output.SumRow[dataColumn] = partPrice;
                        }

                        // The check runs only when both prices are positive, and the doubles are
                        // compared exactly. Example: a drawing offered at 140 against a base of
                        // 100 plus parts of 35, giving 135, logs a deviation error.
                        if (offeredPrice > 0 && partPrice > 0)
                        {
                            string id = "Anbieter " + supplier + ", Schacht " + manhole.ManholeNameCostumer + "\n";
                            if (partPrice != offeredPrice)
                                GARVOTOR_errorList._Instance.addError(id + " Preisabweichung Zeichnung zu Bauteilen");
                        }
                    }

                    container.HasWithoutFreight = withoutFreight;
                    // offerDict holds only offers that parsed, keyed the same way as the table
                    // columns.
                    offerDict.Add((i + 1), (offer, container));
                }
            }
            return table;
        }

        private static double GetUpperPartsPrice(Dictionary<int, double> priceGroups, ManholeItem manhole,
            string supplier, out bool hasMissingPrice)
        {
            double price = 0;
            hasMissingPrice = false;
            
            // Sums the part group prices over every entry shaft. Unlike GetSinglePrice, group id 0
            // is looked up like any other and is reported as missing if absent; each missing part
            // adds an error and contributes 0.
            foreach (EntryShaft shaft in manhole.EntryShaftList)
                foreach (ManholePart part in shaft.ManholePartList)
                    if (priceGroups.TryGetValue(part.OptionalPricingGroupId, out double partPrice))
                    {
                        price += partPrice;
                    }
                    else
                    {
                        hasMissingPrice = true;
                        GARVOTOR_errorList._Instance.addError("Preis für Bauteil: " + part.ManholePartName +
                            " in Schacht " + manhole.ManholeNameCostumer +
                            " des Anbieters " + supplier + " nicht gefunden");
                    }
            return price;
        }

        private static ManholeOrderRoot GetOffer(string path)
        {
            // On a parse failure the log is shown to the user, and null tells GetGlobalTable to
            // skip the file.
            if (!ManholeOrderRoot.FromFile(path, out ManholeOrderRoot order, out string log))
            {
                DialogResult r = garvotorMessageBox.ShowMessage(log, "XML wird nicht valide.");
                return null;
            }
            return order;
        }
    }
}
