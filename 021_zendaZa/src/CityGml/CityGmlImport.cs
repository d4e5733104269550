using valtenia.VectorGeometry;
using ixderen;
using zendaZa;
using solvino.drareTra;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Point = valtenia.VectorGeometry.Point;
using VolumeObject3D = zalroRia.VolumeObject3D;

namespace CityGml
{
    public class CityGmlImport
    {

        private const string ENVELOP_IDENT = "Envelope";
        private const string CITY_NAME_IDENT = "name";
        private const string CITY_ID_IDENT = "id";
        private const string CITY_OBJECT_MEMBER_IDENT = "cityObjectMember";
        private const string BUILDING_IDENT = "Building";
        private const string CONSISTS_BUILDING_PART_IDENT = "consistsOfBuildingPart";
        private const string BUILDING_PART_IDENT = "BuildingPart";
        private const string LOD2_SOLID_IDENT = "lod2Solid";
        private const string SOLID_IDENT = "Solid";
        private const string COMPOSITE_SURFACE_IDENT = "CompositeSurface";
        private const string SURFACE_MEMBER_IDENT = "surfaceMember";
        private const string POLYGON_IDENT = "Polygon";
        private const string BOUNDED_BY_IDENT = "boundedBy";
        private const string GROUND_SURFACE_IDENT = "GroundSurface";
        private const string WALL_SURFACE_IDENT = "WallSurface";
        private const string ROOF_SURFACE_IDENT = "RoofSurface";
        private const string LOD2_MULTISURFACE_IDENT = "lod2MultiSurface";
        private const string MULTISURFACE_IDENT = "MultiSurface";

        private const string ADDRESS_IDENT = "address";
        private const string ADDRESS2_IDENT = "Address";
        private const string ADDRESS_DETAILS_IDENT = "xalAddress";
        private const string ADDRESS_XAL_IDENT = "AddressDetails";
        private const string COUNTRY_IDENT = "Country";
        private const string LOCALIYT_IDENT = "Locality";
        private const string TROUG_FARE_IDENT = "Thoroughfare";
        private const string STREET_IDENT = "ThoroughfareName";
        private const string HOUSE_NUMBER_IDENT = "ThoroughfareNumber";

        private const string RELIEF_FEATURE_IDENT = "ReliefFeature";
        private const string RRELIEF_COMPONENT_IDENT = "reliefComponent";
        private const string TIN_RELIEF_IDENT = "TINRelief";
        private const string TIN_IDENT = "tin";
        private const string TRIANGULATED_SURFACE_IDENT = "TriangulatedSurface";
        private const string TRIANGLE_PATCHES_IDENT = "trianglePatches";
        private const string TRIANGLE_IDENT = "Triangle";
        private const string EXTERIOR_IDENT = "exterior";
        private const string LINEAR_RING_IDENT = "LinearRing";
        private const string POSLIST_IDENT = "posList";


        private List<CityBuilding> _buildings = new List<CityBuilding>();


        public GmlVersions GmlVersion = GmlVersions.Version1;
        private readonly XNamespace _nameSpaceCity = "";
        private readonly XNamespace _nameSpaceGml = "";
        private readonly XNamespace _nameSpaceBldg = "";
        private readonly XNamespace _nameSpaceDem = "";
        private readonly XNamespace _nameSpaceXal = "";


        public CityGmlImport(GmlVersions version)
        {
            GmlVersion = version;

            int index = (int)GmlVersion;
            // The enum value is formatted as "1.0" or "2.0" before being put into the namespace
            // URIs; all element lookups depend on these namespaces matching the file.
            GmlVersionStr = index.ToString("0.0").Replace(",", ".");

            _nameSpaceCity = "http://www.opengis.net/citygml/"+ GmlVersionStr;
            _nameSpaceGml = "http://www.opengis.net/gml";
            _nameSpaceBldg = "http://www.opengis.net/citygml/building/"+GmlVersionStr;
            _nameSpaceDem = "http://www.opengis.net/citygml/relief/" + GmlVersionStr;
            _nameSpaceXal =  "urn:oasis:names:tc:ciq:xsdschema:xAL:2.0";
        }


