/*
 * Builds LINQ to XML elements in the xmlns namespace for ISYBAU manhole and pipe records, with
 * layouts that differ by version. AddManholeDataBlock is the entry point for a manhole. It writes
 * the node state, the version-specific manhole data and caps, and the location. It then adds a
 * geo-data group with the center point, the covers, an optional polygon outline and the coordinate
 * system. The pipe geometry writers turn a buffer object's edges into gruKante chains. AddGroup,
 * ResetDict and AddUpperlevel share the parents dictionary, which maps a group name to the element
 * most recently created under that name.
 */
using GeometrieManager;
using solvino;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;

namespace WeldeLin
{
    public sealed partial class clsIsybauXML
    {
        /// <summary>
        /// The facilityElement parameter is used only for the location. The name is then reassigned
        /// to a new groupGeoData, which is created under the class-level facility element rather
        /// than under the parameter.
        /// </summary>
        private void AddManholeDataBlock(XElement nodeElement, XElement facilityElement, GarvotorSchacht s,
            IsybauVersions isybauVersion,
            string coordSys)
        {
            AddNode(nodeElement, "ee_curr_state", GetNodeType(s));
            XElement SubPart = AddGroup(nodeElement, "groupSubpart");          
            // ISYBAU 2006 and 2013 share one layout. Every other version takes the 2017 path,
            // which also writes a groupDeckel block directly into nodeElement.
            if (isybauVersion == IsybauVersions.ISYBAU_2006 || isybauVersion == IsybauVersions.ISYBAU_2013)
            {
                AddManholeData_06_13(SubPart, s, false, isybauVersion);
            }
            else
            {
                AddManholeDataBlock_17(nodeElement, SubPart, s, false, isybauVersion);
            }
            if (s.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                AddLocation(facilityElement, s);
            }

            facilityElement = AddGroup(this.facilityElement, "groupGeoData");
            // geoNode keeps this geo group so that WriteCoordsSys at the end targets it, after the
            // nested groups have been added.
            XElement geoNode = facilityElement;
            AddNode(facilityElement, "srsName", "1100");
            AddGeoOjectTypeBlock(facilityElement, GeoObjekttyp.P);
            XElement facilities = AddGroup(facilityElement, "groupFacilities");
            XElement auftrag = AddGroup(facilities, "groupAuftrag");
            XElement center = AddGroup(auftrag, "groupCenter");
            AddNode(center, "ixvalue", this.FormatedString((s.Schachtmitte).X, 3));
            AddNode(center, "iyvalue", this.FormatedString((s.Schachtmitte).Y, 3));
            // The center's height is the deepest inner base elevation from
            // GetDeepestInnerBaseElevation, not Schachtmitte's own Z.
            AddNode(center, "izvalue",
                this.FormatedString(s.GetDeepestInnerBaseElevation(out var depthType), 3));
            AddNode(center, "erfass_dat", "2017-08-03");
            AddNode(center, "objLageInfo", "TEC");
            AddNode(center, "objLageDat", "TEC");
            // The main cover always gets index 1. For ISYBAU 2017, entry shaft i follows with
            // index i + 2, so two shafts give 2 and 3. This is the same angSchaltL numbering that
            // AddManholeDataBlock_17 gives the caps.
            AddCover(auftrag, s.Deckelmitte, 1, isybauVersion);
            if (isybauVersion == IsybauVersions.ISYBAU_2017)
            {
                for (int i = 0; i < s.EntryShafts.Count; i++)
                {
                    AddCover(auftrag, s.EntryShafts[i].CenterCover, i + 2, isybauVersion);
                }
            }

            if (s.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                XElement gruFlaec = AddGroup(facilities, "groupPolygon");
                XElement polygon = AddGroup(gruFlaec, "groupGeometrie");
                AddNode(polygon, "srsName", "1100");
                // The loop starts at 1 and emits one edge per pair of consecutive points, so 5
                // points give 4 edges (0-1 through 3-4). Fewer than two points leave
                // groupGeometrie empty. Only X and Y are written, and the edges come from AddNode,
                // so they are not registered in parents.
                for (int i = 1; i < s.polyShape.PL.Count; i++)
                {
                    XElement edge = AddNode(polygon, "gruKante");
                    XElement startP = AddNode(edge, "gru3DPKT");
                    AddNode(startP, "ixvalue", this.FormatedString((s.polyShape.PL[i - 1]).X, 3));
                    AddNode(startP, "iyvalue", this.FormatedString((s.polyShape.PL[i - 1]).Y, 3));
                    AddNode(startP, "erfass_dat", "2000-01-01");
                    AddNode(startP, "objLageInfo", "TEC");
                    XElement endP = AddNode(edge, "gru3DPKT1");
                    AddNode(endP, "ixvalue", this.FormatedString((s.polyShape.PL[i]).X, 3));
                    AddNode(endP, "iyvalue", this.FormatedString((s.polyShape.PL[i]).Y, 3));
                    AddNode(endP, "erfass_dat", "2000-01-01");
                    AddNode(endP, "objLageInfo", "TEC");
                }
            }

            // Nothing is written unless the version is after 2013 and coordSys is non-empty.
            WriteCoordsSys(geoNode, isybauVersion, coordSys);
        }

