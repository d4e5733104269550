/*
 * Represents one background layer in the project tree: a main CAD object layer, an additional
 * layer whose first polyline can serve as a clipping border, a list of transform objects, and
 * clipping data. For Internal layers the main content is serialized inline; for External layers it
 * lives in a separate file that is loaded when the tree node is checked, and saved and cleared
 * when it is unchecked. isExternalSaved tracks whether that file matches memory, and every
 * geometry change resets it through SetDataChanged. drawObject writes both CAD layers into a
 * display list and wraps them in clipping, transparency, blur and selection-layer commands. Scale,
 * rotation and project transforms move all parts together, and the nested PropertyData copies
 * editable settings out and writes them back.
 */
namespace caltaBex
{
    using DevExpress.Utils;
    using GeometrieManager;
    using BralaVel;
    using ixderen;
    using torvaRel;
    using solsaBex;
    using solvino;
    using lorlaZa;
    using mitaZo;
    using static zalsaRio.locationManager;
    using ralvelin;
    using zalrolia;
    using telsaLor;
    using caldero;
    using galnono;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.ComponentModel;

    public class projectCadLayerEntry : InterfaceReferenceGUID, SerializationInterface, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_drawable_directmode, lorlaZa.garvotor_interface_bufferedDrawable, galnono.garvotor_interface_transformable, torvaRel.garvotor_interface_commonnode_event, solsaBex.isl_interface_property, solsaBex.garvotor_interface_nodeDragDropStandard, solsaBex.garvotor_interface_node_sortEnabled, solsaBex.garvotor_interface_node_iconname, solvino.lorlaZa.Interfaces.GraphicInputHandlerInterfaceUseForSelectionSelection, solsaBex.isl_interface_projectCadLayerEntry, lorlaZa.IGraphicDataSourceConnectedObject, solsaBex.garvotor_interface_node_displayname, solsaBex.IGlobalChangeable
    {
		/// <summary>
		/// Clipping state for drawing; when active, its border is rebuilt on every draw from the
		/// first polyline of additionalCadLayer.
		/// </summary>
		public projectCadLayerEntryClipping ClippingData = new projectCadLayerEntryClipping();
		private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
		/// <summary>
		/// Only stored and returned through DisplayList; drawObject takes its display list as a
		/// parameter instead.
		/// </summary>
		private lorlaZa.localDisplayList displayList;
		/// <summary>
		/// Transform objects drawn and transformed with the layer; each gets BaseLayerEntry pointed
		/// back at this entry by InitTransformFunction after deserialization.
		/// </summary>
		private List<projectCadLayerEntryTransformBase> transformData = new List<projectCadLayerEntryTransformBase>();
		/// <summary>
		/// Serialized inline for both layer types, so it stays in memory even when an External
		/// layer's main content is unloaded; its first polyline is the clipping border source.
		/// </summary>
		private BralaVel.CAD_ObjectLayer additionalCadLayer = new BralaVel.CAD_ObjectLayer();
		/// <summary>
		/// Main content; for External layers it is filled from and written to the external file,
		/// and emptied when the node is unchecked.
		/// </summary>
		private BralaVel.CAD_ObjectLayer cadLayer = new BralaVel.CAD_ObjectLayer();
		private string name = string.Empty;
		private string module = string.Empty;
		private string key = string.Empty;
		private projectCadLayerEntry.LayerTypeDef layerType;
		private projectCadLayerEntry.LayerSourceDef layerSource;
		private LocationExternalFile externalFileName = new LocationExternalFile();
		/// <summary>
		/// True while the external file matches cadLayer; SaveToExternalFile writes only when this
		/// is false, and SetDataChanged resets it.
		/// </summary>
		bool isExternalSaved = false;
		/// <summary>
		/// Not serialized; DefineSerializationData also forces it to false for every source other
		/// than Standard.
		/// </summary>
		bool isSelectable = false;
		bool useGlobalColor = false;
		Color globalColor = Color.LightGray;

		public projectCadLayerEntry()
        {
        }
		/// <summary>
		/// Reports isSelectable to the selection-input interface.
		/// </summary>
		public bool IF_GetUseForSelection() { return isSelectable; }

