/*
 * Builds the tabular body of a landscape report with the Root.Reports library: an optional cover
 * summary comes first, then one table section for each DAList entry that matches a known caption,
 * in list order. Rows come from filtered tables returned by mainForm or the easyQP singleton, from
 * the DataSet ds, and from prepared lists such as posValuesList, allData, allVolumes,
 * controlValList and the two missing-data lists. Each table section attaches Tlm_NewContainer to
 * its own TableLayoutManager and sets displayString, and in some sections rPosTopLand, before it
 * adds rows. Progress is reported through print.incrementProgressBar with the step incVal chosen
 * at the start.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using Root.Reports;

namespace BELVOLIO.Fachkonzept
{
    public partial class Drucken : Report
    {
        /// <summary>
        /// Looks up a display string by numeric key. Every caption, column header, filter
        /// expression, format pattern and separator in this method comes from here, so keys must
        /// not be renumbered.
        /// </summary>
        private static string GetText(int index)
        {
            // The lookup is repeated at every use rather than kept in locals. A key that appears
            // many times, such as the separator key 3228 or the format key 3372, is therefore
            // looked up again on each pass through the nested loops below, and every comparison
            // with a DAList entry uses the text returned at that moment.
            return A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(index);
        }

        /// <summary>
        /// Builds the whole report body. An optional cover table comes first, then one section for
        /// each entry in DAList, in list order. Each section is picked by comparing the entry with
        /// a looked-up caption. Sections use their own TableLayoutManager, and page breaks go
        /// through Tlm_NewContainer.
        /// </summary>
        private void printTable()
        {
            // Gray 0.5 pen kept on the report. Tables below set their own cell lines, so this pen
            // is not passed to them.
            this.pp_normal = new PenProp(this, 0.5, Color.Gray);
            // incVal is passed unchanged to each incrementProgressBar call in the sections below,
            // so the value chosen here scales the progress of the whole table part. The cover
            // summary makes no progress call of its own. The extra fixed step at the end of the
            // section loop does not use incVal.
            if (this.DAList != null)
            {
                // Progress step per call, picked so that fewer selected sections give larger
                // steps. A count of 0 or more than 6 leaves incVal at whatever it held before;
                // only a null list forces 0.
                if (this.DAList.Count == 6 || this.DAList.Count == 5)
                    this.incVal = 2;
                else if (this.DAList.Count == 4)
                    this.incVal = 3;
                else if (this.DAList.Count == 3)
                    this.incVal = 4;
                else if (this.DAList.Count == 2)
                    this.incVal = 5;
                else if (this.DAList.Count == 1)
                    this.incVal = 12;
            }
            else
                this.incVal = 0;
            // Top margin for landscape pages. Some sections reset it to 39 or 51 and leave it
            // changed, so later sections without their own reset inherit that value.
            this.rPosTopLand = 33.0;
            // The cover summary is printed only when printCover is set and at least one volume
            // exists.
            if (this.printCover)
            {
                // This check is needed before AllVolumes[0] is read below. With an empty list no
                // manager is created for the cover, and the section loop starts directly.
                if (this.mainForm.AllVolumes.Count > 0)
                {
                    // The container height is the usable band between the top and bottom margins.
                    // Changing rPosTopLand after construction does not resize an existing manager.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpCover)
                    {
                        rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand,
                        headerCellDef = {
              rAlignV = 0.5,
              rAlignH = 0.5
            },
                        cellDef = {
              rAlignH = 0.5,
              rAlignV = 0.5
            },
                        rowDef = {
              rPreferredHeight = 45.0
            }
                    })
                    {
                        // displayString is set before any row is added, so the new-container
                        // handler can show this section's title on every page the table opens.
                        this.displayString = GetText(3114);
                        // The handler is attached before any column or row exists, so the manager
                        // already has it when the first row is added. Every section below repeats
                        // this order: set displayString, attach the handler, create columns, then
                        // add rows.
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        // Columns are indexed 0 to 4 in the order they are created here, and the
                        // Add calls below address them by that index. The widths add up to 33 + 33
                        // + 130 + 31 + 46 = 273 mm.
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3125), 33.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3150), 33.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3163), 130.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3190), 31.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3213), 46.0);
                        // Start of a group-by run over AllVolumes. Consecutive entries with the
                        // same PosName are summed as VolumeAmount * AverageCorrect, and one row is
                        // written per run. Entries are not re-sorted, so the same name appearing
                        // in two separate runs prints two rows.
                        string posName = ((Volume)this.mainForm.AllVolumes[0]).PosName;
                        // The first entry names the first group. The loop below starts at index 0,
                        // so that entry adds its own corrected volume.
                        double volumeSum = 0.0;
                        // Example with names A, A, B and corrected volumes 10, 5, 7. Index 1 adds
                        // to A (sum 15). At index 2 the name changes, so the A row is printed with
                        // 15, then index 2 is replayed as its own group B with 7.
                        for (int volumeIndex = 0; volumeIndex < this.mainForm.AllVolumes.Count; ++volumeIndex)
                        {
                            // Only entries matching the current group add to the sum. A differing
                            // entry is left for the group it starts.
                            if (((Volume)this.mainForm.AllVolumes[volumeIndex]).PosName == posName)
                            {
                                // The product is summed without rounding. Any rounding comes only
                                // from the key-3372 pattern when the group's row is printed, so
                                // small differences between entries are not lost before the total
                                // is shown.
                                volumeSum += ((Volume)this.mainForm.AllVolumes[volumeIndex]).VolumeAmount * ((Volume)this.mainForm.AllVolumes[volumeIndex]).AverageCorrect;
                                // posName already equals this value inside this branch. The
                                // assignment keeps the name for the row about to be printed.
                                posName = ((Volume)this.mainForm.AllVolumes[volumeIndex]).PosName;
                            }
                            // A row is closed when the name changes or when the last entry is
                            // reached. At that point posName and volumeSum still describe the
                            // finished group.
                            if (((Volume)this.mainForm.AllVolumes[volumeIndex]).PosName != posName || volumeIndex == this.mainForm.AllVolumes.Count - 1 || ((Volume)this.mainForm.AllVolumes[volumeIndex]).PosName == posName && volumeIndex == this.mainForm.AllVolumes.Count - 1)
                            {
                                // Assigned in both branches below; the empty table is only a
                                // placeholder.
                                DataTable volumeTable = new DataTable();
                                // Declared without a value and assigned in both branches below, so
                                // it is defined wherever column 3 is written. It stays empty for
                                // names without a separator.
                                string posNumber;
                                // A position name may carry a number after a separator. The part
                                // before it is the base, and the part after the single separator
                                // character is the number. The filter then matches both fields.
                                if (posName.Contains(GetText(3228)))
                                {
                                    // IndexOf finds the first separator. A name with several
                                    // separators keeps everything after the first one as the
                                    // number.
                                    string posBase = posName.Substring(0, posName.IndexOf(GetText(3228)));
                                    // The + 1 skips exactly one character after the separator, so
                                    // this split expects the key-3228 text to be one character
                                    // long. Example: a separator found at index 3 gives a base of
                                    // Substring(0, 3) and a number that starts at index 4.
                                    posNumber = posName.Substring(posName.IndexOf(GetText(3228)) + 1);
                                    // Looks up the position row on the currently selected axis of
                                    // the main form. Only Rows[0] is read below, so duplicates are
                                    // ignored.
                                    volumeTable = this.mainForm.createFilteredSortedDataTable(GetText(3231), GetText(3248) + this.mainForm.ActSelectedAxisID + GetText(3283) + posBase + GetText(3318) + posNumber + GetText(1554), "", "", null);
                                    // Add writes into the row opened by the most recent NewRow, so
                                    // NewRow has to come first. Exactly one row is opened for each
                                    // finished group, in both branches.
                                    tableLayoutManager.NewRow();
                                    // Column 0 shows the base without the number. The number is
                                    // printed separately in column 3, and only when the position
                                    // row is found.
                                    tableLayoutManager.Add(0, new RepString(this.fpCover, posBase));
                                }
                                else
                                {
                                    // Without a separator, the filter has no number part, so it
                                    // matches on the selected axis and the name alone.
                                    volumeTable = this.mainForm.createFilteredSortedDataTable(GetText(3231), GetText(3248) + this.mainForm.ActSelectedAxisID + GetText(3283) + posName + GetText(1554), "", "", null);
                                    tableLayoutManager.NewRow();
                                    // Column 0 shows the whole name here, since there is nothing
                                    // to split off.
                                    tableLayoutManager.Add(0, new RepString(this.fpCover, posName));
                                    // An empty string rather than null, so the string.Format call
                                    // for column 3 always has a value to print.
                                    posNumber = string.Empty;
                                }
                                // If the position is not found, columns 1 to 3 stay empty, but the
                                // corrected sum is still printed.
                                if (volumeTable.Rows.Count > 0)
                                {
                                    // Only the first matching row is read. With an empty third
                                    // argument passed to the lookup, which row comes first depends
                                    // on the helper that builds the table.
                                    tableLayoutManager.Add(1, new RepString(this.fpCover, volumeTable.Rows[0][GetText(3351)].ToString()));
                                    // The cell value is turned into a string before formatting,
                                    // and a string ignores numeric format specifiers. Only the
                                    // literal text of the key-3372 pattern around its placeholder
                                    // changes what is printed here.
                                    tableLayoutManager.Add(2, new RepString(this.fpCover, string.Format(GetText(3372), volumeTable.Rows[0][GetText(3391)].ToString())));
                                    // posNumber is a string as well, so it passes through the same
                                    // pattern unchanged apart from that pattern's literal text.
                                    // For names without a separator this cell shows only that
                                    // text.
                                    tableLayoutManager.Add(3, new RepString(this.fpCover, string.Format(GetText(3372), posNumber)));
                                }
                                // Underline is a property of the shared font, so it is switched on
                                // for the sum cell only and switched off right after. Leaving it
                                // on would underline every later cell using fpCover.
                                this.fpCover.bUnderline = true;
                                // Unlike columns 2 and 3, volumeSum is a double, so the numeric
                                // part of the key-3372 pattern does apply here. The key-3408 text
                                // is appended after formatting, outside the pattern.
                                tableLayoutManager.Add(4, new RepString(this.fpCover, string.Format(GetText(3372), volumeSum) + GetText(3408)));
                                this.fpCover.bUnderline = false;
                                // The name changed on the very last entry. That entry has not been
                                // printed yet.
                                if (((Volume)this.mainForm.AllVolumes[volumeIndex]).PosName != posName)
                                {
                                    // Only a name change on the final index needs this special
                                    // handling. Earlier name changes are taken care of by the
                                    // reseeding below, and their group is printed when it ends.
                                    if (volumeIndex == this.mainForm.AllVolumes.Count - 1)
                                    {
                                        // Prepares the last entry as its own group with a zero
                                        // sum. The decrement undoes the loop increment, so the
                                        // same index is visited again: it adds its corrected
                                        // volume, hits the last-index condition and prints its own
                                        // row.
                                        posName = ((Volume)this.mainForm.AllVolumes[volumeIndex]).PosName;
                                        // A zero start is needed because the replayed visit adds
                                        // this entry's product itself. Seeding the product here
                                        // instead would count the entry twice.
                                        volumeSum = 0.0;
                                        --volumeIndex;
                                        // continue skips the reseeding below, which would
                                        // otherwise overwrite the zero sum just set and break the
                                        // replay.
                                        continue;
                                    }
                                }
                                // Starts the next group with the entry that broke the previous
                                // one. For a same-name last entry, this just reseeds and the loop
                                // ends.
                                posName = ((Volume)this.mainForm.AllVolumes[volumeIndex]).PosName;
                                // Seeding with the breaking entry's product is why that entry is
                                // not added again on the next index. Example with names A, B, B
                                // and products 10, 4 and 6: at index 1 the A row prints 10 and the
                                // sum becomes 4, then index 2 adds 6 and prints B with 10.
                                volumeSum = ((Volume)this.mainForm.AllVolumes[volumeIndex]).VolumeAmount * ((Volume)this.mainForm.AllVolumes[volumeIndex]).AverageCorrect;
                            }
                        }
                    }
                }
            }
            // Shared across sections. It is reassigned by several of them, so no section may rely
            // on a value left by another.
            DataTable axisTable = (DataTable)null;
            // DAList is dereferenced here without the null check used for incVal, so a null list
            // throws at this point.
            for (int listIndex = 0; listIndex < this.DAList.Count; ++listIndex)
            {
                // Entries are matched by exact, case-sensitive string equality with the looked-up
                // captions. An entry that matches none produces no section, but it still reaches
                // the extra progress check at the end of the loop body.
                if (this.DAList[listIndex].ToString() == GetText(3415))
                {
                    // Each section creates its manager inside a using block, so Dispose runs on it
                    // before the next DAList entry is handled. Nothing from one manager is reused
                    // by the next.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption)
                    {
                        rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand,
                        headerCellDef = {
              rAlignV = 0.5,
              rAlignH = 0.5
            },
                        cellDef = {
              rAlignH = 0.5,
              rAlignV = 0.5
            }
                    })
                    {
                        // The same title key as the next section, so both station tables set the
                        // same text in displayString.
                        this.displayString = GetText(3430);
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        // Eleven columns: position, station, row number and four Y/Z pairs. Column
                        // indexes 3 to 10 hold up to four measured points per printed row.
                        TableLayoutManager.Column colPosition = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3435), 61.0);
                        // The Column objects are kept in locals, not discarded as in the cover,
                        // because their cellDef bottom lines are switched for each block below.
                        // Widths add up to 61 + 30 + 10 + 8 × 22 = 277 mm, and creation order
                        // gives the indexes 0 to 10.
                        TableLayoutManager.Column colStation = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 30.0);
                        TableLayoutManager.Column colNumber = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3440), 10.0);
                        TableLayoutManager.Column colY1 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3445), 22.0);
                        TableLayoutManager.Column colZ1 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3450), 22.0);
                        TableLayoutManager.Column colY2 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3455), 22.0);
                        TableLayoutManager.Column colZ2 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3460), 22.0);
                        TableLayoutManager.Column colY3 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3465), 22.0);
                        TableLayoutManager.Column colZ3 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3470), 22.0);
                        TableLayoutManager.Column colY4 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3475), 22.0);
                        TableLayoutManager.Column colZ4 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3480), 22.0);
                        // Both start empty and are replaced by each lookup below. Only the result
                        // of the latest lookup is read.
                        DataTable positionTable = new DataTable();
                        DataTable valueTable = new DataTable();
                        // statOrder picks the nesting: station first and then horizon, or horizon
                        // first and then station. The columns are the same either way.
                        if (this.statOrder)
                        {
                            // Stations are walked in the order stored in alStations. The station
                            // value printed in column 1 is looked up once per station and reused
                            // for all its positions.
                            for (int stationIndex = 0; stationIndex < this.alStations.Count; ++stationIndex)
                            {
                                // Rows.Find needs a primary key on that table. An unknown station
                                // ID yields null and throws when indexed.
                                string stationValue = this.ds.Tables[GetText(1510)].Rows.Find(this.alStations[stationIndex].ToString())[GetText(1590)].ToString();
                                // Positions belonging to one station, sorted by the given sort
                                // expression.
                                positionTable = this.mainForm.createFilteredSortedDataTable(GetText(1615), GetText(3485) + this.alStations[stationIndex].ToString() + GetText(1554), GetText(1682), "", null);
                                // Manual while loops. The increments at the bottom of each loop
                                // body run whether or not a horizon matched, so every position row
                                // and every horizon entry is visited.
                                int rowIndex = 0;
                                while (rowIndex < positionTable.Rows.Count)
                                {
                                    int horizonIndex = 0;
                                    // For one position row the horizon loop runs to the end,
                                    // because a match does not stop it.
                                    while (horizonIndex < this.alHorizons.Count)
                                    {
                                        // Horizons are matched on their first two characters only.
                                        // A value shorter than two characters throws in Substring.
                                        if (positionTable.Rows[rowIndex][GetText(2377)].ToString().Substring(0, 2) == this.alHorizons[horizonIndex].ToString().Substring(0, 2))
                                        {
                                            // The position ID links the position row to its value
                                            // rows in the next lookup.
                                            string positionId = positionTable.Rows[rowIndex][GetText(1757)].ToString();
                                            // The third argument orders the value rows, and that
                                            // order decides which four values share a printed row.
                                            valueTable = this.mainForm.createFilteredSortedDataTable(GetText(1715), GetText(2402) + positionId, GetText(1780), "", null);
                                            // remaining counts values not yet printed. Each
                                            // printed row consumes up to four (Y,Z) value rows.
                                            int remaining = valueTable.Rows.Count;
                                            // A position that fits in one row gets a thin bottom
                                            // line on all cells, closing the block at once. Longer
                                            // positions get no line. The line is set on the column
                                            // defaults before the rows are created, so it applies
                                            // to the rows that follow.
                                            if (remaining <= 4 && remaining > 0)
                                            {
                                                // A new PenProp is created for each column. Its
                                                // width argument of 0.05 is one tenth of the 0.5
                                                // used for pp_normal at the start.
                                                colPosition.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colStation.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colNumber.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colY1.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colZ1.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colY2.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colZ2.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colY3.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colZ3.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colY4.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colZ4.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                            }
                                            else
                                            {
                                                colPosition.cellDef.pp_LineBottom = null;
                                                colStation.cellDef.pp_LineBottom = null;
                                                colNumber.cellDef.pp_LineBottom = null;
                                                colY1.cellDef.pp_LineBottom = null;
                                                colZ1.cellDef.pp_LineBottom = null;
                                                colY2.cellDef.pp_LineBottom = null;
                                                colZ2.cellDef.pp_LineBottom = null;
                                                colY3.cellDef.pp_LineBottom = null;
                                                colZ3.cellDef.pp_LineBottom = null;
                                                colY4.cellDef.pp_LineBottom = null;
                                                colZ4.cellDef.pp_LineBottom = null;
                                            }
                                            // Adds an empty separator row before each position's
                                            // block; the value rows below each call NewRow again.
                                            tableLayoutManager.NewRow();
                                            // rowNumber restarts at 0 for every position, so
                                            // column 2 numbers the rows 1, 2, 3 within one block.
                                            int rowNumber = 0;
                                            // valueIndex and remaining move together, so after
                                            // each full row remaining equals Count − valueIndex.
                                            // Example: 10 values give remaining 10, 6 and 2 while
                                            // valueIndex goes 0, 4 and 8.
                                            int valueIndex = 0;
                                            // valueIndex advances by 4 per printed row. Example:
                                            // 10 values print rows of 4, 4 and 2 points, with
                                            // valueIndex at 0, 4 and 8.
                                            while (valueIndex < valueTable.Rows.Count)
                                            {
                                                // A full row reads indexes valueIndex to
                                                // valueIndex+3. This is only safe because more than
                                                // four values remain.
                                                if (remaining > 4)
                                                {
                                                    // Incremented before NewRow, so the first printed
                                                    // row of a block gets number 1 and the rowNumber ==
                                                    // 1 test below selects it.
                                                    ++rowNumber;
                                                    tableLayoutManager.NewRow();
                                                    // Horizon and station are written only on the first
                                                    // row of a block, so continuation rows stay blank in
                                                    // those columns.
                                                    if (rowNumber == 1)
                                                    {
                                                        // This order prints the full alHorizons text, while
                                                        // the horizon-major order prints only its first two
                                                        // characters.
                                                        tableLayoutManager.Add(0, new RepString(this.fpColumnCell, this.alHorizons[horizonIndex].ToString()));
                                                        // stationValue is parsed with the current culture. A
                                                        // string in another decimal format is misread or
                                                        // throws.
                                                        tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(stationValue))));
                                                    }
                                                    tableLayoutManager.Add(2, new RepString(this.fpColumnCell, rowNumber.ToString()));
                                                    // Y and Z are read from the fields named by keys
                                                    // 1810 and 1813 and printed with plain ToString,
                                                    // without the key-3372 pattern used for the station
                                                    // value.
                                                    tableLayoutManager.Add(3, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex][GetText(1810)].ToString()));
                                                    tableLayoutManager.Add(4, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex][GetText(1813)].ToString()));
                                                    tableLayoutManager.Add(5, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 1][GetText(1810)].ToString()));
                                                    tableLayoutManager.Add(6, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 1][GetText(1813)].ToString()));
                                                    tableLayoutManager.Add(7, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 2][GetText(1810)].ToString()));
                                                    tableLayoutManager.Add(8, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 2][GetText(1813)].ToString()));
                                                    tableLayoutManager.Add(9, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 3][GetText(1810)].ToString()));
                                                    tableLayoutManager.Add(10, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 3][GetText(1813)].ToString()));
                                                    // Exactly four remaining values fall to the branch
                                                    // below, so they are printed as the closing row.
                                                    remaining -= 4;
                                                }
                                                else if (remaining <= 4 && remaining > 0)
                                                {
                                                    // Reached for the last 1 to 4 values of a block. A
                                                    // block of at most four values uses this row as both
                                                    // its first and its closing row, so it also gets the
                                                    // horizon and station cells.
                                                    ++rowNumber;
                                                    tableLayoutManager.NewRow();
                                                    if (rowNumber == 1)
                                                    {
                                                        tableLayoutManager.Add(0, new RepString(this.fpColumnCell, this.alHorizons[horizonIndex].ToString()));
                                                        tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(stationValue))));
                                                    }
                                                    tableLayoutManager.Add(2, new RepString(this.fpColumnCell, rowNumber.ToString()));
                                                    // Point k goes to columns 3+2k and 4+2k. Example:
                                                    // offset 2 writes Y to column 7 and Z to column 8.
                                                    for (int offset = 0; offset < remaining; ++offset)
                                                    {
                                                        // With remaining at most 4, the highest index
                                                        // written is 3 + 2 × 3 + 1 = 10, the last column, so
                                                        // no write falls outside the table.
                                                        tableLayoutManager.Add(offset + 3 + offset, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + offset][GetText(1810)].ToString()));
                                                        tableLayoutManager.Add(offset + 4 + offset, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + offset][GetText(1813)].ToString()));
                                                    }
                                                }
                                                // This also runs after a closing row. There
                                                // remaining ≤ 4 means valueIndex + 4 ≥ Count, so the
                                                // loop ends. Example: 8 values print a full row,
                                                // then a closing row of four, and valueIndex reaches
                                                // 8.
                                                valueIndex += 4;
                                            }
                                        }
                                        // Advanced outside the match test so a non-matching
                                        // horizon does not stall the loop.
                                        ++horizonIndex;
                                    }
                                    ++rowIndex;
                                }
                            }
                        }
                        else
                        {
                            // Horizon-major order: for each horizon, all stations are walked.
                            for (int horizonIndex = 0; horizonIndex < this.alHorizons.Count; ++horizonIndex)
                            {
                                // Read once per horizon and reused for every station and position
                                // compared below.
                                string horizont = this.alHorizons[horizonIndex].ToString();
                                for (int stationIndex = 0; stationIndex < this.alStations.Count; ++stationIndex)
                                {
                                    // The station value is fetched before the positions are
                                    // checked, so it is read for every station and horizon pair,
                                    // including pairs that end up printing nothing.
                                    string stationValue = this.ds.Tables[GetText(1510)].Rows.Find(this.alStations[stationIndex].ToString())[GetText(1590)].ToString();
                                    // Uses a different filter key than the station-major branch
                                    // (3514 here, 3485 there), so the two orders do not
                                    // necessarily select the same rows.
                                    positionTable = this.mainForm.createFilteredSortedDataTable(GetText(1615), GetText(3514) + this.alStations[stationIndex].ToString(), GetText(1682), "", null);
                                    // This loop ends at the break below after the first matching
                                    // position, unlike the station-major order, which prints every
                                    // match.
                                    for (int rowIndex = 0; rowIndex < positionTable.Rows.Count; ++rowIndex)
                                    {
                                        // Only the first two characters are compared, as in the
                                        // other order.
                                        if (positionTable.Rows[rowIndex][GetText(2377)].ToString().Substring(0, 2) == horizont.Substring(0, 2))
                                        {
                                            string positionId = positionTable.Rows[rowIndex][GetText(1757)].ToString();
                                            valueTable = this.mainForm.createFilteredSortedDataTable(GetText(1715), GetText(2402) + positionId, GetText(1780), "", null);
                                            int remaining = valueTable.Rows.Count;
                                            // This order never sets bottom lines. Cells keep
                                            // whatever line the column defaults currently carry.
                                            tableLayoutManager.NewRow();
                                            int rowNumber = 0;
                                            int valueIndex = 0;
                                            // The row loop works as in the station-major order.
                                            // Only the horizon cell text and the absence of
                                            // bottom-line changes differ.
                                            while (valueIndex < valueTable.Rows.Count)
                                            {
                                                if (remaining > 4)
                                                {
                                                    ++rowNumber;
                                                    tableLayoutManager.NewRow();
                                                    if (rowNumber == 1)
                                                    {
                                                        // Only the two-character horizon key is printed
                                                        // here, not the full horizon text.
                                                        tableLayoutManager.Add(0, new RepString(this.fpColumnCell, horizont.Substring(0, 2)));
                                                        tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(stationValue))));
                                                    }
                                                    tableLayoutManager.Add(2, new RepString(this.fpColumnCell, rowNumber.ToString()));
                                                    tableLayoutManager.Add(3, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex][GetText(1810)].ToString()));
                                                    tableLayoutManager.Add(4, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex][GetText(1813)].ToString()));
                                                    tableLayoutManager.Add(5, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 1][GetText(1810)].ToString()));
                                                    tableLayoutManager.Add(6, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 1][GetText(1813)].ToString()));
                                                    tableLayoutManager.Add(7, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 2][GetText(1810)].ToString()));
                                                    tableLayoutManager.Add(8, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 2][GetText(1813)].ToString()));
                                                    tableLayoutManager.Add(9, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 3][GetText(1810)].ToString()));
                                                    tableLayoutManager.Add(10, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 3][GetText(1813)].ToString()));
                                                    remaining -= 4;
                                                }
                                                else if (remaining <= 4 && remaining > 0)
                                                {
                                                    ++rowNumber;
                                                    tableLayoutManager.NewRow();
                                                    if (rowNumber == 1)
                                                    {
                                                        tableLayoutManager.Add(0, new RepString(this.fpColumnCell, horizont.Substring(0, 2)));
                                                        tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(stationValue))));
                                                    }
                                                    tableLayoutManager.Add(2, new RepString(this.fpColumnCell, rowNumber.ToString()));
                                                    for (int offset = 0; offset < remaining; ++offset)
                                                    {
                                                        tableLayoutManager.Add(offset + 3 + offset, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + offset][GetText(1810)].ToString()));
                                                        tableLayoutManager.Add(offset + 4 + offset, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + offset][GetText(1813)].ToString()));
                                                    }
                                                }
                                                valueIndex += 4;
                                            }
                                            // Stops after the first matching position row for this
                                            // station. Further positions with the same horizon
                                            // prefix are not printed.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(3541))
                {
                    // Second table over stations and horizons. It first gathers the stations and
                    // horizons to show into alStations66 and alHorizons66, then prints one block
                    // for each position of a listed station whose horizon text is in that list.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption)
                    {
                        rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand,
                        headerCellDef = {
              rAlignV = 0.5,
              rAlignH = 0.5
            },
                        cellDef = {
              rAlignH = 0.5,
              rAlignV = 0.5
            }
                    })
                    {
                        this.displayString = GetText(3430);
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        // Progress is advanced three times in this section: before collecting,
                        // after collecting, and at the end.
                        this.print.incrementProgressBar(this.incVal);
                        // Same eleven columns and widths as the first station table, so the same
                        // index map of 0 to 10 applies to the Add calls below.
                        TableLayoutManager.Column colPosition = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3435), 61.0);
                        TableLayoutManager.Column colStation = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 30.0);
                        TableLayoutManager.Column colNumber = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3440), 10.0);
                        TableLayoutManager.Column colY1 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3445), 22.0);
                        TableLayoutManager.Column colZ1 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3450), 22.0);
                        TableLayoutManager.Column colY2 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3455), 22.0);
                        TableLayoutManager.Column colZ2 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3460), 22.0);
                        TableLayoutManager.Column colY3 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3465), 22.0);
                        TableLayoutManager.Column colZ3 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3470), 22.0);
                        TableLayoutManager.Column colY4 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3475), 22.0);
                        TableLayoutManager.Column colZ4 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3480), 22.0);
                        // Local tables that collect candidate horizons and stations before they
                        // are made distinct. Their column names must match the names used by the
                        // distinct helper below.
                        DataTable horizonTable = new DataTable();
                        // A single string column. Horizons are parsed as integers before they are
                        // stored in it, so they land here in the integer's text form.
                        horizonTable.Columns.Add(GetText(1615), typeof(string));
                        DataTable stationTable = new DataTable();
                        // The station value column is typed double, so any sort on it compares
                        // numbers. For example, 9.5 comes before 10, where text order would put
                        // "10" first.
                        stationTable.Columns.Add(GetText(1510), typeof(double));
                        // The station ID is kept as text. It is the field copied into alStations66
                        // after the distinct step.
                        stationTable.Columns.Add(GetText(3550), typeof(string));
                        // The alHorizons66 and alStations66 fields are rebuilt from scratch on
                        // every run of this section.
                        this.alHorizons66.Clear();
                        // Clearing both lists first keeps entries from an earlier run of this
                        // section, or from the other branch, out of the result.
                        this.alStations66.Clear();
                        // With a position filter, only stations and horizons reachable from the
                        // listed positions are collected. Otherwise every station of the axis is
                        // used.
                        if (!this.allD66Points && this.posValuesList.Count > 0)
                        {
                            // posValuesList holds pairs: a position name at even indexes and its
                            // string[] of station values at the following odd index. Hence the
                            // stride of 2.
                            for (int posIndex = 0; posIndex < this.posValuesList.Count; posIndex += 2)
                            {
                                // An empty name skips the whole pair, since the loop steps over
                                // name and station array together.
                                if (this.posValuesList[posIndex].ToString() != "")
                                {
                                    string posText = this.posValuesList[posIndex].ToString();
                                    // Both parts start empty, so a name without a separator leaves
                                    // posNumber empty, and the filter below is built with an empty
                                    // number part.
                                    string posBase = "";
                                    string posNumber = "";
                                    // Text after the first description separator is dropped before
                                    // the base and number are split.
                                    int separatorIndex = posText.IndexOf(GetText(3571));
                                    // IndexOf returns -1 when the description separator is absent.
                                    // In that case the text is used whole.
                                    if (separatorIndex != -1)
                                        posText = posText.Substring(0, separatorIndex).Trim();
                                    if (posText.Contains(GetText(3228)))
                                    {
                                        // Unlike the cover split, both parts are trimmed here, so
                                        // spaces around the separator do not reach the filter.
                                        int numberIndex = posText.IndexOf(GetText(3228));
                                        posBase = posText.Substring(0, numberIndex).Trim();
                                        posNumber = posText.Substring(numberIndex + 1).Trim();
                                    }
                                    else
                                        posBase = posText;
                                    // Uses the easyQP singleton rather than mainForm, so it
                                    // depends on that instance's selected axis.
                                    DataTable volumeTable = BELVOLIO.Visualisierung.easyQP.Get().createFilteredSortedDataTable(GetText(3231), GetText(3248) + BELVOLIO.Visualisierung.easyQP.Get().ActSelectedAxisID + GetText(3283) + posBase + GetText(3318) + posNumber + GetText(1554), "", "", null);
                                    // A name that matches no position on the axis adds neither
                                    // horizons nor stations.
                                    if (volumeTable.Rows.Count != 0)
                                    {
                                        // Surfaces for the found position, sorted by the given
                                        // sort expression.
                                        DataTable surfaceTable = BELVOLIO.Visualisierung.easyQP.Get().createFilteredSortedDataTable(GetText(3578), GetText(3593) + volumeTable.Rows[0][GetText(3624)].ToString() + GetText(1554), GetText(3647), "", null);
                                        // Each surface of the position adds up to six horizon
                                        // rows, plus one station row per station in its range.
                                        // Duplicates are therefore expected before the distinct
                                        // step.
                                        for (int surfaceIndex = 0; surfaceIndex < surfaceTable.Rows.Count; ++surfaceIndex)
                                        {
                                            // Each of the six surface fields can name a horizon. A
                                            // blank value is skipped, and a non-integer value
                                            // makes int.Parse throw.
                                            if (surfaceTable.Rows[surfaceIndex][GetText(1872)].ToString().Trim() != "")
                                            {
                                                // NewRow only creates a row with this table's
                                                // schema. It becomes part of the table at the
                                                // Rows.Add call that follows.
                                                DataRow row = horizonTable.NewRow();
                                                // The value is stored as an int boxed into a string
                                                // column, so it is kept in its invariant string
                                                // form.
                                                row[GetText(1615)] = int.Parse(surfaceTable.Rows[surfaceIndex][GetText(1872)].ToString());
                                                horizonTable.Rows.Add(row);
                                            }
                                            if (surfaceTable.Rows[surfaceIndex][GetText(1877)].ToString().Trim() != "")
                                            {
                                                DataRow row = horizonTable.NewRow();
                                                row[GetText(1615)] = int.Parse(surfaceTable.Rows[surfaceIndex][GetText(1877)].ToString());
                                                horizonTable.Rows.Add(row);
                                            }
                                            // The six checks differ only in the field key. They
                                            // run in a fixed order, which is also the order in
                                            // which the rows enter horizonTable.
                                            if (surfaceTable.Rows[surfaceIndex][GetText(1677)].ToString().Trim() != "")
                                            {
                                                DataRow row = horizonTable.NewRow();
                                                row[GetText(1615)] = int.Parse(surfaceTable.Rows[surfaceIndex][GetText(1677)].ToString());
                                                horizonTable.Rows.Add(row);
                                            }
                                            if (surfaceTable.Rows[surfaceIndex][GetText(1849)].ToString().Trim() != "")
                                            {
                                                DataRow row = horizonTable.NewRow();
                                                row[GetText(1615)] = int.Parse(surfaceTable.Rows[surfaceIndex][GetText(1849)].ToString());
                                                horizonTable.Rows.Add(row);
                                            }
                                            if (surfaceTable.Rows[surfaceIndex][GetText(1929)].ToString().Trim() != "")
                                            {
                                                DataRow row = horizonTable.NewRow();
                                                row[GetText(1615)] = int.Parse(surfaceTable.Rows[surfaceIndex][GetText(1929)].ToString());
                                                horizonTable.Rows.Add(row);
                                            }
                                            if (surfaceTable.Rows[surfaceIndex][GetText(1943)].ToString().Trim() != "")
                                            {
                                                DataRow row = horizonTable.NewRow();
                                                row[GetText(1615)] = int.Parse(surfaceTable.Rows[surfaceIndex][GetText(1943)].ToString());
                                                horizonTable.Rows.Add(row);
                                            }
                                            // Stations of the axis whose values fall in the
                                            // surface's from/to range, with both bounds
                                            // concatenated into the filter.
                                            DataTable axisPositionTable = BELVOLIO.Visualisierung.easyQP.Get().createFilteredSortedDataTable(GetText(1510), GetText(3676) + BELVOLIO.Visualisierung.easyQP.Get().ActSelectedAxisID + GetText(3709) + surfaceTable.Rows[surfaceIndex][GetText(3756)].ToString() + GetText(3777) + surfaceTable.Rows[surfaceIndex][GetText(3824)].ToString() + GetText(1554), GetText(1557), "", null);
                                            // One station row is added per station in the range of
                                            // each surface, so overlapping ranges add the same
                                            // station more than once.
                                            for (int positionIndex = 0; positionIndex < axisPositionTable.Rows.Count; ++positionIndex)
                                            {
                                                DataRow stationRow = stationTable.NewRow();
                                                // The station value is parsed as double with the
                                                // current culture so that sorting is numeric, not
                                                // textual.
                                                stationRow[GetText(1510)] = double.Parse(axisPositionTable.Rows[positionIndex][GetText(1590)].ToString());
                                                // The ID is stored as text so it can serve later as
                                                // the key for Rows.Find on the station table.
                                                stationRow[GetText(3550)] = axisPositionTable.Rows[positionIndex][GetText(3550)].ToString();
                                                stationTable.Rows.Add(stationRow);
                                            }
                                        }
                                    }
                                }
                            }
                            // The helper writes its distinct tables into this throwaway DataSet.
                            DataSet dataSet = new DataSet();
                            // The helper is handed the DataSet by reference. The tables it returns
                            // are read right away, and the DataSet is not used after this block.
                            AchsManager.DistinctHelper distinctHelper = new AchsManager.DistinctHelper(ref dataSet);
                            // This sort is set on the input view before the helper runs. What
                            // effect it has on the helper's output depends on that helper, which
                            // is why the sort is set again on the result.
                            stationTable.DefaultView.Sort = GetText(3845);
                            // One row per distinct station ID. The sort set before the call is
                            // meant to order the input.
                            DataTable distinctStations = distinctHelper.SelectDistinctAllFields(GetText(3868), stationTable, GetText(3550));
                            distinctStations.DefaultView.Sort = GetText(3845);
                            DataView stationView = distinctStations.DefaultView;
                            // The sort is set again on the view, and ToTable materialises rows in
                            // that order, so alStations66 ends up sorted.
                            stationView.Sort = GetText(3845);
                            // Only the station ID is copied into alStations66. The double column
                            // served only to order the rows.
                            foreach (DataRow row in stationView.ToTable().Rows)
                                this.alStations66.Add(row[GetText(3550)].ToString());
                            // Distinct horizons.
                            DataTable distinctHorizons = distinctHelper.SelectDistinct(GetText(3919), horizonTable, GetText(1615));
                            // Setting DefaultView.Sort does not reorder Rows. The loop below reads
                            // Rows, so the order follows the helper's output, not this sort.
                            distinctHorizons.DefaultView.Sort = GetText(3970);
                            foreach (DataRow row in distinctHorizons.Rows)
                                this.alHorizons66.Add(row[GetText(1615)].ToString());
                        }
                        else
                        {
                            // Without a filter, all stations of the selected axis are taken in the
                            // given sort order.
                            stationTable = this.mainForm.createFilteredSortedDataTable(GetText(1510), GetText(3995) + this.actSelAxisID, GetText(1557), "", null);
                            // In this branch horizons end up in order of first appearance:
                            // stations are walked in the lookup's order, and positions in each
                            // station's own order.
                            for (int stationIndex = 0; stationIndex < stationTable.Rows.Count; ++stationIndex)
                            {
                                // horizonTable is replaced here by the lookup result, so the
                                // string column built above is not used in this branch.
                                horizonTable = this.mainForm.createFilteredSortedDataTable(GetText(1615), GetText(3514) + stationTable.Rows[stationIndex][GetText(3550)].ToString(), GetText(1682), "", null);
                                for (int rowIndex = 0; rowIndex < horizonTable.Rows.Count; ++rowIndex)
                                {
                                    // isNew starts true for each position row and turns false on
                                    // the first equal entry.
                                    bool isNew = true;
                                    // Linear duplicate check, so a horizon is added once in order
                                    // of first appearance. This is quadratic in the number of
                                    // horizons.
                                    for (int horizonIndex = 0; horizonIndex < this.alHorizons66.Count; ++horizonIndex)
                                    {
                                        // The comparison uses the full field text, the same way
                                        // the print loop below compares horizons.
                                        if (this.alHorizons66[horizonIndex].ToString() == horizonTable.Rows[rowIndex][GetText(2377)].ToString())
                                        {
                                            isNew = false;
                                            break;
                                        }
                                    }
                                    if (isNew)
                                        this.alHorizons66.Add(horizonTable.Rows[rowIndex][GetText(2377)].ToString());
                                }
                                // The station is added even if it has no positions, so the print
                                // loop still looks it up and simply prints nothing for it.
                                this.alStations66.Add(stationTable.Rows[stationIndex][GetText(3550)].ToString());
                            }
                        }
                        // Second progress step, after collection and before any row is printed.
                        this.print.incrementProgressBar(this.incVal);
                        // Declared outside the loops and overwritten for each station and position
                        // before they are read, so no value reaches a printed cell of a later
                        // block.
                        string stationValue = "";
                        string positionId = "";
                        string positionText = "";
                        // Stations print in alStations66 order, which the filter branch sorted by
                        // value and the unfiltered branch took from the station lookup.
                        for (int stationIndex = 0; stationIndex < this.alStations66.Count; ++stationIndex)
                        {
                            // Same primary-key lookup as above; an ID missing from the station
                            // table throws.
                            stationValue = this.ds.Tables[GetText(1510)].Rows.Find(this.alStations66[stationIndex].ToString())[GetText(1590)].ToString();
                            horizonTable = this.mainForm.createFilteredSortedDataTable(GetText(1615), GetText(3514) + this.alStations66[stationIndex].ToString(), GetText(1682), "", null);
                            for (int rowIndex = 0; rowIndex < horizonTable.Rows.Count; ++rowIndex)
                            {
                                // A position row prints once for each equal alHorizons66 entry.
                                // The unfiltered branch fills that list without duplicates, so
                                // there a position prints at most once.
                                for (int horizonIndex = 0; horizonIndex < this.alHorizons66.Count; ++horizonIndex)
                                {
                                    // Unlike the first section, this one matches the full horizon
                                    // text, not a two-character prefix.
                                    if (horizonTable.Rows[rowIndex][GetText(2377)].ToString() == this.alHorizons66[horizonIndex].ToString())
                                    {
                                        positionId = horizonTable.Rows[rowIndex][GetText(1757)].ToString();
                                        // positionText starts as the raw field text, which is also
                                        // the value used to look up the description below.
                                        positionText = horizonTable.Rows[rowIndex][GetText(2377)].ToString();
                                        // Appends the axis description when one exists, so the
                                        // position cell reads text, separator, description.
                                        DataTable axesTable = this.mainForm.createFilteredSortedDataTable(GetText(3049), GetText(4026) + positionText + GetText(1554), "", "", null);
                                        // Only the first matching description is used. Without
                                        // one, the cell shows the field text alone.
                                        if (axesTable.Rows.Count > 0)
                                            positionText = positionText + GetText(3571) + axesTable.Rows[0][GetText(4055)].ToString();
                                        DataTable valueTable = this.mainForm.createFilteredSortedDataTable(GetText(1715), GetText(2402) + positionId, GetText(1780), "", null);
                                        int remaining = valueTable.Rows.Count;
                                        // The separator row is created after the previous block's
                                        // lines were cleared at the end of its loop, so it carries
                                        // no bottom line.
                                        tableLayoutManager.NewRow();
                                        int rowNumber = 0;
                                        int valueIndex = 0;
                                        // Line state is set for each row inside this loop, unlike
                                        // the first table, where it is set once per block before
                                        // the rows.
                                        while (valueIndex < valueTable.Rows.Count)
                                        {
                                            // A continuation row clears the bottom line so the
                                            // block stays visually joined.
                                            if (remaining > 4)
                                            {
                                                colPosition.cellDef.pp_LineBottom = null;
                                                colStation.cellDef.pp_LineBottom = null;
                                                colNumber.cellDef.pp_LineBottom = null;
                                                colY1.cellDef.pp_LineBottom = null;
                                                colZ1.cellDef.pp_LineBottom = null;
                                                colY2.cellDef.pp_LineBottom = null;
                                                colZ2.cellDef.pp_LineBottom = null;
                                                colY3.cellDef.pp_LineBottom = null;
                                                colZ3.cellDef.pp_LineBottom = null;
                                                colY4.cellDef.pp_LineBottom = null;
                                                colZ4.cellDef.pp_LineBottom = null;
                                                // The first row of a long block is numbered 1 here
                                                // as well, because rowNumber is reset for each
                                                // position.
                                                ++rowNumber;
                                                tableLayoutManager.NewRow();
                                                // The position text is repeated on every row of the
                                                // block. The station appears only on the first row.
                                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, positionText));
                                                if (rowNumber == 1)
                                                    tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(stationValue))));
                                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, rowNumber.ToString()));
                                                tableLayoutManager.Add(3, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex][GetText(1810)].ToString()));
                                                tableLayoutManager.Add(4, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex][GetText(1813)].ToString()));
                                                tableLayoutManager.Add(5, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 1][GetText(1810)].ToString()));
                                                tableLayoutManager.Add(6, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 1][GetText(1813)].ToString()));
                                                tableLayoutManager.Add(7, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 2][GetText(1810)].ToString()));
                                                tableLayoutManager.Add(8, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 2][GetText(1813)].ToString()));
                                                tableLayoutManager.Add(9, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 3][GetText(1810)].ToString()));
                                                tableLayoutManager.Add(10, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + 3][GetText(1813)].ToString()));
                                                remaining -= 4;
                                            }
                                            else if (remaining <= 4 && remaining > 0)
                                            {
                                                // The lines are set before NewRow so the closing row
                                                // is created with them. In this table only the last
                                                // row of a block carries the bottom line.
                                                colPosition.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colStation.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colNumber.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colY1.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colZ1.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colY2.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colZ2.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colY3.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colZ3.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colY4.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                colZ4.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                ++rowNumber;
                                                tableLayoutManager.NewRow();
                                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, positionText));
                                                if (rowNumber == 1)
                                                    tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(stationValue))));
                                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, rowNumber.ToString()));
                                                // Same index map as the first table: point k of the
                                                // closing row goes to columns 3 + 2k and 4 + 2k.
                                                for (int offset = 0; offset < remaining; ++offset)
                                                {
                                                    tableLayoutManager.Add(offset + 3 + offset, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + offset][GetText(1810)].ToString()));
                                                    tableLayoutManager.Add(offset + 4 + offset, new RepString(this.fpColumnCell, valueTable.Rows[valueIndex + offset][GetText(1813)].ToString()));
                                                }
                                            }
                                            // Lines are cleared after each row so the next block
                                            // starts without them. This also undoes the line just
                                            // set for a closing row.
                                            colPosition.cellDef.pp_LineBottom = null;
                                            colStation.cellDef.pp_LineBottom = null;
                                            colNumber.cellDef.pp_LineBottom = null;
                                            colY1.cellDef.pp_LineBottom = null;
                                            colZ1.cellDef.pp_LineBottom = null;
                                            colY2.cellDef.pp_LineBottom = null;
                                            colZ2.cellDef.pp_LineBottom = null;
                                            colY3.cellDef.pp_LineBottom = null;
                                            colZ3.cellDef.pp_LineBottom = null;
                                            colY4.cellDef.pp_LineBottom = null;
                                            colZ4.cellDef.pp_LineBottom = null;
                                            // This runs after the reset above. A closing row ends
                                            // the loop here, since remaining ≤ 4 means valueIndex
                                            // + 4 ≥ Count.
                                            valueIndex += 4;
                                        }
                                    }
                                }
                            }
                        }
                        // Third progress step of this section.
                        this.print.incrementProgressBar(this.incVal);
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(4072))
                {
                    // Settings section: seven columns and a single data row taken from the first
                    // row of the ds table named by key 1474.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption)
                    {
                        rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand,
                        headerCellDef = {
              rAlignV = 0.5,
              rAlignH = 0.5
            },
                        cellDef = {
              rAlignH = 0.5,
              rAlignV = 0.5
            }
                    })
                    {
                        // Its own title key, unlike the two station tables, which share one.
                        this.displayString = GetText(4081);
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        // First of three progress steps here: after the handler, after the columns
                        // and after the data row.
                        this.print.incrementProgressBar(this.incVal);
                        // Seven equal columns, one per settings field. The headers reuse the same
                        // keys as the field names.
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4086), 39.0);
                        // Seven columns of 39 mm, 273 mm in total, each headed by the key of the
                        // field shown beneath it.
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4093), 39.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4100), 39.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4107), 39.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4116), 39.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1501), 39.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4125), 39.0);
                        this.print.incrementProgressBar(this.incVal);
                        // Only the first settings row is printed, and it must exist, since Rows[0]
                        // throws on an empty table.
                        DataRow settingsRow = this.ds.Tables[GetText(1474)].Rows[0];
                        tableLayoutManager.NewRow();
                        // Every settings value is parsed as double with the current culture before
                        // formatting. A blank or non-numeric field throws.
                        tableLayoutManager.Add(0, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(settingsRow[GetText(4086)].ToString()))));
                        // Each cell parses the stored text and reformats it with the key-3372
                        // pattern, so the printed precision comes from that pattern and not from
                        // the stored text.
                        tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(settingsRow[GetText(4093)].ToString()))));
                        tableLayoutManager.Add(2, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(settingsRow[GetText(4100)].ToString()))));
                        tableLayoutManager.Add(3, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(settingsRow[GetText(4107)].ToString()))));
                        tableLayoutManager.Add(4, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(settingsRow[GetText(4116)].ToString()))));
                        tableLayoutManager.Add(5, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(settingsRow[GetText(1501)].ToString()))));
                        tableLayoutManager.Add(6, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(settingsRow[GetText(4125)].ToString()))));
                        this.print.incrementProgressBar(this.incVal);
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(4132))
                {
                    // Axis data rows for the selected axis. The result is stored in the shared
                    // axisTable.
                    axisTable = this.mainForm.createFilteredSortedDataTable(GetText(2000), GetText(4141) + this.actSelAxisID + GetText(1554), "", "", null);
                    // With no rows, a landscape page with two caption lines replaces the table.
                    // The lines sit 7 mm above and below the top margin.
                    if (axisTable.Rows.Count == 0)
                    {
                        // The Page constructor attaches the new page to the report, which is why
                        // the result is not stored. page_Cur then refers to it.
                        new Page(this).SetLandscape();
                        // The captions sit 20 mm from the left edge, 7 mm above and below
                        // rPosTopLand as it stands when this section runs. Example: with 33 the
                        // lines are at 26 and 40 mm, and after a section that set 51 they are at
                        // 44 and 58 mm.
                        this.page_Cur.AddLT_MM(20.0, this.rPosTopLand - 7.0, new RepString(this.fpCaption, GetText(4176)));
                        this.page_Cur.AddLT_MM(20.0, this.rPosTopLand + 7.0, new RepString(this.fpCaption, GetText(4233)));
                    }
                    else
                    {
                        // The table is built only when the axis has rows, so an empty axis never
                        // produces a header-only table.
                        using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption)
                        {
                            rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand,
                            headerCellDef = {
                rAlignV = 0.5,
                rAlignH = 0.5
              },
                            cellDef = {
                rAlignH = 0.5,
                rAlignV = 0.5
              }
                        })
                        {
                            this.displayString = GetText(4322);
                            tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                            // Three progress steps, as in the settings section. The empty-page
                            // branch above advances the bar by none.
                            this.print.incrementProgressBar(this.incVal);
                            // Widths 70 + 3 × 69 = 277 mm. Two of the headers reuse the keys of
                            // two fields read below.
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4327), 70.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4350), 69.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(2084), 69.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(2097), 69.0);
                            this.print.incrementProgressBar(this.incVal);
                            // Four numeric columns per axis row, each parsed as double. A blank
                            // cell throws.
                            for (int rowIndex = 0; rowIndex < axisTable.Rows.Count; ++rowIndex)
                            {
                                tableLayoutManager.NewRow();
                                // All four values are parsed and reformatted with the key-3372
                                // pattern, so each of them has to hold a number.
                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(axisTable.Rows[rowIndex][GetText(2054)].ToString()))));
                                tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(axisTable.Rows[rowIndex][GetText(2071)].ToString()))));
                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(axisTable.Rows[rowIndex][GetText(2084)].ToString()))));
                                tableLayoutManager.Add(3, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(axisTable.Rows[rowIndex][GetText(2097)].ToString()))));
                            }
                            this.print.incrementProgressBar(this.incVal);
                        }
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(4373))
                {
                    // All positions on the selected axis. The table is used both for the empty
                    // check and for the unfiltered listing.
                    DataTable positionTable = this.mainForm.createFilteredSortedDataTable(GetText(3231), GetText(3248) + this.actSelAxisID + GetText(1554), "", "", null);
                    // Reassigned by each surface lookup below before it is read.
                    DataTable surfaceTable = new DataTable();
                    // The empty test uses all positions of the axis even when posValuesList is
                    // set. A filtered list is therefore printed only when the axis has at least
                    // one position.
                    if (positionTable.Rows.Count == 0)
                    {
                        // Same empty-section page as above, with section-specific captions.
                        new Page(this).SetLandscape();
                        // Same caption offsets as the axis section, with this section's own
                        // caption keys.
                        this.page_Cur.AddLT_MM(20.0, this.rPosTopLand - 7.0, new RepString(this.fpCaption, GetText(4382)));
                        this.page_Cur.AddLT_MM(20.0, this.rPosTopLand + 7.0, new RepString(this.fpCaption, GetText(4483)));
                    }
                    else
                    {
                        using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption)
                        {
                            rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand,
                            headerCellDef = {
                rAlignV = 0.5,
                rAlignH = 0.5
              },
                            cellDef = {
                rAlignH = 0.5,
                rAlignV = 0.5
              }
                        })
                        {
                            this.displayString = GetText(4556);
                            tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                            // First of three progress steps: before the columns, after them and
                            // after all rows.
                            this.print.incrementProgressBar(this.incVal);
                            // Thirteen columns, indexes 0 to 12. Widths total 33 + 33 + 30 + 31 +
                            // 31 + 8 × 15 = 278 mm. The headers of columns 5 to 8 reuse the field
                            // keys whose values fill those columns.
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3125), 33.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3150), 33.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4561), 30.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4327), 31.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4350), 31.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1677), 15.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1872), 15.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1929), 15.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1943), 15.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4576), 15.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4587), 15.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4598), 15.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4609), 15.0);
                            this.print.incrementProgressBar(this.incVal);
                            // With a position filter, rows come from posValuesList. Otherwise
                            // every position row of the axis is listed.
                            if (this.posValuesList.Count != 0)
                            {
                                // Holds the last name printed. It is compared before the split, so
                                // the full text, including any number, is what counts as a repeat.
                                string previousPosition = "";
                                // Steps over the name and station-array pairs. The station arrays
                                // are not read in this section.
                                for (int posIndex = 0; posIndex < this.posValuesList.Count; posIndex += 2)
                                {
                                    if (this.posValuesList[posIndex].ToString() != "")
                                    {
                                        // Starts as the full name. It is shortened to the base
                                        // only when a separator is found and stays whole
                                        // otherwise.
                                        string posBase = this.posValuesList[posIndex].ToString();
                                        string posNumber = "";
                                        // Consecutive duplicates in the name list are printed
                                        // once. Non-adjacent repeats are printed again.
                                        if (posBase != previousPosition)
                                        {
                                            previousPosition = posBase;
                                            if (this.posValuesList[posIndex].ToString().Contains(GetText(3228)))
                                            {
                                                // No Trim here, unlike the stations-and-horizons
                                                // section, so spaces next to the separator stay part
                                                // of base and number.
                                                posBase = this.posValuesList[posIndex].ToString().Substring(0, this.posValuesList[posIndex].ToString().IndexOf(GetText(3228)));
                                                posNumber = this.posValuesList[posIndex].ToString().Substring(this.posValuesList[posIndex].ToString().IndexOf(GetText(3228)) + 1);
                                            }
                                            // Rows[0] below throws when the listed position is not
                                            // found on the axis.
                                            axisTable = this.mainForm.createFilteredSortedDataTable(GetText(3231), GetText(3248) + this.actSelAxisID + GetText(3283) + posBase + GetText(3318) + posNumber + GetText(1554), "", "", null);
                                            // The shared axisTable is overwritten with the
                                            // matching position row. Its ID field selects the
                                            // surfaces, which are ordered by the third argument.
                                            surfaceTable = this.mainForm.createFilteredSortedDataTable(GetText(3578), GetText(4620) + axisTable.Rows[0][GetText(3624)].ToString() + GetText(1554), GetText(3647), "", null);
                                            // One printed row per surface, so a position without
                                            // surfaces prints nothing.
                                            for (int surfaceIndex = 0; surfaceIndex < surfaceTable.Rows.Count; ++surfaceIndex)
                                            {
                                                tableLayoutManager.NewRow();
                                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, posBase));
                                                // Column 1 comes from the position row and is
                                                // repeated on each surface row of that position.
                                                tableLayoutManager.Add(1, new RepString(this.fpColumnCell, axisTable.Rows[0][GetText(3351)].ToString()));
                                                // posNumber is empty for names without a separator,
                                                // which leaves column 2 blank.
                                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, posNumber));
                                                // The two range bounds are parsed and reformatted.
                                                // The other surface fields are printed as stored.
                                                tableLayoutManager.Add(3, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surfaceTable.Rows[surfaceIndex][GetText(3756)].ToString()))));
                                                tableLayoutManager.Add(4, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surfaceTable.Rows[surfaceIndex][GetText(3824)].ToString()))));
                                                tableLayoutManager.Add(5, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1677)].ToString()));
                                                tableLayoutManager.Add(6, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1872)].ToString()));
                                                // Columns 9 to 12 are written before 7 and 8. The
                                                // manager places cells by index, so the order of Add
                                                // calls does not matter.
                                                tableLayoutManager.Add(9, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1900)].ToString()));
                                                tableLayoutManager.Add(10, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1934)].ToString()));
                                                tableLayoutManager.Add(11, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1856)].ToString()));
                                                tableLayoutManager.Add(12, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1884)].ToString()));
                                                // These two fields may be DBNull and print as an
                                                // empty cell. ToString on DBNull would also give an
                                                // empty string, so both paths show the same text.
                                                if (!surfaceTable.Rows[surfaceIndex][GetText(1929)].GetType().Equals(typeof(DBNull)))
                                                    tableLayoutManager.Add(7, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1929)].ToString()));
                                                else
                                                    tableLayoutManager.Add(7, new RepString(this.fpColumnCell, ""));
                                                if (!surfaceTable.Rows[surfaceIndex][GetText(1943)].GetType().Equals(typeof(DBNull)))
                                                    tableLayoutManager.Add(8, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1943)].ToString()));
                                                else
                                                    tableLayoutManager.Add(8, new RepString(this.fpColumnCell, ""));
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without a filter list, positions print in the order returned by
                                // the axis lookup above.
                                for (int rowIndex = 0; rowIndex < positionTable.Rows.Count; ++rowIndex)
                                {
                                    // Positions without a name are skipped.
                                    if (positionTable.Rows[rowIndex][GetText(1948)].ToString() != "")
                                    {
                                        // Surfaces are selected by the position row's ID field, as
                                        // in the filtered branch.
                                        surfaceTable = this.mainForm.createFilteredSortedDataTable(GetText(3578), GetText(4620) + positionTable.Rows[rowIndex][GetText(3624)].ToString() + GetText(1554), GetText(3647), "", null);
                                        for (int surfaceIndex = 0; surfaceIndex < surfaceTable.Rows.Count; ++surfaceIndex)
                                        {
                                            tableLayoutManager.NewRow();
                                            // Name, the field shown in column 1, and number all
                                            // come straight from the position row, so no split is
                                            // needed here.
                                            tableLayoutManager.Add(0, new RepString(this.fpColumnCell, positionTable.Rows[rowIndex][GetText(1948)].ToString()));
                                            tableLayoutManager.Add(1, new RepString(this.fpColumnCell, positionTable.Rows[rowIndex][GetText(3351)].ToString()));
                                            tableLayoutManager.Add(2, new RepString(this.fpColumnCell, positionTable.Rows[rowIndex][GetText(4651)].ToString()));
                                            tableLayoutManager.Add(3, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surfaceTable.Rows[surfaceIndex][GetText(3756)].ToString()))));
                                            tableLayoutManager.Add(4, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surfaceTable.Rows[surfaceIndex][GetText(3824)].ToString()))));
                                            tableLayoutManager.Add(5, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1677)].ToString()));
                                            tableLayoutManager.Add(6, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1872)].ToString()));
                                            tableLayoutManager.Add(9, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1900)].ToString()));
                                            tableLayoutManager.Add(10, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1934)].ToString()));
                                            tableLayoutManager.Add(11, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1856)].ToString()));
                                            tableLayoutManager.Add(12, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1884)].ToString()));
                                            if (!surfaceTable.Rows[surfaceIndex][GetText(1929)].GetType().Equals(typeof(DBNull)))
                                                tableLayoutManager.Add(7, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1929)].ToString()));
                                            else
                                                tableLayoutManager.Add(7, new RepString(this.fpColumnCell, ""));
                                            if (!surfaceTable.Rows[surfaceIndex][GetText(1943)].GetType().Equals(typeof(DBNull)))
                                                tableLayoutManager.Add(8, new RepString(this.fpColumnCell, surfaceTable.Rows[surfaceIndex][GetText(1943)].ToString()));
                                            else
                                                tableLayoutManager.Add(8, new RepString(this.fpColumnCell, ""));
                                        }
                                    }
                                }
                            }
                            // One closing progress step after either branch.
                            this.print.incrementProgressBar(this.incVal);
                        }
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(4664))
                {
                    // Per-horizon pairs of indexes into allData. For each posValuesList pair, they
                    // hold the first and last entry to scan.
                    ArrayList rangeIndices = new ArrayList();
                    // Constructed without an initializer. Height, alignment and handler are set
                    // below, after rPosTopLand is decided, because the height depends on it.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                    {
                        // The brush is created and discarded. Its only effect is whatever
                        // registering with the report does.
                        new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                        // The section's caption key doubles as its title.
                        this.displayString = GetText(4664);
                        // pBreak needs a taller header area (51 mm against 39 mm). The container
                        // height must be computed after this assignment.
                        this.rPosTopLand = !this.pBreak ? 39.0 : 51.0;
                        tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                        tableLayoutManager.headerCellDef.rAlignV = 0.5;
                        tableLayoutManager.headerCellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignV = 0.5;
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        // No default cell background. Only the last column gets shading, set per
                        // row below.
                        tableLayoutManager.cellDef.bp_Back = null;
                        // Progress step before the columns. Two more follow, after the columns and
                        // after all positions.
                        this.print.incrementProgressBar(this.incVal);
                        // Assigned in all four layout branches, so it is set before the shading
                        // code reads it.
                        TableLayoutManager.Column column;
                        // Four layouts. The correction factor adds radius, centre-distance and
                        // control-value columns. pBreak drops the leading position column because
                        // each position starts on its own page.
                        if (this.useCorrectionFactor)
                        {
                            if (!this.pBreak)
                            {
                                // Index map with correction factor and position column, as written
                                // below: 0 position, 1 station, 2 area, 3 volume, 4 radius, 5
                                // centre distance, 6 control value, 7 corrected volume, 8 running
                                // total. Widths add up to 273 mm.
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3231), 43.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 28.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4669), 29.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3213), 28.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(2084), 29.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4682), 29.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4687), 29.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4700), 29.0);
                                // Only the last column is kept, so its cell shading can mark the
                                // final cumulative volume of a position.
                                column = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4711), 29.0);
                            }
                            else
                            {
                                // pBreak layout: the same columns without the position column, so
                                // each written index is shifted one to the left. Widths add up to
                                // 271 mm.
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 34.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4669), 34.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3213), 33.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(2084), 34.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4682), 34.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4687), 34.0);
                                new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4700), 34.0);
                                column = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4711), 34.0);
                            }
                        }
                        else if (!this.pBreak)
                        {
                            // Without correction factor: 0 position, 1 station, 2 area, 3 volume,
                            // 4 centre distance, 5 corrected volume, 6 running total. Widths add
                            // up to 273 mm.
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3231), 53.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 38.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4669), 39.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3213), 32.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4682), 33.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4700), 39.0);
                            column = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4711), 39.0);
                        }
                        else
                        {
                            // pBreak variant of the same seven columns, without position. Widths
                            // add up to 274 mm.
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 47.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4669), 48.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3213), 41.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4682), 42.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4700), 48.0);
                            column = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4711), 48.0);
                        }
                        this.print.incrementProgressBar(this.incVal);
                        // alHorizons here holds position names, possibly carrying a number, not
                        // horizon codes. Each one prints its own block.
                        for (int horizonIndex = 0; horizonIndex < this.alHorizons.Count; ++horizonIndex)
                        {
                            // A fresh list for each position, so indexes recorded for the previous
                            // position are not reused.
                            rangeIndices = new ArrayList();
                            // positionName, positionNumber and positionBezeichnung are fields, so
                            // they still hold the last position's values after this loop ends.
                            this.positionName = this.alHorizons[horizonIndex].ToString();
                            // Splits "name<sep>number" at the first separator, as in the cover.
                            int separatorIndex = this.positionName.IndexOf(GetText(3228));
                            if (separatorIndex != -1)
                            {
                                // The number is cut out before positionName is shortened, because
                                // the next statement overwrites the text it is taken from.
                                this.positionNumber = this.positionName.Substring(separatorIndex + 1);
                                this.positionName = this.positionName.Substring(0, separatorIndex);
                            }
                            else
                                this.positionNumber = "";
                            // The filter depends only on actSelAxisID, so each position gets the
                            // same axis rows. They are then scanned for a name and number match.
                            axisTable = this.mainForm.createFilteredSortedDataTable(GetText(3231), GetText(3248) + this.actSelAxisID + GetText(1554), "", "", null);
                            // Reset for each position, so a missing match leaves an empty
                            // description rather than the previous position's one.
                            this.positionBezeichnung = "";
                            for (int rowIndex = 0; rowIndex < axisTable.Rows.Count; ++rowIndex)
                            {
                                // The description is taken from the first axis row matching both
                                // name and number. It stays empty if none matches.
                                if (axisTable.Rows[rowIndex][GetText(1948)].ToString() == this.positionName && axisTable.Rows[rowIndex][GetText(4651)].ToString() == this.positionNumber)
                                {
                                    this.positionBezeichnung = axisTable.Rows[rowIndex][GetText(3391)].ToString();
                                    break;
                                }
                            }
                            // With pBreak, each later position starts on a new page.
                            if (horizonIndex > 0 && this.pBreak)
                            {
                                // Setting the flag first makes the loop add at least one row, even
                                // when the current page has only just begun.
                                this.hasEmptyRestPage = true;
                                // This method never clears hasEmptyRestPage, so the loop relies on
                                // it being cleared while NewRow opens a new container. If it is
                                // never cleared, the loop does not end.
                                while (this.hasEmptyRestPage)
                                    tableLayoutManager.NewRow();
                            }
                            else if (horizonIndex > 0 && !this.pBreak)
                            {
                                // Without pBreak, three empty rows separate positions.
                                tableLayoutManager.NewRow();
                                tableLayoutManager.NewRow();
                                tableLayoutManager.NewRow();
                            }
                            // rowCounter, runningSum and FundID are reset for each position, so
                            // first-row handling, the running total and the previous-station link
                            // start over.
                            int rowCounter = 0;
                            double runningSum = 0.0;
                            double cumulativeVolume = 0.0;
                            double volumeValue = 0.0;
                            // FundID holds the previous station ID, so each volume row can be
                            // matched as the span from the previous station to the current one.
                            string FundID = "";
                            string[] stationValues = new string[0];
                            // Reused by the scan and by the print loop below. Each use casts a
                            // fresh allData element into it.
                            ArrayList dataEntry = new ArrayList();
                            int rangeStart = -1;
                            int rangeEnd = -1;
                            string stationText = "";
                            string stationId = "";
                            string posKey = "";
                            // rangeIndices is rebuilt for each horizon, but this scan covers all
                            // pairs in posValuesList, not just the current position. Later lookups
                            // therefore index it by posIndex.
                            for (int posIndex = 0; posIndex < this.posValuesList.Count; posIndex += 2)
                            {
                                // posKey is the full name as listed, including any separator and
                                // number. It is matched against the second-to-last slot of the
                                // allData entries.
                                posKey = this.posValuesList[posIndex].ToString();
                                // posValues is a flat array of (station ID, station value) pairs.
                                // Index Length-2 is the last station ID.
                                string[] posValues = (string[])this.posValuesList[posIndex + 1];
                                // Each pair rescans allData from index 0. Which branch handles an
                                // entry depends on whether rangeIndices already holds anything.
                                for (int dataIndex = 0; dataIndex < this.allData.Count; ++dataIndex)
                                {
                                    dataEntry = (ArrayList)this.allData[dataIndex];
                                    // For the first pair, the start is the first allData entry
                                    // that has the position key and the first station ID.
                                    if (rangeIndices.Count == 0)
                                    {
                                        if (dataEntry[dataEntry.Count - 2].ToString() == posKey)
                                        {
                                            // posValues[0] is the pair's first station ID. Station
                                            // IDs sit at even positions of the array and station
                                            // values at odd ones.
                                            if (dataEntry[dataEntry.Count - 1].ToString() == posValues[0].ToString())
                                            {
                                                rangeIndices.Add(dataIndex);
                                                // When the third element repeats the first station
                                                // ID, the same index is added twice, marking a
                                                // one-entry range.
                                                if (posValues.Length > 2 && posValues[0].ToString() == posValues[2].ToString())
                                                {
                                                    rangeIndices.Add(dataIndex);
                                                    continue;
                                                }
                                                // A single-station list has only one ID, so start
                                                // and end are the same entry.
                                                if (posValues.Length == 2)
                                                {
                                                    rangeIndices.Add(dataIndex);
                                                    continue;
                                                }
                                                // After a plain start, rangeIndices is no longer
                                                // empty, so the search for this pair's end continues
                                                // in the else branch on the following entries.
                                                continue;
                                            }
                                        }
                                        // The end is the first later entry holding the last
                                        // station ID. The break moves on to the next posValuesList
                                        // pair.
                                        if (dataEntry[dataEntry.Count - 2].ToString() == posKey && dataEntry[dataEntry.Count - 1].ToString() == posValues[posValues.Length - 2].ToString())
                                        {
                                            // Reached while nothing is recorded yet, so an end
                                            // found before any start becomes the first recorded
                                            // index.
                                            rangeIndices.Add(dataIndex);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (dataEntry[dataEntry.Count - 2].ToString() == posKey)
                                        {
                                            // After the first pair, an entry equal to the last
                                            // recorded index is not used again. This stops one
                                            // allData entry from being both the end of one range
                                            // and the start of the next.
                                            if (dataEntry[dataEntry.Count - 1].ToString() == posValues[0].ToString() && dataIndex != (int)rangeIndices[rangeIndices.Count - 1])
                                            {
                                                rangeIndices.Add(dataIndex);
                                                if (posValues.Length > 2)
                                                {
                                                    if (posValues[0].ToString() == posValues[2].ToString())
                                                    {
                                                        rangeIndices.Add(dataIndex);
                                                        // A four-element list whose first and third IDs are
                                                        // equal closes its range immediately.
                                                        if (posValues.Length == 4)
                                                            break;
                                                        continue;
                                                    }
                                                    continue;
                                                }
                                                if (posValues.Length == 2)
                                                {
                                                    rangeIndices.Add(dataIndex);
                                                    continue;
                                                }
                                                continue;
                                            }
                                        }
                                        // The same guard applies to the end: an entry that was
                                        // just recorded as a start is not taken as the end, and
                                        // the scan moves on.
                                        if (dataEntry[dataEntry.Count - 2].ToString() == posKey && dataEntry[dataEntry.Count - 1].ToString() == posValues[posValues.Length - 2].ToString() && dataIndex != (int)rangeIndices[rangeIndices.Count - 1])
                                        {
                                            rangeIndices.Add(dataIndex);
                                            break;
                                        }
                                    }
                                }
                            }
                            // Example: pair P at posIndex 0 with stations s1 and s2, pair Q at
                            // posIndex 2 with s2 and s3, and allData entries (P,s1), (P,s2),
                            // (Q,s2), (Q,s3) at 0 to 3. The scan records 0 and 1 for P, then 2 and
                            // 3 for Q, so rangeIndices[posIndex] and [posIndex + 1] hold each
                            // pair's bounds.
                            for (int posIndex = 0; posIndex < this.posValuesList.Count; posIndex += 2)
                            {
                                // Only pairs whose name equals the current position are printed.
                                // Several pairs with the same name print in list order, each with
                                // its own range.
                                if (this.positionNumber == "" && this.posValuesList[posIndex].ToString() == this.positionName || this.positionNumber != "" && this.posValuesList[posIndex].ToString() == this.positionName + GetText(3228) + this.positionNumber)
                                {
                                    stationValues = (string[])this.posValuesList[posIndex + 1];
                                    // Assumes two indexes were recorded per posValuesList pair, so
                                    // rangeIndices[posIndex] and [posIndex+1] line up. If the scan
                                    // found fewer, this throws.
                                    rangeStart = (int)rangeIndices[posIndex];
                                    rangeEnd = (int)rangeIndices[posIndex + 1];
                                    // Steps over ID and value pairs, so valueIndex is always even
                                    // and valueIndex + 1 holds the station value.
                                    for (int valueIndex = 0; valueIndex < stationValues.Length; valueIndex += 2)
                                    {
                                        // The last station of a position whose next pair has a
                                        // different name (or which is the last pair) gets shading
                                        // and lines in the final column. This marks the position
                                        // total.
                                        if (valueIndex == stationValues.Length - 2)
                                        {
                                            // Example with pair names A, A, B: the first A's last
                                            // station is not shaded because the next pair is also
                                            // A, the second A's last station is shaded, and B's
                                            // last station is shaded because B is the final pair.
                                            if (posIndex == this.posValuesList.Count - 2 || posIndex < this.posValuesList.Count - 2 && this.posValuesList[posIndex].ToString() != this.posValuesList[posIndex + 2].ToString())
                                            {
                                                // Only the kept last column is changed, so shading
                                                // and lines appear in the running-total cell alone.
                                                column.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                                column.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                column.cellDef.pp_LineTop = new PenProp(this, 0.05, Color.DarkGray);
                                            }
                                            else
                                            {
                                                column.cellDef.bp_Back = null;
                                                column.cellDef.pp_LineBottom = null;
                                                column.cellDef.pp_LineTop = null;
                                            }
                                        }
                                        else
                                        {
                                            column.cellDef.bp_Back = null;
                                            column.cellDef.pp_LineBottom = null;
                                            column.cellDef.pp_LineTop = null;
                                        }
                                        // The range is inclusive of rangeEnd.
                                        for (int entryIndex = rangeStart; entryIndex < rangeEnd + 1; ++entryIndex)
                                        {
                                            // The bounds come from the scan above, so only entries
                                            // between them are visited and compared.
                                            dataEntry = (ArrayList)this.allData[entryIndex];
                                            // allData entries hold Surface objects followed by the
                                            // position name and station ID in their last two
                                            // slots.
                                            if (this.positionNumber == "" && dataEntry[dataEntry.Count - 2].ToString() == this.positionName && dataEntry[dataEntry.Count - 1].ToString() == stationValues[valueIndex].ToString() || this.positionNumber != "" && dataEntry[dataEntry.Count - 2].ToString() == this.positionName + GetText(3228) + this.positionNumber && dataEntry[dataEntry.Count - 1].ToString() == stationValues[valueIndex].ToString())
                                            {
                                                // stationText formats the station value. It stays
                                                // the same for all surface rows of this station.
                                                stationText = string.Format(GetText(3372), double.Parse(stationValues[valueIndex + 1].ToString()));
                                                // The station ID is kept for the volume match below
                                                // and for FundID once the station's surfaces are
                                                // done.
                                                stationId = stationValues[valueIndex].ToString();
                                                // Only the leading Surface elements are iterated;
                                                // the trailing two are labels.
                                                for (int surfaceIndex = 0; surfaceIndex < dataEntry.Count - 2; ++surfaceIndex)
                                                {
                                                    // rowCounter runs across the whole position, so only
                                                    // the very first row misses the volume columns.
                                                    // There is no earlier station to measure from.
                                                    ++rowCounter;
                                                    // The cast expects each element before the last two
                                                    // to be a Surface.
                                                    Surface surface = (Surface)dataEntry[surfaceIndex];
                                                    tableLayoutManager.NewRow();
                                                    int columnOffset = 0;
                                                    // With pBreak the position column does not exist, so
                                                    // every index moves one to the left. Index -1 is
                                                    // never written because the position cell is skipped
                                                    // then.
                                                    if (this.pBreak)
                                                        columnOffset = -1;
                                                    // This branch fills the area and geometry cells but
                                                    // writes no volume, corrected volume or running
                                                    // total, so runningSum is still 0 when the next row
                                                    // is reached.
                                                    if (rowCounter == 1)
                                                    {
                                                        if (!this.pBreak)
                                                        {
                                                            // In this layout the position cell appears on each
                                                            // row of the block, with the description appended
                                                            // after the key-3571 text.
                                                            if (this.positionNumber != "")
                                                                tableLayoutManager.Add(columnOffset, new RepString(this.fpColumnCell, this.positionName + GetText(3228) + this.positionNumber + GetText(3571) + this.positionBezeichnung));
                                                            else
                                                                tableLayoutManager.Add(columnOffset, new RepString(this.fpColumnCell, this.positionName + GetText(3571) + this.positionBezeichnung));
                                                        }
                                                        tableLayoutManager.Add(columnOffset + 1, new RepString(this.fpColumnCell, stationText));
                                                        // Area, radius and centre distance go through
                                                        // ToString and double.Parse, a round trip in the
                                                        // current culture, before the key-3372 pattern
                                                        // formats them.
                                                        tableLayoutManager.Add(columnOffset + 2, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surface.SurfaceArea.ToString()))));
                                                        // The first row writes different index sets per
                                                        // layout: with the correction factor 1, 2, 4, 5, 6
                                                        // and 8, without it 1, 2, 4 and 6, plus 0 when there
                                                        // is no pBreak, all shifted by columnOffset.
                                                        if (this.useCorrectionFactor)
                                                        {
                                                            tableLayoutManager.Add(columnOffset + 4, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surface.Radius.ToString()))));
                                                            tableLayoutManager.Add(columnOffset + 5, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surface.CenterDist.ToString()))));
                                                            // The control value uses its own format pattern, not
                                                            // the general numeric one.
                                                            tableLayoutManager.Add(columnOffset + 6, new RepString(this.fpColumnCell, string.Format(GetText(4734), surface.ControlValue)));
                                                            // The first row shows a fixed text in the cumulative
                                                            // column instead of a number.
                                                            tableLayoutManager.Add(columnOffset + 8, new RepString(this.fpColumnCell, GetText(4747)));
                                                        }
                                                        else
                                                        {
                                                            // Without the correction factor only the centre
                                                            // distance is shown, at index 4, matching that
                                                            // layout's column order.
                                                            tableLayoutManager.Add(columnOffset + 4, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surface.CenterDist.ToString()))));
                                                            // Index 6 is the running-total column of the shorter
                                                            // layout. It gets the same fixed text as with the
                                                            // correction factor.
                                                            tableLayoutManager.Add(columnOffset + 6, new RepString(this.fpColumnCell, GetText(4747)));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (!this.pBreak)
                                                        {
                                                            if (this.positionNumber != "")
                                                                tableLayoutManager.Add(columnOffset, new RepString(this.fpColumnCell, this.positionName + GetText(3228) + this.positionNumber + GetText(3571) + this.positionBezeichnung));
                                                            else
                                                                tableLayoutManager.Add(columnOffset, new RepString(this.fpColumnCell, this.positionName + GetText(3571) + this.positionBezeichnung));
                                                        }
                                                        tableLayoutManager.Add(columnOffset + 1, new RepString(this.fpColumnCell, stationText));
                                                        tableLayoutManager.Add(columnOffset + 2, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surface.SurfaceArea.ToString()))));
                                                        // The first volume whose span runs from the previous
                                                        // station (FundID) to the current one, for this
                                                        // position, is printed. The break ignores any later
                                                        // duplicates.
                                                        for (int volumeIndex = 0; volumeIndex < this.allVolumes.Count; ++volumeIndex)
                                                        {
                                                            // The search is linear over allVolumes and is
                                                            // repeated for each surface row.
                                                            Volume volume = (Volume)this.allVolumes[volumeIndex];
                                                            // Two forms of the same test: without a number,
                                                            // PosName must equal the name alone; with a number,
                                                            // it must equal name, separator and number.
                                                            if (this.positionNumber == "" && volume.StatID2 == stationId && (volume.StatID1 == FundID && volume.PosName == this.positionName) || this.positionNumber != "" && volume.StatID2 == stationId && volume.StatID1 == FundID && volume.PosName == this.positionName + GetText(3228) + this.positionNumber)
                                                            {
                                                                // VolumeAmount is printed uncorrected at index 3.
                                                                // The corrected value follows further along the same
                                                                // row.
                                                                tableLayoutManager.Add(columnOffset + 3, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(volume.VolumeAmount.ToString()))));
                                                                // After a match, the correction-factor layout fills
                                                                // indexes 3 to 8 of the row, and the other layout
                                                                // fills 3 to 6.
                                                                if (this.useCorrectionFactor)
                                                                {
                                                                    tableLayoutManager.Add(columnOffset + 4, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surface.Radius.ToString()))));
                                                                    tableLayoutManager.Add(columnOffset + 5, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surface.CenterDist.ToString()))));
                                                                    tableLayoutManager.Add(columnOffset + 6, new RepString(this.fpColumnCell, string.Format(GetText(4734), surface.ControlValue)));
                                                                    // Corrected volume = VolumeAmount * AverageCorrect.
                                                                    // Example: 120 * 0.95 = 114.
                                                                    volumeValue = double.Parse(volume.VolumeAmount.ToString()) * double.Parse(volume.AverageCorrect.ToString());
                                                                    tableLayoutManager.Add(columnOffset + 7, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(volumeValue.ToString()))));
                                                                    // Running total along the position. Example: totals
                                                                    // 114 then 114+80 = 194.
                                                                    cumulativeVolume = volumeValue + runningSum;
                                                                    // Shaded rows use fpColumnSurface, the emphasised
                                                                    // font for the position total.
                                                                    if (column.cellDef.bp_Back == null)
                                                                        tableLayoutManager.Add(columnOffset + 8, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(cumulativeVolume.ToString()))));
                                                                    else
                                                                        tableLayoutManager.Add(columnOffset + 8, new RepString(this.fpColumnSurface, string.Format(GetText(3372), double.Parse(cumulativeVolume.ToString()))));
                                                                }
                                                                else
                                                                {
                                                                    tableLayoutManager.Add(columnOffset + 4, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(surface.CenterDist.ToString()))));
                                                                    // Same correction as with the correction factor.
                                                                    // Only the target indexes differ: 5 for the
                                                                    // corrected value and 6 for the total.
                                                                    volumeValue = double.Parse(volume.VolumeAmount.ToString()) * double.Parse(volume.AverageCorrect.ToString());
                                                                    tableLayoutManager.Add(columnOffset + 5, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(volumeValue.ToString()))));
                                                                    cumulativeVolume = volumeValue + runningSum;
                                                                    // The font follows the shading chosen for this
                                                                    // station, so a shaded cell prints the total in
                                                                    // fpColumnSurface.
                                                                    if (column.cellDef.bp_Back == null)
                                                                        tableLayoutManager.Add(columnOffset + 6, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(cumulativeVolume.ToString()))));
                                                                    else
                                                                        tableLayoutManager.Add(columnOffset + 6, new RepString(this.fpColumnSurface, string.Format(GetText(3372), double.Parse(cumulativeVolume.ToString()))));
                                                                }
                                                                // runningSum moves only when a volume was found.
                                                                // Example: totals 114 and then 194, followed by a
                                                                // row without a match, leave 194 for the next
                                                                // station.
                                                                runningSum = cumulativeVolume;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                // Set once per station, after all its surfaces, so
                                                // every surface row of the next station pairs with
                                                // this one.
                                                FundID = stationId;
                                            }
                                        }
                                    }
                                    // Shading is reset after each position so it cannot leak into
                                    // the next one.
                                    column.cellDef.bp_Back = null;
                                    column.cellDef.pp_LineBottom = null;
                                    column.cellDef.pp_LineTop = null;
                                }
                            }
                        }
                        // Closes the last row so the table ends cleanly before disposal.
                        tableLayoutManager.NewRow();
                        this.print.incrementProgressBar(this.incVal);
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(4758))
                {
                    // Surface point section: for each position, the surfaces of its listed
                    // stations print their points four per row, followed by the surface area.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                    {
                        // The header height depends on pBreak, as in the volume section.
                        if (this.pBreak)
                            this.rPosTopLand = 51.0;
                        else
                            this.rPosTopLand = 39.0;
                        new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                        this.displayString = GetText(4758);
                        tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                        tableLayoutManager.headerCellDef.rAlignV = 0.5;
                        tableLayoutManager.headerCellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignV = 0.5;
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        tableLayoutManager.cellDef.bp_Back = null;
                        this.print.incrementProgressBar(this.incVal);
                        TableLayoutManager.Column colStation;
                        // colPosition exists only without pBreak. Every use is guarded by !pBreak
                        // to avoid a null dereference.
                        TableLayoutManager.Column colPosition = (TableLayoutManager.Column)null;
                        // All columns are kept in locals because their line and fill defaults are
                        // switched for each row below.
                        TableLayoutManager.Column colY1, colZ1, colY2, colZ2, colY3, colZ3, colY4, colZ4, colArea;
                        if (!this.pBreak)
                        {
                            // Index map without pBreak: 0 station, 1 position, 2 to 9 the four Y/Z
                            // pairs, 10 area. Widths add up to 278 mm. Station comes before
                            // position here, unlike the volume table.
                            colStation = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 29.0);
                            colPosition = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3231), 29.0);
                            colY1 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3445), 24.0);
                            colZ1 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3450), 24.0);
                            colY2 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3455), 24.0);
                            colZ2 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3460), 24.0);
                            colY3 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3465), 24.0);
                            colZ3 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3470), 24.0);
                            colY4 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3475), 24.0);
                            colZ4 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3480), 24.0);
                            colArea = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4669), 28.0);
                        }
                        else
                        {
                            // With pBreak: 0 station, 1 to 8 the points, 9 area, 279 mm in total.
                            // The columnOffset of -1 maps the written indexes onto this layout.
                            colStation = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 32.0);
                            colY1 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3445), 27.0);
                            colZ1 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3450), 27.0);
                            colY2 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3455), 27.0);
                            colZ2 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3460), 27.0);
                            colY3 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3465), 27.0);
                            colZ3 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3470), 27.0);
                            colY4 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3475), 27.0);
                            colZ4 = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3480), 27.0);
                            colArea = new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4669), 31.0);
                        }
                        this.print.incrementProgressBar(this.incVal);
                        // Positions follow alHorizons order. Between them a single shaded row is
                        // used instead of the three empty rows of the volume section.
                        for (int horizonIndex = 0; horizonIndex < this.alHorizons.Count; ++horizonIndex)
                        {
                            // Last station value of the previous range in this position, used to
                            // skip a repeated boundary station.
                            string lastStation = "";
                            this.positionName = this.alHorizons[horizonIndex].ToString();
                            int separatorIndex = this.positionName.IndexOf(GetText(3228));
                            if (separatorIndex != -1)
                            {
                                // Same order as in the volume section: the number is taken first,
                                // then the name is shortened.
                                this.positionNumber = this.positionName.Substring(separatorIndex + 1);
                                this.positionName = this.positionName.Substring(0, separatorIndex);
                            }
                            else
                                this.positionNumber = "";
                            // Same axis lookup as in the volume section, repeated for each
                            // position.
                            axisTable = this.mainForm.createFilteredSortedDataTable(GetText(3231), GetText(3248) + this.actSelAxisID + GetText(1554), "", "", null);
                            this.positionBezeichnung = "";
                            for (int rowIndex = 0; rowIndex < axisTable.Rows.Count; ++rowIndex)
                            {
                                // Unlike the volume section, only the name is matched here, so
                                // positions sharing a name but differing in number get the first
                                // description.
                                if (axisTable.Rows[rowIndex][GetText(1948)].ToString() == this.positionName)
                                {
                                    this.positionBezeichnung = axisTable.Rows[rowIndex][GetText(3391)].ToString();
                                    break;
                                }
                            }
                            // All line and fill settings are reset before each position, so styles
                            // from the previous block do not carry over.
                            colStation.cellDef.pp_LineBottom = null;
                            if (!this.pBreak)
                                colPosition.cellDef.pp_LineBottom = null;
                            colY1.cellDef.pp_LineBottom = null;
                            colZ1.cellDef.pp_LineBottom = null;
                            colY2.cellDef.pp_LineBottom = null;
                            colZ2.cellDef.pp_LineBottom = null;
                            colY3.cellDef.pp_LineBottom = null;
                            colZ3.cellDef.pp_LineBottom = null;
                            colY4.cellDef.pp_LineBottom = null;
                            colZ4.cellDef.pp_LineBottom = null;
                            colArea.cellDef.bp_Back = null;
                            colArea.cellDef.pp_LineBottom = null;
                            colArea.cellDef.pp_LineTop = null;
                            // Same page-break loop as in the volume section, with the same
                            // reliance on hasEmptyRestPage being cleared.
                            if (horizonIndex > 0 && this.pBreak)
                            {
                                this.hasEmptyRestPage = true;
                                while (this.hasEmptyRestPage)
                                    tableLayoutManager.NewRow();
                            }
                            for (int posIndex = 0; posIndex < this.posValuesList.Count; posIndex += 2)
                            {
                                if (this.positionNumber == "" && this.posValuesList[posIndex].ToString() == this.positionName || this.positionNumber != "" && this.posValuesList[posIndex].ToString() == this.positionName + GetText(3228) + this.positionNumber)
                                {
                                    // Station IDs sit at even and station values at odd indexes,
                                    // as in the volume section.
                                    string[] stationValues = (string[])this.posValuesList[posIndex + 1];
                                    // Reset for each matching pair, then set only if its first
                                    // value repeats the previous range's last value.
                                    bool continuesLastStation = false;
                                    if (stationValues.Length != 0)
                                    {
                                        // stationValues[1] is the first station value. If it
                                        // equals the last value of the previous range, the shared
                                        // boundary station is printed only once. Ranges with a
                                        // single value are not guarded, so an array shorter than 2
                                        // throws.
                                        if (stationValues[1].ToString() == lastStation)
                                            continuesLastStation = true;
                                        // Both sides of the comparison are station values: the
                                        // element at index 1 and the last element. Example: one
                                        // range ending at 20.0 followed by one starting at 20.0
                                        // prints that station once, from the first range.
                                        lastStation = stationValues[stationValues.Length - 1].ToString();
                                        for (int valueIndex = 0; valueIndex < stationValues.Length; valueIndex += 2)
                                        {
                                            // There are no range bounds here, unlike the volume
                                            // section, so all of allData is scanned for each
                                            // station.
                                            for (int dataIndex = 0; dataIndex < this.allData.Count; ++dataIndex)
                                            {
                                                ArrayList allDatum = (ArrayList)this.allData[dataIndex];
                                                // The full name form, with separator and number when
                                                // present, as it is stored in allData.
                                                if (this.positionNumber == "")
                                                    this.positionNameComplete = this.positionName;
                                                else
                                                    this.positionNameComplete = this.positionName + GetText(3228) + this.positionNumber;
                                                // valueIndex 0 is printed only when it does not
                                                // repeat the previous range's end; other stations
                                                // are printed whenever they match.
                                                if (allDatum[allDatum.Count - 2].ToString() == this.positionNameComplete && allDatum[allDatum.Count - 1].ToString() == stationValues[valueIndex].ToString() && valueIndex != 0 || allDatum[allDatum.Count - 2].ToString() == this.positionNameComplete && allDatum[allDatum.Count - 1].ToString() == stationValues[valueIndex].ToString() && valueIndex == 0 && !continuesLastStation)
                                                {
                                                    string stationText = string.Format(GetText(3372), double.Parse(stationValues[valueIndex + 1].ToString()));
                                                    for (int surfaceIndex = 0; surfaceIndex < allDatum.Count - 2; ++surfaceIndex)
                                                    {
                                                        Surface surface = (Surface)allDatum[surfaceIndex];
                                                        // pointSurface counts points not yet printed; each
                                                        // row holds up to four points.
                                                        int pointSurface = surface.ListPointSurface.Count;
                                                        // rowNumber counts the rows of one surface, so the
                                                        // station and position cells are written on the
                                                        // first row of each surface.
                                                        int rowNumber = 0;
                                                        // A surface with no points prints no row at all, not
                                                        // even its area.
                                                        for (int pointIndex = 0; pointIndex < surface.ListPointSurface.Count; pointIndex += 4)
                                                        {
                                                            int columnOffset = 0;
                                                            if (this.pBreak)
                                                                columnOffset = -1;
                                                            // Each row starts with no lines and no area fill.
                                                            // The test below then decides whether this row
                                                            // closes the surface.
                                                            colStation.cellDef.pp_LineBottom = null;
                                                            if (!this.pBreak)
                                                                colPosition.cellDef.pp_LineBottom = null;
                                                            colY1.cellDef.pp_LineBottom = null;
                                                            colZ1.cellDef.pp_LineBottom = null;
                                                            colY2.cellDef.pp_LineBottom = null;
                                                            colZ2.cellDef.pp_LineBottom = null;
                                                            colY3.cellDef.pp_LineBottom = null;
                                                            colZ3.cellDef.pp_LineBottom = null;
                                                            colY4.cellDef.pp_LineBottom = null;
                                                            colZ4.cellDef.pp_LineBottom = null;
                                                            colArea.cellDef.bp_Back = null;
                                                            colArea.cellDef.pp_LineBottom = null;
                                                            colArea.cellDef.pp_LineTop = null;
                                                            // A surface that fits in one row gets closing lines
                                                            // and a shaded area cell. Longer surfaces are shaded
                                                            // only on their last row, below.
                                                            if (pointSurface <= 4)
                                                            {
                                                                // This test runs on every row, so the last row of a
                                                                // longer surface, once pointSurface is 4 or less,
                                                                // gets these lines too.
                                                                colStation.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                if (!this.pBreak)
                                                                    colPosition.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colY1.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colZ1.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colY2.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colZ2.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colY3.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colZ3.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colY4.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colZ4.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colArea.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                                                colArea.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colArea.cellDef.pp_LineTop = new PenProp(this, 0.05, Color.DarkGray);
                                                            }
                                                            if (pointSurface > 4)
                                                            {
                                                                ++rowNumber;
                                                                tableLayoutManager.NewRow();
                                                                if (rowNumber == 1)
                                                                {
                                                                    // Column 0 is written without columnOffset because
                                                                    // the station column comes first in both layouts.
                                                                    tableLayoutManager.Add(0, new RepString(this.fpColumnCell, stationText));
                                                                    // The position cell uses the name stored in allData
                                                                    // plus the description. It is left out with pBreak,
                                                                    // where that column does not exist.
                                                                    if (!this.pBreak)
                                                                        tableLayoutManager.Add(1, new RepString(this.fpColumnCell, allDatum[allDatum.Count - 2].ToString() + GetText(3571) + this.positionBezeichnung));
                                                                }
                                                                // A full row reads four points. The point count can
                                                                // be a multiple of 4 with the last row reached here,
                                                                // which is why the area is written when pointIndex+4
                                                                // reaches the end.
                                                                tableLayoutManager.Add(columnOffset + 2, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex].Y)));
                                                                tableLayoutManager.Add(columnOffset + 3, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex].Z)));
                                                                tableLayoutManager.Add(columnOffset + 4, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex + 1].Y)));
                                                                tableLayoutManager.Add(columnOffset + 5, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex + 1].Z)));
                                                                tableLayoutManager.Add(columnOffset + 6, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex + 2].Y)));
                                                                tableLayoutManager.Add(columnOffset + 7, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex + 2].Z)));
                                                                tableLayoutManager.Add(columnOffset + 8, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex + 3].Y)));
                                                                tableLayoutManager.Add(columnOffset + 9, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex + 3].Z)));
                                                                // The area is printed once, on the surface's last
                                                                // row.
                                                                if (pointIndex + 4 >= surface.ListPointSurface.Count)
                                                                    tableLayoutManager.Add(columnOffset + 10, new RepString(this.fpColumnSurface, string.Format(GetText(3101), surface.SurfaceArea)));
                                                                // Example: 10 points print rows of 4, 4 and 2;
                                                                // pointSurface goes 10, 6, 2.
                                                                pointSurface -= 4;
                                                            }
                                                            else if (pointSurface <= 4 && pointSurface > 0)
                                                            {
                                                                colArea.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                                                colArea.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                                colArea.cellDef.pp_LineTop = new PenProp(this, 0.05, Color.DarkGray);
                                                                ++rowNumber;
                                                                tableLayoutManager.NewRow();
                                                                if (rowNumber == 1)
                                                                {
                                                                    tableLayoutManager.Add(0, new RepString(this.fpColumnCell, stationText));
                                                                    if (!this.pBreak)
                                                                        tableLayoutManager.Add(1, new RepString(this.fpColumnCell, allDatum[allDatum.Count - 2].ToString() + GetText(3571) + this.positionBezeichnung));
                                                                }
                                                                for (int offset = 0; offset < pointSurface; ++offset)
                                                                {
                                                                    // Point k goes to columns columnOffset+2+2k and
                                                                    // columnOffset+3+2k. Example without pBreak: k=1
                                                                    // writes to columns 4 and 5.
                                                                    tableLayoutManager.Add(offset + columnOffset + 2 + offset, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex + offset].Y)));
                                                                    tableLayoutManager.Add(offset + columnOffset + 3 + offset, new RepString(this.fpColumnCell, string.Format(GetText(3101), surface.ListPointSurface[pointIndex + offset].Z)));
                                                                }
                                                                // Points and area use the key-3101 pattern in this
                                                                // section instead of key 3372, and the area is
                                                                // printed in fpColumnSurface.
                                                                tableLayoutManager.Add(columnOffset + 10, new RepString(this.fpColumnSurface, string.Format(GetText(3101), surface.SurfaceArea)));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Between positions, a single shaded empty row is added. Only column 0
                            // gets content, but the shaded defaults make the whole row a gray
                            // separator.
                            if (horizonIndex < this.alHorizons.Count - 1)
                            {
                                colStation.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                if (!this.pBreak)
                                    colPosition.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                colY1.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                colZ1.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                colY2.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                colZ2.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                colY3.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                colZ3.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                colY4.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                colZ4.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                colArea.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                // The brushes are read when the row is created. They are cleared
                                // right after, so only this row is shaded.
                                tableLayoutManager.NewRow();
                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, ""));
                                // colArea keeps its fill after this reset. The reset at the start
                                // of the next position clears it.
                                colStation.cellDef.bp_Back = null;
                                if (!this.pBreak)
                                    colPosition.cellDef.bp_Back = null;
                                colY1.cellDef.bp_Back = null;
                                colZ1.cellDef.bp_Back = null;
                                colY2.cellDef.bp_Back = null;
                                colZ2.cellDef.bp_Back = null;
                                colY3.cellDef.bp_Back = null;
                                colZ3.cellDef.bp_Back = null;
                                colY4.cellDef.bp_Back = null;
                                colZ4.cellDef.bp_Back = null;
                            }
                            else
                            {
                                // After the last position, only the area shading is cleared and an
                                // empty row closes the table.
                                colArea.cellDef.bp_Back = null;
                                // The fill of colArea was cleared just before, so the table ends
                                // with this unshaded empty row.
                                tableLayoutManager.NewRow();
                            }
                        }
                        this.print.incrementProgressBar(this.incVal);
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(4763))
                {
                    // Control section: five separate tables, one for each of the arrays at
                    // controlValList[0] to [4], each with its own manager.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                    {
                        new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                        // All five tables of this section set the same title key.
                        this.displayString = GetText(4763);
                        // From here on, control and missing-data sections use a fixed 33 mm top
                        // margin.
                        this.rPosTopLand = 33.0;
                        tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                        tableLayoutManager.headerCellDef.rAlignV = 0.5;
                        tableLayoutManager.headerCellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignV = 0.5;
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        tableLayoutManager.cellDef.bp_Back = null;
                        this.print.incrementProgressBar(this.incVal);
                        // Four columns of 69 mm, 276 mm in total.
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4778), 69.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4803), 69.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4832), 69.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4853), 69.0);
                        this.print.incrementProgressBar(this.incVal);
                        // controlValList holds six flat string arrays, one per control table, at
                        // fixed indexes 0 to 5. Each loop stride must match its array's record
                        // size.
                        string[] clApproxlist = (string[])this.controlValList[0];
                        // With an empty array no rows are added, although the manager and its
                        // columns already exist.
                        if (clApproxlist.Length != 0)
                        {
                            // Records of 3 values. A length not divisible by 3 throws on the last
                            // record.
                            for (int valueIndex = 0; valueIndex < clApproxlist.Length; valueIndex += 3)
                            {
                                tableLayoutManager.NewRow();
                                // Column 0 repeats the same label on each row. The label is the
                                // key of the first settings column, which ties this table to that
                                // settings field.
                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, GetText(4086)));
                                // All three values are parsed and reformatted, so each of them has
                                // to be numeric.
                                tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(clApproxlist[valueIndex].ToString()))));
                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(clApproxlist[valueIndex + 1].ToString()))));
                                tableLayoutManager.Add(3, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(clApproxlist[valueIndex + 2].ToString()))));
                            }
                        }
                    }
                    // Each control table uses its own manager, so each starts with its own header
                    // row.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                    {
                        new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                        this.displayString = GetText(4763);
                        tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                        tableLayoutManager.headerCellDef.rAlignV = 0.5;
                        tableLayoutManager.headerCellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignV = 0.5;
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        tableLayoutManager.cellDef.bp_Back = null;
                        this.print.incrementProgressBar(this.incVal);
                        // Six columns of 46 mm, 276 mm in total.
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4778), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1615), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4880), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4901), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4918), 46.0);
                        this.print.incrementProgressBar(this.incVal);
                        string[] controlValues = (string[])this.controlValList[1];
                        if (controlValues.Length != 0)
                        {
                            // Records of 5 values. Items 0 and 4 are numeric; 1 to 3 are printed
                            // as text.
                            for (int valueIndex = 0; valueIndex < controlValues.Length; valueIndex += 5)
                            {
                                tableLayoutManager.NewRow();
                                // Label from the second settings key.
                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, GetText(4093)));
                                tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(controlValues[valueIndex].ToString()))));
                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, controlValues[valueIndex + 1].ToString()));
                                tableLayoutManager.Add(3, new RepString(this.fpColumnCell, controlValues[valueIndex + 2].ToString()));
                                tableLayoutManager.Add(4, new RepString(this.fpColumnCell, controlValues[valueIndex + 3].ToString()));
                                tableLayoutManager.Add(5, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(controlValues[valueIndex + 4].ToString()))));
                            }
                        }
                    }
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                    {
                        new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                        this.displayString = GetText(4763);
                        tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                        tableLayoutManager.headerCellDef.rAlignV = 0.5;
                        tableLayoutManager.headerCellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignV = 0.5;
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        tableLayoutManager.cellDef.bp_Back = null;
                        this.print.incrementProgressBar(this.incVal);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4778), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1615), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4880), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4901), 46.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4953), 46.0);
                        this.print.incrementProgressBar(this.incVal);
                        // The third array uses the same five-value record layout as the second,
                        // under a different last header.
                        string[] controlValues = (string[])this.controlValList[2];
                        if (controlValues.Length != 0)
                        {
                            for (int valueIndex = 0; valueIndex < controlValues.Length; valueIndex += 5)
                            {
                                tableLayoutManager.NewRow();
                                // Label from the third settings key.
                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, GetText(4100)));
                                tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(controlValues[valueIndex].ToString()))));
                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, controlValues[valueIndex + 1].ToString()));
                                tableLayoutManager.Add(3, new RepString(this.fpColumnCell, controlValues[valueIndex + 2].ToString()));
                                tableLayoutManager.Add(4, new RepString(this.fpColumnCell, controlValues[valueIndex + 3].ToString()));
                                tableLayoutManager.Add(5, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(controlValues[valueIndex + 4].ToString()))));
                            }
                        }
                    }
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                    {
                        new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                        this.displayString = GetText(4763);
                        tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                        tableLayoutManager.headerCellDef.rAlignV = 0.5;
                        tableLayoutManager.headerCellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignV = 0.5;
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        tableLayoutManager.cellDef.bp_Back = null;
                        this.print.incrementProgressBar(this.incVal);
                        // Four columns of 69 mm, 276 mm in total.
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4778), 69.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 69.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3231), 69.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4984), 69.0);
                        this.print.incrementProgressBar(this.incVal);
                        string[] controlValues = (string[])this.controlValList[3];
                        if (controlValues.Length != 0)
                        {
                            // Records of 3 values; item 2 is numeric.
                            for (int valueIndex = 0; valueIndex < controlValues.Length; valueIndex += 3)
                            {
                                tableLayoutManager.NewRow();
                                // Label from the seventh settings key.
                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, GetText(4125)));
                                tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(controlValues[valueIndex].ToString()))));
                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, controlValues[valueIndex + 1].ToString()));
                                tableLayoutManager.Add(3, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(controlValues[valueIndex + 2].ToString()))));
                            }
                        }
                    }
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                    {
                        new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                        this.displayString = GetText(4763);
                        tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                        tableLayoutManager.headerCellDef.rAlignV = 0.5;
                        tableLayoutManager.headerCellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignV = 0.5;
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        tableLayoutManager.cellDef.bp_Back = null;
                        this.print.incrementProgressBar(this.incVal);
                        // Widths 55 + 55 + 56 + 55 + 55 = 276 mm.
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(4778), 55.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 55.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3231), 56.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(5021), 55.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(5048), 55.0);
                        this.print.incrementProgressBar(this.incVal);
                        string[] controlValues = (string[])this.controlValList[4];
                        if (controlValues.Length != 0)
                        {
                            // Records of 4 values; only item 0 is numeric.
                            for (int valueIndex = 0; valueIndex < controlValues.Length; valueIndex += 4)
                            {
                                tableLayoutManager.NewRow();
                                // Label from the sixth settings key. The fourth and fifth settings
                                // keys have no table in this section.
                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, GetText(1501)));
                                tableLayoutManager.Add(1, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(controlValues[valueIndex].ToString()))));
                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, controlValues[valueIndex + 1].ToString()));
                                tableLayoutManager.Add(3, new RepString(this.fpColumnCell, controlValues[valueIndex + 2].ToString()));
                                tableLayoutManager.Add(4, new RepString(this.fpColumnCell, controlValues[valueIndex + 3].ToString()));
                            }
                        }
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(5077))
                {
                    // Missing-point data, 4 values per record: station, position, then two values
                    // formatted with the point format.
                    string[] strArray = (string[])this.controlValList[5];
                    // With no entries, a landscape page with two caption lines is printed instead
                    // of an empty table.
                    if (strArray.Length == 0)
                    {
                        // This branch uses rPosTopLand as earlier sections left it, since it does
                        // not set it. The table branch below sets it to 33.
                        new Page(this).SetLandscape();
                        this.page_Cur.AddLT_MM(20.0, this.rPosTopLand - 7.0, new RepString(this.fpCaption, GetText(5096)));
                        this.page_Cur.AddLT_MM(20.0, this.rPosTopLand + 7.0, new RepString(this.fpCaption, GetText(5145)));
                    }
                    else
                    {
                        using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                        {
                            new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                            this.displayString = GetText(5077);
                            this.rPosTopLand = 33.0;
                            tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                            tableLayoutManager.headerCellDef.rAlignV = 0.5;
                            tableLayoutManager.headerCellDef.rAlignH = 0.5;
                            tableLayoutManager.cellDef.rAlignH = 0.5;
                            tableLayoutManager.cellDef.rAlignV = 0.5;
                            tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                            tableLayoutManager.cellDef.bp_Back = null;
                            this.print.incrementProgressBar(this.incVal);
                            // Four columns of 68 mm, 272 mm in total.
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 68.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3231), 68.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1810), 68.0);
                            new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1813), 68.0);
                            this.print.incrementProgressBar(this.incVal);
                            if (strArray.Length != 0)
                            {
                                // Records of four: a numeric station value, a position text and
                                // two point values.
                                for (int valueIndex = 0; valueIndex < strArray.Length; valueIndex += 4)
                                {
                                    tableLayoutManager.NewRow();
                                    tableLayoutManager.Add(0, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(strArray[valueIndex].ToString()))));
                                    tableLayoutManager.Add(1, new RepString(this.fpColumnCell, strArray[valueIndex + 1].ToString()));
                                    // The values are passed as strings, so a numeric format
                                    // pattern does not apply to them and they print unchanged.
                                    tableLayoutManager.Add(2, new RepString(this.fpColumnCell, string.Format(GetText(3101), strArray[valueIndex + 2])));
                                    tableLayoutManager.Add(3, new RepString(this.fpColumnCell, string.Format(GetText(3101), strArray[valueIndex + 3])));
                                }
                            }
                        }
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(5248))
                {
                    // This table is built even when missingList is empty. In that case only the
                    // manager and its columns exist, with no rows.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                    {
                        new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                        this.displayString = GetText(5248);
                        this.rPosTopLand = 33.0;
                        tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                        tableLayoutManager.headerCellDef.rAlignV = 0.5;
                        tableLayoutManager.headerCellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignV = 0.5;
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        tableLayoutManager.cellDef.bp_Back = null;
                        this.print.incrementProgressBar(this.incVal);
                        // Four columns of 69 mm, 276 mm in total.
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 69.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3231), 69.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(5255), 69.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(5282), 69.0);
                        this.print.incrementProgressBar(this.incVal);
                        if (this.missingList.Count > 0)
                        {
                            // missingList is flat with 4 values per record. The station is at +1
                            // and printed first; the position is at +0.
                            for (int missingIndex = 0; missingIndex < this.missingList.Count; missingIndex += 4)
                            {
                                tableLayoutManager.NewRow();
                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(this.missingList[missingIndex + 1].ToString()))));
                                tableLayoutManager.Add(1, new RepString(this.fpColumnCell, this.missingList[missingIndex].ToString()));
                                tableLayoutManager.Add(2, new RepString(this.fpColumnCell, this.missingList[missingIndex + 2].ToString()));
                                tableLayoutManager.Add(3, new RepString(this.fpColumnCell, this.missingList[missingIndex + 3].ToString()));
                            }
                        }
                    }
                }
                else if (this.DAList[listIndex].ToString() == GetText(5309))
                {
                    // Same pattern as the previous table, with two columns filled from
                    // missingSurfaceList.
                    using (TableLayoutManager tableLayoutManager = new TableLayoutManager(this.fpColumnCaption))
                    {
                        new BrushProp(this, Color.FromArgb(byte.MaxValue, 180, 180));
                        this.displayString = GetText(5309);
                        this.rPosTopLand = 33.0;
                        tableLayoutManager.rContainerHeightMM = this.rPosBottomLand - this.rPosTopLand;
                        tableLayoutManager.headerCellDef.rAlignV = 0.5;
                        tableLayoutManager.headerCellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignH = 0.5;
                        tableLayoutManager.cellDef.rAlignV = 0.5;
                        tableLayoutManager.eNewContainer += new TableLayoutManager.NewContainerEventHandler(this.Tlm_NewContainer);
                        tableLayoutManager.cellDef.bp_Back = null;
                        this.print.incrementProgressBar(this.incVal);
                        // Two columns of 138 mm, 276 mm in total.
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(1510), 138.0);
                        new TableLayoutManager.ColumnMM(tableLayoutManager, GetText(3231), 138.0);
                        this.print.incrementProgressBar(this.incVal);
                        if (this.missingSurfaceList.Count > 0)
                        {
                            // missingSurfaceList has 3 values per record. Only the position (+0)
                            // and station (+1) are printed; +2 is skipped.
                            for (int missingIndex = 0; missingIndex < this.missingSurfaceList.Count; missingIndex += 3)
                            {
                                tableLayoutManager.NewRow();
                                tableLayoutManager.Add(0, new RepString(this.fpColumnCell, string.Format(GetText(3372), double.Parse(this.missingSurfaceList[missingIndex + 1].ToString()))));
                                tableLayoutManager.Add(1, new RepString(this.fpColumnCell, this.missingSurfaceList[missingIndex].ToString()));
                            }
                        }
                    }
                }
                // For one specific print choice, an extra fixed step of 36 is added after each
                // section.
                if (this.whichListToPrint == GetText(5316))
                    this.print.incrementProgressBar(36);
            }
        }
    }
}
