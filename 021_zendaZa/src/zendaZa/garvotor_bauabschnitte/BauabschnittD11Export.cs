/*
 * Collects the visible export part areas from BauabschnittData and hands them to the D11 export.
 * For the printed quantity list it also clears the export's earlier data and starts a PDF print
 * headed with the company and project names. printDA11_NEW runs the full chain of
 * InitExportDefinitions, AddDA11_Data(true) and startPDFPrint, while module callers can use
 * AddDA11_Data on its own. The private helpers reset per-position values and turn triangles into
 * edge-length records.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using WelvaNix;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using callator;

namespace zendaZa.garvotor_bauabschnitte
{
    internal class BauabschnittD11Export
    {
        public BauabschnittD11Export()
        {
        }



        public static void InitExportDefinitions()
        {

        }



        public void AddDA11_Data(bool initData)
        {
            List<Bauabschnitt_PartArea> areas = new List<Bauabschnitt_PartArea>();

            areas = BauabschnittData._Instance.GetVisibileExportPartAreas();
            this.AddDA11_DataWorkObjectList(initData, areas);
        }



        private void AddDA11_DataWorkObjectList(
                    bool initData,
                    List<Bauabschnitt_PartArea> areas)
        {
            // True clears everything the shared exportD11 instance already holds, so only these
            // areas remain; false keeps what the export holds and adds to it.
            if (initData)
            {               
                exportD11._Instance.ClearAllData();
            }

            this.exportPartAreas(areas);
        }



        private void exportPartAreas(List<Bauabschnitt_PartArea> areas)
        {


            throw (new Exception("Anzupassen wenn Mengen vorhanden sind, dann aber noch transformation auf gk-1..."));
        }



        private void resetSepezWeight(List<lvPosition> PosList)
        {
            foreach (var lvPosition in PosList)
            {
                // Only positions whose unit is "m" in any letter case, such as "M", get a zero
                // specific weight; all others keep theirs.
                if (lvPosition.unit.ToLower() == "m")
                {
                    lvPosition.specificWeight = 0;
                }
            }
        }



        private void resetWidth(List<lvPosition> listvolume)
        {
            foreach (var pos in listvolume)
            {
                pos.witdh = 0;
            }
        }



        private List<D11Triangle> getD11Triangles(IEnumerable<Triangle> triangles)
        {
            var da11Triangles = new List<D11Triangle>();
            // Names start at 1 and follow input order, so three triangles become "1", "2" and "3";
            // the three lengths are the 3D distances along edges 1-2, 2-3 and 3-1.
            int index = 1;

            foreach (var tri in triangles)
            {

                D11Triangle da11tri = new D11Triangle();

                da11tri._len1 = GeometrieManager.GeoTool.Get().CoordDistance3D(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z, tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
                da11tri._len2 = GeometrieManager.GeoTool.Get().CoordDistance3D(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z, tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
                da11tri._len3 = GeometrieManager.GeoTool.Get().CoordDistance3D(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z, tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
                da11tri._triangleName = index.ToString();
                index++;

                da11Triangles.Add(da11tri);
            }
            return da11Triangles;
        }



        public void printDA11_NEW(bool addDA11Flag)
        {
            InitExportDefinitions();

            AddDA11_Data(true);

            string kdname = "";
            string prname = "";
            // Any failure while reading project or company data is swallowed and leaves the names
            // empty, so the print still starts.
            try
            {
                prname = Projekt._Instance._Projektinformationen._Projektbezeichnung;
                kdname = Firma._Instance._Adresse._Name + " " + Firma._Instance._Adresse._Name2;
            }
            catch
            {

            }

            exportD11._Instance.startPDFPrint(kdname, prname);

        }
    }
}