        /// <summary>
        /// Writes a groupCenter with full 3D coordinates. The angSchaltL index appears only for
        /// ISYBAU 2017, so covers written for older versions carry no index. Each call replaces the
        /// parents entry for groupCenter.
        /// </summary>
        private void AddCover(XElement geoNode, GeoPoint3D center, int Index, IsybauVersions isybauVersion)
        {
            XElement p = AddGroup(geoNode, "groupCenter");
            AddNode(p, "ixvalue", this.FormatedString((center).X, 3));
            AddNode(p, "iyvalue", this.FormatedString((center).Y, 3));
            AddNode(p, "izvalue", this.FormatedString((center).Z, 3));
            AddNode(p, "erfass_dat", "2017-08-03");
            AddNode(p, "objLageInfo", "TEC");
            AddNode(p, "objLageDat", "TEC");
            if (isybauVersion == IsybauVersions.ISYBAU_2017) AddNode(p, "angSchaltL", Index.ToString());
        }

        /// <summary>
        /// The manhole data goes into manholeElement, while the caps go into a sibling groupDeckel
        /// under nodeElement. Cap 1 uses DeckelDurchmesser, and each entry shaft follows at index i
        /// + 2 with its UpperDiameter.
        /// </summary>
        private void AddManholeDataBlock_17(XElement nodeElement, XElement manholeElement,
            GarvotorSchacht s, bool isAtConnector, IsybauVersions isybauVersion)
        {
            AddManholeData_17(manholeElement, s, isAtConnector, isybauVersion);
            XElement caps = AddGroup(nodeElement, "groupDeckel");
            AddSingleCap(caps, 1, s.DeckelDurchmesser, isybauVersion);

            for (int i = 0; i < s.EntryShafts.Count; i++)
            {
                AddSingleCap(caps, i + 2, s.EntryShafts[i].UpperDiameter, isybauVersion);
            }
        }

        /// <summary>
        /// bautiExtDeck has empty content. Because notIfEmpty defaults to false, the element is
        /// still emitted.
        /// </summary>
        private void AddSingleCap(XElement caps, int Index, Double diameter, IsybauVersions isybauVersion)
        {
            XElement cap = AddGroup(caps, "groupDeckel1");
            AddNode(cap, "angSchaltL", Index.ToString());
            AddNode(cap, "bautiExtDeck", "");
            AddManholeCap(cap, diameter, isybauVersion);
        }

        /// <summary>
        /// Passing false for notIfEmpty means bfkt, bgeldeckelhohe and sblkanzahl are written even
        /// when empty. sblkanzahl is the number of entries in ConnectedPipeList. The groupSubpart
        /// created here sits inside the caller's groupSubpart, and it replaces the outer one in
        /// parents.
        /// </summary>
        void AddManholeData_17(XElement nodeElement, GarvotorSchacht s, bool isAtConnector, IsybauVersions isybauVersion)
        {
            AddNode(nodeElement, "bfkt", this.GetManholeFunction(s, isAtConnector), false);
            AddNode(nodeElement, "bgeldeckelhohe", this.FormatedString(s.SchachtTiefeVonGelaende, 2), false);
            AddNode(nodeElement, "ber_BWMateria11", "TEC");
            AddNode(nodeElement, "ber_BWForm11", "RE");
            AddNode(nodeElement, "ber_BWVariante11", "1");
            AddNode(nodeElement, "sblkanzahl", s.ConnectedPipeList.Count.ToString(), false);
            XElement upperPart = AddGroup(nodeElement, "groupAufbau");
            AddUpperPart(upperPart, s);
            XElement subPart = AddGroup(nodeElement, "groupSubpart");
            this.WriteSubPart(s, subPart, isybauVersion);
        }

