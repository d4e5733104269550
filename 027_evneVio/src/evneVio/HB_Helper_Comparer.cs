/*
 * Comparers for List.Sort and similar sorting over building data, plus two small data classes that
 * some comparers read. The comparers order storeys, components, openings, angle priorities,
 * station ranges, 3D points, cut points, wall link segments, walls near a plaster layer, roof line
 * cuts and property descriptors. Several of them rank enum values through chained if branches and
 * fall back to a numeric field when both sides match. HB_AnglePriority and HB_WandLinkSegment
 * carry the data; the segment also serializes itself in two versions and classifies its wall's
 * length change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GeometrieManager;
using solsaBex;
using caldero;
using fennoNor;

namespace evneVio
{
    /*Comparer classes for sorting and comparing several  objects, they use in conjunction with the Sort() function of a collection */

    public class FloorComparer : IComparer<HB_Geschoss>
    {
        public FloorComparer()
        {
        }

        /// <summary>
        /// Different levels are ranked top down: Dachgeschoss, then OG, EG, UG and Bodenplatte. For
        /// example, x=UG against y=EG reaches the UG branch and returns 1, so UG sorts after EG. An
        /// EG paired with any level not named in its branch falls through to 0.
        /// </summary>
        public int Compare(HB_Geschoss x, HB_Geschoss y)
        {
            HB_Geschoss geschoss0 = x;
            HB_Geschoss geschoss1 = y;

            if (geschoss0._MyEbene != geschoss1._MyEbene)
            {
                if (geschoss0._MyEbene == HB_Geschoss.Ebene.Dachgeschoss)
                {
                    return -1;
                }
                else if (geschoss0._MyEbene == HB_Geschoss.Ebene.OG)
                {
                    if (geschoss1._MyEbene == HB_Geschoss.Ebene.Dachgeschoss)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else if (geschoss0._MyEbene == HB_Geschoss.Ebene.EG)
                {
                    if (geschoss1._MyEbene == HB_Geschoss.Ebene.OG || geschoss1._MyEbene == HB_Geschoss.Ebene.Dachgeschoss)
                    {
                        return 1;
                    }
                    else if (geschoss1._MyEbene == HB_Geschoss.Ebene.UG || geschoss1._MyEbene == HB_Geschoss.Ebene.Bodenplatte)
                    {
                        return -1;
                    }
                }
                else if (geschoss0._MyEbene == HB_Geschoss.Ebene.UG)
                {
                    if (geschoss1._MyEbene == HB_Geschoss.Ebene.Bodenplatte)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                // On the same level, OG storeys sort by _Ebenennummer descending and UG storeys
                // ascending, so the storeys nearest EG lie next to it. For example, OG 1 against
                // OG 2 gives 1.CompareTo(2) = -1, and the -1 factor turns that into 1, so OG 2
                // sorts first. Storeys on any other shared level compare as 0.
                if (geschoss0._MyEbene == HB_Geschoss.Ebene.OG && geschoss1._MyEbene == HB_Geschoss.Ebene.OG)
                {
                    int compareValue = geschoss0._Ebenennummer;
                    return compareValue.CompareTo(geschoss1._Ebenennummer) * -1;
                }
                else if (geschoss0._MyEbene == HB_Geschoss.Ebene.UG)
                {
                    if (geschoss1._MyEbene == HB_Geschoss.Ebene.UG)
                    {
                        int compareValue = geschoss0._Ebenennummer;
                        return compareValue.CompareTo(geschoss1._Ebenennummer);
                    }
                }
            }

            return 0;
        }
    }

    public class BauteilComparer : IComparer<HB_Guid>
    {
        public BauteilComparer()
        {
        }

        public int Compare(HB_Guid x, HB_Guid y)
        {
            // Pairs in which either side is not an HB_GuidBauteil compare as equal.
            HB_GuidBauteil guid1 = x as HB_GuidBauteil;
            if (guid1 != null)
            {
                HB_GuidBauteil guid2 = y as HB_GuidBauteil;
                if (guid2 != null)
                {
                    HB_Bauteil bauteil1 = guid1.GetBauteil();
                    HB_Bauteil bauteil2 = guid2.GetBauteil();
                    HB_GeoBase geo1 = bauteil1.GetGeoObject();
                    HB_GeoBase geo2 = bauteil2.GetGeoObject();

                    // Ceilings sort before all other components and among themselves by
                    // _InternalOrder ascending. Non-ceiling pairs sort by _Name with
                    // string.CompareTo.
                    if (geo1 is HB_GeoDecke)
                    {
                        if (geo2 is HB_GeoDecke)
                        {
                            return bauteil1._InternalOrder.CompareTo(bauteil2._InternalOrder); ;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else if (geo2 is HB_GeoDecke)
                    {
                        return 1;
                    }
                    return bauteil1._Name.CompareTo(bauteil2._Name);
                }
            }

            return 0;
        }
    }
    public class DeckenComparer : IComparer<HB_Guid>
    {
        public DeckenComparer()
        {
        }

        /// <summary>
        /// Ceilings sort before other components as in BauteilComparer, but in descending
        /// _InternalOrder. Two non-ceilings, or entries that are not HB_GuidBauteil, compare as 0,
        /// so their relative order is left to the sort.
        /// </summary>
        public int Compare(HB_Guid x, HB_Guid y)
        {
            HB_GuidBauteil guid1 = x as HB_GuidBauteil;
            if (guid1 != null)
            {
                HB_GuidBauteil guid2 = y as HB_GuidBauteil;
                if (guid2 != null)
                {
                    HB_Bauteil bauteil1 = guid1.GetBauteil();
                    HB_Bauteil bauteil2 = guid2.GetBauteil();
                    HB_GeoBase geo1 = bauteil1.GetGeoObject();
                    HB_GeoBase geo2 = bauteil2.GetGeoObject();

                    if (geo1 is HB_GeoDecke)
                    {
                        if (geo2 is HB_GeoDecke)
                        {
                            return bauteil1._InternalOrder.CompareTo(bauteil2._InternalOrder) * -1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else if (geo2 is HB_GeoDecke)
                    {
                        return 1;
                    }
                }
            }

            return 0;
        }
    }

    public class DoorComparer : IComparer<HB_Aussparung>
    {
        public DoorComparer()
        {
        }

        public int Compare(HB_Aussparung x, HB_Aussparung y)
        {
            HB_Aussparung aussparung0 = x;
            HB_Aussparung aussparung1 = y;

            // Uses the smaller X edge of each opening, so a negative _Breite still sorts by the
            // left edge. For example, start X 5 with _Breite -2 gives 3. Openings then sort by
            // that edge, left to right.
            double startPoint0 = aussparung0._StartPoint.X;
            if ((aussparung0._StartPoint.X + aussparung0._Breite) < aussparung0._StartPoint.X)
            {
                startPoint0 = aussparung0._StartPoint.X + aussparung0._Breite;
            }

            double startPoint1 = aussparung1._StartPoint.X;
            if ((aussparung1._StartPoint.X + aussparung1._Breite) < aussparung1._StartPoint.X)
            {
                startPoint1 = aussparung1._StartPoint.X + aussparung1._Breite;
            }

            if (startPoint0 < startPoint1)
            {
                return -1;
            }
            else if (startPoint0 > startPoint1)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

    public class AnglePriorityComparer : IComparer<HB_AnglePriority>
    {
        public AnglePriorityComparer()
        {
        }

        public int Compare(HB_AnglePriority x, HB_AnglePriority y)
        {
            HB_AnglePriority angle0 = x;
            HB_AnglePriority angle1 = y;

            // Higher _Priority sorts first. Equal priorities fall back to the larger _Angle first;
            // for example, (2, 90) sorts before (2, 45).
            int compareValue = angle0._Priority.CompareTo(angle1._Priority) * -1;
            if (compareValue == 0)
            {
                compareValue = angle0._Angle.CompareTo(angle1._Angle) * -1;
            }

            return compareValue;
        }
    }

    public class StationsbereichComparer : IComparer<HB_Stationsbereich>
    {
        private bool OrderByStartStation = true;

        public StationsbereichComparer(bool orderByStartStation)
        {
            OrderByStartStation = orderByStartStation;
        }

        public int Compare(HB_Stationsbereich x, HB_Stationsbereich y)
        {
            HB_Stationsbereich area0 = x;
            HB_Stationsbereich area1 = y;

            // With true, ranges sort by _StartStation ascending. With false, that result is
            // overwritten and ranges sort by _EndStation descending, so the latest end comes
            // first.
            int compareValue = area0._StartStation.CompareTo(area1._StartStation);
            if (OrderByStartStation == false)
            {
                compareValue = area0._EndStation.CompareTo(area1._EndStation);
                compareValue *= -1;
            }

            return compareValue;
        }
    }

    public class GeoPoint3DComparer : IComparer<GeoPoint3D>
    {
        public enum Coord { X, Y, Z }
        private Coord UsingCoord;
        private bool Ascending = true;

        public GeoPoint3DComparer(Coord usingCoord, bool ascending)
        {
            UsingCoord = usingCoord;
            Ascending = ascending;
        }

        public int Compare(GeoPoint3D x, GeoPoint3D y)
        {
            GeoPoint3D point0 = x;
            GeoPoint3D point1 = y;

            // Compares only the chosen coordinate, and ascending=false reverses the sign of the
            // result.
            int compareValue = 0;
            if (UsingCoord == Coord.X)
            {
                compareValue = point0.X.CompareTo(point1.X);
            }
            else if (UsingCoord == Coord.Y)
            {
                compareValue = point0.Y.CompareTo(point1.Y);
            }
            else if (UsingCoord == Coord.Z)
            {
                compareValue = point0.Z.CompareTo(point1.Z);
            }

            if (Ascending == false)
            {
                compareValue *= -1;
            }

            return compareValue;
        }
    }

    public class CutPointComparer : IComparer<HB_CutPoint>
    {
        private GeoPoint distancePoint = null;
        public CutPointComparer()
            : base()
        {
        }

        public CutPointComparer(GeoPoint distancePoint)
            : this()
        {
            this.distancePoint = distancePoint;
        }

        public int Compare(HB_CutPoint x, HB_CutPoint y)
        {
            HB_CutPoint point0 = x;
            HB_CutPoint point1 = y;

            int compareValue = 0;
            // With a reference point, cut points sort by distance to that point, nearest first.
            // Without one, they sort by _Station ascending.
            if (distancePoint != null)
            {
                double distance0 = GeometrieManager.GeoTool.Get().PointDistance(point0._CutPoint, distancePoint);
                double distance1 = GeometrieManager.GeoTool.Get().PointDistance(point1._CutPoint, distancePoint);
                compareValue = distance0.CompareTo(distance1);
            }
            else
            {
                compareValue = point0._Station.CompareTo(point1._Station);
            }

            return compareValue;
        }
    }

    public class LinkSegmentComparer : IComparer<HB_WandLinkSegment>
    {
        public LinkSegmentComparer()
        {
        }

        public int Compare(HB_WandLinkSegment x, HB_WandLinkSegment y)
        {
            HB_WandLinkSegment link0 = x;
            HB_WandLinkSegment link1 = y;

            HB_Bauteil bauteil0 = link0.GetWall();
            HB_Bauteil bauteil1 = link1.GetWall();

            // Walls with higher _Priority come first. At equal priority a rechts segment sorts
            // before a links one, and the same side gives 0.
            int compareValue = bauteil0._Priority.CompareTo(bauteil1._Priority) * -1;
            if (compareValue == 0)
            {
                if (link0._Wandseite != link1._Wandseite)
                {
                    if (link0._Wandseite == HB_WandLinkSegment.Side.rechts)  //Cascade Left(RED/INT Plaster) if same priority
                    {
                        compareValue = -1;
                    }
                    else
                    {
                        compareValue = 1;
                    }
                }
            }
            return compareValue;
        }
    }

    public class WallToPlasterComparer : IComparer<HB_Bauteil>
    {
        public HB_Schicht _Putz;

        public WallToPlasterComparer(HB_Schicht putz)
        {
            _Putz = putz;
        }

        public int Compare(HB_Bauteil x, HB_Bauteil y)
        {
            int compareValue = 0;
            // Walls sort by the 2D distance from their _EndPoint to the plaster's _StartPoint,
            // nearest first. Without a plaster layer every pair is 0, so Sort leaves no defined
            // order.
            if (_Putz != null)
            {
                HB_Bauteil baut1 = x;
                HB_Bauteil baut2 = y;

                double dist_baut1 = GeoTool.Get().CoordDistance2D(baut1._EndPoint.X, baut1._EndPoint.Y, _Putz._StartPoint.X, _Putz._StartPoint.Y);
                double dist_baut2 = GeoTool.Get().CoordDistance2D(baut2._EndPoint.X, baut2._EndPoint.Y, _Putz._StartPoint.X, _Putz._StartPoint.Y);

                compareValue = dist_baut1.CompareTo(dist_baut2);
            }
            return compareValue;
        }
    }

    public class DachlineCutComparer : IComparer<HB_DachlineCutDistance>
    {
        public DachlineCutComparer()
        {
        }

        public int Compare(HB_DachlineCutDistance x, HB_DachlineCutDistance y)
        {
            HB_DachlineCutDistance cut0 = x;
            HB_DachlineCutDistance cut1 = y;

            // Different line types are ranked Traufe, First, Grate, zirkel, and then the remaining
            // types such as Kehle. For example, x=Grate against y=First returns 1, so First comes
            // first.
            if (cut0.CutDachline._LineType != cut1.CutDachline._LineType)  // sorting geometiric data
            {
                if (cut0.CutDachline._LineType == isl_interface_HB_Definition.DachLineType.Traufe)
                {
                    return -1;
                }
                else if (cut0.CutDachline._LineType == isl_interface_HB_Definition.DachLineType.First)
                {
                    if (cut1.CutDachline._LineType == isl_interface_HB_Definition.DachLineType.Traufe)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;

                    }
                }
                else if (cut0.CutDachline._LineType == isl_interface_HB_Definition.DachLineType.Grate)
                {
                    if (cut1.CutDachline._LineType == isl_interface_HB_Definition.DachLineType.First || cut1.CutDachline._LineType == isl_interface_HB_Definition.DachLineType.Traufe)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else if (cut0.CutDachline._LineType == isl_interface_HB_Definition.DachLineType.zirkel)
                {
                    if (cut1.CutDachline._LineType == isl_interface_HB_Definition.DachLineType.Kehle)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else // if same type -> sort by distance
            {
                // Lines of the same type sort by Distance ascending. Equal distances return 1 and
                // not 0, so two cuts with the same distance each report itself as the larger one.
                if (cut0.Distance < cut1.Distance)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }
    }

    public class PropertyComparer : IComparer
    {
        public PropertyComparer()
        {
        }

        int IComparer.Compare(Object object1, Object object2)
        {
            PropertyDescriptor descriptor1 = object1 as PropertyDescriptor;
            PropertyDescriptor descriptor2;
            // Returns 0 when either argument is not a PropertyDescriptor or both share a category,
            // so only categories are ordered, never the properties inside one.
            if (descriptor1 == null || (descriptor2 = object2 as PropertyDescriptor) == null || descriptor1.Category.Equals(descriptor2.Category))
                return (0);

            // The lower priority comes first. Two different categories with the same priority,
            // such as two unknown ones at int.MaxValue, return 1.
            int category1 = this.GetPriority(descriptor1.Category);
            int category2 = this.GetPriority(descriptor2.Category);
            if (category1 < category2)
                return -1;
            else
                return 1;
        }

        private int GetPriority(string category)
        {
            switch (category)
            {
                // Geometry comes first, then connection, then miscellaneous; any other category
                // sorts after these three.
                case SysMenuFunctions.Category_GEOMETRIC: return 1;
                case SysMenuFunctions.Category_CONNECTION: return 2;
                case SysMenuFunctions.Category_DIVERSE: return 3;
                default: return int.MaxValue;
            }
        }
    }

    /// <summary>
    /// A priority and angle pair that AnglePriorityComparer sorts by priority and then by angle.
    /// </summary>
    public class HB_AnglePriority
    {
        private int priority = 0;
        private double angle = 0;

        public HB_AnglePriority(int prio, double winkel)
        {
            priority = prio;
            angle = winkel;
        }

        public int _Priority
        {
            get { return priority; }
            set { priority = value; }
        }
        public double _Angle
        {
            get { return angle; }
            set { angle = value; }
        }
    }

    public class HB_WandLinkSegment : SerializationInterface
    {
        public enum Side { links, rechts }
        public enum WallLengthType { normal, shorten, extend }

        private Side wandseite = Side.links;

        private GeoPoint primarySidePoint = null;
        private GeoPoint secondarySidePoint = null;
        private double primaryWinkelGrad = 0;
        private double secondaryWinkelGrad = 0;

        /// <summary>
        /// The link resolves the wall through GetWall. The two temp angle lists are not part of
        /// DefineSerializationData, so they are not saved.
        /// </summary>
        private HB_GuidBauteil_LinkToWallLinkSegment wandLink = new HB_GuidBauteil_LinkToWallLinkSegment();
        private List<HB_AnglePriority> tempPrimaryAngleCollectionList = new List<HB_AnglePriority>();
        private List<HB_AnglePriority> tempSecondaryAngleCollectionList = new List<HB_AnglePriority>();

        public HB_WandLinkSegment()
        {
        }

        public HB_GuidBauteil_LinkToWallLinkSegment _WandLink
        {
            get { return wandLink; }
            set { wandLink = value; }
        }

        public Side _Wandseite
        {
            get { return wandseite; }
            set { wandseite = value; }
        }

        public GeoPoint _PrimarySidePoint
        {
            get { return primarySidePoint; }
            set { primarySidePoint = value; }
        }

        public GeoPoint _SecondarySidePoint
        {
            get { return secondarySidePoint; }
            set { secondarySidePoint = value; }
        }

        public double _PrimaryWinkelGrad
        {
            get { return primaryWinkelGrad; }
            set { primaryWinkelGrad = value; }
        }

        public double _SecondaryWinkelGrad
        {
            get { return secondaryWinkelGrad; }
            set { secondaryWinkelGrad = value; }
        }

        public List<HB_AnglePriority> _TempPrimaryAngleCollectionList
        {
            get { return tempPrimaryAngleCollectionList; }
            set { tempPrimaryAngleCollectionList = value; }
        }

        public List<HB_AnglePriority> _TempSecondaryAngleCollectionList
        {
            get { return tempSecondaryAngleCollectionList; }
            set { tempSecondaryAngleCollectionList = value; }
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Declares version 2 as current; SerializationVersion then tells which layout is being
            // read or written. Fields must keep this exact order in both branches, or the stored
            // data no longer lines up.
            cb.HandleVersion(2);
            int loadedSerializationVersion = cb.SerializationVersion;
            Guid helpRef = new Guid();

            if (cb.SerializationVersion == 2)
            {
                wandLink = cb.AddObjectNullable(wandLink);
                wandseite = (Side)cb.AddEnum((int)wandseite);
                primarySidePoint = cb.AddObjectNullable(primarySidePoint);
                secondarySidePoint = cb.AddObjectNullable(secondarySidePoint);
                cb.AddDouble(ref primaryWinkelGrad);
                cb.AddDouble(ref secondaryWinkelGrad);
            }
            else if (cb.SerializationVersion == 1)
            {
                // Version 1 stored only a GUID in place of the link object; it goes into helpRef
                // and is never assigned to a field directly.
                helpRef = cb.AddGUID(helpRef);
                wandseite = (Side)cb.AddEnum((int)wandseite);
                primarySidePoint = cb.AddObjectNullable(primarySidePoint);
                secondarySidePoint = cb.AddObjectNullable(secondarySidePoint);
                cb.AddDouble(ref primaryWinkelGrad);
                cb.AddDouble(ref secondaryWinkelGrad);
            }

            // When reading version 1 data, the link is rebuilt from the stored GUID, so the rest
            // of the code always sees a link object.
            if (cb.IsReadMode() == true && loadedSerializationVersion < 2)
            {
                wandLink = new HB_GuidBauteil_LinkToWallLinkSegment(helpRef);
            }
        }

        public WallLengthType GetWallLengthType()
        {
            HB_GeoBase wallGeo = GetWall().GetGeoObject();
            // The left side uses the geo object's _StartOffsetX: 0 means normal, positive means
            // shortened, negative means extended. The right side compares GetActualTempWidth with
            // _Width; for example, temp width 8 against width 10 gives shorten.
            if (_Wandseite == Side.links)
            {
                if (wallGeo._StartOffsetX == 0)
                {
                    return WallLengthType.normal;
                }
                else if (wallGeo._StartOffsetX > 0)
                {
                    return WallLengthType.shorten;
                }
                else
                {
                    return WallLengthType.extend;
                }
            }
            else
            {
                if (wallGeo.GetActualTempWidth() == wallGeo._Width)
                {
                    return WallLengthType.normal;
                }
                else if (wallGeo.GetActualTempWidth() < wallGeo._Width)
                {
                    return WallLengthType.shorten;
                }
                else
                {
                    return WallLengthType.extend;
                }
            }
        }

        public HB_Bauteil GetWall()
        {
            // Delegates to the link, so GetWallLengthType and LinkSegmentComparer both depend on
            // this link resolving to a wall.
            return wandLink.GetBauteil();
        }
    }
}
