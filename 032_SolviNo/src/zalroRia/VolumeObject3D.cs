/*
 * Models a triangulated 3D solid: its triangles sit in a TriangulationContainer that is created on
 * first use, alongside a name, material and style links, a component type, free tags and a
 * property list. Closedness and orientation checks, volume calculation and hole or orientation
 * repair all work on that container, mostly through the edge and triangle adjacency of
 * TriangulationNeighbourTool3D. volumeState and _Volumen are cached: the status is evaluated only
 * while it is undefined, and a volume is computed only for closed bodies. The 2D view in
 * ObjectView2D is rebuilt on the next draw whenever it is null, and the material, style,
 * override-colour and transform paths set it to null. Serialization reads and writes one field
 * order per stored version, and the triangulation-data and CPIXML/QTO exports reuse the same
 * volume and area calculations.
 */
using valtenia.VectorGeometry;
using prirozo;
using solsaBex;
using solvino;
using solvino.solsaBex;
using solvino.zalroRia;
using lorlaZa;
using selneVo;
using telsaLor;
using caldero;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.Extensions.Generic;
using fennoNor.selbeLor;
using galnono;
using drareTra;
using ObreDex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using valtenia.ComputationalGeometry;
using GeometrieManager;
using fenreNo;
using System.Linq;
using Point = valtenia.VectorGeometry.Point;
namespace zalroRia
{
    /// <summary>
    /// Drawing, triangulation export, serialization, transformation and CPIXML export all run
    /// through this class; VolumeObjectBase adds its own serialized data after this class's fields.
    /// </summary>
    public class VolumeObject3D : VolumeObjectBase, garvotor_interface_drawable, isl_interface_property, garvotor_interface_triangulation, SerializationInterface, garvotor_interface_volumeObject3D, InterfaceReferenceGUID, garvotor_interface_objectInformation, garvotor_interface_node_iconname, garvotor_interface_transformable, isl_interface_cpixml_export, IBauabschnittOptionsProvider, ICpixmlExport<ICPIXMLExportOptions>
    {

        #region PropertyNames
        /// <summary>
        /// Property names for exported values; GetInternalTriangulationData skips the body's own
        /// properties with these names so the computed values are neither duplicated nor
        /// overwritten.
        /// </summary>
        public const string PROP_NAME_BRUTTOVOLUMEN = "Bruttovolumen [m³]";
        public const string PROP_NAME_BRUTTOOBERFLAECHE = "Bruttooberfläche [m²]";
        public const string PROP_NAME_BRUTTOLAENGE = "Bruttolänge [m]";
        #endregion
        #region serializationVarialbes

        public String _Name = "";
        /// <summary>
        /// Backing field for _Container; it can be null, for instance after reading a layout from
        /// version 12 on, where it is stored as nullable, and _Container then creates it on first
        /// access.
        /// </summary>
        private TriangulationContainer triContainer = null;
        /// <summary>
        /// Stored as its integer value through AddEnum from version 3 on.
        /// </summary>
        public volumeType myType = volumeType.sonstige;
        /// <summary>
        /// Cached closedness: it starts undefined, CalculateAndSetVolume fills it from GetStatus
        /// only while it is undefined, and serialization stores it from version 8 on; editing
        /// triangles does not reset it.
        /// </summary>
        public VolumeObject3D.closeStatus volumeState = VolumeObject3D.closeStatus.undefined;

        /// <summary>
        /// When true, drawObject builds and draws ObjectView2D; when false, drawing discards it,
        /// and serialization writes a null in place of the view.
        /// </summary>
        public bool FlagCalculateView2D;
        /// <summary>
        /// The getter falls back to StyleManagement.NoneMaterial, so callers never get null. The
        /// setter removes the link on null, returns early for the material already linked, and for
        /// any other value drops the cached 2D view before relinking so the next draw uses the new
        /// material.
        /// </summary>
        public ObreDex.GARVOTORMaterial _Material
        {
            get {
                var tempMaterial = myMaterial?.GetMaterial();
                if (tempMaterial != null) { return tempMaterial; }
                else { return ObreDex.StyleManagement.NoneMaterial; }
            }
            set {
                if (myMaterial == null) { return; }
                if (value == null) { myMaterial.RemoveLink(); return; }
                if (value == myMaterial.GetMaterial()) { return; }

                // The cached 2D view carries material colours, so it is dropped here and rebuilt
                // on the next draw.
                ObjectView2D = null;
                myMaterial.SetLink(value);
            }
        }
        /// <summary>
        /// An equal style returns early and keeps the cached view; a different one is linked and
        /// the 2D view is dropped so it is redrawn with the new style.
        /// </summary>
        public GARVOTORStyle Style
        {
            get { return _specificStyle?.GetStyle(); }
            set
            {
                if (value == _specificStyle.GetStyle()) { return; }

                _specificStyle?.SetLink(value);

                ObjectView2D = null;
            }
        }
        #region componenttypeStuff
        /// <summary>
        /// Component type kept as a GUID link; serialized from version 10 on.
        /// </summary>
        private GenericGuidLink<garvotor_ComponentType> _componentType = new GenericGuidLink<garvotor_ComponentType>();
        /// <summary>
        /// Assigning a component whose GUID equals the stored link GUID returns without touching
        /// the link; null always clears it.
        /// </summary>
        public garvotor_ComponentType ComponentType
        {
            get { return _componentType.Object; }
            set
            {
                if(value != null)
                {
                    if(value.GetID().GetGUID() == _componentType.Guid)
                    {
                        return;
                    }
                }
                _componentType.Object = value;
            }
        }
        public Guid ComponentTypeGuid => _componentType.Guid;
        /// <summary>
        /// GUID of the linked material as reported by the material link.
        /// </summary>
        public Guid MaterialGuid => this.myMaterial.GetInternalReferenceID();
        #endregion

        /// <summary>
        /// Typed property list; filters, getValueFromAttrib, object information, triangulation
        /// export and cloning all read it.
        /// </summary>
        public PropertyContainer Properties = new PropertyContainer();
        #endregion

        #region vars
        /// <summary>
        /// drawObject(GL) passes the body itself as connected object when this is true, and null
        /// otherwise.
        /// </summary>
        public bool DrawWithConnectedObject = false;


        private ObreDex.GARVOTORMaterialLink myMaterial = new ObreDex.GARVOTORMaterialLink();

        /// <summary>
        /// Layer the body belongs to; getLayerColor and getLayerMaterial read from it and return
        /// Color.Empty or null when it is not set.
        /// </summary>
        public garvotor_interface_oberbauten3D_schicht OriginalLayerDefinition;

        public garvotor_interface_DA11_clsCalculationLink BRZData;

        /// <summary>
        /// Created on first read, so callers always get a container; the setter replaces the whole
        /// container, which AssureExtendedTriangulation uses to install an extended one.
        /// </summary>
        public TriangulationContainer _Container
        {
            get
            {
                if (triContainer == null)
                {
                    triContainer = new TriangulationContainer();
                }
                return triContainer;
            }
            set { this.triContainer = value; }
        }
        public GUIDReferenceID InternalReferenceID = new GUIDReferenceID();
        #region colors and tags
        /// <summary>
        /// Specific style link; get2DSurfaceStyle gives it the highest priority when it holds a
        /// surface style.
        /// </summary>
        private GARVOTORStyleLink _specificStyle = new GARVOTORStyleLink();


        /// <summary>
        /// Fallback colour, returned by _Color only when there is neither an override colour nor a
        /// real material; the _Color setter writes only this field.
        /// </summary>
        private System.Drawing.Color tempColor = System.Drawing.Color.Lime;
        /// <summary>
        /// Color.Empty means that no override is set.
        /// </summary>
        private System.Drawing.Color overrideColor = System.Drawing.Color.Empty;


        /// <summary>
        /// Chooses a filled view from above or an edge-only view in Calculate2DView, and is passed
        /// as the fill flag when triangles are added to the 2D view.
        /// </summary>
        public bool fillSurface2D = true;
        /// <summary>
        /// Priority: override colour, then the linked material's colour, then tempColor. Example:
        /// with a red override and a blue material the getter returns red; a set only changes
        /// tempColor, which shows only while neither override nor material applies.
        /// </summary>
        public Color _Color
        {
            get {
                if (!_OverrideColor.IsEmpty) { return _OverrideColor; }
                else if (_Material != ObreDex.StyleManagement.NoneMaterial) { return _Material._Farbe; }
                else return tempColor;
            }
            set { tempColor = value; }
        }

        /// <summary>
        /// Wenn im Objekt ein von der Schichtvorgabe abweichende Farbe gesetzt werden soll, dann hier entsprechende Farbe setzen.Wenn im Objekt die Schichtvorgabe verwendet werden soll, dann hier "Color.Empty" setzen.
        /// </summary>

        public Color _OverrideColor
        {
            get { return overrideColor; }
            set
            {
                // An equal colour keeps the cached view; a new one drops it, because the view's
                // colours change.
                if (overrideColor == value) { return; }

                ObjectView2D = null;
                overrideColor = value;
            }
        }

        public bool IsColorOverridden => !_OverrideColor.IsEmpty;

        /// <summary>
        /// Set semantics: duplicate tags collapse, so assigning "a", "a", "b" stores two tags, and
        /// reading returns them in the set's enumeration order.
        /// </summary>
        private readonly HashSet<string> _freeConstructionTags;

        /// <summary>
        /// Freie Tags, die in der CoordinationUI bearbeitet werden können
        /// </summary>
        
        public IReadOnlyList<string> FreeTagValues
        {
            // Returns a snapshot list; later changes to the set do not appear in a list that was
            // read earlier.
            get => _freeConstructionTags.ToList().AsReadOnly();
            set
            {
                // Clearing first makes the stored tags exactly the distinct values given, not a
                // merge with the old ones.
                _freeConstructionTags.Clear();
                _freeConstructionTags.UnionWith(value);
            }
        }
        #endregion
        #region ViewingOptions
        /// <summary>
        /// Each value is a single bit; the view methods test them with a bitwise AND, so
        /// triangulation | triangulationLabeling (0b0110) draws the triangulation with labels.
        /// </summary>
        public enum ViewingOption2D
        {
            defaultView = 0b0000_0000,
            additionalEdges = 0b0000_0001,
            triangulation = 0b0000_0010,
            triangulationLabeling = 0b0000_0100,
            DisplayBorder = 0b0000_1000
        }
        #endregion
        /// <summary>
        /// Serialization stores these as integers, so the numbers must stay unchanged for existing
        /// data.
        /// </summary>
        public enum closeStatus
        {
            undefined = 2, closed = 0, notClosed = 1,open = 3
        }
        /// <summary>
        /// Cached 2D representation; null means it has to be rebuilt before the next draw that
        /// needs it.
        /// </summary>
        public isl_interface_commonDataBuildingObjectsView2D ObjectView2D;
        /// <summary>
        /// Cached volume in m³, 0 for bodies that are not closed; CalculateVolumeIfNecessary treats
        /// values below 1e-9 as not yet computed.
        /// </summary>
        public double _Volumen = 0;
        public object _RuntimeCreationObject = null;
        #endregion
        #region Constructors

        /// <summary>
        /// Creates the DA11 calculation link through the module singleton and an empty tag set;
        /// every other field keeps its initializer.
        /// </summary>
        public VolumeObject3D()
        {
            BRZData = solsaBex.InterfaceModuleDA11._Instance.IF_CreateClsCalculationLink();
            _freeConstructionTags = new HashSet<string>();
        }

        #endregion


        #region Functions
        #region selber kodierte Getter und Setter

        /// <summary>
        /// Setzt ein Material anhand der Farbe, wenn bisher kein Material gesetzt wurde
        /// </summary>
        public void testAndSetMaterialByColor(System.Drawing.Color extColor)
        {
            // Acts only while no real material is linked, so an existing material is never
            // replaced by a colour-based one.
            if (this._Material.Equals(ObreDex.StyleManagement.NoneMaterial))
            {
                setMaterialByColor(extColor);
            }
        }
        public void setMaterialByColor(System.Drawing.Color extColor)
        {
            // StyleManagement supplies a material for the colour, and assigning it through
            // _Material drops the 2D view when the material changes.
            this._Material = ObreDex.StyleManagement._Instance.getOrCreateMaterial(extColor);
       
        }

        /// <summary>
        /// Wraps each free tag in a new ConstructionTag of type Free on every read.
        /// </summary>
        public IReadOnlyList<ConstructionTag> FreeTags { get => _freeConstructionTags.Select((t) => new ConstructionTag(ConstructionTagType.Free, t, null)).ToList().AsReadOnly(); }
        #endregion
        #region Cloning
        /// <summary>
        /// Erzeugt eine Kopie des Volumens (Container, Name, Material und Attribute werden kopiert (nicht per Referenz))
        /// </summary>
        public VolumeObject3D createCopy(bool cloneProptertys)
        {
            // The copy is a fresh instance, so it keeps its own new InternalReferenceID from the
            // field initializer.
            VolumeObject3D clonedVol = new VolumeObject3D();
            this.copyData(clonedVol, cloneProptertys);
            return clonedVol;
        }

        /// <summary>
        /// Copies name, closedness, cached volume, material, type, component type and triangles.
        /// Style, override colour, free tags, the 2D view and the reference ID are left as they are
        /// in the target. Properties are cloned only when cloneProptertys is true.
        /// </summary>
        public void copyData(VolumeObject3D clonedVol, bool cloneProptertys)
        {
            clonedVol._Name = this._Name;
            clonedVol.volumeState = this.volumeState;
            clonedVol._Volumen = this._Volumen;
            // The copy gets its own material link that points to the same material.
            clonedVol.myMaterial = new ObreDex.GARVOTORMaterialLink();
            // The source link's material goes through the setter; if the source has no linked
            // material, the setter receives null and removes the new link.
            clonedVol._Material = this.myMaterial.GetMaterial();
            clonedVol.myType = this.myType;
            // Goes through the setter, which returns early when the target already links the same
            // GUID.
            clonedVol.ComponentType = ComponentType;

            // The source triangles are copied into the target's own container (created on access)
            // instead of the container object being shared.
            clonedVol._Container.CopyData(this._Container);

            if (cloneProptertys)
            {
                clonedVol.cloneAttrib(this);
            }
        }

