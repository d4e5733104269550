/*
 * Imports a Trimble XML file that the user picks into the current master project. Points go into a
 * point group named after the file. Area rows, then line rows, become area and line objects built
 * from those points. ReadTrimblePoints fills PointDictionary, and ReadTrimbleData resolves every
 * POINTID through it, so points must be read first. Failures on single rows or objects are counted
 * in errcount rather than stopping the import, and the total is reported at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GeometrieManager;
using ixderen;
using torvaRel;
using calvaTec.DataStructures;
using bralaLin;
using fenreNo;
using DevExpress.XtraEditors.Repository;
using System.Data;

namespace calvaTec
{
    public class gmTrimbleTool
    {
        /// <summary>
        /// Counts the failures in one import run; it is reset before reading and checked afterward
        /// to decide the return value.
        /// </summary>
        int errcount = 0;
        /// <summary>
        /// Maps each imported point's UID to the point created for it, so object rows can reference
        /// points by their POINTID.
        /// </summary>
        Dictionary<string, CommonDataNamedPoint> PointDictionary = new Dictionary<string, CommonDataNamedPoint>();

        public gmTrimbleTool()
        {
        }

        /// <summary>
        /// Returns true only if a file was chosen and nothing raised a counted error; a cancelled
        /// dialog returns false and changes nothing.
        /// </summary>
        public bool PerformImport()
        {
            bool returnstate = false;

            OpenFileDialog DB_OpenFileDialog = new OpenFileDialog();

            DB_OpenFileDialog.Title = "Trimble XML-Datei auswählen";
            DB_OpenFileDialog.Filter = "Trimble|*.xml";

            if (DB_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                //Pointfile laden
                trimbleImport trimbleInput = new trimbleImport();
                trimbleInput.iniDatatables();
                trimbleInput.openFile(DB_OpenFileDialog.FileName);
                // Reset here so that errors from an earlier import on this instance do not count
                // against this one.
                errcount = 0;

                //Daten aufbereiten
                DataView pointview = new DataView(trimbleInput.DtPoint);
                DataView lineview = new DataView(trimbleInput.DtLine);
                DataView areaview = new DataView(trimbleInput.DtArea);

                try
                {
                    // Sorting brings rows of the same layer together, which ReadTrimbleData needs
                    // because it starts a new object whenever the layer name changes.
                    lineview.Sort = "LayerName ASC, ObjectID ASC";
                    areaview.Sort = "LayerName ASC, ObjectID ASC";
                }
                catch (Exception ex)
                {
                    // A sort failure is only reported; the import goes on with the rows in their
                    // unsorted order.
                    garvotorMessageBox.ShowMessage("Fehler 6772 " + ex.Message, "Fehler");
                }


                // Points come first because both of the following calls resolve their rows through
                // PointDictionary.
                ReadTrimblePoints(pointview, Path.GetFileNameWithoutExtension(DB_OpenFileDialog.FileName));
                ReadTrimbleData(pointview, areaview, true);
                ReadTrimbleData(pointview, lineview, false);

                if (errcount > 0)
                {
                    garvotorMessageBox.ShowMessage("Während des Importieren sind " + errcount.ToString() + " Fehler aufgetreten", "Fehler");
                }
                else
                {
                    returnstate = true;
                }
                gmModuleInterface._Instance.RefreshAll();
            }

            return returnstate;
        }

        private void ReadTrimblePoints(DataView points, string pointgroupname)
        {
            // Cleared so that only points from this file can be referenced by its objects.
            PointDictionary.Clear();

            CommonDataNamedPointGroupInternal pointgroupInternal = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(pointgroupname,"",pointgroupname);
            foreach (DataRowView trimblePoint in points)
            {
                try
                {
                    // A point in the number text becomes the current culture's decimal separator
                    // before parsing.
                    double northing = double.Parse(trimblePoint["Y"].ToString().Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
                    double easting = double.Parse(trimblePoint["X"].ToString().Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
                    double height = double.Parse(trimblePoint["H"].ToString().Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
                    string name = trimblePoint["UID"].ToString();
                    string code = trimblePoint["DESCRIPTION"].ToString();

                    //anlegen
                    CommonDataNamedPoint newPoint = pointgroupInternal.AddNewPointWithPointnumberCheck(name, northing, easting, height, code);
                    // A duplicate UID makes Add throw, which is counted as an error even though
                    // the point was already added to the group.
                    PointDictionary.Add(name, newPoint);
                }
                catch
                {
                    errcount++;
                }
            }

        }

        /// <summary>
        /// Turns each run of consecutive rows that share a layer name into one object, with its
        /// points in row order. Example: layers A, A, A, B, B give Linie:A with three points, then,
        /// after the loop, Linie:B with two.
        /// </summary>
        private void ReadTrimbleData(DataView points, DataView objects, bool createArea)
        {
            string old_NAME = "";
            string new_NAME = "";

            List<CommonDataNamedPoint> pointlist = new List<CommonDataNamedPoint>();
            foreach (DataRowView trimbleobject in objects)
            {
                try
                {
                    if (createArea)
                    {
                        new_NAME = "Polygon:" + trimbleobject["LayerName"].ToString();
                    }
                    else
                    {
                        new_NAME = "Linie:" + trimbleobject["LayerName"].ToString();
                    }



                    // A changed name closes the previous run, which is built only if it has at
                    // least two points; a one-point run is dropped without counting an error.
                    if (new_NAME.CompareTo(old_NAME) != 0)
                    {

                        if (pointlist.Count > 1)
                        {
                            try
                            {
                                CreateTrimbleObject(old_NAME, pointlist, createArea);
                            }
                            catch
                            {
                                errcount++;
                            }
                        }
                        pointlist.Clear();
                        old_NAME = new_NAME;
                    }
                    // An unknown POINTID throws and is counted, so the row adds no point, but the
                    // name switch above has already taken effect.
                    CommonDataNamedPoint actPoint = PointDictionary[trimbleobject["POINTID"].ToString()];
                    pointlist.Add(actPoint);
                }
                catch
                {
                    errcount++;
                }

            }
            // The last run is not followed by a name change, so it is built here.
            if (pointlist.Count > 1)
            {
                try
                {
                    CreateTrimbleObject(old_NAME, pointlist, createArea);
                }
                catch
                {
                    errcount++;
                }
            }

        }

        private void CreateTrimbleObject(string name, List<CommonDataNamedPoint> pointlist, bool createArea)
        {
            if (pointlist.Count > 0)
            {
                gmObjectBase gmObject = null;
                if (createArea)
                {
                    gmObject = new gmObjectArea();
                }
                else
                {
                    gmObject = new gmObjectLine();
                }

                foreach (CommonDataNamedPoint actPoints in pointlist)
                {
                    gmObject.GetInternalLine().CommonLineObject.AddNamedPoint(actPoints);
                }

                gmObject.Name = name;
                gmObject.BuildObjectData();

                //hinzufügen
                CommonDataObjectNode gmNode = gmModuleInterface._Instance.AddObjectNode(gmObject);
                GeoExtents gme = gmObject.GetExtents();

                // The label is placed at the centre of the extents and only when the extents are
                // valid; otherwise the object is added without a label.
                if (gme.IsValid())
                {
                    CommonDataInfoTextSimple textFlag = CommonDataInfoTextTool._Instance.AddTextDirect(name, gmNode, gme.CenterPoint, gme.CenterPoint, gme.CenterPoint);
                }

            }
        }

    }


}
