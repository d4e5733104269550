/*
 * Writes a fixed-column text file from the stored axis data of the selected axis and the stations
 * chosen in positionList. After opening the target in code page 1252, it writes a header record,
 * one axis record and one record per line-axis row. Then, for each list entry whose station and
 * substation match an arc, it writes one type-3 record per connected arc position. While doing so
 * it gathers point IDs with their lengths in qpItems, and the fixed-point numbers that exist for
 * those points in insertInto_punkte. A last pass pairs every gathered point with every gathered
 * number and writes the definition points of each match in records of up to four coordinate pairs,
 * with most numeric fields scaled by 1000 before str_format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace BELVOLIO.Datenhaltung
{
    partial class Konvertierung
    {
        /// <summary>
        /// Lookups go through both mainForm and easyQP.Get(). Each createFilteredSortedDataTable
        /// call here passes a table name, a filter text, a sort text (or an empty one), an empty
        /// string and null.
        /// </summary>
        public void XMLSelectionToREB(string xmlPath, string rebPathFile, List<string> positionList)
        {
            // The cursor is set back to default at only two places below: the failed-open return
            // and the normal end after the end marker.
            Cursor.Current = Cursors.WaitCursor;

            // StreamWriter öffnen
            StreamWriter swREB = null;
            try
            {
                // Passing false overwrites an existing file instead of appending to it. Code page
                // 1252 fixes how non-ASCII characters in text fields are stored.
                swREB = new StreamWriter(rebPathFile, false, System.Text.Encoding.GetEncoding(1252));
            }
            catch (Exception myex)
            {
                // Any exception from the constructor lands here, such as a missing directory or a
                // file that cannot be opened. The method shows the message and returns without
                // writing anything.
                MessageBox.Show("Fehler: Es erfolgte beim Zugriff auf " + rebPathFile + " der folgende Fehlerhinweis: " + myex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Cursor.Current = Cursors.Default;
                return;
            }

            string lng = "";
            string bdb = "";
            DataRow tmpR = null;
            DataTable tmpDT = new DataTable();
            DataTable tmpDTPt = new DataTable();

            // Bogen
            // Anschlussbogen
            DataTable dtOrgArcItems = new DataTable();
            // dtOrgArcItems and dtInpArcItems hold the BX/BY pairs of one fixed-point match in the
            // final pass. Both columns are string typed, so values stored into them are kept as
            // text.
            dtOrgArcItems.Columns.Add(BELVOLIO.Allgemein.Allgemein.QP_BX, typeof(string));
            DataColumn qpcolDX = dtOrgArcItems.Columns.Add(BELVOLIO.Allgemein.Allgemein.QP_BY, typeof(string));

            // Eingabebogen
            DataTable dtInpArcItems = new DataTable();
            DataColumn qpcolERADIUS = dtInpArcItems.Columns.Add(BELVOLIO.Allgemein.Allgemein.QP_BX, typeof(string));
            DataColumn qpcolEDX = dtInpArcItems.Columns.Add(BELVOLIO.Allgemein.Allgemein.QP_BY, typeof(string));

            // Zwischenspeicher für Achsen- und Bestandspunkte im easyQP-Projekt
            Dictionary<int, string> qpItems = new Dictionary<int, string>();

            // insertInto_punkte serves as a set of fixed-point numbers, with the same text as key
            // and value. Dictionary.Add throws on an existing key and the callers swallow that, so
            // each number is kept once.
            Dictionary<string, string> insertInto_punkte = new Dictionary<string, string>();

            DataRow addR;
            DataTable subQPM;

            DataTable mDT = new DataTable();
            // mDT holds the fixed-point numbers of one arc row. dv gives a view of it sorted by
            // fixed-point number.
            DataColumn msCol = mDT.Columns.Add(BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT, typeof(int));
            DataView dv = new DataView(mDT);
            dv.Sort = BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT;

            // REB-Projekt
            // Projektkopf
            swREB.Write("9999    1    0                                                             0");
            swREB.WriteLine();
            // subQPM first holds the selected axis row. It is reused later for the fixed-point
            // matches, after the axis record has been written.
            subQPM = mainForm.createFilteredSortedDataTable(BELVOLIO.Allgemein.Allgemein.TBNAME_AXIS, BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_AXISID + mainForm.ActSelectedAxisID + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA, "", "", null);

            // Axis record: type code 0, then Y, X, rotation, radius, rotation again, and the QP_bx
            // and QP_by values, each multiplied by 1000 before str_format. For example, a radius
            // of 250.5 is passed as 250500. Only the first axis row is used, and with no row the
            // line holds just the 0.
            swREB.Write("0");
            // Achsy - y
            if (subQPM.Rows.Count > 0) swREB.Write(str_format(((double.Parse(subQPM.Rows[0][BELVOLIO.Allgemein.Allgemein.QP_Y].ToString()) * 1000)), 16));
            // Achsx - x
            if (subQPM.Rows.Count > 0) swREB.Write(str_format(((double.Parse(subQPM.Rows[0][BELVOLIO.Allgemein.Allgemein.QP_X].ToString()) * 1000)), 10));
            // Achsf - f
            if (subQPM.Rows.Count > 0) swREB.Write(str_format(((double.Parse(subQPM.Rows[0][BELVOLIO.Allgemein.Allgemein.QP_ROTATION].ToString()) * 1000)), 7));
            // Achsr - r
            if (subQPM.Rows.Count > 0) swREB.Write(str_format(((double.Parse(subQPM.Rows[0][BELVOLIO.Allgemein.Allgemein.QP_RADIUS].ToString()) * 1000)), 8));
            // Achshr - w
            if (subQPM.Rows.Count > 0) swREB.Write(str_format(((double.Parse(subQPM.Rows[0][BELVOLIO.Allgemein.Allgemein.QP_ROTATION].ToString()) * 1000)), 7));
            // Achsl - l
            if (subQPM.Rows.Count > 0) swREB.Write(str_format(((double.Parse(subQPM.Rows[0][BELVOLIO.Allgemein.Allgemein.QP_bx].ToString()) * 1000)), 8));
            // Achsls - s
            if (subQPM.Rows.Count > 0) swREB.Write(str_format(((double.Parse(subQPM.Rows[0][BELVOLIO.Allgemein.Allgemein.QP_by].ToString()) * 1000)), 15));
            swREB.WriteLine();

            // Fluchtungspunkte (X; Y)
            DataTable tmpFluchts;
            // Only the axis ID is filtered on and no sort text is given. Each returned line-axis
            // row becomes one record.
            tmpFluchts = mainForm.createFilteredSortedDataTable(BELVOLIO.Allgemein.Allgemein.QP_SQL_TABLE_LINEAXIS, BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_AXISID + mainForm.ActSelectedAxisID, "", "", null);

            for (int i = 0; i < tmpFluchts.Rows.Count; i++)
            {
                // Type code 1, then X, QPD_Y, QP_BKS and QP_BKZ at widths 16, 12, 10 and 10, each
                // times 1000. An empty field is formatted as 0 at the same width instead of being
                // parsed.
                swREB.Write("1");
                // double.Parse uses the current culture, so the stored text must match its decimal
                // separator.
                if (tmpFluchts.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_X].ToString() != "") swREB.Write(str_format((double.Parse(tmpFluchts.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_X].ToString()) * 1000), 16));
                else swREB.Write(str_format(0, 16));
                if (tmpFluchts.Rows[i][BELVOLIO.Allgemein.Allgemein.QPD_Y].ToString() != "") swREB.Write(str_format((double.Parse(tmpFluchts.Rows[i][BELVOLIO.Allgemein.Allgemein.QPD_Y].ToString()) * 1000), 12));
                else swREB.Write(str_format(0, 12));
                if (tmpFluchts.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_BKS].ToString() != "") swREB.Write(str_format((double.Parse(tmpFluchts.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_BKS].ToString()) * 1000), 10));
                else swREB.Write(str_format(0, 10));
                if (tmpFluchts.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_BKZ].ToString() != "") swREB.Write(str_format((double.Parse(tmpFluchts.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_BKZ].ToString()) * 1000), 10));
                else swREB.Write(str_format(0, 10));

                swREB.WriteLine();
            }

            // Achsprojekt -> Fluchtungen und Achsenpunkte
            foreach (string axisAdd in positionList)
            {
                string station = axisAdd.ToString();
                string subst = "";
                string substEx = "";
                // Only the part before the first QP_TAB is the station key. For example, an entry
                // "A", QP_MINUS, "B", QP_TAB, "text" gives subst "A" and substEx "B", while an
                // entry "A" alone gives subst "A" and an empty substEx.
                int indxSubst = station.IndexOf(BELVOLIO.Allgemein.Allgemein.QP_TAB);

                if (indxSubst != -1)
                {
                    station = station.Substring(0, indxSubst).Trim();
                }

                // The split is at the first QP_MINUS only, so any later QP_MINUS stays inside
                // substEx.
                if (station.Contains(BELVOLIO.Allgemein.Allgemein.QP_MINUS))
                {
                    indxSubst = station.IndexOf(BELVOLIO.Allgemein.Allgemein.QP_MINUS);
                    subst = station.Substring(0, indxSubst).Trim();
                    substEx = station.Substring(indxSubst + 1).Trim();
                }
                else
                {
                    substEx = "";
                    // With no QP_MINUS, the whole already shortened string is the station.
                    subst = station.Trim();
                }

                // Anschlussgeradenparameter in der Datenbank bestimmen
                DataTable arcDT = BELVOLIO.Visualisierung.easyQP.Get().createFilteredSortedDataTable(BELVOLIO.Allgemein.Allgemein.QP_SQL_TABLE_ARC, BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_AXISMRK +
                    BELVOLIO.Visualisierung.easyQP.Get().ActSelectedAxisID + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_COMMA + BELVOLIO.Allgemein.Allgemein.QP_STATION + BELVOLIO.Allgemein.Allgemein.QP_SQL_EQUAL + BELVOLIO.Allgemein.Allgemein.QP_SQL_APOS + subst.Replace("'", "''") +
                    BELVOLIO.Allgemein.Allgemein.QP_SQL_APOS + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_AND + BELVOLIO.Allgemein.Allgemein.QP_SUBSTATION + BELVOLIO.Allgemein.Allgemein.QP_SQL_EQUAL + substEx.Replace("'", "''") + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA, "", "", null);

                // Single quotes in subst and substEx were doubled for the filter text above. If no
                // arc matches, the entry writes nothing and adds nothing to qpItems or
                // insertInto_punkte. Only the first matching arc row supplies the ID and band.
                if (arcDT.Rows.Count != 0)
                {
                    // Anschluss~BOGEN~ suchen
                    DataTable orgArcDataTable = BELVOLIO.Visualisierung.easyQP.Get().createFilteredSortedDataTable(BELVOLIO.Allgemein.Allgemein.QP_SQL_TABLE_ORGARCPOSITION, BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_ARCID + arcDT.Rows[0][BELVOLIO.Allgemein.Allgemein.QP_ID].ToString() +
                        BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA, BELVOLIO.Allgemein.Allgemein.QP_ORD_BY + BELVOLIO.Allgemein.Allgemein.QP_ORD, "", null);

                    // Anschlussbögen; es kann mehrere Beziehungen vom Anschlussbogen zwischen Geradenende zum Achsenpunkt (Station) geben
                    for (int k = 0; k < orgArcDataTable.Rows.Count; k++)
                    {
                        // Type-3 record for one connected arc position, in QP_ORD order. It holds
                        // the band padded to 7, station ×1000 at width 9, radius and DX,
                        // substation ×1000 at width 9, fixed-point numbers padded to 2, and
                        // distance, transition length and defining values ×1000 at width 6. Empty
                        // optional numbers become QP_EMPTY_STRING or QP_TRISPACE in their place.
                        string swLine = "3";
                        swLine += arcDT.Rows[0][BELVOLIO.Allgemein.Allgemein.QP_BAND].ToString().PadLeft(7, ' ');
                        // Station and substation are parsed without an empty check, so empty text
                        // makes double.Parse throw FormatException and leaves the method.
                        swLine += str_format((double.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_STATION].ToString()) * 1000), 9);
                        swLine += BELVOLIO.Allgemein.Allgemein.QP_EMPTY_STRING;
                        // Radius and DX go to str_format unscaled with width 1, unlike the other
                        // lengths in this record, which are multiplied by 1000.
                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_RADIUS].ToString().Trim() != "") swLine += str_format(double.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_RADIUS].ToString()), 1);
                        else swLine += BELVOLIO.Allgemein.Allgemein.QP_EMPTY_STRING;

                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_DX].ToString().Trim() != "") swLine += str_format(double.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_DX].ToString()), 1);
                        else swLine += BELVOLIO.Allgemein.Allgemein.QP_EMPTY_STRING;

                        swLine += str_format((double.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_SUBSTATION].ToString()) * 1000), 9);
                        swLine += BELVOLIO.Allgemein.Allgemein.QP_DASH;
                        swLine += orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK3].ToString().PadLeft(2, ' ');
                        swLine += orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK4].ToString().PadLeft(2, ' ');

                        // A present distance of 0.25 is passed as 250 at width 6, and an empty one
                        // becomes QP_TRISPACE.
                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_ABSTAND].ToString().Trim() != "") swLine += str_format((double.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_ABSTAND].ToString()) * 1000), 6);
                        else swLine += BELVOLIO.Allgemein.Allgemein.QP_TRISPACE;

                        swLine += orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKARCOFY].ToString().PadLeft(2, ' ');
                        swLine += orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKBOGENY].ToString().PadLeft(2, ' ');

                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_LTRANS].ToString().Trim() != "") swLine += str_format((double.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_LTRANS].ToString()) * 1000), 6);
                        else swLine += BELVOLIO.Allgemein.Allgemein.QP_TRISPACE;

                        swLine += orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK2].ToString().PadLeft(2, ' ');
                        swLine += BELVOLIO.Allgemein.Allgemein.QP_SIX;

                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKARCOFDEFNUM].ToString().Trim() != "") swLine += str_format((double.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKARCOFDEFNUM].ToString()) * 1000), 6);
                        else swLine += BELVOLIO.Allgemein.Allgemein.QP_TRISPACE;

                        swLine += orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK1].ToString().PadLeft(2, ' ');
                        swLine += BELVOLIO.Allgemein.Allgemein.QP_SIX;

                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKBOGENDEFNUM].ToString().Trim() != "") swLine += str_format((double.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKBOGENDEFNUM].ToString()) * 1000), 6);
                        else swLine += BELVOLIO.Allgemein.Allgemein.QP_TRISPACE;

                        // PadRight fills short lines to 80 characters but leaves longer ones as
                        // they are.
                        swREB.Write(swLine.PadRight(80, ' '));
                        swREB.WriteLine();
                    }

                    // Anschlussbögen; es kann mehrere Beziehungen vom Anschlussbogen zwischen Geradenende zum Achsenpunkt (Station) geben
                    for (int k = 0; k < orgArcDataTable.Rows.Count; k++)
                    {
                        // Inhaltselemente

                        mDT.Clear();

                        // Collects the non-empty fixed-point numbers of this arc row in mDT. dv
                        // then enumerates them sorted by number. int.Parse throws on any text that
                        // is not an integer.
                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKARCOFY].ToString().Trim() != "")
                        {
                            addR = mDT.NewRow();
                            addR[BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT] = int.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKARCOFY].ToString());
                            mDT.Rows.Add(addR);
                        }

                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKBOGENY].ToString().Trim() != "")
                        {
                            addR = mDT.NewRow();
                            addR[BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT] = int.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PKBOGENY].ToString());
                            mDT.Rows.Add(addR);
                        }

                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK3].ToString().Trim() != "")
                        {
                            addR = mDT.NewRow();
                            addR[BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT] = int.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK3].ToString());
                            mDT.Rows.Add(addR);
                        }

                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK4].ToString().Trim() != "")
                        {
                            addR = mDT.NewRow();
                            addR[BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT] = int.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK4].ToString());
                            mDT.Rows.Add(addR);
                        }

                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK2].ToString().Trim() != "")
                        {
                            addR = mDT.NewRow();
                            addR[BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT] = int.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK2].ToString());
                            mDT.Rows.Add(addR);
                        }

                        if (orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK1].ToString().Trim() != "")
                        {
                            addR = mDT.NewRow();
                            addR[BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT] = int.Parse(orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_PK1].ToString());
                            mDT.Rows.Add(addR);
                        }

                        DataTable qpitemDT;
                        // Fetches the points of the selected axis at this arc position's station
                        // and substation, sorted by ascending ID. Both values go into the filter
                        // as raw text, without quoting or escaping.
                        qpitemDT = BELVOLIO.Visualisierung.easyQP.Get().createFilteredSortedDataTable(BELVOLIO.Allgemein.Allgemein.QP_SQL_TABLE_POINT,
                                                                                                BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_AXISID + BELVOLIO.Visualisierung.easyQP.Get().ActSelectedAxisID +
                                                                                                BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_STATION + orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_STATION].ToString() + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_AND + BELVOLIO.Allgemein.Allgemein.QP_SUBSTATION + BELVOLIO.Allgemein.Allgemein.QP_SQL_EQUAL + orgArcDataTable.Rows[k][BELVOLIO.Allgemein.Allgemein.QP_SUBSTATION].ToString() +
                                                                                                BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA,
                                                                                                BELVOLIO.Allgemein.Allgemein.QP_ID + BELVOLIO.Allgemein.Allgemein.QP_SORT_ASC, "", null);

                        // For each point, lng holds its length text and bdb its ID text. Both are
                        // reused in the lookups below.
                        for (int i = 0; i < qpitemDT.Rows.Count; i++)
                        {
                            lng = qpitemDT.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_LENGTH].ToString();
                            bdb = qpitemDT.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_ID].ToString();

                            // qpItems maps point ID to length text. A repeated ID throws
                            // ArgumentException and a non-integer ID throws FormatException; both
                            // are swallowed, so the first length seen for an ID wins and a
                            // non-integer ID is never stored.
                            try
                            {
                                qpItems.Add(int.Parse(bdb), lng);
                            }
                            catch (Exception)
                            {
                            }

                            // Visits the numbers in mDT in ascending order through dv. A number
                            // given by two PK columns of the same row is visited twice, which the
                            // swallowed Add below absorbs.
                            for (int j = 0; j < dv.Count; j++)
                            {
                                // Both coordinate tables are emptied here, but nothing inside this
                                // loop fills them.
                                dtOrgArcItems.Clear();
                                dtInpArcItems.Clear();

                                // Looks in the QP_FIXPUNKT table for a row with this point ID and
                                // this fixed-point number. Only whether any row exists matters
                                // here.
                                tmpDT = mainForm.createFilteredSortedDataTable(BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT, BELVOLIO.Allgemein.Allgemein.QP_ID + BELVOLIO.Allgemein.Allgemein.QP_SQL_EQUAL +
                                    bdb + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_BAND + dv[j][BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT].ToString() + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA,
                                    BELVOLIO.Allgemein.Allgemein.QP_ID, "", null);

                                if (tmpDT.Rows.Count != 0)
                                {
                                    try
                                    {
                                        // Only the number is recorded, not which point it belongs
                                        // to. The final pass pairs numbers with points again by
                                        // repeating this lookup.
                                        insertInto_punkte.Add(dv[j][BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT].ToString(), dv[j][BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT].ToString());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // 17.08.: Ausgabe der Verbindungen
            using (Dictionary<int, string>.Enumerator szp_enum = qpItems.GetEnumerator())
            {
                // Final pass: every point in qpItems is paired with every number in
                // insertInto_punkte. So n points and m numbers give n × m lookups, for example 3
                // points and 4 numbers make 12, and pairs with no fixed-point row write nothing.
                while (szp_enum.MoveNext())
                {
                    KeyValuePair<int, string> mekvp = szp_enum.Current;

                    using (Dictionary<string, string>.Enumerator pk_enum = insertInto_punkte.GetEnumerator())
                    {
                        while (pk_enum.MoveNext())
                        {
                            KeyValuePair<string, string> mepkvp = pk_enum.Current;

                            subQPM = mainForm.createFilteredSortedDataTable(BELVOLIO.Allgemein.Allgemein.QP_FIXPUNKT, BELVOLIO.Allgemein.Allgemein.QP_ID + BELVOLIO.Allgemein.Allgemein.QP_SQL_EQUAL +
                                mekvp.Key.ToString() + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_BAND + mepkvp.Key + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA,
                                BELVOLIO.Allgemein.Allgemein.QP_ID, "", null);

                            // Each matching fixed-point row gives its own run of QP_TEN records,
                            // with sdta restarting at 1.
                            for (int qpsQPItems = 0; qpsQPItems < subQPM.Rows.Count; qpsQPItems++)
                            {
                                // Clearing first keeps pairs from the previous fixed-point row out
                                // of this run.
                                dtInpArcItems.Clear();
                                dtOrgArcItems.Clear();

                                // Definition points of this fixed-point row, sorted by QP_ORD and
                                // then substation, both ascending. This order becomes the order of
                                // the coordinate pairs in the records.
                                tmpDTPt = mainForm.createFilteredSortedDataTable(BELVOLIO.Allgemein.Allgemein.QP_SQL_TABLE_DEFINITION_POINT,
                                    BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_FIXPTID + subQPM.Rows[qpsQPItems][BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA_ID].ToString() + BELVOLIO.Allgemein.Allgemein.QP_SQL_DATA,
                                    BELVOLIO.Allgemein.Allgemein.QP_ORD_BY + BELVOLIO.Allgemein.Allgemein.QP_ORD + BELVOLIO.Allgemein.Allgemein.QP_SORT_ASC_COMMA +
                                    BELVOLIO.Allgemein.Allgemein.QP_SUBSTATION + BELVOLIO.Allgemein.Allgemein.QP_SORT_ASC, "", null);

                                for (int j = 0; j < tmpDTPt.Rows.Count; j++)
                                {
                                    // BX and BY are parsed to double before being stored in the
                                    // string columns. The parse throws on empty or non-numeric
                                    // text.
                                    tmpR = dtInpArcItems.NewRow();
                                    tmpR[BELVOLIO.Allgemein.Allgemein.QP_BX] = double.Parse(tmpDTPt.Rows[j][BELVOLIO.Allgemein.Allgemein.QP_BX].ToString());
                                    tmpR[BELVOLIO.Allgemein.Allgemein.QP_BY] = double.Parse(tmpDTPt.Rows[j][BELVOLIO.Allgemein.Allgemein.QP_BY].ToString());

                                    dtInpArcItems.Rows.Add(tmpR);
                                }

                                // dv is reassigned from the sorted view of mDT to an unsorted view
                                // of dtInpArcItems. mDT is not read again after the collection
                                // loops, and this view keeps the row order of dtInpArcItems.
                                dv = new DataView(dtInpArcItems);

                                for (int j = 0; j < dv.Count; j++)
                                {
                                    // dtOrgArcItems ends up with the same pairs as text, in the
                                    // same order. The record lines below read from it.
                                    tmpR = dtOrgArcItems.NewRow();
                                    tmpR[BELVOLIO.Allgemein.Allgemein.QP_BX] = dv[j][BELVOLIO.Allgemein.Allgemein.QP_BX].ToString();
                                    tmpR[BELVOLIO.Allgemein.Allgemein.QP_BY] = dv[j][BELVOLIO.Allgemein.Allgemein.QP_BY].ToString();

                                    dtOrgArcItems.Rows.Add(tmpR);
                                }

                                // sdta numbers the records of this run from 1, and sqpfc counts
                                // the pairs still to write.
                                int sdta = 1;
                                int sqpfc = dtOrgArcItems.Rows.Count;

                                // Writes four pairs per record. With 10 pairs, i=0 writes record 1
                                // and leaves 6, i=4 writes record 2 and leaves 2, and i=8 takes
                                // the second branch and writes record 3 with two pairs. With
                                // exactly 8 pairs, the last four go through the second branch, and
                                // with no pairs nothing is written.
                                for (int i = 0; i < dtOrgArcItems.Rows.Count; i += 4)
                                {
                                    // Full records go straight to the writer and are not padded to
                                    // 80 characters, unlike the last record of a run.
                                    if (sqpfc > 4)
                                    {
                                        // Datensatz mit der Verbindungsart
                                        swREB.Write(BELVOLIO.Allgemein.Allgemein.QP_TEN);
                                        // Each record repeats the fixed-point number padded to 7,
                                        // the point length ×1000 at width 9 and the record number
                                        // padded to 2. double.Parse throws if the stored length
                                        // text is empty.
                                        swREB.Write(mepkvp.Key.ToString().PadLeft(7, ' '));
                                        swREB.Write(str_format((double.Parse(mekvp.Value) * 1000), 9));
                                        swREB.Write((sdta).ToString().PadLeft(2, ' '));

                                        // In QP_BX, '.' is replaced by the current culture's
                                        // decimal separator before parsing. QP_BY is
                                        // parsed unchanged.
                                        swREB.Write(str_format((double.Parse(dtOrgArcItems.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_BX].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000), 8));
                                        swREB.Write(str_format((double.Parse(dtOrgArcItems.Rows[i][BELVOLIO.Allgemein.Allgemein.QP_BY].ToString()) * 1000), 7));
                                        swREB.Write(str_format((double.Parse(dtOrgArcItems.Rows[i + 1][BELVOLIO.Allgemein.Allgemein.QP_BX].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000), 8));
                                        swREB.Write(str_format((double.Parse(dtOrgArcItems.Rows[i + 1][BELVOLIO.Allgemein.Allgemein.QP_BY].ToString()) * 1000), 7));
                                        swREB.Write(str_format((double.Parse(dtOrgArcItems.Rows[i + 2][BELVOLIO.Allgemein.Allgemein.QP_BX].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000), 8));
                                        swREB.Write(str_format((double.Parse(dtOrgArcItems.Rows[i + 2][BELVOLIO.Allgemein.Allgemein.QP_BY].ToString()) * 1000), 7));
                                        swREB.Write(str_format((double.Parse(dtOrgArcItems.Rows[i + 3][BELVOLIO.Allgemein.Allgemein.QP_BX].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000), 8));
                                        swREB.Write(str_format((double.Parse(dtOrgArcItems.Rows[i + 3][BELVOLIO.Allgemein.Allgemein.QP_BY].ToString()) * 1000), 7));
                                        swREB.WriteLine();

                                        // Only this branch advances sdta. The second branch is
                                        // always the last one taken for a run.
                                        sqpfc -= 4;
                                        sdta++;
                                    }
                                    else if (sqpfc <= 4 && sqpfc > 0)
                                    {
                                        // The last record of a run holds one to four pairs. The
                                        // loop ends after this branch because i plus 4 then
                                        // reaches or passes the row count.
                                        string swLine = BELVOLIO.Allgemein.Allgemein.QP_TEN;
                                        swLine += mepkvp.Key.ToString().PadLeft(7, ' ');
                                        swLine += str_format((double.Parse(mekvp.Value) * 1000), 9);
                                        swLine += (sdta).ToString().PadLeft(2, ' ');

                                        // Each pair is BX ×1000 at width 8 followed by BY ×1000 at
                                        // width 7, the same layout as in full records.
                                        for (int sqc = 0; sqc < sqpfc; sqc++)
                                        {
                                            swLine += str_format((double.Parse(dtOrgArcItems.Rows[i + sqc][BELVOLIO.Allgemein.Allgemein.QP_BX].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000), 8);
                                            swLine += str_format((double.Parse(dtOrgArcItems.Rows[i + sqc][BELVOLIO.Allgemein.Allgemein.QP_BY].ToString()) * 1000), 7);
                                        }

                                        swREB.Write(swLine.PadRight(80, ' '));
                                        swREB.WriteLine();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The end marker is written without a trailing newline.
            swREB.Write(BELVOLIO.Allgemein.Allgemein.QP_REB_GEO_END);

            Cursor.Current = Cursors.Default;

            // The writer is closed only after the message box is dismissed, so buffered output may
            // not reach the file until then.
            MessageBox.Show(BELVOLIO.Allgemein.Allgemein.QPX_SELECTION_DONE);
            swREB.Close();
        }
    }
}