        #region getter

        public string GmlVersionStr { get; }

        #endregion

        #region create buildings        
        private VolumeObject3D CreateCityObject(XElement cityObject)
        {
            XElement building = cityObject.Element(_nameSpaceBldg + BUILDING_IDENT);
            if (building != null)
            {
                return ProcessBuilding(building);
            }

            XElement tin = cityObject.Element(_nameSpaceDem + RELIEF_FEATURE_IDENT);
            if (tin != null)
            {
                return ProcessTin(tin);
                    
            }

            return null;
        }

        private bool TryCreateWallArea(List<zalroRia.TriangulationPoint> border, out zalroRia.constrainedTriangulationContainer container)
        {
            container = new zalroRia.constrainedTriangulationContainer();
            string dxfData;
            return zalroRia.TC_TriangulationBorder.CreateTransformedTriangulation(ref container, border, out dxfData);
        }



        private VolumeObject3D ProcessTin(XElement tinContainer)
        {
            // A relief feature without a name element is skipped entirely, since the name becomes
            // the volume name.
            var polyList = tinContainer.Element(_nameSpaceGml + CITY_NAME_IDENT);

            if(polyList == null)
            {
                return null;
            }


            // Each step of this chain assumes the element exists; a relief with a different
            // structure fails with a null reference instead of returning null.
            var xTinContainer = tinContainer.Element(_nameSpaceDem + RRELIEF_COMPONENT_IDENT).
                Element(_nameSpaceDem + TIN_RELIEF_IDENT).
                Element(_nameSpaceDem + TIN_IDENT).
                Element(_nameSpaceGml + TRIANGULATED_SURFACE_IDENT).
                Element(_nameSpaceGml + TRIANGLE_PATCHES_IDENT);

            var triangles = new List<Triangle>();
            foreach (var xTri in xTinContainer.Elements())
            {
                if (xTri.Name == _nameSpaceGml + TRIANGLE_IDENT)
                {
                    Triangle newTri = GetTriangle(xTri);
                    triangles.Add(newTri);
                }
            }



            var container = new zalroRia.TriangulationContainer();
            container.ApplyData(triangles);


            return new VolumeObject3D() { _Name = polyList.Value, _Container = container };

        }

        private Triangle GetTriangle(XElement xTri)
        {
            Triangle triangle = new Triangle();

            var coords = xTri.Element(_nameSpaceGml + EXTERIOR_IDENT).Element(_nameSpaceGml + LINEAR_RING_IDENT).Element(_nameSpaceGml + POSLIST_IDENT).Value.Split(' ');
            // Only the first three points of each triangle ring are read; the closing point that
            // repeats the first is ignored.
            triangle.SetVertices(GetPointD(coords, 0), GetPointD(coords, 3), GetPointD(coords, 6));
            return triangle;
        }

        private Point GetPointD(string[] coords, int start)
        {
            Point point = new Point();

            // Every dot is turned into a comma before parsing, so this relies on the current
            // culture using a comma as decimal separator; a failed parse leaves the coordinate at
            // 0 instead of stopping the import.
            _ = double.TryParse(coords[start].Replace('.', ','), out double v);
            point.X = v;
            _ = double.TryParse(coords[start + 1].Replace('.', ','), out v);
            point.Y = v;
            _ = double.TryParse(coords[start + 2].Replace('.', ','), out v);
            point.Z = v;
            return point;
        }

        private static int GetLineNumber(XElement xElement)
        {
            if (xElement == null)
            {
                return -1;
            }

            if (!((System.Xml.IXmlLineInfo)xElement).HasLineInfo())
            {
                return -1;
            }

            return ((System.Xml.IXmlLineInfo)xElement).LineNumber;
        }

