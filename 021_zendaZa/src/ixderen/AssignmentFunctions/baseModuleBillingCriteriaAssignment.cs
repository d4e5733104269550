using System;
using System.Collections.Generic;
using System.Linq;
using solvino;
using lorlaZa;
using solsaBex;
using GeometrieManager;
using System.ComponentModel;
using sytaTec;

namespace ixderen.AssignmentFunctions
{
    /// <summary>
    /// Base class for any assignment between billing criterias and module objects.
    /// </summary>
    public abstract class baseModuleBillingCriteriaAssignment
    {
        /// <summary>
        /// Definition of filter conditions.
        /// </summary>
        protected FilterCollection _filterCollection = new FilterCollection();

        /// <summary>
        /// Ctor.
        /// </summary>
        public baseModuleBillingCriteriaAssignment()
        {
            _filterCollection.InitializeFilterConditions();
        }

        /// <summary>
        /// Reference to the module graphic interface.
        /// </summary>
        public virtual graphicDataSourceModule GI { get { return null; } }

        /// <summary>
        /// Base definition of filtering.
        /// </summary>
        public FilterCollection FilterCollection { get { return _filterCollection; } set { _filterCollection = value; } }

        /// <summary>
        /// Creates a temp container for a given module object.
        /// </summary>
        /// <param name="moduleObject">Module object.</param>
        /// <returns>Temp container.</returns>
        protected virtual BillingCriteriaTempContainer CreateTempContainer(IBillingCriteriaContainer moduleObject) { return new BillingCriteriaTempContainer(moduleObject); }

        /// <summary>
        /// Creates module object data list.
        /// </summary>
        /// <returns>The module object data list.</returns>
        public List<BillingCriteriaTempContainer> CreateData()
        {
            // Result is a depth-first, pre-order flattening: each root is followed by all its
            // descendants before the next root, so a parent always precedes its children in the
            // list.
            List<BillingCriteriaTempContainer> dataList = new List<BillingCriteriaTempContainer>();
            this.GetModuleObjects()
                .ForEach(c => { dataList.AddRange(this.CreateData(c)); }
            );
            return dataList;
        }

        /// <summary>
        /// Adds the container itself and then recurses into every child, whether selectable or not;
        /// the recursion ends at containers with no children.
        /// </summary>
        protected List<BillingCriteriaTempContainer> CreateData(BillingCriteriaTempContainer parentContainer)
        {
            List<BillingCriteriaTempContainer> dataList = new List<BillingCriteriaTempContainer>();
            dataList.Add(parentContainer);
            parentContainer.ChildObjects
                .ToList()
                .ForEach(c => { dataList.AddRange(this.CreateData(c)); }
            );
            return dataList;
        }

        /// <summary>
        /// Gets all module objects.
        /// </summary>
        /// <returns>All module objects.</returns>
        public virtual List<BillingCriteriaTempContainer> GetModuleObjects() { return new List<BillingCriteriaTempContainer>(); }

        /// <summary>
        /// Gets module objects inside a polygon.
        /// </summary>
        /// <returns>The module objects which are located inside the polygon.</returns>
        public List<IBillingCriteriaContainer> GetObjectsInsidePolygon()
        {
            List<IBillingCriteriaContainer> objectsInPolygon = new List<IBillingCriteriaContainer>();
            // The context is closed on both paths, so a cancelled polygon pick still releases it
            // and yields an empty list.
            graphicInteractiveContext gic = this.GI.CreateInteractiveContext();
            GeoObjectPolyline poly = new GeoObjectPolyline();
            if (gic.PickPolygon(poly, false, 0.0))
            {
                GeoToolInside gtiPoly = new GeoToolInside();
                bool res = gtiPoly.AddLine(poly);
                // The module object tree is rebuilt for each call, so the temp containers used
                // here are fresh and hold no pending assignments.
                objectsInPolygon.AddRange(this.GetObjectsInsidePolygon(this.GetModuleObjects(), gtiPoly));
            }
            gic.CloseContext();
            return objectsInPolygon;
        }

