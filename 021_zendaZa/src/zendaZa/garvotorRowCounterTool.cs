using System.Collections.Generic;
using callator;
using sytaTec;

namespace zendaZa
{
    /// <summary>
    /// Keeps a copy of the line spaces of all positions, so an export that is cancelled can put the
    /// line counters back.
    /// </summary>
    public static class garvotorRowCounterTool
    {
        private static readonly List<garvotor_RowCounterSpaceBackup> backup = new List<garvotor_RowCounterSpaceBackup>();

        public static void saveBackUp()
        {
            backup.Clear();
            foreach (PositionStufe stufe in Leistungsverzeichnis.GetAllPositions(Leistungsverzeichnis.Instance.PositionsStufen))
            {
                backup.Add(new garvotor_RowCounterSpaceBackup
                {
                    internalPos = stufe,
                    internalSpace = stufe.RowSpace?.createCopy()
                });
            }
        }

        public static void restoreBackUp()
        {
            foreach (garvotor_RowCounterSpaceBackup item in backup)
            {
                item.internalPos.RowSpace = item.internalSpace?.createCopy();
            }
        }
    }
}
