/*
 * Lets the user pick an Access file and turns its navigation tables into a NavigationData model of
 * components, each holding points, meshes, surfaces and polylines. importDB loads the file through
 * the shared DataAccess instance, then reads every table only through filtered, sorted in-memory
 * copies. Points are read first for all objects, because triangles, surfaces and polylines refer
 * to them by numeric ID and resolve them through findNavigationPointByID. The object named
 * StaticPoints becomes a separate fix point component that gets no geometry and is appended to the
 * result at the end.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Data;

using valtenia.VectorGeometry;

using solsaBex;

using torvaRel;
using zalroRia;
using bridaVik;
using bridaVik.DataStructures;

using privanex;

namespace isl_importNavDB
{
    public class Fachkonzept
    {
        /// <summary>
        /// Backing field for _Instance; created on the first get.
        /// </summary>
        private static Fachkonzept _instance;
        /// <summary>
        /// Captured once when this object is built, so replacing DataAccess._Instance later does
        /// not change the instance used here.
        /// </summary>
        private DataAccess myDataAccessInstance = DataAccess._Instance;

        public Fachkonzept()
        {
        }

        //method to return singleton instance of class
        public static Fachkonzept _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Fachkonzept();
                }

                return _instance;
            }

            set
            {
                _instance = value;
            }
        }

        public NavigationData importDB()
        {
            // Created before the dialog opens, so a cancelled dialog still returns this empty
            // object.
            NavigationData retData = new NavigationData();

            // Open File Dialog
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Access-DB (*.mdb)|*.mdb|All files (*.*)|*.*";

            string objectNameString = "";
            string objectCommentString = "";

            DataTable objectTable;
            DataTable pointTable;
            DataTable pointDXFAttributeTable;

            DataTable triangleTable;
            DataTable triangleIdTable;

            DataTable surfaceTable;
            DataTable surfaceTriangleTable;
            DataTable surfaceNonGroupTriangleTable;

            DataTable lineTable;
            DataTable polyLineTable;
            DataTable polyLinePointTable;

            string surfaceName;
            string surfaceComment;

            string lineName;
            string lineComment;

            // Stays null unless an object named StaticPoints exists; with several such rows, each
            // builds a new component and the last one processed is kept.
            ComponentObject staticComponent = null;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (myDataAccessInstance.establishDBConnection(openFileDialog.FileName))
                {
                    double preX;
                    double preY;
                    double preZ;
                    double preI;
                    double preJ;
                    double preK;

                    // Sorting by name, then comment, fixes the order in which components enter the
                    // result and so the order of the geometry pass below.
                    objectTable = myDataAccessInstance.createFilteredSortedDataTable("IFCOBJECT", "", "OBJECTNAME ASC, OBJECTCOMMENT ASC", "", null);

                    for (int i = 0; i < objectTable.Rows.Count; i++)
                    {
                        objectNameString = objectTable.Rows[i]["OBJECTNAME"].ToString();
                        objectCommentString = objectTable.Rows[i]["OBJECTCOMMENT"].ToString();

                        // The StaticPoints object is kept apart from the component list, so the
                        // geometry loop never reads triangles, surfaces or lines for it.
                        if (objectNameString == "StaticPoints")
                        {
                            // Single quotes are doubled so names containing them stay valid inside
                            // the DataTable filter string.
                            // The free points form the fix point component of this model.
                            staticComponent = new ComponentObject();
                            staticComponent._Name = objectNameString;
                            staticComponent._Beschreibung = "Fixpunkte";
                            // Only this object's points are selected, ordered by POINTID.
                            pointTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONPOINT", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "'", "POINTID", "",null);
                            for (int j = 0; j < pointTable.Rows.Count; j++)
                            {
                                preX = Convert.ToDouble(pointTable.Rows[j]["X"]);
                                preY = Convert.ToDouble(pointTable.Rows[j]["Y"]);
                                preZ = Convert.ToDouble(pointTable.Rows[j]["Z"]);

                                string pointIDString = pointTable.Rows[j]["POINTID"].ToString();
                                string pointNameString = "";

                                // The DXF attribute table supplies the display name; only the
                                // first matching row is used, and with no match the name stays
                                // empty.
                                pointDXFAttributeTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONPOINTDXFATTRIBUTE", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "' AND POINTID = '" + pointIDString.Replace("'", "''") + "'", "", "", null);
                                if (pointDXFAttributeTable.Rows.Count > 0)
                                {
                                    pointNameString = pointDXFAttributeTable.Rows[0]["POINTNAME"].ToString();
                                }

                                // Static points keep the POINTID text exactly as stored, so an ID
                                // stored as 007 stays 007 here.
                                NavigationPoint navPointStatic = new NavigationPoint(preX, preY, preZ, "", staticComponent, pointNameString, pointIDString);
                                staticComponent._PointList.Add(navPointStatic);
                            }
                        } else
                        {
                            // Every other object becomes a regular component carrying its stored
                            // name and comment.
                            ComponentObject componentObject = new ComponentObject();
                            componentObject._Name = objectNameString;
                            componentObject._Beschreibung = objectCommentString;

                            pointTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONPOINT", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "'", "POINTID", "", null);
                            for (int j = 0; j < pointTable.Rows.Count; j++)
                            {
                                preX = Convert.ToDouble(pointTable.Rows[j]["X"]);
                                preY = Convert.ToDouble(pointTable.Rows[j]["Y"]);
                                preZ = Convert.ToDouble(pointTable.Rows[j]["Z"]);

                                string pointIDString = pointTable.Rows[j]["POINTID"].ToString();
                                string pointNameString = "";

                                pointDXFAttributeTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONPOINTDXFATTRIBUTE", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "' AND POINTID = '" + pointIDString.Replace("'", "''") + "'", "", "", null);
                                if (pointDXFAttributeTable.Rows.Count > 0)
                                {
                                    pointNameString = pointDXFAttributeTable.Rows[0]["POINTNAME"].ToString();
                                }

                                // Int32.Parse then ToString turns an ID such as 007 into 7, the
                                // same text the triangle, surface and line lookups below build
                                // from Convert.ToInt32.
                                NavigationPoint navPoint = new NavigationPoint(preX, preY, preZ, "", componentObject, pointNameString, Int32.Parse(pointIDString).ToString());
                                componentObject._PointList.Add(navPoint);
                            }

                            // Only non-static components enter the list here, and this list is
                            // what the geometry loop below walks.
                            retData.NavigationComponentList.Add(componentObject);
                        }
                    }

                    foreach(ComponentObject objectManager in retData.NavigationComponentList)
                    {
                        objectNameString = objectManager._Name;

                        // One container per component collects all its triangles before the kind
                        // of mesh is chosen.
                        TriangulationContainer myTriangleContainer = new TriangulationContainer();

                        // Read Triangles into Array
                        triangleTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONTRIANGLE", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "'","ORDERID","", null);
                        // Triangle rows are taken in ORDERID order; each holds three point IDs in
                        // P1, P2 and P3.
                        for (int j = 0; j < triangleTable.Rows.Count; j++)
                        {
                            List<int> tempPointIDList = new List<int>();
                            tempPointIDList.Add(Convert.ToInt32(triangleTable.Rows[j]["P1"]));
                            tempPointIDList.Add(Convert.ToInt32(triangleTable.Rows[j]["P2"]));
                            tempPointIDList.Add(Convert.ToInt32(triangleTable.Rows[j]["P3"]));

                            List<CommonDataNamedPoint> tempPointList = new List<CommonDataNamedPoint>();
                            for (int k = 0; k < 3; k++)
                            {
                                // Each vertex is found by its ID text, and its coordinates and
                                // name are copied into a new named point for the container.
                                NavigationPoint tempNavPoint = objectManager.findNavigationPointByID(tempPointIDList[k].ToString());

                                CommonDataNamedPoint tempPoint = new CommonDataNamedPoint(tempNavPoint._X, tempNavPoint._Y, tempNavPoint._Z);
                                tempPoint.Name = tempNavPoint._Name;

                                tempPointList.Add(tempPoint);
                            }

                            // Every triangle goes into the container's standard solid group.
                            myTriangleContainer.AddTriangle(myTriangleContainer.GetStandardSolidgroup(), (InterfacePointBase)tempPointList[0], (InterfacePointBase)tempPointList[1], (InterfacePointBase)tempPointList[2]);
                        }

                        TriangulationNeighbourTool3D neighbourTool = new TriangulationNeighbourTool3D();
                        neighbourTool.SetData(myTriangleContainer);
                        // The hull result decides how the triangles are stored: with at least one
                        // hull they become a horizon that is added into the mesh's internal
                        // volume, with none they are wrapped as a volume object.
                        neighbourTool.CalculateHulls();

                        if (neighbourTool.OwnHullData.ListOfHulls.Count > 0)
                        {
                            dgmHorizon horizonFirst = new dgmHorizon();

                            foreach(Triangle tempTriangle in myTriangleContainer.GetCompleteTriangleList())
                            {
                                horizonFirst.AddTriangleByPointsWithCheck(tempTriangle.Vertex1, tempTriangle.Vertex2, tempTriangle.Vertex3);
                            }

                            NavigationMesh dgmMesh = new NavigationMesh();
                            // The mesh is listed first and its internal volume object is filled
                            // afterwards by the horizon.
                            objectManager._MeshList.Add(dgmMesh);
                            horizonFirst.AddTriangulationToVolume3D(dgmMesh._InternalVolumeObject);
                        } else
                        {
                            // Without hulls the whole container goes into a plain volume object,
                            // which is then wrapped as the mesh's internal volume.
                            VolumeObject3D volObj = new VolumeObject3D();
                            volObj.AddTriangles(myTriangleContainer);

                            NavigationMesh volumeMesh = new NavigationMesh();
                            volumeMesh._InternalVolumeObject = new ExtendedVolumeObject3D(volObj);
                            objectManager._MeshList.Add(volumeMesh);
                        }

                        // Read Surfaces into Array
                        surfaceTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONSURFACE", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "'", "SURFACENAME", "", null);
                        // Surfaces are taken in SURFACENAME order, each with its name and comment.
                        for (int j = 0; j < surfaceTable.Rows.Count; j++)
                        {
                            surfaceName = surfaceTable.Rows[j]["SURFACENAME"].ToString();
                            surfaceComment = surfaceTable.Rows[j]["SURFACECOMMENT"].ToString();
                            NavigationSurface tempNavSurface = new NavigationSurface();
                            tempNavSurface._Name = surfaceName;
                            tempNavSurface._Beschreibung = surfaceComment;

                            // Surface triangle rows carry only a triangle name, which is resolved
                            // against NAVIGATIONTRIANGLE rows of the same object.
                            surfaceTriangleTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONSURFACETRIANGLE", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "' AND SURFACENAME = '" + surfaceName.Replace("'", "''") + "'", "ORDERID", "", null);
                            for (int k = 0; k < surfaceTriangleTable.Rows.Count; k++)
                            {
                                String navigationTriangleName = surfaceTriangleTable.Rows[k]["TRIANGLENAME"].ToString();

                                DataTable navTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONTRIANGLE", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "' AND TRIANGLENAME = '" + navigationTriangleName.Replace("'", "''") + "'", "ORDERID", "", null);
                                // A name with no matching triangle is skipped; with several
                                // matches only the one with the lowest ORDERID is used.
                                if (navTable.Rows.Count > 0)
                                {
                                    List<int> tempPointIDList = new List<int>();
                                    tempPointIDList.Add(Convert.ToInt32(navTable.Rows[0]["P1"]));
                                    tempPointIDList.Add(Convert.ToInt32(navTable.Rows[0]["P2"]));
                                    tempPointIDList.Add(Convert.ToInt32(navTable.Rows[0]["P3"]));

                                    NavigationPoint tempNavPoint1 = objectManager.findNavigationPointByID(tempPointIDList[0].ToString());
                                    NavigationPoint tempNavPoint2 = objectManager.findNavigationPointByID(tempPointIDList[1].ToString());
                                    NavigationPoint tempNavPoint3 = objectManager.findNavigationPointByID(tempPointIDList[2].ToString());

                                    NavigationTriangle tempNavTriangle = new NavigationTriangle(tempNavPoint1, tempNavPoint2, tempNavPoint3);
                                    tempNavTriangle._Name = navigationTriangleName;
                                    tempNavSurface.addNavigationTriangle(tempNavTriangle);
                                }
                            }

                            // A surface is added even when none of its triangle names resolved.
                            objectManager._SurfaceList.Add(tempNavSurface);
                        }

                        // Read PolyLines into Array
                        polyLineTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONPOLYLINE", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "'", "POLYLINENAME", "", null);
                        for (int j = 0; j < polyLineTable.Rows.Count; j++)
                        {
                            lineName = polyLineTable.Rows[j]["POLYLINENAME"].ToString();
                            // The polyline comment is read from the SURFACECOMMENT column of the
                            // polyline table.
                            lineComment = polyLineTable.Rows[j]["SURFACECOMMENT"].ToString();
                            NavigationPolyLine tempNavPolyline = new NavigationPolyLine();
                            tempNavPolyline._Name = lineName;
                            tempNavPolyline._Beschreibung = lineComment;

                            // Each point row is one segment from P1 to NEXTPOINTID, so ORDERID
                            // order gives the segment order of the polyline.
                            polyLinePointTable = myDataAccessInstance.createFilteredSortedDataTable("NAVIGATIONPOLYLINEPOINT", "OBJECTNAME = '" + objectNameString.Replace("'", "''") + "' AND POLYLINENAME = '" + lineName.Replace("'", "''") + "'", "ORDERID", "", null);
                            for (int k = 0; k < polyLinePointTable.Rows.Count; k++)
                            {
                                List<int> tempPointIDList = new List<int>();
                                tempPointIDList.Add(Convert.ToInt32(polyLinePointTable.Rows[k]["P1"]));
                                tempPointIDList.Add(Convert.ToInt32(polyLinePointTable.Rows[k]["NEXTPOINTID"]));

                                NavigationPoint tempNavPoint1 = objectManager.findNavigationPointByID(tempPointIDList[0].ToString());
                                NavigationPoint tempNavPoint2 = objectManager.findNavigationPointByID(tempPointIDList[1].ToString());

                                NavigationLine tempNavLine = new NavigationLine(tempNavPoint1, tempNavPoint2);
                                tempNavPolyline.addNavigationLine(tempNavLine);
                            }

                            objectManager._LineList.Add(tempNavPolyline);
                        }
                    }

                    // Added after the geometry pass, which the fix points do not take part in.
                    if (staticComponent != null)
                    {
                        retData.NavigationComponentList.Add(staticComponent);
                    }
                }
                else
                {
                    // A load failure is shown to the user and signalled by null, unlike a
                    // cancelled dialog, which returns the empty result.
                    MessageBox.Show("No connction possible!", "Error");
                    return null;
                }
            }

            return retData;
        }
    }
} 