        private bool TryGetAddress(XElement bldg, out string streetName, out string houseNumber)
        {
            var address = bldg.Element(_nameSpaceBldg + ADDRESS_IDENT);

            streetName = "";
            houseNumber = "";

            if (address == null)
            {
                return false;
            }

            var xStreetData = address.Element(_nameSpaceCity + COUNTRY_IDENT).
                Element(_nameSpaceCity + LOCALIYT_IDENT).
                Element(_nameSpaceXal + ADDRESS_XAL_IDENT).
                Element(_nameSpaceXal + COUNTRY_IDENT).
                Element(_nameSpaceXal + LOCALIYT_IDENT).
                Element(_nameSpaceXal + TROUG_FARE_IDENT);

            if(xStreetData == null)
            {
                return false;
            }


            var xStreetName = xStreetData.Element(_nameSpaceXal + STREET_IDENT);
            if(xStreetName != null)
            {
                streetName = xStreetName.Value;
            }
            else
            {
                // A missing street name counts as no address, while a missing house number still
                // succeeds with an empty number.
                return false;
            }


            var xHouseNumer = xStreetData.Element(_nameSpaceXal + HOUSE_NUMBER_IDENT);
            if(xHouseNumer != null)
            {
                houseNumber = xHouseNumer.Value;
            }

            return true;
        }

        private VolumeObject3D ProcessBuilding(XElement bldg)
        {
            // Without a version 2 name element, the building keeps the literal identifier "name"
            // as its name; the import later appends a counter so volumes stay distinguishable.
            string name = CITY_NAME_IDENT;
            var triangles = new List<Triangle>();

            if (GmlVersion == GmlVersions.Version2)
            {
                var cityName = bldg.Element(_nameSpaceGml + CITY_NAME_IDENT);
                if (cityName != null)
                {
                    name = cityName.Value;
                }
            }


            var xBuildingParts = bldg.Elements(_nameSpaceBldg + CONSISTS_BUILDING_PART_IDENT);
            // When building parts exist, the triangles of every part are merged into one volume,
            // and a single part without a solid discards the whole building.
            if (xBuildingParts != null && xBuildingParts.Any())
            {
                foreach (var e in xBuildingParts)
                {
                    var xBuildingPart = e.Element(_nameSpaceBldg + BUILDING_PART_IDENT);
                    var xSolid = xBuildingPart.Element(_nameSpaceBldg + LOD2_SOLID_IDENT);

                    if(xSolid == null)
                    {
                        solvino.GARVOTOR_errorList._Instance.addError(string.Format("no  SOLID was found at line\n {0}", GetLineNumber(e)));
                        return null;
                    }

                    triangles.AddRange(GetSolid(xSolid, xBuildingPart));
                }
            }
            else
            {
                var xSolid = bldg.Element(_nameSpaceBldg + LOD2_SOLID_IDENT);

                if (xSolid == null)
                {
                    solvino.GARVOTOR_errorList._Instance.addError(string.Format("no  SOLID was found at line\n {0}", GetLineNumber(bldg)));
                    return null;
                }
                triangles.AddRange(GetSolid(xSolid, bldg));
            }

            var container = new zalroRia.TriangulationContainer();
            container.ApplyData(triangles);

            var volume = new VolumeObject3D() { _Name = name, _Container = container };


            if (TryGetAddress(bldg, out string streetName, out string houseNumber))
            {
                volume.Properties.AddProperty(new selneVo.PropertyString("Straße", streetName));
                volume.Properties.AddProperty(new selneVo.PropertyString("Hausnummer", houseNumber));
            }

            // Only buildings are recorded here, so the count compared against the number of city
            // object members in the file leaves out terrain objects.
            _buildings.Add(new CityBuilding(name, container));

            return volume;
        }

