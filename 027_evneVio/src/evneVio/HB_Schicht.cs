/*
 * Represents a layer of one of the three Type kinds, belonging to a storey or to a room. Its
 * geometry lives in a separate geometric object found through geoLink. Layer model name, volume,
 * sizes and outline are read from that object each time, giving 0 or an empty string when it
 * cannot be resolved. The parent storey comes from the storey link or, failing that, from the
 * room. Calculating and deleting first set the current storey, building, list type and room in the
 * Fachkonzept singleton, then call its layer routine. Drawing goes through GeoToolHB.
 * Serialization is at version 5; older versions carry raw Guids that are turned into link objects
 * on read.
 */
using torvaRel;
using static talbeNia.filterFramework;
using lorlaZa;
using caldero;
using System;
using System.ComponentModel;
using GeometrieManager;
using static galnono.CoordinateSystemTool;
using fennoNor;
using solsaBex;

namespace evneVio
{
    /// <summary>
    /// Diese Klasse beinhaltet eine Schicht. Über den geoLink wird das geometrische Objekt referenziert.
    /// </summary>
    public class HB_Schicht : HB_ObjectBase, garvotor_interface_drawable, SerializationInterface
    {   
        #region properties
        /// <summary>
        /// Stored through AddEnum as its int value, so reordering or inserting members changes what
        /// saved files mean.
        /// </summary>
        public enum Type
        {
            Innenputz,
            Außenputz,
            Sockelputz,
        }

        private Type typ;

        [ReadOnly(true), Browsable(false), Category("Identifikation")]
        public Type _Typ { get { return typ; } set { typ = value; } }

        /// <summary>
        /// Holds only the Guid of the geometric object; GetGeoObject resolves it anew on every
        /// call.
        /// </summary>
        private HB_GuidGeoObject geoLink = new HB_GuidGeoObject();
        [ReadOnly(true), Browsable(false), DisplayName("Geo-Link"), Category("Objektdaten"), Description("Link zum zugeordneten geometrischen Objekt")]
        public HB_GuidGeoObject _GeoLink { get { return geoLink; } set { geoLink = value; } }

        /// <summary>
        /// startPoint/endPoint and the 3D pair below are returned as-is by the
        /// GetStartPoint/GetEndPoint overrides and may be null, which CreateCopy checks for.
        /// </summary>
        private GeoPoint3D startPoint;
        [ReadOnly(true), Browsable(false), Category("Objektdaten")]
        public GeoPoint3D _StartPoint { get { return startPoint; } set { startPoint = value; } }

        private GeoPoint3D endPoint;
        [ReadOnly(true), Browsable(false), Category("Objektdaten")]
        public GeoPoint3D _EndPoint { get { return endPoint; } set { endPoint = value; } }

        /// <summary>
        /// Serialized from version 3 onward and copied by CreateCopy; older files leave it at 0.
        /// </summary>
        private double     linkZOffset;
        [ReadOnly(true), Browsable(false),  Category("Objektdaten")]
        public double _LinkZOffset { get { return linkZOffset; } set { linkZOffset = value; } }

        private GeoPoint3D startPoint3D;
        [ReadOnly(true), Browsable(false), Category("Objektdaten")]
        public GeoPoint3D _StartPoint3D { get { return startPoint3D; } set { startPoint3D = value; } }

        private GeoPoint3D endPoint3D;
        [ReadOnly(true), Browsable(false), Category("Objektdaten")]
        public GeoPoint3D _EndPoint3D { get { return endPoint3D; } set { endPoint3D = value; } }