        /// <summary>
        /// Sets the material again and adds a clone of each source property; properties already on
        /// this object are not removed first.
        /// </summary>
        public void cloneAttrib(VolumeObject3D sourceVol)
        {
            this._Material = sourceVol._Material;

            foreach (PropertyBase prob in sourceVol.Properties.Get().ListOfProperties)
            {
                bool temp = this.Properties.Get().ListOfProperties.Add(prob.CloneBase());
            }
        }
        #endregion

        /// <summary>
        /// Tauscht X und Z-Achse für das Dreickskörpervolumen. Nur für die XZ-KQ-KOS Z-Ebene 
        /// </summary>
        public void switchXZ()
        {
            // Iterates a copy of the point list, but each Point is changed in place, so the
            // container's points get the swapped values; (1, 2, 3) becomes (3, 2, 1).
            List<Point> allPoints = this._Container.PointList.ToList();
            double tempVal = 0;
            foreach (var point in allPoints)
            {
                tempVal = point.Z;
                point.Z = point.X;
                point.X = tempVal;

            }
        }
        /// <summary>
        /// Überprüft, ob das Objekte über einen Eigenschaftswert verfügt, der einer der Angaben in der mitgegebenen Liste entspricht
        /// </summary>
        /// <param name="filterList"></param>
        /// <returns></returns>
        public bool matchesFilter(List<propertyFilter> filterList)
        {
            // Every filter must match (logical AND), so an empty list returns true.
            foreach (var filterProp in filterList)
            {
                if (!matchesOneFilter(filterProp)) { return false; }
            }
            return true;
        }
        /// <summary>
        /// Liefert den Wert aus einer (double-)Property über den Attributnamen ("@"-Zusatz wird nach außen transparent entfernt).
        /// Es sollen nur zulässige Attibutenamen angefragt werden, sonst wird immer 0 geliefert
        /// </summary>
        public double getValueFromAttrib(string AttribName)
        {
            // A name needs at least one character after the leading marker.
            if (AttribName.Length < 2)
            {
                return 0;
            }
            // Drops the first character, the "@" marker, without checking it: "@Breite" looks up
            // "Breite".
            AttribName = AttribName.Substring(1, AttribName.Length - 1);
            // The first PropertyDouble with exactly this name wins; properties of other types with
            // the same name are skipped, and no match gives 0.
            foreach (PropertyBase pb in Properties.Get().ListOfProperties)
            {
                if (pb is PropertyDouble)
                {
                    if (pb.Name == AttribName)
                    {
                        return ((PropertyDouble)pb).Value;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Berechnet den kostenrelevanten Fläche des Elements abhängig vom KonstruktionsType im Gruppenfilter
        /// </summary>
        public double GetAreaQuantityByType(QuantityTypes groupDef)
        {
            // The cast needs the container to be a TriangulationContainerExtended already, as
            // AssureExtendedTriangulation ensures; a plain container makes it throw
            // InvalidCastException.
            return ((TriangulationContainerExtended)_Container).GetAreaResultByType(groupDef);
        }
        /// <summary>
        /// Überprüft, ob das Objekte über einen Eigenschaftswert verfügt, der einer der Angaben im mitgegebenen Filter entspricht
        /// </summary>
        private bool matchesOneFilter(propertyFilter filterProp)
        {
            // A filter matches when any property has the filter's name and a value string exactly
            // equal (case-sensitive) to the filter value.
            foreach (PropertyBase pb in this.Properties.Get().ListOfProperties)
            {
                if (pb.Name == filterProp.PropertyName)
                {
                    if (pb.GetValueString() == filterProp.PropertyValue)
                    {
                        return true;
                    }
                }
            }
            return false;
        }



        /// <summary>
        /// Berechnet das Volumen des Körpers
        /// </summary>
        public double CalculateAndSetVolume(bool tryRepair = true)
        {
             //checkcloseState
            if (volumeState == closeStatus.undefined)
            {
                // Closedness is computed only while undefined; a cached closed or notClosed state
                // is reused, so after editing the triangles the state has to be reset to undefined
                // to get a new check.
                volumeState = this.GetStatus();
            }
            if (volumeState == VolumeObject3D.closeStatus.closed)
            {
                // Only a closed mesh encloses a volume; every other state stores 0.
                _Volumen = _Container.CalculateVolume();
            }
            else
            {
                _Volumen = 0;
            }
            return _Volumen;
        }

        /// <summary>
        /// Berechnet das Volumen des Körpers
        /// </summary>
        public double CalculateVolumeIfNecessary()
        {
            // Values under 1e-9 count as not calculated, so a body that is not closed (volume 0)
            // runs CalculateAndSetVolume again on every call.
            if (this._Volumen < 1e-09)
            {
                CalculateAndSetVolume(true);
            }
            return _Volumen;
        }
        #endregion

        #region garvotor_interface_objectInformation overrides

        /// <summary>
        /// Liefert den Namen des Knotensymbols
        /// </summary>
        /// <returns>Name des Knotensymbols</returns>
        public string GetNodeIconName()
        {
            // Fixed icon key for tree nodes.
            return "0004";
        }

        public override string ToString()
        {
            return _Name;
        }
        /// <summary>
        /// Liefert den geringsten Z-Wert im VolumenObject
        /// </summary>
        /// <returns></returns>
        private double minZ()
        {

            // Starting at double.MaxValue means the first point always lowers it; an empty point
            // list returns double.MaxValue.
            double tempZ = double.MaxValue;
            foreach (Point act in _Container.PointList)
            {
                if (act.Z < tempZ)
                {
                    tempZ = act.Z;
                }
            }
            return tempZ;
        }
        #endregion

        /// <summary>
        /// True when a QTO rule exists but the cached state is not closed, so any volume quantity
        /// would not come from a closed body.
        /// </summary>
        public bool HasInvalidVolumeQto() => HasQtoRule() && volumeState != closeStatus.closed;
        public bool HasQtoRule()
        {
            // Both the component type and its QTO rule must be present.
            if (ComponentType == null) { return false; }
            if (ComponentType.QTORule == null) { return false; }
            return true;
        }
        public bool haveAllSameOrientation(TriangulationNeighbourTool3D nbtool)
        {
            // Only closed bodies are checked; every other state reports true.
            if(volumeState != closeStatus.closed)
            {
                return true;
            }
            // Builds the adjacency from the container when no prepared tool is passed in.
            if(nbtool == null)
            {
                nbtool = new TriangulationNeighbourTool3D();
                nbtool.SetData(this._Container);
            }
            foreach (var neighbourEdge in nbtool.ListOfNeighbourEdges)
            {
                var edge = neighbourEdge;
                // In a consistently oriented mesh, two neighbours run their shared edge in
                // opposite directions; if both report the same direction from start to end, one of
                // them is flipped relative to the other, and the check fails at the first such
                // edge.
                if (edge.NeighbourONE.IsForwardOrientation((TriangulationPoint)edge.StartPoint, (TriangulationPoint)edge.EndPoint) == edge.NeighbourTWO.IsForwardOrientation((TriangulationPoint)edge.StartPoint, (TriangulationPoint)edge.EndPoint))
                {
                    return false;
                }
            }
            return true;
        }
        public bool TestVolume(out string mssg)
        {
            //checkcloseState
            bool isVolume = true;
            mssg = "";

            TriangulationNeighbourTool3D nbTool = new TriangulationNeighbourTool3D();
            // Uses GetStatus directly rather than the cached state, so an open mesh fails at once
            // with its own message.
            if (this.GetStatus() == VolumeObject3D.closeStatus.notClosed)
            {
                mssg = "Objekt ohne Volumen/Körper";
                return false;
            }
            // The orientation message is appended after any earlier message, separated by a
            // newline.
            if (!haveAllSameOrientation(nbTool))
            {
                if (mssg != "")
                {
                    mssg += Environment.NewLine;
                }
                mssg += "Falsche Dreicksausrichtung - nicht korrekt orientiert";
                isVolume = false;
            }
            return isVolume;
        }

        public closeStatus GetStatus()
        {
            // The closedness test over all triangles is delegated to MeshMedic.IsClosed.
            if (!MeshMedic.IsClosed(_Container.EnumerateAllTriangles()))
            {
                return VolumeObject3D.closeStatus.notClosed;
            }
            else
            {
                return VolumeObject3D.closeStatus.closed;
            }
           
        }


        #region repair functions
        /// <summary>
        /// Repariert die Normalen am VolumenObjekt und liefert die Anzahl der umgedrehten Normalen in swapedTriangles
        /// </summary>
        public bool repairOrientation(TriangulationNeighbourTool3D nbtool, out int swapedtriangles, out int trianglesOK)
        {
            // swapedtriangles counts neighbours that were flipped; trianglesOK counts edges whose
            // neighbours were already consistent.
            swapedtriangles = 0;
            trianglesOK = 0;
            TriangulationNeighbourTool3D.NeighbourEdge topEdge = null;
            if(nbtool == null)
            {
                nbtool = new TriangulationNeighbourTool3D();
                nbtool.SetData(this._Container);
            }
            else
            {
                //prepare data for changeOrientation requiring false additional flags
                foreach (TriangulationNeighbourTool3D.NeighbourTriangle nb in nbtool.NeighbourTriangulation)
                {
                    // A passed-in tool may still carry visited flags from an earlier walk;
                    // clearing the triangle flags makes testNeighbours treat every triangle as
                    // unvisited.
                    nb.AdditionalFlag = false;
                }
            }

            //bestimme obere Kante durch sortieren
            double currentMax = double.MinValue;
            //Aufsteigend, höchste Z-Wert der Kannte rückt nach oben
            List<SortEdge> listOfAnkerEdges = new List<SortEdge>();
            // Keeps all edges whose highest end point ties the maximum Z found so far, and
            // restarts the list on a higher edge. Example: edges whose maximum Z is 3, 5 and 5
            // leave two candidates and currentMax 5.
            foreach(TriangulationNeighbourTool3D.NeighbourEdge nbEdge in nbtool.ListOfNeighbourEdges)
            {
                double value = nbEdge.Points.Max(e => e.Z);
                if(value > currentMax)
                {
                    listOfAnkerEdges.Clear();
                    listOfAnkerEdges.Add(new SortEdge(nbEdge));
                    currentMax = value;
                }
                else if (value == currentMax)
                {
                    listOfAnkerEdges.Add(new SortEdge(nbEdge));
                }

            }
            // Without edges nothing can be oriented, so false is returned with no changes.
            if (listOfAnkerEdges.Count == 0) { return false; }
            // Sorting the tied candidates by SortEdge's ordering gives a repeatable choice of the
            // start edge.
            listOfAnkerEdges.Sort();
            topEdge = listOfAnkerEdges[0].innerEdge;
            Stack<TriangulationNeighbourTool3D.NeighbourTriangle> triStack = new Stack<TriangulationNeighbourTool3D.NeighbourTriangle>();
            // The walk starts at the top of the body, where the outward normal of a correctly
            // oriented triangle points upwards.
            TriangulationNeighbourTool3D.NeighbourTriangle actTriangle = topEdge.NeighbourONE;

            // If the start triangle faces down and its neighbour runs the top edge in the same
            // direction, the walk starts from that neighbour instead; if the two are consistent,
            // the start triangle itself is turned to face up.
            if (actTriangle.Original.NormalVector.Z < 0) //normal points downwards
            {
                if (topEdge.NeighbourONE.IsForwardOrientation((TriangulationPoint)topEdge.StartPoint, (TriangulationPoint)topEdge.EndPoint) == topEdge.NeighbourTWO.IsForwardOrientation((TriangulationPoint)topEdge.StartPoint, (TriangulationPoint)topEdge.EndPoint))
                {
                    actTriangle = topEdge.NeighbourTWO;
                }
                else
                {
                    TriangleExtension.SetNormalVectorUpside(actTriangle.Original);
                }
            }
            // Depth-first walk with an explicit stack: testNeighbours pushes every neighbour
            // reached over an edge that is not yet flagged, and flags each edge so it is processed
            // only once.
            triStack.Push(actTriangle);
            while (triStack.Count > 0)
            {
                actTriangle = triStack.Pop();
                swapedtriangles += testNeighbours(actTriangle, ref triStack,ref trianglesOK);
            }
            return true;
        }

        /// <summary>
        /// Überprüft die Orientierung zu den mitgegebenen benachbarten Dreiecken, sorgt ggf. für entsprechenden Umtausch der Dreiecke, sammelt aber auch Dreiecke die noch zu überprüfen sind
        /// </summary>
        /// <param name="currentTri"></param>
        /// <param name="triStack"></param>
        /// <returns></returns>
        private static int testNeighbours(TriangulationNeighbourTool3D.NeighbourTriangle currentTri, ref Stack<TriangulationNeighbourTool3D.NeighbourTriangle> triStack, ref int trianglesOK)
        {
            int swappedTris = 0;
            TriangulationNeighbourTool3D.NeighbourTriangle neighbour;
            // Indices 1 to 3 address the three edges and the neighbours across them; a missing
            // neighbour (border edge) is skipped.
            for (int count = 1; count <= 3; count++) //each edge
            {
                neighbour = currentTri.GetNeighbourByIndex(count);
                if (neighbour != null && !(currentTri.GetNeighbourEdgeByIndex(count).additionalFlag)) //neighbourexistiert und noch nicht getestet
                {
                    // The same direction along the shared edge means the neighbour's orientation
                    // is reversed relative to currentTri, which counts as correct at this point.
                    if (currentTri.IsForwardOrientation((TriangulationPoint)currentTri.GetNeighbourEdgeByIndex(count).StartPoint, (TriangulationPoint)currentTri.GetNeighbourEdgeByIndex(count).EndPoint) == neighbour.IsForwardOrientation((TriangulationPoint)currentTri.GetNeighbourEdgeByIndex(count).StartPoint, (TriangulationPoint)currentTri.GetNeighbourEdgeByIndex(count).EndPoint)) //falsche normalenrichtung
                    {
                        // A neighbour already reached over another edge keeps its orientation, so
                        // the first triangle to reach it decides; later conflicts are neither
                        // flipped nor counted as OK.
                        if (!(neighbour.AdditionalFlag))
                        {
                            TriangleExtension.InvertNormalVectorByVertexSwitching(neighbour.Original);
                            swappedTris++;
                        }
                    }
                    else
                    {
                        trianglesOK++;
                    }
                    // Flagging the edge and the neighbour before pushing stops the same edge being
                    // processed twice and stops the neighbour being flipped again.
                    currentTri.GetNeighbourEdgeByIndex(count).additionalFlag = true;
                    neighbour.AdditionalFlag = true;
                    triStack.Push(neighbour);
                }
            }
            return swappedTris;
        }

        public bool repairVolume(out int hullcounter, double maxDist)
        {
            List<TriangulationNeighbourTool3D.HullData> freeHulls;
            // Free hulls are closed loops of border edges, that is, the holes of the mesh;
            // hullcounter reports how many there were before any repair.
            freeHulls = getFreeHulls();
            List<Triangle> colinearTriangularHoles = new List<Triangle>();
            hullcounter = freeHulls.Count;
            bool orientationconsistency = true;
            // Switches to an absolute epsilon of 1e-10 for the repair's geometric tests;
            // ResumeEpsilon after the loop restores the previous setting, so the two calls must
            // stay paired.
            valtenia.VectorGeometry.Global.SuspendEpsilon(1e-10, valtenia.VectorGeometry.Global.RelativeEpsilon);
            // Runs backwards so that RemoveAt does not shift hulls that have not been visited yet.
            for (int count = freeHulls.Count - 1; count > -1; count--)
            {
                // Four hull points are three corners plus the repeated start point, i.e. a
                // triangular hole.
                if(freeHulls[count].HullPoints.Count == 4)
                {
                    var points = freeHulls[count].HullPoints;
                    // A valid triangle closes the hole directly; a degenerate one, such as three
                    // collinear points, is kept and handled after the loop by splitting the
                    // adjacent triangle.
                    if (RepairTriangularHole(points[0], points[1], points[2],out var triangularHole))
                    {
                        var standard = this._Container.GetStandardSolidgroup();
                        bool temp = this._Container.AddTriangle(standard, triangularHole.Vertex1, triangularHole.Vertex2, triangularHole.Vertex3);
                        freeHulls.RemoveAt(count);
                    }
                    else
                    {
                        colinearTriangularHoles.Add(triangularHole);
                    }
                }
                else if (repairHull(freeHulls[count], maxDist))
                {
                    // repairHull closed this hole by merging nearby points, so it is dropped from
                    // the list.
                    freeHulls.RemoveAt(count);
                }
                else if (!closeBigHoles(freeHulls[count]))
                {
                    // closeBigHoles triangulates the remaining loop; its failure is the only case
                    // that makes this method return false.
                    orientationconsistency = false;
                }
            }
            valtenia.VectorGeometry.Global.ResumeEpsilon();

            // Collinear holes are treated after the loop, with the epsilon restored, against the
            // triangles added so far.
            RepairColinearTriangularHoles(colinearTriangularHoles);

            // remove degenerated triangles
            foreach(var triangle in _Container.GetCompleteTriangleList())
            {
                // Triangles that fail CheckIsValid after the repairs, such as degenerate ones, are
                // marked unused and then removed from the groups.
                if(!triangle.CheckIsValid())
                {
                    triangle.IsCurrentlyUsedTriangle = false;
                }
            }

            _Container.Groups.RemoveUnusedTriangles();
            return orientationconsistency;
        }

        /// <summary>
        /// Creates the triangle closing a hole of three points and checks its validity
        /// </summary>
        /// <returns>True if the triangle is valid</returns>
        private bool RepairTriangularHole(Point a, Point b, Point c, out Triangle triangularHole)
        {
            // The candidate triangle is handed back in both cases, so the caller can keep invalid
            // ones for the collinear repair.
            triangularHole = new Triangle(a, b, c, false);
            if (triangularHole.CheckIsValid())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Schließt kollineare Dreieckslöcher, indem das angrenzende Dreieck an der längsten Kante in zwei Dreiecke über den mittleren Punkt aufgeteilt wird.
        /// </summary>
        private void RepairColinearTriangularHoles(List<Triangle> colinearTriangularHoles)
        {
            // A null list is rejected; an empty list needs no edge index.
            if (colinearTriangularHoles == null) { throw new ArgumentNullException("List is invalid"); }
            if (colinearTriangularHoles.Count == 0) { return; }
            // Index from each edge to the triangles that use it; Edge.TwoWayEquality makes A–B and
            // B–A the same key, so neighbouring triangles meet at one entry.
            Dictionary<Edge, List<Triangle>> edgeDictionary = new Dictionary<Edge, List<Triangle>>(Edge.TwoWayEquality);
            foreach (Triangle triangle in this._Container.GetCompleteTriangleList())
            {
                foreach (Edge edge in triangle.Edges)
                {
                    List<Triangle> temp = edgeDictionary.AddToCollection(edge, triangle, () => new List<Triangle>());
                }
            }
            foreach (Triangle colTriangle in colinearTriangularHoles)
            {
                // Holes whose three points are not all distinct are skipped, since they have no
                // middle point.
                if (colTriangle.Points.Distinct(Point.ExactPointEquality).Count() >= 3)
                {
                    // For three collinear points the longest edge spans the two outer points and
                    // the third lies between them. Example: A(0,0,0), M(1,0,0), B(2,0,0) give the
                    // longest edge A–B and pointToRemove M.
                    Edge longest = colTriangle.Edges.OrderByDescending(e => e.Length).First();
                    Point pointToRemove = colTriangle.Points.Except(longest.Points, Point.ExactPointEquality).Single();
                    List<Triangle> correspondingTriangles;
                    if (edgeDictionary.TryGetValue(longest, out correspondingTriangles))
                    {
                        // Exactly one triangle on the longest edge is the mesh triangle that
                        // borders the sliver hole; an edge that is missing or shared by several
                        // triangles is left alone.
                        if (correspondingTriangles.Count == 1)
                        {
                            if (correspondingTriangles[0].CheckIsValid())
                            {
                                Triangle cT1 = correspondingTriangles[0];
                                Triangle cT2 = cT1.DeepCloneGARVOTOR(true);

                                // Splits the bordering triangle at the middle point: the original
                                // gets M in place of the start point and a clone gets M in place
                                // of the end point. For edge A–B with apex C this gives M,B,C and
                                // A,M,C, which together cover ABC and close the sliver along A–M
                                // and M–B.
                                bool success1 = cT1.ReplacePoint(longest.StartPoint, pointToRemove);
                                List<Triangle> edge1 = edgeDictionary.AddToCollection(new Edge(longest.StartPoint, pointToRemove), cT1, () => new List<Triangle>());

                                cT2.ReplacePoint(longest.EndPoint, pointToRemove);
                                List<Triangle> edge2 = edgeDictionary.AddToCollection(new Edge(longest.EndPoint, pointToRemove), cT2, () => new List<Triangle>());

                                // Only the clone is new and goes into the standard solid group;
                                // the original stays in its group with the changed point.
                                var standard = this._Container.GetStandardSolidgroup();
                                standard.AddTriangle(cT2);

                                // The longest edge no longer exists in the mesh, so its entry is
                                // removed; the new edges were indexed above for holes handled
                                // later.
                                bool success2 = edgeDictionary.Remove(longest);
                            }

                        }
                    }
                }
            }
        }

        public bool closeBigHoles(TriangulationNeighbourTool3D.HullData hull)
        {
            var cTriCont = new constrainedTriangulationContainer();
            List<TriangulationPoint> points = new List<TriangulationPoint>();
            // Copies every hull point except the last, which repeats the first, so the
            // triangulation gets a ring of distinct corners.
            for(int count = 0; count < hull.HullPoints.Count -1; count++)
            {
                points.Add(hull.HullPoints[count]);
            }
            string mssg;
            // On success the hole's triangulation is merged into the container through ApplyData;
            // otherwise false is returned.
            if (TC_TriangulationBorder.CreateTransformedTriangulation(ref cTriCont, points,out mssg))
            {
                _Container.ApplyData(cTriCont);
                return true;
            }
            return false;
        }
        public bool repairHull(TriangulationNeighbourTool3D.HullData hull, double maxDist)
        {
            // A triangular hull (three corners plus the repeated start) is closed with a single
            // triangle.
            if(hull.HullPoints.Count == 4)
            {
             _Container.GetStandardSolidgroup().AddTriangle(
                    new Triangle(hull.HullPoints[0], hull.HullPoints[1],
                       hull.HullPoints[2]));
            return true;
            }

            // Points already chosen as merge targets; an inner point in this set is not merged
            // away later, so a point kept by one merge is not removed by another.
            HashSet<TriangulationPoint> explicitPoints = new HashSet<TriangulationPoint>();
            List<TriangulationPoint> hullPoints = hull.HullPoints;
            List<holeRepair> repairData = new List<holeRepair>();
            // Both loops start at 1 and skip index 0, whose copy is the last hull point, so the
            // start point is compared only once.
            for (int outercounter = 1; outercounter < hullPoints.Count; outercounter++)
            {
                for (int innercounter = 1; innercounter < hullPoints.Count; innercounter++)
                {
                    if (innercounter != outercounter)
                    {
                        if (hullPoints[outercounter] != hullPoints[innercounter])
                        {
                            if (!(explicitPoints.Contains(hullPoints[innercounter])))
                            {
                                // A pair closer than maxDist in 3D becomes a merge in which the
                                // outer point survives and the inner one is replaced. Example with
                                // maxDist 0.01: points 0.004 apart are merged, points 0.02 apart
                                // are not.
                                if (GeometrieManager.GeoTool.Get().PointDistance3D(hullPoints[outercounter], hullPoints[innercounter]) < maxDist)
                                {
                                    bool temp = explicitPoints.Add(hullPoints[outercounter]);
                                    repairData.Add(new holeRepair(hullPoints[outercounter], hullPoints[innercounter]));
                                }
                            }
                        }
                    }
                }
            }
            // No close pair means merging cannot close this hull; repairVolume then tries
            // closeBigHoles.
            if (repairData.Count == 0) { return false; }
            foreach (holeRepair hole in repairData)
            {
                // Stops at the first merge that fails; merges applied before it stay in place.
                if (!(repairOnePoint(hole)))
                {
                    return false;
                }
            }
            return true;
        }
        public bool repairOnePoint(holeRepair hole)
        {
            bool replaced = false;
            // Merging a point with itself needs no work.
            if (hole.firstPoint == hole.SecondPoint) { return true; }
            // Every triangle corner equal to SecondPoint is redirected to firstPoint, so all
            // triangles around the removed point now use the kept one.
            foreach (Triangle tri in this._Container.GetCompleteTriangleList())
            {
                if (tri.Vertex1 == hole.SecondPoint)
                {
                    tri.SetVertex1(hole.firstPoint);
                    replaced = true;
                }
                if (tri.Vertex2 == hole.SecondPoint)
                {
                    tri.SetVertex2(hole.firstPoint);
                    replaced = true;
                }
                if (tri.Vertex3 == hole.SecondPoint)
                {
                    tri.SetVertex3(hole.firstPoint);
                    replaced = true;
                }
            }
            if (replaced)
            {
                // The removed point is taken out of the point list once; true requires both a
                // replaced corner and finding the point in the list.
                for (int count = 0; count < this._Container.PointList.Count; count++)
                {
                    if (this._Container.PointList[count] == hole.SecondPoint)
                    {
                        this._Container.PointList.RemoveAt(count);
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion //crepair


        #region 3dplusData


        public void ExportToDA11()
        {
            if (OriginalLayerDefinition == null) { return; }

            garvotor_interface_oberbauten3D_schicht il = OriginalLayerDefinition;
        }


        /// <summary>
        /// Erzeugt eine Liste der DA11-Dreiecke eines v3d-Kröpers anhand einer Trianglegruppe
        /// </summary>
        /// <param name="trigroup">Gruppe von Dreiecken, die erstellt werden soll</param>
        /// <param name="d11trilist">Hier wird die Liste zurückgegeben</param>

        public void saveDA11_CreateTriangleList(TriangleGroup trigroup, out List<isl_interface_DA11_triangle> d11trilist)
        {
            // Creates one DA11 triangle per group triangle, holding its 3D side lengths V1–V2,
            // V2–V3, V3–V1 and named "1", "2", … in list order. Example: (0,0,0), (3,0,0), (3,4,0)
            // gives lengths 3, 4 and 5.
            d11trilist = new List<isl_interface_DA11_triangle>();
            ReadOnlyCollection<Triangle> t3list = trigroup.Triangles;
            int count = 1;
            foreach (Triangle t in t3list)
            {
                isl_interface_DA11_triangle triangle = InterfaceModuleDA11._Instance.IF_CreateTriangle();
                triangle.IF_SetLen1(GeometrieManager.GeoTool.Get().CoordDistance3D(t.Vertex1.X, t.Vertex1.Y, t.Vertex1.Z, t.Vertex2.X, t.Vertex2.Y, t.Vertex2.Z));
                triangle.IF_SetLen2(GeometrieManager.GeoTool.Get().CoordDistance3D(t.Vertex2.X, t.Vertex2.Y, t.Vertex2.Z, t.Vertex3.X, t.Vertex3.Y, t.Vertex3.Z));
                triangle.IF_SetLen3(GeometrieManager.GeoTool.Get().CoordDistance3D(t.Vertex3.X, t.Vertex3.Y, t.Vertex3.Z, t.Vertex1.X, t.Vertex1.Y, t.Vertex1.Z));
                triangle.IF_SetTriangleName(count.ToString());
                ++count;
                d11trilist.Add(triangle);
            }
        }
        #endregion


        #region serialization


        /// <summary>
        /// Definition der Serialisierungsdaten für VolumenObjekt
        /// </summary>
        /// <param name="cb">Callbackklasse die aufgerufen wird, um an Serialisierungsdaten zu gelangen</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {

            // Closed flag of the version 6 and 7 layouts; for older versions it stays false and is
            // turned into volumeState after the branches.
            bool flag_closed_old = false;
            // Slot for the hull GUID of versions 10 and later; Guid.Empty is written, and a value
            // that is read is not used further.
            Guid myHull = Guid.Empty;





            //Update Version bei Änderung
            //aktuelle Versionsnummer 14

            cb.HandleVersion(14);

            // SerializationVersion selects the layout. Each branch must keep the exact field order
            // of its version, because the same call sequence serves both reading and writing, and
            // IsWriteMode tells them apart.
            int currentVersion = cb.SerializationVersion;
            if (cb.SerializationVersion == 14) { 
                // Version 14 puts the override colour before the version 13 layout; the property
                // setter drops the 2D view when the value read differs.
                this._OverrideColor = cb.AddColor(_OverrideColor);
                // Tags are written from a copy of the set; when reading, they are merged into the
                // set the constructor created empty.
                if (cb.IsWriteMode())
                {
                    List<string> tempOwnAttValues = this._freeConstructionTags.ToList();
                    cb.AddGenericValueListString(ref tempOwnAttValues);
                }
                else
                {
                    List<string> tempOwnAttValues = new List<string>();
                    cb.AddGenericValueListString(ref tempOwnAttValues);
                    this._freeConstructionTags.UnionWith(tempOwnAttValues);
                }

                // From version 12 on the container is stored nullable, so a body whose container
                // was never created is written as null and gets a new one on first access after
                // reading.
                this.triContainer = cb.AddObjectNullable<TriangulationContainer>(triContainer);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                // The colour goes through _Color: writing stores the effective colour (override,
                // material or fallback), and reading sets only the fallback tempColor.
                _Color = cb.AddColor(_Color);
                cb.AddObject(this.Properties);
                // Enums travel as their integer values.
                this.myType = (volumeType)(cb.AddEnum((int)myType));
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
                this.volumeState = (closeStatus)(cb.AddEnum((int)this.volumeState));
                cb.AddObject(InternalReferenceID);
                cb.AddObject(this._specificStyle);
                cb.AddObject(_componentType);
                // The GUID is consumed only to keep the layout aligned.
                myHull = cb.AddGUID(myHull);
                cb.AddObject(this.myMaterial);
                if (cb.IsWriteMode())
                {
                    // The view itself is written only when FlagCalculateView2D is set; otherwise a
                    // null fills the slot, so the layout is the same either way.
                    if (FlagCalculateView2D)
                    {
                        isl_interface_commonDataBuildingObjectsView2D temp = cb.AddObjectNullable<isl_interface_commonDataBuildingObjectsView2D>(this.ObjectView2D);
                    }
                    else
                    {
                        cb.AddObjectNullable(null);
                    }
                }
                else
                {
                    // Reading always consumes the slot; a null or non-view entry leaves
                    // ObjectView2D null, and the next draw rebuilds it.
                    this.ObjectView2D = cb.AddObjectNullable(null) as isl_interface_commonDataBuildingObjectsView2D;
                }
                cb.AddBool(ref fillSurface2D);
            } 
            else if (cb.SerializationVersion == 13) {
                // Version 13 is the version 14 layout without the leading override colour.
                if (cb.IsWriteMode())
                {
                    List<string> tempOwnAttValues = this._freeConstructionTags.ToList();
                    cb.AddGenericValueListString(ref tempOwnAttValues);
                }
                else
                {
                    List<string> tempOwnAttValues = new List<string>();
                    cb.AddGenericValueListString(ref tempOwnAttValues);
                    this._freeConstructionTags.UnionWith(tempOwnAttValues);
                }

                this.triContainer = cb.AddObjectNullable<TriangulationContainer>(triContainer);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(_Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)(cb.AddEnum((int)myType));
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
                this.volumeState = (closeStatus)(cb.AddEnum((int)this.volumeState));
                cb.AddObject(InternalReferenceID);
                cb.AddObject(this._specificStyle);
                cb.AddObject(_componentType);
                myHull = cb.AddGUID(myHull);
                cb.AddObject(this.myMaterial);
                if (cb.IsWriteMode())
                {
                    if (FlagCalculateView2D)
                    {
                        isl_interface_commonDataBuildingObjectsView2D temp = cb.AddObjectNullable<isl_interface_commonDataBuildingObjectsView2D>(this.ObjectView2D);
                    }
                    else
                    {
                        cb.AddObjectNullable(null);
                    }
                }
                else
                {
                    this.ObjectView2D = cb.AddObjectNullable(null) as isl_interface_commonDataBuildingObjectsView2D;
                }
                cb.AddBool(ref fillSurface2D);
            }
            else if (cb.SerializationVersion == 12)
            {
                // Version 12 has no free tags but already stores the container as nullable.
                this.triContainer = cb.AddObjectNullable<TriangulationContainer>(triContainer);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(_Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)(cb.AddEnum((int)myType));
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
                this.volumeState = (closeStatus)(cb.AddEnum((int)this.volumeState));
                cb.AddObject(InternalReferenceID);
                cb.AddObject(this._specificStyle);
                cb.AddObject(_componentType);
                myHull = cb.AddGUID(myHull);
                cb.AddObject(this.myMaterial);
                if (cb.IsWriteMode())
                {
                    if (FlagCalculateView2D)
                    {
                        cb.AddObjectNullable<isl_interface_commonDataBuildingObjectsView2D>(this.ObjectView2D);
                    }
                    else
                    {
                        cb.AddObjectNullable(null);
                    }
                }
                else
                {
                    this.ObjectView2D = cb.AddObjectNullable(null) as isl_interface_commonDataBuildingObjectsView2D;
                }
                cb.AddBool(ref fillSurface2D);
            }

            else if (cb.SerializationVersion == 11)
            {
                // Versions 11 and older write the container through _Container, which creates one
                // if needed; version 11 is the first with the material link.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(this._Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)cb.AddEnum((int)this.myType);
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
                this.volumeState = (closeStatus)cb.AddEnum((int)this.volumeState);
                cb.AddObject(this.InternalReferenceID);
                cb.AddObject(this._specificStyle);
                cb.AddObject(_componentType);
                myHull = cb.AddGUID(myHull);
                cb.AddObject(this.myMaterial);
                if (cb.IsWriteMode())
                {
                    if (FlagCalculateView2D)
                    {
                        cb.AddObjectNullable<isl_interface_commonDataBuildingObjectsView2D>(this.ObjectView2D);
                    }
                    else
                    {
                        cb.AddObjectNullable(null);
                    }
                }
                else
                {
                    this.ObjectView2D = cb.AddObjectNullable(null) as isl_interface_commonDataBuildingObjectsView2D;
                }
                cb.AddBool(ref fillSurface2D);


            }
            else if (cb.SerializationVersion == 10)
            {
                // Version 10 adds the component type and the hull GUID, but has no material link.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(this._Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)cb.AddEnum((int)this.myType);
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
                this.volumeState = (closeStatus)cb.AddEnum((int)this.volumeState);
                cb.AddObject(this.InternalReferenceID);
                cb.AddObject(this._specificStyle);
                cb.AddObject(_componentType);
                myHull = cb.AddGUID(myHull);


                if (cb.IsWriteMode())
                {
                    if (FlagCalculateView2D)
                    {
                        cb.AddObjectNullable<isl_interface_commonDataBuildingObjectsView2D>(this.ObjectView2D);
                    }
                    else
                    {
                        cb.AddObjectNullable(null);
                    }
                }
                else
                {
                    this.ObjectView2D = cb.AddObjectNullable(null) as isl_interface_commonDataBuildingObjectsView2D;
                }
                cb.AddBool(ref fillSurface2D);

            }
            else if (cb.SerializationVersion == 9)
            {
                // Version 9 adds the 2D view slot and fillSurface2D after the reference ID.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(this._Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)cb.AddEnum((int)this.myType);
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
                this.volumeState = (closeStatus)cb.AddEnum((int)this.volumeState);
                cb.AddObject(this.InternalReferenceID);
                if (cb.IsWriteMode())
                {
                    if (FlagCalculateView2D)
                    {
                        cb.AddObjectNullable<isl_interface_commonDataBuildingObjectsView2D>(this.ObjectView2D);
                    }
                    else
                    {
                        cb.AddObjectNullable(null);
                    }
                }
                else
                {
                    this.ObjectView2D = cb.AddObjectNullable(null) as isl_interface_commonDataBuildingObjectsView2D;
                }
                cb.AddBool(ref fillSurface2D);
            }

            else if (cb.SerializationVersion == 8)
            {
                // Version 8 is the first that stores volumeState directly.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(this._Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)cb.AddEnum((int)this.myType);
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
                this.volumeState = (closeStatus)cb.AddEnum((int)this.volumeState);
                cb.AddObject(this.InternalReferenceID);
            }
            else if (cb.SerializationVersion == 7)
            {
                // Version 7 stores closedness as a bool, converted after the branches.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(this._Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)cb.AddEnum((int)this.myType);
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
                cb.AddBool(ref flag_closed_old);
                cb.AddObject(this.InternalReferenceID);

            }
            else if (cb.SerializationVersion == 6)
            {
                // Version 6 has the closed flag but no reference ID.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(this._Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)cb.AddEnum((int)this.myType);
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
                cb.AddBool(ref flag_closed_old);
            }
            else if (cb.SerializationVersion == 5)
            {
                // Version 5 adds DrawWithConnectedObject to the version 4 layout.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(this._Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)cb.AddEnum((int)this.myType);
                cb.AddBool(ref FlagCalculateView2D);
                cb.AddBool(ref this.DrawWithConnectedObject);
            }

            else if (cb.SerializationVersion == 4)
            {
                // Version 4 adds FlagCalculateView2D.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(_Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)cb.AddEnum((int)myType);
                cb.AddBool(ref FlagCalculateView2D);
            }
            else if (cb.SerializationVersion == 3)
            {
                // Version 3 adds the volume type.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(_Color);
                cb.AddObject(this.Properties);
                this.myType = (volumeType)cb.AddEnum((int)myType);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Version 2 adds the property list.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(_Color);
                cb.AddObject(this.Properties);
            }
            else if (cb.SerializationVersion == 1)
            {
                // Version 1 holds only container, name, volume and colour.
                cb.AddObject(_Container);
                cb.AddString(ref _Name);
                cb.AddDouble(ref _Volumen);
                _Color = cb.AddColor(_Color);
            }
            // Versions up to 7 store no state, so it is taken from the old flag; versions 1 to 5
            // never read the flag, so those bodies come back as notClosed.
            if (currentVersion <= 7)
            {
                if (flag_closed_old)
                {
                    this.volumeState = closeStatus.closed;
                }
                else
                {
                    this.volumeState = closeStatus.notClosed;
                }
            }
            // The base class's data follows this class's fields in every version.
            base.DefineSerializationData(cb);
        }
        #endregion

        #region garvotor_interface_drawable 
        /// <summary>
        /// Funktion diesr Objektes die per garvotor_interface_drawable angesprochen werden, um das Objekte bei den entsprechenden Schichtdefinitioenen entsprechend zu zeichnen.
        /// </summary>
        /// <param name="GL">Ausgabecontext</param>
        /// <returns>Zeichnung erfolgt im Standardverfahren wie im GOP (Geometrieobjektportal) üblich</returns>


        public override bool drawObject(localDisplayList GL)
        {
            // Passes the body as connected object only when DrawWithConnectedObject is set.
            if (DrawWithConnectedObject)
            {
                return this.drawObject(GL, this);
            }
            else
            {
                return this.drawObject(GL, null);
            }
        }

        /// <summary>
        /// Liefert die Farbe des Volumenkörpers
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Color GetObjectColor()
        {
                        // A layer colour, when the layer has one, wins over the body's own _Color;
                        // Color.Empty from getLayerColor means there is none.
                        System.Drawing.Color newcolor = this._Color;
            System.Drawing.Color temp = getLayerColor();
            if (temp != System.Drawing.Color.Empty)
            {
                newcolor = temp;
            }
            return newcolor;
        }
        /// <summary>
        /// Liefert die Transparenz der zeichnenden (3D) Geometrie
        /// </summary>
        /// <returns></returns>
        public int getObjectTransparency()
        {
            // Transparency comes from the layer material, not the body's own material; without a
            // layer material, or if looking it up fails, it is 0.
            int transparenz = 0;
            ObreDex.GARVOTORMaterial tempMat = getLayerMaterial();
            if (tempMat != null)
            {
                transparenz = tempMat._Transparenz;
            }
            return transparenz;
        }

        /// <summary>
        /// Zeichnet das Container-Objekt.
        /// </summary>
        public virtual bool drawObject(localDisplayList GL, Object connectedObject)
        {

            // Everything drawn until SetNoObjectsToSelectionLayer goes into the "VolumeObject3D"
            // selection layer, so the layer is reset at the end.
            DrawingLayer Ebene;
            Ebene = GL.AddSelectionLayerByObject("VolumeObject3D", "VolumeObject3D", "", "Volumenkörper");
            GL.SetFollowingObjectsToSelectionLayer("VolumeObject3D");
            
            if(this.FlagCalculateView2D)
            {
                // The view is rebuilt only when it is null, which the appearance setters and
                // transforms bring about.
                if (this.ObjectView2D == null)
                {
                    this.Calculate2DView();
                }
                this.ObjectView2D.IF_DrawObject(GL);
            }
            else
            {
                // Without the 2D flag the cached view is discarded.
                this.ObjectView2D = null;
            }
            // The 3D triangles are always drawn, with the body's material and override colour.
            this._Container.drawObjectOnly3D(GL,connectedObject, this._Material, this._OverrideColor);
            GL.SetNoObjectsToSelectionLayer();
            return true;
        }


        /// <summary>
        /// Berechnet einen 2D-View, der sich anhand der gesetzen Eigenschaften sowie zusätzlich von oben anschaut
        /// </summary>
        public void Calculate2DView()
        {
            // Uses GetObjectColor, so a layer colour takes precedence; fillSurface2D chooses
            // filled triangles from above or edge lines.
            Color temp = this.GetObjectColor();
            if(fillSurface2D)
            {
                CalculateNewColoredView2DFromAbove(ViewingOption2D.defaultView, temp);
            }
            else
            {
                this.CalculateEdgeView2D(ViewingOption2D.defaultView, temp);
            }

        }

        /// <summary>
        /// Berechnet einen neuen 2D-View aus den Kanten, deren angrenzende Dreiecke um mehr als 45 Grad zueinander geneigt sind
        /// </summary>
        /// <param name="col2D">Unabhängige Farbgebung der Linien im 2D</param>
        /// <param name="viewingOption">Darstellungsoption</param>

        public void CalculateEdgeView2D(ViewingOption2D viewingOption, Color col2D, double labelingSize = 0.25, string trianglePrefix = "D")
        {
            // Upward-facing triangles next to a processed edge, collected for the optional
            // triangulation overlay.
            List<garvotor_interface_triangle> neighbourTri = new List<garvotor_interface_triangle>();
            double winkel = 0;
            Vector3d nva = null, nvb = null;
            // +Z reference used to tell whether a triangle faces up or down.
            Vector3d initnv = new Vector3d(0, 0, 1);

            // A new view replaces any cached one.
            this.ObjectView2D = InterfaceCommonData._Instance.IF_CreateBuildingObjectsView2D();

            TriangulationNeighbourTool3D nbtool = new TriangulationNeighbourTool3D();
            nbtool.SetData(this._Container);
            foreach (TriangulationNeighbourTool3D.NeighbourEdge nbkante in nbtool.ListOfNeighbourEdges)
            {
                // Border edges have only one neighbour and are skipped.
                if (nbkante.NeighbourONE != null && nbkante.NeighbourTWO != null)
                {
                    Triangle t1 = nbkante.NeighbourONE.Original;
                    Triangle t2 = nbkante.NeighbourTWO.Original;
                    nva = t1.NormalVector;
                    nva = nva.Normalize();
                    nvb = t2.NormalVector;
                    nvb = nvb.Normalize();
                    // Angle between the two normals, converted to degrees. Example: a box's top
                    // and side give 90°, two coplanar top triangles give 0°.
                    winkel = Vector3d.Angle(nva, nvb);
                    winkel = (winkel * 180) / Math.PI;
                    // An edge is processed when it is steeper than 45° or when the triangulation
                    // option is set, but a line is added only in the 45° case further down.
                    if (winkel > 45 || (viewingOption & ViewingOption2D.triangulation) == ViewingOption2D.triangulation)
                    {
                        GeoPoint gp1, gp2;
                        gp1 = new GeoPoint(nbkante.StartPoint.X, nbkante.StartPoint.Y);
                        gp2 = new GeoPoint(nbkante.EndPoint.X, nbkante.EndPoint.Y);
                        // Edges that shrink to nearly a point in plan, such as vertical ones, are
                        // skipped.
                        if (GeoTool.Get().PointDistance(gp1, gp2) > 0.00001)
                        {
                            double angle1z = Vector3d.Angle(initnv, nva);
                            angle1z = (angle1z * 180) / Math.PI;
                            double angle2z = Vector3d.Angle(initnv, nvb);
                            angle2z = (angle2z * 180) / Math.PI;
                            Color linecolor;
                            // An edge between two triangles that both face more than 90° away from
                            // +Z lies on the underside and is drawn light grey; otherwise col2D is
                            // used and the upward-facing neighbours are collected.
                            if (angle1z > 90 && angle2z > 90)//beides gegendanheiten
                            {
                                linecolor = Color.LightGray;
                            }
                            else
                            {
                                linecolor = col2D;
                                if (angle1z < 90)
                                {
                                    if (!neighbourTri.Contains(t1))
                                    {
                                        neighbourTri.Add(t1);
                                    }
                                }
                                if (angle2z < 90)
                                {
                                    if (!neighbourTri.Contains(t2))
                                    {
                                        neighbourTri.Add(t2);
                                    }
                                }
                            }
                            if (winkel > 45)
                            {
                                this.ObjectView2D.IF_AddLine(gp1, gp2, linecolor);
                            }
                        }
                    }
                }
            }
            bool drawTriangulation = false;
            bool drawTriangulationLabels = false;
            drawTriangulation = (viewingOption & ViewingOption2D.triangulation) == ViewingOption2D.triangulation;
            drawTriangulationLabels = (viewingOption & ViewingOption2D.triangulationLabeling) == ViewingOption2D.triangulationLabeling;

            // The triangulation overlay is added only when requested and when at least one upward
            // triangle was collected; the hull list passed is empty.
            if (drawTriangulation && (neighbourTri.Count > 0))
            {
                this.ObjectView2D.IF_AddTriangulation(new List<garvotor_interface_triangulationNeighbourToolHullData>(), neighbourTri, col2D, col2D, drawTriangulation, drawTriangulationLabels, labelingSize, trianglePrefix);
            }
        }
        /// <summary>
        /// Berechnet einen neuen 2D-View der sich anhand der gesetzen Eigenschaften sowie zusätzlich von oben anschaut
        /// </summary>
        public void CalculateNewColoredView2DFromAbove()
        {
            // Default red colour with the default view option.
            this.CalculateNewColoredView2DFromAbove(ViewingOption2D.defaultView, System.Drawing.Color.Red);
        }

        public void CalculateNewColoredView2DFromAbove(ViewingOption2D viewingOption, Color col2D, double labelingSize = 0.25, string trianglePrefix = "D")
        {
            // true selects the view from above.
            this.CalculateNewColoredView2D(true, viewingOption, col2D, labelingSize, trianglePrefix);
        }
        private double getEdgeAngle(TriangulationNeighbourTool3D.NeighbourEdge edge)
        {
            // Angle in radians between the neighbours' normals; border edges return 0, so they
            // never pass a threshold.
            if (edge.NeighbourONE != null && edge.NeighbourTWO != null)
            {
                Triangle t1 = edge.NeighbourONE.Original;
                Triangle t2 = edge.NeighbourTWO.Original;

                Vector3d nva = t1.NormalVector.Normalize();

                Vector3d nvb = t2.NormalVector;
                nvb = nvb.Normalize();
                return Vector3d.Angle(nva, nvb);
            }
            return 0;
        }

        /// <summary>
        /// Liefert alle freien Kanten des Containers
        /// </summary>
        public List<TriangulationNeighbourTool3D.HullData> getFreeHulls()
        {
            // Each returned hull is a closed loop of border edges, computed by the neighbour
            // tool's CalculateHulls.
            TriangulationNeighbourTool3D nbtool = new TriangulationNeighbourTool3D();
            nbtool.SetData(_Container);
            nbtool.CalculateHulls();
            return nbtool.OwnHullData.ListOfHulls;
        }
        /// <summary>
        /// Liefert die winkel mässig größen Kanten als DisplayEdge inkl. Ihres Abweichunswinkel zureuck
        /// </summary>
        /// <returns></returns>
        public List<TriangulationNeighbourTool3D.displayEdge> getSignificantEdges(double minAngleRAD)
        {
            List<TriangulationNeighbourTool3D.displayEdge>  returnValue = new List<TriangulationNeighbourTool3D.displayEdge>();
            // Keeps multiple edges unique: the same internal edge reported by several neighbour
            // edges is added only once.
            Dictionary<valtenia.VectorGeometry.Edge, TriangulationNeighbourTool3D.displayEdge> guard = new Dictionary<valtenia.VectorGeometry.Edge, TriangulationNeighbourTool3D.displayEdge>();
            TriangulationNeighbourTool3D.displayEdge newEdge  = null;
            TriangulationNeighbourTool3D nbtool = new TriangulationNeighbourTool3D();
            nbtool.SetData(_Container);
            foreach (TriangulationNeighbourTool3D.NeighbourEdge nbkante in nbtool.ListOfNeighbourEdges)
            {
                // Order of classification: border, then multiple edge, then orientation change,
                // then angle; each edge gets only the first type that applies.
                if (nbkante.IsBorderEdge())
                {
                    newEdge = new TriangulationNeighbourTool3D.displayEdge(nbkante, TriangulationNeighbourTool3D.displayEdgeType.border);
                    returnValue.Add(newEdge);
                }
                else
                {
                    newEdge = nbtool.getMultipleEdge(nbkante);
                    if (newEdge != null)
                    {
                        if (!guard.ContainsKey(newEdge.internalEdge))
                        {
                            guard.Add(newEdge.internalEdge, newEdge);
                            returnValue.Add(newEdge);
                        }
                    }
                    else if (nbkante.NeighbourONE.IsForwardOrientation((TriangulationPoint)nbkante.StartPoint, (TriangulationPoint)nbkante.EndPoint) == nbkante.NeighbourTWO.IsForwardOrientation((TriangulationPoint)nbkante.StartPoint, (TriangulationPoint)nbkante.EndPoint))
                    {
                        // Both neighbours run start to end in the same direction, so the
                        // orientation flips across this edge.
                        newEdge = new TriangulationNeighbourTool3D.displayEdge(nbkante, TriangulationNeighbourTool3D.displayEdgeType.change);
                        returnValue.Add(newEdge);
                    }
                    else if (getEdgeAngle(nbkante) > minAngleRAD)
                    {
                        // The remaining edges count only when their normals differ by more than
                        // minAngleRAD, in radians.
                        newEdge = new TriangulationNeighbourTool3D.displayEdge(nbkante, TriangulationNeighbourTool3D.displayEdgeType.edge);
                        returnValue.Add(newEdge);
                    }
                }
            }
            return returnValue;
        }

        public bool getMiddleAxis(out GeoObjectPolyline3D retLine, double standardWidth, out string mssg)
        {
            mssg = "";
            // The top outline must be a closed four-sided polyline: five points with the start
            // repeated.
            GeoObjectPolyline3D topPoly = getBaseOrTopEdges(true);
            retLine = null;
            if (topPoly.PL.Count != 5)
            {
                mssg = "Körper hat mehr als zwei gesicherte Kantenpunkte je span...abbrechen";
                return false;
            }
            retLine = new GeoObjectPolyline3D();
            List<double> topPlongsSingle = new List<double>();
            // Side lengths in plan: side i runs from point i to point i+1.
            for (int count = 1; count < 5; count++)
            {
                // Calculate distance between n and n+1
                topPlongsSingle.Add(GeoTool.Get().PointDistance(topPoly.PL[count - 1], topPoly.PL[count]));
            }
            if (topPlongsSingle.Count != 4)
            {
                mssg = "Körper hat nicht vier Kanten... abbrechen";
                return false;
            }
            //test if opposite edges have the same distance
            if (Math.Abs(topPlongsSingle[0] - topPlongsSingle[2]) > 0.001 || Math.Abs(topPlongsSingle[1] - topPlongsSingle[3]) > 0.001)
            {
                mssg = "Körper ist nicht rechteckig... abbrechen";
                return false;
            }
            // Chooses which pair of opposite sides to bisect: a side matching standardWidth within
            // 0.001 and longer than its neighbour selects its pair, otherwise the shorter pair is
            // used. Example: sides 2, 5, 2, 5 with standardWidth 5 give useFirst false (sides 1
            // and 3); with no matching width, useFirst is true (the 2 m sides).
            bool useFirst = true;
            if (Math.Abs(topPlongsSingle[1] - standardWidth) < 0.001 && topPlongsSingle[0] < topPlongsSingle[1])
            {
                useFirst = false;
            }
            else if (Math.Abs(topPlongsSingle[0] - standardWidth) < 0.001 && topPlongsSingle[1] < topPlongsSingle[0])
            {
                useFirst = true;
            }
            else if (topPlongsSingle[0] < topPlongsSingle[1])
            {
                useFirst = true;
            }
            else
            {
                useFirst = false;
            }

            // The axis joins points on the two chosen opposite sides, each placed at half that
            // side's length from its start point.
            if (useFirst)
            {
                retLine.PL.Add(GeoTool.Get().InterpolPoint3D(topPoly.PL[0], topPoly.PL[1], topPlongsSingle[0] / 2));
                retLine.PL.Add(GeoTool.Get().InterpolPoint3D(topPoly.PL[2], topPoly.PL[3], topPlongsSingle[2] / 2));
            }
            else
            {
                retLine.PL.Add(GeoTool.Get().InterpolPoint3D(topPoly.PL[1], topPoly.PL[2], topPlongsSingle[1] / 2));
                retLine.PL.Add(GeoTool.Get().InterpolPoint3D(topPoly.PL[3], topPoly.PL[4], topPlongsSingle[3] / 2));
            }
            return true;
        }
        /// <summary>
        /// Liefert den Mittelpunkt des ersten TopPolygons
        /// </summary>
        /// <returns></returns>
        public GeoPoint3D getCenterPointOfTop()
        {
            GeoObjectPolyline3D topPoly = this.getBaseOrTopEdges(true);
            GeoPoint3D returnValue = new GeoPoint3D();
            GeoPoint centerPoint = new GeoPoint();
            // Plan position comes from the gravity point of the 2D outline.
            topPoly.Create2DPolyline().CalculateGravityPoint(ref centerPoint);
            returnValue.set(centerPoint);
            double z=0;
            // Z is the mean of the corners without the repeated closing point, rounded to 3
            // decimals. Example: corner heights 1, 1, 2, 2 (plus the repeat) give 1.5.
            for (int i = 0; i < topPoly.PL.Count-1;i++)
            {
                z += topPoly.PL[i].Z;
            }
            returnValue.Z = Math.Round(z/(topPoly.PL.Count-1),3);
            return returnValue;
        }


        /// <summary>
        /// Holt die Topkanten des Volumens als GeoPolylinie und sortiert aus
        /// </summary>
        /// <returns></returns>
        public GeoObjectPolyline3D getBaseOrTopEdges(bool isTop)
        {
            GeoObjectPolyline3D returnValue = new GeoObjectPolyline3D();
            // Only triangles almost parallel to the horizontal (exact-plane mode) are used, facing
            // down for the base and up for the top.
            List<Triangle> triUnteres = getTrianglesFromBottomOrTop(!isTop,true);
            TriangulationContainer topContainer = createTriangulationContainer(triUnteres);
            //Hullberechnung
            TriangulationNeighbourTool hulltool = new TriangulationNeighbourTool();
            hulltool.SetData(topContainer);
            hulltool.CalculateHulls();
            // Only the first hull is returned; without any hull the result is an empty polyline.
            if (hulltool.OwnHullData.ListOfHulls.Count > 0)
            {
                returnValue = hulltool.OwnHullData.ListOfHulls[0].CreatePolyline3D();
            }
            return returnValue;
        }

        /// <summary>
        /// Liefert das Boden- area des volumenObjektes
        /// </summary>
        /// <returns></returns>
        public poylgonDataArea getBasePoly()
        {
            // Base outline named after the body.
            poylgonData baseData = new poylgonData(getBaseOrTopEdges(false));
            baseData.polyName = this._Name;
            return new poylgonDataArea(baseData);
        }

        /// <summary>
        /// Holt bzw. berechnet das unter- oder oberflächen dreieicksnetz des Volumenobjektes
        /// </summary>
        /// <param name="isBottom">wahr zurückgegebenen Dreiecksnetz beschreibt die untere Fläche</param>
        /// <returns></returns>
        public TriangleGroup getBottomOrTopSurface(bool isBottom)
        {
            // Uses the wide selection (normals within 90° of the pole), unlike getBaseOrTopEdges.
            TriangleGroup retGroup = new TriangleGroup();
            retGroup.Name = this._Name;
            if (isBottom)
            {
                retGroup.Name += " Unteransicht";
            }
            else
            {
                retGroup.Name += " Oberansicht";
            }
            retGroup.AddTriangles(getTrianglesFromBottomOrTop(isBottom));
            return retGroup;
        }

        /// <summary>
        /// Liefert das Boden-area des volumenObjektes
        /// </summary>
        /// <returns></returns>
        private List<Triangle> getTrianglesFromBottom()
        {
            return getTrianglesFromBottomOrTop(true, false);
        }
        /// <summary>
        /// Liefert das Unter- oder Oberflächen-Dreiecksnetz des Volumens
        /// </summary>
        /// <returns></returns>
        private List<Triangle> getTrianglesFromBottomOrTop(bool isBottom)
        {
            return getTrianglesFromBottomOrTop(isBottom, false);
        }
        /// <summary>
        /// Holt die dem Pol am nächsten im Winkelmaß liegenden Dreiecke
        /// </summary>
        /// <param name="onlyExactPlane"></param>
        /// <returns></returns>
        public List<Triangle> getTrianglesFromTop(bool onlyExactPlane = false)
        {
            return getTrianglesFromBottomOrTop(false, onlyExactPlane);
        }
        /// <summary>
        /// Holt die dem tiefsten am nächsten im Winkelmaß liegenden Dreiecke
        /// </summary>
        /// <param name="onlyExactPlane"></param>
        /// <returns></returns>
        public List<Triangle> getTrianglesFromBottom(bool onlyExactPlane = false)
        {
            return getTrianglesFromBottomOrTop(true, onlyExactPlane);
        }
        private List<Triangle> getTrianglesFromBottomOrTop(bool isBottom, bool onlyExactPlane)
        {

            List<Triangle> returnList = new List<Triangle>();
            Vector3d pol = null;
            // About one degree in radians: triangles whose angle lies within this band around the
            // threshold are left out.
            double deltaAngleRAD = 0.0175;
            if (isBottom)
            {
                pol = new Vector3d(0, 0, -1);
            }
            else
            {
                pol = new Vector3d(0, 0, 1);
            }
            Vector3d nv = null;
            // By default the threshold is 90°: every triangle whose normal points into the chosen
            // hemisphere counts, apart from nearly vertical ones.
            double angle = 0, halfRAD = (Math.PI / 2);
            if (onlyExactPlane)
            {
                // Exact-plane mode lowers the threshold to 0.05 rad; together with the band, only
                // normals less than 0.0325 rad from the pole remain.
                halfRAD = 0.05;
            }
            foreach (Triangle t in this._Container.GetCompleteTriangleList())
            {
                nv = t.NormalVector.Normalize();
                angle = Vector3d.Angle(pol, nv);
                // Example in exact-plane mode: a tilt of 0.03 rad is 0.02 from the threshold and
                // is kept; a tilt of 0.035 rad is 0.015 from it, falls into the band and is
                // dropped.
                if (!(Math.Abs(angle - halfRAD) < deltaAngleRAD))
                {
                    if (angle < halfRAD)
                    {
                        returnList.Add(t); 
                    }
                }
            }
            return returnList;
        }
        #region 2dView
        /// <summary>
        /// Berechnet einen neuen 2D-View der sich anhand der gesetzen Eigenschaften sowie zusätzlich von unter anschaut
        /// </summary>
        /// <param name="col2D">Unabhängige Farbgebung der Linien im 2dD</param>
        public void CalculateNewColoredView2DFromUnderneath(ViewingOption2D viewingOption, Color col2D, double labelingSize = 0.25, string trianglePrefix = "D")
        {
            this.CalculateNewColoredView2D(false, viewingOption, col2D, labelingSize, trianglePrefix);
        }

        protected virtual void CalculateNewColoredView2D(bool fromAbove, ViewingOption2D viewingOption, Color col2D, double labelingSize = 0.25, string trianglePrefix = "D")
        {
            // get2DSurfaceStyle may overwrite col2D and returns the surface style to use, or null.
            ObreDex.GARVOTORStyleSurface style2D = this.get2DSurfaceStyle(ref col2D);
            this.ObjectView2D = InterfaceCommonData._Instance.IF_CreateBuildingObjectsView2D();

            // Without a style, lines are black and faces use the body colour; the viewing flags
            // select the triangulation and its labels.
            ObjectView2D.AddTriangles(this._Container.EnumerateAllTriangles().ToList(), fromAbove, style2D?.FlaecheLinienfarbe ?? Color.Black, style2D?.Flaechenfarbe ?? this._Color, viewingOption.HasFlag(ViewingOption2D.triangulation), fillSurface2D, viewingOption.HasFlag(ViewingOption2D.triangulationLabeling), labelingSize, trianglePrefix);
        }

        /// <summary>
        /// Berechnet von den gefundenen Kanten Linienobjekte
        /// </summary>
        /// <param name="nbtool"></param>
        /// <returns></returns>
        protected List<GeoLine> calculateEdgeLinesForView2D(TriangulationNeighbourTool3D nbtool)
        {
            List<GeoLine> returnValue = new List<GeoLine>();
            // Same rule as CalculateEdgeView2D (normal angle over 45° and more than 0.00001 in
            // plan), returning plain lines without colours or collected triangles.
            foreach (TriangulationNeighbourTool3D.NeighbourEdge nbkante in nbtool.ListOfNeighbourEdges)
            {
                if (nbkante.NeighbourONE != null && nbkante.NeighbourTWO != null)
                {
                    Triangle t1 = nbkante.NeighbourONE.Original;
                    Triangle t2 = nbkante.NeighbourTWO.Original;
                    Vector3d nva = t1.NormalVector;
                    nva = nva.Normalize();
                    Vector3d nvb = t2.NormalVector;
                    nvb = nvb.Normalize();
                    double winkel = Vector3d.Angle(nva, nvb);
                    winkel = (winkel * 180) / Math.PI;
                    if (winkel > 45)
                    {
                        GeoPoint gp1, gp2;
                        gp1 = new GeoPoint(nbkante.StartPoint.X, nbkante.StartPoint.Y);
                        gp2 = new GeoPoint(nbkante.EndPoint.X, nbkante.EndPoint.Y);
                        if (GeoTool.Get().PointDistance(gp1, gp2) > 0.00001)
                        {
                            returnValue.Add(new GeoLine(gp1, gp2));
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Berechnet 2D-Plot der sich bei einem 2D-Schnitt ergibt
        /// </summary>
        /// <param name="plane">Schnittplan</param>
        /// <param name="col2D">Darstellungsfarbe im 2D</param>
        public void CalculateNewColoredView2DAtPlaneCut(PlaneDefinition plane, Color col2D)
        {
            // A null plane definition leaves the current 2D view unchanged.
            if (plane != null)
            {
                this.CalculateNewColoredView2DAtPlaneCut(plane.GetInternalPlane(), col2D); ;
            }
        }
        /// <summary>
        /// Berechnet 2D-Plot der sich bei einem 2D-Schnitt bestimmt
        /// </summary>
        /// <param name="plane">Schnittebene</param>
        /// <param name="col2D"></param>


        public void CalculateNewColoredView2DAtPlaneCut(valtenia.VectorGeometry.Plane plane, Color col2D)
        {
            // The cut runs on a separate container filled from the complete triangle list.
            TriangulationContainer planarContainer = new TriangulationContainer();
            planarContainer.CopyData(this._Container.GetCompleteTriangleList());
            this.CalculateNewColoredView2DAtPlaneCut(planarContainer, plane, col2D);
        }

        /// <summary>
        /// Schneidet den Container mit der Ebene und übernimmt die Schnittlinien als Polylinien in den 2D-View
        /// </summary>
        /// <param name="triContainer"></param>
        /// <param name="plane"></param>
        /// <param name="col2D"></param>
        protected virtual void CalculateNewColoredView2DAtPlaneCut(TriangulationContainer triContainer, valtenia.VectorGeometry.Plane plane, Color col2D)
        {
            ObreDex.GARVOTORStyleSurface style2D = this.get2DSurfaceStyle(ref col2D);
            this.ObjectView2D = InterfaceCommonData._Instance.IF_CreateBuildingObjectsView2D();

            // Cut segments come unordered, and ConstructFromUnorderedSegments chains them into
            // polylines.
            var cutLines = triContainer.CutOnPlane(plane);
            var polylines = Polyline.ConstructFromUnorderedSegments(cutLines);
            foreach (var polyline in polylines)
            {
                var line = new GeoObjectPolyline();
                line.AddPolyline(polyline);
                // A surface style takes precedence; otherwise the line is black and the fill is
                // col2D.
                if (style2D != null)
                {
                    ObjectView2D.IF_AddPolyline(line, style2D);
                }
                else
                {
                    ObjectView2D.IF_AddPolyline(line, Color.Black, col2D);
                }
            }
        }



        /// <summary>
        /// Setzt die Linien- und Flächenfarbe für 2D-Schnitte und -Transformationen von Innen- nach Außen.
        /// 1. Layerfarbe
        /// 2. Layermaterial
        /// 3. spezifischer Style
        /// </summary>
        /// <param name="col2D">Farbe für 2D-Dartsellung</param>
        private ObreDex.GARVOTORStyleSurface get2DSurfaceStyle(ref Color col2D)
        {
            // Starts with no style; each later source overrides both col2D and the style.
            ObreDex.GARVOTORStyleSurface _style2D = null;

            Color newcolor = this.getLayerColor();
            if (newcolor != System.Drawing.Color.Empty)
            {
                // A layer colour is the lowest priority.
                col2D = newcolor;
            }

            ObreDex.GARVOTORMaterial tempMat = this.getLayerMaterial();
            if (tempMat != null)
            {
                // A layer material overrides the layer colour and brings its own surface style.
                _style2D = tempMat._SurfaceStyle;
                col2D = tempMat._Farbe;
            }

            // A specific surface style wins over everything; a specific style of another kind is
            // ignored here.
            var LocalStyle = this._specificStyle.GetStyle() as ObreDex.GARVOTORStyleSurface;
            if (LocalStyle != null)
            {
                _style2D = LocalStyle;
                col2D = _style2D.Flaechenfarbe;
            }

            return _style2D;
        }
        /// <summary>
        /// Creiert aus der dreiecksliste einen TriangulationsContainer
        /// </summary>
        /// <param name="trilist"></param>
        /// <returns></returns>
        private TriangulationContainer createTriangulationContainer(List<Triangle> trilist)
        {
            TriangulationContainer nc = new TriangulationContainer();
            TriangleGroup ng = nc.GetStandardSolidgroup();
            // All triangles go into the new container's standard solid group.
            foreach (Triangle t in trilist) { nc.AddTriangle(ng, t); }
            return nc;
        }
        #endregion
        #endregion

        /// <summary>
        /// holt die Layerfarbe
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Color getLayerColor()
        {
            System.Drawing.Color returnvalue = System.Drawing.Color.Empty;
            try
            {
                if (OriginalLayerDefinition != null)
                {
                    returnvalue = OriginalLayerDefinition.IF_GetFarbe();
                }
            }
            catch
            {
                // An exception from the layer definition gives Color.Empty, the same result as
                // having no layer.
                returnvalue = Color.Empty;
            }
            return returnvalue;
        }
        /// <summary>
        ///holt die Layermaterial
        /// </summary>
        /// <returns></returns>
        public ObreDex.GARVOTORMaterial getLayerMaterial()
        {
            ObreDex.GARVOTORMaterial returnvalue = null;
            try
            {
                if (OriginalLayerDefinition != null)
                {
                    returnvalue = OriginalLayerDefinition.IF_GetMaterial();
                }
            }
            catch
            {
                
            }
            // An exception while reading the layer material leaves null, the same result as having
            // no material.
            return returnvalue;
        }

        /// <summary>
        /// Builds a new property-grid snapshot on every call.
        /// </summary>
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info) =>
            graphicInteractivePropertyData.Create(new PropertyData(this));


        ///<summary>
        ///Berechnet das Volumen nach REB; ist der Körper nicht geschlossen, wird es über Prismen ermittelt
        ///</summary> 
        public double getREBVolume(out double area, out bool isPrism)
        {
            double returnValue = 0;
            area = 0;
            isPrism = false;
            // Top triangles by quantity type supply the plan area in both branches.
            IEnumerable<Triangle> top = _Container.GetTrianglesByQtyType(TriangleGroupQuantityTypes.Top, true);
            // A closed body gets its exact volume, with the area taken as the plan area of its top
            // triangles.
            if (volumeState == closeStatus.closed)
            {
                returnValue = this._Container.CalculateVolume();
                if(top != null)
                {
                    area = top.CalculateArea2D();
                }
               
            }
            else
            {
                IEnumerable<Triangle> bottom = _Container.GetTrianglesByQtyType(TriangleGroupQuantityTypes.Bottom, true);
                // A body that is not closed is estimated from prisms, between top and bottom
                // surfaces when both exist and from the body itself otherwise, and isPrism is set
                // to true.
                if(top != null && bottom != null)
                {
                    returnValue = simplePrismCalculation.calculateVolumeByPrisms(top, bottom);
                    area = top.CalculateArea2D();
                }
                else
                {
                    returnValue = simplePrismCalculation.calculateVolumeByPrisms(this, out area);
                }
                isPrism = true;
            }
            
            return returnValue;
        }



        public void GetInternalTriangulationData(garvotor_interface_triangulation_data data)
        {
            // Adds this container as the newest entry; GetLastContainer then returns that entry so
            // the properties can be attached.
            data.AddTriangulationContainer(this._Container, this._Name, this._Color);

            var cont = data.GetLastContainer();
            // Gross surface is the 3D area of all triangles.
            cont.Properties.Get().SetProperty(PROP_NAME_BRUTTOOBERFLAECHE, this._Container.CalculateArea3D());
            double vol, area;
            bool isPrism;
            vol = getREBVolume(out area, out isPrism);

            if(isPrism)
            { 
                // Marks the volume as a prism estimate.
                cont.Properties.Get().ListOfProperties.Add(new PropertyString() { Name = "TransientWarning", Value = "GeneratedByRectangularHull"});
            }

            cont.Properties.Get().ListOfProperties.Add(new PropertyDouble() { Name = PROP_NAME_BRUTTOVOLUMEN, Value = Math.Round(vol, 3) });
            // Average height is volume divided by plan area, and only for a positive area; 12 m³
            // over 4 m² gives 3 m.
            if (area > 0)
            {
                cont.Properties.Get().ListOfProperties.Add(new PropertyDouble() { Name = "Durchschnitts-Höhe [m]", Value = Math.Round(vol / area, 3) });
            }
            // A length is added only for extended containers that have a length representation.
            if (this._Container is TriangulationContainerExtended)
            {
                if (((TriangulationContainerExtended)this._Container).LengthRepresentation != null)
                {
                    cont.Properties.Get().ListOfProperties.Add(new PropertyDouble { Name = PROP_NAME_BRUTTOLAENGE, Value = Math.Round(((TriangulationContainerExtended)this._Container).LengthRepresentation.GetLength3D(), 3) });
                }
            }

            foreach (PropertyBase pb in this.Properties.Get().ListOfProperties)
            {
                // Own properties with the reserved names are skipped so the computed values stay
                // alone; empty values are skipped as well.
                if (pb.Name != PROP_NAME_BRUTTOOBERFLAECHE &&
                    pb.Name != PROP_NAME_BRUTTOVOLUMEN &&
                    pb.Name != PROP_NAME_BRUTTOLAENGE)
                {
                    if (pb.GetValueString() != string.Empty)
                    {
                        cont.Properties.Get().ListOfProperties.Add(pb.CloneBase());
                    }
                }
            }
        }

        public List<GeoObjectPolyline> GetView2DPolylines()
        {
            List<GeoObjectPolyline> result = new List<GeoObjectPolyline>();

            // Returns an empty list when no view is cached; it does not compute one.
            if (ObjectView2D != null)
            {
                foreach (isl_interface_commonDataBuildingObjectsView2D_ObjectBase objBase in ObjectView2D.IF_GetViewObjectList())
                {
                    foreach (garvotor_interface_geoObjectPolyline polyline in objBase.IF_GetPolylines())
                    {
                        // The cast requires the view's polylines to be GeoObjectPolyline
                        // instances.
                        GeoObjectPolyline polylineConverted = (GeoObjectPolyline)polyline;
                        result.Add(polylineConverted);
                    }
                }
            }
            return result;
        }

        public void clearEmptyPropertys()
        {
            // Removes every property whose value string is empty.
            this.Properties.Get().ListOfProperties.RemoveWhere(p => p.GetValueString() == String.Empty);
        }


        /// <summary>
        /// Fügt eine Zusatzproperty zur allgemeinen List der Eigenschaften an bzw. setzt den Wert einer vorhandenen String-Eigenschaft gleichen Namens.
        /// Die Eigenschaft muss einen nichtleeren Namen und Wert haben.
        /// </summary>
        /// <param name="pName">neuer Name (bzw. Zusatzinformation) der zusätzlichen Eigenschaft</param>
        /// <param name="pValue">Wert der hinzuzufügenden Eigenschaft</param>

        public void addPropertyStringWithCheck(string pName, string pValue, bool setFix = false)
        {
            // An empty name or value shows a message box and adds nothing.
            if (pName == string.Empty || pValue == string.Empty)
            {
                MessageInterface.Instance.ShowMessageBox("Empty propertys found! Property cannot be added!", "addProperty: Error!");
                return;
            }
            // The first string property with this name is updated in place; properties of other
            // types with the same name are not matched.
            foreach (PropertyBase pb in this.Properties.Get().ListOfProperties)
            {
                if (pb is PropertyString)
                {
                    if (pb.Name == pName)
                    {
                        pb.SetValue(pValue);
                        return;
                    }
                }
            }
            this.addPropertyString(pName, pValue, setFix);
        }
        public void addPropertyString(string pName, string pValue, bool setFix = false)
        {
            // Adds without checking for an existing property of the same name.
            if (pName != string.Empty)
            {
                if (pValue != string.Empty)
                {
                    PropertyString prString = new PropertyString(pName, pValue, "", true, setFix);
                    this.Properties.AddProperty(prString);
                    return;
                }
            }
            MessageInterface.Instance.ShowMessageBox("Empty propertys found! Property cannot be added!", "addProperty: Error!");
        }
        public void addPropertyDouble(string pName, double pval, bool setFix = false)
        {
            // Only the name is checked; any double value, 0 included, is accepted.
            if (pName != string.Empty)
            {
                PropertyDouble prDouble = new PropertyDouble(pName, pval, string.Empty, true, setFix);
                this.Properties.AddProperty(prDouble);
                return;
            }
            MessageInterface.Instance.ShowMessageBox("Empty propertys found! Property cannot be added!", "addProperty: Error!");
        }


        public void clearSideTriangles()
        {
            // Empties the standard side group only; other groups keep their triangles.
            _Container.GetStandardSideGroup().Clear();
        }

        public void AddSideTriangles(TriangulationContainer source)
        {
            var destionationTriangleGroup = _Container.GetStandardSideGroup();

            foreach (Triangle t in source.GetCompleteTriangleList())
            {
                // Only triangles currently in use are copied.
                if(t.IsCurrentlyUsedTriangle)
                {
                    _Container.AddTriangle(destionationTriangleGroup, t);
                }
            }
        }

        public void AddTriangles(TriangulationContainer source)
        {
            var destionationTriangleGroup = _Container.GetStandardSolidgroup();

            foreach (Triangle t in source.GetCompleteTriangleList())
            {
                if (t.IsCurrentlyUsedTriangle)
                {
                    _Container.AddTriangle(destionationTriangleGroup, t);
                }
            }
        }

        public void AddTriangles(TriangulationContainer source, CoordinateSystemTool.CoordinateSystem3D coordsys)
        {
            var destionationTriangleGroup = _Container.GetStandardSolidgroup();
            // The same three point objects serve every triangle: each vertex is copied in,
            // transformed by TransformOut and then passed to AddTriangle.
            GeoPoint3D nP1 = new GeoPoint3D(), nP2 = new GeoPoint3D(), nP3 = new GeoPoint3D();
            foreach (Triangle t in source.GetCompleteTriangleList())
            {
                if (t.IsCurrentlyUsedTriangle)
                {
                    nP1.setCoord(t.Vertex1.X,t.Vertex1.Y,t.Vertex1.Z);
                    nP2.setCoord(t.Vertex2.X, t.Vertex2.Y, t.Vertex2.Z);
                    nP3.setCoord(t.Vertex3.X, t.Vertex3.Y, t.Vertex3.Z);
                    coordsys.TransformOut(nP1);
                    coordsys.TransformOut(nP2);
                    coordsys.TransformOut(nP3);
                    bool temp =  _Container.AddTriangle(destionationTriangleGroup, nP1, nP2, nP3);
                }
            }
        }
        public IReadOnlyList<GeoObjectPolyline> GetHulls()
        {
            // Outlines computed from all triangles.
            return this._Container.EnumerateAllTriangles().GetHulls(true);
        }
        public GeoObjectPolyline GetLargestHull()
        {
            return this._Container.EnumerateAllTriangles().GetLargestHull(true);
        }
        #region object information/islinterfaceobjectinformation
        public virtual void IF_GetObjectInformation(garvotor_interface_objectInformationCallback cb)
        {
            StringBuilder obinf_builder = new StringBuilder();
            // A closed body shows its volume, computed if the cached value is near zero; notClosed
            // and undefined show a status text; any other state, open included, throws
            // InvalidOperationException.
            switch (this.volumeState)
            {
                case closeStatus.closed:
                    obinf_builder.AppendLine("Volumenobjekt" + System.Environment.NewLine + "Name: " + this._Name + System.Environment.NewLine + "Volumen: " + garvotorFormat.format(this.CalculateVolumeIfNecessary(), 3) + " m³");
                    break;
                case closeStatus.notClosed:
                    obinf_builder.AppendLine("Volumenobjekt" + System.Environment.NewLine + "Name: " + this._Name + System.Environment.NewLine + "aktuell kein Volumenobjekt");
                    break;
                case closeStatus.undefined:
                    obinf_builder.AppendLine("Volumenobjekt" + System.Environment.NewLine + "Name: " + this._Name + System.Environment.NewLine + "bisher nicht überprüft - (Volumenobjekt wird bei Bedarf neu überprüft)");
                    break;
                default:
                    throw new System.InvalidOperationException();
            }

            #region keine_komponente
            // Without a component only a note is added; otherwise its own properties,
            // construction-material properties and attribute presets follow, each section only
            // when it is not empty.
            if (ComponentType == null)
            {
                obinf_builder.AppendLine("Keine Komponentenzuweisung");
            }
            #endregion
            else
            {
                obinf_builder.AppendLine(Environment.NewLine + "Komponente: " + this.ComponentType.Name + " mit folgenden zusätzlichen Eigenschaften");
                var ownProperties = ComponentType.GetOwnProperties().ToList();
                if (ownProperties.Count > 0)//conditional prio 1
                {
                    foreach (PropertyBase pb in ownProperties)
                    {
                        obinf_builder.AppendLine("" + pb.GetDisplayString());
                    }
                }
                var basePropertys = this.ComponentType.ConstructionMaterialProperties;
                if (basePropertys.Count > 0)//conditional prio 2
                {
                    obinf_builder.AppendLine("Komponente: " + ComponentType.Name + " mit folgenden Konstruktionswerkstoffeigenschaften");
                    foreach (PropertyBase pb in basePropertys)
                    {
                        obinf_builder.AppendLine("" + pb.GetDisplayString());
                    }
                }


                var prsProperties = this.ComponentType.AttributePresetProperties;
                #region Attributvorgaben
                if (prsProperties.Count > 0)//conditional prio 3
                {
                    obinf_builder.AppendLine("Komponente: " + ComponentType.Name + " mit folgenden Attributvorgaben");
                    foreach (PropertyBase pb in prsProperties)
                    {
                        obinf_builder.AppendLine("" + pb.GetDisplayString());
                    }
                    #endregion
                }
            }
            
            // The body's own properties come last.
            if (Properties.Get().ListOfProperties.Count > 0)
            {
                obinf_builder.AppendLine("Eigenschaften des Objektes: ");
                foreach (PropertyBase pb in Properties.Get().ListOfProperties)
                {
                    obinf_builder.AppendLine("" + pb.GetDisplayString());
                }
            }


            // The whole text is handed over as the object name.
            cb.IF_SetObjectName(obinf_builder.ToString());
        }

        #endregion

        public void Transform(transformationDefinitionBase transformation)
        {
            // Transforms the triangles and drops the cached 2D view so the next draw rebuilds it.
            this._Container.Transform(transformation);
            this.ObjectView2D = null;
        }

        public void TransformProject(transformationDefinitionBase transformation)
        {
            // Same steps as Transform.
            this._Container.Transform(transformation);
            this.ObjectView2D = null;
        }
        ///<summary>
        ///Liefert die InternalReference-ID des Volumens
        ///</summary> 
        public GUIDReferenceID GetID()
        {
            return InternalReferenceID;
        }


        #region CPIexportFunctions
        ///<summary>
        ///writes data for cpixml export ...
        ///</summary> 
        public CpixmlExportTool.Volume CreateCPIVolume(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
        {
            CpixmlExportTool.Volume volPart = null;
            var containerList = new garvotor_interface_triangulation_data();
            // Collects the triangulation data with its computed properties;
            // GetInternalTriangulationData adds one container.
            this.GetInternalTriangulationData(containerList);

            if (containerList.ContainerList.Count > 0)
            {
                // One CPIXML volume per container; the returned value is the last volume created,
                // or null when there is no container.
                foreach (var container in containerList.ContainerList)
                {
                    volPart = mainpart.NewVolume(container.Name);

                    volPart.Material = this._Material;

                    volPart.AddProperty(new CpixmlExportTool.PropertyStringCpixml("ObjectName", volPart.Name, options.PropertyPrefix, null), false);
                    volPart.AddProperty(new CpixmlExportTool.PropertyStringCpixml("ObjectType", "Volume", options.PropertyPrefix, null), false);

                    // The CPIXML global ID is the body's reference GUID.
                    volPart.GlobalID = this.GetID().GetGUID();

                    #region ComponentType
                    if (this.ComponentType != null)
                    {

                        // Component properties that cannot be converted become null and are
                        // filtered out by NotNull.
                        volPart.PropertySet.UnionWith(this.ComponentType.GetAllProperties().Select(p => CpixmlExportTool.PropertyBaseCpixml.TryConvertFromToolProperty(p, out var converted, options.PropertyPrefix) ? converted : null).NotNull());
                    }
                    #endregion

                    #region GenericProperties
                    foreach (var property in container.Properties.Get().ListOfProperties)
                    {
                        CpixmlExportTool.PropertyBaseCpixml newProp;
                        if (CpixmlExportTool.PropertyBaseCpixml.TryConvertFromToolProperty(property, out newProp, options.PropertyPrefix))
                        {
                            volPart.AddProperty(newProp, false);
                        }
                    }
                    #endregion

                    #region QTO
                    // QTO properties need options, a QTO mode other than None and a component with
                    // a QTO rule; the container is made extended before the results are computed.
                    if (options != null)
                    {
                        if (options.QtoMode != QtoExportModes.None)
                        {
                            if (this.ComponentType?.QTORule != null)
                            {
                                this.AssureExtendedTriangulation();
                                var qtoResults = this.GetQtoResults(tool.Mask);
                                volPart.PropertySet.UnionWith(options.QtoPropertyGenerator.GenerateQtoProperties(options.QtoMode, options.PropertyPrefix, qtoResults));
                                volPart.AddRebResults(qtoResults);
                            }
                        }
                    }
                    #endregion #QTO

                    // The length representation of an extended container is exported as a copy.
                    if (this._Container is TriangulationContainerExtended tce)
                    {
                        if (tce.LengthRepresentation != null)
                        {
                            volPart.LengthRepresentation = tce.LengthRepresentation.CreateCopy();
                        }
                    }

                    // The triangles are added last.
                    volPart.AddTriangles(container.Container);
                }
            }
            return volPart;
        }

        /// <summary>
        /// Stellt sicher dass es sich um einen erweiterten Triangulationscontainer handelt, wenn nötig wird ein neuer erstellt.
        /// </summary>
        public TriangulationContainerExtended AssureExtendedTriangulation()
        {
            // An extended container is returned unchanged; otherwise a new extended container is
            // built from the current one and replaces it.
            if (this._Container is TriangulationContainerExtended tce)
            {
                return tce;
            }

            tce = TriangulationContainerExtended.FromContainer(this._Container);
            this._Container = tce;

            return tce;
        }

        /// <summary>
        /// Berechnet die QTO-Ergebnisse für das VolumeObject3D anhand der QTO-Regel desselben.
        /// </summary>
        public IReadOnlyList<RebResult> GetQtoResults(IOzMask mask)
        {
            // Reading QTORule requires a component type; the container is made extended before any
            // result is computed.
            var componentQtORule = this.ComponentType.QTORule;
            this.AssureExtendedTriangulation();
            if (componentQtORule == null) { return new List<RebResult>().AsReadOnly(); }

            // Results follow a fixed order of quantity types: volume, top, bottom, outer, inner
            // and front sides, mid area, count, length; types without an OZ in the rule add
            // nothing.
            List<RebResult> qtoResults = GetRebResult(componentQtORule, QuantityTypes.Volume, mask)
                .Concat(GetRebResult(componentQtORule, QuantityTypes.Top, mask))
                .Concat(GetRebResult(componentQtORule, QuantityTypes.Bottom, mask))
                .Concat(GetRebResult(componentQtORule, QuantityTypes.SideOuter, mask))
                .Concat(GetRebResult(componentQtORule, QuantityTypes.SideInner, mask))
                .Concat(GetRebResult(componentQtORule, QuantityTypes.SideFront, mask))
                .Concat(GetRebResult(componentQtORule, QuantityTypes.MidArea, mask))
                .Concat(GetRebResult(componentQtORule, QuantityTypes.Count, mask))
                .Concat(GetRebResult(componentQtORule, QuantityTypes.Length, mask))
            .ToList();

            // Add formulas, if any
            foreach (var formulaQTO in componentQtORule.Formulas)
            {
                string simplifiedFormula = "";
                string originalFormula;
                double reb_val;
                // REB formulas are turned into component values and simplified, and other formulas
                // are built by createFormula91; any failure skips that formula without adding a
                // result.
                if (ComponentQTO_Tools.testFormula(formulaQTO.Formula, out originalFormula) == formulaTestResult.isREB)
                {
                    if (!ComponentQTO_Tools.createFormulaREB(formulaQTO.Formula, this, out List<double> qtoComponentVals, out originalFormula) ||
                        !ComponentQTO_Tools.getSimpleFormula("", qtoComponentVals, ComponentQTO_Tools.getOldfOrmulaString(formulaQTO.FormulaType), 1, 3, out simplifiedFormula))
                    {
                        continue;
                    }
                }
                else
                {
                    if (!ComponentQTO_Tools.createFormula91(formulaQTO.Formula, this, out simplifiedFormula, out originalFormula))
                    {
                        continue;
                    }
                }

                // The simplified formula is parsed to a number and rounded to 3 decimals;
                // Enum.Parse reads the unit name ignoring case and throws for an unknown name.
                reb_val = ComponentQTO_Tools.parseFormula(simplifiedFormula);
                qtoResults.Add(new RebResult(ComponentQTO_Tools.getOldfOrmulaString(formulaQTO.FormulaType), formulaQTO.Formula, Math.Round(reb_val, 3), (Einheiten.Einheit)Enum.Parse(typeof(Einheiten.Einheit), formulaQTO.Unit, true), formulaQTO.OZ, formulaQTO.ShortText));
            }
            return qtoResults.AsReadOnly();
        }

        /// <summary>
        /// Calculates the RebResult for a specific ComponentQtoRule and querying result type
        /// </summary>
        private IEnumerable<RebResult> GetRebResult(ComponentQtoRule QTORule, QuantityTypes currentType, IOzMask mask)
        {
            // Iterator: none of this runs until the sequence is enumerated, which the ToList in
            // GetQtoResults does.
            if (QTORule.TypeHasOZ(currentType))
            {
                // The Formula type is handled by the formula loop in GetQtoResults and is rejected
                // here.
                if (currentType == QuantityTypes.Formula)
                {
                    string msg = "shouldnt happen - redundant check that the formula doesnt have its own executing globalfunction";
                    throw new ArgumentException(msg);
                }
                double res = 0;
                // Area types keep the default unit m².
                Einheiten.Einheit res_einheit = Einheiten.Einheit.m2;
                var extContainer = this.AssureExtendedTriangulation();
                if (currentType == QuantityTypes.Count)
                {
                    // Count always yields one piece.
                    res = 1;
                    res_einheit = Einheiten.Einheit.Stck;
                }
                else if (currentType == QuantityTypes.Length)
                {
                    res_einheit = Einheiten.Einheit.m;
                    // Length comes from the extended container's 3D length; its success flag is
                    // not checked, so res keeps whatever GetREB_Length outputs.
                    bool temp = ((TriangulationContainerExtended)_Container).GetREB_Length(_Name, volumeQTO_Types.length3d, out res);
                }
                else if (currentType == QuantityTypes.Volume)
                {
                    // Volume comes from getREBVolume, which uses prisms for bodies that are not
                    // closed.
                    res = getREBVolume(out double area, out bool isPrism);
                    res_einheit = Einheiten.Einheit.m3;
                }
                else
                {
                    // All other types are areas of the extended container.
                    res = ((TriangulationContainerExtended)_Container).GetAreaResultByType(currentType);
                }

                // One result per OZ link of the type, all with the same value; the value text has
                // three decimals (2.34567 gives 2.346), and the OZ is formatted with the mask.
                foreach (ozLinkQTO outputFormat in QTORule[currentType])
                {
                    yield return new RebResult(currentType.ToString(), res.ToString("f3"), Math.Round(res, 3), res_einheit, ComponentQtoRule.GetCPI_OZ(outputFormat.OZ, mask), outputFormat.ShortText);
                }
            }
        }

        /// <summary>
        /// Exportiert das <see cref="VolumeObject3D"/> als CPIXML-Volumen und ergänzt die mitgegebenen Eigenschaften.
        /// </summary>
        /// <param name="options">Optionen für den CPIXML-Export.</param>
        /// <returns>Das erzeugte CPIXML-Volumen</returns>
        public CpixmlExportTool.Volume ExportCPIXML_QTO(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options, List<CpixmlExportTool.PropertyBaseCpixml> propList = null)
        {
            // Extra properties are added after the volume is created; a null list adds none.
            var childPart = this.CreateCPIVolume(tool, mainpart, options);
            if (propList != null)
            {
                foreach (var actProp in propList)
                {
                    childPart.AddProperty(actProp, false);
                }
            }
            
            return childPart;
        }
        public IBauabschnittOptions GetBauabschnittOptions()
        {
            // Options are keyed by the reference GUID and carry name, material and component type.
            var options = new BauabschnittOptions(this.GetID().GetGUID(), this._Name);
            options.Material = this._Material;
            options.ComponentType = this.ComponentType;
            return options;
        }
        #endregion CPIexportFunctions

        public void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
        {
            // The returned volume is discarded.
            this.CreateCPIVolume(tool, mainpart, options);
        }

        #region propertyData
        [DefaultProperty("")]

        public class PropertyData : graphicInteractivePropertyDataBase
        {
            private String _name = "";
            private String _objecttype = "";
            private System.Drawing.Color _color = System.Drawing.Color.Black;
            private double _volume = 0;
            private int trianglecount = 0;
            /// <summary>
            /// Default status text, replaced in the constructor.
            /// </summary>
            private String statusMeldung = "Körper entspricht nicht den Zusammenhangsanforderungen";
            public volumeType volumeType;
            private Boolean _isView2D = false;
            private customPropertyClass _containerProperties;

            protected VolumeObject3D internalObject = null;


            public PropertyData(VolumeObject3D volume)
            {
                internalObject = volume;
                _name = volume._Name;
                _color = volume._Color;
                _isView2D = volume.FlagCalculateView2D;
                // Reading the volume may compute it through CalculateVolumeIfNecessary, which can
                // also fill volumeState.
                _volume = Math.Round(volume.CalculateVolumeIfNecessary(), 3);
                // The status text reflects the cached state, so an undefined state that was not
                // evaluated shows as not consistent.
                if (volume.volumeState == closeStatus.closed)
                {
                    statusMeldung = "Körper korrekt zusammenhängend";
                }
                else
                {
                    statusMeldung = "Körper nicht konsistent";
                }
                _objecttype = "3D-Volumenkörper";
                this.volumeType = volume.myType;
                // Counts only triangles in use.
                trianglecount = internalObject._Container.GetUsedTriangleCount();
                // Property data of the body's own list for the custom editor.
                _containerProperties = volume.Properties.Get().GetPropertyData();
            }
            [DisplayName("Bezeichnung"), Description("Name des Volumenkörpers"), ReadOnly(false), Category("Objektdaten")]
            public String Name { get => _name; set => _name = value; }

            [DisplayName("Farbe"), Description("Farbe des Volumenkörpers"), ReadOnly(false), Category("Objektdaten")]
            public System.Drawing.Color Farbe { get => _color; set => _color = value; }
            [DisplayName("Darstellung 2D"), Description("Spez. Darstellung 2D"), ReadOnly(false), Category("Objektdaten")]
            public Boolean View2D { get => _isView2D; set => _isView2D = value; }

            [DisplayName("Objekttyp"), Description("Art des Objektes"), ReadOnly(true), Category("Objektdaten")]
            public String Objekttyp { get => _objecttype; set => _objecttype = value; }

            [DisplayName("Volumen [m³]"), Description("Volumen des Körpers"), ReadOnly(true), Category("Objektdaten")]
            public double Volumen { get => _volume; set => _volume = value; }

            [DisplayName("Körper geschlossen"), Description("Körper ist geschlossen"), ReadOnly(true), Category("Objektdaten")]
            public String StatusMeldung => statusMeldung;

            [DisplayName("Typ"), Description("Der Körpertyp"), ReadOnly(false), Category("Objektdaten")]
            public volumeType VolumeType { get => this.volumeType; set => this.volumeType = value; }

            [DisplayName("Dreiecke"), Description("Anzahl der Dreiecke"), ReadOnly(true), Category("Objektdaten")]
            public int TriangleCount { get => trianglecount; set => trianglecount = value; }
            [DisplayName("Zusatzinformationen"), Description("Zusatzinformationen"), ReadOnly(true), Category("Zusatzdaten")]
            [Editor(typeof(CustomEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [Browsable(true)]
            public customPropertyClass ContainerProperties
            {
                get { return _containerProperties; }
                set { _containerProperties = value; }
            }
            public override void SaveChanges()
            {
                this.internalObject._Name = this._name;
                // The colour goes through the _Color setter, which sets only the fallback; a body
                // with an override colour or a material keeps showing that.
                this.internalObject._Color = this._color;
                this.internalObject.FlagCalculateView2D = this._isView2D;
                this.internalObject.myType = this.volumeType;
                // Triggers a graphic refresh so the changes become visible.
                InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
            }
        }
        #endregion
    }
}