        /// <summary>
        /// An object counts as inside only if every one of its check points is inside; an object
        /// with no check points passes, because All on an empty sequence is true. Children are
        /// tested on their own, so a child can be returned even when its parent is not.
        /// </summary>
        protected List<IBillingCriteriaContainer> GetObjectsInsidePolygon(List<BillingCriteriaTempContainer> moduleObjects, GeoToolInside insideTool)
        {
            List<IBillingCriteriaContainer> objectsInPolygon = new List<IBillingCriteriaContainer>();
            foreach (BillingCriteriaTempContainer mo in moduleObjects)
            {
                // Non-selectable objects are never added, but their children are still searched.
                if (mo.IsSelectableObject)
                    if (mo.GetCheckPoints().All(p => insideTool.CheckPointInside(p)))
                    { objectsInPolygon.Add(mo.InternalObject); }
                objectsInPolygon.AddRange(this.GetObjectsInsidePolygon(mo.ChildObjects.ToList(), insideTool));
                   
            }
            return objectsInPolygon;
        }

        /// <summary>
        /// Observes selection of single module objects.
        /// </summary>
        /// <param name="selectedObject">The selected module object.</param>
        /// <returns>TRUE if a module object has been selected, otherwise false.</returns>
        public virtual bool SelectObject(out IBillingCriteriaContainer selectedObject)
        {
            selectedObject = null;
            bool isSelected = false;

            graphicInteractiveContext gic = this.GI.CreateInteractiveContext();
            gic.DisplayText("Objekt wählen ...");
            gic.AddSelectionByType(typeof(IBillingCriteriaContainer));
            // The delegate limits picking to objects that appear somewhere in this module's tree
            // and are selectable, not only to the interface type.
            gic.SetSelectionDelegate(this.CheckOnModuleObjects);
            gic.DisplayText("Objekt wählen ...");
            if (gic.SelectObject() == InputKind.InputSelect)
            {
                selectedObject = (IBillingCriteriaContainer)gic.SelectedObject;
                isSelected = true;
            }
            gic.CloseContext();
            return isSelected;
        }

        protected bool CheckOnModuleObjects(object connectedObject)
        { return this.CheckOnModuleObjects(this.GetModuleObjects(), connectedObject); }

        /// <summary>
        /// Returns true for the first selectable match anywhere in the tree. A matching but
        /// non-selectable object does not stop the search, so its children are still checked.
        /// </summary>
        protected bool CheckOnModuleObjects(List<BillingCriteriaTempContainer> moduleObjects, object connectedObject)
        {
            foreach (BillingCriteriaTempContainer mo in moduleObjects)
            {
                if (mo.InternalObject.Equals(connectedObject))
                    if (mo.IsSelectableObject)
                    { return true; }
                if (this.CheckOnModuleObjects(mo.ChildObjects.ToList(), connectedObject))
                { return true; }
            }
            return false;
        }

