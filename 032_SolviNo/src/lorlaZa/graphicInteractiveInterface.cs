/*
 * Provides an interactive-graphics layer whose registry maps each object's exact runtime type to
 * an interactiveObjectDefinition; its flags and Perform methods return false unless a subclass
 * overrides them. Property data is a graphicInteractivePropertyData holding named groups, each
 * pointing at one graphicInteractivePropertyDataBase, with back-references from group to container
 * and from data object to group. graphicInteractiveRotation drives a mouse-drag rotation: a
 * SetData overload fixes objects and pivot, then Perform installs CallDraggingMouseMove as the
 * dragging callback and asks the context for a coordinate. Each drag step rotates the objects in
 * place and adds its angle to one undo step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using galnono;
using solsaBex;
using jaldavex;

namespace lorlaZa
{
    /// <summary>
    /// Holds the registry of interaction definitions, keyed by the exact runtime Type of the
    /// connected object.
    /// </summary>
    public class graphicInteractiveInterface
    {
        /// <summary>
        /// Created lazily on the first read of _Instance and reused after that.
        /// </summary>
        static graphicInteractiveInterface _instance;
        /// <summary>
        /// Holds at most one definition per Type, because Dictionary.Add rejects a key that is
        /// already present.
        /// </summary>
        Dictionary<Type, interactiveObjectDefinition> ObjectDefinitionDictionary = new Dictionary<Type, interactiveObjectDefinition>();

        /// <summary>
        /// The constructor is public, so extra instances can be created beside the shared one, each
        /// with its own empty registry.
        /// </summary>
        public graphicInteractiveInterface() 
        {
        }

        public static graphicInteractiveInterface _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new graphicInteractiveInterface();

                }

                return _instance;
            }
        }

        #region Definition mgmt

        /// <summary>
        /// Stamps the type onto the definition and then registers it. A second registration for the
        /// same Type makes Add throw, and the empty catch swallows that, so the first definition
        /// stays in force; the rejected def still has its TypeOfConnectedObject set. A null def or
        /// type also ends in the catch without registering anything.
        /// </summary>
        public void RegisterDefinition(interactiveObjectDefinition def, Type typeOfObject)
        {
            try
            {
                def.TypeOfConnectedObject = typeOfObject;
                ObjectDefinitionDictionary.Add(def.TypeOfConnectedObject, def);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Matches only the exact runtime type from GetType; an instance of a subclass of a
        /// registered type gets null. A null obj throws at GetType before any lookup.
        /// </summary>
        public interactiveObjectDefinition GetDefinition(object obj)
        {
            Type tobj = obj.GetType();
            if (ObjectDefinitionDictionary.ContainsKey(tobj))
            {
                return ObjectDefinitionDictionary[tobj];
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region Definition implementation

        /// <summary>
        /// Base definition: every flag and operation returns false. A subclass overrides only what
        /// its connected type supports, so false means not allowed or not handled.
        /// </summary>
        public class interactiveObjectDefinition
        {
            /// <summary>
            /// Set by RegisterDefinition to the Type the definition was registered under.
            /// </summary>
            public Type TypeOfConnectedObject;

            public interactiveObjectDefinition() { }

            #region Flags

            public virtual bool IsTransformationAllowed()
            {
                return false;
            }

            public virtual bool IsRemovingAllowed()
            {
                return false;
            }

            public virtual bool IsGripChangingAllowed()
            {
                return false;
            }

            public virtual bool IsOsnapAllowed()
            {
                return false;
            }

            public virtual bool HasPropertyData()
            {
                return false;
            }

            #endregion

            #region API

            /// <summary>
            /// Returns false in the base class, meaning the removal was not handled.
            /// </summary>
            public virtual bool PerformRemoving(object connectedObject)
            {
                return false;
            }

            /// <summary>
            /// Returns false here; an override applies the transform and can use tempdl for its
            /// temporary display list.
            /// </summary>
            public virtual bool PerformTransform(transformationBase transform, localDisplayList tempdl)
            {
                return false;
            }

            /// <summary>
            /// Returns false here; an override fills propdata with the object's groups.
            /// </summary>
            public virtual bool PerformGetPropertyData(graphicInteractivePropertyData propdata)
            {
                return false;
            }

            /// <summary>
            /// Returns false here; an override writes propdata back to its object.
            /// </summary>
            public virtual bool PerformSavePropertyData(graphicInteractivePropertyData propdata)
            {
                return false;
            }

            /// <summary>
            /// Base implementation selects nothing and reports false.
            /// </summary>
            public virtual bool PerformMainNodeSelection(object obj)
            {
                return false;
            }

            #endregion
        }

        /// <summary>
        /// Objects whose type has no registered definition are ignored.
        /// </summary>
        public void CallPerformMainNodeSelection(object obj)
        {
            interactiveObjectDefinition def = GetDefinition(obj);
            // it is important to access only one Definition because the Instances would not know which one is taken
            if (def != null)
            {
                // The returned flag is discarded; callers get no feedback on whether the selection
                // was handled.
                bool dummy = def.PerformMainNodeSelection(obj);
            }
        }

        #endregion
    }

    /// <summary>
    /// Base for the object a property group shows; subclasses override the virtuals to save, draw,
    /// filter and validate their fields.
    /// </summary>
    public class graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Back-reference to the owning group, assigned by
        /// graphicInteractivePropertyGroup.SelectedObject when this object is attached.
        /// </summary>
        public graphicInteractivePropertyGroup MainGroup;

        public graphicInteractivePropertyDataBase()
        {
        }

        #region Virtuals

        public virtual void SaveChanges()
        {
        }

        /// <summary>
        /// Returns true and saves only when obj is a graphicInteractivePropertyDataBase (or
        /// subclass); any other object, including null, gives false with nothing called.
        /// </summary>
        public static bool CallSaveChanges(object obj)
        {
            if (obj is graphicInteractivePropertyDataBase)
            {
                ((graphicInteractivePropertyDataBase)obj).SaveChanges();
                return true;
            }

            return false;
        }


        public virtual void CallDrawData()
        {
        }

        /// <summary>
        /// Defaults to the object itself; an override can return a different object to expose in
        /// its place.
        /// </summary>
        public virtual object GetFilteredPropertyData()
        {
            return this;
        }

        /// <summary>
        /// The base version returns string.Empty for every field and value.
        /// </summary>
        public virtual string GetErrorMessage(string fieldName, object value)
        {
            return string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Carries the current property object and its property data together as one callback argument.
    /// </summary>
    public class graphicInteractivePropertyModuleCallbackData
    {
        public isl_interface_property CurrentPropertyObject;
        public graphicInteractivePropertyData CurrentPropertyData;
    }

    /// <summary>
    /// Root of a property display: an ordered list of groups, each of which records this instance
    /// as its MainPropData when added or inserted.
    /// </summary>
    public class graphicInteractivePropertyData : garvotor_interface_graphicInteractivePropertyData
    {
        List<graphicInteractivePropertyGroup> propertyGroupList = new List<graphicInteractivePropertyGroup>();

        public graphicInteractivePropertyData()
        {
        }

        /// <summary>
        /// Returns the live internal list, so changes made through it change this object directly
        /// and bypass the MainPropData assignment of AddGroup.
        /// </summary>
        public List<graphicInteractivePropertyGroup> GetPropertyGroupList()
        {
            return propertyGroupList;
        }

        /// <summary>
        /// Appends a new group named groupname to this object and gives it the same selected object
        /// as the first group of propdata, which may be this same instance. If propdata has no
        /// groups, indexing [0] throws after the new group is already in the list; a null selected
        /// object leaves the new group's selection null.
        /// </summary>
        public void CreateGroup(graphicInteractivePropertyData propdata, string groupname)
        {
            graphicInteractivePropertyGroup propgroup = new graphicInteractivePropertyGroup();
            propgroup.Name = groupname;
            AddGroup(propgroup);
            propgroup.SelectedObject = propdata.propertyGroupList[0].SelectedObject;
        }

        public void AddGroup(graphicInteractivePropertyGroup group)
        {
            // The back-reference is set before the list changes.
            group.MainPropData = this;
            propertyGroupList.Add(group);
        }

        /// <summary>
        /// An index outside 0..Count makes Insert throw, but MainPropData has already been assigned
        /// to the group by then.
        /// </summary>
        public void InsertGroup(int index, graphicInteractivePropertyGroup group)
        {
            group.MainPropData = this;
            propertyGroupList.Insert(index, group);
        }

        /// <summary>
        /// Only empties the list; the removed groups keep their MainPropData pointing here.
        /// </summary>
        public void Clear()
        {
            propertyGroupList.Clear();
        }

        /// <summary>
        /// Uses "Object" as the default group name.
        /// </summary>
        public static graphicInteractivePropertyData Create(graphicInteractivePropertyDataBase objectdata)
        {
            return Create(objectdata, "Object");
        }

        /// <summary>
        /// Builds a container with exactly one group wrapping objectdata; the group is added first
        /// and then given its object, so objectdata.MainGroup ends up pointing at that group. A
        /// null objectdata leaves the group with no selected object.
        /// </summary>
        public static graphicInteractivePropertyData Create(graphicInteractivePropertyDataBase objectdata, string name)
        {
            graphicInteractivePropertyData ipd = new graphicInteractivePropertyData();
            graphicInteractivePropertyGroup ipg = new graphicInteractivePropertyGroup();
            ipg.Name = name;
            ipd.AddGroup(ipg);
            ipg.SelectedObject = objectdata;
            return ipd;
        }
    }

    /// <summary>
    /// One named section of a property display that refers to a single data object.
    /// </summary>
    public class graphicInteractivePropertyGroup
    {
        string name = string.Empty;
        string description = string.Empty;
        graphicInteractivePropertyDataBase selectedObject = null;

        public graphicInteractivePropertyData MainPropData;

        public graphicInteractivePropertyGroup()
        {
        }

        #region API

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// The type of this object determines the structure of the property table on the right side
        /// </summary>
        public graphicInteractivePropertyDataBase SelectedObject
        {
            get { return selectedObject; }
            // Null assignments are ignored, so once an object is set it cannot be cleared through
            // this property, only replaced. Each accepted object gets this group as its MainGroup.
            set
            {
                if (value != null)
                {
                    selectedObject = value;
                    selectedObject.MainGroup = this;
                }
            }
        }

        #endregion

        /// <summary>
        /// The initializer assigns Name before SelectedObject; MainPropData stays null until the
        /// group is added or inserted into a graphicInteractivePropertyData.
        /// </summary>
        public static graphicInteractivePropertyGroup Create(graphicInteractivePropertyDataBase objectdata, string name)
        {
            return new graphicInteractivePropertyGroup() { Name = name, SelectedObject = objectdata };
        }
    }

    public class garvotor_interface_remove_data
    {
        /// <summary>
        /// Specification, what shall be removed:
        /// ThisObject: only this object is removed
        /// InsidePolygon: the part of the object inside the polygon is removed
        /// OutsidePolygon: the part outside the polygon is removed
        /// </summary>
        public RemoveModeDef RemoveMode;

        /// <summary>
        /// specification of a polygon to control removing
        /// </summary>
        public GeoObjectPolyline RemovePolygon = null;
        /// <summary>
        /// Built by SetInsidePolygon from RemovePolygon; null until that method runs.
        /// </summary>
        public GeoToolInside InsideTool = null;

        /// <summary>
        /// Stores the polygon and prepares an inside-test tool for it; RemoveMode is not changed
        /// here and the result of SetLine is discarded.
        /// </summary>
        public void SetInsidePolygon(GeoObjectPolyline poly)
        {
            RemovePolygon = poly;
            InsideTool = new GeoToolInside();
            bool dummy = InsideTool.SetLine(RemovePolygon);
        }

        public enum RemoveModeDef { ThisObject, InsidePolygon, OutsidePolygon };
    }

    /// <summary>
    /// Defines an interactive function combining; drag, multi-operation (repeated rotate) and undo framework
    /// </summary>
    public class graphicInteractiveRotation
    {
        /// <summary>
        /// True only after the four-argument SetData overloads; it makes the first drag step
        /// measure from the base angle point instead of from the first mouse position.
        /// </summary>
        private bool _useBaseAnglePoint;
        /// <summary>
        /// The objects rotated in place on every drag step; list-based SetData overloads keep only
        /// entries that implement garvotor_interface_transformable.
        /// </summary>
        List<galnono.garvotor_interface_transformable> _objectList = new List<galnono.garvotor_interface_transformable>();
        graphicInteractiveContext _gc;

        #region Undo framework support
        
        /// <summary>
        /// Undo record of one rotation gesture: the captured objects, the pivot and the summed
        /// angle of every drag step.
        /// </summary>
        class OneStepDataBase : jaldavex.UndoBaseSolution.ActionStepBase
        {
            graphicInteractiveRotation _transformDefinition;
            public GeoPoint RotationPoint { get; set; } = new GeoPoint();

            public OneStepDataBase(graphicInteractiveRotation transform, GeoPoint basepoint)
            {
                _transformDefinition = transform;
                AddUndoObjects(transform._objectList);
                this.RotationPoint.@set(basepoint);
            }

            public double RotationAngle { get; set; }

            /// <summary>
            /// Rotates each transformable undo object back about RotationPoint by the negated total
            /// angle, for example by -0.3 after steps of 0.1 and 0.2. Then it runs the base undo,
            /// resets linked-object states and requests a redraw. It returns true whatever the base
            /// undo reports.
            /// </summary>
            public override bool Undo(bool undoLinks = true)
            {
                transformationDefinitionMoveRotateScale2D transform = new transformationDefinitionMoveRotateScale2D();
                transform.SetRotation(RotationPoint, RotationAngle * -1);

                foreach (UndoBaseSolution.UndoObjectWrapper obj in UndoObjects.Values)
                {
                    if (obj.UndoObject is garvotor_interface_transformable toBeTransformed)
                    {
                        toBeTransformed.Transform(transform);
                    }
                }

                bool dummy = base.Undo(undoLinks);
                _transformDefinition._linkedObjects.ApplyObjectStates(ApplyInteractiveObjectStateType.Reset);
                // The Undo function will just change data without recognising the need for a graphic update        
                InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();

                return true;
            }
        }
        /// <summary>
        /// Null at the start of every Perform, so each gesture creates at most one undo step.
        /// </summary>
        OneStepDataBase _undoStep = null;

        /// <summary>
        /// Only the first call per gesture pushes a step; later calls return at once. The undo
        /// comment counts the objects, for example "3 objects rotated", and the UI is updated only
        /// when PushActionStep returns an action.
        /// </summary>
        public void SaveStateStart(GeoPoint basepoint)
        {
            if (_undoStep == null)
            { //-----
                _undoStep = new OneStepDataBase(this, basepoint);
                UndoBaseSolution.ActionBase ab = UndoBaseSolution._Instance.PushActionStep(_undoStep);

                if (ab != null)
                {
                    if (_objectList.Count == 1)
                    {
                        ab.Comment = "Object rotated";
                    }
                    else
                    {
                        ab.Comment = "" + _objectList.Count.ToString() + " objects rotated";
                    }

                    UndoBaseSolution._Instance.PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Adds each incremental drag angle to the running total; before SaveStateStart has run,
        /// the angle is dropped.
        /// </summary>
        public void SaveStateTarget(double angle)
        {
            if (_undoStep != null)
            {
                _undoStep.RotationAngle += angle;
            }
        }
        #endregion

        #region data

        /// <summary>
        /// Defines an interactive object rotation for the object obj with a rotation point of the coordinate system of this object
        /// </summary>
        /// <param name="gc"></param>
        /// <param name="obj"></param>
        public void SetData(graphicInteractiveContext gc, garvotor_interface_transformable obj)
        {
            // The rotation point is the origin (0,0,0) of the object's own coordinate system,
            // converted to world coordinates. This requires the object to implement
            // garvotor_interface_coordinatesystem, or the cast fails.
            _objectList.Clear();
            _objectList.Add(obj);
            _linkedObjects.AddLinkedParentObjects(_objectList);
            _linkedObjects.AddDrawingControlObjects(_objectList);
            _rotationPoint.setCoord(0, 0, 0);
            // The object is cast to garvotor_interface_coordinatesystem to read its coordinate
            // system.
            CoordinateSystemTool.CoordinateSystem3D coordinateSystem = new CoordinateSystemTool.CoordinateSystem3D();
           ((garvotor_interface_coordinatesystem)obj).GetCoordinateSystem(coordinateSystem);
            coordinateSystem.TransformOut(_rotationPoint);
            _useBaseAnglePoint = false;
            _gc = gc;
        }

        /// <summary>
        /// Defines an interactive object rotation for the object obj with the rotation point point
        /// </summary>
        /// <param name="gc"></param>
        /// <param name="obj"></param>
        public void SetData(graphicInteractiveContext gc, garvotor_interface_transformable obj, InterfacePointBase point)
        {
            // Wraps obj in a one-element list; a null obj is filtered out by OfType, leaving the
            // object list empty.
            this.SetData(gc, new List<object>() { obj }, point);
        }

        /// <summary>
        /// Defines an interactive object or object list transformation for the objects objlist with a rotationpoint point
        /// </summary>
        /// <param name="gc">graphic context</param>
        /// <param name="objlist">list of objects to rotate</param>
        /// <param name="point">rotation point</param>
        public void SetData(graphicInteractiveContext gc, List<object> objlist, InterfacePointBase point)
        {
            _objectList.Clear();
            // Entries that are not transformable are dropped silently; a null objlist throws here.
            _objectList.AddRange(objlist.OfType<garvotor_interface_transformable>());
            _linkedObjects.AddLinkedParentObjects(_objectList);
            _linkedObjects.AddDrawingControlObjects(_objectList);
            // Unlike the first overload, the pivot is taken from point as given, with no
            // coordinate-system conversion.
            _rotationPoint.set(point);
            _useBaseAnglePoint = false;
            _gc = gc;
        }

        
        /// <summary>
        /// Defines an interactive object rotation for the object obj with rotation point rotationpoint and base angle point baseanglepoint
        /// </summary>
        /// <param name="gc"></param>
        /// <param name="obj"></param>
        public void SetData(graphicInteractiveContext gc, garvotor_interface_transformable obj, InterfacePointBase rotationpoint, InterfacePointBase baseanglepoint)
        {
            // Delegates to the list overload so the single-object and list paths share one setup.
            List<object> l = new List<object>();
            l.Add(obj);    
            SetData(gc, l, rotationpoint, baseanglepoint);
        }

        /// <summary>
        /// Defines an interactive object or object list transformation for the objects objlist with rotation point rotationpoint and base angle point baseanglepoint
        /// </summary>
        /// <param name="gc">graphic context</param>
        /// <param name="objlist">list of objects to rotate</param>
        /// <param name="rotationpoint">rotation point</param>
        /// <param name="baseanglepoint">point defining the base angle of the rotation (the angle of the rotation)</param>
        public void SetData(graphicInteractiveContext gc, List<object> objlist, InterfacePointBase rotationpoint, InterfacePointBase baseanglepoint)
        {
            _objectList.Clear();
            _objectList.AddRange(objlist.OfType<garvotor_interface_transformable>());
            _linkedObjects.AddLinkedParentObjects(_objectList);
            _linkedObjects.AddDrawingControlObjects(_objectList);
            _rotationPoint.set(rotationpoint);
            _baseAnglePoint.set(baseanglepoint);
            // This is set to true here. The other SetData overloads set it back to false on the
            // shared instance.
            _useBaseAnglePoint = true;
            _gc = gc;
        }

        #endregion

        #region call back

        /// <summary>
        /// Reset by Perform. The first callback of a gesture only records a reference point unless
        /// a base angle point is in use.
        /// </summary>
        private bool _isFirstCall = true;
        /// <summary>
        /// Reference point for the next incremental angle; set to the cursor position at the end of
        /// every callback.
        /// </summary>
        private GeoPoint _lastBaseAnglePoint = new GeoPoint();
        transformationDefinitionMoveRotateScale2D _transform = new transformationDefinitionMoveRotateScale2D();

        /// <summary>
        /// Rotates the objects by the angle swept since the previous callback, not from the gesture
        /// start. For example, if the last point lies at direction 0.2 from the pivot and the
        /// cursor at 0.5, the objects turn by 0.3 and the undo total grows by 0.3. With a base
        /// angle point, the first call seeds the reference from it and rotates at once; without
        /// one, the first call only stores the cursor.
        /// </summary>
        public void CallDraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            if (_useBaseAnglePoint)
            {
                if (_isFirstCall)
                {
                    _lastBaseAnglePoint.set(_baseAnglePoint);
                    _isFirstCall = false;
                }
            }

            if (_isFirstCall)
            {
                _isFirstCall = false;
            }
            // show the moved object
            else
            {
                dragging.DGL.AddAdaptiveModes(false, false);
                // calculate the angle
                double startangle = GeoTool.Get().PointDirection(_rotationPoint, _lastBaseAnglePoint);
                double nextangle = GeoTool.Get().PointDirection(_rotationPoint, dragging.World) - startangle;
                SaveStateStart(_rotationPoint);
                SaveStateTarget(nextangle);

                _transform.SetRotation(_rotationPoint, nextangle);
                dragging.DGL.AddAdaptiveModes(true, false);
                dragging.DGL.AddHighlightColor();
                dragging.DGL.StartHighlightMode(false);
                _transform.ClearIdentityCheck();
                InterfaceCommonData.PointLinkUsageDisabled();
                // The objects' graphic buffers are deactivated before the objects change; Perform
                // reactivates them when the gesture ends.
                _objectList.ForEach(p => dragging.GC.DeactiveGraphicBuffer(p));
                // Transform changes the real objects, so the rotation is not a preview; point
                // links are switched off only around this step.
                _objectList.ForEach(o => o.Transform(_transform));
                InterfaceCommonData.PointLinkUsageEnabled();
                dragging.DGL.StopHighlightMode();
                dragging.DGL.AddAdaptiveModesOff();
                dragging.DGL.AddAdaptiveModesOn();
                dragging.DGL.AddColorDef(System.Drawing.Color.Green);
                dragging.DGL.AddLineWidth(2);
                // Draws a green two-wide line from the pivot to the cursor as drag feedback.
                dragging.DGL.AddLine2D(_rotationPoint, dragging.World);
                dragging.DGL.AddAdaptiveModesOff();
            }
            // Runs on every call, including the first, so the next step measures from here.
            _lastBaseAnglePoint.set(dragging.World);

            // Hidden default display of linked objects if existing
            _linkedObjects.ApplyObjectStates(ApplyInteractiveObjectStateType.Apply);
            
            // draw the item but don't save in main displaylist
            bool dummy = _linkedObjects.drawObject(dragging.DGL);
            _linkedObjects.DrawAllControlledObjects(dragging.DGL, true);

        }

        #endregion

        #region External API

        /// <summary>
        /// Runs one gesture: it resets the per-gesture state, optionally shows the link editor,
        /// installs the drag callback and asks for a coordinate. Returns true only for
        /// InputKind.InputCoord; canceled or nothing sets IsCancelled, and any other input kind
        /// leaves both false. Rotations applied while dragging are not reverted here on cancel; the
        /// pushed undo step still records them. The cleanup after the input runs whatever the
        /// outcome.
        /// </summary>
        public bool Perform(bool useLinkEditor = false)
        {
            bool accepted = false;
             
            _isFirstCall = true;
            IsCancelled = false;
            _undoStep = null;

            // Show Link Editor if requested
            if (useLinkEditor)
            {
                InterfaceProjectManagement.Instance.ShowLinkEditor(_linkedObjects, _gc);
            }

            // set the dragging function for callback
            _gc.SetDraggingFunction(this.CallDraggingMouseMove);
            // CallDraggingMouseMove is installed as the dragging function just before this
            // coordinate request and is removed again afterwards.
            InputKind Input = _gc.InputCoord(false);
            if (Input == InputKind.InputCoord)
            {
                accepted = true;
            }
            else if (Input == InputKind.InputCanceled || Input == InputKind.InputNothing)
            {
                IsCancelled = true;
            }

            ////Link Editor part 2: Remove the Link Editor
            // and return to normal display
            if (useLinkEditor)
            {
                InterfaceProjectManagement.Instance.CloseLinkEditor();
            }

            // Cleanup order: rebuild linked objects, detach the callback, then restore the
            // buffered graphics that were deactivated while dragging.
            _linkedObjects.RebuildLinkedObjects();
            _gc.RemoveDraggingFunction();
            _gc.ReactivateBufferedGraphics();
            return accepted;
        }

        /// <summary>
        /// Eagerly created shared instance, so SetData and Perform on Instance share one state,
        /// including _useBaseAnglePoint.
        /// </summary>
        private static readonly graphicInteractiveRotation _instance = new graphicInteractiveRotation();

        public static graphicInteractiveRotation Instance { get { return _instance; } }
        /// <summary>
        /// Meaningful only after Perform; a new Perform clears it first.
        /// </summary>
        public bool IsCancelled { get; private set; }
        #endregion
        /// <summary>
        /// Collects linked parents and drawing-control objects for the rotated objects, and draws
        /// them during the drag; SetData adds to it and does not clear it.
        /// </summary>
        private graphicInteractiveLinkedObjects _linkedObjects = new graphicInteractiveLinkedObjects();
        /// <summary>
        /// Pivot of the rotation, in world coordinates for every SetData overload.
        /// </summary>
        private GeoPoint3D _rotationPoint = new GeoPoint3D();
        /// <summary>
        /// Used only when _useBaseAnglePoint is true, to seed the first angle reference.
        /// </summary>
        private GeoPoint3D _baseAnglePoint = new GeoPoint3D();
    }

    #region remaining dummy classes from here
    /// <summary>
    /// Declares no members beyond a parameterless constructor.
    /// </summary>
    public class graphicInteractiveToolBase
    {
        public graphicInteractiveToolBase() 
        { 
        }
    }
    #endregion
}
