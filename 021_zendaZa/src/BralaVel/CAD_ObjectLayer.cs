/*
 * Holds CAD drawing content in named layers and routes editing, drawing, snapping and
 * serialization calls to the objects each layer contains. CAD_ObjectLayer keeps its objects in
 * CADObjectList and resolves their LayerID values through the sub-layer table in LAYERData, whose
 * entries carry a name, an ID and a visibility flag. Block and measure-style definitions sit in
 * DEFData, whose getters create a missing list on first use. CAD_ObjectLayer_List collects layers
 * and finds them by FileName. Most operations loop over an ArrayList and cast each element, so
 * every element is expected to be of the cast type.
 */
using DevExpress.Utils;
using GeometrieManager;
using caldero;
using solsaBex;
using lorlaZa;
using galnono;
using System;
using System.Collections;
using System.Drawing;
using System.Xml.Linq;

namespace BralaVel
{

    [Serializable]
    public class CAD_ObjectLayer : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable,    IFCollectSnapPoints
    {

        /// <summary>
        /// The key by which CAD_ObjectLayer_List.GetLayer finds a layer; it is also shown by
        /// GetDisplayName when DisplayName is empty.
        /// </summary>
        public string FileName = "";
        /// <summary>
        /// Only serialization version 5 carries this field, so a layer loaded from older data keeps
        /// the empty default and GetDisplayName shows FileName instead.
        /// </summary>
        public string DisplayName = "";
        public bool IsActive = true;

        public double TextSizeFactor = 1.0;
        /// <summary>
        /// drawObject multiplies its base line width of 0.01 by this factor, so a factor of 1.5
        /// gives 0.015 for every object of the layer.
        /// </summary>
        public double LineWidthFactor = 1.0;
        public double PointSizeFactor = 1.0;

        /// <summary>
        /// Elements are CAD_Data_Base objects. The filtering methods walk this list from the end
        /// backwards so that RemoveAt never shifts an element not yet visited.
        /// </summary>
        public ArrayList CADObjectList = new ArrayList();

        public string Category = "";
        public string Module = "";

        /// <summary>
        /// CAD_ObjectLayer_List.CheckAllLayerReady waits only on layers with this flag set, and for
        /// those IsControlReady must be true.
        /// </summary>
        public bool IsControlledLayer = false;
        public bool IsControlReady = false;

        public bool IsRemovableByUser = true;
        /// <summary>
        /// Compared across all layers by CAD_ObjectLayer_List.GetPriorityRange.
        /// </summary>
        public int Priority = 0;

        public double GlobalScale = 1;
        /// <summary>
        /// Holds the int value of GlobalScaleUnitDef and is serialized as an int. The enum order
        /// (Undefined 0, Meter 1, Millimeter 2, PDFPoints 3) must therefore not change, or stored
        /// values would map to other units.
        /// </summary>
        public int    GlobalScaleUnit = ((int)GlobalScaleUnitDef.Meter);

        /// <summary>
        /// Holds the block and measure-style definitions; GetDEFData returns this same instance.
        /// </summary>
        public CAD_ObjectLayerDefinitions DEFData = new CAD_ObjectLayerDefinitions();
        /// <summary>
        /// Sub-layer table that objects point into through their LayerID.
        /// </summary>
        public CAD_ObjectLayer_LayerData LAYERData = new CAD_ObjectLayer_LayerData();

        /// <summary>
        /// Back-link to the owning project entry. DefineSerializationData does not write it, and
        /// Remove and drawObject check it for null before using it.
        /// </summary>
        public caltaBex.projectCadLayerEntry ParentCadLayerEntry = null; 

        public enum GlobalScaleUnitDef
        {
            Undefined,
            Meter,
            Millimeter,
            PDFPoints
        }
        public CAD_ObjectLayer()
        {
        }
        /// <summary>
        /// Passes fields by reference to the callback in a fixed sequence for each version. Each
        /// branch must keep its order, because inserting or moving a field in an existing branch
        /// would misalign data stored under that version. Version 5 adds DisplayName, 4 adds
        /// PointSizeFactor, 3 adds LineWidthFactor and 2 adds LAYERData. Fields that a branch does
        /// not list keep their initial values.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 5 as the current version, so a new field calls for a new version number and
            // branch rather than an edit to an existing branch.
            cb.HandleVersion(5);