        /// <summary>
        /// Checks if any of the selected module objects is already assigned.
        /// </summary>
        /// <param name="selectedObjects">The selected module objects.</param>
        /// <param name="assignmentID">The ID of the assignment object.</param>
        /// <param name="selectedCriteria">The selected criteria type.</param>
        public void CheckAssignmentOfSelectedObjects (List<BillingCriteriaTempContainer> selectedObjects, Guid assignmentID, BillingCriteriaExtensions.BillingCriteriaType selectedCriteria)
        {
            // Defaults to overwriting, so without existing assignments, or when the user answers
            // anything other than No, all objects are assigned.
            bool isOverride = true;
            int countAssigned = 0;
            foreach (BillingCriteriaTempContainer mo in selectedObjects)
            {
                Guid criteriaId = Guid.Empty;
                switch (selectedCriteria)
                {
                    case BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger:
                        criteriaId = mo.KostentraegerID;
                        break;
                    case BillingCriteriaExtensions.BillingCriteriaType.Ort:
                        criteriaId = mo.OrtID;
                        break;
                }
            // Objects that are unassigned, or already hold this same ID, are not counted as
            // conflicts. Only the selected objects themselves are counted, not their children.
            if (criteriaId != Guid.Empty && criteriaId != assignmentID)
            {
                    countAssigned++;
                }
            }
            if (countAssigned > 0)
            {
                // For example 3 conflicts give "3 Objekte sind bereits zugewiesen."; exactly 1
                // uses the singular wording below.
                string message = countAssigned + " Objekte sind bereits zugewiesen.";
                if (countAssigned == 1)
                    message = "Ein Objekt ist bereits zugewiesen.";
                // Only an explicit No turns overwriting off; it then skips the already assigned
                // objects and still assigns the unassigned ones.
                if (garvotorMessageBox.ShowMessage(message + " Bestehende Zuweisungen überschreiben?") == System.Windows.Forms.DialogResult.No)
                    isOverride = false;
            }
            // This call runs even after a No, so unassigned objects are always assigned.
            AssignSelectedObjects(selectedObjects, assignmentID, selectedCriteria, isOverride);
        }

        /// <summary>
        /// Assigns a billing criteria to a list of module objects.
        /// </summary>
        /// <param name="selectedObjects">Module objects which have to be assigned.</param>
        /// <param name="assignmentID">The ID of the billing criteria object.</param>
        /// <param name="selectedCriteria">The selected assignment criteria.</param>
        public void AssignSelectedObjects (List<BillingCriteriaTempContainer> selectedObjects, Guid assignmentID, 
            BillingCriteriaExtensions.BillingCriteriaType selectedCriteria, bool isOverride = true)
        {
            foreach (BillingCriteriaTempContainer mo in selectedObjects)
            {
                Guid criteriaId = Guid.Empty;
                switch (selectedCriteria)
                {
                    case BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger:
                        criteriaId = mo.KostentraegerID;
                        break;
                    case BillingCriteriaExtensions.BillingCriteriaType.Ort:
                        criteriaId = mo.OrtID;
                        break;
                }
                // Skipping when overwriting is off also skips objects that already hold this same
                // ID, which leaves them unchanged.
                if (!isOverride && criteriaId != Guid.Empty) { continue; }
                // This changes only the temp container and its children; the drawn objects keep
                // their values until ApplyChanges.
                mo.AssignBillingCriteria(assignmentID, selectedCriteria);
            }
        }

        /// <summary>
        /// Removes a billing criteria from a list of module objects.
        /// </summary>
        /// <param name="selectedObjects">Module objects which have to be unassigned.</param>
        /// <param name="selectedCriteria">The selected unassignment criteria.</param>
        public void UnassignSelectedObjects (List<BillingCriteriaTempContainer> selectedObjects, 
            BillingCriteriaExtensions.BillingCriteriaType selectedCriteria)
        {
            foreach (BillingCriteriaTempContainer mo in selectedObjects)
            {
                mo.UnassignBillingCriteria(selectedCriteria);
            }
        }

        /// <summary>
        /// Applies the changes for the given selected billing criteria.
        /// </summary>
        /// <param name="selectedObjects">The module object data.</param>
        /// <param name="selectedCriteria">The currently selected billing criteria.</param>
        public void ApplyChanges(List<BillingCriteriaTempContainer> selectedObjects, BillingCriteriaExtensions.BillingCriteriaType selectedCriteria)
        {
            // Writes the buffered IDs of the given criteria into the internal objects, including
            // every child, so selecting a parent also applies its children.
            selectedObjects.ForEach(mo => mo.ApplyBillingCriteria(selectedCriteria));
        }