        private List<Triangle> GetSolid(XElement lod2, XElement parent)
        {

            var surfaceMemberList = lod2.Element(_nameSpaceGml + SOLID_IDENT);
            if (surfaceMemberList == null)
            {
                solvino.GARVOTOR_errorList._Instance.addError(string.Format("no composite surface was found on line\n {0}", GetLineNumber(lod2)));
                // These early returns give null, which AddRange in ProcessBuilding does not
                // accept, so a malformed solid does not fall back to an empty face list.
                return null;
            }

            var xSurfaceComposite = surfaceMemberList.Element(_nameSpaceGml + EXTERIOR_IDENT);
            if (xSurfaceComposite == null)
            {
                solvino.GARVOTOR_errorList._Instance.addError(string.Format("no member was found in composite surface on line\n {0}", GetLineNumber(surfaceMemberList)));
                return null;
            }


            if (xSurfaceComposite.Element(_nameSpaceGml + COMPOSITE_SURFACE_IDENT) == null)
            {
                solvino.GARVOTOR_errorList._Instance.addError(string.Format("no surface member was found on line\n {0}", GetLineNumber(xSurfaceComposite)));
                return null;
            }

            List<Point> surface = null;
            var facetList = new List<Triangle>();

            // Faces come from the boundedBy children of the building or part, not from the
            // lod2Solid itself; the solid is only checked for its Solid, exterior and
            // CompositeSurface structure.
            foreach (var boundedBy in parent.Elements(_nameSpaceBldg + BOUNDED_BY_IDENT))
            {
                // A boundedBy element that holds none of the three surface kinds ends with a null
                // facet and is skipped; the part then stays Roof from the last branch but is not
                // used.
                PartTypes part = PartTypes.Bottom;

                XElement facet = null;
                var wallSurface = boundedBy.Element(_nameSpaceBldg + GROUND_SURFACE_IDENT);

                if (wallSurface != null)
                {
                    facet = wallSurface;
                }
                else
                {
                    facet = boundedBy.Element(_nameSpaceBldg + WALL_SURFACE_IDENT);

                    if(facet == null)
                    {
                        facet = boundedBy.Element(_nameSpaceBldg + ROOF_SURFACE_IDENT);
                        part = PartTypes.Roof;
                    }
                    else
                    {
                        part = PartTypes.Wall;
                    }
                }



                if (facet != null && TryGetSingleSurface(facet, out surface))
                {
                    //remove last point because it is the same as the first
                    int numPoints = surface.Count;

                    if(part == PartTypes.Wall)
                    {
                        numPoints--;
                    }

                    var border = new List<zalroRia.TriangulationPoint>();
                    for (int i = 0; i < numPoints; i++)
                    {
                        var p = surface[i];
                        border.Add(new zalroRia.TriangulationPoint(p));
                    }

                    if (part == PartTypes.Wall)
                    {
                        // The result of the wall triangulation is not checked; whatever triangles
                        // the container holds are added even when the call reports failure.
                        var _ = TryCreateWallArea(border, out zalroRia.constrainedTriangulationContainer tri);
                        facetList.AddRange(tri.GetCompleteTriangleList());
                    }
                    else
                    {
                        Plane plane = null;

                        if (part == PartTypes.Bottom)
                        {
                            //standard gravity is not ok because triangulation is done in x-y plane
                            plane = new Plane(border.First(),-Vector3d.Up);
                        }

                        try
                        {
                            var triArr = solvino.zalroRia.LineOffsetTriangulator.Triangulate(border.ToEdges().ToList(), null, null, null, plane);

                            // An empty triangulation is only reported, not fatal, so the building
                            // is still built with a hole where this face should be.
                            if (triArr.Length < 1)
                            {
                                solvino.GARVOTOR_errorList._Instance.addError(string.Format("no triangles generated for {0} on line\n {1}", part, GetLineNumber(facet)));
                            }
                            facetList.AddRange(triArr);

                        }
                        catch (Exception exp)
                        {
                            // Any triangulation error is rethrown with a prefix and ends the whole
                            // import, not just this building.
                            throw new Exception("Delaney triangulation: " + exp.Message, exp);
                        }
                    }

                }
            }

            return facetList;
        }

