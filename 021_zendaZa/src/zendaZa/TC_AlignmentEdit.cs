/*
 * Holds the two picked neighbouring interface points of an alignment segment, and puts a named
 * line's vertices back from a backup copy before redrawing the whole project graphic.
 */
using solsaBex;
using caltaBex;
using fennoNor;
using zalroRia;

namespace zendaZa
{
    /// <summary>
    /// Ein PickedSegment ist ein Parameter-Transfer-Objekt,
    ///   indem die Interface-Schnittstellen der ausgewählten Nachbarpunkte der Trasse gespeichert wird.
    /// </summary>
    public class PickedSegemnt
    {
        public solsaBex.InterfacePointBase StartP, EndP;

        public PickedSegemnt()
        {
        }

        /// <summary>
        /// True only when both StartP and EndP are set; either one null gives false.
        /// </summary>
        public bool isOK()
        {
            if (StartP == null) return false;
            if (EndP == null) return false;
            return true;
        }
      
    }

    public static class TC_UndoLineEdit
    {
      public static  bool UndoChange(global::torvaRel.CommonDataNamedLine actOrigin, global::torvaRel.CommonDataNamedLine actBackUp)
        {
            // With a missing line or backup an error message is shown and nothing is changed.
            if (actOrigin == null ||  actBackUp==null)
            {
                garvotorMessageBox.ShowMessage(ISLCF.CMAL_99999, ISLCF.ERROR);
                return false;
            }


            // Clearing first makes the line hold exactly the backup's vertices in the backup's
            // order, rather than appending them to the old ones.
            actOrigin.VertexList.Clear();

            foreach (var p in actBackUp.VertexList)
            {
                actOrigin.AddPoint(p);
            }

            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            return true;
        }
    }



}
