/*
 * Places a block definition into a model as a reference that has its own 2D insertion coordinate
 * system, made of an origin and a rotation. The reference stores only the block's ID and its
 * parent container. GetInternalBlock resolves that ID through the container's object registration
 * each time it is called, so the container must be known first; drawCadObject makes sure of this
 * by taking the container from the draw context. Drawing, transforms, grips and the property grid
 * all read or write the same internalCoordSystem. The nested PropertyData copies those values,
 * showing the rotation in degrees, and writes them back only on SaveChanges.
 */
using solsaBex;
using lorlaZa;
using static lorlaZa.graphicInteractiveGripTool;
using dalbetia;
using caldero;
using galnono;
using static galnono.CoordinateSystemTool;
using System;
using System.ComponentModel;

namespace lorlaVex {
    public class cadDataBlockReference3D : cadDataBlockReferenceBase, SerializationInterface, garvotor_interface_grip, isl_interface_property, dalbetia_object_interface
    {
            /// <summary>
            /// Container whose object registration resolves the block ID. It stays null until set
            /// through ParentContainer or adopted in drawCadObject, and GetInternalBlock needs it
            /// set.
            /// </summary>
            private cadDataModelContainerBase parentContainer = null;
            /// <summary>
            /// Insertion point and rotation of the reference; the block's geometry is drawn
            /// relative to this frame.
            /// </summary>
            private cadDataCoordsys2D internalCoordSystem = new cadDataCoordsys2D();

            public cadDataBlockReference3D()
            {
            }

            public cadDataModelContainerBase ParentContainer {
                get { return parentContainer; }
                set { parentContainer = value; }
            }

            public cadDataBlockDefinitionInternal GetInternalBlock()
            {
                // Looks the stored ID up in the parent container's registration and casts the
                // result. Another object type under that ID throws InvalidCastException, and a
                // null parentContainer throws before the lookup.
                return (cadDataBlockDefinitionInternal)parentContainer.ObjectRegistration.GetObjectByID(internalReference.InternalID);
            }

            public void CallObjectOnNotification(ObjectNotificationBaseClass data)
            {
                // Every notification only triggers a redraw of the shared draw buffer. The data
                // argument is not read, so the grip code can pass null.
                cadDataConnection._Instance.GetDrawDataBuffer().Redraw();
            }

            public cadDataCoordsys2D InternalCoordSystem {
                get { return internalCoordSystem; }
                set { internalCoordSystem = value; }
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                // The coordinate system is handed to the callback before the base class's data.
                cb.HandleVersion(1);
                SerializationInterface data0 = cb.AddObject(internalCoordSystem);
                base.DefineSerializationData(cb);
            }

            public void SetBlockData(cadDataBlockDefinitionInternal block)
            {
                // Only the block's ID is kept, not the block object; GetInternalBlock looks the
                // block up again on every call.
                internalReference.InternalID = block.objectID.InternalID;
            }

            public override bool GetCoordinateSystem(CoordinateSystem3D usedcoordsys)
            {
                // Fills the caller's 3D coordinate system from the 2D origin and rotation, and
                // always reports success.
                internalCoordSystem.SetDataToCoordinateSytem(usedcoordsys);
                return true;
            }

            public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
            {
                // When SetEntityDrawingData returns false, nothing is drawn and
                // ResetEntityDrawingData is not called either.
                if (!SetEntityDrawingData(drawContext)) { return; }
                localDisplayList gl = drawContext.InternalGL;
                // If the context has no container yet, it takes this reference's container.
                // Afterwards the reference adopts whatever the context holds, so GetInternalBlock
                // and the nested drawing use the same container.
                if (drawContext.InternalContainer == null && parentContainer != null)
                {
                    drawContext.InternalContainer = parentContainer;
                }
                parentContainer = drawContext.InternalContainer;
                // Opens a local 2D frame at the insertion point, rotated by Rotation. The origin's
                // Z value is not passed, so it has no effect on drawing.
                displayListStartCoordSys2D startCoordSys = gl.StartCoordSys2D(internalCoordSystem.Origin.X, internalCoordSystem.Origin.Y, internalCoordSystem.Rotation);
                try
                {
                    // Exceptions from resolving or drawing the block are discarded, so
                    // StopCoordSys2D below still closes the frame opened above.
                    GetInternalBlock().drawCadObject(drawContext);
                }
                catch
                {
                }
                gl.StopCoordSys2D(startCoordSys);
                // Outside printing, a tiny dark green point marks the insertion point and is
                // linked to this object through SetConnectedObject. The color is set back to black
                // afterwards.
                if (!localDisplayList.IsPrinting)
                {
                    gl.AddColorDef(System.Drawing.Color.DarkGreen);
                    gl.AddPoint2D(internalCoordSystem.Origin.X, internalCoordSystem.Origin.Y, 1E-06, 1E-06);
                    gl.SetConnectedObject(this);
                    gl.AddColorDef(System.Drawing.Color.Black);
                }
                ResetEntityDrawingData(drawContext);
            }

            public override void transformCadObject(transformationDefinitionBase transform)
            {
                // Only the coordinate system is transformed; the block definition's geometry is
                // not changed and moves with the local frame when drawn.
                internalCoordSystem.transformCadObject(transform);
            }

