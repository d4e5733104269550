/*
 * Has the user draw a boundary, returns false with an error message when it has fewer than three
 * vertices, and otherwise returns the result of the project line source's removeLines for that
 * boundary as a 2D polyline.
 */
using GeometrieManager;
using torvaRel;
using caltaBex;
using System.Windows.Forms;

using ixderen.LineDataFunctions;
using ixderen;


namespace zendaZa
{
    public static class TC_RemoveLines
    {

        public static bool DeleteLines()
        {
            CommonDataNamedLine borderline = new CommonDataNamedLine();
            baseModuleLineEdit._Instance.CreateNewLineLocal(false, false, false, false, true, borderline);

            if (borderline == null || borderline.VertexList.Count < 3)
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Kein Umring definiert", "Fehler", null);
                return false;
            }
            
                return projectManagermentInterface._Instance.CurrentMasterProject.LineSource.removeLines(borderline.CreatePolyline2D());
        }

    }
}
