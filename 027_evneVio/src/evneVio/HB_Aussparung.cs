/*
 * Models an element placed in a wall or plate, including elements whose geometry is an HB_GeoSturz
 * lintel. It holds GUID links to its own geometry and to the parent component's geometry, the
 * start and end points of its lower edge, and an isZulage flag. Sizes shown in the property grid
 * are read live from the linked geometry, so they fall back to 0 whenever that link does not
 * resolve. Recalculation goes through CalculateMe, which builds the coordinate system, computes
 * the geometry, moves its volumes into the storey's 3D system and rebuilds the text label.
 * EditAussparung and EditSturz change points and geometry first and then recalculate, while
 * deleting and PerformCalculateObject set the shared current-storey, building and component
 * context on Fachkonzept._Instance before handing this object over.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using dalbetia;
using caldero;
using galnono;
using static galnono.CoordinateSystemTool;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace evneVio
{
    /// <summary>
    /// Keeps no geometry of its own: every size and coordinate system is resolved through geoLink,
    /// and the owning wall or plate through parentLink, each time it is needed.
    /// </summary>
    public class HB_Aussparung : HB_ObjectBase, garvotor_interface_drawable, caldero.SerializationInterface
    {
        /// <summary>
        /// Start of the lower edge; its Y is the lower edge height set by EditAussparung, and
        /// CreateHullcurve raises it by _Hoehe for the top corners.
        /// </summary>
        private GeoPoint3D startPoint;
        /// <summary>
        /// End of the lower edge; its X relative to startPoint's X gives the direction in which
        /// EditAussparung applies a new width. It may be null, which EditAussparung checks for.
        /// </summary>
        private GeoPoint3D endPoint;
        /// <summary>
        /// Own isZulage value, used by _SturzIsZulage only when the linked geometry has no lintel
        /// element.
        /// </summary>
        private bool isZulage;

        /// <summary>
        /// GUID link to this object's own geometry; GetGeoObject resolves it, and CreateCopy points
        /// it at the copied geometry.
        /// </summary>
        private HB_GuidGeoObject geoLink = new HB_GuidGeoObject();
        /// <summary>
        /// GUID link to the geometry of the containing wall or plate; several methods cast that
        /// geometry's object base to HB_Bauteil.
        /// </summary>
        private HB_GuidGeoObject parentLink = new HB_GuidGeoObject();

        public HB_Aussparung()
        {
      
        }

        [Category("Objektdaten")]
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("Link zum zugeordneten geometrischen Objekt")]
        [DisplayName("Geo-Link")]
        public HB_GuidGeoObject _GeoLink { get => geoLink; set => geoLink = value; }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public GeoPoint3D _StartPoint { get => startPoint; set => startPoint = value; }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public GeoPoint3D _EndPoint { get => endPoint; set => endPoint = value; }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        [DisplayName("Höhe (m)")]
        [Description("Höhe")]
        public double _Hoehe
        {
            // Reads the linked geometry's height on every access and falls back to 0 when the link
            // does not resolve.
            get
            {
                HB_GeoBase ac = GetGeoObject();
                if (ac != null)
                {
                    return ac.GetHeight();
                }
                return 0;
            }
        }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Höhe (m)")]
        [Description("Höhe")]
        public double _DisplayHoehe
        {
            get
            { 
                // Rounds to three decimals for display only, e.g. 2.01049 shows as 2.01;
                // calculations use the unrounded _Hoehe.
                return Math.Round(_Hoehe, 3);
            }
        }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        [DisplayName("Breite (m)")]
        [Description("Breite")]
        public double _Breite
        {
            get
            {
                HB_GeoBase ac = GetGeoObject();
                if (ac != null)
                {
                    return ac.GetWidth();
                }
                return 0;
            }
        }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Breite (m)")]
        [Description("Breite")]
        public double _DisplayBreite
        {
            get
            {
                return Math.Round(_Breite, 3);
            }
        }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        [DisplayName("Tiefe (m)")]
        [Description("Tiefe")]
        public double _Tiefe
        {
            get
            {
                HB_GeoBase ac = GetGeoObject();
                if (ac != null)
                {
                    // Depth comes from the geometry's _Thickness, not from a width or height
                    // accessor.
                    return ac._Thickness;
                }
                return 0;
            }
        }

        [Category("Objektdaten")]
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("Link zum übergeordneten Eltern Objekt")]
        [DisplayName("Eltern-Link")]
        public HB_GuidGeoObject _ParentLink { get => parentLink; set => parentLink = value; }

        /// <summary>
        /// Hidden raw flag; the grid shows and edits _SturzIsZulage instead.
        /// </summary>
        [Category("Objektdaten")]
        [Browsable(false)]
        [ReadOnly(false)]
        [Description("Abrechnung als Zulage")]
        [DisplayName("Zulage")]
        public bool _IsZulage { get => isZulage; set => isZulage = value; }

        [Category("Objektdaten")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Description("Abrechnung als Zulage")]
        [DisplayName("Zulage")]
        public InterfaceOptionsGlobal.YesNoDef _SturzIsZulage
        {
            // Getter and setter both redirect to the lintel of the linked geometry when there is
            // one, so the grid edits that lintel's flag rather than this object's. Both call
            // GetGeoObject without a null check, so they require a resolving geoLink.
            get
            {
                HB_Aussparung sturzParent = GetGeoObject().GetSturz();
                if (sturzParent != null)
                {
                    // The flag is negated before the cast: true becomes byte 0 and false becomes
                    // byte 1, and the setter undoes this with the same negation.
                    return (InterfaceOptionsGlobal.YesNoDef)Convert.ToByte(!sturzParent._IsZulage);
                }
                return (InterfaceOptionsGlobal.YesNoDef)Convert.ToByte(!isZulage);
            }
            set
            {
                HB_Aussparung sturzParent = GetGeoObject().GetSturz();
                if (sturzParent != null)
                {
                    sturzParent._IsZulage = !Convert.ToBoolean((byte)value);
                    return;
                }
                isZulage = !Convert.ToBoolean((byte)value);
            }
        }

        /// <summary>
        /// Resolves the storey through the parent wall or plate, not through this object's own
        /// geometry; returns null when the parent link does not resolve.
        /// </summary>
        public override HB_Geschoss GetParentGeschoss()
        {
            HB_Geschoss parentGeschoss = null;
            HB_GeoBase ac = GetParentGeoObject();
            if (ac != null)
            {
                parentGeschoss = ac.GetObjectBase().GetParentGeschoss();
            }
            return parentGeschoss;
        }

        public override GeoPoint3D GetStartPoint()
        {
            return startPoint;
        }

        public override GeoPoint3D GetEndPoint()
        {
            return endPoint;
        }

        /// <summary>
        /// Returns the stored GUID even when it no longer resolves to a geometry.
        /// </summary>
        public override Guid GetGeoID()
        {
            return geoLink._InternalGuid;
        }

        public override HB_GeoBase GetGeoObject()
        {
            return geoLink.GetGeoObject();
        }

        public override object GetFilteredPropertyData()
        {
            // Builds a descriptor for this type and drops _Hoehe when the geometry is an
            // HB_GeoDurchbruch outside vertical hull-curve mode.
            torvaRel.DynamicTypeDescriptor descriptor = new torvaRel.DynamicTypeDescriptor(GetType());

            HB_GeoDurchbruch bd = GetGeoObject() as HB_GeoDurchbruch;
            if (bd != null)
            {
                if (!bd._VerticalHullcurveMode)
                {
                    descriptor.RemoveProperty("_Hoehe");
                }
            }

            // Wraps the object only when a property was removed; otherwise the grid receives the
            // object itself.
            if (descriptor.OriginalProperties.Count > descriptor.Properties.Count)
            {
                return descriptor.FromComponent(this);
            }
            return this;
        }

        public override CommonDataNamedLine GetTransformedAussparungsLine(HB_interface_coordSystemObject newCoordSystem_Object)
        {
            CommonDataNamedLine line = null;
            HB_GeoDurchbruch durchbruch = GetGeoObject() as HB_GeoDurchbruch;
            if (durchbruch != null)
            {
                // An empty main hull curve counts as absent, so the rectangle from CreateHullcurve
                // is used instead.
                if (durchbruch._HullcurveMain.VertexList.Count > 0)
                {
                    line = durchbruch._HullcurveMain.CreateCopy();
                }
            }
            if (line == null)
            {
                line = CreateHullcurve();
            }
            return GetTransformedCustomAussparungsLine(line, newCoordSystem_Object);
        }

        /// <summary>
        /// Transforms the given line in place and returns the same instance. Vertices first leave
        /// the geometry's own system, then are taken out of the parent component's system and into
        /// the target's. When parent and target belong to different storeys, the 3D systems are
        /// used for both steps, so the storey offset is included.
        /// </summary>
        public override CommonDataNamedLine GetTransformedCustomAussparungsLine(CommonDataNamedLine line, HB_interface_coordSystemObject newCoordSystem_Object)
        {
            HB_GeoBase ac = GetGeoObject();
            foreach (CommonDataLineVertex vertex in line.VertexList)
            {
                ac._CoordSys.TransformOut(vertex);
            }
            CoordinateSystem3D newCoordSys = newCoordSystem_Object._CoordSys;
            HB_GeoBase bc = GetParentGeoObject();
            CoordinateSystem3D oldCoordSys = bc._CoordSys;
            // Both storeys come from object bases; two components on the same storey compare equal
            // and keep the plain coordinate systems.
            HB_Geschoss bd = bc.GetObjectBase().GetParentGeschoss();
            HB_Geschoss be = newCoordSystem_Object.GetObjectBase().GetParentGeschoss();
            if (bd != be)
            {
                newCoordSys = newCoordSystem_Object._CoordSys3D;
                oldCoordSys = bc._CoordSys3D;
            }
            foreach (CommonDataLineVertex vertex in line.VertexList)
            {
                oldCoordSys.TransformOut(vertex);
                newCoordSys.TransformIn(vertex);
            }
            return line;
        }

        public override CoordinateSystem3D GetCoordSys()
        {
            return GetGeoObject()._CoordSys;
        }

        public override CoordinateSystem3D GetCoordSys3D()
        {
            return GetGeoObject()._CoordSys3D;
        }

        /// <summary>
        /// Recalculates against the currently linked geometry; see CalculateMe(HB_GeoBase).
        /// </summary>
        public override bool CalculateMe()
        {
            HB_GeoBase geoBase = GetGeoObject();
            return CalculateMe(geoBase);
        }

        /// <summary>
        /// Rebuilds the label text and keeps the leader and text positions following the geometry.
        /// Each time the geometry's text position moves, the same shift is added to linePosition
        /// and textPosition, so a label moved by hand keeps its offset.
        /// </summary>
        public override void setTextBlock()
        {
            HB_GeoBase geoBase = GetGeoObject();
            GeoPoint textPos = geoBase.GetTextBlockPosition();
            HB_GeoBase parentBase = GetParentGeoObject();
            string s3 = "  OK [m]";
            if (parentBase is HB_GeoPlatte)
            {
                // Plates label the second value with Ø instead of OK.
                s3 = "  Ø [m]";
            }
            string format = "{0:0.00}";
            // string.Format inserts each number with two decimal places into the text.
            string infoText = ToString() + System.Environment.NewLine + "B: " + string.Format(format, geoBase.GetWidth())
                + System.Environment.NewLine + s3 + ": " + string.Format(format, geoBase.GetHeight());
            // Only lintel geometry gets a third line with its thickness.
            if (geoBase is HB_GeoSturz)
            {
                infoText += System.Environment.NewLine + "D: " + string.Format(format, geoBase._Thickness);
            }

            double verschiebeX = 0;
            double verschiebeY = 0;

            // Shift example: a previous default of (10, 5) and a new text position of (12, 5) give
            // verschiebeX 2 and verschiebeY 0. On the first call there is no previous default, so
            // the shift stays 0.
            if (textPos != null)
            {
                if (defaultLinePosition != null)
                {
                    verschiebeX = textPos.X - defaultLinePosition.X;
                    verschiebeY = textPos.Y - defaultLinePosition.Y;
                }
                defaultLinePosition = textPos;
            }

            // Nothing is placed or drawn until a default position has been known at least once.
            if (defaultLinePosition != null)
            {
                if (linePosition == null)
                {
                    linePosition = new GeoPoint(defaultLinePosition.X, defaultLinePosition.Y);
                }
                else
                {
                    linePosition = new GeoPoint(linePosition.X + verschiebeX, linePosition.Y + verschiebeY);
                }
                // A new text starts 0.5 right of and 1 above the leader point, e.g. leader (10, 5)
                // gives text (10.5, 6); lintel labels start 1.8 to the left instead, giving (8.2,
                // 6).
                if (textPosition == null)
                {
                    double x3 = linePosition.X + 0.5;
                    double y3 = linePosition.Y + 1;
                    if (geoBase is HB_GeoSturz)
                    {
                        x3 = linePosition.X - 1.8;
                    }
                    textPosition = new GeoPoint(x3, y3);
                }
                else
                {
                    textPosition = new GeoPoint(textPosition.X + verschiebeX, textPosition.Y + verschiebeY);
                }

                if (textBlock == null)
                {
                    textBlock = new CommonDataInfoTextSimple();
                }

                // Sets the label data with the global text size, the stored angle and black
                // colour, then redraws its buffer.
                textBlock.UseExternalData = false;
                textBlock.SetData(linePosition, textPosition, BuildingModuleInterface._Instance._InternalOptions.TextSize, textAngle, infoText, 0.001, Color.Black);
                textBlock.GetDrawDataBuffer().Redraw();
            }
        }

        /// <summary>
        /// Returns true for every geometry passed.
        /// </summary>
        public override bool IsDa11Type(HB_GeoBase geoBase)
        {
            return true;
        }

        public bool drawObject(localDisplayList GL)
        {
            return drawMe(GL, false);
        }

        /// <summary>
        /// Reads or writes this object's fields. Reading and writing must call the Add methods in
        /// exactly this order for each version, or later fields shift.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 4 as this class's current version; cb.SerializationVersion then names the
            // version being processed.
            cb.HandleVersion(4);
            int orgSerVersion = cb.SerializationVersion;
            Guid geoGuid = new Guid();
            Guid parentGuid = new Guid();
            // Version 4 stores both links as objects and leaves the id, name and visibility to the
            // base class.
            if (cb.SerializationVersion == 4)
            {
                geoLink = cb.AddObjectNullable(geoLink);
                startPoint = cb.AddObjectNullable(startPoint);
                parentLink = cb.AddObjectNullable(parentLink);
                endPoint = cb.AddObjectNullable(endPoint);
                cb.AddBool(ref isZulage);
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 3)
            {
                // Version 3 stored the links as bare GUIDs, which are read into locals and turned
                // into links below.
                geoGuid = cb.AddGUID(geoGuid);
                startPoint = cb.AddObjectNullable(startPoint);
                parentGuid = cb.AddGUID(parentGuid);
                endPoint = cb.AddObjectNullable(endPoint);
                cb.AddBool(ref isZulage);
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Versions 2 and 1 do not call the base class and store the id, name and
                // visibility themselves; version 1 also lacks endPoint and isZulage, which keep
                // their current values.
                myID = cb.AddGUID(myID);
                cb.AddString(ref name);
                geoGuid = cb.AddGUID(geoGuid);
                startPoint = cb.AddObjectNullable(startPoint);
                parentGuid = cb.AddGUID(parentGuid);
                cb.AddBool(ref isVisible);
                endPoint = cb.AddObjectNullable(endPoint);
                cb.AddBool(ref isZulage);
            }
            else if (cb.SerializationVersion == 1)
            {
                myID = cb.AddGUID(myID);
                cb.AddString(ref name);
                geoGuid = cb.AddGUID(geoGuid);
                startPoint = cb.AddObjectNullable(startPoint);
                parentGuid = cb.AddGUID(parentGuid);
                cb.AddBool(ref isVisible);
            }
            // Uses the version captured before the branches, so the check below does not depend on
            // what cb reports after base.DefineSerializationData.
            SerializationVersion = orgSerVersion;
            // Only when reading older data are the links rebuilt from the GUIDs read above; for
            // version 4 they were read as objects.
            if (cb.IsReadMode() && SerializationVersion < 4)
            {
                geoLink = new HB_GuidGeoObject(geoGuid);
                parentLink = new HB_GuidGeoObject(parentGuid);
            }
        }

        /// <summary>
        /// Exports with the _Ort of the wall or plate holding this object; the parent's object base
        /// must be an HB_Bauteil.
        /// </summary>
        public override void IF_AddDa11Data()
        {
            HB_GeoBase parentGeoBase = GetParentGeoObject();
            HB_Bauteil bt = (HB_Bauteil)parentGeoBase.GetObjectBase();
            IDatenArt11OrtIdExport(bt._Ort);
        }

        public override bool IDatenArt11OrtIdExport(string OrtId)
        {
            return base.IDatenArt11OrtIdExport(OrtId);
        }

        /// <summary>
        /// Sets the shared current storey, building, list type and component on Fachkonzept before
        /// calculateAussparung runs. actBauteil is set only when the parent is a wall or plate, and
        /// its storey is read right afterwards, so this path requires such a parent.
        /// </summary>
        public override void PerformCalculateObject()
        {
            HB_Bauteil actBauteil = null;
            HB_GeoBase geoBase_Parent = GetParentGeoObject();
            if (geoBase_Parent != null)
            {
                if (geoBase_Parent is HB_GeoWand || geoBase_Parent is HB_GeoPlatte)
                {
                    actBauteil = (HB_Bauteil)geoBase_Parent.GetObjectBase();
                }
            }

            Fachkonzept._Instance._HBData._ActGeschoss = actBauteil.GetParentGeschoss();
            Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();
            Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Bauteil;
            Fachkonzept._Instance._HBData._ActBauteil = actBauteil;

            Fachkonzept._Instance.calculateAussparung(this);
        }

        /// <summary>
        /// Reads the current leader point, text point and angle back from the label so setTextBlock
        /// continues from them. It then recalculates this object and afterwards its parent
        /// component, and finally refreshes the property grid and all views.
        /// </summary>
        public override void CallOnNotification(NotificationBaseClass data)
        {
            if (textBlock != null)
            {
                textBlock.GetDrawDataBuffer().Redraw();
                textBlock.GetData(ref linePosition, ref textPosition, ref textAngle);
            }
            bool result = CalculateMe();
            HB_GeoBase parentBase = GetParentGeoObject();
            if (parentBase != null)
            {
                HB_ObjectBase parentObject = parentBase.GetObjectBase();
                if (parentObject != null)
                {
                    bool result2 = parentObject.CalculateMe();
                }
            }
            Fachkonzept._Instance.setPropertyGrid(this);
            Fachkonzept._Instance.refreshAll();
        }

        /// <summary>
        /// Lintel geometry is never deleted through this path: it only shows the message (when
        /// asked for) and returns. For other geometry a declined question cancels the delete, and
        /// with doSecurityQuery false the delete runs without asking.
        /// </summary>
        public override void PerformDeleteObject(HB_GeoBase geoBase, bool doSecurityQuery = true)
        {
            HB_Geschoss parentSchoss = GetParentGeschoss();
            string not_full = GetDeleteMessage(parentSchoss, geoBase);
            if (geoBase is HB_GeoSturz)
            {
                if (doSecurityQuery)
                {
                    Fachkonzept._Instance.OpenWarningMessage(not_full);
                }
                return;
            }
            if (doSecurityQuery)
            {
                if (!Fachkonzept._Instance.OpenQuestionMessage(not_full))
                {
                    return;
                }
            }
            HB_Bauteil actBauteil = null;
            HB_GeoBase geoBase_Parent = GetParentGeoObject();
            if (geoBase_Parent != null)
            {
                if (geoBase_Parent is HB_GeoWand || geoBase_Parent is HB_GeoPlatte)
                {
                    actBauteil = (HB_Bauteil)geoBase_Parent.GetObjectBase();
                }
            }

            // Context is set from the storey found before the question, with list type Aussparung,
            // then deleteAussparung receives the object.
            Fachkonzept._Instance._HBData._ActGeschoss = parentSchoss;
            Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();
            Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Aussparung;
            Fachkonzept._Instance._HBData._ActBauteil = actBauteil;
            Fachkonzept._Instance.deleteAussparung(this);
        }

        public bool drawMe(localDisplayList GL, bool isTemp)
        {
            HB_GeoBase geoBase = GetGeoObject();
            return drawMe(GL, geoBase, isTemp);
        }

        /// <summary>
        /// Drawing is delegated to GeoToolHB and reported as success in every case.
        /// </summary>
        public bool drawMe(localDisplayList GL, HB_GeoBase geoBase, bool isTemp)
        {
            GeoToolHB.DrawGeoObject(GL, geoBase, isTemp);
            return true;
        }

        public bool DrawTempLabel(localDisplayList GL)
        {
            HB_GeoBase geoBase = GetGeoObject();
            return geoBase.DrawTempLabel(GL);
        }

        /// <summary>
        /// Builds the coordinate system before the geometry is calculated; the volume transform and
        /// the label update follow the calculation. Volumes stay as computed when the storey or its
        /// 3D system is missing. Always returns true.
        /// </summary>
        public bool CalculateMe(HB_GeoBase geoBase)
        {
            CreateCoordSystem(geoBase);
            GeoToolHB.CalculateGeoObject(geoBase);
            // The parent component is cast to HB_Bauteil to reach its storey.
            HB_Bauteil parentGeo = (HB_Bauteil)GetParentGeoObject().GetObjectBase();
            HB_Geschoss parentGeschoss = parentGeo.GetParentGeschoss();
            if (parentGeschoss != null && parentGeschoss._CoordSys3D != null)
            {
                foreach (HB_VolumeObject volume in geoBase._VolumeList)
                {
                    // Each volume container is moved out into the storey's 3D system, and that
                    // system is stored on the volume.
                    volume._VolumeObject._Container.TransformOUT(parentGeschoss._CoordSys3D);
                    volume._ParentCoordSys3D = parentGeschoss._CoordSys3D;
                }
            }
            setTextBlock();
            return true;
        }

        public void recalculate()
        {
            HB_GeoBase geoBase = GetGeoObject();
            recalculate(geoBase);
        }

        /// <summary>
        /// The result of CalculateMe is discarded.
        /// </summary>
        public void recalculate(HB_GeoBase geoBase)
        {
            bool result = CalculateMe(geoBase);
        }

        /// <summary>
        /// Places a lintel on top of its opening; only HB_GeoSturz geometry is handled, and
        /// anything else leaves the points unchanged. The component's start point, moved into the
        /// wall's system, decides which opening end faces the component start, and _Auflagerbreite
        /// is applied with opposite signs at the two ends.
        /// </summary>
        public void CalculateStartEndPoint()
        {
            HB_GeoBase geoBase = GetGeoObject();
            if (geoBase is HB_GeoSturz)
            {
                HB_GeoSturz geoSturz = (HB_GeoSturz)geoBase;
                HB_GeoBase parentBase = GetParentGeoObject();
                HB_Bauteil bt = (HB_Bauteil)parentBase.GetObjectBase();
                HB_Aussparung parentAussparung = GetParentAussparung();
                HB_GeoBase parentAussparungBase = parentAussparung.GetGeoObject();
                double newAuflagerbreite = geoSturz._Auflagerbreite;
                GeoPoint3D bauteilPoint = new GeoPoint3D(bt._StartPoint);
                parentBase._CoordSys.TransformIn(bauteilPoint);
                // Example: opening start X 1, end X 2, _Auflagerbreite 0.25, with the component
                // start nearer the opening start (or equally near), gives 0.75 and 2.25. When it
                // is nearer the end the signs flip, e.g. opening start X 2 and end X 1 give 2.25
                // and 0.75.
                double distanceToStart = GeoTool.Get().PointDistance(bauteilPoint, parentAussparung._StartPoint);
                double distanceToEnd = GeoTool.Get().PointDistance(bauteilPoint, parentAussparung._EndPoint);
                newAuflagerbreite = -1 * newAuflagerbreite;
                if (distanceToEnd < distanceToStart)
                {
                    newAuflagerbreite = newAuflagerbreite * -1;
                }
                double newStartX = parentAussparung._StartPoint.X + newAuflagerbreite;
                newAuflagerbreite = newAuflagerbreite * -1;
                double newEndX = parentAussparung._EndPoint.X + newAuflagerbreite;
                // Both points sit at the opening's start Y plus the opening geometry's _Length,
                // e.g. 0.0 + 2.01 = 2.01, with Z set to 0.
                startPoint = new GeoPoint3D(newStartX, parentAussparung._StartPoint.Y + parentAussparungBase._Length, 0);
                endPoint = new GeoPoint3D(newEndX, parentAussparung._StartPoint.Y + parentAussparungBase._Length, 0);
            }
        }

        /// <summary>
        /// Returns null when the parent link does not resolve.
        /// </summary>
        public HB_GeoBase GetParentGeoObject()
        {
            return parentLink.GetGeoObject();
        }

        /// <summary>
        /// Finds the opening whose lintel is this object by scanning the wall's openings and
        /// comparing each lintel's ID with myID; the first match wins. Returns null when the parent
        /// is missing or is not a wall, or when no opening carries this lintel.
        /// </summary>
        public HB_Aussparung GetParentAussparung()
        {
            HB_Aussparung parentAussparung = null;
            HB_GeoBase parentBase = GetParentGeoObject();
            if (parentBase != null)
            {
                if (parentBase is HB_GeoWand)
                {
                    foreach (HB_Aussparung aus in parentBase.GetAussparungList())
                    {
                        HB_GeoBase ausBase = aus.GetGeoObject();
                        if (ausBase != null)
                        {
                            HB_Aussparung testSturz = ausBase.GetSturz(parentBase);
                            if (testSturz != null)
                            {
                                if (testSturz._MyID == myID)
                                {
                                    parentAussparung = aus;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return parentAussparung;
        }

        public HB_Aussparung CreateCopy()
        {
            return CreateCopy(false);
        }

        /// <summary>
        /// Records the old-to-new ID pair in the shared temporary copy-link list, then copies name,
        /// flag and points, the points as new instances. The parent link comes from its CreateCopy,
        /// and geoLink points at the copied geometry, which is added to the global geometry list
        /// only when addData is true.
        /// </summary>
        public HB_Aussparung CreateCopy(bool addData)
        {
            HB_Aussparung newAussparung = new HB_Aussparung();

            HB_CopyLink Link = new HB_CopyLink(myID, newAussparung.myID);
            Fachkonzept._Instance._HBData._TempCopyLinkList.Add(Link);

            newAussparung.name = name;
            newAussparung.isZulage = isZulage;
            if (startPoint != null)
            {
                newAussparung.startPoint = new GeoPoint3D(startPoint.X, startPoint.Y, startPoint.Z);
            }
            if (endPoint != null)
            {
                newAussparung.endPoint = new GeoPoint3D(endPoint.X, endPoint.Y, endPoint.Z);
            }

            newAussparung.parentLink = (HB_GuidGeoObject)parentLink.CreateCopy();

            HB_GeoBase newGeoBase = GetGeoObject().CreateCopy(addData);
            newAussparung.geoLink = new HB_GuidGeoObject(newGeoBase._MyID);
            if (addData)
            {
                Fachkonzept._Instance._HBData._GeoBaseList.Add(newGeoBase._MyID, newGeoBase);
            }

            return newAussparung;
        }

        /// <summary>
        /// Builds a closed rectangle of five vertices from the lower edge and _Hoehe, each moved
        /// into the geometry's system with TransformIn; the fifth vertex repeats the first.
        /// Example: start (1, 0, 0), end (2, 0, 0) and height 2.1 give (1,0), (2,0), (2,2.1),
        /// (1,2.1), (1,0) before transforming. Requires both points to be set.
        /// </summary>
        public CommonDataNamedLine CreateHullcurve()
        {
            CommonDataNamedLine line = new CommonDataNamedLine();
            HB_GeoBase geobase = GetGeoObject();
            CommonDataLineVertex cLV = new CommonDataLineVertex();
            cLV.X = startPoint.X;
            cLV.Y = startPoint.Y;
            cLV.Z = startPoint.Z;
            geobase._CoordSys.TransformIn(cLV);
            line.VertexList.Add(cLV);

            cLV = new CommonDataLineVertex();
            cLV.X = endPoint.X;
            cLV.Y = endPoint.Y;
            cLV.Z = endPoint.Z;
            geobase._CoordSys.TransformIn(cLV);
            line.VertexList.Add(cLV);

            cLV = new CommonDataLineVertex();
            cLV.X = endPoint.X;
            cLV.Y = endPoint.Y + _Hoehe;
            cLV.Z = endPoint.Z;
            geobase._CoordSys.TransformIn(cLV);
            line.VertexList.Add(cLV);

            cLV = new CommonDataLineVertex();
            cLV.X = startPoint.X;
            cLV.Y = startPoint.Y + _Hoehe;
            cLV.Z = startPoint.Z;
            geobase._CoordSys.TransformIn(cLV);
            line.VertexList.Add(cLV);

            cLV = new CommonDataLineVertex();
            cLV.X = startPoint.X;
            cLV.Y = startPoint.Y;
            cLV.Z = startPoint.Z;
            geobase._CoordSys.TransformIn(cLV);
            line.VertexList.Add(cLV);
            return line;
        }

        public CommonDataNamedLine getActualHullcurve()
        {
            HB_GeoBase geoBase = GetGeoObject();
            return getActualHullcurve(geoBase);
        }

        public CommonDataNamedLine getActualHullcurve(HB_GeoBase geoBase)
        {
            return geoBase.getActualHullcurve();
        }

        /// <summary>
        /// Short form that passes sturz height 0, Auflagerbreite 0 and isZulage false, so EditSturz
        /// removes an existing lintel, or calls createSturz with these zeros when there is none.
        /// </summary>
        public void EditAussparung(string newName, double newUK, double newBreite, double newHoehe)
        {
            EditAussparung(newName, newUK, newBreite, newHoehe, 0, 0, false); 
        }

        /// <summary>
        /// Edits the name, the points in place and the dimensions of the linked geometry, then
        /// updates the lintel and recalculates. An HB_GeoDurchbruch outside vertical hull-curve
        /// mode is left entirely unchanged, name included.
        /// </summary>
        public void EditAussparung(string newName, double newUK, double newBreite, double newHoehe, double newSturzhoehe, double newAuflagerbreite, bool newZulage)
        {
            HB_GeoBase geoBase = GetGeoObject();
            if (geoBase != null)
            {
                if (geoBase is HB_GeoDurchbruch)
                {
                    if (!((HB_GeoDurchbruch)geoBase)._VerticalHullcurveMode)
                    {
                        return;
                    }
                }
                name = newName;
                // The new width keeps the edge's direction: start X 3, end X 1 and width 1.5 give
                // end X 1.5.
                if (endPoint != null)
                {
                    if (endPoint.X >= startPoint.X)
                    {
                        endPoint.X = startPoint.X + newBreite;
                    }
                    else
                    {
                        endPoint.X = startPoint.X - newBreite;
                    }
                }
                // Doors keep their lower edge height; other types move both points to newUK.
                if (!(geoBase is HB_GeoTuer))
                {
                    startPoint.Y = newUK;
                    if (endPoint != null)
                    {
                        endPoint.Y = newUK;
                    }
                }
                // _Length receives the height and _Width the width.
                geoBase._Length = newHoehe;
                geoBase._Width = newBreite;
                // The lintel is updated before this object is recalculated.
                EditSturz(geoBase, newSturzhoehe, newAuflagerbreite, newZulage);
                CalculateMe(geoBase);
            }
        }

        /// <summary>
        /// With a lintel of HB_GeoSturz geometry, a non-zero height updates its size,
        /// Auflagerbreite and flag and recomputes it, while 0 removes it. Without a lintel,
        /// createSturz is called with the given values.
        /// </summary>
        public void EditSturz(HB_GeoBase geoAussparung, double newSturzhoehe, double newAuflagerbreite, bool newZulage)
        {
            HB_GeoBase parentGeoBase = GetParentGeoObject();
            HB_Aussparung parentSturz = geoAussparung.GetSturz(parentGeoBase);
            if (parentSturz != null)
            {
                HB_GeoBase geoSturz = parentSturz.GetGeoObject();
                if (geoSturz is HB_GeoSturz)
                {
                    if (newSturzhoehe != 0)
                    {
                        HB_GeoSturz geoSturzCast = (HB_GeoSturz)geoSturz;
                        geoSturzCast._Length = newSturzhoehe;
                        geoSturzCast._Auflagerbreite = newAuflagerbreite;
                        parentSturz._IsZulage = newZulage;
                        // Start and end points depend on the new _Auflagerbreite, so they are
                        // recomputed after it is set and before the lintel is recalculated.
                        parentSturz.CalculateStartEndPoint();
                        bool result = parentSturz.CalculateMe(geoSturzCast);
                    }
                    else
                    {
                        geoAussparung.RemoveSturz(parentGeoBase, parentSturz);
                    }
                }
            }
            else
            {
                HB_Bauteil parentBT = (HB_Bauteil)parentGeoBase.GetObjectBase();
                Fachkonzept._Instance.createSturz(newSturzhoehe, newAuflagerbreite, parentBT, this, newZulage);
            }                  
        }
    }
}
