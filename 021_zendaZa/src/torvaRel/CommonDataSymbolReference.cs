/*
 * Represents a placed symbol instance: an insert point and a rotation, plus either a CAD block
 * reference or a symbol entry, with the CAD reference taking precedence whenever it is set.
 * Drawing, grips, coordinate system, property data and naming all check internalCadReference first
 * and fall back to referencedSymbol. The point and rotation setters forward to the CAD reference
 * and also keep the local fields. SetSymbolDefinition asks a catalog to create the entry and then
 * merges it into a symbol list, so references whose names compare equal share one entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using caldero;
using lorlaZa;
using galnono;
using GeometrieManager;
using static galnono.CoordinateSystemTool;
using solsaBex;
using caltaBex;
using System.IO;
namespace torvaRel
{
    public class CommonDataSymbolReference : SerializationInterface, garvotor_interface_drawable, garvotor_interface_transformable, garvotor_interface_coordinatesystem, garvotor_interface_grip, garvotor_interface_remove, isl_interface_property
    {
        #region attributes

        /// <summary>
        /// Public and changed in place by Transform and grips; the setter methods forward to the
        /// CAD reference, but direct field writes do not.
        /// </summary>
        public GeoPoint InsertPoint = new GeoPoint();
        /// <summary>
        /// Passed by ref to TransformRotation and AddDouble, so it has to stay a field rather than
        /// a property.
        /// </summary>
        public double Rotation = 0.0;

        /// <summary>
        /// Rebuilt from InsertPoint and Rotation each time drawObject takes the symbol-entry
        /// branch, and not serialized.
        /// </summary>
        private CoordinateSystem3D coordSys = new CoordinateSystem3D();
        private CommonDataSymbolEntryBase referencedSymbol = null;

        private isl_interface_cadDataBlockReference2D internalCadReference = null;

        #endregion

        #region constructor

        public CommonDataSymbolReference()
        {

        }

        /// <summary>
        /// The CAD reference name takes precedence over the entry name; for example, a block named
        /// X gives InstallPoint: (X).
        /// </summary>
        public override string ToString()
        {
            string name = "";
            if (internalCadReference != null)
            {
                name = internalCadReference.IF_GetSymbolName();
            }
            else if (referencedSymbol != null)
            {
                name = referencedSymbol.Name;
            }
            else
            {
                //missing symbol
                return "Missing Symbol";
            }
            return "InstallPoint: (" + name + ")";
        }

        #endregion

        #region Serialization

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            //p3 identical to p2, but referencedSymbol is no longer a reference to a master symbol definition
            cb.HandleVersion(4);
            // Versions 4 and 2 handle the same fields in the same order. Version 3 omits
            // referencedSymbol and version 1 omits internalCadReference, so in those versions the
            // omitted field keeps whatever value it already held.
            if (cb.SerializationVersion == 4)
            {
                //base type serialization
                cb.AddObject(InsertPoint);
                cb.AddDouble(ref Rotation);
                referencedSymbol=(CommonDataSymbolEntryBase)cb.AddObjectReference(referencedSymbol, false);
                internalCadReference = (isl_interface_cadDataBlockReference2D)cb.AddObjectNullable(internalCadReference);
                return;
            }

            if (cb.SerializationVersion == 3)
            {
                //base type serialization
                cb.AddObject(InsertPoint);
                cb.AddDouble(ref Rotation);
                internalCadReference = (isl_interface_cadDataBlockReference2D)cb.AddObjectNullable(internalCadReference);
                return;
            }

            if (cb.SerializationVersion == 2)
            {
                //base type serialization
                cb.AddObject(InsertPoint);
                cb.AddDouble(ref Rotation);
                referencedSymbol = (CommonDataSymbolEntryBase)cb.AddObjectReference(referencedSymbol, false);
                internalCadReference = (isl_interface_cadDataBlockReference2D)cb.AddObjectNullable(internalCadReference);
                return;
            }

            if (cb.SerializationVersion == 1)
            {
                //base type serialization
                cb.AddObject(InsertPoint);
                cb.AddDouble(ref Rotation);
                referencedSymbol = (CommonDataSymbolEntryBase)cb.AddObjectReference(referencedSymbol, false); 
                return;
            }

        }

        #endregion


        #region properties
        public CommonDataSymbolEntryBase ReferencedSymbol
        {
            get
            {
                return referencedSymbol;
            }
            set
            {
                this.referencedSymbol = value;
            }
        }

        public isl_interface_cadDataBlockReference2D InternalCadReference
        {
            get
            {
                return internalCadReference;
            }
            set
            {
                internalCadReference = value;
            }
        }


        public CoordinateSystem3D CoordSys
        {
            get
            {
                return coordSys;
            }
        }

        #endregion

        #region data interface

        public void EventReferenceRemoved()
        {
            //if CadDataBlockReference2 exits, tell reference, that it is removed from container.
            if (internalCadReference != null)
            {
                internalCadReference.IF_EventReferenceRemoved();
            }
        }

        public bool drawObject(localDisplayList GL)
        {
            //draw symbol easyGM of cadDataBlockReference2d
            if (internalCadReference != null)
            {
                // Line width, fill modes and black colours are pushed before overlay mode starts,
                // so the CAD block draws in black as an overlay until StopOverlayMode.
                GL.AddLineWidth(0.01);
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef(Color.Black, Color.Black);
                GL.StartOverlayMode();
                var container = (garvotor_interface_cadDataModelContainerSimple)internalCadReference.IF_GetParentContainer();
                // A CAD reference without a parent container is drawn against the current master
                // project's simple model instead.
                if (container == null)
                {
                    container = projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleModel();
                }
	            
                internalCadReference.IF_DrawObject((garvotor_interface_cadDataModelContainerSimple)container, GL);
                GL.StopOverlayMode();

            }
            else if (referencedSymbol != null)
            {
                // The coordinate system is rebuilt on every draw so that it matches the current
                // InsertPoint and Rotation, and the entry is then drawn with this reference passed
                // along.
                bool done = coordSys.CreateByOriginAndRotation(InsertPoint, Rotation);
                this.ReferencedSymbol.drawObject(GL, this);
            }

            // Reports true even when neither branch draws anything.
            return true;

        }

        public void SetInsertPoint(double xc, double yc)
        {
            if (internalCadReference != null)
            {
                internalCadReference.IF_SetInsertPoint(new GeoPoint(xc, yc));
            }
            // The local point is updated as well, so InsertPoint stays in step for serialization
            // and for the symbol-entry branch.
            InsertPoint.setCoord(xc, yc);
        }

        public void SetInsertPointAndRotation(InterfacePointBase insert, double angle)
        {
            if (internalCadReference != null)
            {
                internalCadReference.IF_SetInsertPointAndRotation(insert, angle);
            }
            InsertPoint.set(insert);
            Rotation = angle;
        }

        public void SetSymbolDefinition(string catalogname, string symbolname)
        {
            // The CreateSymbol of a plain base catalog returns null, so this overload leaves
            // referencedSymbol null and adds nothing to any list.
            CommonDataSymbolCatalogSelection selcatalog = new CommonDataSymbolCatalogSelection();
            selcatalog.CatalogName = catalogname;
            CommonDataSymbolSelection selsymbol = new CommonDataSymbolSelection();
            selsymbol.SymbolName = symbolname;
            SetSymbolDefinition(selcatalog, selsymbol, (FileInfo)null);
        }

        /// <summary>
        /// Delegates to the list overload using the current master project's symbol list.
        /// </summary>
        public void SetSymbolDefinition(CommonDataSymbolCatalogSelection selcatalog, CommonDataSymbolSelection selsymbol, FileInfo symbol3DFile = null)
        {
            SetSymbolDefinition(selcatalog, selsymbol, projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.SymboleList);
        }

        public void SetSymbolDefinition(CommonDataSymbolCatalogSelection selcatalog, CommonDataSymbolSelection selsymbol, List<CommonDataSymbolEntryBase> parentSymboleList)
        {
            if (selcatalog != null)
            {
                CommonDataSymbolEntryBase createdSymbol = selcatalog.CreateSymbol(selsymbol);
                referencedSymbol = createdSymbol;
                // A null result still overwrites any earlier entry. CAD data objects are kept on
                // this reference but are never merged into the list.
                if (createdSymbol == null || createdSymbol is CommonDataSymbolCadDataObject)
                {
                    return;
                }
                addSymbolToSymbolList(parentSymboleList);
            }
        }

        /// <summary>
        /// Looks for an entry with the same Name using culture-sensitive CompareTo. If one exists,
        /// this reference switches to that shared entry and drops the newly created one; otherwise
        /// the new entry is appended to the list.
        /// </summary>
        private void addSymbolToSymbolList(List<CommonDataSymbolEntryBase> symboleList)
        {
            bool symbolContain = true;

            foreach (var symbol in symboleList)
            {
                if (symbol.Name.CompareTo(this.referencedSymbol.Name) == 0)
                {
                    this.referencedSymbol = symbol;
                    symbolContain = false;
                    break;
                }
            }
            if (symbolContain)
            {
                symboleList.Add(referencedSymbol);
            }
	    }

        public void Transform(transformationDefinitionBase transform)
        {
            // Moves the point and rotation, then lets the CAD reference transform itself as well.
            transform.Transform(InsertPoint);

            transform.TransformRotation(ref Rotation);
            if (internalCadReference != null)
            {
                internalCadReference.Transform(transform);
            }
        }

        /// <summary>
        /// Unlike Transform, this leaves internalCadReference untouched.
        /// </summary>
        public void TransformProject(transformationDefinitionBase transform)
        {
            transform.Transform(InsertPoint);
            transform.TransformRotation(ref Rotation);
        }


        /// <summary>
        /// Fills the caller's coordinate system in place, using the block's own system when a CAD
        /// reference exists; the result is true in both cases.
        /// </summary>
        public bool GetCoordinateSystem(CoordinateSystem3D coordsys)
        {
            if (internalCadReference != null)
            {
                ((garvotor_interface_coordinatesystem)internalCadReference).GetCoordinateSystem(coordsys);
            }
            else
            {
                bool done = coordsys.CreateByOriginAndRotation(InsertPoint, Rotation);
            }


            return true;
        }

        public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            // A CAD reference handles all grips itself.
            if (internalCadReference != null)
            {
                ((garvotor_interface_grip)internalCadReference).GripFunction(grip);
                return;
            }
            // In the data pass, grip 0 is the insert point and grip 1 is a rotation handle at that
            // point carrying the current angle. The change pass maps the same indices back onto
            // InsertPoint and Rotation.
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                grip.AddGripPoint(this.InsertPoint, 0);
                grip.AddGripPointRotationAngle(InsertPoint.X, InsertPoint.Y, Rotation, 0.5, 1);
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
                {
                    if (gp.index == 0)
                    {
                        this.InsertPoint.X = gp.X;
                        this.InsertPoint.Y = gp.Y;
                    }
                    else if (gp.index == 1)
                    {
                        this.Rotation = gp.GetRotationAngle();
                    }
                }
            }
        }

        public string GetSymbolName()
        {
            // Returns an empty string when neither is set, whereas ToString reports Missing
            // Symbol.
            string name = "";
            if (internalCadReference != null)
            {
                name = internalCadReference.IF_GetSymbolName();
            }
            else if (this.ReferencedSymbol != null)
            {
                name = this.ReferencedSymbol.Name;
            }
            return name;
        }

        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            if( internalCadReference != null)
            {
                return internalCadReference.IF_GetPropertyData(info);
            }
            // Only a CAD reference offers property data; a reference that holds a symbol entry
            // yields null.
            return null;
        }


        public bool IsRemoveableObject()
        {
            return true;
        }

        public bool RemoveObject(garvotor_interface_remove_data data)
        {
            // Removes this reference from the current master project's reference list and returns
            // true whether or not it was in the list.
            var removed = projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.ReferenceList.Remove(this);
            return true;
        }
        #endregion

    }
}
