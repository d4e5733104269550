/*
 * Works out where the drainage pipes connected to a manhole meet inside it, and builds quantity
 * take-off items for that manhole. CreateAxisCutPoints fills intersecRain and intersecDirt
 * separately for rainwater and foul-water pipes. For each type it picks a main pipe pair and
 * intersects the two pipes, then intersects every remaining side pipe against that main axis. A
 * single pipe of a type is projected onto the manhole centre instead. getCenterPointAxis builds
 * both lists on demand and serves them as per-pipe axis centres for combined-system manholes. The
 * rest of the file adds piece and depth items, pavement cut and fill wrappers, and trench shoring
 * lengths whose formula depends on the manhole shape and the global shoring mode.
 */
using WeldeLin.Properties;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using static System.Math;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.StyleFormatConditions;
using GeometrieManager;
using solsaBex;
using solvino;
using static solvino.Einheiten;
using lorlaZa;
using dalbetia;
namespace WeldeLin
{
    public partial class GarvotorSchacht : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorSchacht>, IGlobalChangeable, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable
    {
        /// <summary>
        /// Builds two lines parallel to the axis from schachtmitte to manholePoint2, offset by
        /// +dist/2 and -dist/2, and intersects each with the base circle. For dist 0.4 the offsets
        /// are 0.2 to either side. Each intersection is ranked against its own line's midpoint, and
        /// the first ranked point is taken. If an intersection fails, that output keeps the value
        /// of a freshly constructed GeoPoint.
        /// </summary>
        public void calcAxisPointsKombi(double dist, GeoPoint manholePoint2, out GeoPoint leftP, out GeoPoint rightP)
        {
            leftP = new GeoPoint();
            rightP = new GeoPoint();
            GeoLine geoLine = new GeoLine(schachtmitte, manholePoint2);
            GeoLine geoLine2 = geoLine.CreateParallel(dist / 2.0);
            GeoLine geoLine3 = geoLine.CreateParallel(-1.0 * dist / 2.0);
            GeoArc geoArc = new GeoArc();
            // The circle is centred on schachtmitte with radius basisDurchmesser/2, so a 1.0 m
            // base gives a 0.5 m radius.
            bool flag = geoArc.CreateCircle(schachtmitte.X, schachtmitte.Y, basisDurchmesser / 2.0);

            GeoToolIntersection geoToolIntersection = new GeoToolIntersection();
            geoToolIntersection.SetData(geoLine2, geoArc);
            GeoPoint sortP = new GeoPoint();
            geoLine2.GetMidpoint(ref sortP);
            geoToolIntersection.SetSortPoint(sortP);
            if (geoToolIntersection.Perform())

            {
                GeoToolIntersectionPoint first = geoToolIntersection.GetFirst();
                leftP.X = first.X;
                leftP.Y = first.Y;
            }

            geoToolIntersection.SetData(geoLine3, geoArc);
            // sortP is reused and overwritten with the second line's midpoint, so the right point
            // is ranked against geoLine3 and not against the first line.
            geoLine3.GetMidpoint(ref sortP);
            geoToolIntersection.SetSortPoint(sortP);
            if (geoToolIntersection.Perform())

            {
                GeoToolIntersectionPoint first2 = geoToolIntersection.GetFirst();
                rightP.X = first2.X;
                rightP.Y = first2.Y;
            }
        }

        /// <summary>
        /// p1 lies on the base circle at the first main-axis angle. p2 uses the second angle only
        /// when it is strictly positive; otherwise p2 is the opposite point, angle + π. With angle
        /// 0.5 and no second pipe, p2 sits at about 3.642 rad. With no rain intersections at all,
        /// the points fall at angles 0 and π.
        /// </summary>
        public void GetMainAxisIntersecPoints(out GeoPoint p1, out GeoPoint p2)
        {
            GetMainAxisAngle(out var angle, out var angle2);
            p1 = GetCircleIntersectByAngle(angle);
            if (angle2 > 0.0)

            {
                p2 = GetCircleIntersectByAngle(angle2);
            }
            else

            {
                p2 = GetCircleIntersectByAngle(angle + Math.PI);
            }
        }

