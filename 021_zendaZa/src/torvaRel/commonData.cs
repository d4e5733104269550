using valtenia;
using valtenia.VectorGeometry;
using CommonServiceLocator;
using DotSpatial.Units;
using DotSpatial.Projections;
using DotSpatial.Topology;
using solsaBex;
using lorlaZa;
using ralvelin;
using caldero;
using galnono;
using telsaLor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ixderen;
using ixderen.UndoFunctions;
using GeometrieManager;
using System.Windows.Forms;
using System.Windows;

namespace torvaRel
{
    /// <summary>
    /// Definiert einen Linienzug als Menge von Linien, die einen (Miss-)Messungsdurchgaenge oder andere zusammenhaengenden Daten beschreiben (z.B. Graben).
    /// Ein Linienzug besteht aus einer unsortierten Menge an einzelnen Linien, die z.B. direkt aus einer Datei eingelesen wurden bzw. aus den Linien.
    /// ('Line') ('NamedLine' 'IGeometry') bestehen. Jedem Element wird eine IStation bzw. Kartierung zugeordnet, in der die Sortierung erfolgt.
    /// </summary>
    ///
    public class CommonDataLineGroupBase : SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, InterfaceReferenceGUID, isl_interface_UndoObject, INodeVisibility, IGraphicDataSourceConnectedObject
    {
        private bool isRestricted;
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        public CommonDataLineGroupBase()
        {
        }
        /// <summary>
        /// legt entsprechend dem Draworder die Zeichenreihenfolge auf der Ebene fest
        /// </summary>
        public DrawOrderPriorities RearrangePriority
        {
            get;
        }
        public DrawOrderNodeDisplayTypes NodeDisplayType
        {
            get;
        }

        public DrawOrderGroupTypes DrawOrderGroupKey
        {
            get;
        }

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        private string name = string.Empty;
        private bool isActive = true;

        public override string ToString()
        {
            return name;
        }

        public string IF_GetNodeSortString()
        {
            return string.Empty;
        }

        public string GetNodeIconName()
        {
            // A restricted group shows its own icon. All other groups show the standard line group
            // icon.
            if (IsRestricted)
            {
                return "lineGroup_restricted";
            }
            else
            {
                return "lineGroup";
            }
        }

        public Guid IF_GetGuid()
        {
            return GetID().GetGUID();
        }

        public string IF_GetPropertyName()
        {
            return name;
        }

        public virtual string IF_GetDefaultUndoComment(UndoAction action)
        {
            switch (action)
            {
                case UndoAction.created:
                    return "Linie in Linienzug einfügen";
                case UndoAction.removed:
                    return "Linie aus Linienzug löschen";
                case UndoAction.edited:
                    return "Linie modifizieren";
                default:
                    return "";
            }
        }

        public virtual void SetNodeVisibility(bool isVisible, isl_interface_commonData_ObjectNode node, out bool breakup, bool instantRedraw = false)
        {
            // The base class only stores the flag and never asks the caller to break up the node
            // tree.
            isActive = isVisible;
            breakup = false;
        }

        public virtual void RefreshNodeGraphic()
        {
        }

        public isl_interface_UndoObject IF_DeepClone()
        {
            // The undo copy is a full deep clone made through the serializer, so only serialized
            // state goes into the copy.
            return SerializationTool.DeepClone(this);
        }

        public bool IF_CheckItemBeforeAddedToRecycleBin()
        {
            return true;
        }

        public garvotor_interface_BaseUndoItem IF_CreateUndoItem(string comment, UndoAction action = default(UndoAction))
        {
            LinegroupUndoItem undoItem = new LinegroupUndoItem(this, comment, action);
            // The group may have no node in the tree. In that case the undo item keeps its own
            // default for isVisible.
            CommonDataObjectNode ln = baseModuleInterface._Instance.GetLinegroupNode(this);
            if (ln != null)
                undoItem.isVisible = ln.IsVisible;
            return undoItem;
        }
        public DrawDataBuffer IF_Undo_GetDrawDataBuffer()
        {
            // The base class has no drawing buffer, so it returns a new empty buffer. Only the
            // internal subclass hands out its real, cached buffer.
            if (this is CommonDataLineGroupInternal)
                return ((CommonDataLineGroupInternal)this).GetDrawDataBuffer();
            else return new DrawDataBuffer();
        }