        /// <summary>
        /// Width and depth are both getAufbauDiameter, formatted to two decimals. The material code
        /// is always looked up with ISYBAU_2013, whatever the target version.
        /// </summary>
        void AddUpperPart(XElement upperPart, GarvotorSchacht s)
        {
            AddNode(upperPart, "ber_BWForm1", "RE");
            AddNode(upperPart, "ber_BWMateria1", "TEC");
            AddNode(upperPart, "isynorm", "1100");
            AddNode(upperPart, "biabmessx", this.FormatedString(s.getAufbauDiameter(), 2));
            AddNode(upperPart, "biabmessy", this.FormatedString(s.getAufbauDiameter(), 2));
            AddNode(upperPart, "ber_BWVariante", WeldeLin.Get().getMatBezISYBAU(s.MatTopSection, IsybauVersions.ISYBAU_2013));
        }

        /// <summary>
        /// A single cap goes into groupDeckel2 inside the manhole data, and entry shafts are not
        /// written. The form enum is written through ToString, so the default gives "R".
        /// </summary>
        private void AddManholeData_06_13(XElement nodeElement, GarvotorSchacht s, bool isAtConnector,
            IsybauVersions isybauVersion, CoverForm form = CoverForm.R)
        {
            AddNode(nodeElement, "bfkt", this.GetManholeFunction(s, isAtConnector), false);
            AddNode(nodeElement, "bgeldeckelhohe", this.FormatedString(s.SchachtTiefeVonGelaende, 2), false);
            XElement capElement = AddGroup(nodeElement, "groupDeckel2");
            AddManholeCap(capElement, s.DeckelDurchmesser, isybauVersion);
            XElement upperPart = AddGroup(nodeElement, "groupAufbau");

            AddNode(upperPart, "ber_BWForm1", form.ToString(), false);
            AddNode(upperPart, "ber_BWMateria1", "TEC");
            AddNode(upperPart, "isynorm", "1100");
            AddNode(upperPart, "biabmessx", this.FormatedString(s.getAufbauDiameter(), 2));
            AddNode(upperPart, "biabmessy", this.FormatedString(s.getAufbauDiameter(), 2));
            AddNode(upperPart, "ber_BWVariante", WeldeLin.Get().getMatBezISYBAU(s.MatTopSection, IsybauVersions.ISYBAU_2013));

            XElement subPart = AddGroup(nodeElement, "groupSubpart");
            WriteSubPart(s, subPart, isybauVersion);
        }
        
        /// <summary>
        /// The status starts as Vorhanden. If TestIsFinalized returns false, it drops to Geplant
        /// and a warning naming the object is logged. The status is written as the enum's integer
        /// value. erfass_dat is added only for finalized objects, taken from
        /// TotalFinalizationReal's string form.
        /// </summary>
        private void AddStatusAndDate(XElement activeGroup, weldelinObjekt sewerObject)
        {
            IsybauStatus state = IsybauStatus.Vorhanden;
            bool isDealtWith = sewerObject.TestIsFinalized();
            if (!isDealtWith)
            {
                state = IsybauStatus.Geplant;
                GARVOTOR_errorList._Instance.addWarning($"Daten von {sewerObject.ToString()} sind noch nicht fertig bearbeitet.");
            }
            AddNode(activeGroup, "status_erhebung", ((int)state).ToString());
            if (isDealtWith) AddNode(activeGroup, "erfass_dat", $"{sewerObject.TotalFinalizationReal}");
        }

        /// <summary>
        /// The coordinates arrive already formatted, and the fourth argument is stored as
        /// erfass_dat.
        /// </summary>
        void AddPoint(XElement activeGroup, String X, String Y, String Z, String ponitAttrib)
        {
            AddNode(activeGroup, "ixvalue", X);
            AddNode(activeGroup, "iyvalue", Y);
            AddNode(activeGroup, "izvalue", Z);
            AddNode(activeGroup, "erfass_dat", ponitAttrib);
            AddNode(activeGroup, "objLageInfo", "TEC");
            AddNode(activeGroup, "objLageDat", "TEC");
        }

