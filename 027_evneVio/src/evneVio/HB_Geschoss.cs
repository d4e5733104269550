/*
 * Defines a building floor (Geschoss) that sits in a tree: a leaf floor holds GUID references to
 * its rooms, building parts, floor offsets and base and exterior plaster layers, and a non-leaf
 * floor holds child floors in _StructureList. Drawing, CPIXML export, temporary highlighting and
 * recalculation all branch on _LowestStructure, and either walk the referenced objects through
 * their GetXxx() resolvers or recurse into the child floors. Placement comes from a start point, a
 * pass point and an optional direction point, from which the two coordinate systems and the 3D
 * points of parts and plaster are derived. Fachkonzept._Instance supplies global state such as the
 * active building, level numbering and object registries. DefineSerializationData reads and writes
 * seven format versions and remaps the old GUID lists after loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using lorlaZa;
using galnono;
using GeometrieManager;
using prirozo;
using caldero;
using static talbeNia.filterFramework;
using valneDor;
using solsaBex;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using valtenia;
using CoordinateSystem3D = galnono.CoordinateSystemTool.CoordinateSystem3D;

namespace evneVio
{
    /// <summary>
    /// One floor of a building, or a container of sub-floors when _LowestStructure is false. It is
    /// drawable, serializable, can feed construction-schedule data and provides a tree-node icon
    /// name. Most of its state is plain fields behind underscore-prefixed properties, which the
    /// shared serialization and property-grid code work with.
    /// </summary>
    public class HB_Geschoss : HB_ObjectBase, garvotor_interface_drawable, SerializationInterface, IBauablaufplanung, garvotor_interface_node_iconname
    {
        /// <summary>
        /// Floor type. DefineSerializationData stores it through AddEnum as an int, so the numeric
        /// values are part of the saved format and must not be renumbered. OG and UG are combined
        /// with _Ebenennummer to form names such as "OG2".
        /// </summary>
        public enum Ebene
        {
            OG = 0,
            EG = 1,
            UG = 2,
            Bodenplatte = 3,
            Dachgeschoss = 4
        }
        public enum ListType
        {
            Raum = 0,
            Bauteil = 1,
            Aussenputz = 2,
            Sockelputz = 3,
            keine = 4,
            Geschossversatz = 5,
            Fundament = 6, 
            Aussparung = 7,
            Kopplung = 8,
        }
        /// <summary>
        /// Height of the top edge of the floor slab. CreateCopy sets Z values of copied parts from
        /// it, and GetHoeheNN subtracts the slab thickness from it.
        /// </summary>
        private double okBodenplatte = 0;
        /// <summary>
        /// Floor height. _Wandhoehe derives the wall height from it, and CreateCopy lifts copied
        /// ceilings by it.
        /// </summary>
        private double geschosshoehe = 2.5;
        private HB_Geschoss.Ebene myEbene = HB_Geschoss.Ebene.EG;
        /// <summary>
        /// Level index for OG and UG floors. CreateCopy counts it up or down, and ToString appends
        /// it to the type name.
        /// </summary>
        private int ebenennummer;
        private GeoPoint3D startPoint;
        private GeoPoint3D passPoint;
        private GeoPoint3D directionPoint;
        /// <summary>
        /// Outline of the floor in local coordinates. getActualHullcurve and getActual3DHullcurve
        /// move it to a start point, and the default draw region is derived from it.
        /// </summary>
        private CommonDataNamedLine hullcurve = new CommonDataNamedLine();
        /// <summary>
        /// User-edited draw region. It stays null until EditDrawRegionCallback stores a changed
        /// line or a version 6 or 7 file supplies one. GetDrawRegion ignores it while
        /// useDefaultDrawRegion is true.
        /// </summary>
        private CommonDataNamedLine drawRegion ;
        /// <summary>
        /// Chooses between the two halves of each recursive method: true means this floor owns the
        /// GUID lists directly, false means its content lies in structureList.
        /// </summary>
        private bool lowestStructure = true;
        private bool useDefaultDrawRegion = true;
        private bool raeumeAreVisible = true;
        private bool bauteileAreVisible = true;
        private bool fundamenteAreVisible = true;
        private bool aussenputzIsVisible = true;
        private bool sockelputzIsVisible = true;
        private bool geschossversaetzeAreVisible = true;
        /// <summary>
        /// Both coordinate systems are built the same way from the pass point and the optional
        /// direction point, but they are held separately and are not written by
        /// DefineSerializationData, so they must be rebuilt after loading.
        /// </summary>
        private CoordinateSystem3D coordSys;
        private CoordinateSystem3D coordSys3D;
        /// <summary>
        /// Child floors, used only when lowestStructure is false. Drawing, calculation, export and
        /// copying recurse into them.
        /// </summary>
        private List<HB_Geschoss> structureList = new List<HB_Geschoss>();
        /// <summary>
        /// The GUID lists hold references only. Each entry resolves to its object through a getter
        /// such as GetBauteil or GetSchicht, so an entry whose object is gone resolves to null, and
        /// most loops here check for that.
        /// </summary>
        private HB_GuidList geschossversatzList = new HB_GuidGeschossversatzList();
        private HB_GuidList raumList = new HB_GuidRaumList();
        private HB_GuidList bauteilList = new HB_GuidBauteilList();
        private HB_GuidList aussenputzList = new HB_GuidSchichtList();
        private HB_GuidList sockelputzList = new HB_GuidSchichtList();
        /// <summary>
        /// Cache of the foundation walls found among bauteilList. It is filled lazily by
        /// GetFundamentList and is not serialized.
        /// </summary>
        private HB_GuidList fundamentList = new HB_GuidBauteilList();
        private int geschossID = 0;
        /// <summary>
        /// Last computed wall height. _Wandhoehe refreshes it only when a ceiling slab exists.
        /// PerformUpdateWallHeight uses the value from before a change to decide which walls follow
        /// the new height.
        /// </summary>
        private double baseWallHeight = 0;
        /// <summary>
        /// Lazily resolved owner building. GetParentGebaeude fills it on first use.
        /// </summary>
        private HB_Gebaeude parentGebaeude = null;
        /// <summary>
        /// Cached reference to the floor slab. GetBodenplatte fills it by scanning bauteilList when
        /// it is null or no longer resolves.
        /// </summary>
        private HB_GuidBauteil bodenplatteLink = null;

        public HB_Geschoss()
            : base()
        {
        }

        #region Eigenschaften

        /// <summary>
        /// The ComponentModel attributes on these properties control how a PropertyGrid shows them:
        /// Browsable(false) hides a property, ReadOnly(true) blocks editing, and DisplayName,
        /// Category and Description set the label, group and help text.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("OK Bodenplatte")]
        [Category("Objektdaten")]
        [Description("Höhe der Bodenplatte an der Oberkante")]
        public double _OKBodenplatte
        {
            get { return okBodenplatte; }
            set { okBodenplatte = value; }
        }

        [Description("Geschosshöhe")]
        [Category("Objektdaten")]
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Höhe")]
        public double _Geschosshoehe
        {
            get { return geschosshoehe; }
            set { geschosshoehe = value; }
        }

        /// <summary>
        /// Computed wall height, equal to the floor height minus the thickness of the first ceiling
        /// slab. Example: floor height 2.5 and slab 0.2 give 2.3, and the getter also stores that
        /// in baseWallHeight. Without a ceiling slab it returns the last stored value, which starts
        /// at 0. Reading it therefore has a side effect that InitializeUpdateWallHeight and
        /// PerformUpdateWallHeight depend on.
        /// </summary>
        [Browsable(false)]
        [Category("Objektdaten")]
        [ReadOnly(true)]
        public double _Wandhoehe
        {
            get
            {
                HB_Bauteil decke;
                
                decke = GetDeckenplatte();
                if (decke != null)
                {
                   baseWallHeight = geschosshoehe - decke.GetThickness();
                   return baseWallHeight;
                }
                return baseWallHeight;
            }
        }

        /// <summary>
        /// Virtual, so a derived floor type may report another level kind.
        /// </summary>
        [DisplayName("Typ")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Geschosstyp")]
        [Category("Objektdaten")]
        public virtual Ebene _MyEbene
        {
            get { return myEbene; }
            set { myEbene = value; }
        }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public int _Ebenennummer
        {
            get { return ebenennummer; }
            set { ebenennummer = value; }
        }

        /// <summary>
        /// Start point of the floor. Hull curves are moved to it, and CreateCopy keeps its X and Y
        /// but sets Z to the copy's slab top.
        /// </summary>
        [Browsable(false)]
        [Category("Objektdaten")]
        [ReadOnly(true)]
        public GeoPoint3D _StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public GeoPoint3D _PassPoint
        {
            get { return passPoint; }
            set { passPoint = value; }
        }

        [ReadOnly(true)]
        [Category("Objektdaten")]
        [Browsable(false)]
        public GeoPoint3D _DirectionPoint
        {
            get { return directionPoint; }
            set { directionPoint = value; }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [Category("Objektdaten")]
        public CommonDataNamedLine _Hullcurve
        {
            get { return hullcurve; }
            set { hullcurve = value; }
        }

        [Category("Objektdaten")]
        [Browsable(false)]
        [ReadOnly(true)]
        public override CoordinateSystem3D _CoordSys
        {
            get { return this.coordSys; }
            set { this.coordSys = value; }
        }

        [ReadOnly(true)]
        [Category("Objektdaten")]
        [Browsable(false)]
        public override CoordinateSystem3D _CoordSys3D
        {
            get { return this.coordSys3D; }
            set { this.coordSys3D = value; }
        }

        [Category("Objektdaten")]
        [Browsable(false)]
        [ReadOnly(true)]
        public int _GeschossID
        {
            get { return geschossID; }
            set { geschossID = value; }
        }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool _LowestStructure
        {
            get { return lowestStructure; }
            set { lowestStructure = value; }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [Category("Objektdaten")]
        public bool _RaeumeAreVisible
        {
            get { return raeumeAreVisible; }
            set { raeumeAreVisible = value; }
        }

        [Category("Objektdaten")]
        [Browsable(false)]
        [ReadOnly(true)]
        public bool _BauteileAreVisible
        {
            get { return bauteileAreVisible; }
            set { bauteileAreVisible = value; }
        }

        [ReadOnly(true)]
        [Category("Objektdaten")]
        [Browsable(false)]
        public bool _FundamenteAreVisible
        {
            get { return fundamenteAreVisible; }
            set { fundamenteAreVisible = value; }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [Category("Objektdaten")]
        public bool _AussenputzIsVisible
        {
            get { return aussenputzIsVisible; }
            set { aussenputzIsVisible = value; }
        }

        [ReadOnly(true)]
        [Category("Objektdaten")]
        [Browsable(false)]
        public bool _SockelputzIsVisible
        {
            get { return sockelputzIsVisible; }
            set { sockelputzIsVisible = value; }
        }

        [Browsable(false)]
        [Category("Objektdaten")]
        [ReadOnly(true)]
        public bool _GeschossversaetzeAreVisible
        {
            get { return geschossversaetzeAreVisible; }
            set { geschossversaetzeAreVisible = value; }
        }

        /// <summary>
        /// The setters of these list properties replace the whole list object, so any caller
        /// holding the old list no longer sees this floor's changes.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public List<HB_Geschoss> _StructureList
        {
            get { return structureList; }
            set { structureList = value; }
        }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public HB_GuidList _GeschossversatzList
        {
            get { return geschossversatzList; }
            set { geschossversatzList = value; }
        }

        [Browsable(false)]
        [Category("Objektdaten")]
        [ReadOnly(true)]
        public HB_GuidList _RaumList
        {
            get { return raumList; }
            set { raumList = value; }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [Category("Objektdaten")]
        public HB_GuidList _BauteilList
        {
            get { return bauteilList; }
            set { bauteilList = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public HB_GuidList _AussenputzList
        {
            get { return aussenputzList; }
            set { aussenputzList = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public HB_GuidList _SockelputzList
        {
            get { return sockelputzList; }
            set { sockelputzList = value; }
        }

        /// <summary>
        /// Write-only. Reads go through GetFundamentList, which fills the list lazily.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public HB_GuidList _FundamentList
        {
            set { fundamentList = value; }
        }

        /// <summary>
        /// Setting this directly bypasses the lookup in GetBodenplatte. If the link does not
        /// resolve, GetBodenplatte scans bauteilList and replaces it.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public HB_GuidBauteil _BodenplatteLink
        {
            get { return this.bodenplatteLink; }
            set { this.bodenplatteLink = value; }
        }

        #endregion

        #region IBuildingStructureItem Members

        /// <summary>
        /// Writes this floor as a child part of mainpart, tagged with the module and the floor
        /// type, and then adds its content. Only non-null children whose _IsActive is set are
        /// exported, in the order rooms, building parts, floor offsets, base plaster, exterior
        /// plaster. drawObject sets _IsActive for every child it draws, so what is exported follows
        /// what was last drawn.
        /// </summary>
        public override void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
        {
            CpixmlExportTool.Part geschosspart = mainpart.NewChild(this.GetCPIName());
            geschosspart.AddPropertyString(ModuleSpecific.Hochbau, geschosspart.Name, options.PropertyPrefix);
            geschosspart.AddPropertyString(ModuleSpecific.Type, this.GetCPIType(), options.PropertyPrefix);
            HB_Bauteil tempbauteil = null;
            HB_Raum tempraum = null;
            HB_Geschossversatz tempofs = null;
            HB_Schicht tempsupp = null;

            if (this.lowestStructure)
            {
                foreach (HB_GuidRaum hbg in this.raumList._InternalList)
                {
                    tempraum = hbg.GetRaum();
                    if (tempraum != null && tempraum._IsActive)
                        tempraum.PerformExportCPIXML(tool, geschosspart, options);
                }
                foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                {
                    tempbauteil = hbg.GetBauteil();
                    if (tempbauteil != null && tempbauteil._IsActive)
                        tempbauteil.PerformExportCPIXML(tool, geschosspart, options);
                }
                foreach (HB_GuidGeschossversatz hbg in this.geschossversatzList._InternalList)
                {
                    tempofs = hbg.GetGeschossversatz();
                    if (tempofs != null && tempofs._IsActive)
                        tempofs.PerformExportCPIXML(tool, geschosspart, options);
                }
                foreach (HB_GuidSchicht hbg in this.sockelputzList._InternalList)
                {
                    tempsupp = hbg.GetSchicht();
                    if (tempsupp != null && tempsupp._IsActive)
                        tempsupp.PerformExportCPIXML(tool, geschosspart, options);
                }
                foreach (HB_GuidSchicht hbg in this.aussenputzList._InternalList)
                {
                    tempsupp = hbg.GetSchicht();
                    if (tempsupp != null && tempsupp._IsActive)
                        tempsupp.PerformExportCPIXML(tool, geschosspart, options);
                }
            }
            else
            {
                // A non-leaf floor exports only its active child floors, each of which adds its
                // own part beneath this floor's part.
                foreach (HB_Geschoss hbg in this.structureList)
                {
                    if (hbg != null && hbg._IsActive)
                        hbg.PerformExportCPIXML(tool, geschosspart, options);
                }    
            }
        }

        public override string GetCPIType()
        {
            return ModuleSpecific.HBFloor;
        }
        #endregion

        #region Overrides 

        /// <summary>
        /// Builds the display name. The type name gets the level number appended only for OG and
        /// UG, so OG with number 2 gives "OG2", while EG gives "EG" whatever its number. Any
        /// non-empty name overrides both.
        /// </summary>
        public override string ToString()
        {
            String ebenenamestring = this.myEbene.ToString();
            if (this.myEbene == Ebene.OG ||
                this.myEbene == Ebene.UG)
            {
                ebenenamestring += this.ebenennummer.ToString();
            }
            if (this.name != "")
                ebenenamestring = this.name;
            return ebenenamestring;
        }

        /// <summary>
        /// A floor is its own parent floor, so code that walks up from any object through
        /// GetParentGeschoss ends here.
        /// </summary>
        public override HB_Geschoss GetParentGeschoss()
        {
            return this;
        }

        public override GeoPoint3D GetStartPoint()
        {
            return this.startPoint;
        }

        public override CoordinateSystem3D GetCoordSys()
        {
            return this.coordSys;
        }

        public override CoordinateSystem3D GetCoordSys3D()
        {
            return this.coordSys3D;
        }

        /// <summary>
        /// The parameterless overrides run a full calculation and build the coordinate systems from
        /// the stored pass and direction points.
        /// </summary>
        public override bool CalculateMe()
        {
            return this.CalculateMe(true);
        }

        public override void CreateCoordSystem()
        {
            this.CreateCoordSystem(this.passPoint, this.directionPoint);
        }

        public override void CreateCoordSystem3D()
        {
            this.CreateCoordSystem3D(this.passPoint, this.directionPoint);
        }

        #endregion

        #region garvotor_interface_drawable Members

        /// <summary>
        /// Draws the floor into the display list and returns whether it was visible. isActive is
        /// reset first, so a hidden floor is marked inactive. For a leaf floor the groups are drawn
        /// in a fixed order: strip foundations, floor slabs, floor offsets, floor build-ups, rooms
        /// with their plaster, walls, columns, base plaster, exterior plaster, ceilings and roofs.
        /// Each group is gated by its visibility flag. Every child drawn has _IsActive set to true,
        /// while hidden children keep whatever _IsActive they had.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            this.isActive = false;
            if (this.isVisible)
            {
                this.isActive = true;
                HB_Bauteil tempbauteil = null;
                HB_Raum tempraum = null;
                HB_GeoBase geoBase = null;

                if (this.lowestStructure)
                {
                    //Plattenfundamente

                    if (this.fundamenteAreVisible)
                    {
                        // Foundations are walls whose wall type is Fundament. The later wall pass
                        // draws all other wall types, so each wall is drawn exactly once across
                        // the two passes.
                        foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                        {
                            tempbauteil = hbg.GetBauteil();
                            if (tempbauteil != null)
                            {
                                geoBase = tempbauteil.GetGeoObject();
                                if (geoBase != null && geoBase is HB_GeoWand)
                                {
                                    HB_GeoWand wand = (HB_GeoWand)geoBase;
                                    if (wand._WallType == HB_GeoWand.Typ.Fundament)
                                    {
                                        if (tempbauteil._IsVisible)
                                        {
                                            tempbauteil._IsActive = true;
                                            Boolean result = tempbauteil.drawMe(GL, wand, false);
                                        }
                                    }
                                } 
                            }
                        }
                    }

                    //Bodenplatte
                    if (this.bauteileAreVisible)
                    {
                        foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                        {
                            tempbauteil = hbg.GetBauteil();
                            if (tempbauteil != null)
                            {
                                geoBase = tempbauteil.GetGeoObject();
                                if (geoBase != null && geoBase is HB_GeoBoden)
                                {
                                    if (tempbauteil._IsVisible)
                                    {
                                        tempbauteil._IsActive = true;
                                        Boolean result = tempbauteil.drawMe(GL, geoBase, false);
                                    }
                                }
                            }
                        }
                    }
                    //Geschossversätze
                    if (this.geschossversaetzeAreVisible)
                    {
                        // Floor offsets draw themselves without a geometry argument, unlike
                        // building parts, which receive their resolved geometry.
                        HB_Geschossversatz tempofs;
                        foreach (HB_GuidGeschossversatz hbg in this.geschossversatzList._InternalList)
                        {
                            tempofs = hbg.GetGeschossversatz();
                            if (tempofs != null)
                            {
                                if (tempofs._IsVisible)
                                {
                                     tempofs._IsActive = true;
                                     tempofs.drawMe(GL, false);
                                }
                            }
                        }
                    }

                    //Bodenaufbauten
                    if (this.bauteileAreVisible)
                    {
                        foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                        {
                            tempbauteil = hbg.GetBauteil();
                            if (tempbauteil != null)
                            {
                                geoBase = tempbauteil.GetGeoObject();
                                if (geoBase != null && this.bauteileAreVisible && geoBase is HB_GeoBodenaufbau)
                                {
                                    if (tempbauteil._IsVisible)
                                    {
                                        tempbauteil._IsActive = true;
                                        Boolean result = tempbauteil.drawMe(GL, geoBase, false);
                                    }
                                }
                            }
                        }
                    }

                    //Räume, Untersichten
                    if (this.raeumeAreVisible)
                    {
                        foreach (HB_GuidRaum hbg in this.raumList._InternalList)
                        {
                            tempraum = hbg.GetRaum();
                            if (tempraum != null)
                            {
                                if (tempraum._IsVisible)
                                {
                                    tempraum._IsActive = true;
                                    Boolean result = tempraum.drawMe(GL, false);

                                    // After each visible room, its plaster layers are drawn right
                                    // away, so room plaster lands before the walls in the draw
                                    // order.
                                    foreach (HB_GuidSchicht hbGUID in tempraum._PutzList._InternalList)
                                    {
                                        HB_Schicht tempschicht = hbGUID.GetSchicht();
                                        if (tempschicht != null)
                                        {
                                            // A plaster layer attached to walls is drawn only if
                                            // at least one of its parent walls is visible. A layer
                                            // with no parent walls depends only on its own
                                            // visibility. The loop stops at the first visible wall
                                            // it finds.
                                            if (tempschicht._ParentWandIDList.Count > 0)
                                            {
                                                Boolean found = false;
                                                foreach (HB_GuidBauteil wandGuid in tempschicht._ParentWandIDList._InternalList)
                                                {

                                                    if (wandGuid.GetBauteil()._IsVisible)
                                                    {
                                                        found = true;
                                                        break; //foreach
                                                    }

                                                }
                                                if (found)
                                                {
                                                    if (tempschicht._IsVisible)
                                                    {
                                                        tempschicht._IsActive = true;
                                                        Boolean resultsupp = tempschicht.drawMe(GL, false);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (tempschicht._IsVisible)
                                                {
                                                    tempschicht._IsActive = true;
                                                    Boolean resultsupp = tempschicht.drawMe(GL, false);
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }

                    //Wände
                    if (this.bauteileAreVisible)
                    {
                        foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                        {
                            tempbauteil = hbg.GetBauteil();
                            if (tempbauteil != null)
                            {
                                geoBase = tempbauteil.GetGeoObject();
                                if (geoBase != null && geoBase is HB_GeoWand)
                                {
                                    HB_GeoWand wand = (HB_GeoWand)geoBase;
                                    if (wand._WallType != HB_GeoWand.Typ.Fundament)
                                    {
                                        if (tempbauteil._IsVisible)
                                        {
                                            tempbauteil._IsActive = true;
                                            Boolean result = tempbauteil.drawMe(GL, wand, false);
                                        }
                                    } 
                                }
                            }
                        }

                        //Stützen
                        foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                        {
                            // Columns are drawn in a separate pass after all walls. The repeated
                            // bauteileAreVisible test inside is always true here because the
                            // enclosing block already checked it.
                            tempbauteil = hbg.GetBauteil();
                            if (tempbauteil != null)
                            {
                                geoBase = tempbauteil.GetGeoObject();
                                if (geoBase != null && this.bauteileAreVisible && geoBase is HB_GeoStuetze)
                                {
                                    if (tempbauteil._IsVisible)
                                    {
                                        tempbauteil._IsActive = true;
                                        Boolean result = tempbauteil.drawMe(GL, geoBase, false);
                                    }
                                }
                            }
                        }
                    }

                    //Sockelputz
                    if (this.sockelputzIsVisible)
                    {
                        // Base and exterior plaster follow the same parent-wall rule as room
                        // plaster: drawn only if the layer has no parent walls or at least one of
                        // them is visible.
                        foreach (HB_GuidSchicht hbg in this.sockelputzList._InternalList)
                        {
                            HB_Schicht tempschicht = hbg.GetSchicht();
                            if (tempschicht != null)
                            {
                                if (tempschicht._ParentWandIDList.Count > 0)
                                {
                                    Boolean found = false;
                                    foreach (HB_GuidBauteil wandGuid in tempschicht._ParentWandIDList._InternalList)
                                    {

                                        if (wandGuid.GetBauteil()._IsVisible)
                                        {
                                            found = true;
                                            break; //foreach
                                        }

                                    }
                                    if (found)
                                    {
                                        if (tempschicht._IsVisible)
                                        {
                                            tempschicht._IsActive = true;
                                            Boolean resultsupp = tempschicht.drawMe(GL, false);
                                        }
                                    }
                                }
                                else
                                {
                                    if (tempschicht._IsVisible)
                                    {
                                        tempschicht._IsActive = true;
                                        tempschicht.drawMe(GL, false);
                                    }
                                }
                            }

                        }
                    }

                    //Außenputz
                    if (this.aussenputzIsVisible)
                    {
                        foreach (HB_GuidSchicht hbg in this.aussenputzList._InternalList)
                        {
                            HB_Schicht tempschicht = hbg.GetSchicht();
                            if (tempschicht != null)
                            {
                                if (tempschicht._ParentWandIDList.Count > 0)
                                {
                                    Boolean found = false;
                                    foreach (HB_GuidBauteil wandGuid in tempschicht._ParentWandIDList._InternalList)
                                    {

                                        if (wandGuid.GetBauteil()._IsVisible)
                                        {
                                            found = true;
                                            break; //foreach
                                        }

                                    }
                                    if (found)
                                    {
                                        if (tempschicht._IsVisible)
                                        {
                                            tempschicht._IsActive = true;
                                            Boolean resultsupp = tempschicht.drawMe(GL, false);
                                        }
                                    }
                                }
                                else
                                {
                                    if (tempschicht._IsVisible)
                                    {
                                        tempschicht._IsActive = true;
                                        Boolean resultsupp = tempschicht.drawMe(GL, false);
                                    }

                                }
                            }

                        }
                    }

                    //Deckenplatten

                    if (this.bauteileAreVisible)
                    {
                        foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                        {
                            tempbauteil = hbg.GetBauteil();
                            if (tempbauteil != null)
                            {
                                geoBase = tempbauteil.GetGeoObject();
                                if (geoBase != null && geoBase is HB_GeoDecke)
                                {
                                    if (tempbauteil._IsVisible)
                                    {
                                        tempbauteil._IsActive = true;
                                        tempbauteil.drawMe(GL, geoBase, false);
                                    }
                                }
                            }
                        }
                    }

                    //Dächer
                    if (this.bauteileAreVisible)
                    {
                        foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                        {
                            tempbauteil = hbg.GetBauteil();
                            if (tempbauteil != null)
                            {
                                geoBase = tempbauteil.GetGeoObject();
                                if (geoBase != null && geoBase is HB_GeoDach)
                                {
                                    if (tempbauteil._IsVisible)
                                    {
                                        tempbauteil._IsActive = true;
                                        tempbauteil.drawMe(GL, geoBase, false);
                                    }
                                }
                            }
                        }    
                    }
                }
                else
                {
                    // A non-leaf floor delegates to each child floor, whose return value is not
                    // used. The method still returns true because this floor itself is visible.
                    foreach (HB_Geschoss hbg in this.structureList)
                    {
                        Boolean result = hbg.drawObject(GL);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region SerializationInterface Members

        /// <summary>
        /// Reads or writes the floor through the callback. The sequence of Add calls defines the
        /// file layout, so within a version branch the calls must stay in exactly this order.
        /// HandleVersion(7) sets the version written, and on read cb.SerializationVersion reports
        /// the version stored in the data. Each branch mirrors one historic layout.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(7);
            int myVersion = cb.SerializationVersion;



            // Versions below 7 stored the reference lists in a generic HB_GuidList form. They are
            // read into these temporaries and converted after the branch, while version 7 reads
            // straight into the typed fields.
            HB_GuidList aussenputzListOld = new HB_GuidList();
            HB_GuidList sockelputzListOld = new HB_GuidList();
            HB_GuidList bauteileListOld = new HB_GuidList();
            HB_GuidList raeumeListOld = new HB_GuidList();
            HB_GuidList geschossversaetzeListOld = new HB_GuidList();

            // Version 7 is the current layout: every field in a fixed order, with the base class
            // data written last.
            if (cb.SerializationVersion == 7)
            {
                cb.AddDouble(ref this.okBodenplatte);
                cb.AddDouble(ref this.geschosshoehe);
                this.myEbene = (HB_Geschoss.Ebene)cb.AddEnum((int)this.myEbene);
                cb.AddInt(ref this.ebenennummer);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.passPoint = cb.AddObjectNullable<GeoPoint3D>(this.passPoint);
                this.directionPoint = cb.AddObjectNullable<GeoPoint3D>(this.directionPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                cb.AddInt(ref this.geschossID);
                cb.AddBool(ref this.lowestStructure);
                cb.AddBool(ref this.raeumeAreVisible);
                cb.AddBool(ref this.bauteileAreVisible);
                cb.AddGenericObjectList(this.structureList);
                this.raumList = cb.AddObjectNullable<HB_GuidList>(this.raumList);
                this.bauteilList = cb.AddObjectNullable<HB_GuidList>(this.bauteilList);
                cb.AddBool(ref this.aussenputzIsVisible);
                cb.AddBool(ref this.sockelputzIsVisible);
                this.aussenputzList = cb.AddObjectNullable<HB_GuidList>(this.aussenputzList);
                this.sockelputzList = cb.AddObjectNullable<HB_GuidList>(this.sockelputzList);
                cb.AddBool(ref this.geschossversaetzeAreVisible);
                this.geschossversatzList = cb.AddObjectNullable<HB_GuidList>(this.geschossversatzList);
                cb.AddBool(ref this.fundamenteAreVisible);
                this.drawRegion = cb.AddObjectNullable<CommonDataNamedLine>(this.drawRegion);
                cb.AddBool(ref this.useDefaultDrawRegion);
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 6)
            {
                // Versions 3 to 6 write the base class data right after the plaster lists and then
                // the fields added later. Versions 5 and 6 add fields at the end, and only 6 adds
                // the draw region.
                cb.AddDouble(ref this.okBodenplatte);
                cb.AddDouble(ref this.geschosshoehe);
                this.myEbene = (HB_Geschoss.Ebene)cb.AddEnum((int)this.myEbene);
                cb.AddInt(ref this.ebenennummer);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.passPoint = cb.AddObjectNullable<GeoPoint3D>(this.passPoint);
                this.directionPoint = cb.AddObjectNullable<GeoPoint3D>(this.directionPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                cb.AddInt(ref this.geschossID);
                cb.AddBool(ref this.lowestStructure);
                cb.AddBool(ref this.raeumeAreVisible);
                cb.AddBool(ref this.bauteileAreVisible);
                cb.AddGenericObjectList(this.structureList);
                raeumeListOld = cb.AddObjectNullable<HB_GuidList>(raeumeListOld);
                bauteileListOld = cb.AddObjectNullable<HB_GuidList>(bauteileListOld);
                cb.AddBool(ref this.aussenputzIsVisible);
                cb.AddBool(ref this.sockelputzIsVisible);
                aussenputzListOld = cb.AddObjectNullable<HB_GuidList>(aussenputzListOld);
                sockelputzListOld = cb.AddObjectNullable<HB_GuidList>(sockelputzListOld);
                base.DefineSerializationData(cb);
                cb.AddBool(ref this.geschossversaetzeAreVisible);
                geschossversaetzeListOld = cb.AddObjectNullable<HB_GuidList>(geschossversaetzeListOld);
                cb.AddBool(ref this.fundamenteAreVisible);
                this.drawRegion = cb.AddObjectNullable<CommonDataNamedLine>(this.drawRegion);
                cb.AddBool(ref this.useDefaultDrawRegion);
            }
            else if (cb.SerializationVersion == 5)
            {
                cb.AddDouble(ref this.okBodenplatte);
                cb.AddDouble(ref this.geschosshoehe);
                this.myEbene = (HB_Geschoss.Ebene)cb.AddEnum((int)this.myEbene);
                cb.AddInt(ref this.ebenennummer);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.passPoint = cb.AddObjectNullable<GeoPoint3D>(this.passPoint);
                this.directionPoint = cb.AddObjectNullable<GeoPoint3D>(this.directionPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                cb.AddInt(ref this.geschossID);
                cb.AddBool(ref this.lowestStructure);
                cb.AddBool(ref this.raeumeAreVisible);
                cb.AddBool(ref this.bauteileAreVisible);
                cb.AddGenericObjectList(this.structureList);
                raeumeListOld = cb.AddObjectNullable<HB_GuidList>(raeumeListOld);
                bauteileListOld = cb.AddObjectNullable<HB_GuidList>(bauteileListOld);
                cb.AddBool(ref this.aussenputzIsVisible);
                cb.AddBool(ref this.sockelputzIsVisible);
                aussenputzListOld = cb.AddObjectNullable<HB_GuidList>(aussenputzListOld);
                sockelputzListOld = cb.AddObjectNullable<HB_GuidList>(sockelputzListOld);
                base.DefineSerializationData(cb);
                cb.AddBool(ref this.geschossversaetzeAreVisible);
                geschossversaetzeListOld = cb.AddObjectNullable<HB_GuidList>(geschossversaetzeListOld);
                cb.AddBool(ref this.fundamenteAreVisible);
            }
            else if (cb.SerializationVersion == 4)
            {
                cb.AddDouble(ref this.okBodenplatte);
                cb.AddDouble(ref this.geschosshoehe);
                this.myEbene = (HB_Geschoss.Ebene)cb.AddEnum((int)this.myEbene);
                cb.AddInt(ref this.ebenennummer);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.passPoint = cb.AddObjectNullable<GeoPoint3D>(this.passPoint);
                this.directionPoint = cb.AddObjectNullable<GeoPoint3D>(this.directionPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                cb.AddInt(ref this.geschossID);
                cb.AddBool(ref this.lowestStructure);
                cb.AddBool(ref this.raeumeAreVisible);
                cb.AddBool(ref this.bauteileAreVisible);
                cb.AddGenericObjectList(this.structureList);
                raeumeListOld = cb.AddObjectNullable<HB_GuidList>(raeumeListOld);
                bauteileListOld = cb.AddObjectNullable<HB_GuidList>(bauteileListOld);
                cb.AddBool(ref this.aussenputzIsVisible);
                cb.AddBool(ref this.sockelputzIsVisible);
                aussenputzListOld = cb.AddObjectNullable<HB_GuidList>(aussenputzListOld);
                sockelputzListOld = cb.AddObjectNullable<HB_GuidList>(sockelputzListOld);
                base.DefineSerializationData(cb);
                cb.AddBool(ref this.geschossversaetzeAreVisible);
                geschossversaetzeListOld = cb.AddObjectNullable<HB_GuidList>(geschossversaetzeListOld);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddDouble(ref this.okBodenplatte);
                cb.AddDouble(ref this.geschosshoehe);
                this.myEbene = (HB_Geschoss.Ebene)cb.AddEnum((int)this.myEbene);
                cb.AddInt(ref this.ebenennummer);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.passPoint = cb.AddObjectNullable<GeoPoint3D>(this.passPoint);
                this.directionPoint = cb.AddObjectNullable<GeoPoint3D>(this.directionPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                cb.AddInt(ref this.geschossID);
                cb.AddBool(ref this.lowestStructure);
                cb.AddBool(ref this.raeumeAreVisible);
                cb.AddBool(ref this.bauteileAreVisible);
                cb.AddGenericObjectList(this.structureList);
                raeumeListOld = cb.AddObjectNullable<HB_GuidList>(raeumeListOld);
                bauteileListOld = cb.AddObjectNullable<HB_GuidList>(bauteileListOld);
                cb.AddBool(ref this.aussenputzIsVisible);
                cb.AddBool(ref this.sockelputzIsVisible);
                aussenputzListOld = cb.AddObjectNullable<HB_GuidList>(aussenputzListOld);
                sockelputzListOld = cb.AddObjectNullable<HB_GuidList>(sockelputzListOld);
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Versions 1 and 2 never call the base class. They store the ID, the name and,
                // from these versions only, the visibility flag directly.
                this.myID = cb.AddGUID(this.myID);
                cb.AddString(ref this.name);
                cb.AddDouble(ref this.okBodenplatte);
                cb.AddDouble(ref this.geschosshoehe);
                this.myEbene = (HB_Geschoss.Ebene)cb.AddEnum((int)this.myEbene);
                cb.AddInt(ref this.ebenennummer);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.passPoint = cb.AddObjectNullable<GeoPoint3D>(this.passPoint);
                this.directionPoint = cb.AddObjectNullable<GeoPoint3D>(this.directionPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                cb.AddInt(ref this.geschossID);
                cb.AddBool(ref this.lowestStructure);
                cb.AddBool(ref this.isVisible);
                cb.AddBool(ref this.raeumeAreVisible);
                cb.AddBool(ref this.bauteileAreVisible);
                cb.AddGenericObjectList(this.structureList);
                raeumeListOld = cb.AddObjectNullable<HB_GuidList>(raeumeListOld);
                bauteileListOld = cb.AddObjectNullable<HB_GuidList>(bauteileListOld);
                cb.AddBool(ref this.aussenputzIsVisible);
                cb.AddBool(ref this.sockelputzIsVisible);
                aussenputzListOld = cb.AddObjectNullable<HB_GuidList>(aussenputzListOld);
                sockelputzListOld = cb.AddObjectNullable<HB_GuidList>(sockelputzListOld);
            }
            else if (cb.SerializationVersion == 1)
            {
                this.myID = cb.AddGUID(this.myID);
                cb.AddString(ref this.name);
                cb.AddDouble(ref this.okBodenplatte);
                cb.AddDouble(ref this.geschosshoehe);
                this.myEbene = (HB_Geschoss.Ebene)cb.AddEnum((int)this.myEbene);
                cb.AddInt(ref this.ebenennummer);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.passPoint = cb.AddObjectNullable<GeoPoint3D>(this.passPoint);
                this.directionPoint = cb.AddObjectNullable<GeoPoint3D>(this.directionPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                cb.AddInt(ref this.geschossID);
                cb.AddBool(ref this.lowestStructure);
                cb.AddBool(ref this.isVisible);
                cb.AddBool(ref this.raeumeAreVisible);
                cb.AddBool(ref this.bauteileAreVisible);
                cb.AddGenericObjectList(this.structureList);
                raeumeListOld = cb.AddObjectNullable<HB_GuidList>(raeumeListOld);
                bauteileListOld = cb.AddObjectNullable<HB_GuidList>(bauteileListOld);
            }
            // Records the version of the data just handled, so the read-mode block below knows
            // whether the temporary lists must be converted.
            this.SerializationVersion = myVersion;

            #region Einlesen
            
            // Only when reading an older file, each legacy list is passed to UpdateLinkingList
            // together with the matching field by reference, which produces the typed GUID list.
            // Lists that a version did not contain remain the empty temporaries created above.
            if (cb.IsReadMode())
            {
                if (this.SerializationVersion < 7)
                {
                    Fachkonzept._Instance.UpdateLinkingList(bauteileListOld, ref this.bauteilList);
                    Fachkonzept._Instance.UpdateLinkingList(aussenputzListOld, ref this.aussenputzList);
                    Fachkonzept._Instance.UpdateLinkingList(sockelputzListOld, ref this.sockelputzList);
                    Fachkonzept._Instance.UpdateLinkingList(raeumeListOld, ref this.raumList);
                    Fachkonzept._Instance.UpdateLinkingList(geschossversaetzeListOld, ref this.geschossversatzList);
                }
            }
            #endregion
        }

        /// <summary>
        /// Passes the spatial filter to each building part, to each room's plaster layers, and to
        /// the exterior and base plaster. The individual results are not combined, and the method
        /// always returns true. Rooms themselves and floor offsets are not passed to the filter.
        /// </summary>
        public override Boolean FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            foreach (HB_GuidBauteil id in this.bauteilList._InternalList)
            {
                Boolean state = id.GetBauteil().FilterSpatialInsidePolygon(filter);
            }
            foreach (HB_GuidRaum id in this.raumList._InternalList)
            {
                foreach (HB_GuidSchicht guid in id.GetRaum()._PutzList._InternalList)
                {
                    Boolean state = guid.GetSchicht().FilterSpatialInsidePolygon(filter);
                }
            }
            foreach (HB_GuidSchicht id in this.aussenputzList._InternalList)
            {
                Boolean state = id.GetSchicht().FilterSpatialInsidePolygon(filter);
            }
            foreach (HB_GuidSchicht id in this.sockelputzList._InternalList)
            {
                Boolean state = id.GetSchicht().FilterSpatialInsidePolygon(filter);
            }
            return true;
        }

        /// <summary>
        /// Adds one filter entry per sub-object, labelled with its ToString text. The covered
        /// sub-objects are building parts, room plaster, exterior plaster and base plaster. Rooms
        /// are represented only through their plaster layers.
        /// </summary>
        public override Boolean IF_PerformfilterSubObjectData(filterSubObjectData filter)
        {
            foreach (HB_GuidBauteil id in this.bauteilList._InternalList)
            {
                HB_ObjectBase otheritem = id.GetBauteil();
                filterEntryBaseClass e = filter.createNewEntry(otheritem.ToString(), otheritem);
            }

            foreach (HB_GuidRaum id in this.raumList._InternalList)
            {
                foreach (HB_GuidSchicht guid in id.GetRaum()._PutzList._InternalList)
                {
                    HB_ObjectBase otheritem = guid.GetSchicht();
                    filterEntryBaseClass e = filter.createNewEntry(otheritem.ToString(), otheritem);
                }
            }

            foreach (HB_GuidSchicht id in this.aussenputzList._InternalList)
            {
                HB_ObjectBase otheritem = id.GetSchicht();
                filterEntryBaseClass e = filter.createNewEntry(otheritem.ToString(), otheritem);
            }

            foreach (HB_GuidSchicht id in this.sockelputzList._InternalList)
            {
                HB_ObjectBase otheritem = id.GetSchicht();
                filterEntryBaseClass e = filter.createNewEntry(otheritem.ToString(), otheritem);
            }
            return true;
        }

        #endregion

        #region IBauablaufplanung Members

        /// <summary>
        /// Supplies construction-schedule data: the floor name, and the floor ID as a string for
        /// the location ID. For example, ID 3 gives "3".
        /// </summary>
        public Boolean IGetBauablaufplanungDaten(IBauablaufplanungDaten BauablaufplanungDaten)
        {
            BauablaufplanungDaten._Name = this.name;
            BauablaufplanungDaten._OrtID = this.geschossID.ToString();
            return true;
        }

        #endregion

        #region OperatingInterface members

        /// <summary>
        /// Makes this floor's building the active one before delegating, so that the global
        /// active-building state matches this floor during the calculation.
        /// </summary>
        public override void PerformCalculateObject()
        {
            Fachkonzept._Instance._HBData._ActGebaeude = this.GetParentGebaeude();
            Fachkonzept._Instance.calculateGeschoss(this);
        }

        /// <summary>
        /// Allows deletion only of special floors: the first or last floor in the active building's
        /// list, or the highest or lowest floor. For these the user is asked to confirm unless
        /// doSecurityQuery is false, in which case deletion happens at once. Any other floor is
        /// refused, and the warning appears only when doSecurityQuery is true.
        /// </summary>
        public override void PerformDeleteObject(Boolean doSecurityQuery = true)
        {
            if (this == Fachkonzept._Instance._HBData._ActGebaeude._GeschossList.First() ||
                this == Fachkonzept._Instance._HBData._ActGebaeude._GeschossList.Last() ||
                this == Fachkonzept._Instance.GetHeighestGeschoss() ||
                this == Fachkonzept._Instance.GetLowestGeschoss())
            {
                if (!doSecurityQuery || Fachkonzept._Instance.OpenQuestionMessage(
                    "Das \"" + this.ToString() + "\" ist ein Sondergeschoss.\n" +
                    "\nWollen Sie dieses Geschoss wirklich löschen?"
                    ))
                {
                    Fachkonzept._Instance.deleteGeschoss(this);
                }
            }
            else
            {
                if (doSecurityQuery)
                {
                    Fachkonzept._Instance.OpenWarningMessage(
                        "Das Geschoss kann so nicht gelöscht werden, da es unterstruckturiert ist.\n" +
                        "Löschen Sie zuerst die enthaltenen Geschosse von der untersten zur höchsten Ebene."
                        );
                }
            }
        }


        /// <summary>
        /// Highlights the floor temporarily. For a leaf floor, the 2D view polylines of all
        /// resolvable building parts are collected first and then drawn in one overlay pass, and
        /// the result is always true. A non-leaf floor returns false if any child floor returns
        /// false.
        /// </summary>
        public Boolean drawMeTemp(localDisplayList GL)
        {
            Boolean returnstate = true;
            if (this._LowestStructure)
            {
                List<GeometrieManager.GeoObjectPolyline> plines = new List<GeometrieManager.GeoObjectPolyline>();

                HB_Bauteil bt = null;

                for (int i = 0; i < this._BauteilList._InternalList.Count; i++)
                {
                    bt = ((HB_GuidBauteil)this._BauteilList._InternalList[i]).GetBauteil();
                    if (bt != null)
                    {
                        HB_GeoBase geo = bt.GetGeoObject();
                        if (geo != null)
                        {
                            plines.AddRange(geo.GetView2DPolylines());
                        }
                    }
                }

                // The overlay is nested inside the highlight mode, so each Start call must be
                // paired with its Stop call in reverse order.
                GL.StartHighlightModeWithBlur(false);

                GL.StartOverlayMode();
                foreach (GeometrieManager.GeoObjectPolyline pl in plines)
                {
                    GeometrieManager.GeoObjectPolyline pl1 = pl;
                    GL.AddPolyline2D(pl1);
                }
                GL.StopOverlayMode();

                GL.StopHighlightMode();
            }
            else
            {
                foreach (HB_Geschoss hbg in this._StructureList)
                {
                    if (hbg.drawMeTemp(GL) == false)
                    {
                        returnstate = false;
                    }
                }
            }
            return returnstate;
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Recalculates the floor and its content in dependency order and returns false if any step
        /// throws. The floor geometry comes first, then floor offsets, then columns, then the other
        /// building parts, then rooms and finally free-standing plaster. fullCalculation is passed
        /// only to the offsets. A non-leaf floor recurses into its children, ignores their results
        /// and returns true.
        /// </summary>
        public Boolean CalculateMe(Boolean fullCalculation)
        {

            try
            {
                if (this._LowestStructure)
                {
                    HB_Geschossversatz tempofs = null;
                    HB_Raum tempraum = null;
                    HB_Schicht tempsupp = null;
                    HB_Bauteil tempbauteil = null;
                    HB_GeoBase geoBase = null;

                    // The floor itself must be calculated before its parts, which are recalculated
                    // from their geometry afterwards.
                    GeoToolHB.calculateGeschoss(this);

                    foreach (HB_GuidGeschossversatz hbg in this._GeschossversatzList._InternalList)
                    {
                        tempofs = hbg.GetGeschossversatz();
                        if (tempofs != null)
                        {
                            tempofs.recalculate(fullCalculation);
                        }
                    }

                    // Columns are recalculated in their own pass ahead of the other parts, which
                    // are processed later in DeckenComparer order.
                    foreach (HB_GuidBauteil hbg in this._BauteilList._InternalList)
                    {
                        tempbauteil = hbg.GetBauteil();
                        if (tempbauteil != null)
                        {
                            geoBase = tempbauteil.GetGeoObject();
                            if (geoBase != null && geoBase is HB_GeoStuetze)
                                tempbauteil.recalculate(geoBase);
                        }
                    }
                    // The sort runs on a copy, so the order of the stored bauteilList, which other
                    // methods such as GetDeckenplattenListByOrder depend on, is left unchanged.
                    DeckenComparer comp = new DeckenComparer();
                    List<HB_Guid> copyBauteilList = new List<HB_Guid>();
                    copyBauteilList.AddRange(this._BauteilList._InternalList);
                    copyBauteilList.Sort(comp);
                    foreach (HB_GuidBauteil hbg in copyBauteilList)
                    {
                        tempbauteil = hbg.GetBauteil();
                        if (tempbauteil != null)
                        {
                            geoBase = tempbauteil.GetGeoObject();
                            if (geoBase != null && !(geoBase is HB_GeoStuetze))
                                tempbauteil.recalculate(geoBase);
                        }
                    }

                    foreach (HB_GuidRaum hbg in this._RaumList._InternalList)
                    {
                        tempraum = hbg.GetRaum();
                        if (tempraum != null)
                            tempraum.recalculate();
                    }
                    foreach (HB_GuidSchicht hbg in this._AussenputzList._InternalList)
                    {
                        tempsupp = hbg.GetSchicht();
                        if (tempsupp != null)
                        {
                            // The 3D start and end points of a plaster layer are re-derived from
                            // its local points through the pass point and direction point. This is
                            // skipped when there is no pass point.
                            if (this._PassPoint != null)
                            {

                                tempsupp._StartPoint3D = GeoToolHB.transformPointToPasspoint(tempsupp._StartPoint, this._PassPoint, this._DirectionPoint);
                                tempsupp._EndPoint3D = GeoToolHB.transformPointToPasspoint(tempsupp._EndPoint, this._PassPoint, this._DirectionPoint);
                            }
                            // Only plaster layers without parent walls are recalculated here.
                            // Layers attached to walls are not recalculated by this method.
                            if (tempsupp._ParentWandIDList.Count == 0)
                                tempsupp.recalculate();
                        }
                    }
                    foreach (HB_GuidSchicht hbg in this._SockelputzList._InternalList)
                    {
                        tempsupp = hbg.GetSchicht();
                        if (tempsupp != null)
                        {

                            if (this._PassPoint != null)
                            {
                                tempsupp._StartPoint3D = GeoToolHB.transformPointToPasspoint(tempsupp._StartPoint, this._PassPoint, this._DirectionPoint);
                                tempsupp._EndPoint3D = GeoToolHB.transformPointToPasspoint(tempsupp._EndPoint, this._PassPoint, this._DirectionPoint);
                            }
                            if (tempsupp._ParentWandIDList.Count == 0)
                                tempsupp.recalculate();
                        }
                    }
                }
                else
                {
                    foreach (HB_Geschoss hbg in this._StructureList)
                    {
                        Boolean result = hbg.CalculateMe(fullCalculation);
                    }
                }
            }
            catch
            {
                // Any exception in the steps above, including one from a child floor, aborts the
                // rest of the calculation and reports false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Partial recalculation: the floor offsets receive false, and the result is not used.
        /// </summary>
        public void recalculate()
        {
            Boolean result = this.CalculateMe(false);
        }

        public HB_Geschoss CreateCopy()
        {
            return this.CreateCopy(false, true);
        }

        /// <summary>
        /// Creates a new floor one level above the highest floor (copyUp) or below the lowest, with
        /// copies of this floor's content. When addData is true, the copies are also registered in
        /// the global lists and walls are re-linked. A copy link from the old ID to the new ID is
        /// recorded first. The floor slab and foundations are not copied. The new floor is returned
        /// without being added to a building here.
        /// </summary>
        public HB_Geschoss CreateCopy(Boolean addData, Boolean copyUp, double offsetX = 0d, double offsetY = 0d)
        {

            HB_Geschoss geschoss = new HB_Geschoss();
            HB_CopyLink myLink = new HB_CopyLink(this.myID, geschoss.myID);
            Fachkonzept._Instance._HBData._TempCopyLinkList.Add(myLink);

            Ebene neueEbene = Ebene.EG;
            int neueEbenennummer = 0;

            HB_Geschoss inspectedGeschoss = null;
            // Copying up from the highest floor: UG n becomes UG n-1, and UG 1 therefore becomes
            // EG 0. Any other type becomes OG n+1, so EG 0 gives OG 1 and OG 2 gives OG 3. Copying
            // down mirrors this: OG 1 becomes EG 0, OG 3 becomes OG 2, and EG 0 becomes UG 1.
            if (copyUp)
            {
                inspectedGeschoss = Fachkonzept._Instance.GetHeighestGeschoss();
                if (inspectedGeschoss.myEbene == Ebene.UG)
                {
                    neueEbene = Ebene.UG;
                    neueEbenennummer = inspectedGeschoss.ebenennummer - 1;
                    if (neueEbenennummer == 0)
                    {
                        neueEbene = Ebene.EG;
                    }
                }
                else
                {
                    neueEbene = Ebene.OG;
                    neueEbenennummer = inspectedGeschoss.ebenennummer + 1;
                }
            }
            else
            {
                inspectedGeschoss = Fachkonzept._Instance.GetLowestGeschoss();
                if (inspectedGeschoss.myEbene == Ebene.OG)
                {
                    neueEbene = Ebene.OG;
                    neueEbenennummer = inspectedGeschoss.ebenennummer - 1;
                    if (neueEbenennummer == 0)
                    {
                        neueEbene = Ebene.EG;
                    }
                }
                else
                {
                    neueEbene = Ebene.UG;
                    neueEbenennummer = inspectedGeschoss.ebenennummer + 1;
                }
            }
            geschoss.myEbene = neueEbene;
            geschoss.ebenennummer = neueEbenennummer;
            geschoss.geschosshoehe = this.geschosshoehe;
            // The slab top comes from the global numbering for the new level and height. The start
            // point keeps this floor's X and Y but takes that value as Z, while the pass point is
            // copied unchanged.
            geschoss.okBodenplatte = Fachkonzept._Instance.getNextOKBodenplatte(geschoss.myEbene, geschoss.geschosshoehe);
            geschoss._GeschossID = Fachkonzept._Instance.getNextGeschossID();
            geschoss.hullcurve = this.hullcurve.CreateCopy();
            geschoss.startPoint = new GeoPoint3D(this.startPoint.X, this.startPoint.Y, geschoss.okBodenplatte);
            geschoss.passPoint = new GeoPoint3D(this.passPoint.X, this.passPoint.Y, this.passPoint.Z);
            if (this.directionPoint != null)
            {
                geschoss.directionPoint = new GeoPoint3D(this.directionPoint.X, this.directionPoint.Y, this.directionPoint.Z);
            }
            geschoss.lowestStructure = this.lowestStructure;
            // Child floors are copied recursively with the same addData and copyUp. The offsets
            // default to 0 in these calls.
            foreach (HB_Geschoss subgeschoss in this.structureList)
            {
                HB_Geschoss tempsubgeschoss = subgeschoss.CreateCopy(addData, copyUp);
                geschoss.structureList.Add(tempsubgeschoss);
            }

            foreach (HB_GuidGeschossversatz ofsGuid in this.geschossversatzList._InternalList)
            {
                HB_Geschossversatz ofs = (HB_Geschossversatz)ofsGuid.GetGeschossversatz();
                HB_Geschossversatz newOfs = ofs.CreateCopy(addData);
                // A copied floor offset is placed at the new slab top plus its own height offset.
                // For example, slab top 5.0 and offset -0.5 give Z 4.5.
                newOfs._StartPoint.Z = geschoss.okBodenplatte + newOfs._Hoehenversatz;
                geschoss.geschossversatzList.AddGuid(newOfs._MyID);
                if (addData == true)
                {
                    Fachkonzept._Instance._HBData._GeschossversatzList.Add(newOfs._MyID, newOfs);
                }
            }

            foreach (HB_GuidRaum raumID in this.raumList._InternalList)
            {
                HB_Raum raum = raumID.GetRaum().CreateCopy(addData);
                // The wall list of a copied room is cleared, because the wall copies below add
                // themselves back to their room when addData is true.
                raum._WandList.Clear();
                geschoss.raumList.AddGuid(raum._MyID);

                if (addData == true)
                {
                    Fachkonzept._Instance._HBData._RaumList.Add(raum._MyID, raum);
                    foreach (HB_GuidSchicht putzID in raum._PutzList._InternalList)
                    {
                        HB_Schicht suppp = putzID.GetSchicht();
                        // Room plaster is moved to the new slab top and its 3D points are
                        // re-derived only when addData is true. Otherwise the plaster of the
                        // copied rooms keeps its copied coordinates.
                        if (suppp._StartPoint == null)
                            suppp._StartPoint = new GeoPoint3D();
                        suppp._StartPoint.Z = geschoss.okBodenplatte;
                        if (suppp._EndPoint == null)
                            suppp._EndPoint = new GeoPoint3D();
                        suppp._EndPoint.Z = geschoss.okBodenplatte;
                        suppp._StartPoint3D = GeoToolHB.transformPointToPasspoint(suppp._StartPoint, geschoss._PassPoint, geschoss._DirectionPoint);
                        suppp._EndPoint3D = GeoToolHB.transformPointToPasspoint(suppp._EndPoint, geschoss._PassPoint, geschoss._DirectionPoint);
                    }
                }
            }

            foreach (HB_GuidBauteil bauteilID in this.bauteilList._InternalList)
            {
                HB_Bauteil bauteil = bauteilID.GetBauteil();
                // The floor slab and foundations are skipped. Every other part is placed at the
                // new slab top.
                if (!bauteil.IsBodenplatte())
                {
                    if (!bauteil.IsFundament())
                    {
                        HB_Bauteil newBauteil = bauteil.CreateCopy(addData);
                        HB_GeoBase geo = newBauteil.GetGeoObject();
                        if (newBauteil._StartPoint == null)
                            newBauteil._StartPoint = new GeoPoint3D();
                        newBauteil._StartPoint.Z = geschoss.okBodenplatte;
                        if (newBauteil._EndPoint == null)
                            newBauteil._EndPoint = new GeoPoint3D();
                        newBauteil._EndPoint.Z = geschoss.okBodenplatte;
                        // Floor build-ups sit on top of the slab by their thickness, and ceilings
                        // sit at slab top plus floor height. Example: slab top 5.0, build-up 0.1
                        // and floor height 2.5 give Z 5.1 for the build-up and 7.5 for a ceiling.
                        if (geo is HB_GeoBodenaufbau)
                        {
                            newBauteil._StartPoint.Z += geo._Thickness;
                            newBauteil._EndPoint.Z += geo._Thickness;
                        }
                        else if (geo is HB_GeoDecke)
                        {
                            newBauteil._StartPoint.Z += geschoss.geschosshoehe;
                            newBauteil._EndPoint.Z += geschoss.geschosshoehe;

                        }
                        newBauteil._StartPoint3D = GeoToolHB.transformPointToPasspoint(newBauteil._StartPoint, geschoss._PassPoint, geschoss._DirectionPoint);
                        newBauteil._EndPoint3D = GeoToolHB.transformPointToPasspoint(newBauteil._EndPoint, geschoss._PassPoint, geschoss._DirectionPoint);
                        // The location of a copied part is the new floor's ID as a string, the
                        // same value IGetBauablaufplanungDaten reports.
                        newBauteil._Ort = geschoss._GeschossID.ToString();
                        geschoss.bauteilList.AddGuid(newBauteil._MyID);

                        if (addData == true)
                        {
                            Fachkonzept._Instance._HBData._BauteilList.Add(newBauteil._MyID, newBauteil);
                            // A registered wall copy is added to its parent room, linked with the
                            // rooms of the new floor, linked with plaster through a helper segment
                            // at Z 0 whose parent is the new floor, and joined to neighbouring
                            // walls. The output arguments of the last call are not used here.
                            if (geo is HB_GeoWand)
                            {
                                HB_Raum raum = newBauteil.GetParentRaumByID();
                                if (raum != null)
                                {
                                    raum._WandList.AddGuid(newBauteil._MyID);
                                }

                                Fachkonzept._Instance.LinkWallWithRooms(geschoss, newBauteil, raum);

                                HB_Segment testSegment = new HB_Segment();
                                testSegment._ParentLink = new HB_GuidParent(geschoss._MyID);
                                testSegment._StartPoint = new GeoPoint3D(newBauteil._StartPoint.X, newBauteil._StartPoint.Y, 0);
                                testSegment._EndPoint = new GeoPoint3D(newBauteil._EndPoint.X, newBauteil._EndPoint.Y, 0);

                                Fachkonzept._Instance.LinkWallWithPlaster(newBauteil, testSegment, raum);

                                List<HB_Bauteil> otherUpper = new List<HB_Bauteil>();
                                HB_WandLinkObject firstLinker = null;
                                HB_WandLinkObject secondLinker = null;
                                Fachkonzept._Instance.LinkingWalls(newBauteil, geschoss, ref otherUpper, ref firstLinker, ref secondLinker);
                            }
                        }
                    }
                }
            }
            return geschoss;
        }

        /// <summary>
        /// Builds coordSys from an origin and an optional direction point. A null origin leaves the
        /// existing system unchanged. Without a direction, the plane is defined by the origin
        /// alone, otherwise by origin and rotation, and the boolean result of that call is not
        /// checked.
        /// </summary>
        public void CreateCoordSystem(GeoPoint3D origin, GeoPoint3D direction)
        {

            if (origin != null)
            {
                this.coordSys = new CoordinateSystem3D();
                PlaneDefinition planeDef = new PlaneDefinition();
                if (direction == null)
                {
                    planeDef.CreateByOrigin(origin);
                }
                else
                {
                    Boolean val = planeDef.CreateByOriginAndRotation(origin, direction);
                }
                this.coordSys.Define3D(planeDef);
            }
        }

        public void CreateCoordSystem3D(GeoPoint3D origin, GeoPoint3D direction)
        {
            if (origin != null)
            {
                this.coordSys3D = new CoordinateSystem3D();
                PlaneDefinition planeDef = new PlaneDefinition();
                if (direction == null)
                {
                    planeDef.CreateByOrigin(origin);
                }
                else
                {
                    Boolean val = planeDef.CreateByOriginAndRotation(origin, direction);
                }
                this.coordSys3D.Define3D(planeDef);
            }
        }

        /// <summary>
        /// Reads _Wandhoehe only to refresh baseWallHeight. It must be called before the floor
        /// height or ceiling slab changes, so that PerformUpdateWallHeight can compare against the
        /// old height.
        /// </summary>
        public void InitializeUpdateWallHeight()
        {
            double height = this._Wandhoehe;
        }

        /// <summary>
        /// Walls whose height is at least the old wall height are set to the new wall height, while
        /// lower walls keep their own. Example: old 2.3, new floor height 2.8 with a 0.2 slab gives
        /// 2.6. A 2.3 wall becomes 2.6, and a 1.0 parapet stays 1.0.
        /// </summary>
        public void PerformUpdateWallHeight()
        {
            // Captured in a local because every read of _Wandhoehe in the loop overwrites
            // baseWallHeight with the new value.
            double oldHeight = this.baseWallHeight;
            foreach (HB_GuidBauteil bauteil in this.bauteilList._InternalList)
            {
                HB_Bauteil hbBauteil = bauteil.GetBauteil();
                if (hbBauteil.GetGeoObject() is HB_GeoWand)
                {
                    if (hbBauteil._WallHeight >= oldHeight)
                    {
                        hbBauteil._WallHeight = this._Wandhoehe;
                    }
                }
            }
        }

        /// <summary>
        /// Starts interactive editing of a copy of the draw region. The result arrives later
        /// through EditDrawRegionCallback, which is registered before editing starts. With editSize
        /// the line is re-created as a parallel at distance 0 in keep-drawing mode. Otherwise it
        /// opens the custom line editor with arcs allowed and appending disabled.
        /// </summary>
        public void EditDrawRegion(Boolean editSize)
        {
            CommonDataNamedLine clonedLine = this.GetDrawRegion().CreateCopy(true);

            // For a closed line the last vertex slot is set to the first vertex, so the editor
            // gets a line whose end coincides with its start.
            if (clonedLine.IsClosed())
            {
                clonedLine.VertexList[clonedLine.VertexList.Count - 1] = clonedLine.VertexList.First();
            }

            Fachkonzept._Instance.DrawRegionTemp();
            baseModuleLineEdit.SetEditLineCallback(this.EditDrawRegionCallback);

            if (editSize)
            {
                baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(true);
                baseModuleLineEdit._Instance.SetCurrentLine(clonedLine);
                baseModuleLineEdit._Instance.CreateParallelAndClearBorder(0, clonedLine.Name, true, false, false);
            }
            else
            {
                EditLineSettings editLineSettings = new EditLineSettings(clonedLine);
                editLineSettings.AllowAppendFunction = false;
                editLineSettings.ShowArcFunctions = true;
                editLineSettings.UseTempMode = true;
                baseModuleLineEdit._Instance.EditLineCustom(editLineSettings);
            }
        }

        /// <summary>
        /// Accepts the edited line only if its vertex count or any vertex X or Y differs from the
        /// current draw region. Only then does it store the line and switch off the default region,
        /// so an unchanged edit keeps the floor on the automatically derived region. The temporary
        /// drawing is refreshed in either case.
        /// </summary>
        public void EditDrawRegionCallback(CommonDataNamedLine newLine)
        {
            CommonDataNamedLine oldLine = this.GetDrawRegion();
            Boolean hasChanged = false;

            if (oldLine.VertexList.Count != newLine.VertexList.Count)
            {
                hasChanged = true;
            }
            if (hasChanged == false)
            {
                for (int cnt = 0; cnt < oldLine.VertexList.Count; cnt++)
                {
                    if (oldLine.VertexList[cnt].X != newLine.VertexList[cnt].X ||
                        oldLine.VertexList[cnt].Y != newLine.VertexList[cnt].Y)
                    {
                        hasChanged = true;
                        break;
                    }
                }
            }

            if (hasChanged)
            {
                this.drawRegion = newLine;
                this.useDefaultDrawRegion = false;
            }
            Fachkonzept._Instance.drawTemp();
        }

        /// <summary>
        /// The stored hull curve moved to this floor's start point.
        /// </summary>
        public CommonDataNamedLine getActualHullcurve()
        {
            return GeoToolHB.TransformToStartPoint(this.hullcurve, this.startPoint);
        }

        /// <summary>
        /// True when the point lies inside or on the current draw region, whether the default one
        /// or the edited one.
        /// </summary>
        public Boolean isPointInside(GeoPoint point)
        {
            if (GeoToolHB.isPointInsideOrOnPolyline(this.GetDrawRegion(), (GeoPoint)point))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the hull curve to the start point of the first EG floor in the active building's
        /// list, not to this floor's own start point. If no EG floor exists, the stored hull curve
        /// is returned unchanged.
        /// </summary>
        public CommonDataNamedLine getActual3DHullcurve()
        {
            HB_Geschoss bGeschoss = null;
            foreach (HB_Geschoss x in Fachkonzept._Instance._HBData._ActGebaeude._GeschossList)
            {
                if (x._MyEbene == HB_Geschoss.Ebene.EG)
                {
                    bGeschoss = x;
                    break;
                }
            }
            CommonDataNamedLine returnLine = null;
            if (bGeschoss != null)
            {
                returnLine = GeoToolHB.TransformToStartPoint(this.hullcurve, bGeschoss._StartPoint);
            }
            else
            {
                returnLine = this.hullcurve;
            }
            
            return returnLine;
        }

        public CommonDataNamedLine getOutsideActualHullcurve()
        {
            return getOutsideActualHullcurve(0);
        }

        /// <summary>
        /// Outer hull of a leaf floor: the positioned hull offset outward by the wall thickness
        /// plus offset. Example: a wall thickness of 0.3 and offset 0.1 give a parallel at 0.4. A
        /// non-leaf floor returns null.
        /// </summary>
        public CommonDataNamedLine getOutsideActualHullcurve(double offset)
        {
            CommonDataNamedLine hullcurve = null;

            if (lowestStructure == true)
            {
                CommonDataNamedLine hull = this.getActualHullcurve();
                double distance = this.GetWandstaerke();
                distance += offset;
                hullcurve = getOutsideParallelHullcurve(hull, distance);
            }

            return hullcurve;
        }

        /// <summary>
        /// Returns the edited region, or by default the outer hull offset by a further 1 unit. The
        /// line style is set to dashed magenta with the configured width on every call, and this
        /// also changes the stored drawRegion object.
        /// </summary>
        public CommonDataNamedLine GetDrawRegion()
        {
            CommonDataNamedLine line = null;
            if (this.useDefaultDrawRegion == true || this.drawRegion == null)
            {
                CommonDataNamedLine hullcurve = this.getOutsideActualHullcurve();
                double distance = 1;
                line = getOutsideParallelHullcurve(hullcurve, distance);
            }
            else
            {
                line = this.drawRegion;
            }
            line.LineStyle = new ObreDex.GARVOTORStyleLine();
            line.LineStyle.Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash;
            line.LineStyle.Linienbreite = HB_Options._LineWidth;
            line.LineStyle.Linienfarbe = Color.Magenta;
            return line;
        }


        /// <summary>
        /// Returns the outer hull for a new floor slab and, through the out list, the recess
        /// outlines of the ceiling slabs of the next lower floor, transformed to this floor and
        /// tagged with this floor's ID. The list is empty when there is no lower floor.
        /// </summary>
        public CommonDataNamedLine GetDefaultHullcurveBodenplatte(double offset, out List<HB_AussparungsHullcurve> innerAussparungsHullcurves)
        {
            innerAussparungsHullcurves = new List<HB_AussparungsHullcurve>();

            CommonDataNamedLine innerLine = null;
            HB_Geschoss nextGeschoss = GetParentGebaeude().GetNextLowerFloor(this);
            if (nextGeschoss != null)
            {
                foreach (HB_Bauteil deckenplatte in nextGeschoss.GetDeckenplattenList())
                {
                    innerLine = deckenplatte?.GetTransformedAussparungsLine(this);
                    if (innerLine != null)
                        innerAussparungsHullcurves.Add(new HB_AussparungsHullcurve(innerLine, this.myID));
                }
            }

            return getOutsideActualHullcurve(offset);
        }

        public CommonDataNamedLine GetDefaultHullcurveDeckenplatte(double offset)
        {
            return this.getOutsideActualHullcurve(offset);
        }

        /// <summary>
        /// The parallel side follows from the orientation: for a counter-clockwise hull the
        /// distance is negated, so a positive distance always selects the outer edge.
        /// </summary>
        public CommonDataNamedLine getOutsideParallelHullcurve(CommonDataNamedLine hull, double distance)
        {
            //Aussenrand wählen
            if (GeoToolHB.isNamedLineClockwise(hull) == false)
            {
                distance = distance * (-1);
            }
            return GeoToolHB.ConvertPolylineToNamedLine(GeoToolHB.ConvertNamedLineToPolyline(hull).CreateParallel(distance, true));

        }

        /// <summary>
        /// Returns the thickness of the last building part in bauteilList that has priority 2 and a
        /// wall geometry of type Wand, or 0 if there is none.
        /// </summary>
        public double GetWandstaerke()
        {
            double wandstaerke = 0;
            foreach (HB_GuidBauteil bID in this.bauteilList._InternalList)
            {
                HB_Bauteil bauteil = bID.GetBauteil();
                if (bauteil._Priority == 2)
                {
                    HB_GeoBase geoB = bauteil.GetGeoObject();
                    if (geoB is HB_GeoWand)
                    {
                        HB_GeoWand wand = (HB_GeoWand)geoB;
                        if (wand._WallType == HB_GeoWand.Typ.Wand)
                        {
                            wandstaerke = geoB._Thickness;
                        }
                    }
                }
            }
            return wandstaerke;
        }

        /// <summary>
        /// The building is looked up by this floor's ID only while the cache is null, so a failed
        /// lookup is retried on the next call.
        /// </summary>
        public HB_Gebaeude GetParentGebaeude()
        {
            if (parentGebaeude == null)
            {
                parentGebaeude = Fachkonzept._Instance.getParentGebaeudeByGeschossGuid(this.myID);
            }
            return parentGebaeude;
        }

        /// <summary>
        /// Fills the foundation list lazily from the Fundament walls in bauteilList. Because the
        /// test is for an empty list, a floor without foundations rescans on every call, and
        /// foundations added after the first fill are not picked up.
        /// </summary>
        public HB_GuidList GetFundamentList()
        {
            if (this.fundamentList.Count == 0)
            {
                foreach (HB_GuidBauteil bID in this.bauteilList._InternalList)
                {
                    HB_Bauteil bauteil = bID.GetBauteil();
                    if (bauteil != null)
                    {
                        HB_GeoWand geoB = bauteil.GetGeoObject() as HB_GeoWand;
                        if (geoB != null && geoB._WallType == HB_GeoWand.Typ.Fundament)
                        {
                            fundamentList.AddGuid(bauteil._MyID);
                        }
                    }

                }
            }
            return this.fundamentList;
        }

        public List<HB_Bauteil> GetDeckenplattenList()
        {
            return GetDeckenplattenListByUpperOrder(0);
        }

        /// <summary>
        /// Ceiling slabs whose _InternalOrder is above (upper) or below (lower) the given order.
        /// GetDeckenplattenList uses order 0 from above.
        /// </summary>
        public List<HB_Bauteil> GetDeckenplattenListByUpperOrder(int order)
        {
            return GetDeckenplattenListByOrder(order, true);
        }

        public List<HB_Bauteil> GetDeckenplattenListByLowerOrder(int order)
        {
            return GetDeckenplattenListByOrder(order, false);
        }

        /// <summary>
        /// Walks bauteilList in stored order. Parts outside the order range are skipped, but the
        /// first part inside the range that is not a ceiling ends the scan. The result therefore
        /// depends on ceiling parts appearing before other in-range parts in the list. A non-leaf
        /// floor yields an empty list.
        /// </summary>
        private List<HB_Bauteil> GetDeckenplattenListByOrder(int order, bool bigger)
        {
            List<HB_Bauteil> list = new List<HB_Bauteil>();
            HB_Bauteil bauteil = null;
            if (lowestStructure)
            {
                foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                {
                    bauteil = hbg.GetBauteil();
                    if (bauteil != null)
                    {
                        if (bigger && bauteil._InternalOrder > order
                            || !bigger && bauteil._InternalOrder < order)
                        {
                            if (bauteil.GetGeoObject() is HB_GeoDecke)
                            {
                                list.Add(bauteil);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The first ceiling slab in bauteilList order, or null for a non-leaf floor or a floor
        /// without ceilings. _Wandhoehe uses its thickness.
        /// </summary>
        public HB_Bauteil GetDeckenplatte()
        {
            HB_Bauteil bauteil = null;
            if (lowestStructure)
            {
                foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                {
                    bauteil = hbg.GetBauteil();
                    if (bauteil != null)
                    {
                        if (bauteil.GetGeoObject() is HB_GeoDecke)
                        {
                            return bauteil;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// One above the highest _InternalOrder among the ceilings returned by
        /// GetDeckenplattenList, or 1 when there are none. Example: orders 1 and 2 give 3.
        /// </summary>
        public int GetNextDeckenOrder()
        {
            int order = 0;
            if (this.GetDeckenplattenList().Count > 0)
            {
                order = this.GetDeckenplattenList().OrderByDescending((x) => x._InternalOrder).First()._InternalOrder;
            }
            return order + 1;
        }

        /// <summary>
        /// Resolves the cached slab link first. If the link is missing or does not resolve, it
        /// takes the first part in bauteilList with floor slab geometry and caches a new link to
        /// it.
        /// </summary>
        public HB_Bauteil GetBodenplatte()
        {
            HB_Bauteil boden = null;

            if (this.bodenplatteLink != null)
            {
                boden = this.bodenplatteLink.GetBauteil();
            }

            if (boden == null)
            {
                foreach (HB_GuidBauteil hbg in this.bauteilList._InternalList)
                {
                    HB_Bauteil bauteil = hbg.GetBauteil();
                    if (bauteil != null)
                    {
                        if (bauteil.GetGeoObject() is HB_GeoBoden)
                        {
                            boden = bauteil;
                            this.bodenplatteLink = new HB_GuidBauteil(boden._MyID);
                            break;
                        }
                    }
                }
            }
            return boden;
        }

        public CommonDataNamedLine GetHullcurveBodenplatte()
        {
            CommonDataNamedLine line = null;
            HB_Bauteil boden = this.GetBodenplatte();
            if (boden != null)
            {
                line = boden.GetHullcurveAtGroundFloor();
            }
            return line;
        }

        /// <summary>
        /// Slab top minus slab thickness, i.e. the height of the slab's underside. Example: slab
        /// top 0.0 and slab 0.25 give -0.25. Without a slab, the slab top is returned.
        /// </summary>
        public double GetHoeheNN()
        {
            double height = this.okBodenplatte;
            HB_Bauteil boden = this.GetBodenplatte();
            if (boden != null)
            {
                HB_GeoBase geo = boden.GetGeoObject();
                if (geo != null)
                    height -= geo._Thickness;
            }
            return height;
        }

        /// <summary>
        /// Collects the slabs this floor can stand on: the ceiling slabs of the next lower floor,
        /// unless that floor is of type Bodenplatte or Dachgeschoss, followed by this floor's own
        /// floor slab.
        /// </summary>
        public List<HB_GeoPlatte> GetGroundList()
        {
            List<HB_GeoPlatte> list = new List<HB_GeoPlatte>();
            HB_Geschoss lowerGeschoss = this.GetParentGebaeude().GetNextLowerFloor(this);
            if (lowerGeschoss != null)
            {
                if (lowerGeschoss._MyEbene == Ebene.Bodenplatte ||
                    lowerGeschoss._MyEbene == Ebene.Dachgeschoss)
                {
                    lowerGeschoss = null;
                }
            }
            if (lowerGeschoss != null)
            {
                foreach (HB_Bauteil part in lowerGeschoss.GetDeckenplattenList())
                {
                    list.Add((HB_GeoPlatte)(HB_GeoDecke)part.GetGeoObject());
                }
            }

            HB_Bauteil boden = this.GetBodenplatte();
            if (boden != null)
            {
                list.Add((HB_GeoPlatte)(HB_GeoBoden)boden.GetGeoObject());
            }
            return list;
        }

        /// <summary>
        /// Picks the thickest ground slab that contains at least one vertex of the line. Ties keep
        /// the earlier slab in GetGroundList order, and null is returned when no slab contains a
        /// vertex.
        /// </summary>
        public HB_GeoPlatte GetGroundByCheckingLine(CommonDataNamedLine line)
        {
            HB_GeoPlatte resultGround = null;
            HB_Geschoss ownerGeschoss = null;
            CommonDataNamedLine hullcurve = null;
            double maxWidth = Double.MinValue;
            foreach (HB_GeoPlatte ground in this.GetGroundList())
            {
                ownerGeschoss = (ground.GetObjectBase() as HB_Bauteil).GetParentGeschoss();
                // The line is moved from this floor's coordinate system into the system of the
                // floor that owns the slab, because a lower floor's ceiling lies in that floor's
                // coordinates.
                CommonDataNamedLine transformedLine = GeoToolHB.TransformLineOUT(GeoToolHB.TransformLineIN(line, this._CoordSys), ownerGeschoss._CoordSys);

                hullcurve = ground.getActualHullcurve();
                //Pruefe auf vorhandene Punkte
                foreach (CommonDataLineVertex x in transformedLine.VertexList)
                {
                    if (GeoToolHB.isPointInsidePolyline(
                        GeoToolHB.ConvertNamedLineToPolyline(hullcurve),
                        new GeoPoint(x)
                        ) == true)
                    {
                        if (ground._Thickness > maxWidth)
                        {
                            maxWidth = ground._Thickness;
                            resultGround = ground;
                        }
                        break; //foreach
                    }
                }
            }

            return resultGround;
        }

        /// <summary>
        /// Floor offsets of this floor whose slab link holds the given slab GUID.
        /// </summary>
        public List<HB_Geschossversatz> GetLinkedGeschossversatzList(Guid groundID)
        {
            List<HB_Geschossversatz> list = new List<HB_Geschossversatz>();
            HB_Geschossversatz ofs = null;
            foreach (HB_GuidGeschossversatz ofsGUID in this.geschossversatzList._InternalList)
            {
                ofs = ofsGUID.GetGeschossversatz();
                if (ofs._BodenplatteLink._InternalGuid == groundID)
                {
                    list.Add(ofs);
                }
            }
            return list;
        }

        /// <summary>
        /// File name of the icon for this floor's tree node.
        /// </summary>
        public String GetNodeIconName()
        {
            return @"picHB_moduleGeschossMini.ico";
        }
        #endregion
    }
}
