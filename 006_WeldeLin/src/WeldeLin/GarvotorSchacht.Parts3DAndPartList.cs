/*
 * Builds the 3D solids that draw a manhole and keeps its component list in step with a parts
 * table. CreateParts3D stacks the configured components upward from the shaft centre through
 * Create3DpartsShaft, and a running height carries each component's top to the next.
 * CreateSymbolic3D draws a three-piece outline instead (base cylinder, cone, top cylinder), sized
 * from the configured parts or from defaults. Polygonal structures also get a polyhedron and
 * simplified entry shafts. The part-list half moves components between standardShaft.Parts and a
 * DataTable keyed by "_Bezeichnung", counts them per name, and regenerates them;
 * FindBestConusAndRings fills a remaining height with a cone or cover plate plus adjusting rings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;
using lorlaZa;
using dalbetia;
using solsaBex;
using solvino;
using static solvino.Einheiten;
using solvino.CalleVia;
using talneRa;
using DevExpress.XtraEditors;
using DevExpress.CodeParser;
using DevExpress.Utils.Win;
using DevExpress.XtraVerticalGrid;
using DevExpress.Utils.Drawing;
using System.Data.Common;

namespace WeldeLin
{
    public partial class GarvotorSchacht : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorSchacht>, IGlobalChangeable, IRegenerateLocalGraphic, ICalleViaImportUpdatable
    {
        #region 3D

        /// <summary>
        /// Returns one cylinder from the shaft centre up to the cover centre, with a radius of half
        /// the base diameter and partHeight set to the vertical span. In placeholder mode the
        /// bottom drops by the floor thickness. For example, with centre Z 100, cover Z 103 and
        /// bodenstaerke 0.2, partHeight is 3.2 in placeholder mode and 3.0 otherwise.
        /// </summary>
        public pipe3D getCalcualtionZylinder(bool asPlaceHolder)
        {
            GeoPoint3D bottom = Schachtmitte.createCopy();

            GeoPoint3D deck = standardShaft.CenterCover.createCopy();
            if (asPlaceHolder)
            {
                //im Bauwerk auf dem Rohr befindet sich der Schacht, der Boden des Rohres geht weiter.
                bottom.Z -= bodenstaerke;
            }


            return new pipe3D(bottom, deck, (basisDurchmesser / 2), 20, true, GetManholeColorByType(), this, string.Format("{0}{1}Durchm.", this, Environment.NewLine))
            {
                diameter = basisDurchmesser,
                partHeight = deck.Z - bottom.Z
            };
        }

        /// <summary>
        /// Walks parts in list order, and lastZ always holds the top of the component placed so
        /// far. lowerZ, conusLower and higherZ are reused points whose Z is overwritten case by
        /// case, so the order of the list decides where each solid lands. A cone starts at lowerZ,
        /// which only the base and default cases move, so it sits on the last such section. Results
        /// go to the out list in the same order as the input.
        /// </summary>
        public static void Create3DpartsShaft(GarvotorSchacht manhole,List<GARVOTOR_Schachtbauteil> parts, GeoPoint3D lowerPoint, GeoPoint3D upperPoint, double lastZ, double deckelDurchmesser, double wandstaerke, double bodenstaerke, Color locColor, out List<SewerParts3D> parts3D)
        {

            parts3D = new List<SewerParts3D>();

            // The same value 20 that the other solid builders in this class pass as a literal.
            int teePoints = 20;
            GeoPoint3D lowerZ = lowerPoint.createCopy();
            GeoPoint3D middlePointLowerZ = lowerPoint.createCopy();
            GeoPoint3D higherZ = upperPoint.createCopy();//Draufsicht des Deckels
            GeoPoint3D conusLower = upperPoint.createCopy();

            foreach (GARVOTOR_Schachtbauteil item in parts)
            {
                switch (item.Bauteil_Typ)
                {
                    // The cone spans from lowerZ up to lastZ plus its height. The radius from
                    // Durchmesser_unten plus the wall goes with the lower point, and the one from
                    // Durchmesser_oben plus the wall goes with the upper point.
                    case IslSchachtbauteilTyp.Schachtkonus:
                        conusLower.Z = lastZ + item.Bauhoehe;
                        lastZ = conusLower.Z;
                        double innerCylinderWandstaerke = (item.Durchmesser_oben / 2) + item.Wandstaerke_Wand;
                        double innerCylinderDiameter = (item.Durchmesser_unten / 2) + item.Wandstaerke_Wand;
                        cone3D conus = new cone3D(lowerZ, conusLower, innerCylinderDiameter, innerCylinderWandstaerke, teePoints, locColor, manhole, item.Bezeichnung);
                        conus.partHeight = item.Bauhoehe;
                        conus.diameter = item.Durchmesser_unten;
                        conus.OZ = item.Ordnungszahl;
                        parts3D.Add(conus);

                        break;

                    // Rings and covers share one solid type, and GetSpecialHeights places them. A
                    // ring stacks on lastZ, while a cover hangs down from the cover elevation. The
                    // radius comes from the manhole's cover diameter rather than the item's own,
                    // but diameter still records Durchmesser_unten.
                    case IslSchachtbauteilTyp.Schachtabdeckung:
                    case IslSchachtbauteilTyp.Ausgleichsring:
                        //andheben bis zur Deckelhöhe, oder das Konus-teil ist am Ende
                        double lowerZHeight = 0;
                        //hole Parameter
                        higherZ.Z = GetSpecialHeights(out lowerZHeight, upperPoint.Z, lastZ, item.Bauhoehe, item.Bauteil_Typ);
                        //neue Unterkante
                        conusLower.Z = lowerZHeight;
                        lastZ = higherZ.Z;
                        pipe3D deckelScheibeZ = new pipe3D(conusLower, higherZ, (deckelDurchmesser / 2) + item.Wandstaerke_Wand, teePoints, true, locColor, manhole, item.Bezeichnung);
                        deckelScheibeZ.partHeight = item.Bauhoehe;
                        deckelScheibeZ.diameter = item.Durchmesser_unten;
                        deckelScheibeZ.OZ = item.Ordnungszahl;
                        parts3D.Add(deckelScheibeZ);
                        break;

                    case IslSchachtbauteilTyp.Schachtunterteil:
                        
                        // The base starts below lowerPoint by the floor thickness, so the floor
                        // slab is included in the solid.
                        GeoPoint3D lowerZUnterteil = new GeoPoint3D(lowerPoint.X, lowerPoint.Y, lowerPoint.Z-bodenstaerke);
                        double unterteilDurchmesserInner = (item.Durchmesser_unten / 2) + wandstaerke;
                                            
                        // The top works out to lowerPoint.Z plus Bauhoehe. For example, Z 100,
                        // bodenstaerke 0.15 and Bauhoehe 1.0 give a solid from 99.85 to 101.0, and
                        // lastZ becomes 101.0.
                        lowerZ.Z = lowerZUnterteil.Z + (item.Bauhoehe +bodenstaerke);
                        lastZ = lowerZ.Z;
                        // The radius uses the wandstaerke parameter, not the item's own
                        // Wandstaerke_Wand.
                        pipe3D unterteilZ = new pipe3D(lowerZUnterteil, lowerZ, unterteilDurchmesserInner, teePoints, true, locColor, manhole, item.Bezeichnung);

                        unterteilZ.partHeight = item.Bauhoehe;
                        unterteilZ.diameter = item.Durchmesser_unten;
                        unterteilZ.OZ = item.Ordnungszahl;
                        // The channel type is taken only when the entry is a
                        // GARVOTOR_SchachtUnterteil instance; a plain part keeps the default.
                        if (item is GARVOTOR_SchachtUnterteil unterteilItem) unterteilZ.GerinneTyp = unterteilItem.GerinneTyp;
                        parts3D.Add(unterteilZ);

                        break;

                    // Every other part type is stacked as a cylinder from lastZ to lastZ plus its
                    // height, which also moves lowerZ so that a following cone starts on top of
                    // it.
                    default:
                        middlePointLowerZ.Z = lastZ;
                        lowerZ.Z = lastZ + item.Bauhoehe;
                        lastZ = lowerZ.Z;
                        double innerCylinderWandstaerke2 = item.Wandstaerke_Wand;
                        // A foot support ring takes the manhole's wall thickness instead of its
                        // own.
                        if (item.Bauteil_Typ == IslSchachtbauteilTyp.Fussauflagerring) innerCylinderWandstaerke2 = wandstaerke;
                        double innerCylinderDiameter2 = (item.Durchmesser_unten / 2) + innerCylinderWandstaerke2;
                        pipe3D conus2 = new pipe3D(middlePointLowerZ, lowerZ, innerCylinderDiameter2, teePoints, true, locColor, manhole, item.Bezeichnung);
                        conus2.partHeight = item.Bauhoehe;
                        conus2.diameter = item.Durchmesser_unten;
                        conus2.OZ = item.Ordnungszahl;
                        parts3D.Add(conus2);

                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds objects3D from the component list. Fictive manholes return before the clear, so
        /// they keep whatever solids they already had.
        /// </summary>
        public void CreateParts3D()
        {
            if (manholeType == schachtTypeList.fiktiv)
            {
                return;
            }

            double floorLevel = Schachtmitte.Z;
            Color locColor = GetManholeColorByType();

            // Cleared before rebuilding because the builders below only append to the list.
            objects3D.Clear();

            if (manholeType == schachtTypeList.polygonal)
            {
                // Polygonal structures stack their parts from the building top instead of the
                // shaft floor, and that value also seeds the running height.
                floorLevel = buildingTop;
            }

            GeoPoint3D glob = new GeoPoint3D( standardShaft.CenterShaft.X,standardShaft.CenterShaft.Y, floorLevel);
            Create3DpartsShaft(this, standardShaft.Parts, glob, standardShaft.CenterCover, floorLevel, DeckelDurchmesser, wandstaerke, bodenstaerke, locColor, out List<SewerParts3D> parts3D);
            objects3D.AddRange(parts3D);

            if(manholeType == schachtTypeList.polygonal)
            {
                // The symbolic upper shaft is added only when no real components exist, so it
                // never overlaps stacked parts.
                bool createSymbolicShaft = false;
                if (standardShaft.Parts.Count == 0) createSymbolicShaft = true;
                createSpecialManhole(locColor, createSymbolicShaft);
            }
        }
        /// <summary>
        /// Returns the part's top Z and puts its bottom Z in lowerZ. For a ring with lastZ 102.5
        /// and height 0.1, the span is 102.5 to 102.6. For any other type with cover elevation
        /// 103.0 and height 0.1, the span is 102.9 to 103.0, whatever lastZ is.
        /// </summary>
        static double GetSpecialHeights(out double lowerZ,double coverElevation, double lastZ, double partHeight, IslSchachtbauteilTyp partType)
        {
            if(partType == IslSchachtbauteilTyp.Ausgleichsring)
            {
                lowerZ = lastZ;
                return lastZ + partHeight;
            }
            else
            {
                lowerZ = coverElevation - partHeight;
                return coverElevation;
            }
        }
        //Polyhedron und /oder Schacht
        public void createSpecialManhole(Color locColor, bool addSymbolicUpperParts)
        {
            // Appends to objects3D without clearing it, so callers clear or rebuild the list
            // first; both callers in this class do.
            polyeder3DManhole polyedr = new polyeder3DManhole(this, locColor);

            objects3D.Add(polyedr);

            //simplifyed shaft in 3D
            if (addSymbolicUpperParts)
            {
                // The simplified shaft rises from the building top to the cover centre.
                GeoPoint3D globBuilding = new GeoPoint3D(standardShaft.CenterShaft.X, standardShaft.CenterShaft.Y, buildingTop);

                objects3D.AddRange(CreateSimpleShaftPoly(globBuilding, standardShaft.CenterCover, locColor));
            }
        }

        /// <summary>
        /// Replaces the solids with a simplified shape. A null standardShaft returns before the
        /// clear and leaves the old solids. Manhole types other than rund and polygonal end with
        /// objects3D empty, because nothing is added after the clear.
        /// </summary>
        public void CreateSymbolic3D()
        {
            if (standardShaft == null)
            {
                return;
            }
            Color locColor = GetManholeColorByType();
            objects3D.Clear();

            // The lower radius is half the base diameter plus the wall. The upper radius is half
            // the cover diameter plus the wall, or plus a fixed 0.1 for polygonal structures.
            double innerCylinderDiameter = (basisDurchmesser / 2) + wandstaerke;

            double innerCylinderWandstaerke = (DeckelDurchmesser / 2) + wandstaerke;
            if (manholeType == schachtTypeList.polygonal) innerCylinderWandstaerke = (DeckelDurchmesser / 2) + 0.1;

            if (manholeType == schachtTypeList.rund)
            {  
                //simplifyed shaft in 3D
                GeoPoint3D bottom = Schachtmitte.createCopy();
                //Eigener Schacht auf dem Rohr.
                bottom.Z -= bodenstaerke;
                // Uses the lowered bottom as the base, so the floor thickness is part of the lower
                // cylinder.
                objects3D.AddRange(CreateSimpleShaft(bottom, standardShaft.CenterCover, innerCylinderDiameter, innerCylinderWandstaerke, locColor));

                return;
            }
            else if (manholeType == schachtTypeList.polygonal)
            {
                createSpecialManhole(locColor, true);

                // Each entry shaft keeps its own solids, so they are regenerated separately with
                // the same colour.
                foreach (EntryShaft shaft in EntryShafts)
                {
                    RefreshPartsOfEntryShaft(shaft, locColor);
                }
            }
        }


        public void RefreshPartsOfEntryShaft(EntryShaft shaft, Color partColor)
        {
            GeoPoint3D globBuilding = new GeoPoint3D(shaft.CenterShaft.X, shaft.CenterShaft.Y, buildingTop);
            // Entry shafts start at the building top like the main shaft, and their cover centre
            // sets the upper end.
            shaft.Refrehs3DParts(CreateSimpleShaftPoly(globBuilding, shaft.CenterCover, partColor));
        }
        /// <summary>
        /// Builds base cylinder, cone and top cylinder in that order. The base height comes from
        /// GetLowerCylinderHigth and the cone height from GetConeHeigth, and the top cylinder fills
        /// up to the cover. With no standard parts, lower Z 99.8, cover Z 103, cone default 0.6 and
        /// cover default 0.2, the result is a cylinder from 99.8 to 102.2, a cone to 102.8 and a
        /// top to 103.0.
        /// </summary>
        List<SewerParts3D> CreateSimpleShaft(GeoPoint3D cylLowerPoint, GeoPoint3D coverPoint, double mainRadius, double smallRadius, Color partColor)
        {
            List<SewerParts3D> parts = new List<SewerParts3D>();

            GeoPoint3D cylUpperPoint = cylLowerPoint.createCopy();
            cylUpperPoint.Z = cylLowerPoint.Z + GetLowerCylinderHigth(cylLowerPoint, coverPoint);
     
            pipe3D shaftBottom = new pipe3D(cylLowerPoint, cylUpperPoint, mainRadius, 20, true, partColor, this, string.Format("{0}{1}Schachtsockel", this, Environment.NewLine));
            parts.Add(shaftBottom);

            GeoPoint3D shaftMiddlePoint = coverPoint.createCopy();
            shaftMiddlePoint.Z = cylUpperPoint.Z + GetConeHeigth();

            cone3D conus = new cone3D(cylUpperPoint, shaftMiddlePoint, mainRadius, smallRadius, 20, partColor, this, string.Format("{0}{1}Schachtkonus", this, Environment.NewLine));
            parts.Add(conus);

            pipe3D topPart = new pipe3D(shaftMiddlePoint, coverPoint, smallRadius, 20, true, partColor, this, string.Format("{0}{1}Schacht obenteil", this, Environment.NewLine));
            parts.Add(topPart);

            return parts;
        }
        /// <summary>
        /// Builds an entry shaft from the default cover and entry diameters, each radius widened by
        /// 0.1. It picks one of three layouts by the height between the building top and the cover:
        /// cover only, cone plus cover, or cylinder plus cone plus cover. The cone is narrow at the
        /// bottom and wide at the top.
        /// </summary>
        List<SewerParts3D> CreateSimpleShaftPoly(GeoPoint3D cylLowerPoint, GeoPoint3D coverPoint, Color partColor)
        {
            List<SewerParts3D> parts = new List<SewerParts3D>();

            //Durchmüsser des Geländes
            double mainRadius = (CoverDiameterDefault / 2) + 0.1;
            double smallerRadius = (EntryDiameterDefault / 2) + 0.1;

            //Meine Berechnung verhält sich anders  als ab Ueberside gedacht wird.Konus + Zylinder unten, also ist die "Oberfläche" unten
            ////Wenn der Zylinder nicht unten verläuft, ist die Konstruktion etwas merkwürdig, dies ist für die Regenwasseraufangfläche wichtig

            double coneHigth = GetConeHeigth();

            double lowerCylinderHigth = GetLowerCylinderHigth(cylLowerPoint, standardShaft.CenterCover);

            //Default-Werte
            GeoPoint3D cylUpperPoint = coverPoint.createCopy();
            // The default layout puts the cone's lower edge one cone height plus one default cover
            // height below the cover.
            cylUpperPoint.Z = coverPoint.Z - (CoverHeightDefault + coneHigth);

            GeoPoint3D shaftMiddlePoint = coverPoint.createCopy();
            shaftMiddlePoint.Z = cylUpperPoint.Z + coneHigth;

            // This gap decides the layout, not the distance from cylLowerPoint.
            double differenceTop2Bottom = coverPoint.Z - buildingTop;

            // Too low for a cone, so one cover cylinder runs from the building top to the cover.
            // For example, with cover Z 103.0, building top 102.5, cone 0.6 and default cover
            // height 0.2, the gap is 0.5 and only this disc is built.
            if (differenceTop2Bottom < (GetConeHeigth() + CoverHeightDefault))
            {
                //WIR BRAUCHEN NUR DEN DECKEL
                shaftMiddlePoint.Z = coverPoint.Z - differenceTop2Bottom;

                pipe3D topPart = new pipe3D(shaftMiddlePoint, coverPoint, mainRadius, 20, false, partColor, this, "Schachtdeckel");
                parts.Add(topPart);                
            }
            else if(differenceTop2Bottom < (GetConeHeigth() + 0.24))
            {

                // The cone starts on the building top, and the cover cylinder takes the rest up to
                // the cover elevation.
                cylUpperPoint.Z = coverPoint.Z - differenceTop2Bottom;

                shaftMiddlePoint.Z = cylUpperPoint.Z + coneHigth;

                cone3D conus = new cone3D(cylUpperPoint, shaftMiddlePoint, smallerRadius, mainRadius, 20, partColor, this, "Schachtkonus");
                parts.Add(conus);

                pipe3D topPart = new pipe3D(shaftMiddlePoint, coverPoint, mainRadius, 20, false, partColor, this, "Schachtdeckel");
                parts.Add(topPart);
            }
            else
            {
                // Tall enough for all three pieces, so a cylinder at the entry radius fills from
                // the building top to the default cone start.
                pipe3D shaftMiddlePart = new pipe3D(new GeoPoint3D(cylUpperPoint.X, cylUpperPoint.Y, buildingTop), cylUpperPoint, smallerRadius, 20, true, partColor, this, "Zylindersteil");
                parts.Add(shaftMiddlePart);

                cone3D conus = new cone3D(cylUpperPoint, shaftMiddlePoint, smallerRadius, mainRadius, 20, partColor, this, "Schachtkonus");
                parts.Add(conus);

                pipe3D topPart = new pipe3D(shaftMiddlePoint, coverPoint, mainRadius, 20, false, partColor, this, "Schachtdeckel");
                parts.Add(topPart);
            }

            return parts;
        }
        /// <summary>
        /// Sums the heights of the standard parts that come before the first cone. With no parts,
        /// it derives the height from the cover and bottom points minus the default cone and cover
        /// heights. For example, base 1.0, ring 0.5, cone 0.6 and ring 0.1 give 1.5. With no cone
        /// at all, every height is summed.
        /// </summary>
        public double GetLowerCylinderHigth(GeoPoint3D cylLowerPoint, GeoPoint3D coverPoint)
        {
            if (StandardParts.Count == 0)
            {
                return coverPoint.Z - cylLowerPoint.Z - (ConeHeightDefault + CoverHeightDefault);
            }
            else
            {
                double value = 0;
                foreach (GARVOTOR_Schachtbauteil item in StandardParts)
                {
                    if (item.Bauteil_Typ != IslSchachtbauteilTyp.Schachtkonus)
                    {
                        value += item.Bauhoehe;
                    }
                    else if (item.Bauteil_Typ == IslSchachtbauteilTyp.Schachtkonus)
                    {
                        return value;
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Returns the default cone height when there are no parts. Otherwise it returns the height
        /// of the last cone in the list, or 0 if the list has parts but no cone.
        /// </summary>
        public double GetConeHeigth()
        {
            if (StandardParts.Count == 0)
            {
                return ConeHeightDefault;
            }
            else
            {
                double value = 0;
                foreach (GARVOTOR_Schachtbauteil item in StandardParts)
                {
                    if (item.Bauteil_Typ == IslSchachtbauteilTyp.Schachtkonus)
                    {
                        value = item.Bauhoehe;
                    }
                }
                return value;
            }

        }
        #endregion 3D
        /// <summary>
        /// Höchter Durchmesser ergibt das Rohr welches den Schacht bestimmt
        /// </summary>
        /// <returns></returns>
        public GarvotorHaltung getPipeWithBiggestWidth()
        {
            // A strict greater-than keeps the first pipe among equal widths. With no connected
            // pipes, the result is null.
            GarvotorHaltung biggestWidth = null;
            double heighestDiamter = double.MinValue ;
            foreach (GarvotorHaltung pipe in ConnectedPipeList)
            {
                if (pipe.Breite > heighestDiamter)
                {
                    heighestDiamter = pipe.Breite;
                    biggestWidth = pipe;
                }
            }

            return biggestWidth;
        }


        /// <summary>
        /// Returns the base part's height and its diameter in millimetres, with Durchmesser_unten
        /// in metres times 1000, so 1.0 gives 1000. An empty part list is filled first, which is a
        /// side effect. Without a base part, it returns 0 and DurchmesserMM.
        /// </summary>
        public double GetBasePartHeight(out double diameterMM)
        {
            diameterMM = DurchmesserMM;


            if (standardShaft.Parts.Any() == false)
            {
                FillManholePartList(standardShaft, true);
            }
            foreach (GARVOTOR_Schachtbauteil item in StandardShaft.Parts)
            {
                if(item.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)
                {
                    diameterMM = item.Durchmesser_unten * 1000;
                    return item.Bauhoehe;
                }
            }
            return 0;
        }

        public void setOffset_NN()
        {
            // Gives each standard part its absolute bottom elevation by running a sum from the
            // shaft centre. For example, centre 100 with heights 1.0 and 0.5 gives offsets 100 and
            // 101.0.
            double value = this.Schachtmitte.Z;
            foreach (GARVOTOR_Schachtbauteil bauteil in this.StandardParts)
            {
                bauteil.OffsetY = value;
                value += bauteil.Bauhoehe;
            }
        }

       
        #region Bauteilliste


        /// <summary>
        /// Adds one to "_Anzahl" of the row whose "_Bezeichnung" matches each part, so it builds on
        /// counts already in the table. Parts without a matching row are skipped. A base part also
        /// writes its height into the row.
        /// </summary>
        public void fillTableByBauteilListe(ref DataTable dt)
        {
            DataRow[] result;
            int zaehl = 0;
            foreach (GARVOTOR_Schachtbauteil bauteil in standardShaft.Parts)
            {
                // Single quotes are doubled so the name stays a valid literal in the DataTable
                // filter expression.
                result = dt.Select("_Bezeichnung = '" + (bauteil.Bezeichnung ?? string.Empty).Replace("'", "''") + "'");
                if (result.Length == 0)
                {
                    continue;
                }
                else
                {
                    // A count that will not parse becomes 0, so the row ends up at 1.
                    int.TryParse(result[0]["_Anzahl"].ToString(), out zaehl);
                    result[0]["_Anzahl"] = zaehl + 1;
                    if (bauteil.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)
                    {
                        result[0]["_Bauhoehe"] = bauteil.Bauhoehe;
                    }
                }
            }
        }
        /// <summary>
        /// Replaces all parts with new instances built from a copy of the table, sorted by "OZ"
        /// ascending. Each row creates "_Anzahl" separate parts, so a count of 3 gives three
        /// entries. Numeric cells that fail to parse leave that property at its default, while
        /// bool.Parse on "IsBonus" throws if the text is not a boolean.
        /// </summary>
        public void fillBauteilListeByTable(DataTable dt)
        {
            standardShaft.Parts.Clear();
            int zaehl = 0;
            double doubleBuffer = 0;
            // The sort runs on a copy, so the caller's table keeps its row order.
            DataTable sortedTable = dt.Copy();
            WeldeLin.Get().sortDataSetTable(sortedTable, "OZ", "ASC");
            foreach (DataRow row in sortedTable.Rows)
            {
                int.TryParse(row["_Anzahl"].ToString(), out zaehl);
                //ley schon skurril aus, aber der Klassiker for (int i = 0; i < count; i++)
                for (; zaehl > 0; zaehl--)
                {
                    GARVOTOR_Schachtbauteil part = new GARVOTOR_Schachtbauteil();
                    part.Bezeichnung = row["_Bezeichnung"].ToString();
                    if (double.TryParse(row["_Bauhoehe"].ToString(), out doubleBuffer))
                    {
                        part.Bauhoehe = doubleBuffer;
                    }
                    if (double.TryParse(row["_Wandstaerke_Boden"].ToString(), out doubleBuffer))
                    {
                        part.Wandstaerke_Boden = doubleBuffer;
                    }
                    if (double.TryParse(row["_Wandstaerke_Wand"].ToString(), out doubleBuffer))
                    {
                        part.Wandstaerke_Wand = doubleBuffer;
                    }
                    if (double.TryParse(row["_Durchmesser_unten"].ToString(), out doubleBuffer))
                    {
                        part.Durchmesser_unten = doubleBuffer;
                    }
                    if (double.TryParse(row["_Durchmesser_oben"].ToString(), out doubleBuffer))
                    {
                        part.Durchmesser_oben = doubleBuffer;
                    }
                    part.Bauteil_Typ = WeldeLin.Get().GetManholePartTyp(row["_BauteilTyp"].ToString());
                    part.Ordnungszahl = row["OZ"].ToString();
                    part.IsBonus = bool.Parse(row["IsBonus"].ToString());
                    standardShaft.Parts.Add(part);
                }
            }
        }
        /// <summary>
        /// Regenerates the component lists of the main shaft and every entry shaft. Only Material
        /// "BaseStop" or "Bonus" proceeds; any other value reports an error in series mode, shows a
        /// notice when messages are on, and returns. With messages on and parts present, the user
        /// confirms first, and "No" leaves everything unchanged. SetWallThickness runs last, after
        /// the parts are rebuilt.
        /// </summary>
        public void refreshBauteilliste(bool isSerie, bool showMessges = false)
        {
            if (Material != "BaseStop" && Material != "Bonus")
            {
                string str = ToString() + " enthält Gegensätzliche Zuordnungswünsche und muss kontrolliert werden!";
                if (isSerie) { GARVOTOR_errorList._Instance.addError(str); }
                if (showMessges)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(str, "Hinweis", null);
                    return;
                }
                return;
            }
            //Wenn er noch Bauteile hat und Fehlermeldungen angezeigt werden sollen
            if (showMessges)
            {
                if (standardShaft.Parts.Count > 0)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(string.Format("Achtung, alle bisher zugeordneten Bauteile werden entfernt für Schacht :{0}", this), null);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            bool b2 = FillManholePartList(StandardShaft, isSerie);
            foreach (EntryShaft shaft in EntryShafts)
            {
                bool bxx3 = FillManholePartList(shaft, isSerie);
            }
            if (showMessges)
            {
                if (GARVOTOR_errorList._Instance.hasMessages)
                {
                    // Shows the collected warnings only when messages are on and the shared error
                    // list has entries.
                    frmErrorMessg frmmarkersaufloesen = new frmErrorMessg("Warnungen bei Schachtberechnung", "Schachtausbildung", true);
                    frmmarkersaufloesen.setZoom_ButtonVisible(true);
                    frmmarkersaufloesen.SetCancelButtonInvisible();
                    DialogResult myresult = frmmarkersaufloesen.ShowDialog();
                }
            }
            SetWallThickness();
        }
        /// <summary>
        /// Groups parts by name with a running count. The order number, unit, manhole number and
        /// height are taken from the first part with each name, and later duplicates only raise
        /// summe.
        /// </summary>
        public List<GARVOTOR_Schachtbauteilzaehler> getPartList()
        {

            Dictionary<string, GARVOTOR_Schachtbauteilzaehler> localList = new Dictionary<string, GARVOTOR_Schachtbauteilzaehler>();
            foreach (GARVOTOR_Schachtbauteil bauteil in standardShaft.Parts)
            {
                if (localList.ContainsKey(bauteil.Bezeichnung))
                {
                    localList[bauteil.Bezeichnung].summe++;
                }
                else
                {
                    GARVOTOR_Schachtbauteilzaehler obj = new GARVOTOR_Schachtbauteilzaehler();
                    obj.summe = 1;
                    obj.oz = WeldeLin.Get().getBauteilOZ(bauteil.Bezeichnung, this.entwaesserungsType);
                    obj.unit = WeldeLin.Get().GetUnitFromLV(obj.oz, Einheit.Stck);
                    obj.partName = bauteil.Bezeichnung;
                    obj.schachtnummer = this.nummer;
                    obj.height = bauteil.Bauhoehe;
                    localList.Add(bauteil.Bezeichnung, obj);
                }
            }
            return localList.Values.ToList();
        }


        static bool HasPerfectHeight(double restHeight, double partHeight)
        {
            // A fit must leave a positive gap smaller than 0.24. For example, rest 2.0 with part
            // 1.85 leaves 0.15 and fits; a part of 2.0 leaves 0 and does not.
            var calcVal = restHeight - partHeight;
            return (calcVal < 0.24 && calcVal > 0);
        }

        /// <summary>
        /// Adds the part and lowers restHeight only when it fits; otherwise neither changes.
        /// </summary>
        static bool AddIfHeightIsOk(List<GARVOTOR_Schachtbauteil> parts, ref double restHeight, GARVOTOR_Schachtbauteil part)
        {
            if (HasPerfectHeight(restHeight, part.Bauhoehe))
            {
                parts.Add(part);
                restHeight -= part.Bauhoehe;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills restHeigthBefore with a top piece and adjusting rings, and lowers the ref value by
        /// whatever it adds. It first tries a single cone, or the cover plate alone, within the
        /// 0.24 tolerance. If that fails, it tries each cone and the plate with the rings FindRings
        /// picks for the leftover, and keeps the best candidate. It returns false when there are no
        /// cones and no plate, when the plate is taller than the rest, when there are no rings, or
        /// when no candidate fits.
        /// </summary>
        static bool FindBestConusAndRings(string objectName, double diameter, double diameterManhole, ref double restHeigthBefore, out List<GARVOTOR_Schachtbauteil> parts)
        {
            parts = new List<GARVOTOR_Schachtbauteil>();

            List<GARVOTOR_Schachtbauteil> conesSorted = WeldeLin.Get().GetAllConesSorted(out string conusNoName, diameter, diameterManhole);

            //Abdeckung
            GARVOTOR_Schachtbauteil locPart = WeldeLin.Get().GetPanel(IslSchachtbauteilTyp.Abdeckplatte, out string message, diameter);
            if (locPart == null)
            {
                if (conesSorted.Count < 1)
                {
                    GARVOTOR_errorList._Instance.addError(objectName + " konnte nicht zugeordnet werden, kein passender Konus im Datensatz vorhanden!");
                    return false;
                }
            }

            if (locPart != null)
            {
                if (restHeigthBefore < locPart.Bauhoehe)
                {
                    GARVOTOR_errorList._Instance.addError(objectName + " muss als Abdeckplatte zugeordnet werden - höhe ist genau passend");
                    return false;
                }
            }


            //Konus
            if (conesSorted.Count < 1)
            {
                GARVOTOR_errorList._Instance.addWarning("Kein passendes Bauteil gefunden");
                // The plate is never null here, because no cones and no plate already returned
                // false above.
                if (AddIfHeightIsOk(parts, ref restHeigthBefore, locPart)) return true;
            }
            else
            {
                //ConusSimpel wurde optimiert auf die vorhandene Resthöhe, wir testen mit dem ersten, wenn das nichts wird, testen wir mit demm deckel
                double locHeigthBefore = conesSorted[0].Bauhoehe;
                //mit deckel testen
                if (restHeigthBefore < locHeigthBefore)
                {
                    if (locPart == null)
                    {
                        GARVOTOR_errorList._Instance.addError(objectName + "  konnte nicht zugeordnet werden, kein passender Konus im Datensatz vorhanden!");
                        return false;
                    }
                    if (AddIfHeightIsOk(parts, ref restHeigthBefore, locPart)) return true;
                }
                //Ohne Deckel testen
                else
                {
                    foreach (GARVOTOR_Schachtbauteil cone in conesSorted)
                    {
                        if (AddIfHeightIsOk(parts, ref restHeigthBefore, cone)) return true;
                    }
                }
            }

            //DECKEL FÜR MÖGLICHE ANTESTUNG 
            if (locPart != null)
            {
                // The plate joins the candidates, so it competes with the cones as the top piece
                // in the ring search.
                conesSorted.Add(locPart);
            }


            TempBuffer result = null;
            var locHeight = restHeigthBefore;

            List<double> ringHeights = WeldeLin.Get().GetAllRings(diameter);
            if (ringHeights.Count < 1)
            {
                GARVOTOR_errorList._Instance.addError(objectName + "Der Schacht benötigt Ausgleichsringe für die Ausbildung, es sind keine vorhanden - Ausbildung wird nicht möglich gemacht!");
                return false;
            }


            //DIESE LIST MUSS GESORTIERT WERDEN!
            List<TempBuffer> allSchachtkonFits = new List<TempBuffer>();
            result = null;

            //Konusse abtesten
            foreach (GARVOTOR_Schachtbauteil item in conesSorted)
            {
                locHeight = restHeigthBefore - item.Bauhoehe;
                // Candidates taller than the remaining height are skipped, so all entries keep a
                // non-negative base for FindRings.
                if (locHeight < 0) continue;
                result = new TempBuffer();
                result.cone = item;
                double lastValue;
                result.ringHeights = FindRings(diameter, locHeight, ringHeights, out lastValue);
                result.restHeight = lastValue;
                allSchachtkonFits.Add(result);
            }


            if (allSchachtkonFits.Count < 1) { return false; }
            else if (allSchachtkonFits.Count == 1) { result = allSchachtkonFits[0]; }
            else
            {
                // Sort uses TempBuffer's own ordering, and the first entry counts as the best.
                allSchachtkonFits.Sort();

                // A plate that wins is replaced by the runner-up cone when that cone leaves less
                // than 0.24 over, so a cone wins whenever it fits within tolerance.
                if (allSchachtkonFits[0].cone.Bauteil_Typ == IslSchachtbauteilTyp.Abdeckplatte)
                {
                    if (allSchachtkonFits[1].restHeight < 0.24)
                    {
                        result = allSchachtkonFits[1];
                    }
                    else
                    {
                        result = allSchachtkonFits[0];
                    }
                }
                else
                {
                    result = allSchachtkonFits[0];
                }
            }

            foreach (double ringHeight in result.ringHeights)
            {
                // A ring height without a matching part is skipped and its height is not
                // subtracted, which the warning check below then reflects.
                GARVOTOR_Schachtbauteil ring = WeldeLin.Get().GetRing(out string ringName, ringHeight, diameter);
                if (ring != null)
                {
                    parts.Add(ring);
                    restHeigthBefore -= ringHeight;
                }

            }


            TestCone(objectName, result.cone);
            parts.Add(result.cone);
            restHeigthBefore -= result.cone.Bauhoehe;
            // More than 0.24 left over after rings and cone is only a warning, and the method
            // still returns true.
            if (restHeigthBefore > 0.24)
            {
                GARVOTOR_errorList._Instance.addWarning(objectName + "hat Aufgrund der RinghoehenDefinition eine wahrscheinlich falsche Aufbauhöhe, bitte Kontrolle");
            }
            return true;
        }

        /// <summary>
        /// Adds an info message when the chosen top piece is a cover plate rather than a cone, and
        /// has no other effect.
        /// </summary>
        private static void TestCone(string objectName, GARVOTOR_Schachtbauteil cone)
        {
            if (cone.Bauteil_Typ == IslSchachtbauteilTyp.Abdeckplatte)
            {
                GARVOTOR_errorList._Instance.addInfo(objectName + "Der Schacht scheint direkt in der höhe der Geländeoberkante zu ragen - bitte prüfen...");
            }
        }
        #endregion
    }

}
