/*
 * Places a block definition into a drawing through an object ID and a 2D coordinate system with
 * origin and rotation. The referenced cadDataBlockDefinitionInternal is looked up through the
 * parent container's object registration. Drawing pushes this reference's coordinate system onto
 * the display list, draws the definition's entities inside it and pops it again. Moving or
 * rotating the reference therefore changes only its coordinate system, never the shared
 * definition. Grips, the property-grid data and the isl_interface_cadDataSymbol members all read
 * and write that same coordinate system.
 */
namespace lorlaVex
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using solsaBex;
    using lorlaZa;
    using dalbetia;
    using caltaBex;
    using caldero;
    using GeometrieManager;

    public class cadDataBlockReference2D : cadDataBlockReferenceBase,
        isl_interface_cadDataBlockReference2D,
        dalbetia_object_interface,
        garvotor_interface_grip,
        isl_interface_property,
        isl_interface_cadDataSymbol
    {
        /// <summary>
        /// Container whose object registration resolves internalReference; drawCadObject replaces
        /// it with the draw context's container.
        /// </summary>
        private cadDataModelContainerBase parentContainer;

        public cadDataModelContainerBase ParentContainer
        {
            get { return parentContainer; }
            set { parentContainer = value; }
        }

        #region IMPLEMENTED INTERFACE

        /// <summary>
        /// Marks the referenced definition as no longer used; nothing happens when GetInternalBlock
        /// returns null.
        /// </summary>
        public void IF_EventReferenceRemoved()
        {
            cadDataBlockDefinitionInternal internalBlock = GetInternalBlock();
            if (internalBlock != null)
            {
                internalBlock.IsUsedBlock = false;
            }
        }

        /// <summary>
        /// Returns null when there is no parent container; a registered object of another type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public cadDataBlockDefinitionInternal GetInternalBlock()
        {
            return (cadDataBlockDefinitionInternal)parentContainer?.ObjectRegistration.GetObjectByID(internalReference.InternalID);
        }

        /// <summary>
        /// Reads parentContainer directly, so a null container throws NullReferenceException;
        /// drawCadObject calls it inside a try block that absorbs this.
        /// </summary>
        public cadDataEntityBase GetInternalBlockEntity()
        {
            return (cadDataEntityBase)parentContainer.ObjectRegistration.GetObjectByID(internalReference.InternalID);
        }


        /// <summary>
        /// Ignores data and redraws the whole draw buffer of the shared cadDataConnection instance.
        /// </summary>
        public void CallObjectOnNotification(ObjectNotificationBaseClass data)
        {
            // redraw all
            cadDataConnection._Instance.GetDrawDataBuffer().Redraw();
        }

        #endregion

        #region implementation

        /// <summary>
        /// Placement of the block in the parent drawing: origin and rotation. Transforms, grips and
        /// property edits change only this object.
        /// </summary>
        cadDataCoordsys2D internalCoordSystem = new cadDataCoordsys2D();

        #region SerializationData

        public cadDataBlockReference2D()
        {
        }

        public cadDataCoordsys2D InternalCoordSystem
        {
            get { return internalCoordSystem; }
            set { internalCoordSystem = value; }
        }

        /// <summary>
        /// Object attached to the origin marker when drawing and checked by GetPropertyData; when
        /// unset, the getter returns this reference, so it is never null.
        /// </summary>
        private object connectedObject = null;
        public object ConnectedObject
        {
            get
            {
                if (connectedObject == null)
                {
                    return this;
                }
                else
                {
                    return connectedObject;
                }
            }
            set { connectedObject = value; }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Registers version 1 and the coordinate system, then the base class data, which adds
            // the block ID reference.
            cb.HandleVersion(1);
            SerializationInterface dummy;
            dummy = cb.AddObject(internalCoordSystem);
            base.DefineSerializationData(cb);
        }

        public override garvotor_interface_cadDataObjectBase CADPerformCopy()
        {
            // The cast makes a copy of any other type throw InvalidCastException; the declared
            // return type stays the interface.
            return (cadDataBlockReference2D)base.CADPerformCopy();
        }

        #endregion

        /// <summary>
        /// sets block data
        /// </summary>
        /// <param name="block"></param>
        public void SetBlockData(cadDataBlockDefinitionInternal block)
        {
            // Only the definition's object ID is stored; the definition object is looked up again
            // each time it is needed.
            this.internalReference.InternalID = block.objectID.InternalID;
        }

        /// <summary>
        /// Asks the referenced definition for its origin, but both the result and the origin are
        /// then discarded; a definition that cannot be resolved makes the call throw
        /// NullReferenceException.
        /// </summary>
        public void SetInsertDataByBlockDefinition()
        {
            cadDataBlockDefinitionInternal internalBlock = GetInternalBlock();
            GeoPoint3D origin = new GeoPoint3D();
            internalBlock.DefineBlockOrigin(origin);
        }

        /// <summary>
        /// Moves the reference by the difference between the new insert point and the current
        /// origin, e.g. origin (10, 5) and insert (12, 8) give a move of (2, 3). The Z value of
        /// insert is not used.
        /// </summary>
        public void SetInsertPoint(InterfacePointBase insert)
        {
            double deltaX = insert.X - this.InternalCoordSystem.Origin.X;
            double deltaY = insert.Y - this.InternalCoordSystem.Origin.Y;
            galnono.CoordinateSystemTool.CoordinateSystem3D deltaTransform = new galnono.CoordinateSystemTool.CoordinateSystem3D();
            deltaTransform.Define2D(deltaX, deltaY, 0.0);
            Transform(deltaTransform.GetTransformDefinitionOUT());
        }

        /// <summary>
        /// Moves first, then turns about the origin as read after the move by the difference from
        /// the current rotation, e.g. a current rotation of 0.5 and an angle of 1.2 give a turn of
        /// 0.7.
        /// </summary>
        public void SetInsertPointAndRotation(InterfacePointBase insert, double angle)
        {
            SetInsertPoint(insert);
            double deltaAngle = angle - this.InternalCoordSystem.Rotation;
            galnono.transformationDefinitionMoveRotateScale2D deltaTransform = new galnono.transformationDefinitionMoveRotateScale2D();
            deltaTransform.SetRotation(this.InternalCoordSystem.Origin, deltaAngle);
            Transform(deltaTransform);
        }

        /// <summary>
        /// transforms the parent base transformation to the base of the internal block definition
        /// </summary>
        /// <param name="usedcoordsys"></param>
        /// <returns></returns>        
        public override bool GetCoordinateSystem(galnono.CoordinateSystemTool.CoordinateSystem3D usedcoordsys)
        {
            // Copies the internal coordinate system into usedcoordsys and always reports success,
            // unlike the base version.
            this.internalCoordSystem.SetDataToCoordinateSytem(usedcoordsys);
            return true;
        }

        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            // When SetEntityDrawingData returns false, nothing is drawn, including the origin
            // marker, and no reset is done.
            if (!SetEntityDrawingData(drawContext))
            {
                return;
            }
            lorlaZa.localDisplayList gl = drawContext.InternalGL;
            gl.AddAdaptiveModesOff();
            gl.AddBorderFillModes(true, false);
            // set main container (only in first entry)
            if (drawContext.InternalContainer == null && parentContainer != null)
            {
                drawContext.InternalContainer = parentContainer;
            }
            // Each reference adopts the context's container, so nested references resolve their
            // IDs through the same registration as the outermost one.
            this.parentContainer = drawContext.InternalContainer;
            drawContext.CurrentBlockReference = this;
            // Fills the inherited coordSys from internalCoordSystem and pushes it, so the
            // definition's entities are drawn in this reference's placement.
            GetCoordinateSystem(coordSys);
            gl.AddCoordSys(coordSys);
            // Any exception while resolving or drawing the definition is swallowed, so
            // RemoveCoordSys below still balances the AddCoordSys above.
            try
            {
                cadDataEntityBase internalBlock = GetInternalBlockEntity();
                if (internalBlock is cadDataBlockDefinitionInternal)
                {
                    ((cadDataBlockDefinitionInternal)internalBlock).drawCadObject(drawContext);
                }
            }
            catch
            {
                // block not found
            }
            gl.RemoveCoordSys();

            // Outside printing, a tiny dark-green point marks the origin and carries
            // ConnectedObject; the color is set back to black afterwards.
            if (!lorlaZa.localDisplayList.IsPrinting)
            {
                gl.AddColorDef(System.Drawing.Color.DarkGreen);
                gl.AddPoint2D(this.internalCoordSystem.Origin.X, this.internalCoordSystem.Origin.Y, 0.000001, 0.000001);
                gl.SetConnectedObject(ConnectedObject);
                gl.AddColorDef(System.Drawing.Color.Black);
            }
            ResetEntityDrawingData(drawContext);
        }

        /// <summary>
        /// Changes only this reference's placement, so other references to the same definition are
        /// not affected.
        /// </summary>
        public override void transformCadObject(galnono.transformationDefinitionBase transform)
        {
            // transform CS
            this.internalCoordSystem.transformCadObject(transform);

            // block content is transformed with overlay CS in drawing
        }
        #endregion

        #region IF_BlockReference
        #region grip management
        /// <summary>
        /// Grip 0 is the insert point and grip 1 the rotation handle. The indices must match those
        /// added at GetObjectGripData.
        /// </summary>
        public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                grip.AddGripPoint(internalCoordSystem.Origin, 0);
                grip.AddGripPointRotationAngle(this.internalCoordSystem.Origin.X, this.internalCoordSystem.Origin.Y,
                    this.InternalCoordSystem.Rotation, 5, 1);
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                // Changed grips are written straight into the coordinate system rather than
                // through Transform: index 0 replaces the origin's X and Y, index 1 the rotation,
                // and other indices are ignored.
                foreach (graphicInteractiveGripTool.GripPoint gripPoint in grip.ChangedGrippoints)
                {
                    if (gripPoint.index == 0)
                    {
                        internalCoordSystem.Origin.X = gripPoint.X;
                        internalCoordSystem.Origin.Y = gripPoint.Y;
                    }
                    else if (gripPoint.index == 1)
                    {
                        internalCoordSystem.Rotation = gripPoint.GetRotationAngle();
                    }
                }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                // Ends grip editing with a full redraw; the notification argument is not used.
                CallObjectOnNotification(null);
            }
        }

        #endregion
        #region property management

        #region property grid data
        /// <summary>
        /// Property-grid view of a symbol's placement. SetValues takes a snapshot of X, Y and
        /// rotation, rounded to three decimals and with rotation in degrees, and SaveChanges writes
        /// that snapshot back. SizeFactor skips the snapshot and reads and writes the symbol
        /// definition directly.
        /// </summary>
        [System.ComponentModel.DefaultProperty("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {
            protected double _xcoord;
            protected double _ycoord;
            protected double _rotation;
            protected double oldSizeFactor = 1.0;
            /// <summary>
            /// Object whose coordinate system is read and written; set by SetValues.
            /// </summary>
            protected isl_interface_cadDataSymbol CurrentObject;

            public PropertyData(isl_interface_cadDataSymbol obj)
            {
                // SetValues is virtual, so a subclass override runs here before that subclass's
                // constructor body.
                this.SetValues(obj);
            }

            [System.ComponentModel.Category("Referenzdaten")]
            [System.ComponentModel.DisplayName("X-Koordinate")]
            [System.ComponentModel.Description("der X-Wert des Einfügepunktes")]
            public double XCoord
            {
                get { return this._xcoord; }
                set { this._xcoord = value; }
            }

            [System.ComponentModel.Category("Referenzdaten")]
            [System.ComponentModel.DisplayName("Y-Koordinate")]
            [System.ComponentModel.Description("der Y-Wert des Einfügepunktes")]
            public double YCoord
            {
                get { return this._ycoord; }
                set { this._ycoord = value; }
            }

            [System.ComponentModel.Category("Referenzdaten")]
            [System.ComponentModel.DisplayName("Drehwinkel")]
            [System.ComponentModel.Description("der Drehwinkel der Referenz")]
            public double Rotation
            {
                get { return this._rotation; }
                set { this._rotation = value; }
            }

            [System.ComponentModel.Category("Referenzdaten")]
            [System.ComponentModel.DisplayName("Skalierungsfaktor")]
            [System.ComponentModel.Description("Faktor, der die Größe des Symbols bestimmt")]
            public double SizeFactor
            {
                set
                {
                    // Writes take effect on the symbol definition at once rather than at
                    // SaveChanges. Without a definition the value is dropped, and a definition of
                    // another type makes the cast throw.
                    cadDataSymbolDefinitionInternal current = (cadDataSymbolDefinitionInternal)CurrentObject.IF_GetSymbolDefinition();
                    if (current != null)
                    {
                        current.SizeFactor = value;
                    }
                }
                get
                {
                    cadDataSymbolDefinitionInternal current = (cadDataSymbolDefinitionInternal)CurrentObject.IF_GetSymbolDefinition();
                    if (current != null)
                    {
                        return current.SizeFactor;
                    }
                    else
                    {
                        // 1.0 is shown when the symbol has no definition.
                        return 1.0;
                    }
                }
            }

            #region external functions
            protected virtual void SetValues(isl_interface_cadDataSymbol obj)
            {
                this.CurrentObject = obj;
                this._xcoord = System.Math.Round(this.CurrentObject.IF_GetInternalCoordSystem().IF_GetOrigin().IF_GetX(), 3);
                this._ycoord = System.Math.Round(this.CurrentObject.IF_GetInternalCoordSystem().IF_GetOrigin().IF_GetY(), 3);
                // Radians are shown in degrees, e.g. π/2 becomes 90.0.
                this._rotation = System.Math.Round(this.CurrentObject.IF_GetInternalCoordSystem().Rotation * 180.0 / System.Math.PI, 3);
                this.oldSizeFactor = this.SizeFactor;
            }

            /// <summary>
            /// All three values are written back even when unchanged, so rounding sticks, e.g. an X
            /// of 1.23456 is stored as 1.235.
            /// </summary>
            public override void SaveChanges()
            {
                this.CurrentObject.IF_GetInternalCoordSystem().IF_GetOrigin().IF_SetX(this._xcoord);
                this.CurrentObject.IF_GetInternalCoordSystem().IF_GetOrigin().IF_SetY(this._ycoord);
                // Degrees back to radians, e.g. 90.0 becomes π/2.
                this.CurrentObject.IF_GetInternalCoordSystem().Rotation = this._rotation / 180.0 * System.Math.PI;
            }
            #endregion
        }

        /// <summary>
        /// Adds the symbol's parent layer name, read after the base values in SetValues and written
        /// after them in SaveChanges, plus a combo-box editor that lists layer names.
        /// </summary>
        [System.ComponentModel.DefaultProperty("")]
        public class ExtendedPropertyData : PropertyData, IPropertyCustomEditorContainer
        {
            protected string _parentLayerName;

            public ExtendedPropertyData(isl_interface_cadDataSymbol obj) : base(obj) { }

            [System.ComponentModel.Category("Referenzdaten")]
            [System.ComponentModel.DisplayName("Symbolebene")]
            [System.ComponentModel.Description("die übergeordnete Symbolebene")]
            public string ParentLayerName
            {
                get { return _parentLayerName; }
                set { _parentLayerName = value; }
            }            
            protected override void  SetValues(isl_interface_cadDataSymbol obj)
            {
                base.SetValues(obj);
                // Runs during base construction; CurrentObject has already been set by
                // base.SetValues.
                _parentLayerName = CurrentObject.IF_GetParentLayerName();
            }   

            public override void SaveChanges()
            {
                base.SaveChanges();
                CurrentObject.IF_SetParentLayerByName(this._parentLayerName);
            }

            public void ShowSpecialEditor(Control propertyGridControl)
            {
            }

            /// <summary>
            /// Offers the layer names of the current master project's symbol source. Text editing
            /// is enabled, so a name that is not in the list can also be typed. ownerForm is not
            /// used.
            /// </summary>
            public List<PropertyGridCustomEditor> GetPropertyEditors(Form ownerForm = null)
            {
                PropertyGridCustomEditorComboBox symbolLayerSelection = new PropertyGridCustomEditorComboBox("*PROPDEF_SYMBOLLAYERSELECT");
                symbolLayerSelection.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetLayerNameList());
                symbolLayerSelection.EnableTextEdit = true;
                List<PropertyGridCustomEditor> retVal = new List<PropertyGridCustomEditor>();
                retVal.Add(symbolLayerSelection);
                return retVal;
            }
        }

        #endregion

        /// <summary>
        /// Builds one group for the reference's placement and, when the definition resolves, one
        /// more group for each contained entity that returns property data.
        /// </summary>
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            graphicInteractivePropertyData data = new graphicInteractivePropertyData();
            graphicInteractivePropertyGroup descriptionGroup = new graphicInteractivePropertyGroup();
            descriptionGroup.Name = "*Block-Einfügung";
            data.AddGroup(descriptionGroup);
            PropertyData currentPropertyData = new PropertyData(this);
            // When the connected object is a BralaVel.CAD_SymbolReference, the extended data edits
            // that object, including its layer, instead of this reference; the object must also
            // implement isl_interface_cadDataSymbol or the cast throws.
            if (this.ConnectedObject is BralaVel.CAD_SymbolReference)
            {
                currentPropertyData = new ExtendedPropertyData((isl_interface_cadDataSymbol)this.ConnectedObject);
            }
            descriptionGroup.SelectedObject = currentPropertyData;

            cadDataBlockDefinitionInternal blockDef = GetInternalBlock();
            // Only the reference data is shown when the definition cannot be resolved.
            if (blockDef == null)
            {
                return data;
            }

            // Each entity that has properties gets its own group.
            foreach (cadDataEntityBase entity in blockDef.EntityList.GetEntityList())
            {
                graphicInteractivePropertyDataBase entityProperty = entity.GetCadPropertyData();
                if (entityProperty != null)
                {
                    graphicInteractivePropertyGroup group1 = new graphicInteractivePropertyGroup();
                    // Every entity group gets this same name.
                    group1.Name = "*BLOCK-INHALT";
                    data.AddGroup(group1);
                    group1.SelectedObject = entityProperty;
                }
            }
            return data;
        }
        #endregion

        public override string ToString()
        {
            // Prefers the symbol name; an empty name falls back to the base class text.
            string symbolName = GetSymbolName();
            if (symbolName != "")
            {
                return "Symbol-Name: " + symbolName;
            }
            else
            {
                return base.ToString();
            }
        }

        public string GetSymbolName()
        {
            cadDataSymbolDefinitionInternal symbolDef = GetSymbolDefinition();
            if (symbolDef != null)
            {
                return symbolDef.SymbolName;
            }
            return "";
        }

        /// <summary>
        /// Scans every entity and keeps the last symbol definition found, so with several the later
        /// one wins. A missing definition, entity list or list gives null.
        /// </summary>
        public cadDataSymbolDefinitionInternal GetSymbolDefinition()
        {
            cadDataSymbolDefinitionInternal retVal = null;
            cadDataBlockDefinitionInternal internalBlock = GetInternalBlock();
            List<cadDataEntityBase> entityList = internalBlock?.EntityList?.GetEntityList();
            if (entityList != null)
            {
                foreach (cadDataEntityBase entity in entityList)
                {
                    if (entity is cadDataSymbolDefinitionInternal)
                    {
                        retVal = (cadDataSymbolDefinitionInternal)entity;
                    }
                }
            }
            return retVal;
        }

        #region IF_CADDATASYMBOL
        public string IF_GetSymbolName()
        {
            return GetSymbolName();
        }

        public isl_interface_cadDataSymbolDefinitionInternal IF_GetSymbolDefinition()
        {
            return GetSymbolDefinition();
        }

        /// <summary>
        /// Builds a new draw context from the given container and display list, both cast to their
        /// concrete types; drawing then also sets parentContainer to that container.
        /// </summary>
        public void IF_DrawObject(garvotor_interface_cadDataModelContainerSimple parentcontainer, garvotor_interface_graphic_displaylist localdisplaylist)
        {
            cadDataModelContainerDrawContext drawContext = new cadDataModelContainerDrawContext();
            drawContext.CurrentBlockReference = this;
            drawContext.InternalContainer = (cadDataModelContainerBase)parentcontainer;
            drawContext.InternalGL = (lorlaZa.localDisplayList)localdisplaylist;
            this.drawCadObject(drawContext);
        }

        public void IF_SetInsertPoint(InterfacePointBase insert)
        {
            this.SetInsertPoint(insert);
        }

        public void IF_SetInsertPointAndRotation(InterfacePointBase insert, double angle)
        {
            this.SetInsertPointAndRotation(insert, angle);
        }

        public isl_interface_cadDataModelContainerBase IF_GetParentContainer()
        {
            return this.parentContainer;
        }

        public void IF_SetParentContainer(isl_interface_cadDataModelContainerBase container)
        {
            this.parentContainer = (cadDataModelContainerBase)container;
        }

        public isl_interface_cadDataBlockDefinitionInternal IF_GetInternalBlock()
        {
            return this.GetInternalBlock();
        }

        public garvotor_interface_graphicInteractivePropertyData IF_GetPropertyData(garvotor_interface_property_data info)
        {
            return this.GetPropertyData(info);
        }

        public isl_interface_cadDataCoordsys2D IF_GetInternalCoordSystem()
        {
            return this.internalCoordSystem;
        }

        /// <summary>
        /// Always empty, and IF_SetParentLayerByName ignores its argument; ExtendedPropertyData
        /// handles layers only on a connected symbol reference.
        /// </summary>
        public string IF_GetParentLayerName()
        {
            return "";
        }

        public void IF_SetParentLayerByName(string layername)
        {
        }
        #endregion

        #endregion

    }


}