        /// <summary>
        /// Highlights selected module objects.
        /// </summary>
        /// <param name="selectedObjects">Selected module objects which have to be highlighted.</param>
        public virtual void HighlightSelectedObjects(List<BillingCriteriaTempContainer> selectedObjects)
        { this.GI.HighlightObjects(selectedObjects.Select(o => o.InternalObject).OfType<object>().ToList(), true, false, true); }

        /// <summary>
        /// Zooms to selected module objects.
        /// </summary>
        /// <param name="selectedObjects">Selected module objects which have to be zoomed.</param>
        public void ZoomToSelectedObjects(List<BillingCriteriaTempContainer> selectedObjects)
        {
            GeoExtents ext = new GeoExtents();
            ext.Init();
            // Extents are built from all check points of the selected objects; children are not
            // included unless they are in the list themselves.
            foreach (InterfacePointBase c in selectedObjects.SelectMany(o => o.GetCheckPoints()))
            { ext.ExtendByCoord(c.X, c.Y); }
            // An empty selection, or one without check points, leaves the extents uninitialised,
            // so the view is not zoomed.
            if (!ext.IsValid()) { return; }
            // Adds a margin of 5.0 drawing units so that objects on the border are not cut off.
            ext.ExtendByOffset(5.0);
            this.GI.ZoomToExtents(ext);
        }

        /// <summary>
        /// Clears tempory grafics.
        /// </summary>
        public void ClearTempGrafic()
        {
            this.GI.TGL.Clear();
            this.GI.RedrawTemp();
        }
    }

    /// <summary>
    /// Holds at most one condition per concrete type; an element is valid only if every condition
    /// accepts it.
    /// </summary>
    public class FilterCollection
    {
        /// <summary>
        /// Used to filter data source objects based on specified conditions.
        /// </summary>
        protected List<IBillingCriteriaFilterCondition> _filterConditions;

        /// <summary>
        /// Gets element count of filter conditions.
        /// </summary>
        public int Count { get { return _filterConditions.Count; } }

        /// <summary>
        /// Gets the condition specified at a given index.
        /// </summary>
        /// <param name="index">Index of filter condition.</param>
        /// <returns>Filter condition.</returns>
        public IBillingCriteriaFilterCondition this[int index] { get { return _filterConditions[index]; } }

        #region FilterDefinition

        /// <summary>
        /// Initializes filter conditions.
        /// </summary>
        public void InitializeFilterConditions()
        {
            _filterConditions = new List<IBillingCriteriaFilterCondition>();
        }

        /// <summary>
        /// Defines all filter conditions the same way.
        /// </summary>
        /// <param name="condition">Filter condition.</param>
        public void DefineFilterConditions(IBillingCriteriaFilterCondition condition)
        {
            // Replaces every existing condition with this single one.
            this.DefineFilterConditions(new List<IBillingCriteriaFilterCondition>() { condition });
        }

        /// <summary>
        /// Defines all filter conditions the same way.
        /// </summary>
        /// <param name="conditions">Filter conditions.</param>
        public void DefineFilterConditions(List<IBillingCriteriaFilterCondition> conditions)
        {
            // Clears the current list first, so the given list replaces it instead of adding to
            // it.
            this.InitializeFilterConditions();
            conditions.ForEach(c => { this.AddFilterCondition(c); });
        }

        /// <summary>
        /// Adds a filter condition.
        /// </summary>
        /// <param name="condition">Filter condition.</param>
        public void AddFilterCondition(IBillingCriteriaFilterCondition condition)
        {
            if (_filterConditions == null)
            { this.InitializeFilterConditions(); }
            // Removing by type first keeps a single condition per type; the new instance replaces
            // the old one.
            this.RemoveFilterCondition(condition);
            _filterConditions.Add(condition);
        }

