/*
 * Models a vertical breakline: reference surface points, each with a second height, plus the side
 * and deltaZ used to build a twin line. Points enter through the add and update methods, and
 * setStandardDeltaZ fills default second heights. createDGMPointsAndBreakline then builds the base
 * polyline and secondary points on a slightly offset parallel. That derived state is not
 * serialized.
 */
namespace LanbeTec
{
    using valtenia;
    using valtenia.VectorGeometry;
    using GeometrieManager;
    using lorlaZa;
    using caldero;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    public class GARVOTOR_VerticalBreakLine : garvotor_interface_drawable, SerializationInterface
    {
        private string name = "";
        private List<GARVOTOR_VerticalBreakLinePoint> pointList = new List<GARVOTOR_VerticalBreakLinePoint>();
        private GeoObjectPolyline pl2;
        /// <summary>
        /// Chooses the side of the parallel: true gives an offset of -0.01, false gives +0.01.
        /// </summary>
        private bool isRight = true;
        private double deltaZ;
        private List<GARVOTOR_SurfacePoint> secPoitList = new List<GARVOTOR_SurfacePoint>();
        /// <summary>
        /// Base polyline reused across calls; it is cleared and refilled rather than replaced, so a
        /// caller holding the returned reference sees its contents change.
        /// </summary>
        private GeoObjectPolyline pl = new GeoObjectPolyline();

        #region Initialisation

        public GARVOTOR_VerticalBreakLine()
        {
        }

        #endregion Initialisation

        #region Properties

        public string _Name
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

        public List<GARVOTOR_VerticalBreakLinePoint> _PointList
        {
            get
            {
                return pointList;
            }

            set
            {
                pointList = value;
            }
        }

        public bool IsRight { get => isRight; set => isRight = value; }
        public double _DeltaZ { get => deltaZ; set => deltaZ = value; }
        public List<GARVOTOR_SurfacePoint> _SecPoitList { get => secPoitList; set => secPoitList = value; }

        #endregion Properties

        #region Suraccess

        /// <summary>
        /// Only name, side, deltaZ and the point list are stored, in this order; pl, pl2 and
        /// secPoitList have to be rebuilt after loading by calling createDGMPointsAndBreakline.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref name);
            cb.AddBool(ref isRight);
            cb.AddDouble(ref deltaZ);
            cb.AddGenericObjectList(pointList);
        }

        public bool drawObject(localDisplayList GL)
        {
            this.drawMe(GL);
            return true;
        }

        /// <summary>
        /// Points without a reference point are skipped and Z is ignored, so the drawn line is the
        /// plan view of the chain.
        /// </summary>
        public void drawMe(localDisplayList GL)
        {
            GL.StartGroup(this);
            GeoObjectPolyline p = new GeoObjectPolyline();
            foreach (GARVOTOR_VerticalBreakLinePoint vp in this._PointList)
            {
                if (vp._RefPoint != null)
                {
                    p.AddPoint(vp._RefPoint._PositionX, vp._RefPoint._PositionY);
                }
            }
            GL.AddColorDef(Color.Purple, Color.Black);
            GL.AddPolyline2D(p, 0.05);
            GL.StopGroup();
        }

        /// <summary>
        /// Only points without their own height change, to reference Z plus deltaZ; for example Z
        /// 100 and deltaZ 2.5 give 102.5. Each such point needs a non-null reference point.
        /// </summary>
        public void setStandardDeltaZ()
        {
            foreach (GARVOTOR_VerticalBreakLinePoint vp in this._PointList)
            {
                if (vp._HasOwnHigth == false)
                {
                    vp._PositionZ2 = vp._RefPoint._PositionZ + deltaZ;
                }
            }
        }

        /// <summary>
        /// Needs at least two points, otherwise returns null without touching pl or secPoitList.
        /// Unlike drawMe, this method requires every point to have a reference point.
        /// </summary>
        public GeoObjectPolyline createDGMPointsAndBreakline()
        {
            GARVOTOR_SurfacePoint p2 = null;
            if (_PointList.Count < 2)
            {
                return null;
            }
            pl.PL.Clear(); // is done twice after select other surfaces, so the points has to be removed
            foreach (GARVOTOR_VerticalBreakLinePoint vp in _PointList)
            {
                GeoPoint3D p = new GeoPoint3D();
                p.X = vp._RefPoint._PositionX;
                p.Y = vp._RefPoint._PositionY;
                p.Z = vp._RefPoint._PositionZ;
                this.pl.AddPoint(p);
            }
            double deltaR = 1;
            if (this.isRight == true)
            {
                deltaR = -1;
            }
            this.pl2 = pl.CreateParallel(0.01 * deltaR);
            this.secPoitList.Clear(); // is done twice after select other surfaces, so the points has to be removed
            // Reads pl2.PL at each point index, so it relies on the parallel having at least as
            // many vertices as _PointList. Each secondary point takes the second height as Z and
            // the reference name plus _V, so 12 becomes 12_V.
            for (int i = 0; i < this._PointList.Count; i++)
            {
                p2 = new GARVOTOR_SurfacePoint();
                p2._PositionX = this.pl2.PL[i].X;
                p2._PositionY = this.pl2.PL[i].Y;
                p2._PositionZ = this._PointList[i]._PositionZ2;
                p2._PointName = this._PointList[i]._RefPoint._PointName + "_V";
                this.secPoitList.Add(p2);
            }
            return pl;
        }