        public string GetTitle()
        {
            return "Liniengruppe";
        }

        /// <summary>
        /// Name des Objektes
        /// </summary>
        /// <returns></returns>
        public string GetCaption()
        {
            return Name;
        }

        public virtual isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetNodeByTypeName("CommonDataLayerRoot");
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // verschiedene Versionen wegen Konsistenz wichtig!
            // nur eine Version wird gültig vom alten in das neue System gelesen.
            // die jeweils folgende Version muss immer die folgende behandeln, ansonsten
            // wird das Lesen von diversen Dateien nicht ermöglicht. (keine Zwischenversionen überspringen)

            cb.HandleVersion(4);

            // Each branch reads the fields of exactly one file version, in the order they were
            // written. Version 4 puts isRestricted before the reference ID, so fields must never
            // be reordered inside a branch. A new field needs a new version number and a new
            // branch.
            if (cb.SerializationVersion == 4)
            {
                cb.AddBool(ref isRestricted);
                cb.AddObject(_internalReferenceID);
                // The object is registered with the global GUID tool right after its reference ID
                // is handled, so other objects can resolve references to this group by that ID.
                // Versions 1 and 2 have no stored ID and skip this registration.
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
                cb.AddString(ref name);
                cb.AddBool(ref isActive);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddObject(_internalReferenceID);
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
                cb.AddString(ref name);
                cb.AddBool(ref isActive);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                cb.AddBool(ref isActive);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
            }
        }

        public string Name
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

        ///      
        /// Elemente des Liniengruppe
        /// 
        public virtual void Clear()
        {
        }

        /// <summary>
        /// Gibt die Anzahl der Linien des Liniengrupppe zurück.
        /// </summary>
        /// <returns>Anzahl der Linien des Liniengruppe</returns>
        public virtual int GetLineCount()
        {
            return 0;
        }
        /// <summary>
        /// Gibt die Linie mit der angegebenen ID zurück,
        /// oder null falls die ID nicht enthalten ist.
        /// </summary>
        /// <param name="id">ID der gesuchten Linie</param>
        /// <returns>Linie mit der angegebenen ID, oder null</returns>
        public virtual CommonDataNamedLine GetLineByID(string id)
        {
            return null;
        }
        /// <summary>
        /// Gibt die Linie mit dem angegebenen Index zurück.
        /// </summary>
        /// <param name="index">Indx der gesuchten Linie</param>
        /// <returns>Linie mit dem angegebenen Index</returns>
        public virtual CommonDataNamedLine GetLineAt(int index)
        {
            return null;
        }
        /// <summary>
        /// Sucht die Linie mit dem angegebenen Namen, gibt diese zurück falls gefunden.
        /// oder null falls der Name nicht gefunden wird.
        /// </summary>
        /// <param name="name">Name der gesuchten Linie</param>
        /// <returns>Linie mit dem angegebenen Namen, oder null</returns>
        public virtual CommonDataNamedLine GetLineByName(string name)
        {
            return null;
        }
        /// <summary>
        /// Sucht die Linie mit der angegebenen GUID, gibt diese zurück falls gefunden.
        /// oder null falls die GUID nicht gefunden wird.
        /// </summary>
        /// <param name="ID">GUID der gesuchten Linie</param>
        /// <returns>Linie mit der angegebenen GUID, oder null</returns>
        public virtual CommonDataNamedLine GetLineByGuid(Guid ID)
        {
            return null;
        }

        /// <summary>
        /// Überprüft ob die Linie im Linienzession ist, wenn ja dann wird true ansonsten false
        /// zurückgeschickt.
        /// </summary>
        /// <param name="line">Linie die ich suche</param>
        /// <returns>true, falls Linie vorhanden, ansonsten false</returns>
        public virtual bool ContainsLine(CommonDataNamedLine line)
        {
            return false;
        }

        /// <summary>
        /// Setzt die Linie mit dem Index index in der Liste
        /// </summary>
        /// <param name="line">Die neue Linie</param>
        /// <param name="index">Der Index der Linie</param>
        public virtual void SetLineAt(CommonDataNamedLine line, int index)
        {
        }

