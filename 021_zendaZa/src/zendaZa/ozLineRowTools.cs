using System.Collections.Generic;
using System.Data;
using System.Linq;
using sytaTec;

namespace zendaZa
{
    /// <summary>
    /// Reads the DA11 line spaces that positions of the bill of quantities reserve (PositionStufe.RowSpace).
    /// </summary>
    public static class ozLineRowTools
    {
        private static IEnumerable<PositionStufe> allPositions()
        {
            return Leistungsverzeichnis.GetAllPositions(Leistungsverzeichnis.Instance.PositionsStufen);
        }

        /// <summary>
        /// True when at least one position has its own line space.
        /// </summary>
        public static bool hasOzLineRows()
        {
            return allPositions().Any(p => p.RowSpace != null);
        }

        /// <summary>
        /// The line spaces of the given OZ of the bill of quantities; an OZ without one has start line 0.
        /// </summary>
        public static List<ozLineRows> getLineList(List<string> ozList)
        {
            List<ozLineRows> list = new List<ozLineRows>();
            foreach (string oz in ozList)
            {
                PositionStufe stufe;
                if (!Leistungsverzeichnis.Instance.TryGetStufe(oz, out stufe))
                    continue;
                if (stufe.RowSpace == null)
                {
                    list.Add(new ozLineRows { OZ = oz });
                    continue;
                }
                callator.garvotor_RowCounterSpace space = stufe.RowSpace;
                list.Add(new ozLineRows
                {
                    OZ = oz,
                    startLine = space.StartRowindex,
                    endLine = space.EndRowindex,
                    lastExport = space.NextExportLine.ToString(),
                    utilisationAbs = space.UsedSpace,
                    utilisationPercent = space.UtilisationPercent
                });
            }
            return list;
        }

        /// <summary>
        /// Puts the export line of every line space back to the first line of its block.
        /// </summary>
        public static void resetEndLine()
        {
            foreach (PositionStufe stufe in allPositions().Where(p => p.RowSpace != null))
                stufe.RowSpace.resetLastExport();
        }

        /// <summary>
        /// Removes the line spaces of all positions.
        /// </summary>
        public static void delAllRowSpaces()
        {
            foreach (PositionStufe stufe in allPositions())
                stufe.RowSpace = null;
        }

        /// <summary>
        /// True when two rows (columns OZ, Anfangszeile, Endzeile) with a block share a line;
        /// meldung then names each such pair.
        /// </summary>
        public static bool testDataTableOverlapping(DataTable dt, out string meldung)
        {
            meldung = "";
            List<DataRow> rows = dt.Rows.Cast<DataRow>().Where(r => (int)r[1] > 0).ToList();
            for (int i = 0; i < rows.Count; i++)
                for (int j = i + 1; j < rows.Count; j++)
                    if ((int)rows[i][1] <= (int)rows[j][2] && (int)rows[j][1] <= (int)rows[i][2])
                        meldung += "Zeilenbereiche von " + rows[i][0] + " und " + rows[j][0] + " überschneiden sich.\r\n";
            return meldung != "";
        }

        /// <summary>
        /// Stores start and end line of every row with a block in the line space of its OZ;
        /// false with meldung for an unknown OZ or an end line before the start line.
        /// </summary>
        public static bool saveDataTable(DataTable dt, ref string meldung)
        {
            foreach (DataRow row in dt.Rows)
            {
                string oz = row[0].ToString();
                int start = (int)row[1];
                int end = (int)row[2];
                if (start == 0) continue;
                if (!Leistungsverzeichnis.Instance.TryGetStufe(oz, out PositionStufe stufe))
                {
                    meldung = "OZ " + oz + " ist nicht im Leistungsverzeichnis.";
                    return false;
                }
                if (end < start)
                {
                    meldung = "Endzeile von " + oz + " liegt vor der Anfangszeile.";
                    return false;
                }
                if (stufe.RowSpace == null)
                    stufe.RowSpace = new callator.garvotor_RowCounterSpace(start, end);
                else
                    stufe.RowSpace.setSpaceData(start, end);
            }
            return true;
        }

        /// <summary>
        /// Stores the last range column as next export line: a full line number ("0725R5") is
        /// taken as it is, a text "&lt;line&gt; Start" puts it back to the start of the block.
        /// </summary>
        public static bool saveDataTableEndLines(DataTable dt)
        {
            bool ok = true;
            foreach (DataRow row in dt.Rows)
            {
                string text = row[3].ToString();
                if (text == "" || !Leistungsverzeichnis.Instance.TryGetStufe(row[0].ToString(), out PositionStufe stufe) || stufe.RowSpace == null)
                    continue;
                if (text.EndsWith(" Start"))
                    stufe.RowSpace.resetLastExport();
                else if (!stufe.RowSpace.resetLastExport(text))
                    ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Lets the block of the OZ end at the given line.
        /// </summary>
        public static void actualisePageLineData(string oz, int endLine)
        {
            if (Leistungsverzeichnis.Instance.TryGetStufe(oz, out PositionStufe stufe) && stufe.RowSpace != null)
                stufe.RowSpace.setSpaceEndData(endLine);
        }

        /// <summary>
        /// Gives the OZ the block from startLine to endLine, new or in place of its old one.
        /// </summary>
        public static void actualisePageLineData(string oz, int startLine, int endLine)
        {
            setPageLineData(oz, startLine, endLine);
        }

        /// <summary>
        /// Gives the OZ the new block from startLine to endLine, in place of its old one: its
        /// next export line is the block's first line.
        /// </summary>
        public static void setPageLineData(string oz, int startLine, int endLine)
        {
            if (!Leistungsverzeichnis.Instance.TryGetStufe(oz, out PositionStufe stufe)) return;
            stufe.RowSpace = new callator.garvotor_RowCounterSpace(startLine, endLine);
        }
    }
}