        /// <summary>
        /// Each edge becomes a gruKante holding a start point gru3DPKT and an end point gru3DPKT1.
        /// Both are created through AddGroup, so parents ends up pointing at this edge's points.
        /// </summary>
        void AddEdge(XElement polygonGroup, IsybauEdge edge)
        {
            XElement actEdge = AddGroup(polygonGroup, "gruKante");
            XElement actPoint = AddGroup(actEdge, "gru3DPKT");
            AddPoint(actPoint, edge.FormatedStartX, edge.FormatedStartY, edge.FormatedStartZ, edge.PointArrtibStart);
            actPoint = AddGroup(actEdge, "gru3DPKT1");
            AddPoint(actPoint, edge.FormatedEndX, edge.FormatedEndY, edge.FormatedEndZ, edge.PointArrtibEnd);
        }

        /// <summary>
        /// Writes the pipe's topology from the buffer object: inflow and outflow node names and
        /// types, their preformatted heights, the length to two decimals, and the material string
        /// into rbaulaenge1. The edge is returned so the caller can append further children.
        /// </summary>
        XElement AddSematicEdge(XElement facilityElement, int typ, isybauBufferObject iH)
        {
            XElement actEdge = AddGroup(facilityElement, "gruKante");
            AddNode(actEdge, "ee_type", typ.ToString());
            AddNode(actEdge, "knotenAuf11", iH.knotenZulauf);
            AddNode(actEdge, "kotZulRohr0", iH.knotenTypZulauf);
            AddNode(actEdge, "knotenAb11", iH.knotenAblauf);
            AddNode(actEdge, "kotAblRohr0", iH.knotenTypAblauf);
            AddNode(actEdge, "rAuslaufhoeC1", iH.formatedZulaufZ);
            AddNode(actEdge, "rauslaufhoe1", iH.formatedAblaufZ);
            AddNode(actEdge, "rgelaenlang", this.FormatedString(iH.length, 2));
            AddNode(actEdge, "rbaulaenge1", iH.material);
            return actEdge;
        }

        void AddPipePolygon2006_13(XElement geoDataGroup, GarvotorHaltung pipe,
            isybauBufferObject iH)
        {
            XElement gruFlaec;
            // With no buffered edges, the pipe is written as a single straight line in groupLinie,
            // running from Haltungsende to Haltungsanfang. The early return skips the polygon
            // branch.
            if (iH.kanten.Count == 0)
            {
                gruFlaec = AddGroup(geoDataGroup, "groupLinie");
                AddEdge(gruFlaec, new IsybauEdge
                {
                    start = pipe.Haltungsende,
                    PointArrtibStart = "2000-01-01",
                    ende = pipe.Haltungsanfang,
                    PointArrtibEnd = "2000-01-01"
                });
                return;
            }

            XElement polygon = AddGroup(geoDataGroup, "groupPolygon");
            gruFlaec = AddGroup(polygon, "groupGeometrie");
            XElement gruPoly = gruFlaec;
            AddNode(gruFlaec, "srsName", "EPSG:3435");
            foreach (IsybauEdge edge in iH.kanten) AddEdge(gruPoly, edge);
        }

