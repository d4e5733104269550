/*
 * Models one named point of a surface. Its X/Y position and Z height are either entered directly
 * or derived from up to three position reference points and two elevation reference points, chosen
 * by a position type and an elevation type. calculatePosition and calculateElevation dispatch on
 * those types to fill the point's GeoPoint3D, and the elevation formulas read the point's own X
 * and Y, so position must be computed first. Reference links are mirrored as name-keyed child
 * dictionaries on the parents; these drive the recursive construction-order numbering through a
 * static counter shared by all points, and the recursive collection of dependants into the active
 * surface's list. drawMe renders the point, its height label and slope arrows into a display list,
 * and DefineSerializationData reads or writes the fields in one of three layouts, storing
 * reference points by name from layout 2 on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GeometrieManager;
using solsaBex;
using caldero;
using TorlaVia;
using System.Drawing;
using System.Drawing.Drawing2D;
using lorlaZa;

namespace LanbeTec
{
    /// <summary>
    /// Visuelle Darstellung von geometrischen Grundformen
    /// </summary>
    public class GARVOTOR_SurfacePoint : InterfacePointBase, garvotor_interface_drawable, SerializationInterface
    {
        /// <summary>
        /// Counter shared by every point and by both the position and the elevation numbering. Each
        /// assigned sort index is its incremented value. This class only increments it, so numbers
        /// keep rising across passes unless it is reset before a pass.
        /// </summary>
        public static int calculateSortIndex;
        /// <summary>
        /// Rank in the position dependency order. The value -1 marks a point still to be numbered
        /// by setConstructionOrderPosition, and any negative value makes its children wait. The
        /// field starts at 0, which counts as already numbered.
        /// </summary>
        private int sortIndexPosition;
        /// <summary>
        /// Rank in the elevation dependency order, with the same -1 and negative rules as
        /// sortIndexPosition, filled by setConstructionOrderElevation.
        /// </summary>
        private int sortIndexElevation;

        /// <summary>
        /// Key under which the point sits in its surface's point dictionary, in parents' child
        /// dictionaries and in the active surface's children list.
        /// </summary>
        private string pointName = "";
        /// <summary>
        /// Direction read through _AngleValRAD by both polar position types.
        /// </summary>
        private GARVOTOR_angleGON positionAngle;
        /// <summary>
        /// Slope read by polar elevation and drawn as a percentage label. Relative elevation
        /// overwrites it with the computed percentage.
        /// </summary>
        private GARVOTOR_Slope elevationAngle = new GARVOTOR_Slope();
        /// <summary>
        /// Height difference added to elevation reference 1's Z by the relative elevation type.
        /// </summary>
        private double elevationOffset;
        /// <summary>
        /// Distance measured from position reference 1 toward reference 2. It is used by the
        /// interpolated and polar-relative position types, by calcStationPoint and by interpolated
        /// elevation.
        /// </summary>
        private double interpolStation;
        /// <summary>
        /// Offsets added to position reference 1's X and Y by the relative position type;
        /// highlightMeAtPosition also draws them as right-angle legs.
        /// </summary>
        private double positionOffsetX;
        private double positionOffsetY;
        /// <summary>
        /// Distance from the base point used by both polar position types.
        /// </summary>
        private double polarOffset;
        /// <summary>
        /// Selects the surface in TorlaViaCLS._SurfaceList when the point is renamed, and is
        /// compared with the active point's surface when highlighting.
        /// </summary>
        private string surfaceName = "";
        /// <summary>
        /// Cut and fill slopes are only stored, copied and serialized in this class.
        /// </summary>
        private GARVOTOR_Slope slopeAngleCut;
        private GARVOTOR_Slope slopeAngleFill;
        /// <summary>
        /// Backing store for the X, Y, Z and _PositionX/Y/Z properties. set copies coordinates into
        /// this instance rather than replacing it.
        /// </summary>
        private GeoPoint3D point3D = new GeoPoint3D();

        /// <summary>
        /// Position references by role: relative and polar-absolute use 1; interpolated and
        /// polar-relative use 1 and 2; the bisector uses all three, with 2 as the vertex.
        /// </summary>
        private GARVOTOR_SurfacePoint refPointPosition1;
        private GARVOTOR_SurfacePoint refPointPosition2;
        private GARVOTOR_SurfacePoint refPointPosition3;
        /// <summary>
        /// Elevation references: relative and polar heights use 1, and interpolated height uses 1
        /// and 2.
        /// </summary>
        private GARVOTOR_SurfacePoint refPointElevation1;
        private GARVOTOR_SurfacePoint refPointElevation2;


        /// <summary>
        /// Defaults to the first member, absolut, which calculatePosition leaves unchanged.
        /// </summary>
        private positionType lageTyp;
        /// <summary>
        /// Starts as nicht_definiert. calculateElevation leaves that type alone, and
        /// getEelevationTypeByString never returns it.
        /// </summary>
        private elevationType hoehenTyp = elevationType.nicht_definiert;
        /// <summary>
        /// Only stored, copied and serialized here.
        /// </summary>
        private GARVOTOR_Slope.slopeUnit polarAngleUnit = GARVOTOR_Slope.slopeUnit.Prozent;

        /// <summary>
        /// Helper points, each carrying a percentage slope and, in _RefPointElevation1, the
        /// neighbour it was measured against. calculateSlope fills the list and drawMe draws its
        /// entries as arrows.
        /// </summary>
        private List<GARVOTOR_SurfacePoint> slopePointList = new List<GARVOTOR_SurfacePoint>();

        /// <summary>
        /// Points that use this point as a position or elevation reference, keyed by their names.
        /// Entries are added through addChildPosition and addChildElevation when a child calls
        /// setAllRefpointsPosAsChilds or setAllRefpointsElevAsChilds.
        /// </summary>
        private Dictionary<string, GARVOTOR_SurfacePoint> listOfChildrenPosition = new Dictionary<string, GARVOTOR_SurfacePoint>();
        private Dictionary<string, GARVOTOR_SurfacePoint> listOfChildrenElevation = new Dictionary<string, GARVOTOR_SurfacePoint>();

        /// <summary>
        /// When false, drawMe returns before drawing anything. The flag is serialized only in
        /// layout 3.
        /// </summary>
        private bool isVisible = true;
        /// <summary>
        /// Holds the previous name during a rename so the old dictionary key can be found and
        /// removed.
        /// </summary>
        private string BackupName = "";

        #region getter_setter

        /// <summary>
        /// Constant true; the point always carries a Z value.
        /// </summary>
        [Browsable(false), ReadOnly(true), Category("Objektdaten")]
        public bool Is3D => true;

        /// <summary>
        /// X, Y and Z alias the same storage as _PositionX/Y/Z, so writes through either pair are
        /// seen by both.
        /// </summary>
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public double X
        {
            get => point3D.X;
            set => point3D.X = value;
        }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public double Y
        {
            get => point3D.Y;
            set => point3D.Y = value;
        }

        /// <summary>
        /// Z is read rounded to three decimals but stored as given; for example, 101.23456 is
        /// stored unchanged and read back as 101.235.
        /// </summary>
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public double Z
        {
            get => Math.Round( point3D.Z,3);
            set => point3D.Z = value;
        }

        [ReadOnly(false), Category("Identifikation"), DisplayName("Name"), Description("Name des Punktes"),Browsable(true)]
        public string _PointName { get => pointName;
            set
            {
                // The previous name is captured first, so the comparison below can detect a
                // change. Assigning the current name touches no dictionary, and the child
                // dictionaries of parents are not re-keyed here.
                this.BackupName = this.pointName;
                pointName = value;
                if (this.BackupName != pointName)
                {
                    if (TorlaVia.TorlaViaCLS._Instance._SurfaceList.ContainsKey(this.surfaceName))
                    {
                        if (TorlaVia.TorlaViaCLS._Instance._SurfaceList[this.surfaceName]._SurfacePointList.ContainsKey(this.BackupName))
                        {
                            // The point is added under its new name and then removed under the old
                            // one. Dictionary.Add throws if another point in the same surface
                            // already uses the new name. The point is re-keyed only when its
                            // surface is registered and the old name is present there.
                            TorlaVia.TorlaViaCLS._Instance._SurfaceList[this.surfaceName]._SurfacePointList.Add(pointName,this);
                            bool deletePointFromDict = TorlaVia.TorlaViaCLS._Instance._SurfaceList[this.surfaceName]._SurfacePointList.Remove(this.BackupName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same value as X, exposed with a property-grid label. Nearly every calculation in this
        /// class reads coordinates through these properties or _SurfacePoint3D.
        /// </summary>
        [ReadOnly(true), Category("Objektdaten"), DisplayName("Rechtswert"), Description("X-Position"), Browsable(true)]

        public double _PositionX { get => point3D.X; set => point3D.X = value; }


        [ReadOnly(true), Category("Objektdaten"), DisplayName("Hochwert"), Description("Y-Position"), Browsable(true)]
        public double _PositionY { get => point3D.Y; set => point3D.Y = value; }

        /// <summary>
        /// Rounded on read like Z, so serialization and calcPolarElevation see the three-decimal
        /// value.
        /// </summary>
        [ReadOnly(true), Category("Objektdaten"), DisplayName("NN-Höhe"), Description("Z-Position"), Browsable(true)]
        public double _PositionZ { get => Math.Round(point3D.Z,3); set => point3D.Z = value; }

        /// <summary>
        /// Setting a reference object does not register this point as a child of it;
        /// setAllRefpointsPosAsChilds or setAllRefpointsElevAsChilds must be called afterwards for
        /// ordering and child searches to see the link.
        /// </summary>
        [Category("Objektdaten"), ReadOnly(true),Browsable(false)]
        public GARVOTOR_SurfacePoint _RefPointPosition1 {
            get => refPointPosition1;
            set => refPointPosition1 = value; }


        [ReadOnly(true),Browsable(false),Category("Objektdaten")]
        public GARVOTOR_SurfacePoint _RefPointPosition2 {
            get => refPointPosition2;
            set => refPointPosition2 = value; }

        [ReadOnly(true),Browsable(false),Category("Objektdaten")]
        public GARVOTOR_SurfacePoint _RefPointPosition3 {
            get => refPointPosition3;
            set => refPointPosition3 = value; }


        [ReadOnly(true), Browsable(false), Category("Objektdaten")]
        public GARVOTOR_SurfacePoint _RefPointElevation1 {
            get => refPointElevation1;
            set => refPointElevation1 = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_SurfacePoint _RefPointElevation2 {
            get => refPointElevation2;
            set => refPointElevation2 = value; }


        #region RefPoints_for_Parameter_String

        /// <summary>
        /// Name view of a reference, used by the serializer. The getter yields an empty string when
        /// no reference is set. The setter either creates a fresh point that only carries the name,
        /// or renames the already referenced point itself, which also re-keys that shared point in
        /// its own surface.
        /// </summary>
        [ReadOnly(true), Category("Lage"), DisplayName("Bezugspunkt 1"), Browsable(true)]
        public string _RefPointNamePosition1
        {
            get {
                if (this.refPointPosition1 != null)
                    {
                    return refPointPosition1._PointName;
                    }
                else
                { return ""; }
            }
            set
            {
                if (this.refPointPosition1 == null)
                {
                    this.refPointPosition1 = new GARVOTOR_SurfacePoint();
                }
                refPointPosition1._PointName = value;
            }
        }

        [ReadOnly(true), Category("Lage"), DisplayName("Bezugspunkt 2"), Browsable(true)]
        public string _RefPointNamePosition2
        {
            get {
                if (this.refPointPosition2 != null)
                    {
                    return refPointPosition2._PointName;
                    }
                else
                { return ""; }
            }
            set
            {
                if (this.refPointPosition2 == null)
                {
                    this.refPointPosition2 = new GARVOTOR_SurfacePoint();
                }
                refPointPosition2._PointName = value;
            }
        }

        [ReadOnly(true), Category("Lage"), DisplayName("Bezugspunkt 3"), Browsable(true)]
        public string _RefPointNamePosition3
        {
            get {
                if (this.refPointPosition3 != null)
                    {
                    return refPointPosition3._PointName;
                    }
                else
                { return ""; }
            }
            set
            {
                if (this.refPointPosition3 == null)
                {
                    this.refPointPosition3 = new GARVOTOR_SurfacePoint();
                }
                refPointPosition3._PointName = value;
            }
        }

        [ReadOnly(true), Category("Höhe"), DisplayName("Bezugspunkt 1"), Browsable(true)]
        public string _RefPointNameElevation1
        {
            get {
                if (this.refPointElevation1 != null)
                    {
                    return refPointElevation1._PointName;
                    }
                else
                { return ""; }
            }
            set
            {
                if (this.refPointElevation1 == null)
                {
                    this.refPointElevation1 = new GARVOTOR_SurfacePoint();
                }
                refPointElevation1._PointName = value;
            }
        }

        [ReadOnly(true), Category("Höhe"), DisplayName("Bezugspunkt 2"), Browsable(true)]
        public string _RefPointNameElevation2
        {
            get {
                if (this.refPointElevation2 != null)
                    {
                    return refPointElevation2._PointName;
                    }
                else
                { return ""; }
            }
            set
            {
                if (this.refPointElevation2 == null)
                {
                    this.refPointElevation2 = new GARVOTOR_SurfacePoint();
                }
                refPointElevation2._PointName = value;
            }
        }

        #endregion


        [ReadOnly(true), Category("Objektdaten"), DisplayName("Lagentyp"), Description("Typ der referenzierten Lage"), Browsable(true)]
        public positionType _LageTyp { get => lageTyp; set => lageTyp = value; }

        [ReadOnly(true), Category("Objektdaten"), DisplayName("Höhentyp"), Description("Typ der referenzierten Höhe"), Browsable(true)]
        public elevationType _HoehenTyp { get => hoehenTyp; set => hoehenTyp = value; }

        /// <summary>
        /// Changing the surface name does not move the point between surface dictionaries; it only
        /// changes which surface a later rename looks in.
        /// </summary>
        [ReadOnly(true), Category("Identifikation"), DisplayName("Oberflächenname"), Description("Name der Oberfläche"), Browsable(true)]
        public string _SurfaceName { get => surfaceName; set => surfaceName = value; }


        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public double _ElevationOffset { get => elevationOffset; set => elevationOffset = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_Slope _SlopeAngleFill { get => slopeAngleFill; set => slopeAngleFill = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_Slope _SlopeAngleCut { get => slopeAngleCut; set => slopeAngleCut = value; }

        /// <summary>
        /// May become null when deserialized as a nullable object; drawMe checks for null before
        /// printing slopes.
        /// </summary>
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_Slope _ElevationAngle { get => elevationAngle; set => elevationAngle = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_angleGON _PositionAngle { get => positionAngle; set => positionAngle = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public double _InterpolStation { get => interpolStation; set => interpolStation = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public double _PositionOffsetX { get => positionOffsetX; set => positionOffsetX = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public double _PositionOffsetY { get => positionOffsetY; set => positionOffsetY = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public double _PolarOffset { get => polarOffset; set => polarOffset = value; }

        /// <summary>
        /// Replacing this object changes what X, Y and Z read, since they forward to it.
        /// </summary>
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GeoPoint3D _SurfacePoint3D { get => point3D; set => point3D = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_Slope.slopeUnit _PolarAngleUnit { get => polarAngleUnit; set => polarAngleUnit = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public List<GARVOTOR_SurfacePoint> _SlopePointList { get => slopePointList; set => slopePointList = value; }

        /// <summary>
        /// The dictionary itself is returned, so callers can add or remove children directly.
        /// </summary>
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public Dictionary<string, GARVOTOR_SurfacePoint> _ListOfChildrenPosition => listOfChildrenPosition;

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public Dictionary<string, GARVOTOR_SurfacePoint> _ListOfChildrenElevation => listOfChildrenElevation;

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public int _SortIndexElevation { get => sortIndexElevation; set => sortIndexElevation = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public int _SortIndexPosition { get => sortIndexPosition; set => sortIndexPosition = value; }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public bool _IsVisible { get => isVisible; set => isVisible = value; }

        #endregion getter_setter

        #region serialisierung

        /// <summary>
        /// The branch is chosen by cb.SerializationVersion after announcing layout 3. Within a
        /// branch, reading and writing must visit the same fields in the same order, so changing a
        /// layout's order breaks stored data.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref pointName);
                cb.AddString(ref surfaceName);
                cb.AddInt(ref sortIndexPosition);
                cb.AddInt(ref sortIndexElevation);

                // Coordinates pass through the properties, so Z is written rounded to three
                // decimals; for example, 12.34567 is stored as 12.346.
                this._PositionX = cb.AddDouble(this._PositionX);
                this._PositionY = cb.AddDouble(this._PositionY);
                this._PositionZ = cb.AddDouble(this._PositionZ);

                // Nullable objects can come back as null on reading and replace the field's
                // default instance.
                this.positionAngle = cb.AddObjectNullable(positionAngle);
                this.elevationAngle = cb.AddObjectNullable(elevationAngle);

                cb.AddDouble(ref elevationOffset);
                cb.AddDouble(ref interpolStation);
                cb.AddDouble(ref positionOffsetX);
                cb.AddDouble(ref positionOffsetY);
                cb.AddDouble(ref polarOffset);
                this.slopeAngleCut = cb.AddObjectNullable(slopeAngleCut);
                this.slopeAngleFill = cb.AddObjectNullable(slopeAngleFill);

                // Layouts 2 and 3 store references only by name. On reading, a stored "P7" ends up
                // in a new point named P7 with default coordinates when no reference existed;
                // otherwise the existing referenced point is renamed.
                this._RefPointNamePosition1 = cb.AddString(this._RefPointNamePosition1);
                this._RefPointNamePosition2 = cb.AddString(this._RefPointNamePosition2);
                this._RefPointNamePosition3 = cb.AddString(this._RefPointNamePosition3);

                this._RefPointNameElevation1 = cb.AddString(this._RefPointNameElevation1);
                this._RefPointNameElevation2 = cb.AddString(this._RefPointNameElevation2);

                // Enums are stored as their integer values, so reordering members of positionType,
                // elevationType or slopeUnit changes the meaning of stored data.
                this.lageTyp = (positionType)cb.AddEnum((int)this.lageTyp);
                this.hoehenTyp = (elevationType)cb.AddEnum((int)this.hoehenTyp);
                this.polarAngleUnit = (GARVOTOR_Slope.slopeUnit)cb.AddEnum((int)this.polarAngleUnit);
                // Only layout 3 carries visibility; points read from layouts 1 and 2 keep the
                // default true.
                cb.AddBool(ref isVisible);
            }
            else if(cb.SerializationVersion == 2)
            {
                // Layout 2 is layout 3 without the visibility flag.
                cb.AddString(ref pointName);
                cb.AddString(ref surfaceName);
                cb.AddInt(ref sortIndexPosition);
                cb.AddInt(ref sortIndexElevation);

                this._PositionX = cb.AddDouble(this._PositionX);
                this._PositionY = cb.AddDouble(this._PositionY);
                this._PositionZ = cb.AddDouble(this._PositionZ);

                this.positionAngle = cb.AddObjectNullable(positionAngle);
                this.elevationAngle = cb.AddObjectNullable(elevationAngle);

                cb.AddDouble(ref elevationOffset);
                cb.AddDouble(ref interpolStation);
                cb.AddDouble(ref positionOffsetX);
                cb.AddDouble(ref positionOffsetY);
                cb.AddDouble(ref polarOffset);
                this.slopeAngleCut = cb.AddObjectNullable(slopeAngleCut);
                this.slopeAngleFill = cb.AddObjectNullable(slopeAngleFill);

                this._RefPointNamePosition1 = cb.AddString(this._RefPointNamePosition1);
                this._RefPointNamePosition2 = cb.AddString(this._RefPointNamePosition2);
                this._RefPointNamePosition3 = cb.AddString(this._RefPointNamePosition3);

                this._RefPointNameElevation1 = cb.AddString(this._RefPointNameElevation1);
                this._RefPointNameElevation2 = cb.AddString(this._RefPointNameElevation2);

                this.lageTyp = (positionType)cb.AddEnum((int)this.lageTyp);
                this.hoehenTyp = (elevationType)cb.AddEnum((int)this.hoehenTyp);


                this.polarAngleUnit = (GARVOTOR_Slope.slopeUnit)cb.AddEnum((int)this.polarAngleUnit);

            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref pointName);
                cb.AddString(ref surfaceName);
                cb.AddInt(ref sortIndexPosition);
                cb.AddInt(ref sortIndexElevation);

                this._PositionX = cb.AddDouble(this._PositionX);
                this._PositionY = cb.AddDouble(this._PositionY);
                this._PositionZ = cb.AddDouble(this._PositionZ);

                this.positionAngle = cb.AddObjectNullable(positionAngle);
                this.elevationAngle = cb.AddObjectNullable(elevationAngle);

                cb.AddDouble(ref elevationOffset);
                cb.AddDouble(ref interpolStation);
                cb.AddDouble(ref positionOffsetX);
                cb.AddDouble(ref positionOffsetY);
                cb.AddDouble(ref polarOffset);
                this.slopeAngleCut = cb.AddObjectNullable(slopeAngleCut);
                this.slopeAngleFill = cb.AddObjectNullable(slopeAngleFill);

                // Layout 1 stores each referenced point as a whole nested object, serialized
                // through its own DefineSerializationData, instead of by name.
                this.refPointPosition1 = cb.AddObjectNullable(refPointPosition1);
                this.refPointPosition2 = cb.AddObjectNullable(refPointPosition2);
                this.refPointPosition3 = cb.AddObjectNullable(refPointPosition3);

                this.refPointElevation1 = cb.AddObjectNullable(refPointElevation1);
                this.refPointElevation2 = cb.AddObjectNullable(refPointElevation2);

                this.lageTyp = (positionType)cb.AddEnum((int)this.lageTyp);
                this.hoehenTyp = (elevationType)cb.AddEnum((int)this.hoehenTyp);
                this.polarAngleUnit = (GARVOTOR_Slope.slopeUnit)cb.AddEnum((int)this.polarAngleUnit);
            }
        }

        #endregion

        #region details

        /// <summary>
        /// Marks the point with a circle of radius 0.1 and width 0.03. When position reference 1
        /// exists, it also draws a thin line to that reference and circles it too. Elevation
        /// references are not shown here.
        /// </summary>
        public void highlightMeAtRef(localDisplayList TGL)
        {
            TGL.AddCircle2D(_SurfacePoint3D.X, _SurfacePoint3D.Y, 0.1, 0.03);

            if (this.refPointPosition1 != null)
            {
                TGL.AddLine2D(_SurfacePoint3D.X, _SurfacePoint3D.Y, _RefPointPosition1._SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, 0.01);
                TGL.AddCircle2D(this.refPointPosition1._SurfacePoint3D.X, this.refPointPosition1._SurfacePoint3D.Y, 0.1, 0.03);
            }
        }

        /// <summary>
        /// Draws only the circle outline, magenta for temporary display and black otherwise, inside
        /// a group tied to this point.
        /// </summary>
        public void drawJustMe(localDisplayList GL, bool isTemp)
        {
            double lineWid = 0.03;
            double circleSize = 0.10;

            GL.AddBorderFillModes(true, false);

            if (isTemp)
            {
                GL.AddColorDef(Color.Magenta, Color.Black);
            }
            else
            {
                GL.AddColorDef(Color.Black, Color.Black);
            }

            GL.StartGroup(this);
            GL.AddCircle2D(_SurfacePoint3D.X, _SurfacePoint3D.Y, circleSize, lineWid);
            GL.SetNoObjectsToSelectionLayer();
            GL.StopGroup();
        }

        /// <summary>
        /// Circles the point and, for the relative position type only, sketches the X and Y offsets
        /// from position reference 1, which must then be set.
        /// </summary>
        public void highlightMeAtPosition(localDisplayList TGL)
        {
            TGL.AddCircle2D(_SurfacePoint3D.X, _SurfacePoint3D.Y, 0.1, 0.03);

            if (_LageTyp == positionType.relativ)
            {
                // With both offsets nonzero, it draws a right-angle path: first along X at
                // reference 1's height, then along Y up to the point, labelling the legs. Offsets
                // 5 and -3 are labelled "5m" and "-3m".
                if (this._PositionOffsetX != 0 && this._PositionOffsetY != 0)
                {
                    TGL.AddLine2D(_RefPointPosition1._SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, _SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, 0.01);
                    TGL.AddLine2D(_SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, _SurfacePoint3D.X, _SurfacePoint3D.Y, 0.01);
                    TGL.AddTextOnLine2D((_PositionOffsetX).ToString("0.###") + "m", _RefPointPosition1._SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, _SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, 0.1, 5, true);
                    TGL.AddTextOnLine2D((_PositionOffsetY).ToString("0.###") + "m", _SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, _SurfacePoint3D.X, _SurfacePoint3D.Y, 0.1, 5, true);
                }
                else
                {
                    // Only the Y leg is drawn when the X offset is zero, without a label. If both
                    // offsets are zero, only the circle remains.
                    if (this._PositionOffsetX == 0 && this._PositionOffsetY != 0)
                    {
                        TGL.AddLine2D(_SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, _SurfacePoint3D.X, _SurfacePoint3D.Y, 0.01);
                    }
                    else
                    {
                        if (this._PositionOffsetX != 0 && this._PositionOffsetY == 0)
                        {
                            TGL.AddLine2D(_RefPointPosition1._SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, _SurfacePoint3D.X, _RefPointPosition1._SurfacePoint3D.Y, 0.01);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Display entry point that draws the point in its permanent style, using the shared pen
        /// and brush of TorlaViaCLS, and always reports success.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            drawMe(GL, false, false, TorlaViaCLS.linePen, TorlaViaCLS.blackBrush);
            return true;
        }

        /// <summary>
        /// draw Me
        /// </summary>
        public void drawMe(localDisplayList GL, bool isFirstPoint, bool isTemp, Pen linePen, Brush lineBrush)
        {
            // An invisible point returns before the passed pen or the display list is touched.
            if (this.isVisible == false) return;

            // linePen belongs to the caller: its dash style, and for temporary drawing its colour,
            // are changed in place. The shared pen used by drawObject keeps these settings after
            // the call.
            linePen.DashStyle = DashStyle.DashDotDot;

            double lineWid = 0.01;
            Brush textBrush = Brushes.Blue;
            // Arrow switch, text heights and arrowhead size are read from the singleton on every
            // call, so changed settings take effect at the next redraw.
            bool IsElevationArrows = TorlaViaCLS._Instance._IsElevationArrows;
            double elevationTextHeight = TorlaViaCLS._Instance._ElevationTextHeight;
            double pointNumberHeight = TorlaViaCLS._Instance._PointNumberHeight;
            double pointTextHeight = TorlaViaCLS._Instance._PointTextHeight;
            int arrowheadSize = TorlaViaCLS._Instance._ArrowheadSize;

            // Temporary drawing thickens the circle outline from 0.01 to 0.04 and turns the line
            // pen magenta.
            if (isTemp)
            {
                linePen.Color = Color.Magenta;
                lineWid = 0.04;
            }

            garvotor_customPenCap endCap = TorlaViaCLS._Instance.getArrowAfterBevorEnd(arrowheadSize, isTemp);


            if (isTemp)
            {
                Pen tlp = new Pen(Color.Magenta);
                GL.AddPenBrush(tlp, textBrush);
            }
            else
            {
                GL.AddPenBrush(TorlaViaCLS._Instance.textPen, textBrush);
            }

            // The circle and both labels are collected in one group tied to this point.
            displayObjectGroup group = GL.StartGroup(this);
            GL.AddCircle2D(_SurfacePoint3D.X, _SurfacePoint3D.Y, 0.1, lineWid);
            GL.SetNoObjectsToSelectionLayer();
            GL.AddText2D(_PointName, _SurfacePoint3D.X, _SurfacePoint3D.Y, pointNumberHeight);

            // The height label sits pointNumberHeight + 0.1 below the point name. A Z of 12.3456
            // is shown as "Z=12.346", with trailing zeros dropped by the format.
            GL.AddText2D("Z=" + String.Format("{0:0.###}", _SurfacePoint3D.Z), _SurfacePoint3D.X, _SurfacePoint3D.Y - (pointNumberHeight + 0.1), pointTextHeight);
            // From here on, lines use the line pen with the arrow cap unless replaced below.
            GL.AddPenBrush(linePen, textBrush, endCap);
            // The first point of a sequence gets no incoming elevation arrow.
            if (IsElevationArrows && !isFirstPoint)
            {
                if (isTemp)
                {
                    GL.AddPenBrush(linePen, textBrush, endCap);
                }
                else
                {
                    // In permanent drawing, a fresh blue pen replaces linePen. It turns magenta
                    // for the active point, matched by both name and surface name because names
                    // are keys only within one surface.
                    Pen Pen = new System.Drawing.Pen(System.Drawing.Color.Blue);
                    if (TorlaViaCLS._Instance._ActPoint != null)
                        if (pointName == TorlaViaCLS._Instance._ActPoint._PointName)
                            if (surfaceName == TorlaViaCLS._Instance._ActPoint._SurfaceName)
                                Pen.Color = System.Drawing.Color.Magenta;

                    Pen.DashStyle = DashStyle.DashDotDot;

                    garvotor_customPenCap custCap = TorlaViaCLS._Instance.getArrowAfterBevorEnd(arrowheadSize, isTemp);
                    GL.AddPenBrush(Pen, textBrush, custCap);

                }
                // The line from the elevation reference is drawn only for these three height
                // types, and only when reference 1 is set.
                if (_HoehenTyp == elevationType.relativ || _HoehenTyp == elevationType.polar || _HoehenTyp == elevationType.DGM_Schnitt)
                {
                    if (_RefPointElevation1 != null)
                    {
                        GL.AddLine2D(_RefPointElevation1._SurfacePoint3D.X, _RefPointElevation1._SurfacePoint3D.Y, _SurfacePoint3D.X, _SurfacePoint3D.Y, lineWid);

                        if (_ElevationAngle != null)
                        {

                            // slopeVal is printed with a percent sign whatever its unit; for
                            // relative heights it holds the percentage computed by
                            // calcRelativeElevation.
                            GL.AddTextOnLine2D((_ElevationAngle.slopeVal).ToString("0.###") + "%", _RefPointElevation1._SurfacePoint3D, _SurfacePoint3D, elevationTextHeight, 2, true, false, true, true);
                        }
                    }
                }
            }
            GL.StopGroup();

            // Slope arrows form a second group that is drawn whenever arrows are enabled,
            // independent of isFirstPoint.
            if (IsElevationArrows)
            {
                displayObjectGroup group1 = GL.StartGroup(this);
                lineWid = 0.01;
                Pen Pen = new System.Drawing.Pen(System.Drawing.Color.Blue);
                Pen.DashStyle = DashStyle.DashDotDot;
                endCap = TorlaViaCLS._Instance.getArrowAfterEnd(arrowheadSize);
                GL.AddPenBrush(Pen, textBrush, endCap);

                foreach (GARVOTOR_SurfacePoint pointWithslopeInfo in this.slopePointList)
                {
                    // Each entry's _RefPointElevation1 is the neighbour passed to calculateSlope,
                    // so the direction runs from that neighbour toward this point.
                    double arrowCourseRAD = GeoTool.Get().PointDirection(pointWithslopeInfo._RefPointElevation1._SurfacePoint3D, this._SurfacePoint3D);

                    // Half the horizontal distance to the neighbour locates the midpoint where the
                    // arrow is centred.
                    double mitte = GeoTool.Get().CoordDistance2D(pointWithslopeInfo._RefPointElevation1._PositionX, pointWithslopeInfo._RefPointElevation1._PositionY, this._PositionX, this._PositionY) / 2;

                    GeoPoint ArrowStart = new GeoPoint();
                    // The arrow is a 1-unit stroke around the midpoint. For a neighbour 10 units
                    // away, mitte is 5 and the stroke runs from 4.5 to 5.5 along the course.
                    GeoTool.Get().CalculatePointVector(pointWithslopeInfo._RefPointElevation1._SurfacePoint3D, (mitte - 0.5), arrowCourseRAD, ref ArrowStart);
                    GeoPoint Arrowfinish = new GeoPoint();
                    GeoTool.Get().CalculatePointVector(pointWithslopeInfo._RefPointElevation1._SurfacePoint3D, (mitte + 0.5), arrowCourseRAD, ref Arrowfinish);

                    GL.AddLine2D(ArrowStart.X, ArrowStart.Y, Arrowfinish.X, Arrowfinish.Y, lineWid);

                    if (pointWithslopeInfo._ElevationAngle != null)
                    {

                        // Labels the neighbour-to-point line with the entry's slope percentage.
                        GL.AddTextOnLine2D((pointWithslopeInfo._ElevationAngle.slopeVal).ToString("0.###") + "%", pointWithslopeInfo._RefPointElevation1._SurfacePoint3D, this._SurfacePoint3D, elevationTextHeight, 2, true, false, true, true);
                    }
                }
                GL.StopGroup();
            }
        }
        #endregion

        #region Childrenmanagment

        /// <summary>
        /// Diese Methode setzt für alle Punkte die von Diesem punkt abhängig sind
        /// die Konstruktionsreihungsfolge
        /// rekursiv
        /// </summary>
        public void setConstructionOrderPosition()
        {
            // A point is numbered only while its index is exactly -1 and every position parent
            // already has a non-negative index. Example: A has no parents, B uses A, C uses A and
            // B. A gets 1; if C is visited before B it returns early, then B gets 2 and numbers C
            // as 3 through its own children.
            if (this.sortIndexPosition == -1)
            {
                if (areAllParentsPositionSorted())
                {
                    calculateSortIndex++;
                    this.sortIndexPosition = calculateSortIndex;
                    Console.WriteLine(this._PointName + ".SortPosition " + calculateSortIndex.ToString());
                    // Children are visited in dictionary order. A child with parents still
                    // unnumbered returns and is reached again when its last parent is numbered.
                    foreach (GARVOTOR_SurfacePoint childPoint in this.listOfChildrenPosition.Values)
                    {
                        childPoint.setConstructionOrderPosition();
                    }
                }
            }
        }

        /// <summary>
        /// getestet am 29.08.2011
        /// </summary>
        /// <returns>getestet am 29.08.2011</returns>
        private bool areAllParentsPositionSorted()
        {
            // Missing references are ignored, so a point with no position references counts as
            // ready. The first parent with a negative index makes the result false.
            bool ret = true;
            if (refPointPosition1 != null)
            {
                if (refPointPosition1.sortIndexPosition < 0)
                {
                    ret = false;
                    return false;
                }
            }
            if (refPointPosition2 != null)
            {
                if (refPointPosition2.sortIndexPosition < 0)
                {
                    ret = false;
                    return false;
                }
            }
            if (refPointPosition3 != null)
            {
                if (refPointPosition3.sortIndexPosition < 0)
                {
                    ret = false;
                    return false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Diese Methode setzt für alle Punkte die von Diesem punkt abhängig sind
        /// die Konstruktionsreihungsfolge
        /// rekursiv
        /// </summary>
        public void setConstructionOrderElevation()
        {
            // Uses the same static counter as the position pass, so the two numberings interleave
            // unless the counter is reset between them.
            if (this.sortIndexElevation == -1)
            {
                if (areAllParentsElevationSorted())
                {
                    calculateSortIndex++;
                    this.sortIndexElevation = calculateSortIndex;
                    foreach (GARVOTOR_SurfacePoint childPoint in this.listOfChildrenElevation.Values)
                    {
                        childPoint.setConstructionOrderElevation();
                    }
                }
            }
        }

        /// <summary>
        /// getestet am 29.08.2011
        /// </summary>
        /// <returns>getestet am 29.08.2011</returns>
        private bool areAllParentsElevationSorted()
        {
            // Both elevation parents are checked without an early exit, giving the same result as
            // the position check: false if any existing parent is negative.
            bool ret = true;
            if (refPointElevation1 != null)
            {
                if (refPointElevation1.sortIndexElevation < 0)
                {
                    ret = false;
                }
            }
            if (refPointElevation2 != null)
            {
                if (refPointElevation2.sortIndexElevation < 0)
                {
                    ret = false;
                }
            }
            return ret;
        }
        /// <summary>
        /// getestet am 27.09.2011
        /// </summary>
        /// <param name="sP">Kindpunkt</param>
        public void addPointToAllCildrenList(GARVOTOR_SurfacePoint sP)
        {
            // Collects into the active surface's list keyed by name; a point already present under
            // that name is kept and the newcomer is skipped. An active surface must be set.
            if (!TorlaViaCLS._Instance._ActSurface._ListOfAllChildrenOfActivePoint.ContainsKey(sP._PointName))
            {
                TorlaViaCLS._Instance._ActSurface._ListOfAllChildrenOfActivePoint.Add(sP._PointName, sP);
            }
        }

        /// <summary>
        /// getestet am 27.09.2011
        /// </summary>
        public void findAllChildrenPosition()
        {
            // Depth-first collection of all position dependants. Recursion continues even into
            // children already listed, so shared descendants are visited once per path, and it
            // terminates only when the reference graph has no cycle.
            foreach (GARVOTOR_SurfacePoint child in listOfChildrenPosition.Values)
            {
                GARVOTOR_SurfacePoint childPoint = (GARVOTOR_SurfacePoint)child;
                addPointToAllCildrenList(childPoint);
                childPoint.findAllChildrenPosition();
            }
        }

        /// <summary>
        /// getestet am 27.09.2011
        /// </summary>
        public void findAllChildrenElevation()
        {
            // Elevation counterpart of findAllChildrenPosition, with the same traversal rules.
            foreach (GARVOTOR_SurfacePoint child in listOfChildrenElevation.Values)
            {
                GARVOTOR_SurfacePoint childPoint = (GARVOTOR_SurfacePoint)child;

                addPointToAllCildrenList(childPoint);
                childPoint.findAllChildrenElevation();
            }
        }

        /// <summary>
        /// getestet am 27.09.2011
        /// </summary>
        public void setAllRefpointsPosAsChilds()
        {
            // Registers this point as a child of each non-null position reference. This must run
            // after references are set for ordering and child searches to see the link.
            if (this.refPointPosition1 != null)
            {
                refPointPosition1.addChildPosition(this);
            }
            if (this.refPointPosition2 != null)
            {
                refPointPosition2.addChildPosition(this);
            }
            if (this.refPointPosition3 != null)
            {
                refPointPosition3.addChildPosition(this);
            }
        }

        /// <summary>
        /// getestet am 27.09.2011
        /// </summary>
        public void setAllRefpointsElevAsChilds()
        {
            // Registers this point as a child of each non-null elevation reference.
            if (this.refPointElevation1 != null)
            {
                refPointElevation1.addChildElevation(this);
            }
            if (this.refPointElevation2 != null)
            {
                refPointElevation2.addChildElevation(this);
            }
        }

        /// <summary>
        /// fügt einen punkt in die childrenList hinzu
        /// getestet am 27.09.2011
        /// </summary>
        /// <param name="childPoint">Kindpunkt</param>
        public void addChildElevation(GARVOTOR_SurfacePoint childPoint)
        {
            // Keyed by the child's current name. A second child with the same name is ignored, and
            // a later rename leaves the old key in place.
            if (!this.listOfChildrenElevation.ContainsKey(childPoint._PointName))
            {
                this.listOfChildrenElevation.Add(childPoint._PointName, childPoint);
            }
        }

        /// <summary>
        /// fügt einen punkt in die childrenList hinzu
        /// getestet am 27.09.2011
        /// </summary>
        /// <param name="childPoint">Kindpunkt</param>
        public void addChildPosition(GARVOTOR_SurfacePoint childPoint)
        {
            // Position counterpart of addChildElevation with the same key rules.
            if (!this.listOfChildrenPosition.ContainsKey(childPoint._PointName))
            {
                this.listOfChildrenPosition.Add(childPoint._PointName, childPoint);
            }
        }
        #endregion

        #region Punktberechnung
        public positionType getPositionTypeByString(string strType)
        {
            // Matching ignores case, and any unknown text, including an empty string, maps to
            // absolut. The polar keys have no underscore between "relativer"/"absoluter" and
            // "winkel", unlike the enum member names. A null argument throws at ToLower.
            switch (strType.ToLower())
            {
                case "absolut":
                    {
                        return positionType.absolut;
                    }
                case "relativ":
                    {
                        return positionType.relativ;
                    }

                case "polar_relativerwinkel":
                    {
                        return positionType.polar_relativer_Winkel;
                    }
                case "polar_absoluterwinkel":
                    {
                        return positionType.polar_absoluter_Winkel;
                    }
                case "winkelhalbierende":
                    {
                        return positionType.Winkelhalbierende;
                    }
                case "interpoliert":
                    {
                        return positionType.interpoliert;
                    }
                default:
                    {
                        return positionType.absolut;
                    }
            }
        }
        public elevationType getEelevationTypeByString(string strType)
        {
            // Case-insensitive as above; "aus_dgm" gives aus_DGM. Unknown text falls back to
            // absolut, never to nicht_definiert.
            switch (strType.ToLower())
            {
                case "absolut":
                    {
                        return elevationType.absolut;
                    }
                case "relativ":
                    {
                        return elevationType.relativ;
                    }

                case "polar":
                    {
                        return elevationType.polar;
                    }
                case "interpoliert":
                    {
                        return elevationType.interpoliert;
                    }
                case "aus_dgm":
                    {
                        return elevationType.aus_DGM;
                    }
                case "dgm_schnitt":
                    {
                        return elevationType.DGM_Schnitt;
                    }
                default:
                    {
                        return elevationType.absolut;
                    }
            }

        }

        /// <summary>
        /// Copies the defining data of another point. The source's elevationAngle must not be null.
        /// </summary>
        public void set(GARVOTOR_SurfacePoint other)
        {
            this.pointName = other.pointName;
            this.positionAngle = other.positionAngle;
            // The elevation slope is copied into a new object, so later writes by
            // calcRelativeElevation on one point do not change the other.
            GARVOTOR_Slope lokalSlopeAngle = new GARVOTOR_Slope();
            lokalSlopeAngle.locUnit = other.elevationAngle.locUnit;
            lokalSlopeAngle.slopeVal = other.elevationAngle.slopeVal;
            this.elevationAngle = lokalSlopeAngle;
            this.elevationOffset = other.elevationOffset;
            this.interpolStation = other.interpolStation;

            this.positionOffsetX = other.positionOffsetX;
            this.positionOffsetY = other.positionOffsetY;
            this.polarOffset = other.polarOffset;
            this.surfaceName = other.surfaceName;
            // Cut and fill slopes, positionAngle and all reference points are shared with the
            // source, not duplicated.
            this.slopeAngleCut = other.slopeAngleCut;
            this.slopeAngleFill = other.slopeAngleFill;

            // Coordinates are copied into this point's own GeoPoint3D.
            this.point3D.set(other.point3D);

            this.refPointPosition1 = other.refPointPosition1;
            this.refPointPosition2 = other.refPointPosition2;
            this.refPointPosition3 = other.refPointPosition3;

            this.refPointElevation1 = other.refPointElevation1;
            this.refPointElevation2 = other.refPointElevation2;

            // Sort indices, child dictionaries, slope list and visibility are not copied; the
            // target keeps its own values.
            this.lageTyp = other.lageTyp;
            this.hoehenTyp = other.hoehenTyp;
            this.polarAngleUnit = other.polarAngleUnit;
        }

        public GARVOTOR_SurfacePoint createCopy()
        {
            // The copy starts from a fresh point, so it has empty child and slope lists, sort
            // indices of 0 and visibility true.
            GARVOTOR_SurfacePoint _new = new GARVOTOR_SurfacePoint();
            _new.set(this);

            return _new;
        }

        public void calculatePosition()
        {
            // Only X and Y are set here. absolut and any unlisted type leave the stored position
            // unchanged.
            switch (this.lageTyp)
            {
                case positionType.relativ:
                    {
                        calcRelativPos();
                        break;
                    }
                case positionType.polar_relativer_Winkel:
                    {
                        calcPolarRelativeAnglePos();
                        break;
                    }
                case positionType.polar_absoluter_Winkel:
                    {
                        calcPolarAbsolutAnglePos();
                        break;
                    }
                case positionType.Winkelhalbierende:
                    {
                        calcBisectorPos();
                        break;
                    }
                case positionType.interpoliert:
                    {
                        calcInterpolation();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        private void calcInterpolation()
        {
            // Places the point interpolStation units from position reference 1 in the direction
            // PointDirection gives from reference 1 to reference 2. For example, with station 4,
            // the point lies 4 units along that line from reference 1.
            double course1To2 = GeoTool.Get().PointDirection(this.refPointPosition1._SurfacePoint3D, this.refPointPosition2._SurfacePoint3D);
            GeoPoint AbweichungsPunkt1 = new GeoPoint();
            bool ok_ = GeoTool.Get().CalculatePointVector(this.refPointPosition1._SurfacePoint3D, this.interpolStation, course1To2, ref AbweichungsPunkt1);

            this.point3D.X = AbweichungsPunkt1.X;
            this.point3D.Y = AbweichungsPunkt1.Y;
        }

        private void calcRelativPos()
        {
            // Example: reference at (100, 200) with offsets 5 and -3 gives (105, 197). Without
            // reference 1, the position stays unchanged.
            if (this.refPointPosition1 == null) return;
            this.point3D.X = this.refPointPosition1._SurfacePoint3D.X + this.positionOffsetX;
            this.point3D.Y = this.refPointPosition1._SurfacePoint3D.Y + this.positionOffsetY;
        }

        private void calcPolarRelativeAnglePos()
        {
            // First finds the station point on the line from reference 1 toward reference 2,
            // exactly as in calcInterpolation.
            double course1To2 = GeoTool.Get().PointDirection(refPointPosition1._SurfacePoint3D, this.refPointPosition2._SurfacePoint3D);
            GeoPoint AbweichungsPunkt1 = new GeoPoint();
            GeoTool.Get().CalculatePointVector(this.refPointPosition1._SurfacePoint3D, this.interpolStation, course1To2, ref AbweichungsPunkt1);
            GeoPoint AbweichungsPunkt2 = new GeoPoint();
            // Then moves polarOffset from the station point along positionAngle in radians,
            // applied as given rather than added to course1To2.
            bool ok_ = GeoTool.Get().CalculatePointVector(AbweichungsPunkt1, this.polarOffset, this.positionAngle._AngleValRAD, ref AbweichungsPunkt2);

            this.point3D.X = AbweichungsPunkt2.X;
            this.point3D.Y = AbweichungsPunkt2.Y;
        }

        public GeoPoint calcStationPoint()
        {
            // Returns the station point along reference 1 toward reference 2 without changing this
            // point's coordinates.
            double course1To2 = GeoTool.Get().PointDirection(refPointPosition1._SurfacePoint3D, this.refPointPosition2._SurfacePoint3D);
            GeoPoint Ret_Station = new GeoPoint();
            GeoTool.Get().CalculatePointVector(this.refPointPosition1._SurfacePoint3D, this.interpolStation, course1To2, ref Ret_Station);
            return Ret_Station;
        }

        private void calcPolarAbsolutAnglePos()
        {
            // Moves polarOffset from position reference 1 along positionAngle in radians.
            GeoPoint AbweichungsPunkt1 = new GeoPoint();
            bool ok_ = GeoTool.Get().CalculatePointVector(this.refPointPosition1._SurfacePoint3D, this.polarOffset, this.positionAngle._AngleValRAD, ref AbweichungsPunkt1);

            this.point3D.X = AbweichungsPunkt1.X;
            this.point3D.Y = AbweichungsPunkt1.Y;
        }

        private void calcBisectorPos()
        {
            GeoPoint AbweichungsPunkt1 = new GeoPoint();
            // Reference 2 is the vertex: the course runs from it to reference 1, and the inner
            // angle is measured between the rays toward references 1 and 3.
            double course1To2 = GeoTool.Get().PointDirection(this.refPointPosition2._SurfacePoint3D, this.refPointPosition1._SurfacePoint3D);
            double w_3x2x1 = GeoTool.Get().CalculateInnerAngle(this.refPointPosition2._SurfacePoint3D, this.refPointPosition1._SurfacePoint3D, this.refPointPosition2._SurfacePoint3D, this.refPointPosition3._SurfacePoint3D);
            // Half the inner angle is added to the course to get the bisector, then trimmed by
            // TrimAngle. For example, course 0 and inner angle π/2 give π/4.
            double courseBisector = course1To2 + w_3x2x1 / 2;
            courseBisector = GeoTool.Get().TrimAngle(courseBisector);
            // The point is set a fixed 100 units from the vertex, so its position marks the
            // bisector direction rather than a measured distance.
            bool ok_ = GeoTool.Get().CalculatePointVector(this.refPointPosition2._SurfacePoint3D, 100d, courseBisector, ref AbweichungsPunkt1);

            this.point3D.X = AbweichungsPunkt1.X;
            this.point3D.Y = AbweichungsPunkt1.Y;
        }

        private void calcAxisstationPos()
        {
        }

        public void calculateElevation()
        {
            // Only Z is set here. absolut, aus_DGM, DGM_Schnitt and nicht_definiert leave it
            // unchanged, and the formulas read this point's X and Y, so calculatePosition must run
            // first.
            switch (this.hoehenTyp)
            {
                case elevationType.relativ:
                    {
                        calcRelativeElevation();

                        break;
                    }
                case elevationType.polar:
                    {
                        calcPolarElevation();

                        break;
                    }
                case elevationType.interpoliert:
                    {
                        calcInterpolElevation();

                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        private void calcInterpolElevation()
        {
            // Horizontal distance between the two elevation references; coincident references give
            // a zero divisor and a non-finite height.
            double distPointsElevDevider = GeoTool.Get().CoordDistance2D(this.refPointElevation1._SurfacePoint3D.X, this.refPointElevation1._SurfacePoint3D.Y, this.refPointElevation2._SurfacePoint3D.X, this.refPointElevation2._SurfacePoint3D.Y);
            double elevDiffDivider = this.refPointElevation1._SurfacePoint3D.Z - this.refPointElevation2._SurfacePoint3D.Z;
            double freeClosesZ = 0;
            // Interpolation starts from the lower of the two reference heights.
            if (this.refPointElevation1._SurfacePoint3D.Z < this.refPointElevation2._SurfacePoint3D.Z)
            {
                freeClosesZ = this.refPointElevation1._SurfacePoint3D.Z;
            }
            else
            {
                freeClosesZ = this.refPointElevation2._SurfacePoint3D.Z;
            }

            double distToElevPos = 0;
            // This branch compares the heights of the position references, not the elevation
            // references. It measures the station from reference 1 or, otherwise, from the other
            // end of the span.
            if (this.refPointPosition1._SurfacePoint3D.Z < this.refPointPosition2._SurfacePoint3D.Z)
            {
                distToElevPos = this.interpolStation;
            }
            else
            {
                distToElevPos = distPointsElevDevider - this.interpolStation;
            }

            // Flipping the sign when reference 1 is lower keeps elevDiffDivider /
            // distPointsElevDevider positive, so the ratio equals the rise per unit of horizontal
            // distance.
            if (elevDiffDivider < 0) distPointsElevDevider *= -1;

            // Example: elevation heights 10 and 12 over 20 units give a ratio of 0.1. With station
            // 5 the result is 10 + 0.5 = 10.5, or 10 + 1.5 = 11.5 when the span is measured from
            // the other end (20 − 5 = 15).
            this.point3D.Z = freeClosesZ + elevDiffDivider / distPointsElevDevider * distToElevPos;
        }

        private void calcRelativeElevation()
        {
            // Without elevation reference 1, Z is left unchanged.
            if (this.refPointElevation1 == null) return;

            this.point3D.Z = this.refPointElevation1._SurfacePoint3D.Z + this.elevationOffset;
            double length = GeoTool.Get().CoordDistance2D(this.refPointElevation1._SurfacePoint3D.X, this.refPointElevation1._SurfacePoint3D.Y, this.point3D.X, this.point3D.Y);

            // The slope is recomputed as a percentage of the horizontal distance. An offset of 0.5
            // over 25 units gives 2%. A zero distance gives an infinite or NaN slope.
            this.elevationAngle.slopeVal = (this.elevationOffset / length) * 100;
            this.elevationAngle.locUnit = GARVOTOR_Slope.slopeUnit.Prozent;
        }

        private void calcPolarElevation()
        {
            if (this.refPointElevation1 == null) return;
            double angleRAD = this._ElevationAngle._SlopeAsRad;
            // Example: length 20 and an angle of 0.05 rad raise the height by about 1.0008 over
            // the reference.
            double length = GeoTool.Get().CoordDistance2D(this.refPointElevation1._SurfacePoint3D.X, this.refPointElevation1._SurfacePoint3D.Y, this.point3D.X, this.point3D.Y);

            // Height = reference Z (read rounded to 3 decimals) + horizontal distance * tan(slope
            // angle).
            this.point3D.Z = this.refPointElevation1._PositionZ + length * Math.Tan(angleRAD);
        }

        private double getRadianFromAngle(double angle)
        {
            return 0;
        }

        public void calculateSlope(GARVOTOR_SurfacePoint sp)
        {
            // Measures the percentage slope from sp to this point using rounded heights. Heights
            // 12 and 10 over 50 units give 4%, and a zero distance gives a non-finite slope.
            double length = GeoTool.Get().CoordDistance2D(this._PositionX, this._PositionY, sp._PositionX, sp._PositionY);
            double slope = (this._PositionZ - sp._PositionZ) / length * 100;

            // An entry is added only when neither point already uses the other as elevation
            // reference 1, unless the referencing point has an absolute height. This avoids an
            // extra arrow where drawMe already draws the reference line.
            if (this.refPointElevation1 != sp || this.hoehenTyp == elevationType.absolut)
            {
                if (sp.refPointElevation1 != this || sp.hoehenTyp == elevationType.absolut)
                {
                    // The entry is a fresh point that only carries the slope and the neighbour;
                    // its own coordinates stay at their defaults.
                    GARVOTOR_SurfacePoint pointWithSlopeInfo = new GARVOTOR_SurfacePoint();

                    pointWithSlopeInfo._ElevationAngle.slopeVal = slope;
                    pointWithSlopeInfo._ElevationAngle.locUnit = GARVOTOR_Slope.slopeUnit.Prozent;
                    pointWithSlopeInfo._RefPointElevation1 = sp;

                    // Entries are appended without checking for an earlier entry for the same
                    // neighbour, so repeated calls add repeated arrows.
                    this.slopePointList.Add(pointWithSlopeInfo);
                }
            }
        }
        #endregion


        #region Kontrollmethoden

        public bool isPositionChildOf(GARVOTOR_SurfacePoint pointToTest)
        {
            // Returns true when this point is found among the position references of pointToTest,
            // directly or through their references recursively, meaning pointToTest depends on
            // this point. Recursion ends only on an acyclic graph.
            bool ret = false;
            if (pointToTest.refPointPosition1 != null)
            {
                if (pointToTest.refPointPosition1.Equals(this))
                {
                    ret = true;
                }
                else
                {
                    // ret is still false at this point, so plain assignment is enough; the later
                    // branches combine with ||.
                    ret = isPositionChildOf(pointToTest.refPointPosition1);
                }
            }
            if (pointToTest.refPointPosition2 != null)
            {
                if (pointToTest.refPointPosition2.Equals(this))
                {
                    ret = true;
                }
                else
                {
                    ret = ret || isPositionChildOf(pointToTest.refPointPosition2);
                }
            }
            if (pointToTest.refPointPosition3 != null)
            {
                if (pointToTest.refPointPosition3.Equals(this))
                {
                    ret = true;
                }
                else
                {
                    ret = ret || isPositionChildOf(pointToTest.refPointPosition3);
                }
            }
            return ret;
        }

        public bool isElevationChildOf(GARVOTOR_SurfacePoint pointToTest)
        {
            // A null argument yields false here.
            if (pointToTest == null)
                return false;
            bool ret = false;
            if (pointToTest.refPointElevation1 != null)
            {
                if (pointToTest.refPointElevation1.Equals(this))
                {
                    ret = true;
                }
                else
                {
                    // Beyond the direct elevation references, the search continues through
                    // isPositionChildOf, which follows position references from there on.
                    ret = isPositionChildOf(pointToTest.refPointElevation1);
                }
            }
            if (pointToTest.refPointElevation2 != null)
            {
                if (pointToTest.refPointElevation2.Equals(this))
                {
                    ret = true;
                }
                else
                {
                    ret = ret || isPositionChildOf(pointToTest.refPointElevation2);
                }
            }
            return ret;
        }
        #endregion

        #region types
        /// <summary>
        /// Member order matters: serialization stores these values as integers, so inserting or
        /// reordering members changes how stored points are read.
        /// </summary>
        public enum elevationType
        {
            absolut,
            relativ,
            polar,
            interpoliert,
            aus_DGM,
            DGM_Schnitt,
            nicht_definiert
        }

        /// <summary>
        /// Stored as integers as well, so member order must stay fixed for existing data.
        /// </summary>
        public enum positionType
        {
            absolut,
            relativ,
            polar_relativer_Winkel,
            polar_absoluter_Winkel,
            interpoliert,
            Winkelhalbierende
        }
        #endregion
    }
}