        /// <summary>
        /// Removes a filter condition (all instances of same type).
        /// </summary>
        /// <param name="condition">Filter condition.</param>
        public void RemoveFilterCondition(IBillingCriteriaFilterCondition condition)
        {
            // Builds a copy with ToList before removing, because removing from the list while it
            // is being enumerated would throw.
            _filterConditions
                .Where(c => c.GetType().Equals(condition.GetType()))
                .ToList()
                .ForEach(c => { bool res = _filterConditions.Remove(c); });
        }

        /// <summary>
        /// Gets the first filter condition of a given type.
        /// </summary>
        /// <param name="conditionType">Condition type.</param>
        /// <returns>Filter condition matching the given type.</returns>
        public IBillingCriteriaFilterCondition GetConditionByType(Type conditionType)
        {
            return _filterConditions.FirstOrDefault(c => c.GetType().Equals(conditionType));
        }
        #endregion

        #region FilterUsage

        /// <summary>
        /// Validates a given element against all available filter conditions.
        /// </summary>
        /// <param name="checkObject">Element which has to be checked.</param>
        /// <returns>TRUE if all filter conditions has been fullfilled, otherwise false.</returns>
        public bool IsValid(IBillingCriteriaContainer checkObject)
        {
            bool result = true;
            // With no list, or an empty one, every element is valid. The &= does not stop early,
            // so every condition is evaluated.
            _filterConditions?.ForEach(c => { result &= c.IsValid(checkObject); });
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Container for billing criteria assignment.
    /// </summary>
    public class BillingCriteriaTempContainer
    {
        #region StaticMembers
        /// <summary>
        /// Unique identifier.
        /// </summary>
        protected Guid _id;

        /// <summary>
        /// Parent identifier.
        /// </summary>
        protected Guid _parentID;

        /// <summary>
        /// Internal object.
        /// </summary>
        protected IBillingCriteriaContainer _internalObject;

        /// <summary>
        /// Kostentraeger reference.
        /// </summary>
        protected Guid _kostentraegerID;

        /// <summary>
        /// Ort reference.
        /// </summary>
        protected Guid _ortID;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="internalObject">Internal object.</param>
        public BillingCriteriaTempContainer(IBillingCriteriaContainer internalObject) : this(internalObject, null) { }
        #endregion

        #region AssociatedObjects
        /// <summary>
        /// Dependent objects.
        /// </summary>
        protected List<BillingCriteriaTempContainer> _childObjects = new List<BillingCriteriaTempContainer>();

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="internalObject">Internal object.</param>
        /// <param name="parentContainer">Parent object.</param>
        public BillingCriteriaTempContainer(IBillingCriteriaContainer internalObject, BillingCriteriaTempContainer parentContainer)
        {
            // Each container gets a new ID; ParentID links a child to the ID of its own temp
            // parent, not to any stored object.
            this._id = Guid.NewGuid();
            // Root containers get Guid.Empty as their parent ID.
            this._parentID = parentContainer == null ? default : parentContainer.ID;
            // A null internal object leaves the container without IDs or children; most members
            // then throw on access.
            if (internalObject == null) { return; }
                this._internalObject = internalObject;
                // The current IDs are copied here, so later changes stay in the container until
                // they are applied.
                this._kostentraegerID = internalObject.KostentraegerID;
                this._ortID = internalObject.OrtID;
                // Children are built with CreateOwnInstance, so a subclass tree keeps the subclass
                // type at every level.
                internalObject.GetChildObjektList().ForEach(child => { this._childObjects.Add(this.CreateOwnInstance(child, this)); });
        }
        #endregion

        #region Properties

        /// <summary>
        /// Unique identifier.
        /// </summary>
        [Browsable(false)]
        public Guid ID { get { return this._id; } }

        /// <summary>
        /// Parent identifier.
        /// </summary>
        [Browsable(false)]
        public Guid ParentID { get { return this._parentID; } }

        /// <summary>
        /// Internal object.
        /// </summary>
        [Browsable(false)]
        public IBillingCriteriaContainer InternalObject { get { return this._internalObject; } }

        /// <summary>
        /// Kostentraeger ID.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Kostenträger ID")]
        public Guid KostentraegerID { get { return this._kostentraegerID; } set { this._kostentraegerID = value; } }

        /// <summary>
        /// Ort ID.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Ort ID")]
        public Guid OrtID { get { return this._ortID; } set { this._ortID = value; } }

        /// <summary>
        /// Object name of the container.
        /// </summary>
        [Browsable(true)]
        [DisplayName("Objekt")]
        public string ObjectName
        {
            get {
                return this._internalObject.GetDisplayName();
            }
        }

        /// <summary>
        /// Returns the name of the given Kostentraeger
        /// </summary>
        [Browsable(true)]
        [DisplayName("Kostenträger")]
        public string CostBearerName
        {
            get {
                // Unknown or empty IDs show as an empty name instead of throwing.
                Kostentraeger.Basis kostentraeger = Kostentraeger._Instance.FindBasis(_kostentraegerID);
                if (kostentraeger == null)
                {
                    return String.Empty;
                }

                return kostentraeger.Name;
            }
        }

        /// <summary>
        /// Returns the name of the given ort
        /// </summary>
        [Browsable(true)]
        [DisplayName("Ort")]
        public string LocationName
        {
            get
            {
                Garvotor_Location ort = Garvotor_Locations.Instance.GetLocationByID(_ortID);
                if (ort == null)
                {
                    return String.Empty;
                }

                return ort.Name;
            }
        }

        /// <summary>
        /// Gets info if the internal object is selectable.
        /// </summary>
        [Browsable(false)]
        public bool IsSelectableObject { get { return this._internalObject.IsSelectableObject; } }

        /// <summary>
        /// All child objects.
        /// </summary>
        [Browsable(false)]
        public System.Collections.ObjectModel.ReadOnlyCollection<BillingCriteriaTempContainer> ChildObjects {
            get { return this._childObjects.AsReadOnly(); }
        }

        #endregion

        /// <summary>
        /// Injects an own instance.
        /// </summary>
        /// <param name="internalObject">The internal object.</param>
        /// <param name="parentContainer">Optional parent container.</param>
        /// <returns>The injected class instance.</returns>
        protected virtual BillingCriteriaTempContainer CreateOwnInstance(IBillingCriteriaContainer internalObject, BillingCriteriaTempContainer parentContainer = null) 
        { return new BillingCriteriaTempContainer(internalObject, parentContainer); }

        /// <summary>
        /// Gets all visible properties.
        /// </summary>
        /// <returns>All visible Properties.</returns>
        public PropertyDescriptorCollection GetVisibleProperties()
        {
            return new PropertyDescriptorCollection(
                TypeDescriptor.GetProperties(this)
                .OfType<PropertyDescriptor>()
                .Where(p => p.Attributes[typeof(BrowsableAttribute)].Equals(BrowsableAttribute.Yes))
                .ToArray());
        }

        /// <summary>
        /// Gets all visible properties for a given billing criteria type.
        /// </summary>
        /// <param name="criteriaType">Billing criteria type.</param>
        /// <returns>All visible Properties.</returns>
        public virtual PropertyDescriptorCollection GetBillingCriteriaProperties(BillingCriteriaExtensions.BillingCriteriaType criteriaType)
        {
            List<PropertyDescriptor> visibleProperties = new List<PropertyDescriptor>();
            switch (criteriaType)
            {
                case BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger:
                    // The name must match the property name; if that property is not browsable,
                    // the indexer returns null and a null descriptor is added.
                    visibleProperties.Add(this.GetVisibleProperties()["CostBearerName"]);
                    break;
                case BillingCriteriaExtensions.BillingCriteriaType.Ort:
                    visibleProperties.Add(this.GetVisibleProperties()["LocationName"]);
                    break;
            }
            return new PropertyDescriptorCollection(visibleProperties.ToArray());
        }

        /// <summary>
        /// Gets all invisible properties.
        /// </summary>
        /// <returns>All invisible Properties.</returns>
        public virtual PropertyDescriptorCollection GetInvisibleProperties() { return new PropertyDescriptorCollection(new PropertyDescriptor[0]); }

        /// <summary>
        /// Gets all relevant check points defining the position of the object.
        /// </summary>
        /// <returns>The check points.</returns>
        public IEnumerable<InterfacePointBase> GetCheckPoints() { return this._internalObject.GetCheckPoints(); }

        #region Functions
        /// <summary>
        /// Assigns the element of base billing criteria.
        /// </summary>
        /// <param name="assignmentID">The ID of the billing criteria object.</param>
        /// <param name="assignmentCriteria">The selected assignment criteria.</param>
        public void AssignBillingCriteria(Guid assignmentID, BillingCriteriaExtensions.BillingCriteriaType assignmentCriteria)
        {
            switch (assignmentCriteria)
            {
                case BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger:
                    this._kostentraegerID = assignmentID;
                    break;
                case BillingCriteriaExtensions.BillingCriteriaType.Ort:
                    this._ortID = assignmentID;
                    break;
            }
            // The subclass hook runs before the children, so a subclass sees each parent before
            // its children.
            this.AssignSpecifiedCriteria(assignmentID, assignmentCriteria);
            // Assignment always cascades down to every child, whatever the state of the child.
            foreach (var mo in this.ChildObjects)
            {
                mo.AssignBillingCriteria(assignmentID, assignmentCriteria);
            }
        }

        /// <summary>
        /// Unassigns the element from a certain billing criteria.
        /// </summary>
        /// <param name="assignmentCriteria">The assignment criteria which has to be removed.</param>
        public void UnassignBillingCriteria(BillingCriteriaExtensions.BillingCriteriaType assignmentCriteria)
        {
            // The recursive call already runs the hook with Guid.Empty, so the hook runs twice on
            // this container.
            this.AssignBillingCriteria(Guid.Empty, assignmentCriteria);
            AssignSpecifiedCriteria(Guid.Empty, assignmentCriteria);
        }

        /// <summary>
        /// Assigns the element to a certain billing criteria.
        /// </summary>
        /// <param name="Id">The ID of the current billing criteria tray.</param>
        /// <param name="assignmentCriteria">The assignment criteria which has to be applied.</param>
        public virtual void AssignSpecifiedCriteria(Guid Id, BillingCriteriaExtensions.BillingCriteriaType assignmentCriteria)
        {
            
        }

        /// <summary>
        /// Applies the changes for the element of base billing criteria.
        /// </summary>
        /// <param name="assignmentCriteria">The assignment criteria which has to be applied.</param>
        public void ApplyBillingCriteria(BillingCriteriaExtensions.BillingCriteriaType assignmentCriteria)
        {
            switch (assignmentCriteria)
            {
                case BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger:
                    // Only the chosen criteria is written; a pending change to the other criteria
                    // stays in the container.
                    this._internalObject.KostentraegerID = this._kostentraegerID;
                    break;
                case BillingCriteriaExtensions.BillingCriteriaType.Ort:
                    this._internalObject.OrtID = this._ortID;
                    break;
            }
            this.ApplySpecifiedCriteria(assignmentCriteria);
            foreach (var mo in this.ChildObjects)
            {
                mo.ApplyBillingCriteria(assignmentCriteria);
            }
        }

        /// <summary>
        /// Applies the changes for the element of a certain billing criteria.
        /// </summary>
        /// <param name="assignmentCriteria">The assignment criteria which has to be applied.</param>
        public virtual void ApplySpecifiedCriteria(BillingCriteriaExtensions.BillingCriteriaType assignmentCriteria)
        {

        }
        #endregion
    }
}