        /// <summary>
        /// Empty when the geometric object or its getOberbau result is null; otherwise that
        /// object's Name.
        /// </summary>
        [ReadOnly(true), Browsable(true), Category("Objektdaten"), DisplayName("Bauteilvorlage"), Description("Bauteilvorlage")]
        public string _LayerModel
        {
            get
            {
                string returnValue = "";
                HB_GeoBase geoBase = GetGeoObject();
                if (geoBase != null)
                {
                    garvotor_interface_oberbauten3D_oberbau layerModel = geoBase.getOberbau();
                    if (layerModel != null)
                    {
                        returnValue = layerModel.Name;
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Sums _Volumen over every entry of the geometric object's _VolumeList, for example 1.2
        /// and 0.8 giving 2.0. The result is 0 with no geometric object or an empty list.
        /// </summary>
        [ReadOnly(true), Browsable(true), Description("Volumen in Kubikmeter"), DisplayName("Volumen"), Category("Objektdaten")]
        public double _Volumen
        {
            get {
                double volumen = 0;
                HB_GeoBase geoBase = GetGeoObject();
                if (geoBase != null)
                {
                    foreach (HB_VolumeObject volumeObject in geoBase._VolumeList)
                    {
                        volumen += volumeObject._VolumeObject._Volumen;
                    }
                }
                return volumen;
            }
        }

        /// <summary>
        /// Reported as the geometric object's _Length, or 0 when the object cannot be resolved.
        /// </summary>
        [ReadOnly(true), Browsable(true), Description("Höhe"), Category("Objektdaten"), DisplayName("Höhe (m)")]
        public double _Hoehe
        {
            get
            {
                HB_GeoBase geoBase = GetGeoObject();
                if (geoBase != null)
                {
                    return geoBase._Length;
                }
                return 0;

            }
        }

        [ReadOnly(true), Browsable(true), Description("Breite"), Category("Objektdaten"), DisplayName("Breite (m)")]
        public double _Breite
        {
            get
            {
                HB_GeoBase geoBase = GetGeoObject();
                if (geoBase != null)
                {
                    return geoBase._Width;
                }
                return 0;

            }
        }

        /// <summary>
        /// Reported as the geometric object's _Thickness, or 0 when unresolved; hidden from the
        /// property grid unlike height and width.
        /// </summary>
        [ReadOnly(true), Browsable(false), Description("Tiefe"), Category("Objektdaten"), DisplayName("Tiefe (m)")]
        public double _Tiefe
        {
            get
            {
                HB_GeoBase geoBase = GetGeoObject();
                if (geoBase != null)
                {
                    return geoBase._Thickness;
                }
                return 0;

            }
        }

        private HB_GuidGeschoss parentGeschossLink = new HB_GuidGeschoss();
        [ReadOnly(true), Browsable(false), DisplayName("Geschoss-Link"), Description("Link zum übergeordneten Geschoss Objekt"), Category("Objektdaten")]
        public HB_GuidGeschoss _ParentGeschossLink
        {
            get { return parentGeschossLink; }
            set { parentGeschossLink = value; }
        }

        /// <summary>
        /// Starts as null, unlike the other links, and is only set when a room exists. Every reader
        /// checks it for null.
        /// </summary>
        private HB_GuidRaum parentRaumLink;
        [Description("Link zum übergeordneten Raum Objekt"), Category("Objektdaten"), DisplayName("Raum-Link"), Browsable(false), ReadOnly(true)]
        public HB_GuidRaum _ParentRaumLink
        {
            get { return parentRaumLink; }
            set { parentRaumLink = value; }
        }

        /// <summary>
        /// On reads of versions below 5 this list is filled from the stored Guid list through
        /// Fachkonzept.UpdateLinkingList.
        /// </summary>
        private HB_GuidList parentWandIDList = new HB_GuidBauteilList();
        [ReadOnly(true), Browsable(false), DisplayName("Wand ID Liste"), Description("Liste von Guid's des übergeordneten Wand Objekts"), Category("Objektdaten")]
        public HB_GuidList _ParentWandIDList
        {
            get { return parentWandIDList; }
            set { parentWandIDList = value; }
        }

        #endregion properties

        #region constructor
        /// <summary>
        /// Default Konstruktor
        /// </summary>
        public HB_Schicht() 
        { 
        }
        #endregion constructor

        #region functions
        /// <summary>
        /// The storey link is tried first. Only when it yields null is the room's own parent storey
        /// used, and the result is still null when there is no room either.
        /// </summary>
        public override HB_Geschoss GetParentGeschoss()
        {
            HB_Geschoss parentGeschoss = GetParentGeschossByID();
            if (parentGeschoss == null)
            {
                HB_Raum parentRaum = GetParentRaumByID();
                if (parentRaum != null)
                {
                    parentGeschoss = parentRaum.GetParentGeschoss();
                }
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
        public override GeoPoint3D GetStartPoint3D()
        { 
            return startPoint3D;
        }
        public override GeoPoint3D GetEndPoint3D()
        {
            return endPoint3D;
        }
        public override System.Guid GetGeoID()
        {
            return geoLink._InternalGuid;
        }
        public override HB_GeoBase GetGeoObject()
        {
            return geoLink.GetGeoObject();
        }
        /// <summary>
        /// Both coordinate-system getters read straight from the linked geometric object.
        /// </summary>
        public override CoordinateSystem3D GetCoordSys()
        {
            return GetGeoObject()._CoordSys;
        }
        public override CoordinateSystem3D GetCoordSys3D()
        {
            return GetGeoObject()._CoordSys3D;
        }

        /// <summary>
        /// Resolves the geometric object and runs the full calculation on it.
        /// </summary>
        public override bool CalculateMe()
        {
            HB_GeoBase geoBase = GetGeoObject();
            return CalculateMe(geoBase);
        }
        /// <summary>
        /// Returns true for any geometric object, including null.
        /// </summary>
        public override bool IsDa11Type(HB_GeoBase geoBase)
        {
            return true;
        }
        #endregion functions

        public bool drawObject(localDisplayList GL)
        {
            // Passes isTemp false, so this is the permanent draw path.
            return drawMe(GL, false);   // false = not a temporary drawn object
        }

        #region serialization
        /// <summary>
        /// Diese Methode ist für die Serialization und Deserialization da.
        /// Hier sieht man, welche Datenformate welche überschrieben wurde und
        /// ob es allgemeine Änderungen hinsichtlich der Klasse gibt.
        /// </summary>
        /// <param name="cb">Serielization Callback mit allen zu schreibenden Daten.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Writing always uses version 5; on read, cb.SerializationVersion then holds the
            // version found in the data, which selects the branch below.
            cb.HandleVersion(5);

            // Kept before the base class runs in the version 4 and 5 branches, so the legacy check
            // below tests this class's version.
            int remainingVersion = cb.SerializationVersion;
            // These temporaries only receive values from versions 1 to 4; they default to
            // Guid.Empty and an empty list.
            System.Guid wandID = new System.Guid();
            System.Guid raumID = new System.Guid();
            System.Guid geschossID = new System.Guid();
            HB_GuidList tempIDList = new HB_GuidList();

            // Version 5
            if (cb.SerializationVersion == 5)
            {
                // The field order here is the file format; reading and writing must visit the same
                // fields in the same order.
                geoLink = cb.AddObjectNullable<HB_GuidGeoObject>(geoLink);
                startPoint = cb.AddObjectNullable<GeoPoint3D>(startPoint);
                endPoint = cb.AddObjectNullable<GeoPoint3D>(endPoint);
                startPoint3D = cb.AddObjectNullable<GeoPoint3D>(startPoint3D);
                endPoint3D = cb.AddObjectNullable<GeoPoint3D>(endPoint3D);
                parentRaumLink = cb.AddObjectNullable<HB_GuidRaum>(parentRaumLink);
                parentWandIDList = cb.AddObjectNullable<HB_GuidList>(parentWandIDList);
                typ = (Type)cb.AddEnum((int)typ);
                parentGeschossLink = cb.AddObjectNullable<HB_GuidGeschoss>(parentGeschossLink);
                cb.AddDouble(ref linkZOffset);
                // In versions 4 and 5 the base class data follows this class's fields.
                base.DefineSerializationData(cb);
            }

            // Version 4
            else if (cb.SerializationVersion == 4)
            {
                // Version 4 keeps the same order as version 5, but stores raw Guids where version
                // 5 stores link objects.
                wandID = cb.AddGUID(wandID);
                startPoint = cb.AddObjectNullable<GeoPoint3D>(startPoint);
                endPoint = cb.AddObjectNullable<GeoPoint3D>(endPoint);
                startPoint3D = cb.AddObjectNullable<GeoPoint3D>(startPoint3D);
                endPoint3D = cb.AddObjectNullable<GeoPoint3D>(endPoint3D);
                raumID = cb.AddGUID(raumID);
                tempIDList = cb.AddObjectNullable<HB_GuidList>(tempIDList);
                typ = (Type)cb.AddEnum((int)typ);
                geschossID = cb.AddGUID(geschossID);
                cb.AddDouble(ref linkZOffset);
                base.DefineSerializationData(cb);
            }

            // Version 3
            else if (cb.SerializationVersion == 3)
            {
                // Versions 1 to 3 read myID, name and isVisible directly here and never call the
                // base class serialization.
                myID = cb.AddGUID(myID);
                cb.AddString(ref name);
                wandID = cb.AddGUID(wandID);
                startPoint = cb.AddObjectNullable<GeoPoint3D>(startPoint);
                endPoint = cb.AddObjectNullable<GeoPoint3D>(endPoint);
                startPoint3D = cb.AddObjectNullable<GeoPoint3D>(startPoint3D);
                endPoint3D = cb.AddObjectNullable<GeoPoint3D>(endPoint3D);
                raumID = cb.AddGUID(raumID);
                tempIDList = cb.AddObjectNullable<HB_GuidList>(tempIDList);
                cb.AddBool(ref isVisible);
                typ = (Type)cb.AddEnum((int)typ);
                geschossID = cb.AddGUID(geschossID);
                cb.AddDouble(ref linkZOffset);
            }

            // Version 2
            else if (cb.SerializationVersion == 2)
            {
                // Version 2 has no linkZOffset, so it stays 0.
                myID = cb.AddGUID(myID);
                cb.AddString(ref name);
                wandID = cb.AddGUID(wandID);
                startPoint = cb.AddObjectNullable<GeoPoint3D>(startPoint);
                endPoint = cb.AddObjectNullable<GeoPoint3D>(endPoint);
                startPoint3D = cb.AddObjectNullable<GeoPoint3D>(startPoint3D);
                endPoint3D = cb.AddObjectNullable<GeoPoint3D>(endPoint3D);
                raumID = cb.AddGUID(raumID);
                tempIDList = cb.AddObjectNullable<HB_GuidList>(tempIDList);
                cb.AddBool(ref isVisible);
                typ = (Type)cb.AddEnum((int)typ);
                geschossID = cb.AddGUID(geschossID);
            }

            // Version 1
            else if (cb.SerializationVersion == 1)
            {
                // Version 1 also lacks typ and geschossID. typ keeps its default and the storey
                // link is later built from Guid.Empty.
                myID = cb.AddGUID(myID);
                cb.AddString(ref name);
                wandID = cb.AddGUID(wandID);
                startPoint = cb.AddObjectNullable<GeoPoint3D> (startPoint);
                endPoint = cb.AddObjectNullable<GeoPoint3D>(endPoint);
                startPoint3D = cb.AddObjectNullable<GeoPoint3D> (startPoint3D);
                endPoint3D = cb.AddObjectNullable<GeoPoint3D>(endPoint3D);
                raumID = cb.AddGUID(raumID);
                tempIDList = cb.AddObjectNullable<HB_GuidList>(tempIDList);
                cb.AddBool(ref isVisible);
            }

            SerializationVersion = remainingVersion;

            // Turns legacy Guids into links: the wall Guid becomes the geometric-object link and
            // the storey Guid becomes the storey link. A room link is made only for a non-empty
            // Guid, so parentRaumLink stays null otherwise.
            if (cb.IsReadMode() && SerializationVersion < 5)
            {
                geoLink = new HB_GuidGeoObject(wandID);
                parentGeschossLink = new HB_GuidGeschoss(geschossID);
                if (raumID != System.Guid.Empty)
                {
                    parentRaumLink = new HB_GuidRaum(raumID);
                }
                Fachkonzept._Instance.UpdateLinkingList(tempIDList, ref parentWandIDList);
            }
        }
        #endregion serialization

        #region filter
        public override bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            // The outline comes from the linked geometric object and is reduced to 2D. For
            // example, vertex (1, 2, 3) becomes GeoPoint(1, 2).
            CommonDataNamedLine hullcurve = getActualHullcurve();
            GeoPoint[] tempFilterPoints = new GeoPoint[hullcurve.VertexList.Count];
            for (int i = 0; i < hullcurve.VertexList.Count; i++)
            {
                tempFilterPoints[i] = new GeoPoint(hullcurve.VertexList[i].X, hullcurve.VertexList[i].Y);
            }

            // The layer is added to the filter only when its whole outline passes
            // CheckInsideComplete. The method returns true either way.
            if (filter.CheckInsideComplete(tempFilterPoints))
            {
                filterEntryBaseClass returnValue = filter.addObject(this);
            }
            return true;
        }
        #endregion filter

        #region Calculation
        /// <summary>
        /// Sets the Fachkonzept context before calculateSchicht runs. The storey comes first and
        /// the building is taken from it. Then the list type is chosen: Raum when a room link
        /// resolves. Otherwise it is Aussenputz if this ID is in the storey's outer list, else
        /// Sockelputz if it is in the plinth list.
        /// </summary>
        public override void PerformCalculateObject()
        {
            Fachkonzept._Instance._HBData._ActGeschoss = GetParentGeschoss();
            Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();
            HB_Raum parentRaum = GetParentRaumByID();
            if (parentRaum != null)
            {
                Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Raum;
                Fachkonzept._Instance._HBData._ActRaum = parentRaum;
            }
            else
            {
                bool found = false;
                foreach (HB_Guid guid in Fachkonzept._Instance._HBData._ActGeschoss._AussenputzList._InternalList)
                {
                    if (((HB_GuidSchicht)guid)._InternalGuid == _MyID)
                    {
                        Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Aussenputz;
                        found = true;
                        break;
                    }
                }
                // If the ID is in neither list, _ActListType keeps whatever value it had before.
                if (!found)
                {
                    foreach (HB_Guid guid in Fachkonzept._Instance._HBData._ActGeschoss._SockelputzList._InternalList)
                    {
                        if (((HB_GuidSchicht)guid)._InternalGuid == _MyID)
                        {
                            Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Sockelputz;
                            break;
                        }
                    }
                }
            }
            Fachkonzept._Instance.calculateSchicht(this);
        }
        #endregion

        #region Delete
        /// <summary>
        /// With doSecurityQuery true, the user is asked first and declining changes nothing. With
        /// false, deletion proceeds directly.
        /// </summary>
        public override void PerformDeleteObject(HB_GeoBase geoBase, bool doSecurityQuery = true)
        {
            HB_Geschoss parentGeschoss = GetParentGeschoss();
            string messageString = GetDeleteMessage(parentGeschoss, geoBase);
            if (!doSecurityQuery || Fachkonzept._Instance.OpenQuestionMessage(messageString))
            {
                // Same context setup as PerformCalculateObject, so deleteSchicht acts on the right
                // storey, building, list and room.
                Fachkonzept._Instance._HBData._ActGeschoss = parentGeschoss;
                Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();
                HB_Raum parentRaum = GetParentRaumByID();
                if (parentRaum != null)
                {
                    Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Raum;
                    Fachkonzept._Instance._HBData._ActRaum = parentRaum;
                }
                else
                {
                    bool found = false;
                    foreach (HB_Guid guid in Fachkonzept._Instance._HBData._ActGeschoss._AussenputzList._InternalList)
                    {
                        if (((HB_GuidSchicht)guid)._InternalGuid == myID)
                        {
                            Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Aussenputz;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        foreach (HB_Guid guid in Fachkonzept._Instance._HBData._ActGeschoss._SockelputzList._InternalList)
                        {
                            if (((HB_GuidSchicht)guid)._InternalGuid == myID)
                            {
                                Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Sockelputz;
                                break;
                            }
                        }
                    }
                }
                // Removal is by this layer's ID within the context set above.
                Fachkonzept._Instance.deleteSchicht(myID);
            }
        }
        #endregion
        #region draw
        /// <summary>
        /// Resolves the geometric object each time and draws it.
        /// </summary>
        public bool drawMe(localDisplayList GL, bool isTemp)
        {
            HB_GeoBase geoBase = GetGeoObject();
            return drawMe(GL, geoBase, isTemp);
        }
        public bool drawMe(localDisplayList GL, HB_GeoBase geoBase, bool isTemp)
        {
            // All drawing is left to GeoToolHB; the method always returns true.
            GeoToolHB.DrawGeoObject(GL, geoBase, isTemp);
            return true;
        }
        #endregion

        #region calc
        /// <summary>
        /// Builds the 2D and then 3D coordinate systems from the geometric object before computing
        /// it. It then moves each volume container into the parent storey's 3D system and records
        /// that system on the volume. That step is skipped when there is no storey or the storey
        /// has no 3D system. The method returns true in every case.
        /// </summary>
        public bool CalculateMe(HB_GeoBase geoBase)
        {
            CreateCoordSystem(geoBase);
            CreateCoordSystem3D(geoBase);
            GeoToolHB.CalculateGeoObject(geoBase);
            HB_Geschoss parentGeschoss = GetParentGeschoss();
            if (parentGeschoss != null)
            {
                if (parentGeschoss._CoordSys3D != null)
                {
                    foreach (HB_VolumeObject volumeObject in geoBase._VolumeList)
                    {
                        volumeObject._VolumeObject._Container.TransformOUT(parentGeschoss._CoordSys3D); // wegen objekt id, volumen container muessen aus weltkoord sys (mit src_3d-id) nach parent koord sys (mit hb_zmain-id) konvertiert werden
                        volumeObject._ParentCoordSys3D = parentGeschoss._CoordSys3D;
                    }
                }
            }
            return true;
        }
        public void recalculate()
        {
            HB_GeoBase geoBase = GetGeoObject();
            recalculate(geoBase);
        }
        public void recalculate(HB_GeoBase geoBase)
        {
            // The boolean result is discarded; this is CalculateMe for callers that need no
            // result.
            bool returnValue = CalculateMe(geoBase);
        }
        #endregion

        #region copy
        public HB_Schicht CreateCopy()
        {
            return CreateCopy(false);
        }
        /// <summary>
        /// Records the pair of old and new IDs in the temporary copy-link list before any fields
        /// are copied. Points are copied as new instances when not null. Storey and room links are
        /// rebuilt with the same Guids, so the copy has the same parents as the original.
        /// </summary>
        public HB_Schicht CreateCopy(bool addData)
        {
            HB_Schicht copy = new HB_Schicht();
            HB_CopyLink copyLink = new HB_CopyLink(this.myID, copy.myID);
            Fachkonzept._Instance._HBData._TempCopyLinkList.Add(copyLink);
            copy.name = name;
            copy.typ = typ;
            copy.linkZOffset = linkZOffset;
            if (startPoint != null)
            {
                copy.startPoint = new GeoPoint3D(startPoint.X, startPoint.Y, startPoint.Z);
            }
            if (endPoint != null)
            {
                copy.endPoint = new GeoPoint3D(endPoint.X, endPoint.Y, endPoint.Z);
            }
            if (startPoint3D != null)
            {
                copy.startPoint3D = new GeoPoint3D(startPoint3D.X, startPoint3D.Y, startPoint3D.Z);
            }
            if (endPoint3D != null)
            {
                copy.endPoint3D = new GeoPoint3D(endPoint3D.X, endPoint3D.Y, endPoint3D.Z);
            }
            copy.parentGeschossLink = new HB_GuidGeschoss(parentGeschossLink._InternalGuid);
            if (parentRaumLink != null)
            {
                copy.parentRaumLink = new HB_GuidRaum(parentRaumLink._InternalGuid);
            }

            // The geometric object is copied too and the copy's link points at the new object's
            // ID.
            HB_GeoBase geoBaseCopy = GetGeoObject().CreateCopy(addData);
            copy.geoLink = new HB_GuidGeoObject(geoBaseCopy._MyID);

            // Only with addData is the new geometric object registered in the global list, keyed
            // by its ID.
            if (addData)
            {
                Fachkonzept._Instance._HBData._GeoBaseList.Add(geoBaseCopy._MyID, geoBaseCopy);
            }
            return copy;

        }
        #endregion

        #region hullcurve
        public CommonDataNamedLine getActualHullcurve()
        {
            HB_GeoBase geoBase = GetGeoObject();
            return getActualHullcurve(geoBase);
        }
        /// <summary>
        /// The outline belongs to the geometric object; this layer stores none of its own.
        /// </summary>
        public CommonDataNamedLine getActualHullcurve(HB_GeoBase geoBase)
        {
            return geoBase.getActualHullcurve();
        }
        #endregion

        public HB_Geschoss GetParentGeschossByID()
        {
            // Resolves the stored storey Guid each call and returns whatever the link yields.
            HB_Geschoss parentGeschoss = parentGeschossLink.GetGeschoss();
            return parentGeschoss;
        }

        public HB_Raum GetParentRaumByID()
        {
            // Returns null when no room link was ever set, for example in legacy data with an
            // empty room Guid.
            if (parentRaumLink != null)
            {
                HB_Raum parentRaum = parentRaumLink.GetRaum();
                return parentRaum;
            }
            return null;
        }

    }
}