        private bool TryGetSingleSurface(XElement surfac, out List<Point> border)
        {
            string[] coordinateList = surfac.Element(_nameSpaceBldg + LOD2_MULTISURFACE_IDENT).
                                             Element(_nameSpaceGml + MULTISURFACE_IDENT).
                                             Element(_nameSpaceGml + SURFACE_MEMBER_IDENT).
                                             Element(_nameSpaceGml + POLYGON_IDENT).
                                             Element(_nameSpaceGml + EXTERIOR_IDENT).
                                             Element(_nameSpaceGml + LINEAR_RING_IDENT).
                                             Element(_nameSpaceGml + POSLIST_IDENT).Value.
                                                 Split(' ');

            border = new List<Point>();

            // Nine values is three points, the fewest that can form a surface; shorter lists leave
            // the border empty and the facet is skipped.
            if (coordinateList.Length < 9)
            {
                return false;
            }

            // The loop stops three short of the end so a trailing partial triple is ignored; a
            // list of 13 values yields 4 points, and the last value is dropped.
            for (int i = 0; i < coordinateList.Length - 2; i += 3)
            {
                border.Add(GetPointD(coordinateList, i));
            }
            return true;
        }
        #endregion


        public ProjectCrsApplicability GetProjectType(XElement model, out bool isEpsg, out int epsgProject, out string mssg)
        {
            mssg = "";
            isEpsg = false;
            // int.MinValue marks that no project code was determined; it is overwritten only when
            // the project reports Applicable.
            epsgProject = int.MinValue;
            int defaultCrsIndex = 6;

            var pos = model.Element(_nameSpaceGml + "boundedBy");

            if (pos == null)
            {
                var p = GetFirstBuilding(model, out mssg);
                if (p == null)
                {
                    return ProjectCrsApplicability.Error;
                }
                // If the model has no envelope, the first building's own envelope is used instead.
                pos = p.Element(_nameSpaceGml + "boundedBy");
            }

            if (pos == null)
            {
                mssg = "No coordinate system found";
                return ProjectCrsApplicability.Error;
            }



            string srs = pos.Element(_nameSpaceGml + "Envelope").Attribute("srsName").Value;

            var crs = ProcessSRS(srs, out isEpsg);

            if (crs == null)
            {
                mssg = "Coordinaten Referenz System der Datei unbekannt";
                return ProjectCrsApplicability.Error;
            }

            var ret = Garvotor_coordSysAssistent.GetProjectState(WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen,
                "CityGML", crs.Value, defaultCrsIndex, out epsgProject, out mssg);


            if (ret == ProjectCrsApplicability.UtmCrs)
            {
                zendaZa.EPSG_Codes ctc;
                epsgProject = Garvotor_coordSysAssistent.GetEpsgByValue(isEpsg, crs.Value, out ctc);
            }

            return ret;
        }

        public int? ProcessSRS(string input, out bool isEpsg)
        {
            isEpsg = false;

            // Group 2 captures the numeric code of 3 to 6 digits after EPSG and optional path
            // segments; "urn:ogc:def:crs:EPSG::25832" style strings do not match because of the
            // double colon.
            string EpsgRegex = @"(#|www\.opengis\.net/def/crs/)?(?:EPSG(?:/\d+)*/)(\d{3,6})|#157$";

            var match = Regex.Match(input, EpsgRegex);

            if (!match.Success)
            {
                return null;
            }

            if (match.Groups[2].Success)
            {
                isEpsg = true;
                return int.Parse(match.Groups[2].Captures[0].Value);
            }


            // This repeats the test above, so it can never be reached with a successful group.
            if (match.Groups[2].Success)
            {
                return int.Parse(match.Groups[2].Captures[0].Value);
            }

            return null;
        }


        public bool TestLod2(XElement model, out string mssg)
        {
            var building = GetFirstBuilding(model, out mssg);
            if (building == null) {
                return false;
            }

            if(building.Element(_nameSpaceBldg + LOD2_SOLID_IDENT) == null)
            {
                mssg = "No LOD2 SOLID element found in building.\nThe file may not contain a correct CityGML LOD structure." + Environment.NewLine +
                    "Please check the manual for allowed formats";
                return false;
            }
            return true;
        }


