/*
 * Wraps construction-stage part areas and process groups as Gantt records, and compares planned
 * with actual volumes per plane up to a deadline. The Gantt records copy text, dates and duration
 * from the wrapped object when built, and WriteBack copies edits back. A group record also gathers
 * child entries and widens its own date range to cover them. TC_targetActualComparison walks the
 * planes of a planning and a real Bauabschnitt_MainGroup, summing part-area volumes with linear
 * interpolation. The remaining classes hold the resulting numbers and dated series, and
 * Bauabschnitt_MainGroup owns the planes, serializes them and combines their date ranges.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Media3D;
using solvino;
using solsaBex;
using caldero;
using telsaLor;
using lorlaZa;
using fennoNor;

namespace zendaZa.garvotor_bauabschnitte
{
    internal class GanttDataRecordPartArea : GanttDataRecordBauabschnittBase<InterfaceReferenceGUID>, IGanttDataSourceEntry
    {
        /// <summary>
        /// Part area records can be dragged; changes from a drag reach the part area only through
        /// WriteBack.
        /// </summary>
        public GanttDataRecordPartArea(Bauabschnitt_PartArea partArea, Guid parentId)
            : base(partArea.GetID().GetGUID(), partArea)
        {
            if (partArea == null) { throw new ArgumentNullException(nameof(partArea)); }
            this.partArea = partArea;
            this.parentGuid = parentId;


            this.text = partArea.IText;
            this.start = partArea.IStartDate;
            this.end = partArea.IFinishDate;
            // Baseline start and finish come from the same dates as start and end, so the two
            // begin equal.
            this.baseLineStart = partArea.IStartDate;
            this.baseLineEnd = partArea.IFinishDate;
            this.duration = partArea.IDuration;
        }

        private Bauabschnitt_PartArea partArea;
        internal Bauabschnitt_PartArea PartArea { get => partArea; set => partArea = value; }

        /// <summary>
        /// Copies all four editable values onto the part area and always reports success; IsChanged
        /// compares the same four values.
        /// </summary>
        public override bool WriteBack(GanttDataRecordCallback cb)
        {
            partArea.IFinishDate = end;
            partArea.IStartDate = start;
            partArea.IDuration = duration;
            partArea.IText = text;
            return true;
        }
        public override bool IsChanged()
        {
            if (this.end != PartArea.IFinishDate ||
                this.start != PartArea.IStartDate ||
                this.duration != partArea.IDuration ||
                this.text != partArea.IText)
            {
                return true;
            }
            return false;
        }
        public override bool CanDrag => true;
    }
    /// <summary>
    /// Gantt summary record for a process group; its dates come from the group's own range and from
    /// children added later.
    /// </summary>
    internal class GanttDataRecordGroup : GanttDataRecordBauabschnittBase<InterfaceReferenceGUID>, IGanttDataSourceSummary
    {
        public GanttDataRecordGroup(Bauabschnitt_ProcessGroup<IBauabschnittRecordProcessGroupable> group, Guid parentId)
            : base(group.GetID().GetGUID(), group)
        {
            if (group == null) { throw new ArgumentNullException(nameof(group)); }
            this.group = group;
            this.parentGuid = parentId;

            this.SetProcessGroupData(group);
        }

        private Bauabschnitt_ProcessGroup<IBauabschnittRecordProcessGroupable> group;

        internal Bauabschnitt_ProcessGroup<IBauabschnittRecordProcessGroupable> Group { get => group; set => group = value; }
        
        /// <summary>
        /// Children are unique by IGuid through childrenComparer, so a second entry with the same
        /// GUID is rejected even if it is a different object.
        /// </summary>
        private HashSet<IGanttDataSourceEntry> _children = new HashSet<IGanttDataSourceEntry>(new childrenComparer());

        /// <summary>
        /// Builds a new read-only copy on every access; order follows the HashSet's enumeration,
        /// not insertion or date order.
        /// </summary>
        public IReadOnlyList<IGanttDataSourceEntry> Children => _children.ToList().AsReadOnly();

        internal void SetGroupData()
        {
            this.SetProcessGroupData(this.group);
        }
        /// <summary>
        /// Start and end are first set from the group's own dates, then overwritten by
        /// GetStartEndDate; the baseline keeps the group's own dates. Example: if GetStartEndDate
        /// yields a start and an end ten days later, duration is ten days.
        /// </summary>
        private void SetProcessGroupData(Bauabschnitt_ProcessGroup<IBauabschnittRecordProcessGroupable> group)
        {
            this.text = group.IText;
            this.start = group.IStartDate;
            this.end = group.IFinishDate;
            this.baseLineStart = group.IStartDate;
            this.baseLineEnd = group.IFinishDate;
            group.GetStartEndDate(out start, out end);
            this.duration = end - start;
        }

        /// <summary>
        /// Only the text goes back to the group; dates shown on this record are derived and are not
        /// written back.
        /// </summary>
        public override bool WriteBack(GanttDataRecordCallback cb)
        {
            this.group.IText = IText;
            return true;
        }
        /// <summary>
        /// Matches WriteBack: only a text difference counts as a change.
        /// </summary>
        public override bool IsChanged()
        {
            if (text != group.IText) { return true; }
            return false;
        }
        /// <summary>
        /// Recursively flattens the tree and yields only leaf entries; nested summaries are
        /// descended into but never yielded themselves, so an empty subgroup contributes nothing.
        /// </summary>
        public IEnumerable<IGanttDataSourceEntry> EnumerableDescendants()
        {
            foreach (var child in _children)
            {
                if (child is IGanttDataSourceSummary ganttDataRecordChildSummary)
                {
                    foreach (var descendant in ganttDataRecordChildSummary.EnumerableDescendants())
                    {
                        yield return descendant;
                    }
                }
                else
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Returns false for null or for a GUID already present, and then leaves the dates
        /// untouched. Otherwise the group's start moves earlier or its finish later to cover the
        /// child.
        /// </summary>
        public bool AddChild(IGanttDataSourceEntry child)
        {
            if (child is null) return false;
            if (_children.Add(child) is false) return false;
            if (child.IStartDate < this.IStartDate) this.IStartDate = child.IStartDate;
            if (child.IFinishDate > this.IFinishDate) this.IFinishDate = child.IFinishDate;
            return true;
        }
        /// <summary>
        /// Removing a child does not shrink the group's start or finish.
        /// </summary>
        public bool RemoveChild(IGanttDataSourceEntry child) => _children.Remove(child);

        public override bool IsGroup { get => true; }

        /// <summary>
        /// Equality and hash both use IGuid only, which keeps the HashSet consistent.
        /// </summary>
        private class childrenComparer : IEqualityComparer<IGanttDataSourceEntry>
        {
            public bool Equals(IGanttDataSourceEntry x, IGanttDataSourceEntry y)
            {
                return x.IGuid == y.IGuid;
            }

            public int GetHashCode(IGanttDataSourceEntry obj)
            {
                return obj.IGuid.GetHashCode();
            }
        }
    }

    public static class TC_targetActualComparison
    {

        /// <summary>
        /// Builds one quantityDeadLine per plane of grPlanning, matched by name in grReal. Planes
        /// that exist only in grReal are not reported.
        /// </summary>
        public static System.Collections.Generic.List<quantityDeadLine> calcDeadLine(DateTime deadLine, Bauabschnitt_MainGroup grPlanning, Bauabschnitt_MainGroup grReal)
        {
            quantityDeadLine actQ = null;
            System.Collections.Generic.List<quantityDeadLine> qList = new System.Collections.Generic.List<quantityDeadLine>();
            Bauabschnitt_Plain actPlainReal = null;


            foreach (Bauabschnitt_Plain actPlain in grPlanning.Plains)
            {
                actQ = new quantityDeadLine(actPlain.Name);
                actQ.plannedMass = getPlainValue(deadLine, actPlain);
                // GetPlain returns null when no real plane has that name; getPlainValue then
                // yields 0.
                actPlainReal = grReal.GetPlain(actPlain.Name);
                actQ.realMass = getPlainValue(deadLine, actPlainReal);
             
                // A plane is dropped only when both planned and real values are zero or less.
                if (actQ.plannedMass <= 0 &&  actQ.realMass <= 0 )
                {
                    continue;
                }


                qList.Add(actQ);
            }
            return qList;
        }
        /// <summary>
        /// Sums the CreatedVolumes of every part area in the plane. Areas starting at or after the
        /// deadline add nothing, areas finishing before it add their full volume, and the rest are
        /// interpolated.
        /// </summary>
        private static double getPlainValue(DateTime deadLine, Bauabschnitt_Plain actPlain)
        {
            if (actPlain == null) { return 0; }
            double val = 0;
            foreach (Bauabschnitt_PartArea act in actPlain.PartAreas)
            {
                if (act.IStartDate >= deadLine) { continue; }
                foreach (VolumeDescription vD in act.CreatedVolumes)
                {
                    
                    // A finish exactly on the deadline goes to interpolation, which then returns
                    // the full volume because the days past equal the total days.
                    if (act.IFinishDate < deadLine)
                    {
                        //fertiggestellt
                        val += vD.Volume;
                        continue;
                    }
                    else
                    {
                        val += interPolResult(act.IStartDate, act.IFinishDate, deadLine, vD);
                    }

                }
            }
            return val;
        }
        /// <summary>
        /// Linear share of the volume by elapsed days. Example: duration 10 days, deadline 4 days
        /// after start, volume 50 gives 50 * 4 / 10 = 20.
        /// </summary>
        private static double interPolResult(DateTime start, DateTime end, DateTime deadLine, VolumeDescription vD )
        {
            double dayTotal = (end - start).TotalDays;
            double dayPast = (deadLine - start).TotalDays;
            // A zero or negative span counts as complete, which also avoids dividing by zero.
            if (dayTotal <= 0) { return vD.Volume; }
            double vol = vD.Volume * (dayPast / dayTotal);
            return vol;
        }
    }

    /// <summary>
    /// Pairs a part area with the quantity series it feeds; myPart and myGroup must be set before
    /// ToString, CompareTo or addValues are used.
    /// </summary>
    public class sortPart : IComparable<sortPart>
    {
        public Bauabschnitt_PartArea myPart;
        public quantityAtDateGroup myGroup;
        public DateTime startDate = DateTime.MinValue;

        public sortPart(DateTime startDate)
        {
            this.startDate = startDate;
        }

        public override string ToString()
        {
            return myPart.IText + ":" + myPart.IFinishDate.ToShortDateString();
        }

        /// <summary>
        /// Orders by the part area's finish date ascending; equal finish dates compare as 0, so
        /// List.Sort gives no fixed order among them.
        /// </summary>
        public int CompareTo(sortPart other)
        {
            int res = 0;
            if (this.myPart.IFinishDate < other.myPart.IFinishDate) { res = -1; }
            else if (this.myPart.IFinishDate > other.myPart.IFinishDate) { res = 1; }

            return res;
        }
        /// <summary>
        /// When a series is empty it first gets a point at startDate with ActVal 0, so each series
        /// starts from zero before the first real point. The area and volume points are then
        /// appended in step.
        /// </summary>
        public void addValues(quantityAtDate area, quantityAtDate volume)
        {
            if (myGroup.topAreaSerie.qtoList.Count == 0)
            {
                myGroup.topAreaSerie.qtoList.Add(new quantityAtDate(this.startDate));
            }
            if (myGroup.volumeSerie.qtoList.Count == 0)
            {
                myGroup.volumeSerie.qtoList.Add(new quantityAtDate(this.startDate));
            }
            myGroup.topAreaSerie.qtoList.Add(area);
            myGroup.volumeSerie.qtoList.Add(volume);
        }
    }
    /// <summary>
    /// Two dated series plus two totals, both totals starting at 0.
    /// </summary>
    public class quantityAtDateGroup
    {
        public quantityAtDateList volumeSerie = new quantityAtDateList();
        public quantityAtDateList topAreaSerie = new quantityAtDateList();
        public double actTotalVol = 0, actTotalArea = 0;

    }
    public class quantityAtDateList
    {
        public System.Collections.Generic.List<quantityAtDate> qtoList = new System.Collections.Generic.List<quantityAtDate>();

    }
    public class quantityAtDate
    {
        private System.DateTime actTime;
        /// <summary>
        /// Leaves ActTime at default(DateTime), which equals DateTime.MinValue, and ActVal at 0.
        /// </summary>
        public quantityAtDate()
        {
        }
        public quantityAtDate(System.DateTime start)
        {
            this.actTime = start;
        }
        public DateTime ActTime
        {
            get
            {
                return actTime;
            }

            set
            {
                actTime = value;
            }
        }
        private double actVal;
        public double ActVal
        {
            get
            {
                return actVal;
            }

            set
            {
                actVal = value;
            }
        }
    }

    /// <summary>
    /// Planned and real value for one plane, named by qtoType, as produced by calcDeadLine.
    /// </summary>
    public class quantityDeadLine
    {
        public double plannedMass = 0; public double realMass = 0;
        public string qtoType = "";
        public quantityDeadLine(string newName)
        {
            this.qtoType = newName;
        }
        public override string ToString()
        {
            // Passes 3 to garvotorFormat.format for both values.
            return this.qtoType + " Soll:" + garvotorFormat.format(plannedMass, 3) + " Ist:" + garvotorFormat.format(realMass, 3);
        }
    }
    public class Bauabschnitt_MainGroup : isl_interface_property, SerializationInterface, InterfaceReferenceGUID
    {
        public Bauabschnitt_MainGroup()
        {
            
        }
        private string name = string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private System.Collections.Generic.List<Bauabschnitt_Plain> plains = new System.Collections.Generic.List<Bauabschnitt_Plain>();
        public System.Collections.Generic.List< Bauabschnitt_Plain> Plains
        {
            get
            {
                return plains;
            }
        }
        private Bauabschnitt_VarianteType type;
        public Bauabschnitt_VarianteType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        /// <summary>
        /// Stays null until the first AddHeap; HasHeaps treats null and empty alike.
        /// </summary>
        private System.Collections.Generic.List<Bauabschnitt_PartArea> heaps;
        public ReadOnlyCollection<Bauabschnitt_PartArea> Heaps
        {
            get
            {
                return heaps.AsReadOnly();
            }
        }
        /// <summary>
        /// HandleVersion(2) settles which version applies; read and write must visit the fields in
        /// the same order. Type is assigned from AddEnum's result, so on load it takes the stored
        /// value.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                cb.AddGenericObjectList(this.plains);
                this.type = (Bauabschnitt_VarianteType)cb.AddEnum((int)type);
                // Only version 2 stores the ID and registers the object with
                // GlobalGUIDReferenceTool; a version 1 load keeps the new GUIDReferenceID from the
                // field initializer.
                cb.AddObject(internalID);
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
                cb.AddGenericObjectList(this.plains);
                this.type = (Bauabschnitt_VarianteType)cb.AddEnum((int)type);
            }
        }
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new PropertyData_DataObjectMainGroup(this));
        }
        private GUIDReferenceID internalID = new GUIDReferenceID();
        public GUIDReferenceID GetID()
        {
            return internalID;
        }

        /// <summary>
        /// Property-grid view holding a snapshot of name, plane count and type; only Name is
        /// editable.
        /// </summary>
        [System.ComponentModel.DefaultProperty("")]
        public class PropertyData_DataObjectMainGroup : graphicInteractivePropertyDataBase
        {
            public PropertyData_DataObjectMainGroup(Bauabschnitt_MainGroup dataObjectSortCriterionCode)
            {
                this.currentDataObject = dataObjectSortCriterionCode;
                this.name = this.currentDataObject.name;
                this.ebeneCount = this.currentDataObject.plains.Count;
                this.typ = this.currentDataObject.type;
            }
            private Bauabschnitt_MainGroup currentDataObject;
            private int ebeneCount;
            private Bauabschnitt_VarianteType typ;
            private string name;
            [System.ComponentModel.Description("Bezeichnung des Elements")]
            [System.ComponentModel.DisplayName("Bezeichnung")]
            [System.ComponentModel.ReadOnly(false)]
            [System.ComponentModel.Category("Identifikation")]
            public string Name
            {
                get { return this.name; }
                set
                {
                    this.name = value;
                }
            }
            [System.ComponentModel.DisplayName("Typ")]
            [System.ComponentModel.Category("Identifikation")]
            [System.ComponentModel.Description("Typ des Elements")]
            [System.ComponentModel.ReadOnly(true)]
            public Bauabschnitt_VarianteType Typ
            {
                get { return this.typ; }
            }
            [System.ComponentModel.DisplayName("Elemente")]
            [System.ComponentModel.Category("Statistik")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description("Anzahl der Unterelemente")]
            public int EbeneCount
            {
                get { return this.ebeneCount; }
            }

            /// <summary>
            /// Writes the edited name back only when it differs; type and count are display-only.
            /// </summary>
            public override void SaveChanges()
            {
                if (this.name != this.currentDataObject.name)
                {
                    this.currentDataObject.name = this.name;
                }
            }
        }
        public string getTimeSpan()
        {
            System.DateTime start, end;
            this.GetStartEndDate(out start, out end);
            return start.ToShortDateString() + " - " + end.ToShortDateString();
        }
        /// <summary>
        /// Starts from MaxValue/MinValue and widens with each plane's range. With no planes the out
        /// values stay MaxValue and MinValue, which getTimeSpan then prints as they are.
        /// </summary>
        internal void GetStartEndDate(out System.DateTime start, out System.DateTime end)
        {
            start = System.DateTime.MaxValue;
            end = System.DateTime.MinValue;
            foreach (Bauabschnitt_Plain actPlain in plains)
            {
                actPlain.GetStartEndDate(out System.DateTime locStart, out System.DateTime locEnd);
                if (locStart < start) { start = locStart; }
                if (locEnd > end) { end = locEnd; }
            }
        }
        public string GetDisplayName()
        {
            return "Kriterium:" + this.Name;
        }
        public bool HasHeaps()
        {
            if (this.heaps == null) { return false; }
            if (this.heaps.Count == 0) { return false; }
            return true;
        }
        public void AddHeap(Bauabschnitt_Heap newHeap)
        {
            if (this.heaps == null)
            {
                this.heaps = new List<Bauabschnitt_PartArea>();
            }
            this.heaps.Add(newHeap);
        }
        public override string ToString()
        {
            return this.GetDisplayName();
        }
        /// <summary>
        /// Returns the first plane whose name matches exactly with string equality, or null.
        /// </summary>
        public Bauabschnitt_Plain GetPlain(string Name)
        {
            foreach (var actPlain in Plains)
            {
                if (actPlain.Name == Name) { return actPlain; }
            }
            return null;
        }
        /// <summary>
        /// If the named template cannot be loaded nothing is added; otherwise one plane per
        /// category is added, named by the category's ToString.
        /// </summary>
        public void AddLevels(string templateName)
        {
            buildingProcessLevelTemplate levelTemplate = null;
            if (TC_buildingProcessLevelTemplate.loadDataByName(templateName))
            {
                levelTemplate = TC_buildingProcessLevelTemplate.actTemplate;
            }
            if (levelTemplate != null)
            {
                foreach (ComponentTypeCategories bType in levelTemplate.Categories)
                {
                    BauabschnittModul._Instance.AddPlainDirectly(this, bType.ToString());
                }
            }
        }
        /// <summary>
        /// Creates a part area named after the plane plus "_New"; the returned object is not kept
        /// here.
        /// </summary>
        private void addPart(Bauabschnitt_Plain newPlain)
        {
            Bauabschnitt_PartArea newPart = BauabschnittModul._Instance.AddPartAreaDirectly(newPlain, newPlain.Name + "_New");
        }

        /// <summary>
        /// The list starts with this group's own GUID, followed by each plane's entries in plane
        /// order; duplicates are not filtered.
        /// </summary>
        internal void GetAllGuids(out IList<KeyValuePair<Guid, InterfaceReferenceGUID>> mainGroupIds)
        {
            mainGroupIds = new List<KeyValuePair<Guid, InterfaceReferenceGUID>>();
            mainGroupIds.Add(new KeyValuePair<Guid, InterfaceReferenceGUID>(this.GetID().GetGUID(), this));
            foreach (var plain in this.plains) 
            {
                plain.GetAllGuids(out IList<KeyValuePair<Guid, InterfaceReferenceGUID>> lst); 
                foreach (var entry in lst)
                {
                    mainGroupIds.Add(entry);

                }
            }
            
        }
    }
}