        /// <summary>
        /// Entfernt die angegebene Linie aus dem Linienzug falls vorhanden
        /// </summary>
        /// <param name="line">die zu entfernende Linie</param>
        /// <returns>true, falls Line entfernt wurde, ansonsten false</returns>
        public virtual bool RemoveLine(CommonDataNamedLine line)
        {
            return false;
        }
        /// <summary>
        /// nimmt die Transformation an sich selber vor
        /// </summary>
        /// <param name="transform">die anzuwendende Tranformation</param>
        public virtual void Transform(transformationDefinitionBase transform)
        {
        }

        /// <summary>
        /// nimmt die Transformation an sich selber und all seinen Verwendungsstellen wie Datei, Projekt und grafische Ausgabe vor
        /// </summary>
        /// <param name="transform">die anzuwendende Tranformation</param>
        public virtual void TransformProject(transformationDefinitionBase transform)
        {
        }

        /// <summary>
        /// zeichnet sich auf dem Grafikkontext
        /// </summary>
        /// <param name="GL">Grafikkontext</param>
        public virtual bool drawObject(localDisplayList GL)
        {
            return false;
        }

        /// <summary>
        /// liefert ein Boolean, ob diese Liniengruppe aktiv ist oder nicht
        /// </summary>
        /// <returns>true, falls diese Liniengruppe aktiv ist (d.h. wenn sie aktiv angezeigt werden soll)
        /// false, falls keine Anzeige dieser Liniengruppe erfolgen soll, oder sich diese Liniengruppe passiv im Hintergrund befindet</returns>
        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
            }
        }

        public bool IsRestricted
        {
            get
            {
                return isRestricted;
            }
            set
            {
                isRestricted = value;
            }
        }
        /// <summary>
        /// This copies through the serializer into an existing target object. The target keeps its
        /// identity, but its serialized fields are overwritten.
        /// </summary>
        public static void CopyObjectDataFromTo(CommonDataLineGroupBase source, CommonDataLineGroupBase target)
        {
            SerializationTool.DeepCopyInsideFromTo(source, target);
        }

        public IEnumerable<CommonDataNamedLine> GetAllLines()
        {
            // GetLineCount is checked again before each item, so the count is read afresh on every
            // step of the enumeration.
            for (int i = 0; i < GetLineCount(); i++)
            {
                yield return GetLineAt(i);
            }
        }


    }

    public class CommonDataLineGroupInternal : CommonDataLineGroupBase, garvotor_interface_drawable, garvotor_interface_bufferedDrawable, isl_interface_property
    {
        private DrawDataBuffer InternalDrawingBuffer;
        public CommonDataLineGroupInternal() : base()
        {
        }
        private List<CommonDataNamedLine> lineList = new List<CommonDataNamedLine>();
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // The line list is handled before the base data, so in the file the subclass data
            // comes first and the base data follows. Reading must keep this order.
            cb.AddGenericObjectList(lineList);
            // Line parents are not stored with the lines. After reading they are set again to this
            // group, and null entries in the list are skipped.
            if (cb.IsReadMode())
            {
                foreach (CommonDataNamedLine cdnline in lineList)
                {
                    if (cdnline != null)
                        cdnline.ParentLinegroup = this;
                }
            }
            // This call comes after the line list, which matches the order used when the file was
            // written.
            base.DefineSerializationData(cb);
        }
        public void SortByName()
        {
            lineList.Sort(delegate (CommonDataNamedLine line1, CommonDataNamedLine line2)
            {
                // string.CompareTo compares by the current culture, and a line with a null Name
                // throws here. Lines with equal names can come out in any order, because List.Sort
                // is not stable.
                return line1.Name.CompareTo(line2.Name);
            });
        }
        public override void SetNodeVisibility(bool isVisible, isl_interface_commonData_ObjectNode node, out bool breakup, bool instantRedraw = false)
        {
            base.SetNodeVisibility(isVisible, node, out breakup, instantRedraw);

            // The base call has already stored the visibility flag. A redraw happens only when the
            // group is now active and the caller asked for an immediate redraw.
            if (!IsActive || !instantRedraw)
                return;
            RefreshNodeGraphic();
        }
        public override void RefreshNodeGraphic()
        {
            GetDrawDataBuffer().Redraw();
        }
        public void ShowVertexHeights()
        {
            baseModuleInterface._Instance.GC.TGL.Clear();
            foreach (CommonDataNamedLine cdnline in LineList)
                cdnline.ShowVertexHeights(baseModuleInterface._Instance.GC.TGL, false);
            baseModuleInterface._Instance.GC.RedrawTemp();
        }
        public List<CommonDataNamedLine> LineList
        {
            get
            {
                return lineList;
            }
            set
            {
                lineList = value;
            }
        }
        public override string ToString()
        {
            return Name;
        }
        ///      
        /// Elemente des Liniengruppe
        /// 
        public override void Clear()
        {
            lineList.Clear();
        }
        /// <summary>
        /// Gibt die Anzahl der Linien des Liniengrupppe zurück.
        /// </summary>
        /// <returns>Anzahl der Linien des Liniengruppe</returns>
        public override int GetLineCount()
        {
            return LineList.Count;
        }
        public override CommonDataNamedLine GetLineByName(string name)
        {
            // Find returns null when no line matches. A line in the list with a null Name makes
            // this throw.
            return lineList.Find(line => line.Name.Equals(name));
        }
        /// <summary>
        /// Gibt die Linie mit der angegebenen ID zurück,
        /// oder null falls die ID nicht enthalten ist.
        /// </summary>
        /// <param name="id">ID der gesuchten Linie></param>
        /// <returns>Linie mit der angegebenen ID, oder null</returns>
        public override CommonDataNamedLine GetLineByID(string id)
        {
            // Find returns null when no line matches. A line in the list with a null Id makes this
            // throw.
            return lineList.Find(line => line.Id.Equals(id));
        }
        /// <summary>
        /// Gibt die Linie mit dem angegebenen Index zurück.
        /// </summary>
        /// <param name="index">Indx der gesuchten Linie</param>
        /// <returns>Linie mit dem angegebenen Index</returns>
        public override CommonDataNamedLine GetLineAt(int index)
        {
            // Unlike the lookups by name, ID and GUID, an index outside 0..Count-1 throws instead
            // of returning null.
            return (CommonDataNamedLine)LineList[index];
        }
        /// <summary>
        /// Sucht die Linie mit der angegebenen GUID, gibt diese zurück falls gefunden.
        /// oder null falls die GUID nicht gefunden wird.
        /// </summary>
        /// <param name="ID">GUID der gesuchten Linie</param>
        /// <returns>Linie mit der angegebenen GUID, oder null</returns>
        public override CommonDataNamedLine GetLineByGuid(Guid ID)
        {
            return lineList.Find(line => line.GetID().GetGUID().Equals(ID));
        }

        /// <summary>
        /// Überprüft ob die Linie im Linienzug ist, wenn ja dann wird true ansonsten false
        /// zurückgeschickt.
        /// </summary>
        /// <param name="line">Linie die ich suche</param>
        /// <returns>true, falls Linie vorhanden, ansonsten false</returns>
        public override bool ContainsLine(CommonDataNamedLine line)
        {
            return lineList.Contains(line);
        }

        /// <summary>
        /// Setzt die Linie mit dem Index index in der Liste
        /// </summary>
        /// <param name="line">Die neue Linie</param>
        /// <param name="index">Der Index der Linie</param>
        public override void SetLineAt(CommonDataNamedLine line, int index)
        {
            // The line is replaced in place. Its parent group is not set here; drawObject sets it
            // on the next draw.
            LineList[index] = line;
        }

        /// <summary>
        /// Entfernt die angegebene Linie aus dem Linienzug falls vorhanden
        /// </summary>
        /// <param name="line">die zu entfernende Linie</param>
        /// <returns>true, falls Line entfernt wurde, ansonsten false</returns>
        public override bool RemoveLine(CommonDataNamedLine line)
        {
            // An unknown line changes nothing and gives false. A found line is first handed to the
            // recycle bin, so it can be restored. It is then removed and the cached graphic is
            // redrawn.
            int index = LineList.IndexOf(line);
            if (index >= 0)
            {
                garvotor_lineUndoTool.Instance.AddItemToRecycleBin(line, "");
                LineList.RemoveAt(index);
                this.GetDrawDataBuffer().Redraw();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// nimmt die Transformation an sich selber vor
        /// </summary>
        /// <param name="transform">die anzuwendende Tranformation</param>
        public override void Transform(transformationDefinitionBase transform)
        {
            foreach (CommonDataNamedLine line in LineList)
            {
                line.Transform(transform);
            }
        }

        /// <summary>
        /// nimmt die Transformation an sich selber und all seinen Verwendungsstellen wie Datei, Projekt und grafische Ausgabe vor
        /// </summary>
        /// <param name="transform">die anzuwendende Tranformation</param>
        public override void TransformProject(transformationDefinitionBase transform)
        {
            foreach (CommonDataNamedLine line in LineList)
            {
                line.TransformProject(transform);
            }
        }

        /// <summary>
        /// zeichnet sich auf dem Grafikkontext
        /// </summary>
        /// <param name="GL">Grafikkontext</param>
        public override bool drawObject(localDisplayList GL)
        {
            // The border and fill modes are set once for the whole group, before any line is
            // drawn.
            GL.AddBorderFillModes(true, true);

            foreach (CommonDataNamedLine line in LineList)
            {
                // The parent is set again on every draw, so lines added through LineList or
                // SetLineAt also point back to this group.
                line.ParentLinegroup = this;
                if (line.LineStyle != null)
                {
                    // A line style pushed here is removed again after the line is drawn, so it
                    // does not carry over to the next line. A line without a style is drawn in
                    // black.
                    GL.AddLineStyle(line.LineStyle);
                }
                else
                {
                    GL.AddColorDef(Color.Black);
                }
                bool result = line.drawObject(GL);
                if (line.LineStyle != null)
                {
                    GL.RemoveLineStyle();
                }
            }
            // This returns true even when the group has no lines.
            return true;
        }

        public lorlaZa.DrawDataBuffer GetDrawDataBuffer()
        {
            // The buffer is created on first use and then reused. Both the 2D and the 3D display
            // list draw from the standard module data source.
            if (InternalDrawingBuffer == null)
            {
                InternalDrawingBuffer = new DrawDataBuffer();
                InternalDrawingBuffer.OwnGL2D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
                InternalDrawingBuffer.OwnGL3D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
            }
            // The layer name is copied again on every call, so the buffer follows a renamed group.
            InternalDrawingBuffer.LayerName = this.Name;
            return InternalDrawingBuffer;
        }
        /// <summary>
        /// Liefert ein Objekt, welches die Eigenschaften dieser Klasse enthällt.
        /// </summary>
        /// <returns>Ein Objekt, welches die Eigenschaften dieser Klasse enthällt</returns>
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // This builds one property group holding a read-only snapshot of the type, the name
            // and the line count. Later changes to the group do not update the snapshot.
            graphicInteractivePropertyData gid = new graphicInteractivePropertyData();

            graphicInteractivePropertyGroup input = new graphicInteractivePropertyGroup();
            gid.AddGroup(input);

            PropertyData inputPoly = new PropertyData();
            input.SelectedObject = inputPoly;

            inputPoly.Type = "Liniengruppe";
            inputPoly.Name = this.Name;
            inputPoly.LineCount = this.LineList.Count;

            return gid;
        }
        [DefaultProperty("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {
            public string _type;
            public string _name;
            public int _linecount;

            [ReadOnly(true)]
            [DisplayName("Bezeichnung")]
            [Category("Identifikation")]
            [Description("der Name der Liniengruppe")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            [ReadOnly(true)]
            [DisplayName("Typ")]
            [Category("Identifikation")]
            [Description("der Typ der Liniengruppe")]
            public string Type
            {
                get { return _type; }
                set { _type = value; }
            }
            [ReadOnly(true)]
            [DisplayName("Anzahl Linien")]
            [Category("Statistik")]
            [Description("die Anzahl der Linien")]
            public int LineCount
            {
                get { return _linecount; }
                set { _linecount = value; }
            }
        }
    }

    public class TC_ImportState
    {
        protected TC_ImportState() { }
        /// <summary>
        /// An IsEdited request never replaces IsNew, so an object imported as new stays new even
        /// after it is edited. For example, (IsNew, IsEdited) gives IsNew and (Exist, IsEdited)
        /// gives IsEdited. Every other requested state replaces the current one.
        /// </summary>
        protected internal static ImportState SetImportState(ImportState actual, ImportState newState)
        {
            ImportState stateNew = actual;
            switch (newState)
            {
                case ImportState.IsEdited:
                    if (actual != ImportState.IsNew)
                        stateNew = newState;
                    break;
                case ImportState.Undefinded:
                case ImportState.Exist:
                default:
                    stateNew = newState;
                    break;
            }
            return stateNew;
        }
    }

    public class sortGroup
    {
        public int startIndex = -1;
        public int endIndex = -1;
        public sortGroup()
        {

        }
        /// <summary>
        /// This returns the index just before the group start, clamped at 0. A start of 0, or the
        /// unset value -1, gives 0.
        /// </summary>
        public int GetValidPrevious()
        {
            if (startIndex > 0)
                return startIndex - 1;
            else
                return 0;
        }

        /// <summary>
        /// This advances in steps of 5 indices. While segmentStart + 5 is still below endIndex, the
        /// segment ends at segmentStart + 5, so start 0 with end 12 returns 5. Otherwise the
        /// returned end is endIndex + 1, an exclusive bound that takes in the last index, and rest
        /// is set to 0.
        /// </summary>
        public int getNewSegmentEnd(int segmentStart, ref int rest)
        {
            if (segmentStart + 5 < endIndex)
            {
                rest = endIndex - segmentStart - 5;
                return segmentStart + 5;
            }
            else
            {
                rest = 0;
                return endIndex + 1;
            }
        }
    }

    public class VolumeCreationLine : CommonDataNamedLine
    {
        public VolumeCreationLine() : base()
        {

        }
        /// <summary>
        /// Kopie der Breaklinien mit VolumenCreationVertex als Stütze
        /// </summary>
        /// <param name="sourcLine"></param>
        public VolumeCreationLine(CommonDataNamedLine sourcLine,bool closeIfSourceClosed = false)
        {
            CommonDataLineVertex vx = null;
            int counter = 0;
            double dist = 0;


            // Arcs are replaced by straight segments first, using 5 as the replacement parameter.
            // Stations are then measured along these chords, not along the true arcs.
            var hilfLine = sourcLine.CreateCopyWithoutArcs(5, false);
            var vertexCount = hilfLine.VertexList.Count;

            // For a closed source line the last vertex of the arc-free copy is left out, unless
            // the caller asks to keep the closure with closeIfSourceClosed.
            if (sourcLine.IsClosed() && !closeIfSourceClosed)
                vertexCount--;

            for (int i = 0; i < vertexCount; i++)
            {
                vx = CallCreateVertex();
                vx.SetCoord(hilfLine.VertexList[i]);
                VertexList.Add(vx);

                // The station is the running sum of the distances between consecutive vertices.
                // The first vertex keeps the default station of its type. For example, the points
                // (0,0), (3,4) and (3,10) get the stations default, 5 and 11.
                if (counter > 0)
                {
                    // The cast relies on CallCreateVertex in this class, which always creates
                    // VolumeCreationVertex instances.
                    dist += GeometrieManager.GeoTool.Get().PointDistance(VertexList.Last(), VertexList[counter - 1]);
                    ((VolumeCreationVertex)vx).Station = dist;
                }
                counter++;
            }
        }

        /// <summary>
        /// The base class creates its vertices through this method, so every vertex added to this
        /// line gets the station-carrying type.
        /// </summary>
        public override CommonDataLineVertex CallCreateVertex()
        {
            return new VolumeCreationVertex();
        }

        /// <summary>
        /// gibt eine goemetrische Basiskopie der Linie zurück ohne irgendwelche Verweise auf übergeordenete Linienstrukturen
        /// </summary>
        /// <returns></returns>
        public CommonDataNamedLine CreateCopyAsBase()
        {
            // Each vertex is copied into a plain CommonDataLineVertex in a new
            // CommonDataNamedLine, so the result carries no volume-specific vertex type and no
            // parent line group.
            CommonDataNamedLine nl = new CommonDataNamedLine();
            foreach (CommonDataLineVertex vx in VertexList)
                nl.VertexList.Add(new CommonDataLineVertex(vx));
            return nl;
        }

        protected override void SetAllGuidsNewInternal()
        {
            base.SetAllGuidsNewInternal();
        }
    }

    public class ShapeWrapper
    {
        public ShapeWrapper(string groupname, CommonDataNamedLine line, double radiusRplaceAngle)
        {
            Groupname = groupname;
            // Only lines that contain arcs are copied and flattened. A line without arcs is stored
            // by reference, so later changes to the source line show through Line.
            if (line.VertexList.Any(v => v.IsArc()))
                Line = line.CreateCopyWithoutArcs(radiusRplaceAngle);
            else
                Line = line;
        }
        public string Groupname { get; }
        public CommonDataNamedLine Line { get; }


    }
}