            /// <summary>
            /// GetObjectGripData publishes grip 0 at the origin and grip 1 as a rotation handle on it; ChangeObjectByGrip
            /// writes those grips back by index; CloseGripFunctionCurrentObject only redraws.
            /// </summary>
            public void GripFunction(GripDataObject grip)
            {
                if (grip.gripTool.currentFunction == CurrentFunctionDef.GetObjectGripData)
                {
                    grip.AddGripPoint(internalCoordSystem.Origin, 0);
                    grip.AddGripPointRotationAngle(internalCoordSystem.Origin.X, internalCoordSystem.Origin.Y, internalCoordSystem.Rotation, 5, 1);
                }
                else if (grip.gripTool.currentFunction == CurrentFunctionDef.ChangeObjectByGrip)
                {
                    // Indices other than 0 and 1 are ignored, and grip 0 changes only X and Y, so
                    // the origin keeps its Z value.
                    foreach (GripPoint gp in grip.ChangedGrippoints)
                    {
                        if (gp.index == 0)
                        {
                            internalCoordSystem.Origin.X = gp.X;
                            internalCoordSystem.Origin.Y = gp.Y;
                        }
                        else if (gp.index == 1)
                        {
                            internalCoordSystem.Rotation = gp.GetRotationAngle();
                        }
                    }
                }
                else if (grip.gripTool.currentFunction == CurrentFunctionDef.CloseGripFunctionCurrentObject)
                {
                    CallObjectOnNotification(null);
                }
            }

            public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
            {
                // Builds one group with the reference's own editable data. Then it adds one more
                // group for each entity in the referenced block that supplies property data; an
                // entity that returns null gets no group.
                graphicInteractivePropertyData basedata = new graphicInteractivePropertyData();
                //add the basic cad-data, which can be changed by the user
                graphicInteractivePropertyGroup bp = new graphicInteractivePropertyGroup();
                bp.Name = "cad-Eigenschaften";
                basedata.AddGroup(bp);
                PropertyData data = new PropertyData(this);
                bp.SelectedObject = data;
                // Needs a block that can be resolved, so parentContainer must be set. All entity
                // groups share the same name and differ only in the object they show.
                foreach (cadDataEntityBase entity in GetInternalBlock().EntityList.GetEntityList())
                {
                    graphicInteractivePropertyDataBase sBase = entity.GetCadPropertyData();
                    if (sBase != null)
                    {
                        graphicInteractivePropertyGroup sPropertyDataGroup = new graphicInteractivePropertyGroup();
                        sPropertyDataGroup.Name = "Entity-Ebene";
                        basedata.AddGroup(sPropertyDataGroup);
                        sPropertyDataGroup.SelectedObject = sBase;
                    }
                }
                return basedata;
            }

            [DefaultProperty("")]
            public class PropertyData : graphicInteractivePropertyDataBase
            {
                /// <summary>
                /// Snapshot of the origin and rotation taken at construction. Edits stay here until
                /// SaveChanges copies them back.
                /// </summary>
                double _xcoord, _ycoord, _zcoord, _rotation;
                cadDataBlockReference3D CurrentObject = null;

                public PropertyData(cadDataBlockReference3D obj)
                {
                    CurrentObject = obj;
                    // Values are rounded to three decimals, so an X of 12.34567 shows as 12.346.
                    // SaveChanges writes the rounded value back even if the user changed nothing.
                    _xcoord = Math.Round(CurrentObject.internalCoordSystem.Origin.X, 3);
                    _ycoord = Math.Round(CurrentObject.internalCoordSystem.Origin.Y, 3);
                    _zcoord = Math.Round(CurrentObject.internalCoordSystem.Origin.Z, 3);
                    // Rotation is shown in degrees: 1.5708 times 180 divided by pi is 90.0002,
                    // which rounds to 90.
                    _rotation = Math.Round(CurrentObject.internalCoordSystem.Rotation * 180 / Math.PI, 3);
                }
                [DisplayName("X-Koordinate"), Category("Referenzdaten"), Description("der X-Wert des Einfügepunktes")]
                public double XCoord {
                    get { return _xcoord; }
                    set { _xcoord = value; }
                }
                [DisplayName("Y-Koordinate"), Category("Referenzdaten"), Description("der Y-Wert des Einfügepunktes")]
                public double YCoord {
                    get { return _ycoord; }
                    set { _ycoord = value; }
                }
                [DisplayName("Z-Koordinate"), Category("Referenzdaten"), Description("der Z-Wert des Einfügepunktes")]
                public double ZCoord {
                    get { return _zcoord; }
                    set { _zcoord = value; }
                }
                [DisplayName("Drehwinkel"), Category("Referenzdaten"), Description("der Drehwinkel der Referenz")]
                public double Rotation {
                    get { return _rotation; }
                    set { _rotation = value; }
                }

                public override void SaveChanges()
                {
                    CurrentObject.internalCoordSystem.Origin.X = _xcoord;
                    CurrentObject.internalCoordSystem.Origin.Y = _ycoord;
                    CurrentObject.internalCoordSystem.Origin.Z = _zcoord;
                    // Converts degrees back to radians, so 90 becomes 90 / 180 * pi, about 1.5708.
                    // All four fields are written back, whether edited or not.
                    CurrentObject.internalCoordSystem.Rotation = _rotation / 180 * Math.PI;
                }
            }
        }
    }
