/*
 * A named point that stands in for another point object and resolves that target through a GUID
 * kept in the global GlobalGUIDReferenceTool registry. Serialization reads or writes the GUID,
 * plus a version counter in format version 2, and registers the instance with the registry. The
 * target is looked up lazily and cached in linkToObject. Coordinate, name and code getters read
 * through GetOriginal, which falls back to the point itself when nothing resolves, and setters
 * write both the local fields and that original. SetLink and RemoveLink keep linkId and the
 * registry entry in step, and the class also supplies property-grid data, an undo hook, a text
 * description of link wrappers and an equality comparer that adds the link fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using galnono;
using valtenia;
using valtenia.VectorGeometry;
using fennoNor;
using solsaBex;
using zalroRia;
using torvaRel;
using caldero;
using telsaLor;
using lorlaZa;
using jaldavex;



// ##########################################################
// # Punktobjekt als Link auf Original-Objekt inkl. Symbol

namespace torvaRel
{
    public class CommonDataPointLink : CommonDataNamedPoint, InterfaceReferenceGUIDLink, garvotor_interface_dwgdxf_NOEXPORT, UndoBaseSolution.IUndoConnection
    {
        /// <summary>
        /// Registry key of the linked target; SetLink sets it to the target's own GUID and
        /// RemoveLink resets it to Guid.Empty.
        /// </summary>
        private Guid linkId = Guid.Empty;
        /// <summary>
        /// Cache of the resolved target, filled on first lookup by GetLink or GetLinkEvenIfDisabled
        /// and cleared by RemoveLink.
        /// </summary>
        private InterfaceReferenceGUID linkToObject = null;
        /// <summary>
        /// Copied from the original's OriginalVersionCounter by SetVersionCounterFromOriginal,
        /// serialized only in format version 2, and compared by the serialization comparer.
        /// </summary>
        private ulong linkVersionCounter = 0;

        public CommonDataPointLink()
        { 
        }


        /// <summary>
        /// Copies coordinates, name and code from the given point and links to it through SetData.
        /// </summary>
        public CommonDataPointLink(CommonDataNamedPoint original)
        {
            SetData(original);
        }

        /// <summary>
        /// The assignment from AddGUID and the ref argument to AddULong let the callback replace
        /// the fields when data is read. Data in version 1 carries only the GUID, so the counter
        /// keeps its current value (0 on a fresh object). Registration follows the GUID handling,
        /// so the registry receives the key as loaded, and base data is handled last.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            int maxVersion = 2;
            cb.HandleVersion(maxVersion);
            
            if (cb.SerializationVersion == 2)
            {
                linkId = cb.AddGUID(linkId);
                cb.AddULong(ref linkVersionCounter);
            }
            else
            {
                linkId = cb.AddGUID(linkId);
            }

            GlobalGUIDReferenceTool._Instance.AddLinkObject(linkId, this);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// True only when the runtime type is exactly this class, so derived classes report false
        /// unless they override it.
        /// </summary>
        protected override bool LoadedStateResponsibility
        {
            get
            {
                return this.GetType() == typeof(CommonDataPointLink);
            }
        }

        public ulong LinkVersionCounter
        {
            get
            {
                return linkVersionCounter;
            }
            set
            {
                linkVersionCounter = value;
            }

        }

        /// <summary>
        /// If the link does not resolve, GetOriginal returns this, and the counter is then taken
        /// from the point's own OriginalVersionCounter.
        /// </summary>
        public void SetVersionCounterFromOriginal()
        {
            linkVersionCounter = ((CommonDataNamedPoint)this.GetOriginal()).OriginalVersionCounter;
        }

        /// <summary>
        /// While point-link usage is disabled globally this returns null and leaves the cache
        /// untouched. Otherwise a missing cache is filled from the registry, and a null lookup
        /// result is not kept, so the next call queries the registry again.
        /// </summary>
        public override InterfaceReferenceGUID GetLink()
        {
            if (InterfaceCommonData.IsPointLinkUsageDisabled())
            {
                return null;
            }

            if (linkToObject == null)
            {
                linkToObject = GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref linkId);
            }
            return linkToObject;
        }

        /// <summary>
        /// Liefert den Link unabhängig davon, ob die Linkfunktion deaktiviert wurde.
        /// </summary>
        /// <returns></returns>
        public InterfaceReferenceGUID GetLinkEvenIfDisabled()
        {
            if (linkToObject == null)
            {
                linkToObject = GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref linkId);
            }
            return linkToObject;
        }

        /// <summary>
        /// Links to obj and moves the registry entry from the old key to obj's GUID. A null
        /// argument is reported through RaiseException and changes nothing.
        /// </summary>
        public void SetLink(InterfaceReferenceGUID obj)
        {
            if (obj == null)
            {
                BaseClassGUIDLink.RaiseException("LinkedIdObject ist null");
                return;
            }

            // Passing another link makes this point target that link's original rather than the
            // link itself, so chains stay one level deep: if B links to C, SetLink(B) on A makes A
            // target C.
            if (obj is CommonDataPointLink)
            {
                CommonDataPointLink temp = obj as CommonDataPointLink;

                linkToObject = (InterfaceReferenceGUID)temp.GetOriginal();

                // When the resolved original is this point, the method stops with the cache
                // holding this, while linkId and the registry entry stay as they were.
                if (this == linkToObject)
                {
                    // Es wird auf sich selbst verlinkt
                    return;
                }

                // The old entry is removed under the old key before linkId is switched; afterwards
                // it can no longer be found.
                bool success = GlobalGUIDReferenceTool._Instance.DeleteLinkByOriginalKey(this.linkId, this);

                // neuen Key mit dem Original erstellen
                linkId = linkToObject.GetID().GetGUID();
            }
            else
            {
                // alten Link löschen
                GlobalGUIDReferenceTool._Instance.DeleteLinkByOriginalKey(this.linkId, this);
                // A plain target is cached directly, and its own GUID becomes the registry key
                // below.
                linkToObject = obj;

                // neuen Key mit dem Original erstellen
                linkId = linkToObject.GetID().GetGUID();
            }

            // neuen Link hinzufügen
            GlobalGUIDReferenceTool._Instance.AddLinkObject(linkId, this);
        }

        /// <summary>
        /// Uses the lookup that ignores the global switch, so the answer does not change when link
        /// usage is disabled. Returns true only when the target is a named point whose ParentGroup
        /// is set.
        /// </summary>
        public bool IsLinkToPointGroup()
        {
            InterfaceReferenceGUID linkedObj = this.GetLinkEvenIfDisabled();
            if (linkedObj != null)
            {
                CommonDataNamedPoint linkedPoint = linkedObj as CommonDataNamedPoint;
                if (linkedPoint != null)
                {
                    return (linkedPoint.ParentGroup != null);
                }
            }

            return false;
        }

        /// <summary>
        /// False when the link does not resolve or resolves to this point.
        /// </summary>
        public bool IsLinkToOtherObject()
        {
            InterfaceReferenceGUID linkedObj = this.GetLinkEvenIfDisabled();
            return (linkedObj != null) && (linkedObj != this);
        }

        /// <summary>
        /// Queries the registry with this point's own GUID rather than linkId, so this reports
        /// whether other links use this point as their original.
        /// </summary>
        public bool HasLinksTo()
        {
            return GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(IF_GetGuid()).Any();
        }

        /// <summary>
        /// The registry entry is removed under the current key before both the key and the cache
        /// are cleared.
        /// </summary>
        public void RemoveLink()
        {
            bool success = GlobalGUIDReferenceTool._Instance.DeleteLinkByOriginalKey(this.linkId, this);

            this.linkToObject = null;
            this.linkId = Guid.Empty;
        }

        /// <summary>
        /// Returns true when a link to a grouped point was removed, and false when nothing changed.
        /// </summary>
        public bool RemoveLinkIfToPointGroup()
        {
            if (IsLinkToPointGroup())
            {
                RemoveLink();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the target's X, Y and Z only when the target is a TriangulationPoint other than
        /// this point; the casts to object force a reference comparison.
        /// </summary>
        public void UpdateCoordinatesWithOriginal()
        {
            // wenn der Link auf ein objekt zeigt, dann soll der Link die Koordinaten des Orginals übernehmen
            TriangulationPoint tempTriangulationPoint = this.GetLinkEvenIfDisabled() as TriangulationPoint;
            if (tempTriangulationPoint != null)
            {
                if ((object)tempTriangulationPoint != (object)this)
                {
                    this.SetCoord(tempTriangulationPoint.X, tempTriangulationPoint.Y, tempTriangulationPoint.Z);
                }
            }
        }

        /// <summary>
        /// Each access returns a new comparer instance.
        /// </summary>
        public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer
        {
            get
            {
                return new CommonDataPointLinkSerializationEquality();
            }
        }

        // ##########################################################
        // # Metoden Definition

        public virtual void SetData(CommonDataNamedPoint original)
        {
            // The X, Y and Z setters write both the local fields and whatever GetOriginal resolves
            // before SetLink runs below. On a fresh link that is the point itself; on an already
            // linked point it is the previous target.
            this.X = original.X;
            this.Y = original.Y;
            this.Z = original.Z;

            this.Name = original.Name;
            this.Code = original.Code;

            // Link erstellen
            SetLink(original);
        }

        // ##########################################################
        // # Interface CommonDataPointBase

        public override isl_interface_commonDataNamedPoint GetOriginal()
        {
            // Casts the resolved target to CommonDataNamedPoint. Without a resolved link,
            // including while link usage is disabled, the point acts as its own original, so the
            // getters below read its own fields.
            CommonDataNamedPoint originalObject = (CommonDataNamedPoint)GetLink();

            if (originalObject == null)
            {
                return this;
            }
            else
            {
                return originalObject;
            }
        }

        /// <summary>
        /// Also reports true while link usage is disabled globally, because GetLink returns null in
        /// that state.
        /// </summary>
        public bool IsBrokenLink()
        {
            if (GetLink() == null) 
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The getter reads from the original. The setter updates the local value as well as the
        /// original, so the point keeps its own coordinates if the link later breaks. For an
        /// unresolved link both writes go to this point.
        /// </summary>
        public override double X
        {
            get { return ((CommonDataNamedPoint)GetOriginal()).GetCoordX(); }
            set
            {
                base.SetCoordX(value);

                var original = (CommonDataNamedPoint)GetOriginal();
                original.SetCoordX(value);
            }
        }

        public override double Y
        {
            get { return ((CommonDataNamedPoint)GetOriginal()).GetCoordY(); }
            set
            {
                base.SetCoordY(value);

                var original = (CommonDataNamedPoint)GetOriginal();
                original.SetCoordY(value);
            }
        }

        public override double Z
        {
            get { return ((CommonDataNamedPoint)GetOriginal()).GetCoordZ(); }
            set
            {
                base.SetCoordZ(value);

                var original = (CommonDataNamedPoint)GetOriginal();
                original.SetCoordZ(value);
            }
        }

        /// <summary>
        /// Name and code are read from the original's internal values, so a linked point shows its
        /// target's name.
        /// </summary>
        public override string GetName()
        {
            return ((CommonDataNamedPoint)GetOriginal()).GetInternalName(); 
        }

        public override void SetName(string value)
        {
            // As with the coordinates, the local name is set as well as the original's.
            SetInternalName(value);

            var original = (CommonDataNamedPoint)GetOriginal();
            original.SetInternalName(value);
        }

        public override string GetCode()
        {
            return ((CommonDataNamedPoint)GetOriginal()).GetInternalCode();
        }

        public override void SetCode(string value)
        {
            SetInternalCode(value);

            var original = (CommonDataNamedPoint)GetOriginal();
            original.SetInternalCode(value);
        }

        /// <summary>
        /// Delegates to the target even while link usage is disabled; a point without a named-point
        /// target allows moving.
        /// </summary>
        public override bool IsPointDataMoveAllowed()
        {
            CommonDataNamedPoint linkedPoint = this.GetLinkEvenIfDisabled() as CommonDataNamedPoint;
            if (linkedPoint != null)
            {
                return linkedPoint.IsPointDataMoveAllowed();
            }
            return true;
        }



        /// <summary>
        /// Transforms only the original. The local coordinate fields are left unchanged, but the X,
        /// Y and Z getters read through to the transformed target.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            ((CommonDataNamedPoint)GetOriginal()).Transform(transform);
        }

        // ##########################################################
        // # Interface garvotor_interface_dwgdxf_NOEXPORT

        public lorlaZa.graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // Builds one property group holding a PropertyDataLink snapshot. The coordinates are
            // read through the getters, so a resolved link shows its original's values.
            graphicInteractivePropertyData result = new graphicInteractivePropertyData();

            graphicInteractivePropertyGroup group = new graphicInteractivePropertyGroup();

            result.AddGroup(group);

            PropertyDataLink data = new PropertyDataLink();

            group.SelectedObject = data;

            data.X = this.X;
            data.Y = this.Y;
            data.Z = this.Z;
            data.Name = this.Name;
            data.ImportName = this.ImportName;

            if (this.ParentGroup != null)
            {
                // Filled only when the point belongs to a group; otherwise PointGroup stays null.
                data.PointGroup = this.ParentGroup.GroupName.ToString();
            }
            data.Code = this.Code;

            // The status text relies on IsBrokenLink, so it also reports a broken link while link
            // usage is disabled globally.
            if (this.IsBrokenLink())
            {
                data.LinkInfo = "Der Link ist unterbrochen!";
            }
            else
            {
                data.LinkInfo = "Link aktiv.";
            }



            return result;
        }

        /// <summary>
        /// A plain value holder for the property grid. The attributes set the category, the caption
        /// and read-only state, and Name, ImportName and Code are the only properties not marked
        /// read-only.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyDataLink : graphicInteractivePropertyDataBase
        {
            private string _importName;
            private string _pointGroup;
            private string _name;
            private string _code;
            private double _xc = 0;
            private double _yc = 0;
            private double _zc = 0;
         
            private string _linkInfo;

            public PropertyDataLink()
            {
            }

            [CategoryAttribute("Identifikation"),
            DisplayName("Punktgruppe"),
            ReadOnlyAttribute(true),
            DescriptionAttribute("der Name der Punktgruppe")]
            public string PointGroup
            {
                get { return _pointGroup; }
                set { _pointGroup = value; }
            }

            [CategoryAttribute("Identifikation"),
            DisplayName("Importname"),
            DescriptionAttribute("der Original-Import-Name des Punktes")]
            public string ImportName
            {
                get { return _importName; }
                set { _importName = value; }
            }


            [CategoryAttribute("Identifikation"),
            DisplayName("Name"),
            DescriptionAttribute("der Name des Punktes")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [CategoryAttribute("Identifikation"),
            DisplayName("Punktcode"),
            DescriptionAttribute("der Code des Punktes")]
            public string Code
            {
                get { return _code; }
                set { _code = value; }
            }

            [CategoryAttribute("Daten"),
            DisplayName("X"),
            ReadOnlyAttribute(true),
            DescriptionAttribute("die X-Koordinate")]
            public double X
            {
                get { return _xc; }
                set { _xc = value; }
            }

            [CategoryAttribute("Daten"),
            DisplayName("Y"),
            ReadOnlyAttribute(true),
            DescriptionAttribute("die Y-Koordinate")]
            public double Y
            {
                get { return _yc; }
                set { _yc = value; }
            }

            [CategoryAttribute("Daten"),
            DisplayName("Z"),
            ReadOnlyAttribute(true),
            DescriptionAttribute("die Z-Koordinate")]
            public double Z
            {
                get { return _zc; }
                set { _zc = value; }
            }

            [CategoryAttribute("Information"),
            DisplayName("Linkinformation"),
            ReadOnlyAttribute(true),
            DescriptionAttribute("Linkinformation")]
            public string LinkInfo
            {
                get { return _linkInfo; }
                set { _linkInfo = value; }
            }
        }

        // ##########################################################
        // # Interface UndoBaseSolution.IUndoConnection


        public void SaveUndoData(UndoBaseSolution.UndoObjectWrapper wrapper)
        {
            // Hands this point to the undo wrapper as a link object.
            wrapper.AddLinkObject(this);
        }

        /// <summary>
        /// Has no body, so undoing through this interface leaves the point unchanged.
        /// </summary>
        public void Undo(UndoBaseSolution.UndoObjectWrapper wrapper)
        {
        }


        /// <summary>
        /// Builds a display text from the wrapper's link type: LinkToOriginal describes the target
        /// and OriginalWithLinksTo describes the source. The parent objects are appended after the
        /// name without separators. For example, a target named P1 with one parent whose ToString
        /// gives G yields "Linktarget: [P1]G)".
        /// </summary>
        public static string GetLinkName(LinkedObjectWrapper link)
        {
            StringBuilder result = new StringBuilder();

            if (link.ObjectType == LinkedObjectsType.LinkToOriginal)
            {
                result.Append("Linktarget: ");

                IParentObjects parent = link.LinkTargetObject as IParentObjects;
                if (parent != null)
                {
                    CommonDataNamedPoint namedpoint = link.LinkTargetObject as CommonDataNamedPoint;
                    if (namedpoint != null)
                    {
                        // An empty name is shown as "namenloser Punkt" instead of empty brackets.
                        if (namedpoint.Name.Length>0)
                        {
                            result.Append("[" + namedpoint.Name + "]");
                        }
                        else
                        {
                            result.Append("namenloser Punkt");
                        }
                    }
                    else
                    {
                        // Other objects with parents are shown by ToString and open a "(Parent: "
                        // list.
                        result.Append(link.LinkTargetObject.ToString() + " (Parent: ");
                    }

                    // Each parent entry is appended directly, and a null entry becomes "keine
                    // Parent".
                    foreach (object obj in parent.GetParentObjects())
                    {
                        if (obj == null)
                        {
                            result.Append("keine Parent");
                        }
                        else
                        {
                            result.Append(obj.ToString());
                        }
                    }
                }
                else
                {
                    // Objects that do not provide parents are shown by ToString alone, with a null
                    // target spelled out.
                    if (link.LinkTargetObject == null)
                    {
                        result.Append("objekt ist null");
                    }
                    else
                    {
                        result.Append(link.LinkTargetObject.ToString());
                    }
                }
            }
            else if (link.ObjectType == LinkedObjectsType.OriginalWithLinksTo)
            {
                result.Append("Source Object: ");

                IParentObjects parent = link.LinkSourceObject as IParentObjects;
                if (parent != null)
                {
                    CommonDataNamedPoint namedpoint = link.LinkSourceObject as CommonDataNamedPoint;
                    if (namedpoint != null)
                    {
                        if (namedpoint.Name.Length > 0)
                        {
                            result.Append("[" + namedpoint.Name + "]");
                        }
                        else
                        {
                            result.Append("namenloser Punkt");
                        }
                    }
                    else
                    {
                        result.Append(link.LinkSourceObject.ToString() + " (Parent: ");
                    }

                    foreach (object obj in parent.GetParentObjects())
                    {
                        if (obj == null)
                        {
                            result.Append("keine Parent");
                        }
                        else
                        {
                            result.Append(obj.ToString());
                        }
                    }
                }
                else
                {
                    result.Append(link.LinkSourceObject.ToString());
                }
            }

            // The closing parenthesis is appended in every case, including link types that match
            // neither branch.
            result.Append(")");

            return result.ToString();
        }


        /// <summary>
        /// Compares two links by the base point comparison and then by link key and version
        /// counter. Pairs that are not both links fall back to the base comparison.
        /// </summary>
        protected class CommonDataPointLinkSerializationEquality : CommonDataNamedPointSerializationEquality,
                                                                   IEqualityComparer<CommonDataPointLink>
        {
            public CommonDataPointLinkSerializationEquality()
            {
            }

            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {
                if (x is CommonDataPointLink && y is CommonDataPointLink)
                {
                    return this.Equals(x as CommonDataPointLink, y as CommonDataPointLink);
                }
                
                return base.Equals(x, y);
            }

            public virtual bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {
                if (!base.Equals((CommonDataNamedPoint)x, (CommonDataNamedPoint)y))
                {
                    return false;
                }

                // Two links that describe the same point data but target different objects, or
                // carry different counters, count as different.
                return (x.linkId == y.linkId) && (x.linkVersionCounter == y.linkVersionCounter);
            }

            public virtual int GetHashCode(CommonDataPointLink obj)
            {
                // The hash comes from the point's own GUID rather than linkId.
                return obj.GetID().GetGUID().GetHashCode();
            }

        }
    }
}
