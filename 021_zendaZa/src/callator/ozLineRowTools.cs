using System.Collections.Generic;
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
        /// The line spaces of the given OZ that have one.
        /// </summary>
        public static List<ozLineRows> getLineList(List<string> ozList)
        {
            List<ozLineRows> list = new List<ozLineRows>();
            foreach (string oz in ozList)
            {
                PositionStufe stufe;
                if (!Leistungsverzeichnis.Instance.TryGetStufe(oz, out stufe) || stufe.RowSpace == null)
                    continue;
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
    }
}
