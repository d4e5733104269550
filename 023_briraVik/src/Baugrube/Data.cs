/*
 * Holds every excavation pit (BG) of the project in the singleton's listOfBG and builds the plan
 * rings around each pit polygon. createBGObjektExternalCall turns input outlines into one BG with
 * a main BGPolygon per outline, puts segments at each outline's calculation height, and then adds
 * three derived rings: a mirror fill ring below, a work-area ring offset by a width, and a slope
 * ring rising to the terrain maximum. calculateExtendedPolygons rebuilds these rings in place
 * after any change to heights, widths or slopes, and the PerformDataCalculation methods and the
 * property-grid wrappers trigger it after writing their values. Pit and polygon IDs come from
 * scanning the shared list for the current maximum, so a pit must be in listOfBG before IDs are
 * drawn for its polygons. BG, BGPolygon and BGSegment serialize their fields in a fixed, versioned
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using solvino.zalroRia;
using zendaZa;
using GeometrieManager;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using torvaRel;
using valtenia;
using ixderen.LineDataFunctions;
using ObreDex;
using lorlaZa;
using gardeZo;
using caltaBex;
using caldero;
using galnono;
using ixderen;
using talneRa;
using solsaBex;
using bridaVik;
using fennoNor;
using veltaNia;
using briraVik;
using telsaLor;
using bridaVik.DataStructures;
using bridaVik.FunctionHorizonCut;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace Baugrube
{
    public sealed partial class Data : SerializationInterface
    {
        /// <summary>
        /// Raised by OnBGCreated as the last step of createBGObjektExternalCall, with the Data
        /// singleton as sender, after the pit is in listOfBG and its surfaces were computed.
        /// </summary>
        public event BGCreatedEventHandler BGCreated;
        /// <summary>
        /// Raised through FireBGVisibilityChanged; the sender passed on is the visibility object
        /// itself, not the Data singleton.
        /// </summary>
        public event BGVisibilityEventHandler BGVisibilityChanged;

        /// <summary>
        /// Every pit of the project. getHighestBGID, getHighestBGPolygonID, RepairPolygonIDs and
        /// serialization all scan this one list, so a pit only counts for ID numbering once it has
        /// been added here.
        /// </summary>
        public List<BG> listOfBG = new List<BG>();

        /// <summary>
        /// When true, CreateAllDGM opens the error report even if only info entries were collected;
        /// otherwise only warnings or errors open it.
        /// </summary>
        public bool showInfo = false;

        // Constructor von Singleton
        private Data()
        {

        }

        /// <summary>
        /// Only the pit list is written at this level; each BG serializes its own polygons, which
        /// serialize their segments and rings, so the whole tree is written depth-first.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(listOfBG);
        }

        // Singleton
        private static Data instance = null;

        /// <summary>
        /// Pairs a polygon with the height it is ranked by, so BG.sortByHeight can adjust the
        /// ranking height of child polygons without changing the polygons' stored heights.
        /// </summary>
        public class sortByheight : IComparable<sortByheight>
        {
            public BGPolygon bgPoly;
            public double height;

            /// <summary>
            /// Compares by height alone; equal heights give 0, so List.Sort may place ties in any
            /// order.
            /// </summary>
            public int CompareTo(sortByheight other)
            {
                int returnVal = 0;

                if (this.height < other.height)
                    returnVal = -1;
                else if (this.height > other.height)
                    returnVal = 1;
                return returnVal;
            }
            public override string ToString()
            {
                return this.height.ToString();
            }
        }


        /// <summary>
        /// Creates the single Data object on first access. The private constructor makes this
        /// getter the only way to obtain one, so every caller shares the same listOfBG and events.
        /// </summary>
        public static Data _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Data();
                }
                return instance;
            }
        }

        /// <summary>
        /// Returns one more than the largest pit ID in listOfBG, so an empty list gives 1 and pits
        /// with IDs 2 and 5 give 6. IDs freed by deleted pits below the maximum are not reused.
        /// </summary>
        public int getHighestBGID()
        {
            int retVal = 0;

            foreach (var bGObject in listOfBG)
            {
                if (bGObject.ID > retVal)
                    retVal = bGObject.ID;
            }

            return retVal += 1;
        }

        /// <summary>
        /// Converts the slope to radians according to its unit and returns the horizontal run for
        /// the given height, height / tan(angle). Example: 45 Grad at height 2 gives 2; the value 2
        /// in n:1 gives atan(0.5), whose tangent is 0.5, so height 2 gives 4. A unit other than the
        /// four listed leaves the angle at 0, and dividing by tan(0) yields infinity, or NaN for
        /// height 0.
        /// </summary>
        public double calcWidthBySlope(double slopeValue, double heightValue, string slopeType)
        {
            double angle = 0.0;
            double retWidth = 0.0;

            // Gon divides by 200 because a right angle is 100 gon; n:1 means n horizontal per 1
            // vertical, hence atan(1/n); % is rise per 100 of run, hence atan(p/100).
            if (slopeType == "Grad")
                angle = slopeValue * Math.PI / 180;
            else if (slopeType == "Gon")
                angle = slopeValue * Math.PI / 200;
            else if (slopeType == "n:1")
                angle = Math.Atan(1 / slopeValue);
            else if (slopeType == "%")
                angle = Math.Atan(slopeValue / 100);

            retWidth = heightValue / Math.Tan(angle);
            return retWidth;

        }

        /// <summary>
        /// Returns -999 as a marker whenever the converted angle is not larger than alphaMax; a
        /// caller has to test for that value before using the result as a slope.
        /// </summary>
        public double calcValidSlopeValue(double slopeValue, double heightValue, string slopeType)
        {
            double angle = 0.0;
            double alphaMax = 0.0;
            double retSlope = 0.0;

            if (slopeType == "Grad")
                angle = slopeValue;
            else if (slopeType == "Gon")
                angle = slopeValue * 180 / 200;
            else if (slopeType == "n:1")
                angle = Math.Atan(1 / slopeValue) * 180 / Math.PI;
            else if (slopeType == "%")
                angle = Math.Atan(slopeValue / 100) * 180 / Math.PI;

            alphaMax = 90 - Math.Atan(0.001 / heightValue);

            if (alphaMax >= angle)
                return -999;

            if (slopeType == "Grad")
                retSlope = alphaMax;
            else if (slopeType == "Gon")
                retSlope = alphaMax * 200 / 180;
            else if (slopeType == "n:1")
                retSlope = 1 / Math.Tan(alphaMax);
            else
                retSlope = Math.Atan(alphaMax / 100);

            return retSlope;

        }


        /// <summary>
        /// Scans the main polygons and extended rings of every pit and returns the largest ID plus
        /// one. Because the scan starts at 1, the result is at least 2 even with no polygons.
        /// Mirror rings are not scanned, so their IDs do not raise the result. Example: main IDs 3
        /// and 7 with a ring of ID 9 give 10.
        /// </summary>
        public int getHighestBGPolygonID()
        {
            var retVal = 1;

            foreach (var BG in listOfBG)
            {
                foreach (var BGpoly in BG.PolygonList)
                {
                    if (BGpoly.ID > retVal)
                        retVal = BGpoly.ID;

                    foreach (var bgEP in BGpoly.ExtendedPolyLinesList)
                    {
                        if (bgEP.ID > retVal)
                            retVal = bgEP.ID;
                    }
                }
            }

            return retVal += 1;
        }

        /// <summary>
        /// Makes polygon IDs unique across all pits: the first polygon met with a given ID keeps
        /// it, and every later one with the same ID gets a fresh number above the current maximum.
        /// Example: IDs 1, 2, 2, 5 turn the second 2 into 6. Only main polygons and their extended
        /// rings are visited; an empty or null pit list returns at once.
        /// </summary>
        public void RepairPolygonIDs()
        {
            if (listOfBG == null || listOfBG.Count == 0)
                return;

            HashSet<int> usedIDs = new HashSet<int>();
            // The pair keeps the old ID only for reference; renumbering works on the polygon
            // object.
            List<(int oldID, BGPolygon poly)> duplicates = new List<(int, BGPolygon)>();

            // Alle IDs sammeln und Duplikate erkennen
            foreach (BG bg in listOfBG)
            {
                // A pit without a polygon list is skipped; a polygon with a null ring list still
                // has its own ID collected.
                if (bg.PolygonList == null) continue;
                foreach (BGPolygon poly in bg.PolygonList)
                {
                    // Hauptpolygon prüfen
                    if (!usedIDs.Add(poly.ID))
                        duplicates.Add((poly.ID, poly));

                    // Extended Polygons prüfen
                    if (poly.ExtendedPolyLinesList != null)
                    {
                        foreach (BGPolygon ext in poly.ExtendedPolyLinesList)
                        {
                            if (!usedIDs.Add(ext.ID))
                                duplicates.Add((ext.ID, ext));
                        }
                    }
                }
            }

            // Maximale ID bestimmen, Neuvergabe erst nach Durchlauf aller existierenden
            int nextID = usedIDs.Count > 0 ? usedIDs.Max() : 0;

            // Doppelte IDs neu vergeben
            foreach (var db in duplicates)
            {
                // Each duplicate takes the next number above the maximum, in the order the walk
                // met it, so two duplicates after maximum 5 become 6 and 7.
                nextID++;
                db.poly.ID = nextID;
            }
        }

        /// <summary>
        /// Returns true when no pit already has this ID. Both sides are compared as trimmed
        /// strings, so " 5" matches pit 5; a null argument throws on Trim.
        /// </summary>
        public bool checkForValidBGID(string bgID)
        {
            foreach (var bgObject in listOfBG)
            {
                if (bgObject.ID.ToString().Trim() == bgID.Trim())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the first pit whose trimmed name equals bgName; the argument itself is not
        /// trimmed, so " A" never matches. Returning right after Remove is what keeps the foreach
        /// from failing on the changed list. Returns false when no name matches.
        /// </summary>
        public bool deleteBGFromGlobalList(string bgName)
        {
            foreach (var bgObject in listOfBG)
            {
                if (bgObject.Name.Trim() == bgName)
                {
                    var rstate = listOfBG.Remove(bgObject);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Parses the slope text and returns the angle in radians, even though the value in between
        /// is held in degrees. Example: "1.5" with n:1 gives atan(1/1.5) = 33.69°, about 0.588 rad.
        /// An unknown unit leaves the degree value at -1, giving -π/180. Text that is not a number
        /// throws from Double.Parse, which reads with the current culture, matching the ToString
        /// calls of the callers.
        /// </summary>
        public double calculateSlopeDegrees(string stringSteigung, string stringEinheit)
        {
            double gradSteigung = -1;

            switch (stringEinheit)
            {
                // The module interfaces hand the standard slope's unit on as "grad".
                case "grad":
                case "Grad":
                    gradSteigung = Double.Parse(stringSteigung);
                    break;
                case "n:1":
                    gradSteigung = Math.Atan(1 / Double.Parse(stringSteigung)) * 180 / Math.PI;
                    break;
                case "%":
                    gradSteigung = Math.Atan(Double.Parse(stringSteigung) / 100) * 180 / Math.PI;
                    break;
                case "Gon":
                    gradSteigung = Double.Parse(stringSteigung) * 180 / 200;
                    break;
            }
            double angleRad = (gradSteigung * Math.PI) / 180;
            return angleRad;
        }

        /// <summary>
        /// Builds or rebuilds the work-area ring around a polygon: each source segment is shifted
        /// sideways by its width, neighbouring shifted lines are intersected, and the intersection
        /// points form the new closed ring at the source's calculation height. With isCreate a new
        /// BGPolygon is filled from mainPolygon's data, offset from bgPolygon by newWidthValue on
        /// every side, and appended to bgPolygon's extended rings. Without isCreate, bgPolygon is
        /// the existing ring, mainPolygon the source, and each side keeps the width stored in the
        /// ring's own segment.
        /// </summary>
        public void createWorkAreaPolygon(BGPolygon mainPolygon, BGPolygon bgPolygon, double newWidthValue, bool isCreate, int bgID)
        {
            double invertFlag = 1;

            // A polygon with a parent is an inner pit; flipping the sign moves its ring to the
            // opposite side of each edge, in line with the ParentBG property text about slopes
            // pointing inward.
            if (mainPolygon.MyParent != null)
            {
                invertFlag = -1;
            }

            List<GeoLine> offsetLines = new List<GeoLine>();
            List<double> allWidth = new List<double>();
            BGPolygon newBGPolygon = null;
            BGPolygon oldBGPolygon = null;

            // isCreate chooses between making a new ring from mainPolygon's values and updating
            // the ring passed in as bgPolygon.
            if (isCreate == true)
            {
                newBGPolygon = new BGPolygon();
                // The ID is drawn while the ring is not yet attached anywhere, so it cannot count
                // itself.
                newBGPolygon.ID = Data._Instance.getHighestBGPolygonID();
                newBGPolygon.BGID = bgID;
                newBGPolygon.PolyColor = mainPolygon.PolyColor;
                newBGPolygon.Type = "workArea";
                newBGPolygon.ParentBaugrube = mainPolygon.ParentBaugrube;
                newBGPolygon.Width = newWidthValue;
                // The ring's absolute height is taken from the main polygon's calculation height.
                newBGPolygon.NNHoehe = mainPolygon.CalcNNHoehe;
                newBGPolygon.DeltaHeight = mainPolygon.DeltaHeight;
                // Calculation height of the new ring is the main polygon's CalcNNHoehe minus its
                // DeltaHeight. Example: CalcNNHoehe 99.5 and DeltaHeight 0.5 give 99.0.
                newBGPolygon.CalcNNHoehe = mainPolygon.CalcNNHoehe - mainPolygon.DeltaHeight;

                oldBGPolygon = bgPolygon;
            }
            else
            {
                // Update path: the existing ring object is kept, so every reference to it stays
                // valid; only its corners and segments are replaced further down.
                newBGPolygon = bgPolygon;
                newBGPolygon.PolyColor = mainPolygon.PolyColor;
                newBGPolygon.NNHoehe = mainPolygon.CalcNNHoehe;
                oldBGPolygon = mainPolygon;
            }

            // calculate offset lines
            //-------------------------------------------------------
            GeoObjectPolyline3D newdPoly = new GeoObjectPolyline3D();
            GeoPoint3D newPoint = new GeoPoint3D();
            BGSegment newSegment = new BGSegment();
            GeoLine tempOffsetLine = new GeoLine();
            GeoLine intersectionLine = new GeoLine();

            GeoToolIntersection geoIntersectionTool = new GeoToolIntersection();
            // In AllPoints mode the tool reports every intersection; only the first one is used as
            // the corner.
            geoIntersectionTool.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;

            double newWidth = 0.0;

            //clockwise
            for (int i = 0; i < oldBGPolygon.SegmentList.Count; i++)
            {
                // Only X and Y of each source segment are taken; the heights of the new corners
                // are set later from the source's calculation height.
                tempOffsetLine = new GeoLine(((GeoPoint)oldBGPolygon.SegmentList[i].FirstSegmentPoint).X, ((GeoPoint)oldBGPolygon.SegmentList[i].FirstSegmentPoint).Y,
                    ((GeoPoint)oldBGPolygon.SegmentList[i].SecondSegmentPoint).X, ((GeoPoint)oldBGPolygon.SegmentList[i].SecondSegmentPoint).Y);

                if (isCreate == true)
                {
                    newWidth = newWidthValue;
                }
                else
                {
                    // In update mode the ring may hold fewer segments than the source, for
                    // instance after a corner was dropped in an earlier rebuild; such extra source
                    // sides reuse the first ring segment's width. An empty ring makes the index
                    // access throw.
                    if (i >= newBGPolygon.SegmentList.Count)
                        newWidth = newBGPolygon.SegmentList[0].SegmentWidth;
                    else
                        newWidth = newBGPolygon.SegmentList[i].SegmentWidth;
                }

                // CreateParallel shifts the line sideways by the signed width; with invertFlag -1
                // the shift goes to the other side. Width 0 leaves the line where it is, so that
                // side of the ring coincides with the source edge.
                tempOffsetLine = tempOffsetLine.CreateParallel(newWidth * invertFlag);
                offsetLines.Add(tempOffsetLine);
                // Widths are kept by source index so the rebuilt segments below get them back in
                // the same order.
                allWidth.Add(newWidth);
            }

            // Corner a of the new ring is the intersection of offset line a with the line before
            // it; for a = 0 the line before is the last one, which closes the ring. Example: a 10
            // by 10 square offset outward by 1 on every side gives a 12 by 12 ring.
            for (int a=0; a < offsetLines.Count; a++)
            {
                GeoLine line2;
                GeoLine line1 = offsetLines[a];

                if (a == 0)
                    line2 = offsetLines[offsetLines.Count - 1];
                else
                    line2 = offsetLines[a-1];

                geoIntersectionTool.SetData(line1, line2);

                // When two neighbouring lines give no intersection, for instance because they are
                // parallel, no corner is added and the ring ends up with fewer vertices than the
                // source.
                if (geoIntersectionTool.Perform() == true)
                {
                    // Every corner gets the source polygon's calculation height, so the work area
                    // is flat.
                    newdPoly.AddPoint(new GeoPoint3D((geoIntersectionTool.GetFirst()).X, (geoIntersectionTool.GetFirst()).Y, oldBGPolygon.CalcNNHoehe));
                }

                // After the last line the first corner is appended again so the polyline is
                // closed; n corners give n + 1 points and therefore n segments below.
                if (a == (offsetLines.Count - 1))
                    newdPoly.AddPoint(newdPoly.PL[0]);
            }

            // create new polygon
            newBGPolygon.CurrentDrawObject = newdPoly;
            // Widths were read from the old segments in the first loop; clearing must come after
            // that, since in update mode this is the same list those widths came from.
            newBGPolygon.SegmentList.Clear();
            // the name for segments of workarea
            var segmentnumber_name = 0;

            for (int i = 0; i < newdPoly.PL.Count - 1; ++i)
            {
                newSegment = new BGSegment();
                // Width i belongs to source side i; ring segment i runs from corner i, the start
                // of source side i, to corner i + 1.
                newSegment.SegmentWidth = allWidth[i];

                // Segments are named 1, 2, 3 and so on by position, so names start over with each
                // rebuild.
                segmentnumber_name = i+ 1;

                newSegment.SegmentName = segmentnumber_name.ToString();
                newSegment.PolyID = newBGPolygon.ID;
                newSegment.FirstSegmentPoint = new GeoPoint3D(newdPoly.PL[i].X, newdPoly.PL[i].Y, newdPoly.PL[i].Z);
                newSegment.SecondSegmentPoint = new GeoPoint3D(newdPoly.PL[i + 1].X, newdPoly.PL[i + 1].Y, newdPoly.PL[i + 1].Z);
                
                newBGPolygon.SegmentList.Add(newSegment);
            }

            // Only a newly made ring is attached; in update mode the object is already in the
            // list.
            if (isCreate == true)
                oldBGPolygon.ExtendedPolyLinesList.Add(newBGPolygon);

        }

        /// <summary>
        /// Builds or rebuilds a ring outside bgParentPolygon, side by side: a side with width 0
        /// becomes a slope whose horizontal offset is its height divided by tan of its angle, and a
        /// side with non-zero width becomes a berm offset by that width. With isCreate the values
        /// come from the arguments and the new ring is stored either as bgMainPolygon's
        /// MirrorPolygon or appended to its extended rings; otherwise bgCurrentPolygon's own
        /// segment values drive the rebuild. The mirror ring's corners go down by the slope height,
        /// all other rings go up.
        /// </summary>
        public void createSlopeAreaPolygon(BGPolygon bgCurrentPolygon, BGPolygon bgParentPolygon, BGPolygon bgMainPolygon,  double newSlope, double newSlopeHeight, string newSlopeUnit, double newSlopeWidth, bool isCreate, int bgID, bool isMirrorPolygon)
        {
            BGPolygon newBGPolygon = null;
            BGPolygon baseBGPolygon = null;
            double offsetSign = 1;

            // Inner pits, i.e. polygons with a parent, are offset to the other side of each edge.
            if (bgMainPolygon.MyParent != null)
            {
                offsetSign = -1;
            }

            if (isCreate) // wenn create
            {
                newBGPolygon = new BGPolygon();
                newBGPolygon.ID = Data._Instance.getHighestBGPolygonID();
                newBGPolygon.BGID = bgID;
                newBGPolygon.Slope = newSlope;
                newBGPolygon.SlopeHeight = newSlopeHeight;
                newBGPolygon.SlopeUnit = newSlopeUnit;
                newBGPolygon.Width = newSlopeWidth;
                newBGPolygon.ParentBaugrube = bgMainPolygon.ParentBaugrube;
                newBGPolygon.PolyColor = bgMainPolygon.PolyColor;
                // A new ring starts at the absolute height of the ring it grows from.
                newBGPolygon.NNHoehe = bgParentPolygon.NNHoehe;
                baseBGPolygon = bgParentPolygon;
            }
            else // wenn update
            {
                newBGPolygon = bgCurrentPolygon;
                newBGPolygon.PolyColor = bgMainPolygon.PolyColor;
                // In update mode the ring's absolute height is the main polygon's calculation
                // height plus this ring's slope height. Example: 99.5 plus 5.5 gives 105.
                newBGPolygon.NNHoehe = bgMainPolygon.CalcNNHoehe + newBGPolygon.SlopeHeight;
                baseBGPolygon = bgParentPolygon;
            }
            //calculate offset lines
            //-------------------------------------------------------
            GeoObjectPolyline3D newdPoly = new GeoObjectPolyline3D();
            GeoPoint3D newPoint = new GeoPoint3D();
            BGSegment newSegment = new BGSegment();
            GeoLine tempOffsetLine = new GeoLine();
            GeoLine intersectionLine = new GeoLine();

            GeoToolIntersection geoIntersectionTool = new GeoToolIntersection();
            geoIntersectionTool.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
            double newSlopeAngle = 0;
            double newSlopeOffset = 0;
            double newSlopeHeightValue = 0;
            double newSlopeWidthTotal = 0;
            double newSlopeValue = 0;
            double newSlopeHeightTotal = 0;
            string oldSlopeUnit = "";

            var oldBGPolygon = baseBGPolygon;
            // newSegments are the sides of the source ring; slopedWidth is the target ring's own
            // segment list, which is empty for a new ring and is therefore read only when
            // updating.
            var newSegments = oldBGPolygon.SegmentList; // wenn create: Segmente der letzten Polylinie
            var slopedWidth = newBGPolygon.SegmentList; // ausgabe

            List<GeoLine> offsetLines = new List<GeoLine>() ;
            List<SlopeCalculationObject> allSlopes = new List<SlopeCalculationObject>();

            //clockwise
            for (int i = 0; i < oldBGPolygon.SegmentList.Count; i++)
            {

                // The width decides the kind of each side: 0 makes a slope, any other value a
                // berm. In create mode newSlopeWidth applies to every side; the isCreate tests
                // short-circuit so the empty slopedWidth is never indexed then.
                if ((isCreate == false && slopedWidth[i].SegmentWidth == 0) ||
                    (isCreate == true && newSlopeWidth == 0))
                {
                    if (isCreate) 
                    {
                        // Only a newly created ring is labelled boeschung here; in update mode a
                        // berm side sets the type to arbeitsbereich and no branch sets it back.
                        newBGPolygon.Type = "boeschung";
                    }

                    //slope 
                    if (isCreate)   
                    {
                        // calculateSlopeDegrees returns radians, which Math.Tan expects. Example:
                        // slope 1.5 in n:1 gives about 0.588 rad with a tangent of 0.667, so a
                        // slope height of 3 gives a horizontal offset of 4.5.
                        newSlopeAngle = Data._Instance.calculateSlopeDegrees(newSlope.ToString(), newSlopeUnit.ToString());
                        newSlopeOffset = newSlopeHeight / Math.Tan(newSlopeAngle);
                        newSlopeHeightValue = newSlopeHeight;
                        newSlopeValue = newSlope;
                        newSlopeHeightTotal = newSlopeHeight;
                        oldSlopeUnit = newSlopeUnit;
                        newSlopeWidthTotal = newSlopeWidth;
                    }
                    else
                    {
                        // In update mode each side's own slope, unit and height set its offset, so
                        // the sides of one ring can differ.
                        newSlopeAngle = Data._Instance.calculateSlopeDegrees(slopedWidth[i].SegmentSlope.ToString(),
                            slopedWidth[i].SegmentSlopeUnit);
                        newSlopeOffset = slopedWidth[i].SegmentSlopeHeight/ Math.Tan(newSlopeAngle);
                        newSlopeHeightValue = slopedWidth[i].SegmentSlopeHeight;
                        newSlopeValue = slopedWidth[i].SegmentSlope;
                        newSlopeHeightTotal = slopedWidth[i].SegmentSlopeHeight;
                        oldSlopeUnit = slopedWidth[i].SegmentSlopeUnit;
                        newSlopeWidthTotal = slopedWidth[i].SegmentWidth;
                    }
                }
                else    //workarea
                {
                    // Berm sides are shifted by their width only; their slope is stored as 0 with
                    // the unit Grad, while the corner heights below still add the side's slope
                    // height.
                    newBGPolygon.Type = "arbeitsbereich";

                    if (isCreate)
                    {
                        // In create mode a non-zero newSlopeWidth makes every side a berm of that
                        // width.
                        newSlopeOffset = newSlopeWidth;
                        newSlopeHeightValue = newSlopeHeight;
                        newSlopeValue = 0;
                        newSlopeHeightTotal = newSlopeHeightValue;
                        oldSlopeUnit = "Grad";
                        newSlopeWidthTotal = newSlopeOffset;
                    }
                    else
                    {
                        newSlopeOffset = slopedWidth[i].SegmentWidth;
                        newSlopeHeightValue = slopedWidth[i].SegmentSlopeHeight;
                        newSlopeValue = 0;
                        newSlopeHeightTotal = slopedWidth[i].SegmentSlopeHeight;
                        oldSlopeUnit = "Grad";
                        newSlopeWidthTotal = slopedWidth[i].SegmentWidth;
                    }
                }

                tempOffsetLine = new GeoLine(((GeoPoint)newSegments[i].FirstSegmentPoint).X, ((GeoPoint)newSegments[i].FirstSegmentPoint).Y,
               ((GeoPoint)newSegments[i].SecondSegmentPoint).X, ((GeoPoint)newSegments[i].SecondSegmentPoint).Y);

                // A NaN offset, e.g. 0 / tan(0) for height 0 and angle 0, would spoil every
                // intersection, so the line is then kept unshifted.
                if (!double.IsNaN(newSlopeOffset))
                    tempOffsetLine = tempOffsetLine.CreateParallel(newSlopeOffset * offsetSign);
                
                offsetLines.Add(tempOffsetLine);
                // Per-side values are kept by source index and copied onto the rebuilt segments
                // further down.
                allSlopes.Add(new SlopeCalculationObject(newSlopeValue, newSlopeWidthTotal, newSlopeHeightTotal, oldSlopeUnit));
                
            }

            // Same corner construction as the work area: offset line i meets offset line i − 1,
            // wrapping to the last line for i = 0.
            for (int i = 0; i < offsetLines.Count; i++)
            {
                GeoLine line1 = offsetLines[i];
                GeoLine line2;

                if (i == 0)
                    line2 = offsetLines[offsetLines.Count - 1];
                else
                    line2 = offsetLines[i - 1];

                geoIntersectionTool.SetData(line1, line2);

                if (geoIntersectionTool.Perform() == true)
                {
                    // The mirror ring lies below the source corner by the slope height, every
                    // other ring above it. newSlopeHeightValue still holds the value of the last
                    // source side from the loop above, so every corner moves by that same amount.
                    if (isMirrorPolygon)
                        newdPoly.AddPoint(new GeoPoint3D((geoIntersectionTool.GetFirst()).X, (geoIntersectionTool.GetFirst()).Y, (newSegments[i].FirstSegmentPoint).Z - newSlopeHeightValue));
                    else
                        newdPoly.AddPoint(new GeoPoint3D((geoIntersectionTool.GetFirst()).X, (geoIntersectionTool.GetFirst()).Y, (newSegments[i].FirstSegmentPoint).Z + newSlopeHeightValue));
                }

                // Closes the ring by repeating its first corner; the source segment count compared
                // here equals the number of offset lines.
                if (i == (newSegments.Count - 1))
                    newdPoly.AddPoint(newdPoly.PL[0]);
            }

            // create new polygon
            newBGPolygon.CurrentDrawObject = newdPoly;
            // slopedWidth is this same list, so clearing has to wait until the first loop has read
            // the old per-side values through it.
            newBGPolygon.SegmentList.Clear();

            var segmentnumber_name = 0;

            // Segments are numbered from 1 in corner order, as in the work area.
            for (int i = 0; i < newdPoly.PL.Count - 1; ++i)
            {
                newSegment = new BGSegment();

                newSegment.FirstSegmentPoint = new GeoPoint3D(newdPoly.PL[i].X, newdPoly.PL[i].Y, newdPoly.PL[i].Z);
                newSegment.SecondSegmentPoint = new GeoPoint3D(newdPoly.PL[i + 1].X, newdPoly.PL[i + 1].Y, newdPoly.PL[i + 1].Z);
                 
                segmentnumber_name = i + 1;
                newSegment.SegmentName = segmentnumber_name.ToString();
                newSegment.PolyID = newBGPolygon.ID;

                // allSlopes[i] belongs to source side i and is matched to ring segment i; if a
                // corner was dropped, there are fewer ring segments and the trailing values are
                // left out.
                newSegment.SegmentSlope = allSlopes[i].Slope;
                newSegment.SegmentSlopeHeight = allSlopes[i].SlopeHeight;
                newSegment.SegmentWidth = allSlopes[i].SlopeWidth;
                newSegment.SegmentSlopeUnit = allSlopes[i].SlopeUnit;

                newBGPolygon.SegmentList.Add(newSegment);

            }

            // Only on create is the ring attached: as the single MirrorPolygon, replacing any
            // earlier one, or appended as the next extended ring.
            if (isCreate == true)
            {
                if (isMirrorPolygon)
                    bgMainPolygon.MirrorPolygon = newBGPolygon;
                else
                    bgMainPolygon.ExtendedPolyLinesList.Add(newBGPolygon);
            }
        }
        /// <summary>
        /// Rebuilds the derived rings of mainPolygon from the inside out: a fresh mirror ring
        /// first, then the work area if it is the first ring, then each further ring from the ring
        /// before it, so every ring grows from its predecessor's new corners. The mirror ring is
        /// made anew on each call, with a new ID, because isCreate is passed as true for it. Run
        /// this after any change to heights, widths or slopes; PerformDataCalculation and the
        /// surface calculation do so.
        /// </summary>
        public void calculateExtendedPolygons(BG mainBG, BGPolygon mainPolygon, int bgID, bool isCreate = false)
        {
            // The mirror slope spans from the polygon's absolute height down to the terrain
            // minimum. Example: NNHoehe 100 and MINZDGM 92 give 8.
            double StandardSlopeHeigth = mainPolygon.NNHoehe - mainBG.MINZDGM;

            createSlopeAreaPolygon(null, mainPolygon, mainPolygon, mainBG.AuftragNeigung, StandardSlopeHeigth, mainBG.AuftragEinheit, 0, true, mainBG.ID, true);
            

            // A polygon without extended rings has nothing further to rebuild.
            if (mainPolygon.ExtendedPolyLinesList.Count > 0)
            {
                // Only a first ring of type workArea is rebuilt as a work area, from the main
                // polygon with the widths stored in the ring's segments.
                if (mainPolygon.ExtendedPolyLinesList[0].Type == "workArea")
                {
                    createWorkAreaPolygon(mainPolygon, mainPolygon.ExtendedPolyLinesList[0], 0, false, bgID);
                }

                // Work-area rings are skipped here because the first one was handled just above;
                // any later ring uses the ring before it as its base, the first one the main
                // polygon. The callers shown leave isCreate false, so the rings are updated in
                // place.
                for (int i = 0; i < mainPolygon.ExtendedPolyLinesList.Count; ++i)
                {
                    if (mainPolygon.ExtendedPolyLinesList[i].Type != "workArea")
                    {
                        if (i > 0)
                        {
                            createSlopeAreaPolygon(mainPolygon.ExtendedPolyLinesList[i], mainPolygon.ExtendedPolyLinesList[i - 1],
                                                            mainPolygon, 0, 0, "", 0, isCreate, bgID, false);
                        }
                        else
                        {
                            createSlopeAreaPolygon(mainPolygon.ExtendedPolyLinesList[i], mainPolygon, mainPolygon, 0, 0, "", 0, isCreate, bgID, false);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Single-outline overload: bundles the outline with its height, elevation offset, standard
        /// slope, slope unit and work-area width into one BGPolylineWithInformation and forwards
        /// it. Defaults: fill slope 1.5 in n:1, standard slope 60 in grad, no offset and no work
        /// area.
        /// </summary>
        public void createBGObjektExternalCall(string kzHorizont, CommonDataNamedLine polyline, dgmHorizon dgmCutHorizon, double hoeheNN, string bgName = "easyRB-Baugrube", double neigungAuftrag = 1.5, string neigungAuftragEinheit = "n:1", double hoehenVersatz = 0.0, double standardneigung = 60, string standardneigungEinheit = "grad", double breiteArbeitsbereich = 0.0)
        {
            List<BGPolylineWithInformation> bgPolylineList = new List<BGPolylineWithInformation>();

            BGPolylineWithInformation bgp = new BGPolylineWithInformation(polyline, hoeheNN, hoehenVersatz, standardneigung, standardneigungEinheit, breiteArbeitsbereich);

            bgPolylineList.Add(bgp);

            createBGObjektExternalCall(kzHorizont, bgPolylineList, dgmCutHorizon, bgName, neigungAuftrag, neigungAuftragEinheit);
        }

        /// <summary>
        /// Creates one BG from several outlines on the terrain horizon dgmCutHorizon: each valid
        /// outline becomes a main BGPolygon with segments at its calculation height, followed by
        /// its mirror fill ring, work-area ring and outer slope ring. The BG is added to listOfBG
        /// before its polygons get IDs, so getHighestBGPolygonID already sees the polygons added in
        /// earlier passes of the loop. At the end CreateAllDGM computes the pit surfaces and
        /// BGCreated is raised. If the new ID is already taken, nothing is created and no event
        /// fires.
        /// </summary>
        public void createBGObjektExternalCall(string kzHorizont, List<BGPolylineWithInformation> bgPolylineList, dgmHorizon dgmCutHorizon, string bgName = "easyRB-Baugrube", double neigungAuftrag = 1.5, string neigungAuftragEinheit = "n:1")
        {
            GeoPoint firstPoint, secondPoint;
            int segmentNumber = 0;
            BG newBG = new BG();
            BGPolygon newPolygon = new BGPolygon();
            BGSegment newSegment = new BGSegment();

            // new BG() set a provisional ID from its own empty polygon list; this replaces it with
            // the next free pit ID.
            newBG.ID = Data._Instance.getHighestBGID();
            newBG.Name = bgName;
            newBG.IsVisible = true;
            newBG.KZHorizont = kzHorizont;
            // HZDGM holds the terrain horizon's Kennziffer, which later lookups through
            // GetHorizonByKennziffer use; KZHorizont is the pit's own key.
            newBG.HZDGM = dgmCutHorizon.InternalPropertyData.Kennziffer;
            newBG.AuftragNeigung = neigungAuftrag;
            newBG.AuftragEinheit = neigungAuftragEinheit;

            if (Data._Instance.checkForValidBGID(newBG.ID.ToString()))
            {
                // Added before any polygon ID is drawn, which the ID comment further down relies
                // on.
                Data._Instance.listOfBG.Add(newBG);
                // Accepted outlines are counted from -1, so the first gets index 0. An outline
                // rejected below for having too few points has already been counted, so polygon
                // names then skip a number.
                int polygonIndex = -1;
                foreach (BGPolylineWithInformation bgPolyline in bgPolylineList)
                {
                    // Entries whose line is not a CommonDataNamedLine are skipped without a
                    // message and are not counted.
                    CommonDataNamedLine line = bgPolyline.InternalLine as CommonDataNamedLine;
                    if (line == null)
                        continue;

                    polygonIndex++;
                    double height = bgPolyline.Height;
                    double elevationOffset = bgPolyline.ElevationOffset;
                    double defaultSlope = bgPolyline.DefaultSlope;
                    string defaultSlopeUnit = bgPolyline.DefaultSlopeUnit;
                    double workAreaWidth = bgPolyline.WorkAreaWidth;

                    // Arcs are approximated by straight pieces and the result is flattened to 2D;
                    // heights are added per segment further down.
                    GeoObjectPolyline polyline2D = line.CreateArcPolyline3D(5.0, 0.02, false).Create2DPolyline();
                    GeoObjectPolyline3D drawPolyline = new GeoObjectPolyline3D();
                    newPolygon = new BGPolygon();
                    // Outlines after the first get 2.5 instead of the default 2.0 as the maximum
                    // indentation width passed to getCleanedLine.
                    if (polygonIndex > 0)
                        newPolygon.indentationMaxWidth = 2.5;

                    // A closed plan outline needs at least three points; with two or fewer the
                    // outline is reported in a message box and skipped.
                    if (polyline2D == null || polyline2D.PL.Count <= 2)
                    {
                        DialogResult result = MessageBox.Show("Die Polylinie ist ungültig und wird übersprungen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // Outlines with positive area are reversed so every pit outline runs in the
                    // same direction, which the sideways offsets of the ring builders depend on.
                    if (polyline2D.CalculateArea() > 0)
                        ((GeoCurve)polyline2D).Reverse();

                    // The first polygon keeps ID 0 here. Later ones get a project-wide unique ID,
                    // and the new pit is already in listOfBG.
                    if (polygonIndex > 0)
                        newPolygon.ID = getHighestBGPolygonID();

                    newPolygon.BGID = newBG.ID;
                    newPolygon.IsVisible = true;
                    newPolygon.ParentBaugrube = newBG;
                    newPolygon.Name = "Polygon " + (polygonIndex + 1).ToString();
                    // Calculation height is absolute height minus offset. Example: height 100 and
                    // offset 0.5 give 99.5.
                    newPolygon.NNHoehe = height;
                    newPolygon.DeltaHeight = elevationOffset;
                    newPolygon.CalcNNHoehe = newPolygon.NNHoehe - newPolygon.DeltaHeight;
                    newPolygon.Slope = defaultSlope;
                    newPolygon.SlopeUnit = defaultSlopeUnit;
                    newPolygon.Width = workAreaWidth;
                    newPolygon.PolyColor = Color.Brown;

                    double minZ = 0;
                    double maxZ = 0;
                    // The horizon's Z range is read in every pass, and each pass writes the same
                    // values to the pit's minimum and maximum.
                    bool rangeFound = dgmCutHorizon.GetRangeZ(out minZ, out maxZ);
                    newBG.MINZDGM = minZ;
                    newBG.MAXZDGM = maxZ;

                    // The outer slope climbs from the calculation height to the terrain maximum:
                    // MAXZDGM − height + offset. Example: 105 − 100 + 0.5 = 5.5, the same as 105 −
                    // 99.5.
                    newPolygon.SlopeHeight = newBG.MAXZDGM - height + elevationOffset;
                    newPolygon.Type = "baugrubenpolygon";
                    // The polygon joins the pit before its rings are built; the ring builders
                    // attach their results to this polygon.
                    newBG.PolygonList.Add(newPolygon);

                    drawPolyline = new GeoObjectPolyline3D();
                    // The plan outline is replaced by the cleaned one before segments are built,
                    // so the segments follow the cleaned shape rather than the input.
                    polyline2D = baseModuleLineEdit._Instance.getCleanedLine(polyline2D, newPolygon.indentationMaxWidth).CreatePolyline2D();

                    // Consecutive points form the sides; the draw polyline takes each side's start
                    // point plus, for the last side, its end point, so both carry the same corners
                    // at the calculation height.
                    for (int i = 0; i < polyline2D.PL.Count - 1; i++)
                    {
                        firstPoint = polyline2D.PL[i];
                        secondPoint = polyline2D.PL[i + 1];

                        newSegment = new BGSegment();
                        segmentNumber = i + 1;
                        newSegment.SegmentName = segmentNumber.ToString();
                        newSegment.PolyID = newPolygon.ID;
                        newSegment.SegmentSlope = defaultSlope;
                        newSegment.SegmentSlopeUnit = defaultSlopeUnit;
                        // Every side starts with the polygon's default slope, unit, slope height
                        // and work width, so per-side edits begin from the same values.
                        newSegment.SegmentSlopeHeight = newBG.MAXZDGM - height + elevationOffset;
                        newSegment.SegmentWidth = workAreaWidth;
                        newSegment.FirstSegmentPoint = new GeoPoint3D(firstPoint.X, firstPoint.Y, newPolygon.CalcNNHoehe);
                        newSegment.SecondSegmentPoint = new GeoPoint3D(secondPoint.X, secondPoint.Y, newPolygon.CalcNNHoehe);

                        drawPolyline.AddPoint(firstPoint.X, firstPoint.Y, newPolygon.CalcNNHoehe);
                        if (i == polyline2D.PL.Count - 2)
                            drawPolyline.AddPoint(secondPoint.X, secondPoint.Y, newPolygon.CalcNNHoehe);

                        newPolygon.SegmentList.Add(newSegment);
                    }

                    newPolygon.CurrentDrawObject = drawPolyline;

                    // The mirror fill ring reaches from the absolute height down to the terrain
                    // minimum.
                    double mirrorSlopeHeight = newPolygon.NNHoehe - newBG.MINZDGM;
                    // The three ring builders must run in this order: the mirror ring stands
                    // apart, the work-area call appends ExtendedPolyLinesList[0], and the slope
                    // call then grows from that first ring. In another order the index access
                    // would fail or the slope would grow from the wrong ring.
                    Data._Instance.createSlopeAreaPolygon(null, newPolygon, newPolygon, newBG.AuftragNeigung, mirrorSlopeHeight, newBG.AuftragEinheit, 0, true, newBG.ID, true);
                    Data._Instance.createWorkAreaPolygon(newPolygon, newPolygon, workAreaWidth, true, newBG.ID);
                    Data._Instance.createSlopeAreaPolygon(null, newPolygon.ExtendedPolyLinesList[0], newPolygon, defaultSlope, newBG.MAXZDGM - height + elevationOffset, defaultSlopeUnit, 0, true, newBG.ID, false);
                }

                // Computes the pit surfaces with the terrain cut, the pit cut and the pit fill,
                // under the group name Baugrube; addCompleteResult is false here, so the
                // total-situation flag has no effect.
                CreateAllDGM(true, true, true, false, true, false, new ViewerDataContainer(), newBG, "Baugrube", false);
                OnBGCreated();
            }
        }

        /// <summary>
        /// Raises BGVisibilityChanged with the visibility object as sender;
        /// BG.SetVisibilityOnExternalDataNode calls it.
        /// </summary>
        private void FireBGVisibilityChanged(garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            if (BGVisibilityChanged != null)
                BGVisibilityChanged(visibilityObject, new EventArgs());
        }

        private void OnBGCreated()
        {
            if (BGCreated != null)
                BGCreated(this, new EventArgs());
        }

        /// <summary>
        /// Wraps a polygon during grouping; myGroup stays null until addToGroup puts the polygon
        /// into a group, and that null is how ungrouped polygons are recognised.
        /// </summary>
        public class calculationPolygon
        {
            public calculationGroup myGroup = null;
            public BGPolygon myPoly;
            public calculationPolygon(BGPolygon newPoly)
            {
                this.myPoly = newPoly;
            }
        }

        /// <summary>
        /// A main polygon plus the polygons grouped with it; CreateAllDGM decides per group which
        /// members are merged into the main surface and which get their own.
        /// </summary>
        public class calculationGroup
        {
            public BGPolygon mainPoly;
            List<BGPolygon> polyList = new List<BGPolygon>();

            public calculationGroup(BGPolygon main)
            {
                this.mainPoly = main;
            }

            public List<BGPolygon> PolyList
            {
                get { return this.polyList; }
            }

            public void addPoly(BGPolygon poly)
            {
                polyList.Add(poly);
            }
            /// <summary>
            /// Sorts by BGPolygon.CompareTo, i.e. by SortIndex.
            /// </summary>
            public void sortList()
            {
                this.polyList.Sort();
            }
        }

        /// <summary>
        /// Static, so the groups outlive a call; createCalcGroups clears them before each grouping
        /// and CreateAllDGM reads them afterwards.
        /// </summary>
        public static class calculationContainer
        {
            static public List<calculationGroup> groupList = new List<calculationGroup>();

            static public calculationGroup addGroup(BGPolygon main)
            {
                calculationGroup localGroup = new calculationGroup(main);
                groupList.Add(localGroup);
                return localGroup;
            }

            static public void Clear()
            {
                groupList.Clear();
            }
        }

        /// <summary>
        /// Base for the property-grid wrappers: each subclass copies values in with LoadData and
        /// writes them back with SaveData.
        /// </summary>
        public class PropertyDataBase
        {
            public virtual void SaveData()
            {
            }
        }

        /// <summary>
        /// Property-grid view of a main pit polygon. Only name, absolute height and offset are
        /// written back; SaveData then recalculates the whole pit.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataBaugrube : PropertyDataBase
        {
            public string _name;
            public double _NNHoehe;
            public double _calcNNHoehe;
            public double _deltaH;
            public double _breiteArbeitsbereich;
            public double _neigungBaugrube;
            public string _neigungEinheit;
            int _anzahlPolygonSeiten = 0;

            private string parentBG = "";

            BGPolygon currentPolygonData;

            public PropertyDataBaugrube()
            {
            }

            [DisplayName("Bezeichnung")]
            [ReadOnly(false)]
            [Category("Basisdaten")]
            [Description("der Name des Polygons")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [DisplayName("Absoluthöhe")]
            [ReadOnly(false)]
            [Category("Basisdaten")]
            [Description("die absolute Höhe des Polygons")]
            public double NNHoehe
            {
                get { return _NNHoehe; }
                set { _NNHoehe = value; }
            }

            //read only
            [DisplayName("Berechnungs-Höhe")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            [Description("die Berechnungs- Höhe des Polygons = Absoluthöhe + Höhenversatz")]
            public double CalcNNHoehe
            {
                get { return _calcNNHoehe; }
                set { _calcNNHoehe = value; }
            }

            [DisplayName("Innenbaugrube zu")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            [Description("Innenbaugrube zum anderen Polygon: Böschung nach Innen!")]
            public String ParentBG
            {
                get { return parentBG; }
                set { parentBG = value; }
            }

            [DisplayName("Höhenversatz")]
            [ReadOnly(false)]
            [Category("Variable Daten")]
            [Description("der Höhenversatz des Polygons (opt.)")]
            public double DeltaHoehe
            {
                get { return _deltaH; }
                set { _deltaH = value; }
            }

            [DisplayName("Anzahl Polygonseiten")]
            [ReadOnly(true)]
            [Category("Statistik")]
            [Description("Anzahl der Polygonseiten")]
            public int AnzahlPolygonSegmente
            {
                get { return _anzahlPolygonSeiten; }
                set { _anzahlPolygonSeiten = value; }
            }

            /// <summary>
            /// Copies the polygon's values for display. Any exception is swallowed, so a failing
            /// read leaves the remaining properties at their earlier values; the polygon reference
            /// is stored first and is therefore set even then.
            /// </summary>
            public void LoadData(BGPolygon polygon)
            {
                try
                {
                    this.currentPolygonData = polygon;
                    this.Name = polygon.Name;
                    this.NNHoehe = polygon.NNHoehe;
                    this.CalcNNHoehe = polygon.CalcNNHoehe;
                    this.DeltaHoehe = polygon.DeltaHeight;
                    this.AnzahlPolygonSegmente = polygon.SegmentList.Count;
                    // An empty string marks a top-level polygon.
                    if (polygon.MyParent != null)
                        this.ParentBG = polygon.MyParent.Name;
                    else
                        this.ParentBG = "";
                }
                catch { }
                finally
                { }
            }

            /// <summary>
            /// Writes back the edited values and calls PerformDataCalculation, which recomputes
            /// CalcNNHoehe and rebuilds the rings of every polygon in the pit. LoadData must have
            /// run first, or the stored polygon is null.
            /// </summary>
            public override void SaveData()
            {
                this.currentPolygonData.Name = this.Name.Trim();
                this.currentPolygonData.NNHoehe = this.NNHoehe;
                this.currentPolygonData.DeltaHeight = this.DeltaHoehe;
                this.currentPolygonData.PerformDataCalculation();
            }
        }

        /// <summary>
        /// Property-grid view of a work-area ring; of its values only the width can be edited.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataBaugrubeWorkArea : PropertyDataBase
        {
            public string _name;
            public double _NNHoehe;
            public double _deltaH;
            public double _breiteArbeitsbereich;
            int _anzahlPolygonSeiten = 0;

            private string changedValue = "";

            BGPolygon currentPolygonData;

            public PropertyDataBaugrubeWorkArea()
            {
            }

            [Category("Basisdaten")]
            [ReadOnly(true)]
            [DisplayName("Absoluthöhe")]
            [Description("die absolute Höhe des Polygons")]
            public double NNHoehe
            {
                get { return _NNHoehe; }
                set { _NNHoehe = value; }
            }

            [DisplayName("Höhenversatz")]
            [ReadOnly(true)]
            [Category("Variable Daten")]
            [Description("der Höhenversatz des Polygons")]
            public double DeltaHoehe
            {
                get { return _deltaH; }
                set { _deltaH = value; }
            }

            [DisplayName("Breite Arbeitsbereich")]
            [ReadOnly(false)]
            [Category("Variable Daten")]
            [Description("die Breite des Arbeitsbereichs")]
            public double BreiteArbeitsbereich
            {
                get { return _breiteArbeitsbereich; }
                set { _breiteArbeitsbereich = value; }
            }

            [DisplayName("Anzahl Polygonseiten")]
            [ReadOnly(true)]
            [Category("Statistik")]
            [Description("Anzahl der Polygonseiten")]
            public int AnzahlPolygonSegmente
            {
                get { return _anzahlPolygonSeiten; }
                set { _anzahlPolygonSeiten = value; }
            }

            public void LoadData(BGPolygon polygon)
            {
                try
                {
                    currentPolygonData = polygon;
                    this.NNHoehe = polygon.NNHoehe;
                    this.DeltaHoehe = polygon.DeltaHeight;
                    this.BreiteArbeitsbereich = polygon.Width;
                    this.AnzahlPolygonSegmente = polygon.SegmentList.Count;
                }
                catch { }
                finally { }
            }

            /// <summary>
            /// Stores which field changed and saves; the key stays set for later parameterless
            /// SaveData calls until another key is passed.
            /// </summary>
            public void SaveData(string changedValue)
            {
                this.changedValue = changedValue;
                SaveData();
            }

            /// <summary>
            /// Segment widths are copied before recalculation, so a new "Arbeitsbereich" width
            /// applies at once. Any other changedValue leaves the
            /// per-segment widths alone.
            /// </summary>
            public override void SaveData()
            {
                currentPolygonData.NNHoehe = this.NNHoehe;
                currentPolygonData.DeltaHeight = this.DeltaHoehe;
                currentPolygonData.Width = this.BreiteArbeitsbereich;

                for (int i = 0; i < currentPolygonData.SegmentList.Count; i++)
                {
                    if (changedValue == "Arbeitsbereich")
                    {
                        currentPolygonData.SegmentList[i].SegmentWidth = this.BreiteArbeitsbereich;
                    }
                }
                // The ring reaches its pit through ParentBaugrube, which the ring builders set on
                // creation and BG serialization restores; PerformDataCalculation then rebuilds all
                // polygons of that pit.
                currentPolygonData.PerformDataCalculation();
            }
        }

        /// <summary>
        /// Property-grid view of a slope ring; slope, unit and relative height can be edited and
        /// pushed to the ring's sides.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataBaugrubeSlope : PropertyDataBase
        {
            public string _name;
            public double _NNHoehe;
            public double _deltaH;
            public double _höheBöschung;
            public double _neigungBaugrube;
            public string _neigungEinheit;
            int _anzahlPolygonSeiten = 0;

            private string changedValue = "";

            BGPolygon currentPolygonData;

            public PropertyDataBaugrubeSlope()
            {
            }

            [DisplayName("Absoluthöhe OK")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            [Description("die absolute Höhe des Polygons")]
            public double NNHoehe
            {
                get { return _NNHoehe; }
                set { _NNHoehe = value; }
            }

            [DisplayName("Neigung Baugrube")]
            [ReadOnly(false)]
            [Category("Variable Daten")]
            [Description("die Neigung der Baugrube")]
            public double NeigungBaugrube
            {
                get { return _neigungBaugrube; }
                set { _neigungBaugrube = value; }
            }

            [DisplayName("rel. Höhe")]
            [ReadOnly(false)]
            [Category("Variable Daten")]
            [Description("die relative Höhe der Böschung")]
            public double HöheBöschung
            {
                get { return _höheBöschung; }
                set { _höheBöschung = value; }
            }

            [DisplayName("Einheit Neigung")]
            [ReadOnly(false)]
            [Description("die Einheit der Baugrubenneigung")]
            [TypeConverter(typeof(ProtcolConverter))]
            [Category("Variable Daten")]
            public string NeigungEinheit
            {
                get { return _neigungEinheit; }
                set { _neigungEinheit = value; }
            }

            [DisplayName("Anzahl Polygonseiten")]
            [ReadOnly(true)]
            [Category("Statistik")]
            [Description("Anzahl der Polygonseiten")]
            public int AnzahlPolygonSegmente
            {
                get { return _anzahlPolygonSeiten; }
                set { _anzahlPolygonSeiten = value; }
            }

            public void LoadData(BGPolygon polygon)
            {
                try
                {
                    currentPolygonData = polygon;
                    this.NNHoehe = polygon.NNHoehe;
                    this.NeigungBaugrube = polygon.Slope;
                    this.NeigungEinheit = polygon.SlopeUnit;
                    // Shown rounded to three decimals.
                    this.HöheBöschung = Math.Round(polygon.SlopeHeight, 3);
                    this.AnzahlPolygonSegmente = polygon.SegmentList.Count;
                }
                catch { }
                finally { }
            }

            public void SaveData(string changedValue)
            {
                this.changedValue = changedValue;
                SaveData();
            }

            /// <summary>
            /// The ring-wide values are always written; which per-side values follow depends on the
            /// key from SaveData(string): NeigungBG copies only the slope, NeigungEinheit only the
            /// unit, HöheBöschung only the rounded height, and any other key all three. The pit is
            /// recalculated afterwards.
            /// </summary>
            public override void SaveData()
            {
                currentPolygonData.Slope = this.NeigungBaugrube;
                currentPolygonData.SlopeUnit = this.NeigungEinheit;
                // Rounded to three decimals, like the displayed value.
                currentPolygonData.SlopeHeight = Math.Round(this.HöheBöschung, 3);
                for (int i = 0; i < currentPolygonData.SegmentList.Count; i++)
                {
                    if (changedValue == "NeigungBG")
                    {
                        currentPolygonData.SegmentList[i].SegmentSlope = this.NeigungBaugrube;
                    }
                    else if (changedValue == "NeigungEinheit")
                    {
                        currentPolygonData.SegmentList[i].SegmentSlopeUnit = this.NeigungEinheit;
                    }
                    else if (changedValue == "HöheBöschung")
                    {
                        currentPolygonData.SegmentList[i].SegmentSlopeHeight = Math.Round(this.HöheBöschung, 3);
                    }
                    else
                    {
                        currentPolygonData.SegmentList[i].SegmentSlope = this.NeigungBaugrube;
                        currentPolygonData.SegmentList[i].SegmentSlopeUnit = this.NeigungEinheit;
                        // In this branch the height is copied as entered, without the
                        // three-decimal rounding of the HöheBöschung branch.
                        currentPolygonData.SegmentList[i].SegmentSlopeHeight = this.HöheBöschung;
                    }
                }
                currentPolygonData.PerformDataCalculation();
            }
        }

        /// <summary>
        /// Property-grid view of a berm ring; only its width can be edited.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataBaugrubeSlopeBerm : PropertyDataBase
        {
            public string _name;
            public double _NNHoehe;
            public double _deltaH;
            public double _höheBöschung;
            public double _neigungBaugrube;
            public string _neigungEinheit;
            int _anzahlPolygonSeiten = 0;
            public double _breiteArbeitsbereich;

            private string changedValue = "";

            BGPolygon currentPolygonData;

            public PropertyDataBaugrubeSlopeBerm()
            {
            }

            [DisplayName("Absoluthöhe")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            [Description("die absolute Höhe des Polygons")]
            public double NNHoehe
            {
                get { return _NNHoehe; }
                set { _NNHoehe = value; }
            }

            [DisplayName("Breite Berme")]
            [ReadOnly(false)]
            [Category("Variable Daten")]
            [Description("die Breite des Arbeitsbereichs")]
            public double BreiteArbeitsbereich
            {
                get { return _breiteArbeitsbereich; }
                set { _breiteArbeitsbereich = value; }
            }

            [DisplayName("Anzahl Polygonseiten")]
            [ReadOnly(true)]
            [Category("Statistik")]
            [Description("Anzahl der Polygonseiten")]
            public int AnzahlPolygonSegmente
            {
                get { return _anzahlPolygonSeiten; }
                set { _anzahlPolygonSeiten = value; }
            }

            public void LoadData(BGPolygon polygon)
            {
                try
                {
                    currentPolygonData = polygon;
                    this.NNHoehe = polygon.NNHoehe;
                    this.BreiteArbeitsbereich = polygon.Width;
                    this.AnzahlPolygonSegmente = polygon.SegmentList.Count;
                }
                catch { }
                finally { }
            }

            public void SaveData(string changedValue)
            {
                this.changedValue = changedValue;
                SaveData();
            }

            /// <summary>
            /// Writes the width to the ring and to every side but does not call
            /// PerformDataCalculation, so the corners stay where they are until another call
            /// recalculates the pit.
            /// </summary>
            public override void SaveData()
            {
                currentPolygonData.Width = this.BreiteArbeitsbereich;
                for (int i = 0; i < currentPolygonData.SegmentList.Count; i++)
                {
                    currentPolygonData.SegmentList[i].SegmentWidth = this.BreiteArbeitsbereich;
                }
            }
        }

        /// <summary>
        /// Read-only view of a main-polygon segment; there is no SaveData override, so saving
        /// through the base does nothing.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataSegment : PropertyDataBase
        {
            public string _name;
            public GeoPoint3D  _FirstSegmentPoint = null;
            public GeoPoint3D _SecondSegmentPoint = null;
            public string _FirstSegmentPointValues = "";
            public string _SecondSegmentPointValues = "";
            public double _FirstSegmentPointZValue = 0.0;
            public double _SecondSegmentPointZValue = 0.0;
            BGSegment currentSegmentData;

            public PropertyDataSegment()
            {
            }

            public void getthething()
            {
                AttributeCollection attr = TypeDescriptor.GetProperties(this)["FirstSegmentPointValues"].Attributes;
            }

            [DisplayName("Bezeichnung")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            [Description("der Name des Segments")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [DisplayName("Punkt 1")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            [Description("der erste Segmentpunkt")]
            public string FirstSegmentPointValues
            {
                get { return _FirstSegmentPointValues; }
                set { _FirstSegmentPointValues = value; }
            }

            [DisplayName("Z-Wert Punkt 1")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            [Description("die Höhe des ersten Segmentpunktes")]
            public double FirstSegmentPointZValue
            {
                get { return _FirstSegmentPointZValue; }
                set { _FirstSegmentPointZValue = value; }
            }

            [DisplayName("Punkt 2")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            [Description("der zweite Segmentpunkt")]
            public string SecondSegmentPointValues
            {
                get { return _SecondSegmentPointValues; }
                set { _SecondSegmentPointValues = value; }
            }

            [DisplayName("Z-Wert Punkt 2")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            [Description("die Höhe des zweiten Segmentpunktes")]
            public double SecondSegmentPointZValue
            {
                get { return _SecondSegmentPointZValue; }
                set { _SecondSegmentPointZValue = value; }
            }

            public void LoadData(BGSegment segment)
            {
                try
                {
                    currentSegmentData = segment;
                    this.Name = segment.SegmentName;
                    // Coordinates are joined with "; " using the current culture's number format.
                    this.FirstSegmentPointValues = segment.FirstSegmentPoint.X.ToString() + "; " + segment.FirstSegmentPoint.Y.ToString() + "; " + segment.FirstSegmentPoint.Z.ToString();
                    this.FirstSegmentPointZValue = segment.FirstSegmentPoint.Z;
                    this.SecondSegmentPointValues = segment.SecondSegmentPoint.X.ToString() + "; " + segment.SecondSegmentPoint.Y.ToString() + "; " + segment.SecondSegmentPoint.Z.ToString();
                    this.SecondSegmentPointZValue = segment.SecondSegmentPoint.Z;
                }
                catch { }
                finally { }
            }
        }

        /// <summary>
        /// Segment view for a work-area ring; SaveData writes only the width and leaves the rebuild
        /// of the ring to the caller.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataSegmentWorkArea : PropertyDataBase
        {
            public string _name;
            public GeoPoint3D _FirstSegmentPoint = null;
            public GeoPoint3D _SecondSegmentPoint = null;
            public string _FirstSegmentPointValues = "";
            public string _SecondSegmentPointValues = "";
            public double _breiteArbeitsbereich = 0.0;
            public double _FirstSegmentPointZValue = 0.0;
            public double _SecondSegmentPointZValue = 0.0;
            public double _neigungSegment;
            public double _neigungHöhe = 0.0;
            public string _neigungEinheit;
            BGSegment currentSegmentData;

            public PropertyDataSegmentWorkArea()
            {
            }

            public void getthething()
            {
                AttributeCollection attr = TypeDescriptor.GetProperties(this)["FirstSegmentPointValues"].Attributes;
            }

            [DisplayName("Bezeichnung")]
            [ReadOnly(true)]
            [Description("der Name des Segments")]
            [Category("Basisdaten")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [DisplayName("Punkt 1")]
            [ReadOnly(true)]
            [Description("der erste Segmentpunkt")]
            [Category("Basisdaten")]
            public string FirstSegmentPointValues
            {
                get { return _FirstSegmentPointValues; }
                set { _FirstSegmentPointValues = value; }
            }

            [DisplayName("Z-Wert Punkt 1")]
            [ReadOnly(true)]
            [Description("die Höhe des ersten Segmentpunktes")]
            [Category("Basisdaten")]
            public double FirstSegmentPointZValue
            {
                get { return _FirstSegmentPointZValue; }
                set { _FirstSegmentPointZValue = value; }
            }

            [DisplayName("Punkt 2")]
            [ReadOnly(true)]
            [Description("der zweite Segmentpunkt")]
            [Category("Basisdaten")]
            public string SecondSegmentPointValues
            {
                get { return _SecondSegmentPointValues; }
                set { _SecondSegmentPointValues = value; }
            }

            [DisplayName("Z-Wert Punkt 2")]
            [ReadOnly(true)]
            [Description("die Höhe des zweiten Segmentpunktes")]
            [Category("Basisdaten")]
            public double SecondSegmentPointZValue
            {
                get { return _SecondSegmentPointZValue; }
                set { _SecondSegmentPointZValue = value; }
            }

            [DisplayName("Breite Arbeitsbereich")]
            [ReadOnly(false)]
            [Description("die Breite des Segmentarbeitsbereichs")]
            [Category("Variable Daten")]
            public double BreiteArbeitsbereich
            {
                get { return _breiteArbeitsbereich; }
                set { _breiteArbeitsbereich = value; }
            }

            public void LoadData(BGSegment segment)
            {
                try
                {
                    currentSegmentData = segment;
                    this.Name = segment.SegmentName;
                    this.FirstSegmentPointValues = segment.FirstSegmentPoint.X.ToString() + "; " + segment.FirstSegmentPoint.Y.ToString() + "; " + segment.FirstSegmentPoint.Z.ToString();
                    this.FirstSegmentPointZValue = segment.FirstSegmentPoint.Z;
                    this.SecondSegmentPointValues = segment.SecondSegmentPoint.X.ToString() + "; " + segment.SecondSegmentPoint.Y.ToString() + "; " + segment.SecondSegmentPoint.Z.ToString();
                    this.SecondSegmentPointZValue = segment.SecondSegmentPoint.Z;
                    this.BreiteArbeitsbereich = segment.SegmentWidth;
                }
                catch { }
                finally { }
            }

            public override void SaveData()
            {
                currentSegmentData.SegmentWidth = this.BreiteArbeitsbereich;
            }
        }

        /// <summary>
        /// Segment view for a slope ring; SaveData writes slope, unit and height back without
        /// recalculating, and the height is read-only in the grid, so it normally goes back
        /// unchanged.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataSegmentSlope : PropertyDataBase
        {
            public string _name;
            public GeoPoint3D _FirstSegmentPoint = null;
            public GeoPoint3D _SecondSegmentPoint = null;
            public string _FirstSegmentPointValues = "";
            public string _SecondSegmentPointValues = "";
            public double _FirstSegmentPointZValue = 0.0;
            public double _SecondSegmentPointZValue = 0.0;
            public double _neigungSegment;
            public double _neigungHöhe = 0.0;
            public string _neigungEinheit;
            BGSegment currentSegmentData;

            public PropertyDataSegmentSlope()
            {
            }

            public void getthething()
            {
                AttributeCollection attr = TypeDescriptor.GetProperties(this)["FirstSegmentPointValues"].Attributes;
            }

            [Description("der Name des Segments")]
            [DisplayName("Bezeichnung")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [Description("der erste Segmentpunkt")]
            [DisplayName("Punkt 1")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            public string FirstSegmentPointValues
            {
                get { return _FirstSegmentPointValues; }
                set { _FirstSegmentPointValues = value; }
            }

            [Description("die Höhe des ersten Segmentpunktes")]
            [DisplayName("Z-Wert Punkt 1")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            public double FirstSegmentPointZValue
            {
                get { return _FirstSegmentPointZValue; }
                set { _FirstSegmentPointZValue = value; }
            }

            [Description("der zweite Segmentpunkt")]
            [DisplayName("Punkt 2")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            public string SecondSegmentPointValues
            {
                get { return _SecondSegmentPointValues; }
                set { _SecondSegmentPointValues = value; }
            }

            [Description("die Höhe des zweiten Segmentpunktes")]
            [DisplayName("Z-Wert Punkt 2")]
            [ReadOnly(true)]
            [Category("Basisdaten")]
            public double SecondSegmentPointZValue
            {
                get { return _SecondSegmentPointZValue; }
                set { _SecondSegmentPointZValue = value; }
            }

            [Description("die eingtragene Neigung des Segments")]
            [DisplayName("Neigung Segment")]
            [ReadOnly(false)]
            [Category("Variable Daten")]
            public double NeigungSegment
            {
                get { return _neigungSegment; }
                set { _neigungSegment = value; }
            }

            [Description("die eingtragene Böschungshöhe des Segments")]
            [DisplayName("Böschungshöhe Segment")]
            [ReadOnly(true)]
            [Category("Variable Daten")]
            public double NeigungHöhe
            {
                get { return _neigungHöhe; }
                set { _neigungHöhe = value; }
            }

            [Description("die eingetragene Neigungseinheit des Segments")]
            [DisplayName("Einheit Neigung")]
            [ReadOnly(false)]
            [Category("Variable Daten")]
            [TypeConverter(typeof(ProtcolConverter))]
            public string NeigungEinheit
            {
                get { return _neigungEinheit; }
                set { _neigungEinheit = value; }
            }

            public void LoadData(BGSegment segment)
            {
                try
                {
                    currentSegmentData = segment;
                    this.Name = segment.SegmentName;
                    this.FirstSegmentPointValues = segment.FirstSegmentPoint.X.ToString() + "; " + segment.FirstSegmentPoint.Y.ToString() + "; " + segment.FirstSegmentPoint.Z.ToString();
                    this.FirstSegmentPointZValue = segment.FirstSegmentPoint.Z;
                    this.SecondSegmentPointValues = segment.SecondSegmentPoint.X.ToString() + "; " + segment.SecondSegmentPoint.Y.ToString() + "; " + segment.SecondSegmentPoint.Z.ToString();
                    this.SecondSegmentPointZValue = segment.SecondSegmentPoint.Z;
                    this.NeigungSegment = segment.SegmentSlope;
                    this.NeigungEinheit = segment.SegmentSlopeUnit;
                    this.NeigungHöhe = segment.SegmentSlopeHeight;
                }
                catch { }
                finally { }
            }

            public override void SaveData()
            {
                currentSegmentData.SegmentSlope = NeigungSegment;
                currentSegmentData.SegmentSlopeUnit = NeigungEinheit;
                currentSegmentData.SegmentSlopeHeight = NeigungHöhe;
            }
        }

        /// <summary>
        /// Segment view for a berm ring; only the width can be edited, although SaveData writes all
        /// four values back.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataSegmentSlopeBerm : PropertyDataBase
        {
            public string _name;
            public GeoPoint3D _FirstSegmentPoint = null;
            public GeoPoint3D _SecondSegmentPoint = null;
            public string _FirstSegmentPointValues = "";
            public string _SecondSegmentPointValues = "";
            public double _FirstSegmentPointZValue = 0.0;
            public double _SecondSegmentPointZValue = 0.0;
            public double _neigungSegment;
            public double _neigungHöhe = 0.0;
            public double _breiteSegment = 0.0;
            public string _neigungEinheit;
            BGSegment currentSegmentData;

            public PropertyDataSegmentSlopeBerm()
            {
            }

            public void getthething()
            {
                AttributeCollection attr = TypeDescriptor.GetProperties(this)["FirstSegmentPointValues"].Attributes;
            }

            [Description("der Name des Segments")]
            [ReadOnly(true)]
            [DisplayName("Bezeichnung")]
            [Category("Basisdaten")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [ReadOnly(true)]
            [Description("der erste Segmentpunkt")]
            [DisplayName("Punkt 1")]
            [Category("Basisdaten")]
            public string FirstSegmentPointValues
            {
                get { return _FirstSegmentPointValues; }
                set { _FirstSegmentPointValues = value; }
            }

            [ReadOnly(true)]
            [Description("die Höhe des ersten Segmentpunktes")]
            [DisplayName("Z-Wert Punkt 1")]
            [Category("Basisdaten")]
            public double FirstSegmentPointZValue
            {
                get { return _FirstSegmentPointZValue; }
                set { _FirstSegmentPointZValue = value; }
            }

            [ReadOnly(true)]
            [Description("der zweite Segmentpunkt")]
            [DisplayName("Punkt 2")]
            [Category("Basisdaten")]
            public string SecondSegmentPointValues
            {
                get { return _SecondSegmentPointValues; }
                set { _SecondSegmentPointValues = value; }
            }

            [ReadOnly(true)]
            [Description("die Höhe des zweiten Segmentpunktes")]
            [DisplayName("Z-Wert Punkt 2")]
            [Category("Basisdaten")]
            public double SecondSegmentPointZValue
            {
                get { return _SecondSegmentPointZValue; }
                set { _SecondSegmentPointZValue = value; }
            }

            [Description("die eingetragene Breite des Segments")]
            [DisplayName("Breite Segment")]
            [ReadOnly(false)]
            [Category("Variable Daten")]
            public double BreiteSegment
            {
                get { return _breiteSegment; }
                set { _breiteSegment = value; }
            }

            [Description("die eingtragene Neigung des Segments")]
            [ReadOnly(true)]
            [DisplayName("Neigung Segment")]
            [Category("Variable Daten")]
            public double NeigungSegment
            {
                get { return _neigungSegment; }
                set { _neigungSegment = value; }
            }

            [Description("die eingtragene Böschungshöhe des Segments")]
            [ReadOnly(true)]
            [DisplayName("Böschungshöhe Segment")]
            [Category("Variable Daten")]
            public double NeigungHöhe
            {
                get { return _neigungHöhe; }
                set { _neigungHöhe = value; }
            }

            [Description("die eingetragene Neigungseinheit des Segments")]
            [Category("Variable Daten")]
            [TypeConverter(typeof(ProtcolConverter))]
            [DisplayName("Einheit Neigung")]
            [ReadOnly(true)]
            public string NeigungEinheit
            {
                get { return _neigungEinheit; }
                set { _neigungEinheit = value; }
            }

            public void LoadData(BGSegment segment)
            {
                try
                {
                    currentSegmentData = segment;
                    this.Name = segment.SegmentName;
                    this.FirstSegmentPointValues = segment.FirstSegmentPoint.X.ToString() + "; " + segment.FirstSegmentPoint.Y.ToString() + "; " + segment.FirstSegmentPoint.Z.ToString();
                    this.FirstSegmentPointZValue = segment.FirstSegmentPoint.Z;
                    this.SecondSegmentPointValues = segment.SecondSegmentPoint.X.ToString() + "; " + segment.SecondSegmentPoint.Y.ToString() + "; " + segment.SecondSegmentPoint.Z.ToString();
                    this.SecondSegmentPointZValue = segment.SecondSegmentPoint.Z;
                    this.BreiteSegment = segment.SegmentWidth;
                    this.NeigungSegment = segment.SegmentSlope;
                    this.NeigungEinheit = segment.SegmentSlopeUnit;
                    this.NeigungHöhe = segment.SegmentSlopeHeight;
                }
                catch { }
                finally { }
            }

            public override void SaveData()
            {
                // NeigungSegment, NeigungEinheit and NeigungHöhe are read-only in the grid, so
                // they are normally written back unchanged.
                currentSegmentData.SegmentWidth = this.BreiteSegment;
                currentSegmentData.SegmentSlope = NeigungSegment;
                currentSegmentData.SegmentSlopeUnit = NeigungEinheit;
                currentSegmentData.SegmentSlopeHeight = NeigungHöhe;
            }
        }

        /// <summary>
        /// Turns the unit properties into a drop-down limited to these four entries; as the list is
        /// exclusive, other text such as the lowercase grad that calculateSlopeDegrees accepts
        /// cannot be entered.
        /// </summary>
        internal class ProtcolConverter : StringConverter
        {
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new TypeConverter.StandardValuesCollection(new string[] { "Grad", "Gon", "n:1", "%" });
            }

        }

        /// <summary>
        /// Per-side record in createSlopeAreaPolygon: collected while the offset lines are built
        /// and copied onto the rebuilt segments by index.
        /// </summary>
        public class SlopeCalculationObject
        {
            //wird in der Berechnung verwendet
            private double slope;
            private double slopeWidth;
            private double slopeHeight;
            private string slopeUnit;

            public SlopeCalculationObject(double slopeValue, double slopeWidthValue, double slopeHeightValue, string slopeUnitValue)
            {
                this.slope = slopeValue;
                this.slopeWidth = slopeWidthValue;
                this.slopeHeight = slopeHeightValue;
                this.slopeUnit = slopeUnitValue;
            }

            public double Slope
            {
                get { return this.slope; }
                set { this.slope = value; }
            }

            public double SlopeWidth
            {
                get { return this.slopeWidth; }
                set { this.slopeWidth = value; }
            }

            public double SlopeHeight
            {
                get { return this.slopeHeight; }
                set { this.slopeHeight = value; }
            }
            public string SlopeUnit
            {
                get { return this.slopeUnit; }
                set { this.slopeUnit = value; }
            }

        }

        public delegate void BGCreatedEventHandler(object sender, EventArgs e);
        public delegate void BGVisibilityEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Yes/no choice shown in the property grid instead of bool values; PropertyDataBG maps it
        /// to and from the pit's flags.
        /// </summary>
        public enum userEntscheidung { ja, nein };

        /// <summary>
        /// One excavation pit: its main polygons, the terrain horizon key HZDGM, its own horizon
        /// key KZHorizont, the terrain Z range, the fill slope and display options. It implements
        /// the host program's serialization, visibility, icon and transformation interfaces;
        /// visibility changes go out through the Data singleton's event.
        /// </summary>
        public class BG : InterfaceReferenceGUID, SerializationInterface, torvaRel.garvotor_interface_commonnode_external_visibility, garvotor_interface_node_iconname, galnono.garvotor_interface_transformable
        {


            int id = 0;
            int _anzahlPolygone = 0;
            String name = "";
            String kzhorizont = "";
            String hzDGM = "";
            /// <summary>
            /// -999 marks a range not yet read from the terrain horizon; createBGObjektExternalCall
            /// fills both values.
            /// </summary>
            double maxZDGM = -999;
            double minZDGM = -999;
            double auftragNeigung;
            bool isVisible = true;
            Color bgColor = Color.Black;
            string auftragEinheit = "";
            double textHeight = 0.3;
            bool showText = true;
            bool calcByCut = true;

            /// <summary>
            /// Post-processing choice for the triangulation, stored with the pit from serialization
            /// version 5 on.
            /// </summary>
            [Description("Nachbearbeitung Triangulation")]
            [TypeConverter(typeof(SelroRo))]
            public enum RepairReduceMode
            {
                [Description("keine Bearbeitung")]
                noRepair,
                [Description("nur Reparatur")]
                repairOnly,
                [Description("Reparatur und Reduzierung")]
                repairAndReduce
            }
            
            /// <summary>
            /// Repair only is the default, which pits read from files before version 5 keep.
            /// </summary>
            private RepairReduceMode _calcRepairReduceMode = RepairReduceMode.repairOnly;

            private List<Data.BGPolygon> polygonList = new List<Data.BGPolygon>();
            // Anfang Member
            private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
            // Ende Member

            public List<BGPolygon> PolygonList
            {
                get
                {
                    return polygonList;
                }
            }

            public bool IsVisible
            {
                get { return isVisible; }
                set { isVisible = value; }
            }

            public int ID
            {
                get { return id; }
                set
                {
                    id = value;
                }
            }

            public String Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }

            }
            public String KZHorizont
            {
                get
                {
                    return kzhorizont;
                }
                set
                {
                    kzhorizont = value;
                }

            }
            public String HZDGM
            {
                get
                {
                    return hzDGM;
                }
                set
                {
                    hzDGM = value;
                }
            }
            /// <summary>
            /// Counted live from the polygon list; the serialized _anzahlPolygone field does not
            /// feed it.
            /// </summary>
            public int AnzahlPolygone
            {
                get
                {
                    return Convert.ToInt32(polygonList.Count);
                }
            }
            public double MAXZDGM
            {
                get
                {
                    return maxZDGM;
                }
                set
                {
                    maxZDGM = value;
                }
            }
            public double MINZDGM
            {
                get
                {
                    return minZDGM;
                }
                set
                {
                    minZDGM = value;
                }
            }
            public double AuftragNeigung
            {
                get
                {
                    return auftragNeigung;
                }
                set
                {
                    auftragNeigung = value;
                }
            }
            public String AuftragEinheit
            {
                get
                {
                    return auftragEinheit;
                }
                set
                {
                    auftragEinheit = value;
                }
            }

            public Color BGColor
            {
                get
                {
                    return bgColor;
                }
                set
                {
                    bgColor = value;
                }
            }

            public double TextHeight
            {
                get
                {
                    return textHeight;
                }
                set
                {
                    textHeight = value;
                }
            }

            public bool ShowText
            {
                get
                {
                    return showText;
                }
                set
                {
                    showText = value;
                }
            }


            public bool CalcByCut
            {
                get
                {
                    return calcByCut;
                }
                set
                {
                    calcByCut = value;
                }
            }

            public RepairReduceMode CalcRepairReduceMode
            {
                get { return _calcRepairReduceMode; }
                set { _calcRepairReduceMode = value; }

            }

            /// <summary>
            /// The polygon list is still empty here, so the ID starts as 1;
            /// createBGObjektExternalCall overwrites it.
            /// </summary>
            public BG()
            {
                this.id = findHighestPolygonKey();
            }

            public String GetNodeIconName()
            {
                return "BaugrubeIcon";
            }

            public GUIDReferenceID GetID()
            {
                return _internalReferenceID;
            }

            /// <summary>
            /// Fields are read and written in this exact order. Version 2 stores the fill slope and
            /// unit, version 3 adds text and cut options, version 4 the reference ID, and version 5
            /// the repair mode; a version 1 file has none of these leading fields, which keep their
            /// defaults. Adding a field needs a new version branch, or older files would be read
            /// out of step.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(5);

                if (cb.SerializationVersion == 5)
                {
                    cb.AddObject(_internalReferenceID);
                    cb.AddDouble(ref auftragNeigung);
                    cb.AddString(ref auftragEinheit);
                    cb.AddBool(ref showText);
                    cb.AddDouble(ref textHeight);
                    cb.AddBool(ref calcByCut);
                    _calcRepairReduceMode = (RepairReduceMode)cb.AddEnum((int)_calcRepairReduceMode);
                }
                else if (cb.SerializationVersion == 4)
                {
                    var e = cb.AddObject(_internalReferenceID);
                    cb.AddDouble(ref auftragNeigung);
                    cb.AddString(ref auftragEinheit);
                    cb.AddBool(ref showText);
                    cb.AddDouble(ref textHeight);
                    cb.AddBool(ref calcByCut);

                }
                else if (cb.SerializationVersion == 3)
                {
                    cb.AddDouble(ref auftragNeigung);
                    cb.AddString(ref auftragEinheit);
                    cb.AddBool(ref showText);
                    cb.AddDouble(ref textHeight);
                    cb.AddBool(ref calcByCut);
                }
                else if (cb.SerializationVersion == 2)
                {
                    cb.AddDouble(ref auftragNeigung);
                    cb.AddString(ref auftragEinheit);
                }

                // After the version block, polygons and then the scalar fields follow in the same
                // order for every version.
                cb.AddGenericObjectList(polygonList);

                cb.AddInt(ref id);
                cb.AddString(ref name);
                cb.AddString(ref kzhorizont);
                cb.AddString(ref hzDGM);
                cb.AddDouble(ref maxZDGM);
                cb.AddDouble(ref minZDGM);
                cb.AddInt(ref _anzahlPolygone);
                cb.AddBool(ref isVisible);

                cb.AddColor(ref bgColor);

                // ParentBaugrube is not stored, so after each read the back references of the main
                // polygons and their extended rings are set again; mirror rings are not included.
                foreach (var bgpoly in this.polygonList)
                {
                    bgpoly.ParentBaugrube = this;
                    foreach (var extPoly in bgpoly.ExtendedPolyLinesList)
                        extPoly.ParentBaugrube = this;
                }
            }

            /// <summary>
            /// Unites the polygons' extents, each already enlarged by 10 %, and enlarges the union
            /// by another 10 %.
            /// </summary>
            public GeoExtents GetZoomExtents()
            {
                GeoExtents ext = new GeoExtents();

                polygonList.ForEach(delegate (BGPolygon p)
                {
                    ext.ExtendByExtent(p.GetZoomExtents());
                });

                ext.IncreaseSizeByPercent(10);
                return ext;
            }

            /// <summary>
            /// Updates the heights of the first polygon only, from the terrain horizon's maximum:
            /// slope height MAX − NNHoehe + DeltaHeight and calculation height NNHoehe −
            /// DeltaHeight. Rings are not rebuilt here. An empty polygon list makes the index
            /// access throw; a missing horizon shows a message and changes nothing.
            /// </summary>
            public void PerformDataCalculation()
            {
                var hzdgm = dgmModuleInterface._Instance.GetHorizonByKennziffer(this.HZDGM);

                if (hzdgm != null)
                {
                    double localMINZDGM = 0;
                    double localMAXZDGM = 0;
                    hzdgm.GetRangeZ(out localMINZDGM, out localMAXZDGM);

                    this.polygonList[0].SlopeHeight = localMAXZDGM - this.polygonList[0].NNHoehe + this.polygonList[0].DeltaHeight;
                    this.polygonList[0].CalcNNHoehe = this.polygonList[0].NNHoehe - this.polygonList[0].DeltaHeight;

                }
                else
                {
                    MessageBox.Show("Kein DGM gefunden!");
                }
            }
            // Anfang Methoden

            public void sortByHeight(Boolean ascending)
            {
                // Assigns SortIndex from each polygon's calculation height and sorts the list by
                // it. Child polygons rank 0.01 lower, so at equal heights a child sorts before its
                // parent when ascending and after it when descending. Example: parent and child
                // both at 100 rank as 100 and 99.99, giving the child index 0 in ascending order.
                List<sortByheight> listOfHeights = new List<sortByheight>();
                sortByheight sbh = null;

                foreach (BGPolygon poly in polygonList)
                {
                    sbh = new sortByheight();
                    sbh.bgPoly = poly;
                    sbh.height = poly.CalcNNHoehe;
                    if (poly.MyParent != null)
                        sbh.height -= 0.01;
                    listOfHeights.Add(sbh);
                }

                if (ascending == true)
                {
                    listOfHeights.Sort(delegate(sortByheight a, sortByheight b)
                    {
                        return a.CompareTo(b);
                    });
                }
                else
                {
                    listOfHeights.Sort(delegate(sortByheight a, sortByheight b)
                    {
                        return b.CompareTo(a);
                    });
                }

                int index = 0;
                foreach (sortByheight sbhi in listOfHeights)
                {
                    // Indices run 0, 1, 2 and so on in sorted order, which sortPolygons then
                    // applies to the list.
                    sbhi.bgPoly.SortIndex = index;
                    index++;
                }
                sortPolygons();
            }

            /// <summary>
            /// List.Sort uses BGPolygon.CompareTo, so this orders by SortIndex; sortByHeight must
            /// have set the indices.
            /// </summary>
            public void sortPolygons()
            {
                polygonList.Sort();
            }

            /// <summary>
            /// Largest polygon ID in this pit plus one; 1 for an empty pit, as in the constructor.
            /// </summary>
            public int findHighestPolygonKey()
            {
                int retVal = 0;
                foreach (var bgPolygon in polygonList)
                {
                    if (bgPolygon.ID > retVal)
                        retVal = bgPolygon.ID;
                }

                return retVal += 1;
            }

            /// <summary>
            /// Removes the first polygon with this ID among the main polygons and their extended
            /// rings; returning right after Remove keeps the loop from running over the changed
            /// list. Mirror rings are not searched.
            /// </summary>
            public bool deletePolygonFromBG(int polygonID)
            {
                foreach (var BGpoly in polygonList)
                {

                    if (BGpoly.ID == polygonID)
                    {
                        var rstate = polygonList.Remove(BGpoly);
                        return true;
                    }

                    foreach (var bgEP in BGpoly.ExtendedPolyLinesList)
                    {
                        if (bgEP.ID == polygonID)
                        {
                            var rstate = BGpoly.ExtendedPolyLinesList.Remove(bgEP);
                            return true;
                        }
                    }
                    
                }

                return false;
            }

            /// <summary>
            /// Comparison for List.Sort that orders pits by ID.
            /// </summary>
            public static int CompareByBGID(Data.BG a, Data.BG b)
            {
                return a.id.CompareTo(b.id);
            }

            /// <summary>
            /// Rebuilds the derived rings of every main polygon of the pit with the pit's own ID.
            /// </summary>
            public void recalculatePolygons()
            {
                foreach (BGPolygon bgP in polygonList)
                {
                    Data._Instance.calculateExtendedPolygons(this, bgP, ID);
                }

            }

            // Ende Methoden

            public bool GetExternalNodeVisibility()
            {
                return isVisible;
            }

            public void SetExternalNodeVisibility(bool isVisible)
            {
                this.isVisible = isVisible;
            }

            /// <summary>
            /// Forwards to the singleton, which raises BGVisibilityChanged with this pit as sender.
            /// </summary>
            public void SetVisibilityOnExternalDataNode()
            {
                Data._Instance.FireBGVisibilityChanged(this);
            }

            /// <summary>
            /// Moves every polygon; BGPolygon.Transform decides which points are included.
            /// </summary>
            public void Transform(transformationDefinitionBase transformation)
            {
                polygonList.ForEach(delegate (BGPolygon p)
                {
                    p.Transform(transformation);
                });
            }

            public void TransformProject(transformationDefinitionBase transformation)
            {
                this.Transform(transformation);
            }

        }



        /// <summary>
        /// Clone makes a shallow copy with MemberwiseClone, so lists, points and other references
        /// are shared with the original.
        /// </summary>
        public abstract class BaseObject : ICloneable
        {
            protected BaseObject()
            {
            }
            public object Clone()
            {
                return this.MemberwiseClone();
            }
        }
        /// <summary>
        /// Record of a volume belonging to a polygon; its draw object is not serialized and starts
        /// empty after loading.
        /// </summary>
        public class BGVolumeObject : BaseObject, SerializationInterface
        {
            private int id = 0;
            private Int32 bgid = 0;
            private string type = "";
            private string name = "";
            private double nnheight = 0.0;
            private double height = 0.0;

            private GeoObjectPolyline3D currentDrawObject = new GeoObjectPolyline3D();

            public BGVolumeObject()
            {
            }
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                cb.AddInt(ref id);
                cb.AddInt(ref bgid);
                cb.AddString(ref type);
                cb.AddString(ref name);
                cb.AddDouble(ref nnheight);
                cb.AddDouble(ref height);
            }

            //---------------------------
            //Getter und Setter Methoden
            //---------------------------

            public GeoObjectPolyline3D CurrentDrawObject
            {
                get { return this.currentDrawObject; }
                set { this.currentDrawObject = value; }
            }
            public Int32 ID
            {
                get { return this.id; }
                set
                {
                    this.id = value;
                }

            }
            public Int32 BGID
            {
                get { return this.bgid; }
                set
                {
                    this.bgid = value;
                }
            }
            public String Type
            {
                get { return this.type; }
                set
                {
                    this.type = value;
                }
            }
            public String Name
            {
                get { return this.name; }
                set
                {
                    this.name = value;
                }

            }
            public double Height
            {
                get { return this.height; }
                set
                {
                    this.height = value;
                }
            }
            public double NNHeight
            {
                get { return this.nnheight; }
                set
                {
                    this.nnheight = value;
                }
            }
        }

        /// <summary>
        /// A pit polygon or one of its derived rings; Type tells which (baugrubenpolygon, workArea,
        /// boeschung, arbeitsbereich). A main polygon owns its extended rings, an optional mirror
        /// ring, and the calculation state (myDGM, tempChildList, isCut, isMain) that CreateAllDGM
        /// resets and fills on each run. The segments hold the geometry, and CurrentDrawObject is a
        /// closed polyline through the same corners.
        /// </summary>
        public class BGPolygon : BaseObject, SerializationInterface, lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, IComparable<BGPolygon>, garvotor_interface_node_iconname
        {

            /// <summary>
            /// Static, so one flag covers all polygons: while set, drawObject draws a light plan
            /// view of each polygon instead of handing over to Graphics.
            /// </summary>
            public static Boolean isDragging = false;



            // Anfang Attribute

            public BG ParentBaugrube;
            private BGPolygon mirrorPolygon;
            public List<dgmFunctionPit.PitPolyline3D> polylinesSubList;

            /// <summary>
            /// isMain and myDGM belong to the surface calculation; resetCalcValues clears them at
            /// the start of each CreateAllDGM run.
            /// </summary>
            public bool isMain = false;
            public dgmFunctionPit.PitHorizonData myDGM = null;


            private int id = 0;
            private Int32 bgid = 0;
            private Int32 sortIndex = 0;
            private Boolean isVirtualPolygon = false;
            private string type = "";
            private string name = "";
            /// <summary>
            /// A new polygon starts with a 0.6 work-area width and the n:1 slope unit until the
            /// creating code sets its own values.
            /// </summary>
            private double width = 0.6;
            private double slope = 0.0;
            private double slopeHeight = 0.0;
            private double slopeWidth = 0.0;
            private string slopeUnit = "n:1";
            private double nnHoehe = 0.0;          //originalhöhe
            private double calcNNHoehe = 0.0;       //Berechnungshöhe
            private double deltaHeight = 0.0;
            /// <summary>
            /// Set for inner pits; a parent makes the ring builders offset to the other side, sends
            /// the polygon's lines into the parent's surface data, and lowers its sort height by
            /// 0.01.
            /// </summary>
            private BGPolygon myParent = null;
            private Color polyColor = Color.FromArgb(101, 179, 58);


            private List<BGSegment> segmentList = new List<BGSegment>();

            private List<BGPolygon> extendedPolyLinesList = new List<BGPolygon>();

            private List<BGVolumeObject> volumeObjectsList = new List<BGVolumeObject>();

            private GeoObjectPolyline3D currentDrawObject = new GeoObjectPolyline3D();


            private Boolean isVisible = true;
            /// <summary>
            /// Maximum indentation width passed to getCleanedLine; createBGObjektExternalCall
            /// raises it to 2.5 for every outline after the first.
            /// </summary>
            public double indentationMaxWidth = 2.0;
            //PitCalculation
            public List<BGPolygon> tempChildList = new List<BGPolygon>();
            /// <summary>
            /// isCut true means the polygon is cut as a surface of its own; false means it is
            /// absorbed into a higher polygon's surface. resetCalcValues sets it true before each
            /// run, and tempChildList, the list of absorbed polygons, is cleared and refilled by
            /// findChilds.
            /// </summary>
            public bool isCut = true;
            /// <summary>
            /// objID is fresh for each instance; parentID is only stored and loaded here, from
            /// serialization version 3 on.
            /// </summary>
            public Guid objID = Guid.Empty;
            public Guid parentID = Guid.Empty;

            //---------------------------
            //Getter und Setter Methoden
            //---------------------------

            public BGPolygon()
            {
                // Each instance gets a new GUID; loading a version 3 file replaces it with the
                // stored one.
                this.objID = Guid.NewGuid();
            }

            public String GetNodeIconName()
            {
                return "BaugrubePolygoneniconGreenCirclePos";
            }

            /// <summary>
            /// Orders by SortIndex only, for List.Sort in BG.sortPolygons and
            /// calculationGroup.sortList.
            /// </summary>
            public int CompareTo(BGPolygon other)
            {
                var returnVal = 0;

                if (this.sortIndex < other.sortIndex)
                    returnVal = -1;
                else if (this.sortIndex > other.sortIndex)
                    returnVal = 1;
                return returnVal;
            }

            /// <summary>
            /// ID 0 counts as unassigned; the first polygon made by createBGObjektExternalCall
            /// keeps 0 until this method or RepairPolygonIDs assigns one.
            /// </summary>
            public void CreatePolygonIDifNotExist()
            {
                if (this.ID == 0)
                {
                    ID = Data._Instance.getHighestBGPolygonID();
                }
            }

            /// <summary>
            /// Creates a new BGPolygon through its default constructor and copies every writable
            /// public property. Read-only lists (segments, rings, volumes) are not copied, so the
            /// clone starts with empty ones; references such as MirrorPolygon, MyParent and
            /// CurrentDrawObject are shared; public fields such as ParentBaugrube are not copied;
            /// and the clone keeps its own new objID.
            /// </summary>
            public BGPolygon CloneObject()
            {
                System.Type objectType = this.GetType();
                PropertyInfo[] properties = objectType.GetProperties();
                BGPolygon clone = (BGPolygon)objectType.InvokeMember("", BindingFlags.CreateInstance, null, this, null);

                foreach (PropertyInfo property in properties)
                {
                    if (property.CanWrite)
                    {
                        property.SetValue(clone, property.GetValue(this, null), null);
                    }
                }
                return clone;
            }

            /// <summary>
            /// Adds the segment points of this polygon and of its extended rings; the mirror ring
            /// is left out.
            /// </summary>
            public void AddOwnExtents(GeoExtents3D ext)
            {
                foreach (BGSegment seg in segmentList)
                {
                    seg.AddOwnExtents(ext);
                }

                foreach (BGPolygon ep in extendedPolyLinesList)
                {
                    foreach (BGSegment seg in ep.segmentList)
                    {
                        seg.AddOwnExtents(ext);
                    }
                }
            }

            /// <summary>
            /// Transforms the segment points of this polygon and of its extended rings in place;
            /// CurrentDrawObject and the mirror ring are not transformed and keep their coordinates
            /// until a rebuild replaces them.
            /// </summary>
            public void Transform(transformationDefinitionBase transform)
            {
                foreach (BGSegment seg in segmentList)
                {
                    transform.Transform(seg.FirstSegmentPoint);
                    transform.Transform(seg.SecondSegmentPoint);
                }

                foreach (BGPolygon ep in extendedPolyLinesList)
                {
                    foreach (BGSegment seg in ep.segmentList)
                    {
                        transform.Transform(seg.FirstSegmentPoint);
                        transform.Transform(seg.SecondSegmentPoint);
                    }
                }
            }

            public void TransformProject(transformationDefinitionBase transform)
            {
                this.Transform(transform);
            }

            public List<BGSegment> SegmentList
            {
                get
                {
                    return this.segmentList;
                }
            }

            public List<BGPolygon> ExtendedPolyLinesList
            {
                get
                {
                    return extendedPolyLinesList;
                }
            }

            public List<BGVolumeObject> VolumeObjectsList
            {
                get
                {
                    return volumeObjectsList;
                }
            }

            /// <summary>
            /// Set by createSlopeAreaPolygon in mirror mode and replaced by a new object on every
            /// calculateExtendedPolygons call.
            /// </summary>
            public BGPolygon MirrorPolygon
            {
                get { return mirrorPolygon; }
                set { mirrorPolygon = value; }
            }


            /// <summary>
            /// Closed polyline through the ring corners, replaced by the ring builders; the
            /// segments, not this object, are serialized.
            /// </summary>
            public GeoObjectPolyline3D CurrentDrawObject
            {
                get { return this.currentDrawObject; }
                set
                {
                    this.currentDrawObject = value;
                }
            }

            /// <summary>
            /// Extents of this polygon's own segments, enlarged by 10 %; rings are not included.
            /// </summary>
            public GeoExtents GetZoomExtents()
            {
                GeoExtents ext = new GeoExtents();

                foreach (BGSegment seg in segmentList)
                {
                    ext.ExtendByPoint(seg.FirstSegmentPoint);
                    ext.ExtendByPoint(seg.SecondSegmentPoint);
                }

                ext.IncreaseSizeByPercent(10);
                return ext;
            }

            public bool IsVisible
            {
                get { return isVisible; }
                set { isVisible = value; }
            }

            public Int32 ID
            {
                get { return this.id; }
                set
                {
                    this.id = value;
                }
            }

            public Int32 BGID
            {
                get { return this.bgid; }
                set
                {
                    this.bgid = value;
                }

            }

            public Boolean IsVirtualPolygon
            {
                get { return this.isVirtualPolygon; }
                set { this.isVirtualPolygon = value; }
            }
            public String Type
            {
                get { return this.type; }
                set
                {
                    this.type = value;
                }

            }
            public String Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }

            }
            public double NNHoehe
            {
                get { return this.nnHoehe; }
                set
                {
                    this.nnHoehe = value;
                }

            }
            public double CalcNNHoehe
            {
                get { return this.calcNNHoehe; }
                set
                {
                    this.calcNNHoehe = value;
                }

            }

            public double DeltaHeight
            {
                get { return this.deltaHeight; }
                set
                {
                    this.deltaHeight = value;
                }

            }
            public Color PolyColor
            {
                get { return this.polyColor; }
                set
                {
                    this.polyColor = value;
                }
            }
            public double Width
            {
                get { return this.width; }
                set
                {
                    this.width = value;
                }

            }
            public double Slope
            {
                get { return this.slope; }
                set
                {
                    this.slope = value;
                }
            }
            public String SlopeUnit
            {
                get { return this.slopeUnit; }
                set
                {
                    this.slopeUnit = value;
                }
            }
            public double SlopeHeight
            {
                get { return this.slopeHeight; }
                set
                {
                    this.slopeHeight = value;
                }
            }
            public double SlopeWidth
            {
                get { return this.slopeWidth; }
                set
                {
                    this.slopeWidth = value;
                }
            }
            public int SortIndex
            {
                get
                {
                    return this.sortIndex;
                }
                set
                {
                    this.sortIndex = value;
                }
            }

            public BGPolygon MyParent
            {
                get { return this.myParent; }
                set { this.myParent = value; }
            }

            /// <summary>
            /// Version 3 writes the sort index and both GUIDs first, version 2 only the sort index;
            /// everything after follows in one fixed order for all versions. The mirror ring,
            /// parent link, ParentBaugrube, slopeWidth and the virtual flag are not stored.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(3);

                if (cb.SerializationVersion == 3)
                {
                    cb.AddInt(ref sortIndex);
                    this.objID = cb.AddGUID(this.objID);
                    this.parentID = cb.AddGUID(this.parentID);

                }

                if (cb.SerializationVersion == 2)
                {
                    cb.AddInt(ref sortIndex);
                }

                cb.AddGenericObjectList(segmentList);
                cb.AddGenericObjectList(extendedPolyLinesList);
                cb.AddGenericObjectList(volumeObjectsList);
                cb.AddBool(ref isVisible);
                cb.AddInt(ref id);
                cb.AddInt(ref bgid);
                cb.AddString(ref type);
                cb.AddString(ref slopeUnit);
                cb.AddString(ref name);
                cb.AddDouble(ref slope);
                cb.AddDouble(ref slopeHeight);
                cb.AddDouble(ref width);
                cb.AddDouble(ref nnHoehe);
                cb.AddDouble(ref calcNNHoehe);
                cb.AddDouble(ref deltaHeight);
                cb.AddColor(ref polyColor);
            }

            //---------------------------
            //Toolfunktionen
            //---------------------------
            public GeoObjectPolyline3D createPoly3dInnerLine()
            {
                return createPoly3d(this);
            }

            public GeoObjectPolyline3D createPoly3dOuterLine()
            {
                // The last extended ring is the outermost one; Last throws for a polygon without
                // rings.
                return createPoly3d(ExtendedPolyLinesList.Last());
            }

            /// <summary>
            /// Builds a closed 3D ring from each segment's start point plus the first point again.
            /// With checkForGaps, a side whose width is not above 0.00001 is added as a gap, so
            /// zero-width sides of a work area stay open. An empty segment list makes the PL[0]
            /// access throw.
            /// </summary>
            public GeoObjectPolyline3DWithGaps createPoly3d(BGPolygon pl, Boolean checkForGaps = false)
            {
                GeoObjectPolyline3DWithGaps poly = new GeoObjectPolyline3DWithGaps();
                foreach (BGSegment seg in pl.SegmentList)
                {
                    if (!checkForGaps)
                    {
                        poly.AddSolidSegment(seg.FirstSegmentPoint.X, seg.FirstSegmentPoint.Y, seg.FirstSegmentPoint.Z);
                    }
                    else
                    {
                        if (seg.SegmentWidth > 0.00001)
                        {
                            poly.AddSolidSegment(seg.FirstSegmentPoint.X, seg.FirstSegmentPoint.Y, seg.FirstSegmentPoint.Z);
                        }
                        else
                        {
                            poly.AddGapSegment(seg.FirstSegmentPoint.X, seg.FirstSegmentPoint.Y, seg.FirstSegmentPoint.Z);
                        }
                    }
                }
                poly.AddPoint(poly.PL[0]);

                return poly;
            }

            public GeoObjectPolyline createPoly2dInnerLine()
            {
                return getPoly2DByBGploy(this);
            }

            /// <summary>
            /// Uses the work-area ring as the inner outline when any of its sides has width,
            /// otherwise the polygon itself; the first extended ring must exist.
            /// </summary>
            public GeoObjectPolyline getSignificantInnerLine()
            {
                if (hasWorkSpace(this.ExtendedPolyLinesList[0]))
                    return getPoly2DByBGploy(this.ExtendedPolyLinesList[0]);
                else
                    return getPoly2DByBGploy(this);
            }

            /// <summary>
            /// True as soon as one side is wider than 0.001; widths at or below that count as no
            /// working space.
            /// </summary>
            public bool hasWorkSpace(BGPolygon bgExtendedPolygon)
            {
                bool b = false;
                foreach (var seg in bgExtendedPolygon.SegmentList)
                {
                    if (seg.SegmentWidth > 0.001)
                    {
                        b = true;
                        break;
                    }

                }

                return b;
            }

            public GeoObjectPolyline createPoly2dOuterLine()
            {
                return getPoly2DByBGploy(ExtendedPolyLinesList.Last());
            }

            /// <summary>
            /// Plan ring from the segment start points, closed with the first point; it stays empty
            /// for a polygon without segments.
            /// </summary>
            GeoObjectPolyline getPoly2DByBGploy(BGPolygon pl)
            {
                GeoObjectPolyline poly = new GeoObjectPolyline();
                if (pl.SegmentList.Count > 0)
                {
                    foreach (BGSegment seg in pl.SegmentList)
                    {
                        poly.AddPoint(seg.FirstSegmentPoint.X, seg.FirstSegmentPoint.Y);
                    }
                    poly.AddPoint(poly.PL[0]);
                }

                return poly;
            }

            /// <summary>
            /// Area of the closed plan outline of this polygon's own segments; 0 when it has fewer
            /// than three points. testHeight compares these areas by absolute value.
            /// </summary>
            public double InnerArea2D
            {
                get
                {
                    GeoObjectPolyline poly2D = createPoly2dInnerLine();
                    if (poly2D.PL.Count > 2)
                    {
                        return poly2D.CalculateArea();
                    }
                    else
                        return 0;
                }
            }

            /// <summary>
            /// Recomputes this polygon's calculation height as NNHoehe − DeltaHeight, moves all its
            /// segment points to that height, gives each side the polygon's slope height, and then
            /// rebuilds the rings of every main polygon of the pit, not only this one.
            /// ParentBaugrube must be set; without a matching terrain horizon only a message is
            /// shown. Example: NNHoehe 100 and DeltaHeight 0.5 put all points at 99.5.
            /// </summary>
            public void PerformDataCalculation()
            {
                var hzdgm = dgmModuleInterface._Instance.GetHorizonByKennziffer(this.ParentBaugrube.HZDGM);
                if (hzdgm != null)
                {
                    double localMINZDGM = 0;
                    double localMAXZDGM = 0;
                    hzdgm.GetRangeZ(out localMINZDGM, out localMAXZDGM);

                    this.CalcNNHoehe = this.NNHoehe - this.DeltaHeight;

                    foreach (var seg in segmentList)
                    {
                        // Both the stored Z copy and the point's own Z are set, so they stay
                        // equal.
                        seg.FirstSegmentPointZ = calcNNHoehe;
                        seg.FirstSegmentPoint.Z = calcNNHoehe;
                        seg.SecondSegmentPoint.Z = calcNNHoehe;
                        seg.SegmentSlopeHeight = this.SlopeHeight;
                    }

                    foreach (var bgpoly in ParentBaugrube.PolygonList)
                    {
                        Data._Instance.calculateExtendedPolygons(this.ParentBaugrube, bgpoly, this.ParentBaugrube.ID);
                    }
                }
                else
                {
                    garvotorMessageBox.ShowMessage("Kein DGM gefunden!", "Information", null);
                }
            }

            /// <summary>
            /// Backs up the slope height so setLastSlopeHeightOri can put it back after the
            /// calculation has changed it.
            /// </summary>
            public void saveUserValueHight()
            {
                _backUpSlopeHeight = this.slopeHeight;
            }

            /// <summary>
            /// Sets the slope height on the ring and on all its sides; the corners only follow once
            /// calculateExtendedPolygons runs.
            /// </summary>
            public void setSlopeHeightTotal(double newHeight)
            {
                this.slopeHeight = newHeight;
                foreach (var segment in this.SegmentList)
                {
                    segment.SegmentSlopeHeight = newHeight;
                }
            }

            /// <summary>
            /// Writes the backed-up value onto the last extended ring, but only if it is above 0;
            /// the start value -99 therefore leaves the ring unchanged when no backup was made. The
            /// value backed up is this polygon's own slope height.
            /// </summary>
            public void setLastSlopeHeightOri()
            {
                var lastExtEP = this.ExtendedPolyLinesList.Last();
                if (_backUpSlopeHeight > 0)
                {
                    lastExtEP.slopeHeight = _backUpSlopeHeight;
                    foreach (var segment in lastExtEP.SegmentList)
                    {
                        segment.SegmentSlopeHeight = _backUpSlopeHeight;
                    }
                }
            }

            /// <summary>
            /// Label text: names of up to 10 characters appear with the height, longer names are
            /// left out. Example: Polygon 1 at 99.504 gives Name: Polygon 1, a line break, and H:
            /// 99.5.
            /// </summary>
            public override String ToString()
            {
                if (this.Name.Length <= 10)
                {
                    return "Name: " + this.Name + Environment.NewLine + "H: " + Math.Round(this.CalcNNHoehe, 2).ToString();
                }
                else
                {
                    return "H: " + Math.Round(this.CalcNNHoehe, 2).ToString();
                }
            }

            public String getDisplayName()
            {
                return "Name: " + this.Name + " H:" + Math.Round(this.CalcNNHoehe, 2).ToString();
            }
            /// <summary>
            /// -99 means no backup has been made; see setLastSlopeHeightOri.
            /// </summary>
            private double _backUpSlopeHeight = -99;

            /// <summary>
            /// Drawing is normally handed to Graphics._Instance. While isDragging is set, a light
            /// plan view is drawn instead: a label at the centre of gravity, the outline, each
            /// visible ring, and for slope rings a line from each side's start to the same-numbered
            /// start of the ring drawn before. Those connectors need the earlier ring to have at
            /// least as many sides. Returns true either way.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {

                if (!isDragging)
                {
                    Graphics._Instance.drawPolygones(GL, null);
                }
                else
                {
                    GL.AddAdaptiveModesOff();
                    GL.AddLineWidth(0.01);
                    GL.AddColorDef(this.PolyColor, this.PolyColor);

                    GeoObjectPolyline pl = createPoly2dInnerLine();
                    GeoPoint gp = new GeoPoint();

                    if (pl.PL.Count > 2)
                    {
                        pl.CalculateGravityPoint(ref gp);
                        if (gp != null)
                        {
                            // The label sits one unit above the centre of gravity with text height
                            // 1.
                            GL.AddText2D(this.ToString(), gp.X, gp.Y + 1.0, 1.0);
                        }
                    }

                    // SetConnectedObject ties the drawn items to this polygon and, in the loops
                    // below, each line to its segment.
                    GL.SetConnectedObject(this);

                    foreach (BGSegment seg in this.SegmentList)
                    {
                        GL.AddColorDef(this.PolyColor, PolyColor);
                        GL.AddLine2D(seg.FirstSegmentPoint.X, seg.FirstSegmentPoint.Y, seg.SecondSegmentPoint.X, seg.SecondSegmentPoint.Y);
                        GL.SetConnectedObject(seg);
                    }

                    // pre only advances past visible rings, so hidden rings are bridged, and the
                    // first ring drawn gets no connectors.
                    BGPolygon pre = null;
                    int counter = 0;
                    foreach (BGPolygon ep in this.ExtendedPolyLinesList)
                    {
                        if (ep.IsVisible == true)
                        {
                            counter = 0;
                            foreach (BGSegment bgSeg in ep.SegmentList)
                            {
                                GL.AddColorDef(ep.PolyColor, ep.PolyColor);
                                displayObjectLine3D dO = GL.AddLine2D(bgSeg.FirstSegmentPoint.X, bgSeg.FirstSegmentPoint.Y, bgSeg.SecondSegmentPoint.X, bgSeg.SecondSegmentPoint.Y);
                                GL.SetConnectedObject(bgSeg);
                                if (ep.Type == "boeschung")
                                {
                                    if (pre != null)
                                    {
                                        GL.AddColorDef(ep.PolyColor, ep.PolyColor);
                                        displayObjectLine3D dOB = GL.AddLine2D(bgSeg.FirstSegmentPoint.X, bgSeg.FirstSegmentPoint.Y, pre.SegmentList[counter].FirstSegmentPoint.X, pre.SegmentList[counter].FirstSegmentPoint.Y);
                                        GL.SetConnectedObject(bgSeg);
                                    }
                                }
                                counter += 1;
                            }
                            pre = ep;
                        }
                    }
                }
                return true;
            }
            /// <summary>
            /// Largest volume ID, 0 when there are none; unlike the other ID helpers it does not
            /// add 1.
            /// </summary>
            public int findHighestVolumeKey()
            {
                int retVal = 0;
                foreach (var bgVolumeObject in volumeObjectsList)
                {
                    if (bgVolumeObject.ID > retVal)
                        retVal = bgVolumeObject.ID;
                }

                return retVal;
            }
        }

        /// <summary>
        /// One side of a ring from FirstSegmentPoint to SecondSegmentPoint, with the width, slope,
        /// unit and slope height that the ring builders read and write by index.
        /// </summary>
        public class BGSegment : BaseObject, SerializationInterface, lorlaZa.garvotor_interface_drawable
        {

            private int polyid = 0;

            private string segmentName = "";
            private double segmentSlope = 0;
            private string segmentSlopeUnit = "";
            private double segmentSlopeHeight = 0;
            private double segmentLength = 0;
            private double segmentWidth = 0;
            private GeoPoint3D firstSegmentPoint = new GeoPoint3D();
            private GeoPoint3D secondSegmentPoint = new GeoPoint3D();

            /// <summary>
            /// Separate copies of a Z and a Y value; PerformDataCalculation keeps
            /// FirstSegmentPointZ equal to the point's Z, and both copies are serialized.
            /// </summary>
            private double firstSegmentPointZ = 0.0;

            private double firstSegmentPointY = 0.0;
            private Boolean isVisible = false;

            public BGSegment()
            {
            }

            /// <summary>
            /// Fixed order: scalar values first, then the two points as nested objects.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddInt(ref polyid);
                cb.AddString(ref segmentName);
                cb.AddString(ref segmentSlopeUnit);
                cb.AddDouble(ref segmentSlope);
                cb.AddDouble(ref segmentSlopeHeight);
                cb.AddDouble(ref segmentLength);
                cb.AddDouble(ref segmentWidth);
                cb.AddDouble(ref firstSegmentPointZ);
                cb.AddDouble(ref firstSegmentPointY);
                cb.AddBool(ref isVisible);
                cb.AddObject(this.firstSegmentPoint);

                SerializationInterface serint = cb.AddObject(this.secondSegmentPoint);


            }

            public Boolean IsVisible
            {
                get { return this.isVisible; }
                set { this.isVisible = value; }
            }

            public int PolyID
            {
                get { return this.polyid; }
                set
                {
                    this.polyid = value;
                }
            }
            public String SegmentName
            {
                get { return this.segmentName; }
                set
                {
                    this.segmentName = value;
                }

            }
            public double SegmentSlope
            {
                get { return this.segmentSlope; }
                set
                {
                    this.segmentSlope = value;
                }
            }
            public String SegmentSlopeUnit
            {
                get { return this.segmentSlopeUnit; }
                set
                {
                    this.segmentSlopeUnit = value;
                }
            }
            public double SegmentSlopeHeight
            {
                get { return this.segmentSlopeHeight; }
                set
                {
                    this.segmentSlopeHeight = value;
                }
            }
            public double SegmentLength
            {
                get { return this.segmentLength; }
                set
                {
                    this.segmentLength = value;
                }
            }

            public double SegmentWidth
            {
                get { return this.segmentWidth; }
                set
                {
                    this.segmentWidth = value;
                }
            }
            public double FirstSegmentPointZ
            {
                get { return this.firstSegmentPointZ; }
                set
                {
                    this.firstSegmentPointZ = value;
                }
            }
            public double FirstSegmentPointY
            {
                get { return this.firstSegmentPointY; }
                set
                {
                    this.firstSegmentPointY = value;
                }
            }
            public GeoPoint3D FirstSegmentPoint
            {
                get { return this.firstSegmentPoint; }
                set
                {
                    this.firstSegmentPoint = value;
                }
            }
            public GeoPoint3D SecondSegmentPoint
            {
                get { return this.secondSegmentPoint; }
                set
                {
                    this.secondSegmentPoint = value;
                }
            }

            /// <summary>
            /// Draws only this side as a plan line between its two points.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {
                GL.AddAdaptiveModesOff();
                GL.AddLineWidth(0.01);
                GL.AddLine2D(firstSegmentPoint, secondSegmentPoint);
                return true;
            }

            public void AddOwnExtents(GeoExtents3D ext)
            {
                ext.ExtendByPoint(firstSegmentPoint);
                ext.ExtendByPoint(secondSegmentPoint);
            }

            public GeoExtents GetZoomExtents()
            {
                GeoExtents ext = new GeoExtents();
                ext.ExtendByPoint(this.FirstSegmentPoint);
                ext.ExtendByPoint(this.SecondSegmentPoint);

                ext.IncreaseSizeByPercent(10);
                return ext;
            }
        }
        /// <summary>
        /// A GeoPoint3D subtype with an extra constructor that takes X, Y and Z.
        /// </summary>
        public class BGPickPoint : GeoPoint3D
        {
            public BGPickPoint()
            {
            }
            public BGPickPoint(double x, double y, double z)
                : base()
            {
                this.X = x;
                this.Y = y;
                this.Z = z;
            }
        }

        /// <summary>
        /// Property-grid view of a pit. Bools are shown as ja/nein and DGM and KZ can be edited;
        /// SaveData writes every value back and then runs BG.PerformDataCalculation.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataBG : PropertyDataBase
        {
            private BG currentBGData;

            public string _name;
            public int _id;
            public string _dgm;
            public string _kz;
            int _anzahlPolygone = 0;
            private Double textGroesse;
            private userEntscheidung showText;

            private userEntscheidung calcByCut;

            private BG.RepairReduceMode calcRepairReduceMode;


            // Anfang Methoden
            public PropertyDataBG()
            {
            }

            [Category("Basisdaten")]
            [DisplayName("BaugrubenID")]
            [ReadOnly(true)]
            [Description("die ID der Baugrube")]
            public Int32 ID
            {
                get { return _id; }
                set { _id = value; }
            }

            [ReadOnly(false)]
            [Description("der Name der Baugrube")]
            [DisplayName("Bezeichnung")]
            [Category("Basisdaten")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [DisplayName("DGM")]
            [Description("das zugeordnete Gelände DGM")]
            [ReadOnly(false)]
            [Category("DGM Daten")]
            public string DGM
            {
                get { return _dgm; }
                set { _dgm = value; }
            }

            [ReadOnly(false)]
            [Category("DGM Daten")]
            [Description("die KZ des Baugruben -DGM")]
            [DisplayName("Horizont KZ")]
            public string KZ
            {
                get { return _kz; }
                set { _kz = value; }
            }

            [ReadOnly(false)]
            [DisplayName("Komplett verschneiden")]
            [Category("Berechnung")]
            [Description("Komplett verschneiden. Nein: Unterpolygone werden integriert statt verschnitten")]
            public userEntscheidung CalcByCut
            {
                get { return calcByCut; }
                set { calcByCut = value; }
            }

            [DisplayName("Nachbearbeitung der Triangulation")]
            [ReadOnly(false)]
            [Category("Berechnung")]
            [Description("Nachbearbeitung der Triangulation")]
            public BG.RepairReduceMode CalcRepairReduceMode
            {
                get { return calcRepairReduceMode; }
                set { calcRepairReduceMode = value; }

            }

            [DisplayName("Anzahl Polygone")]
            [ReadOnly(true)]
            [Category("Statistik")]
            [Description("Anzahl der Polygonseiten")]
            public int AnzahlPolygone
            {
                get { return _anzahlPolygone; }
                set { _anzahlPolygone = value; }
            }

            [DisplayName("Textgröße Polygonbeschriftung")]
            [ReadOnly(false)]
            [Category("Darstellung")]
            [Description("Textgröße der Polygonbeschriftung festlegen")]
            public Double TextGroesse
            {
                get { return textGroesse; }
                set { textGroesse = value; }
            }

            [DisplayName("Text ein/aus")]
            [ReadOnly(false)]
            [Category("Darstellung")]
            [Description("Polygonbeschriftung ein/ausschalten")]
            public userEntscheidung ShowText
            {
                get { return showText; }
                set { showText = value; }
            }

            /// <summary>
            /// Exceptions are swallowed, so a failure leaves the later fields at their earlier
            /// values.
            /// </summary>
            public void LoadData(BG bgObject)
            {
                try
                {

                    currentBGData = bgObject;

                    this.Name = bgObject.Name;
                    this.ID = bgObject.ID;
                    this.DGM = bgObject.HZDGM;
                    this.KZ = bgObject.KZHorizont;
                    this.AnzahlPolygone = bgObject.PolygonList.Count;
                    this.textGroesse = bgObject.TextHeight;
                    this.CalcRepairReduceMode = bgObject.CalcRepairReduceMode;

                    // Bool flags are shown as ja or nein in the grid.
                    if (bgObject.ShowText == true)
                        this.showText = userEntscheidung.ja;
                    else
                        this.showText = userEntscheidung.nein;

                    if (bgObject.CalcByCut == true)
                        this.calcByCut = userEntscheidung.ja;
                    else
                        this.calcByCut = userEntscheidung.nein;

                }
                catch
                { }
                finally
                { }
            }

            /// <summary>
            /// Name must not be null, since it is trimmed. Changing DGM here changes which horizon
            /// PerformDataCalculation reads.
            /// </summary>
            public override void SaveData()
            {
                currentBGData.Name = Name.Trim();
                currentBGData.HZDGM = this.DGM;

                currentBGData.KZHorizont = this.KZ;

                currentBGData.TextHeight = this.textGroesse;
                currentBGData.CalcRepairReduceMode = this.CalcRepairReduceMode;

                if (this.showText == userEntscheidung.ja)
                    currentBGData.ShowText = true;
                else
                    currentBGData.ShowText = false;

                if (this.calcByCut == userEntscheidung.ja)
                    currentBGData.CalcByCut = true;
                else
                    currentBGData.CalcByCut = false;

                currentBGData.PerformDataCalculation();
            }

            // Ende Methoden
        }




        // Ende Klasse
    }
}