            if (cb.SerializationVersion == 5)
            {
                cb.AddString(ref FileName);
                cb.AddString(ref DisplayName);
                cb.AddBool(ref IsActive);

                cb.AddDouble(ref TextSizeFactor);
                cb.AddDouble(ref LineWidthFactor);
                cb.AddDouble(ref PointSizeFactor);

                cb.AddArrayList(CADObjectList);
                cb.AddString(ref Category);
                cb.AddString(ref Module);
                cb.AddBool(ref IsControlledLayer);
                cb.AddBool(ref IsControlReady);
                cb.AddBool(ref IsRemovableByUser);
                cb.AddInt(ref Priority);
                cb.AddDouble(ref GlobalScale);
                cb.AddInt(ref GlobalScaleUnit);

                cb.AddObject(this.DEFData);
                cb.AddObject(this.LAYERData);
            }
            else
                if (cb.SerializationVersion == 4)
            {
                cb.AddString(ref FileName);
                cb.AddBool(ref IsActive);

                cb.AddDouble(ref TextSizeFactor);
                cb.AddDouble(ref LineWidthFactor);
                cb.AddDouble(ref PointSizeFactor);

                cb.AddArrayList(CADObjectList);
                cb.AddString(ref Category);
                cb.AddString(ref Module);
                cb.AddBool(ref IsControlledLayer);
                cb.AddBool(ref IsControlReady);
                cb.AddBool(ref IsRemovableByUser);
                cb.AddInt(ref Priority);
                cb.AddDouble(ref GlobalScale);
                cb.AddInt(ref GlobalScaleUnit);

                var spi_def  = cb.AddObject(this.DEFData);
                var spi_list = cb.AddObject(this.LAYERData);
            }
            else
                if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref FileName);
                cb.AddBool(ref IsActive);

                cb.AddDouble(ref TextSizeFactor);
                cb.AddDouble(ref LineWidthFactor);

                cb.AddArrayList(CADObjectList);
                cb.AddString(ref Category);
                cb.AddString(ref Module);
                cb.AddBool(ref IsControlledLayer);
                cb.AddBool(ref IsControlReady);
                cb.AddBool(ref IsRemovableByUser);
                cb.AddInt(ref Priority);
                cb.AddDouble(ref GlobalScale);
                cb.AddInt(ref GlobalScaleUnit);

