/*
 * Models a building component as one navigation object that holds its points, polylines, surfaces
 * and meshes, the component families it is made of, and a hull, gravity point and navigation
 * point. A small family class with a name and a designation sits alongside it. Both classes
 * serialize through a SerializationCallback in the same pattern: version first, then their own
 * fields, then the base class fields (name, description, designation). Drawing, filtered point
 * counts and lookups by ID or family properties all scan the component's lists in order and use
 * the first match.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using System.ComponentModel;

using caldero;
using solvino;    

using GeometrieManager;


namespace privanex 
{
    /// <summary>
    /// Repräsentiert eine Bauteilfamilie in der Bauteilliste.
    /// </summary>
    public class NavigationComponentFamily : NavigationObject, SerializationInterface
    {
        #region Member-Variablen

        /// <summary>
        /// Together with familienBezeichnung this is the key that
        /// ComponentObject.getFamilyByProperties compares, so both strings must match exactly for a
        /// family to be found.
        /// </summary>
        private string familienName = string.Empty;         /// <summary>Identifiziert die Bauteilfamilie eindeutig.</summary>
        private string familienBezeichnung = string.Empty;  /// <summary>Gibt den Bezeichner der Bauteilfamilie an.</summary>
        /// <summary>
        /// Only the two strings are written in DefineSerializationData, so the selection state is
        /// not part of the serialized data and starts as false on each new instance.
        /// </summary>
        private bool isSelected = false;                    /// <summary>Legt fest, ob das Bauteil in der Navigationsliste ausgewählt ist.</summary>

        #endregion Member-Variablen

        #region Properties

        public string FamilienName
        {
            get { return this.familienName; }
            set { this.familienName = value; }
        }

        public string FamilienBezeichnung
        {
            get { return this.familienBezeichnung; }
            set { this.familienBezeichnung = value; }
        }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.isSelected = value; }
        }

        #endregion Properties

        #region Konstruktoren

        /// <summary>
        /// Leaves name and designation as empty strings and the family unselected; the base
        /// constructor sets the NavigationObject defaults.
        /// </summary>
        public NavigationComponentFamily() : base()
        { }

        /// <summary>
        /// The arguments go in order: identifying name first, then designation.
        /// </summary>
        public NavigationComponentFamily(string familyName, string familienBezeichnung) : base()
        {
            this.familienName = familyName;
            this.familienBezeichnung = familienBezeichnung;
        }

        #endregion Konstruktoren

        #region Impementationen

        /// <summary>
        /// Version 1 is handled before any data element, and the base call comes last. The base
        /// therefore adds name, description and designation after the two family strings. The
        /// fields take the callback's return values, so after the call they hold whatever AddString
        /// returns.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // Datenelemente:
            this.familienName = cb.AddString(this.familienName);
            this.familienBezeichnung = cb.AddString(this.familienBezeichnung);

            base.DefineSerializationData(cb);
        }

        #endregion Impementationen
    }
    
    /// <summary>
    /// mit diesem hier werden BAUTEILE abgebildet, keine Klein- oder Kleinstobjekte, da muss man zurück auf die
    /// Vektor- und Punktdaten des TB-Daten. Im Bauteil liegen enthalten: Punkte, Linien, Flächen, Netze.
    /// </summary>
    [DefaultPropertyAttribute("_PointList")] 
    public class ComponentObject : NavigationObject, SerializationInterface, lorlaZa.garvotor_interface_drawable
    {
        /// <summary>
        /// The order is fixpoint flag, families, points, lines, surfaces, meshes, then the base
        /// fields. The hull, gravity point and navigation point are not passed to the callback, so
        /// they keep their constructor values unless set elsewhere.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version:
            cb.HandleVersion(1);

            // Datenelemente:
            cb.AddBool(ref this.containsFixpoints);
            // Each typed list is cast to the non-generic IList that AddGenericObjectList takes,
            // and the same list instance is handed over.
            cb.AddGenericObjectList((IList)this.familyList);
            cb.AddGenericObjectList((IList)this.pointList);         // die punkte
            cb.AddGenericObjectList((IList)this.lineList);          // line-features
            cb.AddGenericObjectList((IList)this.surfaceList);       // surface-features
            cb.AddGenericObjectList((IList)this.meshList);          // mesh-features

            // super-Implementation                 
            base.DefineSerializationData(cb);
        }
        
        private bool containsFixpoints = false;                     /// <summary>Gibt an, dass das Bauteil auch Fixpunkte enthält.</summary>
        private List<NavigationComponentFamily> familyList = new List<NavigationComponentFamily>();     /// <summary>enthält die Bauteilfamilien, aus denen das Bauteil besteht.</summary>
        /// <summary>
        /// Starts as an empty polyline rather than null. HullPolyLineCount still guards against
        /// null because the setter accepts any value.
        /// </summary>
        private GeoObjectPolyline hullPolyLine = new GeoObjectPolyline();
        private NavigationGravityPoint gravityPoint = new NavigationGravityPoint();  /// <summary>der schwerpunkt aller featurepunkte in diesem objekt</summary>
        /// <summary>
        /// Starts as null, so ComponentNavigationPointString shows "nicht vorhanden" until a point
        /// is assigned.
        /// </summary>
        private GeoPoint3D componentNavigationPoint = null;     /// <summary>Navigationspunkt, der gewählt wird, wenn der Benutzer die Punktgruppe in der Tabelle auswählt.</summary>
        
        /// <summary>
        /// The list setters below replace the list object itself. The Count properties always read
        /// whichever list is currently assigned, and they throw if a list was set to null.
        /// </summary>
        private List<NavigationPoint> pointList = new List<NavigationPoint>();          /// <summary>Liste der Punkte.</summary>
        private List<NavigationPolyLine> lineList = new List<NavigationPolyLine>();     /// <summary>Liste der Linien.</summary>
        private List<NavigationSurface> surfaceList = new List<NavigationSurface>();    /// <summary>Liste der Flächen.</summary>
        private List<NavigationMesh> meshList = new List<NavigationMesh>(); /// <summary>Liste der Netze.</summary>

        #region Properties

        [DescriptionAttribute("Hüllenpolygon"), DisplayName("Hüllenpolygon"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public GeoObjectPolyline HullPolyLine
        {
            get { return this.hullPolyLine; }
            set { this.hullPolyLine = value; }
        }
        [DescriptionAttribute("Anzahl Hüllenpunkte des Bauteils"), DisplayName("Hüllenpunkte"), CategoryAttribute("Eigenschaften"), ReadOnlyAttribute(true)]
        public int HullPolyLineCount
        {
            get
            {
                if (this.hullPolyLine != null)
                {
                    // Counts the entries in the hull's PL collection. With a null hull the getter
                    // returns 0 instead.
                    return this.hullPolyLine.PL.Count;
                }
                return 0;
            }
        }
        [DescriptionAttribute("Schwerpunkt des Bauteils"), DisplayName("Schwerpunkt"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public NavigationGravityPoint GravityPoint
        {
            get { return this.gravityPoint; }
            set { this.gravityPoint = value; }
        }
        [DescriptionAttribute("Schwerpunkt des Bauteils"), DisplayName("Schwerpunkt"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public string GravityPointString
        {
            get 
            {
                if (this.gravityPoint != null)
                {
                    // Joins the three coordinates with " | " using double.ToString() in the
                    // current culture. For example, 1.5, 2 and 3 give "1.5 | 2 | 3", or "1,5 | 2 |
                    // 3" under a comma-decimal culture.
                    return this.gravityPoint._X.ToString() + " | " + this.gravityPoint._Y.ToString() + " | " + this.gravityPoint._Z.ToString();
                }
                else
                {
                    // Only reached if GravityPoint was explicitly set to null, because the field
                    // starts with an instance.
                    return "nicht vorhanden";
                }
            }
        }

        [DescriptionAttribute("Navigationspunkt des Bauteils"), DisplayName("Navigationspunkt"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public GeoPoint3D ComponentNavigationPoint
        {
            get { return this.componentNavigationPoint; }
            set { this.componentNavigationPoint = value; }
        }
        [DescriptionAttribute("Navigationspunkt des Bauteils"), DisplayName("Navigationspunkt"), CategoryAttribute("Eigenschaften"), ReadOnlyAttribute(true)]
        public string ComponentNavigationPointString
        {
            get
            {
                if (this.componentNavigationPoint != null)
                {
                    // Same " | " format as GravityPointString, but it reads X/Y/Z from GeoPoint3D
                    // instead of _X/_Y/_Z.
                    return this.componentNavigationPoint.X.ToString() + " | " + this.componentNavigationPoint.Y.ToString() + " | " + this.componentNavigationPoint.Z.ToString();
                }
                else
                {
                    return "nicht vorhanden";
                }
            }
        }

        [DescriptionAttribute("Punktliste"), DisplayName("Punktliste"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public List<NavigationPoint> _PointList
        {
            get { return this.pointList; }
            set { this.pointList = value; }
        }

        [DescriptionAttribute("Anzahl Punkte des Bauteils"), DisplayName("Anzahl Punkte"), CategoryAttribute("Eigenschaften"), ReadOnlyAttribute(true)]
        public int PointListCount
        {
            get { return this.pointList.Count; }
        }

        [DescriptionAttribute("Linienliste"), DisplayName("Linienliste"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public List<NavigationPolyLine> _LineList
        {
            get { return this.lineList; }
            set { this.lineList = value; }
        }

        [DescriptionAttribute("Anzahl Linien des Bauteils"), DisplayName("Anzahl Linien"), CategoryAttribute("Eigenschaften"), ReadOnlyAttribute(true)]
        public int LineListCount
        {
            get { return this.lineList.Count; }
        }

        [DescriptionAttribute("Flächenliste"), DisplayName("Flächenliste"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public List<NavigationSurface> _SurfaceList
        {
            get { return this.surfaceList; }
            set { this.surfaceList = value; }
        }

        [DescriptionAttribute("Anzahl Flächen des Bauteils"), DisplayName("Anzahl Flächen"), CategoryAttribute("Eigenschaften"), ReadOnlyAttribute(true)]
        public int SurfaceListCount
        {
            get { return this.surfaceList.Count; }
        }

        [DescriptionAttribute("Netzliste"), DisplayName("Netzliste"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public List<NavigationMesh> _MeshList
        {
            get { return this.meshList; }
            set { this.meshList = value; }
        }

        [DescriptionAttribute("Anzahl Netze des Bauteils"), DisplayName("Anzahl Netze"), CategoryAttribute("Eigenschaften"), ReadOnlyAttribute(true)]
        public int MeshListCount
        {
            get { return this.meshList.Count; }
        }

        /// <summary>
        /// Gibt an, dass das Bauteil auch Fixpunkte enthält.
        /// </summary>
        public bool ContainsFixpoints
        {
            get { return this.containsFixpoints; }
            set { this.containsFixpoints = value; }
        }

        /// <summary>
        /// enthält die Bauteilfamilien, aus denen das Bauteil besteht.
        /// </summary>
        public List<NavigationComponentFamily> FamilyList
        {
            get { return this.familyList; }
            set { this.familyList = value; }
        }

        #endregion Properties

        /// <summary>
        /// zeichne Mich mit Kindern...
        /// </summary>                           
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            // The highlight label is added before the visibility check, so a hidden component
            // still gets its name text at the gravity point's X and Y.
            if (GL.PerformingHighlight)
            {
                if (this.gravityPoint != null)
                {
                    GL.AddText2D("Bauteil: " + _Name, this.gravityPoint._X, this.gravityPoint._Y, 1.0);
                }
            }

            // A hidden component returns false and none of its children are drawn.
            if (!_IsVisible)
            {
                return false;
            }

            // Children are drawn as surfaces, then lines, then points. The mesh list is not drawn
            // here.
            for (int i = 0; i < this._SurfaceList.Count; i++)
            {
                ((NavigationSurface)this._SurfaceList[i]).drawObject(GL);
            }

            for (int i = 0; i < this._LineList.Count; i++)
            {
                ((NavigationPolyLine)this._LineList[i]).drawObject(GL);
            }

            for (int i = 0; i < this._PointList.Count; i++)
            {
                ((NavigationPoint)this._PointList[i]).drawObject(GL);
            }

            // Returns true for any visible component, whatever the children's drawObject calls
            // return.
            return true;
        }

        /// <summary>
        /// Gibt die Anzahl der Punkte zurück, die dem angegebenen Filter entsprechen.
        /// </summary>
        public int getPointCount(displayFilter filter)
        {
            // The counter is used for all three filters, not only for comments.
            int pointsMitKommentar = 0;

            foreach (NavigationPoint currentPoint in this._PointList)
            {
                // Punkte mit Kommentar
                if (filter == displayFilter.PunkteMitKommentar)
                {
                    // Any value other than the empty string counts, including a null Kommentar,
                    // because null != string.Empty is true in C#.
                    if (currentPoint.Kommentar != string.Empty)
                    {
                        pointsMitKommentar++;
                    }
                }
                // Punkte auf Linie
                else if (filter == displayFilter.PunkteAufLinien)
                {
                    if (currentPoint.IsLinePoint)
                    {
                        pointsMitKommentar++;
                    }
                }
                // Punkte auf Fläche
                else if (filter == displayFilter.PunkteAufFlaechen)
                {
                    if (currentPoint.IsSurfacePoint)
                    {
                        pointsMitKommentar++;
                    }
                }
            }

            // A filter value other than the three handled ones matches nothing, so the result is
            // 0. An empty point list also gives 0.
            return pointsMitKommentar;
        }

        /// <summary>
        /// Gibt das Navigationsobjekt mit der angegebenen PunktID zurück.
        /// </summary>
        public NavigationPoint findNavigationPointByID(string pointID)
        {
            // Linear scan with ordinal string equality. The first point with that ID wins if IDs
            // repeat, and null is returned when none matches.
            foreach (NavigationPoint navPoint in this._PointList)
            {
                if (navPoint.PointID == pointID)
                    return navPoint;
            }

            return null;
        }

        /// <summary>
        /// Gibt das Dreieck mit der angegebenen Nummer aus dem ersten Netz zurück.
        /// </summary>
        public NavigationTriangle findNavigationTriangleByID(int triangleNumber)
        {
            // Only the first mesh is searched, and an empty mesh list returns null before any
            // triangle is examined.
            NavigationMesh mesh = this._MeshList.FirstOrDefault<NavigationMesh>();
            if (mesh == null)
            {
                return null;
            }
            List<NavigationTriangle> triangleList = mesh._TriangleList;

            // Returns the first triangle whose number matches. For example, with triangles
            // numbered 1, 2 and 2, a search for 2 returns the earlier one.
            foreach(NavigationTriangle triangle in triangleList)
            {
                if (triangle.TriangleNumber == triangleNumber)
                {
                    return triangle;
                }
            }

            return null;
        }

        /// <summary>
        /// Gibt die Navigationsbauteilfamilie mit den übergebenen Eigenschaften zurück.
        /// </summary>
        /// <param name="familyName">Identifiziert die Bauteilfamilie eindeutig.</param>
        /// <param name="familyBezeichnung">Gibt den Bezeichner der Bauteilfamilie an.</param>
        public NavigationComponentFamily getFamilyByProperties(string familyName, string familyBezeichnung)
        {
            // Both strings must be equal, case-sensitively, to accept a family. With duplicates
            // the first in familyList is returned, and null is returned when no family matches.
            foreach(NavigationComponentFamily navFamily in this.familyList)
            {
                if (navFamily.FamilienName == familyName 
                    && navFamily.FamilienBezeichnung == familyBezeichnung)
                    {
                        return navFamily;
                    }
            }

            return null;
        }
    }
}