        public virtual DrawOrderPriorities RearrangePriority
        {
            get
            {
                // Standard, PDF and BITMAP sources return NotRearrangable; DWG, Text and Unknown
                // fall through to BackgroundLayer.
                if (new projectCadLayerEntry.LayerSourceDef[] { projectCadLayerEntry.LayerSourceDef.Standard, projectCadLayerEntry.LayerSourceDef.PDF, projectCadLayerEntry.LayerSourceDef.BITMAP }.Any(ls => ls == layerSource))
                {
                    return DrawOrderPriorities.NotRearrangable;
                }
                else
                {
                    return DrawOrderPriorities.BackgroundLayer;
                }
            }
        }

        public lorlaZa.DrawOrderNodeDisplayTypes NodeDisplayType { get; }
        public solsaBex.DrawOrderGroupTypes DrawOrderGroupKey { get; }

        /// <summary>
        /// Copies the border polyline into ClippingData; if additionalCadLayer has no polyline, the
        /// existing clipping data is left unchanged.
        /// </summary>
        public void SetClippingDataByBorderline()
        {
            CAD_Polyline borderLine = GetBorderPolyline();

            if (borderLine != null)
            {
                ClippingData.SetClippingByBorderline(borderLine);
            }

        }
        /// <summary>
        /// Returns the first CAD_Polyline in additionalCadLayer in list order, or null when there
        /// is none, including when the list is empty.
        /// </summary>
        public CAD_Polyline GetBorderPolyline()
        {
            foreach (CAD_Data_Base b in additionalCadLayer.CADObjectList)
            {
                if (b is CAD_Polyline)
                {
                    CAD_Polyline p = (CAD_Polyline)b;
                    return p;
                }
            }

            return null;
        }
        public bool UseTransparency { get; set; }

        public string IF_GetNodeSortString()
        {
            return string.Empty;
        }

        public virtual string GetNodeIconName()
        {
            // Sources without a case, Standard and Unknown, return an empty icon name.
            switch (layerSource)
            {
                case projectCadLayerEntry.LayerSourceDef.PDF:
                    return "documentPDF_16";
                case projectCadLayerEntry.LayerSourceDef.DWG:
                    return "documentPDF_16";
                case projectCadLayerEntry.LayerSourceDef.BITMAP:
                    return "image_16x16";
                case projectCadLayerEntry.LayerSourceDef.Text:
                    return "mode_16x16";
            }
            return string.Empty;
        }

        public virtual string GetTitle()
        {
            return (layerSource == projectCadLayerEntry.LayerSourceDef.Text) ? "Text" : "PPÜ";
        }