        private XElement GetFirstBuilding(XElement model, out string mssg)
        {
            mssg = "";
            XElement member = null;
            foreach (var e in model.Elements())
            {
                // The name is compared as a string in {namespace}local form, and only the first
                // city object member is checked.
                if (e.Name.ToString() == _nameSpaceCity + CITY_OBJECT_MEMBER_IDENT)
                {
                    member = e;
                    break;
                }
            }

            if (member == null)
            {
                mssg = "Conversion of file is only implemented for cityobject member";
                return null;
            }

            var building = member.Element(_nameSpaceBldg + BUILDING_IDENT);
            if (building == null)
            {
                mssg = "Conversion of file is only implemented for building objects";
                return null;
            }
            return building;
        }
        public bool TryProcessXmlFile(XDocument xmlDoc, double xOffset, out List<VolumeObject3D> volumes, out string mssg)
        {
            mssg = "";
            volumes = new List<VolumeObject3D>();
            var cityModel = xmlDoc.Elements().FirstOrDefault();
            if (cityModel == null)
            {
                return false;
            }


            int numBuilding = cityModel.Elements(_nameSpaceCity + CITY_OBJECT_MEMBER_IDENT).
                                        Count();



            string envelopeName = cityModel.Element(_nameSpaceGml + CITY_NAME_IDENT).Value;


            ixderen.baseModuleInterface._Instance.GC.StartProgressBar("Lies Gelände: " + envelopeName, null, null);

            int cityObjectCount = 0;
            foreach (XElement cityObject in cityModel.Elements(_nameSpaceCity + CITY_OBJECT_MEMBER_IDENT))
            {
                XElement o1 = cityObject;
                cityObjectCount = cityObjectCount + 1;
                var volume = CreateCityObject(o1);
                if (volume != null)
                {
                    // The running index is appended with three digits, so the fifth object "Haus"
                    // becomes "Haus$005"; it counts every member, including ones that failed.
                    volume._Name = volume._Name + string.Format("${0:000}", cityObjectCount);
                    // The offset shifts only X, and it is applied before repair so the repair
                    // tolerances work on final coordinates.
                    if (xOffset != 0.0)
                    {
                        foreach (Point pt in volume._Container.PointList)
                        {
                            pt.X = pt.X + xOffset;
                        }
                    }
                    ixderen.baseModuleInterface._Instance.GC.ChangeTextProgressBar("Repariere Mesh von: " + volume._Name, Color.Black);

                    // The snapping distance of 0.002 is in model units, while the colinearity
                    // tolerance of 1e-9 only catches points that are practically on the line.
                    var fixTry = solvino.zalroRia.MeshMedic.RepairVolumeObject3D(volume, new solvino.zalroRia.MeshMedic.Options(
                        new solvino.zalroRia.MeshMedic.SilentUserPrompter(),
                        snappingDistance: 0.002,
                        colinearEpsilon: 1e-9,
                        keepDuplicate: false,
                        mode: solvino.zalroRia.MeshMedic.MedicModes.All
                        ));

                    //Case of incomplete cleanup
                    var triangles = volume._Container.GetCompleteTriangleList();

                    // The repaired triangles are taken out and applied again so that every point
                    // is a TriangulationPoint, even where the repair left points of another type.
                    volume._Container.Clear();

                    volume._Container.ApplyData(solvino.zalroRia.MeshMedic.AssurePointOfType<zalroRia.TriangulationPoint>(triangles, new DynamicPointFactory<zalroRia.TriangulationPoint>(() => new zalroRia.TriangulationPoint())).ToList());


                    volumes.Add(volume);
                }
                else
                {
                    solvino.GARVOTOR_errorList._Instance.addError("Generierung von Körper " + cityObjectCount + " ist fehlgeschlagen");
                }
            }

            ixderen.baseModuleInterface._Instance.GC.StopProgressBar();

            // A file that holds only terrain yields volumes but still reports failure, because the
            // result depends on buildings alone.
            if (_buildings.Count == 0)
            {
                return false;
            }

            if (numBuilding != _buildings.Count)
            {
                mssg = string.Format("Read {0}, but file had {1} buildings", _buildings.Count, numBuilding);
            }

            return true;
        }
    }
}