        /// <summary>
        /// CalculatePointVector places a point at distance basisDurchmesser/2 from schachtmitte in
        /// the given direction. The angle is in radians, since callers add Math.PI for the opposite
        /// side.
        /// </summary>
        public GeoPoint GetCircleIntersectByAngle(double angle)
        {
            GeoPoint result = new GeoPoint();
            GeoTool.Get().CalculatePointVector(schachtmitte, basisDurchmesser / 2.0, angle, ref result);
            return result;
        }

        /// <summary>
        /// Only the first rain intersection is read, and foul-water intersections are ignored.
        /// angle2 = -1 marks "no second pipe". Its pipeList order comes from getMainCut, which adds
        /// pipe1 first and pipe2 second.
        /// </summary>
        public void GetMainAxisAngle(out double angle1, out double angle2)
        {
            angle1 = 0.0;
            angle2 = -1.0;
            if (intersecRain.Count < 1)

            {
                return;
            }

            angle1 = intersecRain[0].pipeList[0].nearestAxisAngle(this);
            if (intersecRain[0].pipeList.Count > 1)

            {
                angle2 = intersecRain[0].pipeList[1].nearestAxisAngle(this);
            }
        }

        /// <summary>
        /// Returns the first pipe, in this manhole's list order, that also appears in other's list
        /// when compared with Equals. Returns null when the two manholes share no pipe.
        /// </summary>
        private GarvotorHaltung FindCommonSewer(GarvotorSchacht other)
        {
            foreach (GarvotorHaltung connectedPipe in connectedPipeList)

            {
                foreach (GarvotorHaltung connectedPipe2 in other.connectedPipeList)

                {
                    if (connectedPipe.Equals(connectedPipe2))

                    {
                        return connectedPipe2;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns false only when this manhole is combined (Kombi), it shares a pipe with other,
        /// and that pipe's own EntwaesserungsTyp equals sewerType. Every other case returns true,
        /// including when no pipe is shared.
        /// </summary>
        public bool TestConnectedPipesSystem(entwTypeList sewerType, GarvotorSchacht other)
        {
            if (EntwaesserungsTyp != entwTypeList.Kombi)

            {
                return true;
            }

            GarvotorHaltung garvotorHaltung = FindCommonSewer(other);
            if (garvotorHaltung == null)

            {
                return true;
            }

            if (garvotorHaltung.EntwaesserungsTyp == sewerType)

            {
                return false;
            }

            return true;
        }

        public GeoPoint getCenterPointAxis(GarvotorHaltung pipe, out bool isError)
        {
            // The lists are rebuilt when either is null. This happens before the Kombi check, so
            // it also runs for manholes of other types.
            if (intersecDirt == null || intersecRain == null)

            {
                CreateAxisCutPoints();
            }

            isError = false;
            if (entwaesserungsType != entwTypeList.Kombi)

            {
                return schachtmitte;
            }

            // Pipes whose parent type is rainwater use the rain list. Pipes of every other parent
            // type are looked up in the foul-water list.
            if (pipe.GetDewateringTypeParent() == entwTypeList.Regenwasser)

            {
                return getIntersecPoint(intersecRain, pipe, out isError);
            }

            return getIntersecPoint(intersecDirt, pipe, out isError);
        }

        /// <summary>
        /// Returns the point of the first intersection, in list order, whose pipeList contains
        /// pipe. If no entry contains it, isError is set and the manhole centre is returned as a
        /// fallback.
        /// </summary>
        private GeoPoint getIntersecPoint(List<pipeIntersection> pList, GarvotorHaltung pipe, out bool isError)
        {
            isError = false;
            foreach (pipeIntersection p in pList)

            {
                foreach (GarvotorHaltung pipe2 in p.pipeList)

                {
                    if (pipe2.Equals(pipe))

                    {
                        return p.gp;
                    }
                }
            }

            isError = true;
            return schachtmitte;
        }

        /// <summary>
        /// Both lists are replaced with new instances on every call, so earlier results are
        /// discarded rather than merged.
        /// </summary>
        public void CreateAxisCutPoints()
        {
            intersecRain = new List<pipeIntersection>();
            List<GarvotorHaltung> pipeListeByType = getPipeListeByType(entwTypeList.Regenwasser);
            CreateCutPointsByType(pipeListeByType, intersecRain);
            intersecDirt = new List<pipeIntersection>();
            List<GarvotorHaltung> pipeListeByType2 = getPipeListeByType(entwTypeList.Schmutzwasser);
            CreateCutPointsByType(pipeListeByType2, intersecDirt);
        }

        /// <summary>
        /// Picks the pipe segment at this manhole's end. For Manhole1 the start segment is used
        /// reversed (EP to SP); otherwise the end segment runs SP to EP. schachtmitte is then
        /// projected onto that line, and the resulting point is stored. The meet classification and
        /// distance are not used.
        /// </summary>
        private pipeIntersection CreateSinglePoint(GarvotorHaltung locPipe)
        {
            GeoPoint geoPoint = null;
            GeoPoint geoPoint2 = null;
            if (Equals(locPipe.Manhole1))

            {
                geoPoint = new GeoPoint(locPipe.startSegment.EP.X, locPipe.startSegment.EP.Y);
                geoPoint2 = new GeoPoint(locPipe.startSegment.SP.X, locPipe.startSegment.SP.Y);
            }
            else

            {
                geoPoint = new GeoPoint(locPipe.endSegment.SP.X, locPipe.endSegment.SP.Y);
                geoPoint2 = new GeoPoint(locPipe.endSegment.EP.X, locPipe.endSegment.EP.Y);
            }

            GeoPoint ipoint = new GeoPoint();
            double distance = 0.0;
            GeoTool.MeetPointDef meetPointDef = GeoTool.Get().CheckPointOnLineDistance(geoPoint, geoPoint2, schachtmitte, ref ipoint, out distance);
            return new pipeIntersection(ipoint.X, ipoint.Y, locPipe);
        }

        /// <summary>
        /// With fewer than two pipes, or when no main pair is found, only the one-pipe case adds a
        /// point; zero pipes adds nothing. When findMainPipes succeeds but leaves pipe2 null,
        /// getMainCut returns null, and the error branch below logs noCutPoint.
        /// </summary>
        private void CreateCutPointsByType(List<GarvotorHaltung> tempList, List<pipeIntersection> intersectionList)
        {
            if (!findMainPipes(tempList, out var pipe, out var pipe2))

            {
                if (tempList.Count == 1)

                {
                    pipeIntersection pipeIntersection = CreateSinglePoint(tempList[0]);
                    if (pipeIntersection != null)

                    {
                        intersectionList.Add(pipeIntersection);
                    }

                    return;
                }

                return;
            }

            pipeIntersection mainCut = getMainCut(pipe, pipe2);
            if (mainCut != null)

            {
                intersectionList.Add(mainCut);
            }
            else

            {
                // Without a main cut the side pipes have no reference axis, so the method stops
                // here.
                GARVOTOR_errorList._Instance.addError(ToString() + Resources.getMsg("noCutPoint"));
                return;
            }

            // With exactly two pipes the main cut already covers both.
            if (tempList.Count <= 2)

            {
                return;
            }

            // Every pipe other than the main pair gets a secondary cut against the main axis.
            // Pipes whose cut is null are left out of the list.
            foreach (GarvotorHaltung temp in tempList)

            {
                if (!temp.Equals(pipe))

                {
                    if (!temp.Equals(pipe2))

                    {
                        pipeIntersection secondaryCut = getSecondaryCut(mainCut, pipe, pipe2, temp);
                        if (secondaryCut != null)

                        {
                            intersectionList.Add(secondaryCut);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The side pipe's end segment is always used, and LineChangeLength is applied to it with
        /// 0.0 and basisDurchmesser before the intersection test. The segment is tested against two
        /// legs: pipe1.Haltungsende to the main cut, then the main cut to pipe2.Haltungsanfang.
        /// Because of &amp;&amp;, the second test runs only if the first leg is not an absolute
        /// meet. So meetPoint holds the first leg's point whenever that leg matches.
        /// </summary>
        private pipeIntersection getSecondaryCut(pipeIntersection mainCut, GarvotorHaltung pipe1, GarvotorHaltung pipe2, GarvotorHaltung sidePipe)
        {
            GeoPoint meetPoint = new GeoPoint();
            GeoPoint geoPoint = new GeoPoint(sidePipe.endSegment.SP.X, sidePipe.endSegment.SP.Y);
            GeoPoint geoPoint2 = new GeoPoint(sidePipe.endSegment.EP.X, sidePipe.endSegment.EP.Y);
            bool flag = GeoTool.Get().LineChangeLength(ref geoPoint, ref geoPoint2, 0.0, basisDurchmesser);
            if (GeoTool.Get().GetMeetPoint(pipe1.Haltungsende, mainCut.gp, geoPoint, geoPoint2, ref meetPoint) != GeoTool.MeetPointDef.MeetAbsolute && GeoTool.Get().GetMeetPoint(mainCut.gp, pipe2.Haltungsanfang, geoPoint, geoPoint2, ref meetPoint) != GeoTool.MeetPointDef.MeetAbsolute)

            {
                return null;
            }

            // A meet point outside the base circle shows a modal MessageBox naming the manhole and
            // both main pipes, and the side pipe gets no cut.
            if (!isPointInManhole(meetPoint))

            {
                MessageBox.Show(Resources.getMsg("notCrossing") + Nummer + Resources.getMsg("between") + pipe1.ToString() + Resources.getMsg("andLong") + pipe2.ToString() + Resources.getMsg("atBuild"));
                return null;
            }

            return new pipeIntersection(meetPoint.X, meetPoint.Y, sidePipe);
        }

        /// <summary>
        /// The boundary counts as inside. With basisDurchmesser 1.2 the radius is 0.6, so a point
        /// 0.6 away is inside and one 0.61 away is outside.
        /// </summary>
        private bool isPointInManhole(GeoPoint gp)
        {
            if (GeoTool.Get().PointDistance(gp, Schachtmitte) > basisDurchmesser / 2.0)

            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Intersects pipe1's end segment with pipe2's start segment. The meet classification is
        /// ignored, so only the inside-manhole check decides whether the point is kept. The stored
        /// pipe order, pipe1 then pipe2, is the order GetMainAxisAngle reads.
        /// </summary>
        private pipeIntersection getMainCut(GarvotorHaltung pipe1, GarvotorHaltung pipe2)
        {
            GeoPoint meetPoint = new GeoPoint();
            if (pipe1 == null)

            {
                return null;
            }

            if (pipe2 == null)

            {
                return null;
            }

            GeoTool.Get().GetMeetPoint(pipe1.endSegment.SP, pipe1.endSegment.EP, pipe2.startSegment.SP, pipe2.startSegment.EP, ref meetPoint);
            if (!isPointInManhole(meetPoint))

            {
                return null;
            }

            pipeIntersection pipeIntersection = new pipeIntersection(meetPoint.X, meetPoint.Y, pipe1);
            pipeIntersection.addPipe(pipe2);
            return pipeIntersection;
        }

        /// <summary>
        /// pipe1 is the first pipe whose Manhole2 is this manhole. pipe2 is the first other pipe in
        /// pipe1's strang. The method returns true once the strang is found, even if no pipe2 was
        /// found.
        /// </summary>
        private bool findMainPipes(List<GarvotorHaltung> tmpList, out GarvotorHaltung pipe1, out GarvotorHaltung pipe2)
        {
            pipe1 = null;
            pipe2 = null;
            if (tmpList.Count < 2)

            {
                return false;
            }

            foreach (GarvotorHaltung tmp in tmpList)

            {
                if (tmp.Manhole2.Equals(this))

                {
                    pipe1 = tmp;
                    break;
                }
            }

            WeldeLinstrang strangOfPipe = WeldeLin.Get().getStrangOfPipe(pipe1);
            if (strangOfPipe == null)

            {
                return false;
            }

            foreach (GarvotorHaltung tmp2 in tmpList)

            {
                if (!tmp2.Equals(pipe1))

                {
                    if (strangOfPipe.isPipeInStrang(tmp2))

                    {
                        pipe2 = tmp2;
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// When no pipes are connected, setLinkToPipesManhole(this, false) is called first, and the
        /// loop then filters whatever connectedPipeList holds afterwards. Filtering uses each
        /// pipe's parent dewatering type.
        /// </summary>
        private List<GarvotorHaltung> getPipeListeByType(entwTypeList mType)
        {
            List<GarvotorHaltung> list = new List<GarvotorHaltung>();
            if (connectedPipeList.Count == 0)

            {
                WeldeLin.Get().setLinkToPipesManhole(this, false);
            }

            foreach (GarvotorHaltung connectedPipe in connectedPipeList)

            {
                if (connectedPipe.GetDewateringTypeParent() == mType)

                {
                    list.Add(connectedPipe);
                }
            }

            return list;
        }

        /// <summary>
        /// CalcPosPerObj and calcPauschal append to numericQuantities, so without this reset
        /// repeated calculations would accumulate duplicate items.
        /// </summary>
        public void ClearQuantities()
        {
            aushubMengeListe.Clear();
            numericQuantities.Clear();
        }

        /// <summary>
        /// Adds one piece item with quantity 1.0 and the base diameter, but only when take-off is
        /// enabled for this OZ and cost carrier.
        /// </summary>
        public void CalcPosPerObj()
        {
            string individualOZByType = GetIndividualOZByType(isl_mengenTypen.Schacht);
            if (!WeldeLin.Get().IsQuantityTakeOff(individualOZByType, QtoTypes.stck, KostentraegerID))
            {
                return;
            }

            string text = Resources.getMsg("manhole15");
            QuantityContainer quantityContainer = new QuantityContainer(individualOZByType, Einheiten.Einheit.Stck, text + " \r\n" + ToString(), QtoTypes.stck, cLink, isPrivate);
            quantityContainer.AddSingleQuantity(text, 1.0);
            quantityContainer.diameter = BasisDurchmesser;
            numericQuantities.Add(quantityContainer);
        }

        /// <summary>
        /// Existing manholes get no item. The rated depth is Schachttiefe minus the thickness of
        /// parts that have their own OZ. For example, 3.20 minus 0.45 gives 2.75. If those parts
        /// total under 0.01, an info error is logged and nothing is added.
        /// </summary>
        public void calcPauschal()
        {
            if (IsExisting)
            {
                return;
            }

            refreshOZandBonus();
            double ratedDepth = Schachttiefe;
            double thickness_PartsWithOZ = GetThickness_PartsWithOZ();
            if (thickness_PartsWithOZ < 0.01)

            {
                GARVOTOR_errorList._Instance.addError(ToString() + Resources.getMsg("noManholeDeep"), ISL_ErrorTyp.Info);
                return;
            }

            ratedDepth = Schachttiefe - thickness_PartsWithOZ;
            // The diameter is truncated to millimetres, so 1.0 gives 1000 and 0.9999 gives 999.
            int diameterMm = (int)(basisDurchmesser * 1000.0);
            string manholeAsmeterOZ = clsManholeAsMeterTool.getManholeAsmeterOZ(ratedDepth, diameterMm, entwaesserungsType);
            Einheit unitFromLV = WeldeLin.Get().GetUnitFromLV(manholeAsmeterOZ, Einheit.keine);
            if (!WeldeLin.Get().IsQuantityTakeOff(manholeAsmeterOZ, QtoTypes.stdgm, KostentraegerID))
            {
                return;
            }

            string text = Resources.getMsg("manhole") + diameterMm;
            // When the bill of quantities unit for this OZ is h, the quantity is the rated depth
            // in metres. Otherwise the item text changes and the quantity is a flat 1.0 labelled
            // depthCentimetre. The container unit is h in both cases.
            if (unitFromLV != Einheit.h)

            {
                text = Resources.getMsg("multInteriorConcret") + diameterMm;
            }

            QuantityContainer quantityContainer = new QuantityContainer(manholeAsmeterOZ, Einheit.h, text + " \r\n" + ToString(), QtoTypes.stdgm, cLink, isPrivate);
            quantityContainer.diameter = BasisDurchmesser;
            if (unitFromLV != Einheit.h)

            {
                quantityContainer.AddSingleQuantity(Resources.getMsg("depthCentimetre"), 1.0);
            }
            else

            {
                quantityContainer.AddSingleQuantity(Resources.getMsg("depthMetre"), ratedDepth);
            }

            numericQuantities.Add(quantityContainer);
        }

        /// <summary>
        /// Returns null when there is no old pavement; otherwise returns a new wrapper set up with
        /// the old pavement and cutBack. getFillPavement does the same with newPAvement.
        /// </summary>
        public garvotor_interface_oberbauten3D_sewerPavement getCutPavement()
        {
            garvotor_interface_oberbauten3D_sewerPavement iF_CreateSewerPavement = null;
            if (oldPAvement != null)

            {
                iF_CreateSewerPavement = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSewerPavement();
                iF_CreateSewerPavement.IF_SetOberbau(oldPAvement);
                iF_CreateSewerPavement.IF_SetCutback(cutBack);
            }

            return iF_CreateSewerPavement;
        }

        public garvotor_interface_oberbauten3D_sewerPavement getFillPavement()
        {
            garvotor_interface_oberbauten3D_sewerPavement iF_CreateSewerPavement = null;
            if (newPAvement != null)

            {
                iF_CreateSewerPavement = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSewerPavement();
                iF_CreateSewerPavement.IF_SetOberbau(newPAvement);
                iF_CreateSewerPavement.IF_SetCutback(cutBack);
            }

            return iF_CreateSewerPavement;
        }

        /// <summary>
        /// Sums the layer thicknesses and rounds to three decimals. Math.Round uses banker's
        /// rounding, so an exact midpoint goes to the even digit. For example, 0.04 + 0.08 +
        /// 0.30000001 gives 0.42.
        /// </summary>
        private double getPavementCutThickness()
        {
            if (oldPAvement == null)

            {
                return 0.0;
            }

            double thickness = 0.0;
            foreach (garvotor_interface_oberbauten3D_schicht item in oldPAvement.IF_GetSchichten())

            {
                thickness += item.IF_GetDicke();
            }

            return Round(thickness, 3);
        }

        private double getPavementFillThickness()
        {
            if (newPAvement == null)

            {
                return 0.0;
            }

            double thickness = 0.0;
            foreach (garvotor_interface_oberbauten3D_schicht item in newPAvement.IF_GetSchichten())

            {
                thickness += item.IF_GetDicke();
            }

            return Round(thickness, 3);
        }

        /// <summary>
        /// Uses the pipe on which quantities were calculated; the fill type falls back to Boden
        /// when there is no such pipe.
        /// </summary>
        public fillType getFillType()
        {
            if (quantityCalculatedAtPipe != null)

            {
                return getFillType(quantityCalculatedAtPipe);
            }

            return fillType.Boden;
        }

        /// <summary>
        /// Samples the pipe's fill type at the station belonging to this manhole: station 0 if this
        /// is Manhole1, otherwise Haltungslaenge at the pipe end.
        /// </summary>
        public fillType getFillType(GarvotorHaltung locPipe)
        {
            fillType result = fillType.Boden;
            if (locPipe != null)

            {
                if (Equals(locPipe.Manhole1))

                {
                    result = locPipe.getFillType(0.0);
                }
                else

                {
                    result = locPipe.getFillType(locPipe.Haltungslaenge);
                }
            }

            return result;
        }

        /// <summary>
        /// A pipe parent decides the OZ itself. Any other parent is looked up by name when the
        /// manhole is at a connector, or by depth level as a manhole pit otherwise. A null parent
        /// yields an empty string.
        /// </summary>
        private string GetShoringOZ(weldelinObjekt parentObject, bool isFirst, double maxDepth)
        {
            string result = "";
            if (parentObject != null)

            {
                GarvotorHaltung garvotorHaltung = parentObject as GarvotorHaltung;
                if (garvotorHaltung != null)

                {
                    result = garvotorHaltung.getShoringOZManhole(this, isFirst, maxDepth);
                }
                else if (isAtConnector())

                {
                    result = WeldeLin.Get().GetOZbyName(Resources.getMsg("manhole"), this);
                }
                else

                {
                    result = WeldeLin.Get().getShoringOZbyLevel(maxDepth, this, Resources.getMsg("manholePit"));
                }
            }

            return result;
        }

        public QuantityContainer GetShoringQt(string oz)
        {
            return new QuantityContainer(oz, Einheiten.Einheit.h, Resources.getMsg("pitDepth") + ToString(), QtoTypes.pitDepth, cLink, isPrivate);
        }

        /// <summary>
        /// The nested initializer assigns ShortText on the existing D11CommentRow.position objects
        /// instead of replacing them. The OZ stays null until SetOzAndUnit is called.
        /// </summary>
        public QuantityContainer GetShoringHelpQt()
        {
            return new QuantityContainer(null, Einheiten.Einheit.m, Resources.getMsg("pitDepth") + ToString(), QtoTypes.pitDepth, cLink, isPrivate)
            {
                D11CommentRow =
                {
                    position =
                    {
                        ShortText = Resources.getMsg("shoringIFSegment")
                    }
                }
            };
        }

        /// <summary>
        /// Stores the result in trenchShoring, and only when take-off is enabled; in every other
        /// path the field keeps its previous value. Slope pits and the global isCoverInPipe setting
        /// skip shoring entirely.
        /// </summary>
        private void CreateTrenchShoring(weldelinObjekt parentObject, bool isPitSlope, bool isFirst)
        {
            if (isPitSlope || WeldeLin.Get().isCoverInPipe)
            {
                return;
            }

            double oldDeckHight = 0.0;
            QuantityContainer quantityContainer = null;
            if (parentObject != null)

            {
                GarvotorHaltung garvotorHaltung = parentObject as GarvotorHaltung;
                if (garvotorHaltung != null)

                {
                    quantityContainer = garvotorHaltung.GetHelpValDepth("", this, isFirst, out oldDeckHight);
                    if (!garvotorHaltung.IgnoreDin4124)

                    {
                        if (quantityContainer.FirstResult < WeldeLin.Get().verbauAbTiefe)

                        {
                            return;
                        }
                    }
                }
                else

                {
                    quantityContainer = GetShoringHelpQt();
                    // Any parent that is not a pipe is treated as GarvotorHausanschluss and
                    // supplies its pit depth.
                    quantityContainer.AddSingleQuantity(Resources.getMsg("shoringIfSegmentSoilPipe"), ((GarvotorHausanschluss)parentObject).getPitDepth());
                }
            }
            else

            {
                quantityContainer = GetShoringHelpQt();
                quantityContainer.AddSingleQuantity(Resources.getMsg("shoringIfSegmentSoilPipe"), SchachtGrubenVerbauTiefe);
            }

            // This check applies to every depth source, including pipes marked IgnoreDin4124. With
            // verbauAbTiefe 1.25, a depth of 1.10 gets no shoring.
            if (quantityContainer.FirstResult < WeldeLin.Get().verbauAbTiefe)

            {
                return;
            }

            string shoringOZ = GetShoringOZ(parentObject, isFirst, quantityContainer.FirstResult);
            if (WeldeLin.Get().IsQuantityTakeOff(shoringOZ, QtoTypes.Verbau, KostentraegerID))

            {
                quantityContainer.SetOzAndUnit(shoringOZ, Einheiten.Einheit.m);
                trenchShoring = new QuantityContainer(shoringOZ, Einheiten.Einheit.m, string.Format(Resources.getMsg("trenchShoringNEW"), this), QtoTypes.Verbau, cLink, isPrivate);
                trenchShoring.AddHelpValue(quantityContainer, Einheiten.Einheit.h);
                // The overhang is derived from the pit depth and feeds every shoring formula
                // below.
                double trenchShoringOverhang = WeldeLin.Get().GetTrenchShoringOverhang(SchachtGrubentiefe);
                if (manholeType == schachtTypeList.rund)

                {
                    if (WeldeLin.Get().ManholeShoringType == ManholeShoringTypes.twoSides)

                    {
                        // The two-sides formula uses the pit length, shoring depth and overhang.
                        // New manholes double it for both sides; existing ones skip the doubling
                        // and are halved further below.
                        trenchShoring.FromFormattableFunc<double, double, double>(FormulaCollection.AdditionalRectangle, ("AdditionalRectangle", SchachtGrubenLaenge), ("d_shoring", quantityContainer.FirstResult), ("waiverShoring", trenchShoringOverhang));
                        if (!IsExisting)

                        {
                            trenchShoring.AddFactor(2.0);
                        }
                    }
                    else if (WeldeLin.Get().ManholeShoringType == ManholeShoringTypes.fourStripes)

                    {
                        // An end manhole that already exists gets half of two sides. A new one
                        // with _NextPitWidth equal to -1, meaning no next pit, gets three sides,
                        // with !isFirst passed to GetThreeSides. Otherwise it gets four sides
                        // sized by the next pit width.
                        if (IsEndManhole)

                        {
                            if (IsExisting)

                            {
                                trenchShoring = GetTwoSidesHalf(shoringOZ, parentObject, quantityContainer.FirstResult, trenchShoringOverhang);
                            }
                            else if (_NextPitWidth == -1.0)

                            {
                                trenchShoring = GetThreeSides(shoringOZ, parentObject, quantityContainer.FirstResult, trenchShoringOverhang, !isFirst);
                            }
                            else

                            {
                                trenchShoring = GetFourSides(shoringOZ, parentObject, quantityContainer.FirstResult, trenchShoringOverhang, _NextPitWidth);
                            }
                        }
                        else

                        {
                            double trenchWidth;
                            if (parentObject is GarvotorHaltung tempPipe)

                            {
                                GarvotorHaltung nextPipeInStrang = getNextPipeInStrang(tempPipe);
                                if (nextPipeInStrang != null)

                                {
                                    // The width comes from the first trench station of the next
                                    // pipe in the strang.
                                    trenchWidth = nextPipeInStrang.TrenchStationList[0].GetSignificantTrechWidth().TotalWidth;
                                }
                                else

                                {
                                    // Returning here leaves trenchShoring as the container created
                                    // above, without a shape formula.
                                    GARVOTOR_errorList._Instance.addError(ToString() + Resources.getMsg("noPipeExpectingnot"));
                                    return;
                                }
                            }
                            else

                            {
                                trenchWidth = ((GarvotorHausanschluss)parentObject).lastPitWidth();
                            }

                            trenchShoring = GetFourSides(shoringOZ, parentObject, quantityContainer.FirstResult, trenchShoringOverhang, trenchWidth);
                        }
                    }
                    else if (WeldeLin.Get().ManholeShoringType == ManholeShoringTypes.full)

                    {
                        trenchShoring = GetThreeSides(shoringOZ, parentObject, quantityContainer.FirstResult, trenchShoringOverhang, !isFirst);
                    }
                }
                else if (manholeType == schachtTypeList.polygonal)

                {
                    // Polygonal manholes use a perimeter formula built from the pit ring length,
                    // the pipe pit widths, the depth and the overhang.
                    QuantityContainer pitWidthPipes = GetPitWidthPipes(shoringOZ);
                    trenchShoring.AddHelpValue(pitWidthPipes, Einheiten.Einheit.h);
                    trenchShoring.SetFormulas(Resources.getMsg("perimeter"), Resources.getMsg("UmfU3") + WeldeLin.F(UmringLaengeBaugrube) + Resources.getMsg("times") + WeldeLin.F(pitWidthPipes.FirstResult) + Resources.getMsg("trenchdepth") + WeldeLin.F(quantityContainer.FirstResult) + Resources.getMsg("overhang") + WeldeLin.F(trenchShoringOverhang) + Resources.getMsg("U3"));
                }

                if (isExisting)

                {
                    // Existing manholes get a half factor on whichever formula was applied above.
                    trenchShoring.AddHalfFactor();
                }

                trenchShoring.maxDepth = quantityContainer.FirstResult;
                trenchShoring.IsPrivate = isPrivate;
            }
        }
    }
}