        public virtual string GetCaption()
        {
            return Name;
        }
        /// <summary>
        /// Finds the base-layer node by its type name in the project tree of the current master
        /// project, so it needs a loaded master project.
        /// </summary>
        public virtual solsaBex.isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetNodeByTypeName("cLAY_BasisLayers");
        }
        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }


        /// <summary>
        /// Stream layout is versioned: version 5 adds the reference ID in front, 4 adds
        /// UseTransparency, 3 adds the global color fields, 2 adds ClippingData. Each branch must
        /// keep its field order, since the same sequence is used for writing and reading.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Registers 5 as this class's version; the branches below then select the field layout
            // by cb.SerializationVersion.
            cb.HandleVersion(5);
            // Version 5 is handled by its own if, so the following chain starting at version 4
            // matches none of its branches for a version-5 stream.
            if (cb.SerializationVersion == 5)
            {
                cb.AddObject(_internalReferenceID);
                cb.AddString(ref name);
                cb.AddString(ref module);
                cb.AddString(ref key);
                // AddEnum takes and returns an int, so enums are cast both ways to let one call
                // serve both writing and reading.
                layerType = (projectCadLayerEntry.LayerTypeDef)cb.AddEnum((int)layerType);
                layerSource = (projectCadLayerEntry.LayerSourceDef)cb.AddEnum((int)layerSource);
                SerializationInterface serializationInterface = cb.AddObject(externalFileName);
                cb.AddObject(additionalCadLayer);
                cb.AddGenericObjectList(transformData);
                cb.AddBool(ref isExternalSaved);
                cb.AddObject(ClippingData);
                cb.AddBool(ref useGlobalColor);
                cb.AddColor(ref globalColor);
                this.UseTransparency = cb.AddBool(this.UseTransparency);
            }
            if (cb.SerializationVersion == 4)
            {
                cb.AddString(ref name);
                cb.AddString(ref module);
                cb.AddString(ref key);
                layerType = (projectCadLayerEntry.LayerTypeDef)cb.AddEnum((int)layerType);
                layerSource = (projectCadLayerEntry.LayerSourceDef)cb.AddEnum((int)layerSource);
                SerializationInterface serializationInterface = cb.AddObject(externalFileName);
                cb.AddObject(additionalCadLayer);
                cb.AddGenericObjectList(transformData);
                cb.AddBool(ref isExternalSaved);
                cb.AddObject(ClippingData);
                cb.AddBool(ref useGlobalColor);
                cb.AddColor(ref globalColor);
                this.UseTransparency = cb.AddBool(this.UseTransparency);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref name);
                cb.AddString(ref module);
                cb.AddString(ref key);
                layerType = (projectCadLayerEntry.LayerTypeDef)cb.AddEnum((int)layerType);
                layerSource = (projectCadLayerEntry.LayerSourceDef)cb.AddEnum((int)layerSource);
                SerializationInterface serializationInterface = cb.AddObject(externalFileName);
                cb.AddObject(additionalCadLayer);
                cb.AddGenericObjectList(transformData);
                cb.AddBool(ref isExternalSaved);
                cb.AddObject(ClippingData);
                cb.AddBool(ref useGlobalColor);
                cb.AddColor(ref globalColor);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                cb.AddString(ref module);
                cb.AddString(ref key);
                layerType = (projectCadLayerEntry.LayerTypeDef)cb.AddEnum((int)layerType);
                layerSource = (projectCadLayerEntry.LayerSourceDef)cb.AddEnum((int)layerSource);
                SerializationInterface serializationInterface = cb.AddObject(externalFileName);
                cb.AddObject(additionalCadLayer);
                cb.AddGenericObjectList(transformData);
                cb.AddBool(ref isExternalSaved);
                cb.AddObject(ClippingData);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
                cb.AddString(ref module);
                cb.AddString(ref key);
                layerType = (projectCadLayerEntry.LayerTypeDef)cb.AddEnum((int)layerType);
                layerSource = (projectCadLayerEntry.LayerSourceDef)cb.AddEnum((int)layerSource);
                SerializationInterface serializationInterface = cb.AddObject(externalFileName);
                cb.AddObject(additionalCadLayer);
                cb.AddGenericObjectList(transformData);
                cb.AddBool(ref isExternalSaved);
            }

            // Internal layers embed cadLayer in the stream; it may be null. External layers keep
            // it only in the external file.
            if (layerType == projectCadLayerEntry.LayerTypeDef.Internal)
            {
                cadLayer = cb.AddObjectNullable(cadLayer);
            }
            else
            {
                // External content is read or written only if the file location is valid;
                // otherwise cadLayer keeps its current content.
                if (externalFileName.HasValidData())
                {
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        // Writes only if isExternalSaved is false; that flag was just written to
                        // or read from the stream above.
                        SaveToExternalFile();
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        // Reading also clears cadLayer first and, with the default argument,
                        // triggers a full graphic refresh.
                        LoadFromExternalFile();
                    }
                }
            }
            // Must run after transformData has been filled so every deserialized transform points
            // back to this entry.
            InitTransformFunction();

            if (layerSource != projectCadLayerEntry.LayerSourceDef.Standard)
            {
                isSelectable = false;
            }
        }

        public projectCadLayerEntryTransformLine GetTransformLine()
        {

            // Only the first transform is checked; if it is not a
            // projectCadLayerEntryTransformLine, the failed cast is caught and null is returned,
            // as for an empty list.
            projectCadLayerEntryTransformLine pt = null;

            try
            {
                if (transformData.Count > 0)
                {
                    pt = (projectCadLayerEntryTransformLine)transformData[0];
                }
            }
            catch
            {
                pt = null;
            }

            return pt;
        }

        /// <summary>
        /// Clears the saved flag first so SaveToExternalFile always writes, even when nothing was
        /// marked changed.
        /// </summary>
        public void PerformSaveToExternalFile()
        {
            isExternalSaved = false;
            SaveToExternalFile();
        }

        public void SaveToExternalFile()
        {
            if (isExternalSaved == false)
            {
                // The flag is set only after the write, so a failed write leaves the layer
                // marked as not saved.
                LocationExternalFileBase eFile = ExternalFileName;
                SerializationTool saveTool = new SerializationTool();
                // Writes only cadLayer; additionalCadLayer, transforms and clipping go into the
                // project stream instead.
                saveTool.WriteToFile(cadLayer, eFile.GetFileNameComplete());
                isExternalSaved = true;
            }
        }
        /// <summary>
        /// Clears cadLayer, then fills it from the external file. Any exception is swallowed, so
        /// after a failure the layer may be left empty or partly loaded, and no redraw happens.
        /// </summary>
        public void LoadFromExternalFile(bool doRedraw=true)
        {
            try
            {
                cadLayer.Clear();
                SerializationTool loadTool = new SerializationTool();
                bool result = loadTool.ReadFromFile(this.cadLayer, this.ExternalFileName.GetFileNameComplete(), true);

                // An empty result while additionalCadLayer has objects triggers a rebuild: a PDF
                // named after the layer in the project folder is placed as one bitmap over the
                // additional layer's extents.
                if (cadLayer.CADObjectList.Count == 0)
                {
                    if (AdditionalCadLayer.CADObjectList.Count > 0)
                    {
                        GeoExtents ext = new GeoExtents();
                        AdditionalCadLayer.GetExtents(ext);

                        string filename = Path.Combine(projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, Name + ".pdf");

                        if (File.Exists(filename))
                        {
                            CAD_ImageContainer_Position ic;
                            // The bitmap spans the extents of the additional layer, so the border
                            // geometry defines where the page lands.
                            ic = PDFImportTool.AddSingleBitmap(cadLayer, ext, filename, Path.GetFileNameWithoutExtension(filename), "");
                            // The rebuilt content is written back at once, so the next load reads
                            // it from the external file instead of rebuilding again.
                            isExternalSaved = false;
                            SaveToExternalFile();
                        }
                       
                    }
                }
                else
                {
                        // Non-empty content still needs its image data loaded separately from the
                        // serialized objects.
                        bool result1 = cadLayer.LoadImageFile();
                }
                // doRedraw lets node events delay the full recalculation, for example when several
                // nodes change together.
                if (doRedraw)
                {
                    projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
                }
            }
            catch 
            {
                
            }
        }

        /// <summary>
        /// Sets the back reference on each transform; transforms created during deserialization do
        /// not have it yet.
        /// </summary>
        public void InitTransformFunction()
        {
            foreach (projectCadLayerEntryTransformBase tb in transformData)
            {
                tb.BaseLayerEntry = this;
            }
        }

        /// <summary>
        /// The setter replaces the list without calling InitTransformFunction, so callers that
        /// assign a new list must link its transforms themselves.
        /// </summary>
        public List<projectCadLayerEntryTransformBase> TransformData
        {
            get { return transformData; }
            set { transformData = value; }
        }

        public BralaVel.CAD_ObjectLayer AdditionalCadLayer
        {
            get { return additionalCadLayer; }
            set { additionalCadLayer = value; }
        }

        public BralaVel.CAD_ObjectLayer CadLayer
        {
            get { return cadLayer; }
            set { cadLayer = value; }
        }

        public lorlaZa.localDisplayList DisplayList
        {
            get { return displayList; }
            set { displayList = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Module
        {
            get { return module; }
            set { module = value; }
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public projectCadLayerEntry.LayerTypeDef LayerType
        {
            get { return layerType; }
            set { layerType = value; }
        }

        public projectCadLayerEntry.LayerSourceDef LayerSource
        {
            get { return layerSource; }
            set { layerSource = value; }
        }

        public LocationExternalFile ExternalFileName
        {
            get { return externalFileName; }
            set { externalFileName = value; }
        }

        public bool IsExternalSaved
        {
            get { return isExternalSaved; }
            set { isExternalSaved = value; }
        }

        public bool IsSelectable
        {
            get { return isSelectable; }
            set { isSelectable = value; }
        }

        public bool UseGlobalColor { get { return useGlobalColor; } set { useGlobalColor = value; } }
        public Color GlobalColor { get { return globalColor; } set { globalColor = value; } }
        /// <summary>
        /// True only if cadLayer exists and holds at least one object; an unloaded External layer
        /// reports false.
        /// </summary>
        public bool HasData
        {
            get
            {
                if (cadLayer != null)
                {
                    return (cadLayer.CADObjectList.Count != 0);
                }
                return false;
            }
        }
        /// <summary>
        /// Unlike the redraw variant, this only sets the flags and leaves the buffer's current
        /// image and the buffered nodes alone.
        /// </summary>
        public void PerformEnableSelectionOnly()
        {
            this.IsSelectable = true;
            this.GetDrawDataBuffer().UseForSelection=true;
        }

        public void PerformEnableSelectionAndRedraw()
        {
            this.IsSelectable = true;
            this.GetDrawDataBuffer().UseForSelection=true;
            this.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Clears only this entry's flag; the buffer's UseForSelection stays as it was.
        /// </summary>
        public void PerformDisableSelectionAndRedraw()
        {
            this.IsSelectable = false;
            this.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        public virtual string GetCategoryName()
        {
            return "Hintergrund";
        }
        /// <summary>
        /// The order of display-list commands matters: clipping, blur off and transparency off are
        /// pushed first, selection routing wraps only the two CAD layers, and the closing commands
        /// undo the opening ones in reverse order.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList displaylist)
        {
			displayObjectClippingPolyline2D currentClippingObject = null;
            if (ClippingData.IsClippingActive)
            {
                // Rebuilt on every draw, so clipping follows the current border polyline after
                // edits or transforms.
                SetClippingDataByBorderline();
                GeoObjectPolyline gop = ClippingData.CreateClippingPolyline();
				// The returned clipping object is kept so the same clipping can be removed at the
				// end of this draw.
				currentClippingObject = displaylist.AddOrRemoveClippingPolyline2D(gop, null);
            }

            displaylist.AddHighlightBlurOff();

            if (!UseTransparency)
            {
                // Transparency is turned off only when the layer does not use it, but it is turned
                // back on unconditionally after drawing.
                displaylist.AddTransparencyActiveOff();
            }
            
            // Parent links are set before drawing so objects drawn from either layer can reach
            // this entry.
            CadLayer.ParentCadLayerEntry = this;
            additionalCadLayer.ParentCadLayerEntry = this;

			graphicDataSource gds = null;
			try
			{

				// When the display list has no data source, the global module graphic is attached
				// for later draws, but gds stays null, so no selection layer is registered in this
				// draw.
				if (displaylist.ModuleGraphic?.MainDataSource != null)
				{
					gds = displaylist.ModuleGraphic.MainDataSource;
				}
				else
				{
					if (baseModuleInterface.GI?.MainDataSource != null)
					{
						displaylist.ModuleGraphic = baseModuleInterface.GI;
					}

				}
			}
			catch
			{
				// If reading the data sources throws, the project's graphic connection and its
				// first module are used instead.
				gds = projectManagermentInterface._Instance.GraphicConnection;
				displaylist.ModuleGraphic = gds.ModuleList.First();


			}

			if (gds != null)
			{
				// Objects drawn between these calls are routed to a selection layer registered for
				// this entry under its name and category.
				displaylist.SetNoObjectsToSelectionLayer();
				gds.AddSelectionLayerByObject(this, this.Name, GetCategoryName(), "PPZE", "", "", false, false);
				displaylist.SetFollowingObjectsToSelectionLayer(this);
			}

			CadLayer.drawObject(displaylist);
            additionalCadLayer.drawObject(displaylist);

            if (gds != null)
            {
                displaylist.SetNoObjectsToSelectionLayer();
            }
			// Transforms are drawn after selection routing stops, so they are never part of this
			// layer's selection layer.
			foreach (projectCadLayerEntryTransformBase transform in transformData)
			{
				bool result = transform.drawObject(displaylist);
			}

			displaylist.AddTransparencyActiveOn();
			displaylist.AddHighlightBlurOn();
			if (currentClippingObject!=null)
            {
	            // Passing the stored object as the second argument removes the clipping pushed at
	            // the start.
	            displayObjectClippingPolyline2D result1 = displaylist.AddOrRemoveClippingPolyline2D(null, currentClippingObject);
            }

			// Routing is stopped again unconditionally, so the display list never leaves this
			// method still routing to this layer.
			displaylist.SetNoObjectsToSelectionLayer();

			return true;
        }
        public DrawDataBuffer GetDrawDataBuffer()
        {
            return this.InternalDrawingBuffer;
        }

        /// <summary>
        /// One buffer per entry; selection and redraw helpers above all go through
        /// GetDrawDataBuffer to reach it.
        /// </summary>
        DrawDataBuffer InternalDrawingBuffer = new DrawDataBuffer();

        public static bool DrawImageData = true;
        /// <summary>
        /// Converts PDF points to drawing units: 25.4/72 mm per point, divided by 1000, times
        /// pageScale. For pageScale 500: 0.35278 / 1000 * 500 = 0.17639 units per point. The
        /// lower-left corner of the geometry stays fixed.
        /// </summary>
        public void SetScalePDF(double pageScale)
        {
            double scaleEquivalent = (25.4D/72)/1000* pageScale;
            // The page scale is also stored on the layer, with unit factor 1, separately from the
            // geometric scaling below.
            this.CadLayer.GlobalScale = (double)pageScale;
            this.CadLayer.GlobalScaleUnit = 1;
            GeoExtents extents = new GeoExtents();
            this.CalculateExtentsForPDF(extents);
            transformationDefinitionMoveRotateScale2D scale = new transformationDefinitionMoveRotateScale2D();
            scale.SetScaleXY(scaleEquivalent);
            // Scaling about the extents' minimum point keeps that corner in place.
            scale.SetScaleNullpoint(extents.MinPoint.X, extents.MinPoint.Y);
            this.Transform((transformationDefinitionBase)scale);
        }

        /// <summary>
        /// Only lines, 2D lines and polyline vertices extend the result, using X and Y only; other
        /// objects such as images do not count. With none of these types, ext stays in its
        /// initialized state.
        /// </summary>
        private void CalculateExtentsForPDF(GeoExtents ext)
        {
            ext.Init();
            foreach (CAD_Data_Base data in this.CadLayer.CADObjectList)
            {
                if (data is CAD_Line line)
                {
                    ext.ExtendByCoord(line.StartVertex.X, line.StartVertex.Y);
                    ext.ExtendByCoord(line.EndVertex.X, line.EndVertex.Y);
                }
                else if (data is CAD_Line_2D)
                {
                    CAD_Line_2D line2D = data as CAD_Line_2D;
                    ext.ExtendByCoord(line2D.StartVertex.X, line2D.StartVertex.Y);
                    bool status = ext.ExtendByCoord(line2D.EndVertex.X, line2D.EndVertex.Y);
                }
                else if (data is CAD_Polyline)
                {
                    foreach (CAD_Vertex_3D v in (data as CAD_Polyline).Vertices)
                    {
                        bool status = ext.ExtendByCoord(v.X, v.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Rotates by angle about (0,0), then shifts the layer so its minimum corner returns to
        /// where it was before the rotation.
        /// </summary>
        public void SetRotationPDF(double angle)
        {
            GeoExtents oldLayerExt = new GeoExtents();
            this.CalculateExtentsForPDF(oldLayerExt);

            transformationDefinitionMoveRotateScale2D rot = new transformationDefinitionMoveRotateScale2D();
            rot.SetRotation(0.0, 0.0, angle);
            this.Transform((transformationDefinitionBase)rot);

            GeoExtents newLayerExt = new GeoExtents();
            this.CalculateExtentsForPDF(newLayerExt);
            this.MoveToOriginalLayerPoint(oldLayerExt, newLayerExt);
        }

        /// <summary>
        /// Translates by the difference of the two minimum points. Old min (10, 20) and new min
        /// (-5, 30) give a move of (15, -10).
        /// </summary>
        private void MoveToOriginalLayerPoint(
          GeoExtents oldLayerExtents,
          GeoExtents newLayerExtents)
        {
            double deltaX = oldLayerExtents.MinPoint.X - newLayerExtents.MinPoint.X;
            double deltaY = oldLayerExtents.MinPoint.Y - newLayerExtents.MinPoint.Y;
            transformationDefinitionMoveRotateScale2D move = new transformationDefinitionMoveRotateScale2D();
            move.SetTranslation(deltaX, deltaY);
            this.Transform((transformationDefinitionBase)move);
        }
        /// <summary>
        /// Applies the same transform to main content, additional layer, transforms and clipping,
        /// then marks the external file stale so the next SaveToExternalFile writes.
        /// </summary>
        public void Transform(transformationDefinitionBase transform)
        {
            this.CadLayer.Transform(transform);
            this.additionalCadLayer.Transform(transform);
            foreach (projectCadLayerEntryTransformBase transform1 in this.transformData)
                transform1.Transform(transform);
            this.ClippingData.Transform(transform);
            this.SetDataChanged();
        }

        public void TransformProject(transformationDefinitionBase transform)
        {
            // An External layer whose content is not loaded (hidden, so cadLayer was cleared) is
            // loaded first; otherwise the saved file would keep its untransformed geometry.
            if (this.layerType == projectCadLayerEntry.LayerTypeDef.External && this.CadLayer.CADObjectList.Count <= 0)
                this.LoadFromExternalFile();
            this.CadLayer.TransformProject(transform);
            this.additionalCadLayer.TransformProject(transform);
            foreach (projectCadLayerEntryTransformBase transform1 in this.transformData)
                transform1.TransformProject(transform);
            this.ClippingData.TransformProject(transform);
            this.SetDataChanged();
            // Internal layers stop here; External layers write the transformed content back at
            // once, since SetDataChanged reset the saved flag.
            if (this.layerType != projectCadLayerEntry.LayerTypeDef.External)
                return;
            this.SaveToExternalFile();
        }

        public void SetDataChanged()
        {
            isExternalSaved = false;
        }
        /// <summary>
        /// Only Checked and UnChecked events are handled, with garbage collection and message
        /// processing before and after the work to ease memory pressure from large layer content.
        /// </summary>
        public void CallCommonNodeEvent(torvaRel.CommonDataNodeEvent data)
        {
            if ((data.EventType == CommonDataNodeEvent.EventTypeDef.Checked) ||
                (data.EventType == CommonDataNodeEvent.EventTypeDef.UnChecked))
            {
                MemoryTool.PerformGarbageCollectionComplete();
                System.Windows.Forms.Application.DoEvents();

                if (layerType == projectCadLayerEntry.LayerTypeDef.External)
                {
                    if (data.EventType == CommonDataNodeEvent.EventTypeDef.Checked)
                    {
                        // Showing an External layer reloads its content from the file;
                        // DoInstantRedraw decides whether the full refresh happens now.
                        LoadFromExternalFile(data.DoInstantRedraw);
                        baseModuleInterface._Instance.graphicConnection.DisplayText("PPZE jetzt sichtbar ");
                    }
                    else if (data.EventType == CommonDataNodeEvent.EventTypeDef.UnChecked)
                    {
                        // Hiding writes pending changes first, because the following Clear drops
                        // the content from memory.
                        SaveToExternalFile();
                        cadLayer.Clear();

                        baseModuleInterface._Instance.graphicConnection.DisplayText("PPZE nicht sichtbar");
                    }

                    // External layers report that the standard visibility handling is not to be
                    // applied, since visibility is handled here by loading and clearing.
                    data.SetStandardVisibility = false;


                }
                else if (layerType == projectCadLayerEntry.LayerTypeDef.Internal)
                {
                    if (data.EventType == CommonDataNodeEvent.EventTypeDef.Checked)
                    {
                        // Showing an Internal layer only loads its bitmaps; its objects stay in
                        // memory.
                        baseModuleInterface._Instance.LoadBitmaps(new List<projectCadLayerEntry>() { this });
                    }

                    data.SetStandardVisibility = true;
                }
                else
                {
                    data.SetStandardVisibility = true;
                }

                MemoryTool.PerformGarbageCollectionCompleteImmediately();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Extents of the main content only; additionalCadLayer, transforms and clipping are not
        /// included.
        /// </summary>
        public void GetOriginalExtents(GeoExtents ext)
        {
            bool ok = CadLayer.GetExtents(ext);
        }

        /// <summary>
        /// Unregisters the entry through the layer tool, then removes its draw buffer.
        /// </summary>
        public virtual void RemoveLayer()
        {
            projectCadLayerTool._Instance.RemoveLayer(this);
            GetDrawDataBuffer().Remove();
        }

        public virtual solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            return lorlaZa.graphicInteractivePropertyData.Create(new PropertyData(this));
        }

        /// <summary>
        /// Editable snapshot of the layer's settings: the constructor copies current values, and
        /// SaveChanges writes them back and redraws.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {
            [Description("der Name des Hintergundlayers")]
            [Category("Identifikation")]
            [DisplayName("Bezeichnung")]
            public string Name
            {
                get { return this._name; }
                set { this._name = value; }
            }

            public string _name;

            [Category("Einstellungen")]
            [Description("der Textgrößenfaktor")]
            [DisplayName("Textgrößenfaktor")]
            public double Textsizefactor
            {
                get { return this._textsizefactor; }
                set { this._textsizefactor = value; }
            }

            public double _textsizefactor;

            [Category("Einstellungen")]


            [Description("der Linienbreitenfaktor")]
            [DisplayName("Linienbreitenfaktor")]
            public double Linewidthfactor
            {
                get { return this._linewidthfactor; }
                set { this._linewidthfactor = value; }
            }

            public double _linewidthfactor;
            [Category("Einstellungen")]
            [Description("der Punktgrößenfaktor")]
            [DisplayName("Punktgrößenfaktor")]
            public double PointSizeFactor
            {
                get { return this._pointsizefactor; }
                set { this._pointsizefactor = value; }
            }

            public double _pointsizefactor;

            public InterfaceOptionsGlobal.YesNoDef _isClippingActive;
            [DisplayName("Zuschneiden aktiv")]


            [Category("Einstellungen")]
            [Description("zeigt an, ob Zuschneiden aktiv ist")]
            public InterfaceOptionsGlobal.YesNoDef ClippingActive
            {
                get { return _isClippingActive; }
                set { _isClippingActive = value; }
            }

            public InterfaceOptionsGlobal.YesNoDef _isTransparencyActive;
            [Category("Darstellung")]
            [Description("zeigt an, ob globale Transparenz angewendet wird")]
			[DisplayName("Transparenz aktiv")]
			public InterfaceOptionsGlobal.YesNoDef UseTransparency
            {
                get { return _isTransparencyActive; }
                set { _isTransparencyActive = value; }
            }

            private projectCadLayerEntry CurrentLAYER;

            public PropertyData(projectCadLayerEntry layer)
            {
                CurrentLAYER = layer;

                Name = CurrentLAYER.Name;
                Textsizefactor = CurrentLAYER.CadLayer.TextSizeFactor;
                Linewidthfactor = CurrentLAYER.CadLayer.LineWidthFactor;
                PointSizeFactor = CurrentLAYER.CadLayer.PointSizeFactor;

                // Clipping and transparency flags are shown as YesNoDef values instead of bools.
                if (layer.ClippingData.IsClippingActive)
                {
                    _isClippingActive = InterfaceOptionsGlobal.YesNoDef.ja;
                }
                else
                {
                    _isClippingActive = InterfaceOptionsGlobal.YesNoDef.nein;
                }

                if (layer.UseTransparency == true)
                {
                    _isTransparencyActive = InterfaceOptionsGlobal.YesNoDef.ja;
                }
                else
                {
                    _isTransparencyActive = InterfaceOptionsGlobal.YesNoDef.nein;
                }
            }


            public override void SaveChanges()
            {
                CurrentLAYER.Name = Name;
                CurrentLAYER.CadLayer.TextSizeFactor = Textsizefactor;
                CurrentLAYER.CadLayer.LineWidthFactor = Linewidthfactor;
                CurrentLAYER.CadLayer.PointSizeFactor = PointSizeFactor;

                // Clipping can only be switched on when ClippingData has data; without it,
                // clipping is forced off whatever was chosen.
                if (CurrentLAYER.ClippingData.HasData())
                {
                    if (_isClippingActive == InterfaceOptionsGlobal.YesNoDef.ja)
                    {
                        CurrentLAYER.ClippingData.IsClippingActive = true;
                    }
                    else
                    {
                        CurrentLAYER.ClippingData.IsClippingActive = false;
                    }
                }
                else
                {
                    CurrentLAYER.ClippingData.IsClippingActive = false;
                }

                if (_isTransparencyActive == InterfaceOptionsGlobal.YesNoDef.ja)
                {
                    CurrentLAYER.UseTransparency = true;
                }
                else
                {
                    CurrentLAYER.UseTransparency = false;
                }

                // Redraws the buffer and refreshes buffered nodes so the changed factors and flags
                // become visible at once.
                CurrentLAYER.GetDrawDataBuffer().Redraw();

                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();

            }
        }

        public string GetNodeDisplayName()
        {
            return Name;
        }

        /// <summary>
        /// Lets each transfer tool write its changed values into this entry, in list order.
        /// </summary>
        public void SetChangedObjectData(List<solsaBex.IGlobelDataTransferable> transferTools)
        {
            if (transferTools.Count == 0)
            {
                return;
            }

            transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
        }

        /// <summary>
        /// Returns the objects of the main CAD layer that implement IGlobalChangeable; objects of
        /// additionalCadLayer and transforms are not included.
        /// </summary>
        public List<solsaBex.IGlobalChangeable> GetGlobalSubObjects(bool allowText=false)
        {
            List<solsaBex.IGlobalChangeable> result = new List<solsaBex.IGlobalChangeable>();

            result = CadLayer.CADObjectList.OfType<solsaBex.IGlobalChangeable>().ToList();
        
            return result;
        }

        /// <summary>
        /// Internal embeds the main content in the project stream; External keeps it in a separate
        /// file.
        /// </summary>
        public enum LayerTypeDef
        {
            Internal,
            External,
        }

        /// <summary>
        /// Source kind of the content; it selects icon, title and rearrange priority, and every
        /// value but Standard makes the layer unselectable after deserialization.
        /// </summary>
        public enum LayerSourceDef
        {
            Standard,
            PDF,
            DWG,
            BITMAP,
            Text,
            Unknown,
        }
    }
}