        /// <summary>
        /// Always writes a polygon chain. The first edge runs from Manhole2's center, at the pipe
        /// end's height, to Haltungsende. Then come the buffered edges, or one straight edge from
        /// end to start. The last edge runs from Haltungsanfang to Manhole1's center, at the
        /// start's height. With no buffered edges, this gives exactly three edges. The connecting
        /// edges stay level because each shaft point borrows the Z of its pipe end.
        /// </summary>
        void AddPipePolygon2017(XElement geomDataGroup, GarvotorHaltung pipe, isybauBufferObject iH)
        {
            XElement gruFlaec = AddGroup(geomDataGroup, "groupPolygon");
            gruFlaec = AddGroup(gruFlaec, "groupGeometrie");
            XElement gruPoly = gruFlaec;
            AddNode(gruFlaec, "srsName",  "EPSG:3435");
            AddEdge(gruPoly, new IsybauEdge
            {
                start = new GeoPoint3D((pipe.Manhole2.Schachtmitte).X,
                    (pipe.Manhole2.Schachtmitte).Y, (pipe.Haltungsende).Z),
                PointArrtibStart = "2017-08-03",
                ende = pipe.Haltungsende,
                PointArrtibEnd = "2000-01-01"
            });
            if (iH.kanten.Count > 0)
                foreach (IsybauEdge edge in iH.kanten)
                    AddEdge(gruPoly, edge);
            else
                AddEdge(gruPoly, new IsybauEdge
                {
                    start = pipe.Haltungsende,
                    PointArrtibStart = "2000-01-01",
                    ende = pipe.Haltungsanfang,
                    PointArrtibEnd = "2000-01-01"
                });

            AddEdge(gruPoly, new IsybauEdge
            {
                start = pipe.Haltungsanfang,
                PointArrtibStart = "2000-01-01",
                ende = new GeoPoint3D((pipe.Manhole1.Schachtmitte).X,
                    (pipe.Manhole1.Schachtmitte).Y, (pipe.Haltungsanfang).Z),
                PointArrtibEnd = "2017-08-03"
            });
        }

        void WriteCoordsSys(XElement geoGroup, IsybauVersions isybauVersion, string coordSys)
        {
            // This relies on the enum's ordering: only versions whose value compares greater than
            // ISYBAU_2013 can get an srsName here.
            if (isybauVersion > IsybauVersions.ISYBAU_2013)
            {
                if (coordSys != "")
                {
                    AddNode(geoGroup, "srsName", coordSys, false);
                }
            }
        }

        /// <summary>
        /// Looks the short code up in material. An unknown code logs an error naming the code and
        /// the object, then returns an empty string instead of throwing.
        /// </summary>
        string GetMaterial(string objName, string mStr)
        {
            if (material.ContainsKey(mStr))
                return material[mStr];
            GARVOTOR_errorList._Instance.addError(@"Das Material-Kürzel " + mStr + @" ist nicht nach ISYBAU normiert. Objekt: " + objName + @" .");
            return string.Empty;
        }

        /// <summary>
        /// Builds year-month-day from local time, zero-padding month and day to two digits (month 3
        /// and day 5 become 03 and 05). The year is written unpadded.
        /// </summary>
        string GetDate()
        {
            StringBuilder sb = new StringBuilder();
            var now=DateTime.Now;
            sb.Append(now.Year.ToString() + "-" + $"{now.Month:D2}" + "-" + $"{now.Day:D2}");
            return sb.ToString();
        }

        /// <summary>
        /// Clears parents and reseeds groupBauwerk with the facility element, so later lookups
        /// start from the facility.
        /// </summary>
        void ResetDict()
        {
            parents.Clear();
            parents.Add("groupBauwerk", this.facilityElement);
        }
        /// <summary>
        /// Appends a new top-level element under rootNode. Afterwards parents holds only that
        /// element.
        /// </summary>
        void AddUpperlevel(string name)
        {
            parents.Clear();
            XElement newElement = new XElement(this.xmlns + name);
            this.rootNode.Add(newElement);
            parents.Add(name, newElement);
        }

        /// <summary>
        /// Appends the named child and registers it under its name. Any earlier entry for the name
        /// is removed first, so parents always maps a group name to the newest element created with
        /// it.
        /// </summary>
        XElement AddGroup(XElement parent, string name)
        {
            XElement newElement = new XElement(this.xmlns + name);
            parent.Add(newElement);
            if (parents.ContainsKey(name))
                parents.Remove(name);
            parents.Add(name, newElement);
            return newElement;
        }

        /// <summary>
        /// When notIfEmpty is true and content is the empty string, nothing is added. Otherwise the
        /// element is created with the text content. This overload does not touch parents.
        /// </summary>
        void AddNode(XElement parent, string name, string content, bool notIfEmpty = false)
        {
            if (notIfEmpty && content == "")
                return;
            XElement newElement = new XElement(this.xmlns + name, content);
            parent.Add(newElement);
        }

        /// <summary>
        /// Returns an empty element so the caller can add children. Unlike AddGroup, the element is
        /// not registered in parents.
        /// </summary>
        XElement AddNode(XElement parent, string name)
        {
            XElement newElement = new XElement(this.xmlns + name);
            parent.Add(newElement);
            return newElement;
        }
    }
}