                var spi_def = cb.AddObject(this.DEFData);
                var spi_list = cb.AddObject(this.LAYERData);
            }
            else
                if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref FileName);
                cb.AddBool(ref IsActive);

                cb.AddDouble(ref TextSizeFactor);

                cb.AddArrayList(CADObjectList);
                cb.AddString(ref Category);
                cb.AddString(ref Module);
                cb.AddBool(ref IsControlledLayer);
                cb.AddBool(ref IsControlReady);
                cb.AddBool(ref IsRemovableByUser);
                cb.AddInt(ref Priority);
                cb.AddDouble(ref GlobalScale);
                cb.AddInt(ref GlobalScaleUnit);

                cb.AddObject(this.DEFData);
                cb.AddObject(this.LAYERData);
            }
            else
                if (cb.SerializationVersion == 1)
            {
                // Version 1 has no LAYERData. Such a layer keeps an empty sub-layer table, and
                // SetVisibilityByLayer then leaves every one of its objects visible.
                cb.AddString(ref FileName);
                cb.AddBool(ref IsActive);

                cb.AddDouble(ref TextSizeFactor);

                cb.AddArrayList(CADObjectList);
                cb.AddString(ref Category);
                cb.AddString(ref Module);
                cb.AddBool(ref IsControlledLayer);
                cb.AddBool(ref IsControlReady);
                cb.AddBool(ref IsRemovableByUser);
                cb.AddInt(ref Priority);
                cb.AddDouble(ref GlobalScale);
                cb.AddInt(ref GlobalScaleUnit);

                cb.AddObject(this.DEFData);
            }

            // Runs after the version branch, so the base class fields follow the layer's own
            // fields.
            base.DefineSerializationData(cb);
        }
        /// <summary>
        /// Maps a null Module to an empty string, so callers can use the result without a null
        /// check.
        /// </summary>
        public string GetModuleName()
        {
            string name = "";
            if (Module != null)
            {
                name = this.Module;
            }
            return name;
        }
        /// <summary>
        /// Falls back to FileName when no display name is set, for example for a layer loaded from
        /// version 4 data.
        /// </summary>
        public string GetDisplayName()
        {
            if (DisplayName.Length > 0)
                return DisplayName;
            else
                return this.FileName;
        }
        /// <summary>
        /// Appends without a duplicate check and notifies neither the object nor the parent entry,
        /// unlike Remove.
        /// </summary>
        public void Add(CAD_Data_Base obj)
        {
            int id = CADObjectList.Add(obj);
        }
        /// <summary>
        /// Only notifies the objects; the list itself is left unchanged.
        /// </summary>
        public void EventLayerRemoved()
        {
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                obj.EventRemovedFromLayer();
            }
        }
        /// <summary>
        /// Takes out the first occurrence of obj and notifies it, then lets the parent entry react.
        /// An emptied layer asks the entry to remove the whole layer; otherwise the entry's draw
        /// buffer is redrawn so the change becomes visible.
        /// </summary>
        public void Remove(CAD_Data_Base obj)
        {
            if (obj == null)
                return;

            this.CADObjectList.Remove(obj);
            obj.EventRemovedFromLayer();
            if (this.ParentCadLayerEntry != null)
            {
                if (this.CADObjectList.Count == 0)
                {
                    this.ParentCadLayerEntry.RemoveLayer();
                }
                else
                {
                    ParentCadLayerEntry.GetDrawDataBuffer().Redraw();
                }
            }
        }

        /// <summary>
        /// Only the polygon removal modes act. Any other mode, or a null argument, leaves the list
        /// untouched, and the result is true in every case.
        /// </summary>
        public override bool RemoveObject(garvotor_interface_remove_data data)
        {
            if (data != null)
            {
                if (data.RemoveMode == garvotor_interface_remove_data.RemoveModeDef.InsidePolygon || data.RemoveMode == garvotor_interface_remove_data.RemoveModeDef.OutsidePolygon)
                {
                    RemoveObjectByPolygon(data);
                }
            }
            return true;
        }
        /// <summary>
        /// Asks every object to load its image and returns true whatever the objects report.
        /// </summary>
        internal override bool LoadImageFile()
        {
            foreach (object o in CADObjectList)
            {
                CAD_Data_Base data = (CAD_Data_Base)o;
                data.LoadImageFile();
            }
            return true;
        }

        /// <summary>
        /// Sets Angle to zero on every image container position and leaves other objects alone.
        /// </summary>
        internal void ResetImageAngles()
        {
            foreach (object o in CADObjectList)
            {
                if (o is CAD_ImageContainer_Position)
                {
                    CAD_ImageContainer_Position imgData = (CAD_ImageContainer_Position)o;
                    imgData.Angle = 0;
                }
            }
        }

        /// <summary>
        /// Stops at the first image container position, so only that one receives the bitmap even
        /// if the layer holds several.
        /// </summary>
        internal void SetBitmapImage(garvotor_interface_Bitmap bitmap)
        {
            foreach (object o in CADObjectList)
            {
                if (o is CAD_ImageContainer_Position)
                {
                    CAD_ImageContainer_Position imgData = (CAD_ImageContainer_Position)o;
                    imgData.InternalBitmap = bitmap;
                    break;
                }
            }
        }

        /// <summary>
        /// True only when every object reports a complete load; an empty layer counts as loaded.
        /// </summary>
        internal override bool IsImageFileCompleteLoaded()
        {
            foreach (object o in CADObjectList)
            {
                CAD_Data_Base data = (CAD_Data_Base)o;
                if (data.IsImageFileCompleteLoaded() == false)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Walks the list backwards so that RemoveAt does not shift elements still to be checked.
        /// An object is dropped when its inside test matches the mode: IsInside for InsidePolygon,
        /// IsOutside for OutsidePolygon. Removed objects get no EventRemovedFromLayer call, and the
        /// parent entry is not redrawn here.
        /// </summary>
        public void RemoveObjectByPolygon(garvotor_interface_remove_data data ) 
        {
            for (int i = CADObjectList.Count - 1; i >= 0; i--)
            {
                CAD_Data_Base d2d = (CAD_Data_Base)CADObjectList[i];
                CAD_Data_Base.InsideTypeDef isI = d2d.CheckInside(data.InsideTool);
                
                if  ((data.RemoveMode ==  garvotor_interface_remove_data.RemoveModeDef.InsidePolygon  && isI == CAD_Data_Base.InsideTypeDef.IsInside)  ||
                     (data.RemoveMode == garvotor_interface_remove_data.RemoveModeDef.OutsidePolygon && isI == CAD_Data_Base.InsideTypeDef.IsOutside) )
                {
                    CADObjectList.RemoveAt(i);
                    continue;
                }

                // This check runs only for objects the polygon test kept, so an object with any
                // other inside result still goes when CheckDataValid reports it invalid.
                if (d2d.CheckDataValid() == false)
                {
                    CADObjectList.RemoveAt(i);
                    continue;
                }
            }
        }

        /// <summary>
        /// Empties the object list without notifying the objects or touching LAYERData and DEFData.
        /// </summary>
        public void Clear()
        {
            CADObjectList.Clear();
        }
        
        public CAD_ObjectLayerDefinitions GetDEFData()
        {
            return this.DEFData;
        }

        /// <summary>
        /// Every object is first made visible, so an object whose LayerID has no entry in LAYERData
        /// ends up visible. Objects that have an entry take that entry's IsVisible.
        /// </summary>
        public void SetVisibilityByLayer()
        {
            CAD_ObjectLayer_LayerData_Entry layer = null;
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                obj.SetIsVisible(true);
                layer = this.LAYERData.GetLayerByID(obj.LayerID);
                if(layer != null)
                {
                    obj.SetIsVisible(layer.IsVisible);
                }
            }
        }

        /// <summary>
        /// Touches only the objects whose LayerID equals the entry's ID; all others keep their
        /// current visibility.
        /// </summary>
        public void SetVisibilityByOneLayer(CAD_ObjectLayer_LayerData_Entry layer)
        {
            foreach(object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                if (obj.LayerID == layer.LayerID)
                {
                    obj.SetIsVisible(layer.IsVisible);
                }
            }
        }

        public void RemoveInvisibleLayer()
        {
            CAD_ObjectLayer_LayerData_Entry layer = null;
            
            // Objects are filtered while the hidden entries still exist. In the reverse order
            // GetLayerByID would return null for them and their objects would be kept. Objects
            // with no matching entry are kept in any case.
            for (int i = this.CADObjectList.Count - 1; i >= 0; i--)
            {
                CAD_Data_Base obj = (CAD_Data_Base)this.CADObjectList[i];
                layer = this.LAYERData.GetLayerByID(obj.LayerID);
                if ((layer != null))
                {
                    if (layer.IsVisible == false)
                    {
                        this.CADObjectList.RemoveAt(i);
                    }
                }
            }

            // Only after the objects are gone are the hidden entries themselves taken out of the
            // sub-layer table.
            for (int i = this.LAYERData.LayerList.Count - 1; i >= 0; i--)
            {
                layer = (CAD_ObjectLayer_LayerData_Entry)this.LAYERData.LayerList[i];
                if (layer.IsVisible == false)
                {
                    this.LAYERData.LayerList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Drops every block reference object, then empties the block definition list as a whole.
        /// </summary>
        public void ClearBlockData()
        {
            for (int i = this.CADObjectList.Count - 1; i >= 0; i--)
            {
                if (this.CADObjectList[i] is CAD_BlockReference_Base)
                {
                    this.CADObjectList.RemoveAt(i);
                }
            }
            // GetBlockList creates an empty list when none exists yet, so this also works on a
            // layer without definitions.
            this.GetDEFData().GetBlockList().Clear();
        }

        /// <summary>
        /// Removes only block references whose FunctionKey equals key under string.CompareTo, which
        /// is culture-sensitive. References with a null FunctionKey stay.
        /// </summary>
        public void ClearBlockDataByFunctionKey(string key)
        {
            for (int i = this.CADObjectList.Count - 1; i >= 0; i--)
            {
                if (this.CADObjectList[i] is CAD_BlockReference_Base)
                {
                    CAD_BlockReference_Base bref = (CAD_BlockReference_Base)this.CADObjectList[i];
                    if (bref.FunctionKey != null)
                    {
                        if (bref.FunctionKey.CompareTo(key) == 0)
                        {
                            this.CADObjectList.RemoveAt(i);
                        }
                    }
                }
            }
            // Runs after the matching references are removed, so the block list is cleaned against
            // the reduced object list of this layer.
            this.GetDEFData().GetBlockList().ClearUnreferencedBlocks(this);
        }

        /// <summary>
        /// Checks whether a definition with the block's BlockKey exists in this layer's block list,
        /// not whether any object refers to it. Because GetBlockList adds an empty list when none
        /// exists, the call can change DEFData.
        /// </summary>
        public bool HasReference(CAD_Block_Base block)
        {
            bool has = false;
            if (this.GetDEFData().GetBlockList().GetBlock(block.BlockKey) != null)
                has = true;   
            return has;
        }
        /// <summary>
        /// Resets ScaleBaseExtents. When the transform scales but has no null point, this fills the
        /// extents with the layer's extents and uses their minimum corner as the scale origin; for
        /// example, objects spanning (2, 3) to (10, 7) give the null point (2, 3).
        /// </summary>
        private void SetNullPointScale(transformationDefinitionMoveRotateScale2D def)
        {
            def.ScaleBaseExtents.Init();
            if (def.HasScale)
            {
                if (!def.HasScaleNullpoint)
                {
                    bool ext = this.GetExtents(def.ScaleBaseExtents);
                    def.SetScaleNullpoint(def.ScaleBaseExtents.MinPoint.X, def.ScaleBaseExtents.MinPoint.Y);
                }
            }
        }
        /// <summary>
        /// Prepares the scale null point on the shared transform definition before any object
        /// moves, so the extents are taken from the untransformed layer and every object uses the
        /// same origin. The definition object is modified in place.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            transformationDefinitionMoveRotateScale2D trd = transform as transformationDefinitionMoveRotateScale2D;
            if (trd != null)
            {
                this.SetNullPointScale(trd);
            }
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base) opt;
                obj.Transform(transform);
            }
        }
        /// <summary>
        /// Uses the same null-point preparation as Transform, then forwards TransformProject to
        /// every object.
        /// </summary>
        public override void TransformProject(transformationDefinitionBase transform)
        {
            transformationDefinitionMoveRotateScale2D trd = transform as transformationDefinitionMoveRotateScale2D;
            if (trd != null)
            {
                this.SetNullPointScale(trd);
            }
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                obj.TransformProject(transform);
            }
        }

        /// <summary>
        /// Adds each object's extents to ext, which SetNullPointScale initializes first. The result
        /// is true even for an empty layer, so it does not tell whether ext was extended.
        /// </summary>
        public override bool GetExtents(GeoExtents ext)
        {
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                bool has = obj.GetExtents(ext);
            }
            return true;
        }

        /// <summary>
        /// Returns true as soon as one curve or point is found. GetVectorDataCount counts only
        /// curves, so a layer holding only points gives true here but a count of 0.
        /// </summary>
        public bool HasVectorData()
        {
            bool has= false;
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                if (obj is CAD_Curve)
                {
                    has = true;
                    break;
                }
                if (obj is CAD_Point)
                {
                    has = true;
                    break;
                }
            }
            return has;
        }
        /// <summary>
        /// Counts CAD_Curve objects only; points and every other type are left out.
        /// </summary>
        public int GetVectorDataCount()
        {
            int count = 0;
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                if (obj is CAD_Curve)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// Returns the first block reference whose ModuleKey equals key, or null when none matches.
        /// </summary>
        public CAD_BlockReference_Base GetBlockrefByModulekey(long key)
        {
            CAD_BlockReference_Base bref = null;
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                if (obj is CAD_BlockReference_Base)
                {
                    CAD_BlockReference_Base testbref = (CAD_BlockReference_Base)obj;
                    if (testbref.ModuleKey == key)
                    {
                        bref = testbref;
                        break;
                    }
                }
            }
            return bref;
        }

        /// <summary>
        /// Only visible, non-null line objects contribute, each with its start and end vertex, and
        /// every other object type adds no snap points. CAD_Line_2D is tested before CAD_Line.
        /// </summary>
        public void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                if (obj != null && obj.GetIsVisible())
                {
                    CAD_Line_2D line2d = obj as CAD_Line_2D;
                    if (line2d != null)
                    {
                        bool addedStart = pointSnap.AddSnapPoint(line2d.StartVertex);
                        bool addedEnd = pointSnap.AddSnapPoint(line2d.EndVertex);
                    }
                    else
                    {
                        CAD_Line line = obj as CAD_Line;
                        if (line != null)
                        {
                            bool addedStart = pointSnap.AddSnapPoint(line.StartVertex);
                            bool addedEnd = pointSnap.AddSnapPoint(line.EndVertex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers the layer itself in the display list first. It then sets MainLayer and the
        /// scaled LineWidth on every non-null object, visible or not, but draws only the visible
        /// ones. Returns true whatever the objects report.
        /// </summary>
        public override bool drawObject(localDisplayList displaylist)
        {
            CAD_ObjectLayer ctrl = this;
            
            double line_width = 0.01;


            displayListConnectedVisibleObject visObj = new displayListConnectedVisibleObject();
            visObj.ConnectedObject = this;
            displaylist.AddToDisplaylist2D(visObj);

            line_width *= ctrl.LineWidthFactor;
            foreach (object opt in ctrl.CADObjectList)
            {
                CAD_Data_Base data = (CAD_Data_Base)opt;
                if (data != null)
                {
                    data.MainLayer = ctrl;
                    data.LineWidth = line_width;
                    if (data.GetIsVisible())
                    {
                        displaylist.AddBorderFillModes(true, false);

                        Color borderColor = data.GetBorderColor();

                        // When the parent entry has a global colour, that colour replaces the
                        // object's own border colour and drawing is wrapped in background overlay
                        // mode. Start and Stop must stay paired around the draw call.
                        if ((ParentCadLayerEntry != null) && (ParentCadLayerEntry.UseGlobalColor))
                        {
                            borderColor = ParentCadLayerEntry.GlobalColor;
                            
                            displaylist.AddColorDef(borderColor);
                            displaylist.StartBackgroundOverlayMode();
                            bool res2 = data.drawObject(displaylist);
                            
                            displaylist.StopBackgroundOverlayMode();
                        }
                        else
                        {
                            displaylist.AddColorDef(borderColor);

                            bool res2 = data.drawObject(displaylist);
                        }
                    }
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Table of sub-layers that object LayerID values refer to; its elements are
    /// CAD_ObjectLayer_LayerData_Entry.
    /// </summary>
    [Serializable]
    public class CAD_ObjectLayer_LayerData:SerializationInterface
    {
        public ArrayList LayerList = new ArrayList();

        public CAD_ObjectLayer_LayerData()
        {
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddArrayList(this.LayerList);
        }

        /// <summary>
        /// Get-or-create: returns the first entry whose Name equals name under culture-sensitive
        /// CompareTo, or else appends a new visible entry with a fresh ID, so the result is never
        /// null.
        /// </summary>
        public CAD_ObjectLayer_LayerData_Entry GetLayerByName(string name)
        {
            CAD_ObjectLayer_LayerData_Entry entry = null;

            foreach(object o in this.LayerList)
            {
                CAD_ObjectLayer_LayerData_Entry ent1 = (CAD_ObjectLayer_LayerData_Entry) o;
                if(ent1.Name.CompareTo(name)==0)
                {
                    entry = ent1;
                    break;
                }
            }

            if(entry == null)
            {
                entry = new CAD_ObjectLayer_LayerData_Entry();
               
                entry.Name = name;
                // The new ID is the highest existing ID plus one, for example 4 when the highest
                // ID is 3, so it stays unique after entries have been removed.
                int maxID = 0;
                foreach (object ol in this.LayerList)
                {
                    maxID = System.Math.Max(maxID, ((CAD_ObjectLayer_LayerData_Entry)ol).LayerID);
                }
                entry.LayerID = maxID + 1;
                this.LayerList.Add(entry);
            }

            return entry;
        }

        /// <summary>
        /// Returns the first entry with the given ID, or null. SetVisibilityByLayer and
        /// RemoveInvisibleLayer treat null as no sub-layer restriction.
        /// </summary>
        public CAD_ObjectLayer_LayerData_Entry GetLayerByID(int id)
        {
            CAD_ObjectLayer_LayerData_Entry entry = null;

            foreach (object o in this.LayerList)
            {
                CAD_ObjectLayer_LayerData_Entry ent1 = (CAD_ObjectLayer_LayerData_Entry)o;
                if (ent1.LayerID == id)
                {
                    entry = ent1;
                    break;
                }
            }
            return entry;
        }

        /// <summary>
        /// Copies the entries into a typed list so that Sort uses their CompareTo by Name, then
        /// refills LayerList in place so references to it stay valid. List.Sort is not stable, so
        /// entries with equal names may change their relative order.
        /// </summary>
        public void SortByName()
        {
            System.Collections.Generic.List<CAD_ObjectLayer_LayerData_Entry> li = new System.Collections.Generic.List<CAD_ObjectLayer_LayerData_Entry>();
            foreach(object o in this.LayerList)
            {
                CAD_ObjectLayer_LayerData_Entry ent1 = (CAD_ObjectLayer_LayerData_Entry)o;
                li.Add(ent1);
            }
            li.Sort();
            this.LayerList.Clear();
            this.LayerList.AddRange(li);
        } 
    }

    /// <summary>
    /// A sub-layer record whose fields are serialized in the order Name, IsVisible, LayerID.
    /// </summary>
    [Serializable]
    public class CAD_ObjectLayer_LayerData_Entry:SerializationInterface, System.IComparable<CAD_ObjectLayer_LayerData_Entry>
    {
        /// <summary>
        /// GetLayerByName hands out IDs from 1 upward, starting at 1 for an empty table, so an ID
        /// of 0 never comes from there.
        /// </summary>
        public int LayerID= 0;
        public string Name= string.Empty;
        public bool IsVisible= true;

        public CAD_ObjectLayer_LayerData_Entry()
        {
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref this.Name);
            cb.AddBool(ref this.IsVisible);
            cb.AddInt(ref this.LayerID);
        }

        /// <summary>
        /// Orders by Name alone; LayerID and IsVisible play no part.
        /// </summary>
        public int CompareTo(CAD_ObjectLayer_LayerData_Entry other)
        {
            return this.Name.CompareTo(other.Name);
        }
    }

    /// <summary>
    /// Container for definition lists. Its getters return the first list of the requested type and
    /// append a new empty one when none is present.
    /// </summary>
    [Serializable]
    public class CAD_ObjectLayerDefinitions : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable
    {
        public ArrayList DEFObjectList = new ArrayList();

        public CAD_ObjectLayerDefinitions()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddArrayList(this.DEFObjectList);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Looks up the list by type. On a container without a measure style list the call adds
        /// one, so it changes DEFObjectList.
        /// </summary>
        public CAD_MeasureStyleList GetMeasureStyleList()
        {
            CAD_MeasureStyleList list = null;
            foreach (object o in this.DEFObjectList)
            {
                if (o is CAD_MeasureStyleList)
                {
                    list = (CAD_MeasureStyleList)o;
                    break;
                }
            }
            if (list == null)
            {
                list = new CAD_MeasureStyleList();
                this.DEFObjectList.Add(list);
            }
            return list;
        }

        /// <summary>
        /// Same get-or-create lookup for the block list; at most one list is added per call.
        /// </summary>
        public CAD_Block_List GetBlockList()
        {
            CAD_Block_List bhl = null;
            foreach (object o in this.DEFObjectList)
            {
                if (o is CAD_Block_List)
                {
                    bhl = (CAD_Block_List)o;
                    break;
                }
            }
            if (bhl == null)
            {
                bhl = new CAD_Block_List();
                this.DEFObjectList.Add(bhl);
            }
            return bhl;
        }
    }


    /// <summary>
    /// Collection of CAD_ObjectLayer instances, located by FileName.
    /// </summary>
    [Serializable]
    public class CAD_ObjectLayer_List : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable
    {
        public ArrayList CADObjectList = new ArrayList();

        public CAD_ObjectLayer_List()
           
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddArrayList(CADObjectList);

            base.DefineSerializationData(cb);
        }

        public void Clear()
        {
            this.CADObjectList.Clear();
        }

        /// <summary>
        /// Returns false for an empty collection, leaving min at int.MaxValue and max at
        /// int.MinValue. Example: priorities 3, -1 and 5 give min -1, max 5 and true.
        /// </summary>
        public bool GetPriorityRange(out int min, out int max)
        {
            bool ok = false;
            min = int.MaxValue;
            max = int.MinValue;
            foreach(object o in CADObjectList)
            {
                CAD_ObjectLayer layer = ((CAD_ObjectLayer)o);
                min = System.Math.Min(min, layer.Priority);
                max = System.Math.Max(max, layer.Priority);
                ok = true;
            }
            return ok;
        }
        /// <summary>
        /// Does not check for an existing name, so repeated calls create layers sharing one
        /// FileName; GetOrCreateLayer looks the name up first.
        /// </summary>
        public CAD_ObjectLayer AddLayer(string name)
        {
            CAD_ObjectLayer data = new CAD_ObjectLayer();
           
            data.FileName = name;
           
            this.CADObjectList.Add(data);
            return data;
        }

        public CAD_ObjectLayer GetOrCreateLayer(string name)
        {
            CAD_ObjectLayer data = GetLayer(name);
            if (data == null)
            {
                data = AddLayer(name);
            }
            return data;
        }

        /// <summary>
        /// Matches FileName, not DisplayName, and returns the first of any duplicates.
        /// </summary>
        public CAD_ObjectLayer GetLayer(string name)
        {
            CAD_ObjectLayer ret = null;
            foreach (object o in CADObjectList)
            {
                CAD_ObjectLayer layer = ((CAD_ObjectLayer)o);
                if (layer.FileName.CompareTo(name) == 0)
                {
                    ret = layer;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Repeats the lookup until none is left, so every layer with the name goes, including
        /// duplicates made by AddLayer. The removed layers get no EventLayerRemoved call.
        /// </summary>
        public void RemoveLayer(string name)
        {
            CAD_ObjectLayer ret = null;
            while ((ret = GetLayer(name)) != null)
            {
                this.CADObjectList.Remove(ret);
            }
        }

        /// <summary>
        /// Looks only at the first layer with the name, and is true when that layer holds at least
        /// one object.
        /// </summary>
        public bool HasLayerWithData(string name)
        {
            bool check = false;
            CAD_ObjectLayer ret = GetLayer(name);
            
            if (ret != null)
            {
                if (ret.CADObjectList.Count > 0)
                {
                    check = true;
                }
            }
            return check;
        }

        /// <summary>
        /// Forwards the transform to each layer, which prepares its own scale null point before
        /// moving its objects.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                obj.Transform(transform);
            }
        }
        
        public override void TransformProject(transformationDefinitionBase transform)
        {
            foreach (object opt in CADObjectList)
            {
                CAD_Data_Base obj = (CAD_Data_Base)opt;
                obj.TransformProject(transform);
            }
        }

        /// <summary>
        /// Returns false as soon as a controlled layer is not ready. Uncontrolled layers and
        /// elements that are not CAD_ObjectLayer are ignored, so an empty collection counts as
        /// ready.
        /// </summary>
        public bool CheckAllLayerReady()
        {
            foreach(object opt in this.CADObjectList)
            {
                CAD_ObjectLayer obj = opt as CAD_ObjectLayer;
                if(obj != null)
                {
                    if(obj.IsControlledLayer)
                        if (obj.IsControlReady == false)
                            return false;
                }
            }
            return true;
        }
    }
}