        /// <summary>
        /// Creates a new reference point named by its future position in the list: with three
        /// points already present, the new one is named 4. Any exception gives false.
        /// </summary>
        public bool addPointByCoord(double x, double y, double z, double z2)
        {
            int nr = this._PointList.Count + 1;
            try
            {
                GARVOTOR_VerticalBreakLinePoint vp = new GARVOTOR_VerticalBreakLinePoint();
                vp._RefPoint = new GARVOTOR_SurfacePoint();
                vp._RefPoint._PositionX = x;
                vp._RefPoint._PositionY = y;
                vp._RefPoint._PositionZ = z;
                vp._PositionZ2 = z2;
                vp._RefPoint._PointName = nr.ToString();
                this._PointList.Add(vp);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds with hasOwnHigth false, so setStandardDeltaZ may later overwrite the second height.
        /// </summary>
        public bool addPoint(GARVOTOR_SurfacePoint newPoint, double z2)
        {
            return addPoint(newPoint, z2, false);
        }

        /// <summary>
        /// The given surface point is stored by reference, so later changes to it show up in this
        /// breakline.
        /// </summary>
        public bool addPoint(GARVOTOR_SurfacePoint newPoint, double z2, bool hasOwnHigth)
        {
            try
            {
                GARVOTOR_VerticalBreakLinePoint vp = new GARVOTOR_VerticalBreakLinePoint();
                vp._RefPoint = newPoint;
                vp._RefPoint._PositionX = newPoint._PositionX;
                vp._RefPoint._PositionY = newPoint._PositionY;
                vp._RefPoint._PositionZ = newPoint._PositionZ;
                vp._PositionZ2 = z2;
                vp._HasOwnHigth = hasOwnHigth;
                this._PointList.Add(vp);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the entry at index by building a new list and assigning it to pointList, so a
        /// list obtained earlier from _PointList no longer reflects this breakline; an index
        /// outside the list changes nothing yet still returns true.
        /// </summary>
        public bool updatePoint(GARVOTOR_SurfacePoint newPoint, double z2, bool hasOwnHigth, int index)
        {
            try
            {
                GARVOTOR_VerticalBreakLinePoint vp = new GARVOTOR_VerticalBreakLinePoint();
                vp._RefPoint = newPoint;
                vp._RefPoint._PositionX = newPoint._PositionX;
                vp._RefPoint._PositionY = newPoint._PositionY;
                vp._RefPoint._PositionZ = newPoint._PositionZ;
                vp._PositionZ2 = z2;
                vp._HasOwnHigth = hasOwnHigth;
                List<GARVOTOR_VerticalBreakLinePoint> pL = new List<GARVOTOR_VerticalBreakLinePoint>();
                for (int j = 0; j < this.pointList.Count; j++)
                {
                    if (j == index)
                    {
                        pL.Add(vp);
                        continue;
                    }
                    pL.Add(this.pointList[j]);
                }
                this.pointList = pL;
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion Suraccess
    }

    /// <summary>
    /// One vertex of a vertical breakline: a reference surface point and a second height, with a
    /// flag that makes setStandardDeltaZ leave that height alone.
    /// </summary>
    public class GARVOTOR_VerticalBreakLinePoint : SerializationInterface
    {
        private GARVOTOR_SurfacePoint point;
        private double positionZ2;
        private bool hasOwnHigth;

        public GARVOTOR_VerticalBreakLinePoint()
        {
        }

        public bool _HasOwnHigth { get => hasOwnHigth; set => hasOwnHigth = value; }
        public GARVOTOR_SurfacePoint _RefPoint { get => point; set => point = value; }
        public double _PositionZ2 { get => positionZ2; set => positionZ2 = value; }

        /// <summary>
        /// The reference point is assigned back from AddObjectNullable's return value, so the field
        /// takes whatever the callback returns; stored order is point, second height, then flag.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            point = cb.AddObjectNullable(point);
            cb.AddDouble(ref positionZ2);
            cb.AddBool(ref hasOwnHigth);
        }
    }
}
