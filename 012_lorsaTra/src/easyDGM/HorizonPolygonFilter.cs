/*
 * Keeps a user-built selection of points and 3D curves taken from the loaded modules, and turns
 * that selection into named point and line data. The selection grows or shrinks in two ways:
 * through a polygon that is handed to every module provider found at construction, or through a
 * single interactive pick. SelectAll uses a rectangle over the whole data extent as that polygon.
 * Every route is restricted by the SelectPoint and Select3DLine flags. selectedObjects is the
 * shared state, and every selection change ends by redrawing it in the temporary overlay.
 * identifySelectedObjects must run after selecting before Points and Lines hold current data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lorlaZa;
using solsaBex;


namespace lorsaTra.easyDGM
{
	class HorizonPolygonFilter
	{
		#region Properties

		/// <summary>
		/// Both flags start as true, so points and 3D lines are selectable until a caller changes
		/// them.
		/// </summary>
		HorizonPolygonFilterProperty internalProperty = new HorizonPolygonFilterProperty();
		List<torvaRel.CommonDataNamedPoint> points = new List<torvaRel.CommonDataNamedPoint>();
		List<torvaRel.CommonDataNamedLine> lines = new List<torvaRel.CommonDataNamedLine>();

		/// <summary>
		/// Holds objects by reference, and AddToSelection keeps each object in it at most once.
		/// </summary>
		List<object> selectedObjects = new List<object>();
		/// <summary>
		/// Written only by InteractiveContextSelectionByType and holds at most the one object from
		/// the latest pick.
		/// </summary>
		List<object> lastSelected = new List<object>();
		/// <summary>
		/// Filled once in the constructor, so providers that appear after construction are not
		/// queried.
		/// </summary>
		List<talbeNia.IF_filterSpatialStandardCategories> supportedDataProviders = new List<talbeNia.IF_filterSpatialStandardCategories>();

		/// <summary>
		/// These types are passed to the interactive context to limit what a single pick can hit.
		/// </summary>
		Type pointType = typeof(solsaBex.InterfacePointBase);
		Type lineType = typeof(solsaBex.IFGeometricCurveComplex);

		#endregion Properties

		#region Constructor
		public HorizonPolygonFilter()
		{
			SetUpAllSupportedDataProvider();
		}
		#endregion Constructor

		#region Public Methods

		public bool SelectPoint
		{
			get { return internalProperty.SelectPoint; }
			set { internalProperty.SelectPoint = value; }
		}

		public bool Select3DLine
		{
			get { return internalProperty.Select3DLine; }
			set { internalProperty.Select3DLine = value; }
		}

		/// <summary>
		/// Returns the live list, which reflects the selection as of the last
		/// identifySelectedObjects call.
		/// </summary>
		public List<torvaRel.CommonDataNamedPoint> Points
		{
			get { return points; }
		}

		public List<torvaRel.CommonDataNamedLine> Lines
		{
			get { return lines; }
		}

		/// <summary>
		/// Builds a closed rectangle from the data source border, with corners min/min, min/max,
		/// max/max and max/min. For example, extents (0,0)-(10,5) give (0,0), (0,5), (10,5) and
		/// (10,0).
		/// </summary>
		internal void SelectAll()
		{
			//Find a correct area
			GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();
			var dgmM = bridaVik.dgmModuleInterface._Instance;
			dgmM.GC.MainDataSource.CalculateGeomBorder(ext);
			GeometrieManager.GeoObjectPolyline geo = new GeometrieManager.GeoObjectPolyline();
			geo.AddPoint(ext.MinPoint.X, ext.MinPoint.Y);
			GeometrieManager.GeoPoint gp1 = geo.AddPoint(ext.MinPoint.X, ext.MaxPoint.Y);
			GeometrieManager.GeoPoint gp2 = geo.AddPoint(ext.MaxPoint.X, ext.MaxPoint.Y);
			GeometrieManager.GeoPoint gp3 = geo.AddPoint(ext.MaxPoint.X, ext.MinPoint.Y);
			geo.Close();
			// select inside area
			var filter = new talbeNia.filterSpatialStandardCategories();

			//select only supported types
			SetCategories(filter);

			// The rectangle takes the place of interactive polygon input, so the providers filter
			// against the full extent.
			filter.SetData(geo);
			filterModulesByPolygon(filter);

			//get all selected Objects and add it to the list
			AddToSelection((List<object>)filter.GetAllObjects());

			//do an redraw of selected;
			this.drawSelectedObjects();
		}

		internal void DeSelectAll()
		{
			//DeSelect everything
			selectedObjects.Clear();

			//do an redraw of selected;
			this.drawSelectedObjects();
		}

		internal void PerformObjectSelection()
		{
			var filter = new talbeNia.filterSpatialStandardCategories();

			//select only supported types
			SetCategories(filter);

			// If the polygon input returns false, the providers are not run, but whatever the
			// filter already holds is still added below.
			if (filter.PerformInputPolygon("Horizont für Integrations-Polygon bestimmen"))
			{
				filterModulesByPolygon(filter);
			}

			//get all selected Objects and add it to the list
			AddToSelection((List<object>)filter.GetAllObjects());

			//do an redraw of selected;
			this.drawSelectedObjects();
		}

		public void DrawSelectedObjects()
		{
			this.drawSelectedObjects();
		}
		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Clears the temporary display list and draws inside highlight and overlay mode. Points
		/// get an explicit marker, other objects draw themselves if they implement the drawable
		/// interface, and anything else is skipped. RedrawTemp then shows the result.
		/// </summary>
		private void drawSelectedObjects()
		{
			var graphicCon = bridaVik.dgmModuleInterface._Instance.graphicConnection;
			var display = graphicCon.TGL;
			// delete all from temporarily
			display.Clear();
			display.StartHighlightMode(false);
			display.StartOverlayMode();

			foreach (var item in selectedObjects)
			{
				solsaBex.InterfacePointBase pt = item as solsaBex.InterfacePointBase;
				if (pt != null)
				{
					this.drawObjectLocalPoint(display, pt);
				}
				else
				{
					var drawable = item as lorlaZa.garvotor_interface_drawable;
					if (drawable != null)
					{
						drawable.drawObject(display);
					}
				}
			}

			display.StopOverlayMode();
			display.StopHighlightMode();
			graphicCon.RedrawTemp();
		}


		private bool drawObjectLocalPoint(lorlaZa.localDisplayList display, solsaBex.InterfacePointBase point)
		{
			lorlaZa.localDisplayList graphicList = display;

			var coord = new { x = point.X, y = point.Y, z = point.Z };

			System.Drawing.Color color = System.Drawing.Color.Black;
			// Sizes are derived from one screen pixel in world units, so the marker keeps roughly
			// the same screen size at any zoom. Point size is 5 pixels and line width is 2 pixels.
			double pixToWorld = display.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
			graphicList.AddAdaptiveModesOff();
			double scale = (pixToWorld * 5.0);
			graphicList.AddLineWidth(pixToWorld * 2);
			graphicList.AddColorDef(color);
			graphicList.AddPoint3D(coord.x, coord.y, coord.z, scale);


			graphicList.AddAdaptiveModesOff();
			return true;
		}

		/// <summary>
		/// Mirrors PerformObjectSelection, but the objects the filter finds are removed from the
		/// selection instead of added.
		/// </summary>
		internal void PerformObjectDeSelection()
		{
			var filter = new talbeNia.filterSpatialStandardCategories();


			//select only supported types
			SetCategories(filter);

			if (filter.PerformInputPolygon("Selektionspolygon für Horizont bestimmen"))
			{
				filterModulesByPolygon(filter);
			}

			//get all selected Objects and add it to the list
			RemoveFromSelection((List<object>)filter.GetAllObjects());

			//do an redraw of selected;
			this.drawSelectedObjects();
		}

		internal void PerformSingleSelection()
		{
			List<Type> canSelect = new List<Type>();
			if(Select3DLine)
			{
				canSelect.Add(this.lineType);
			}
			if (SelectPoint)
			{
				canSelect.Add(this.pointType);
			}

			// The selection changes only when the pick ends with a coordinate input.
			if (this.InteractiveContextSelectionByType(canSelect))
			{
				AddToSelection(lastSelected);
			}
			//do an redraw of selected;
			this.drawSelectedObjects();
		}


		internal void PerformSingleDeSelection()
		{
			List<Type> canSelect = new List<Type>();
			if (Select3DLine)
			{
				canSelect.Add(this.lineType);
			}

			if (SelectPoint)
			{
				canSelect.Add(this.pointType);
			}

			if (this.InteractiveContextSelectionByType(canSelect))
			{
				RemoveFromSelection(lastSelected);
			}
			//do an redraw of selected;
			this.drawSelectedObjects();
		}

		private void filterModulesByPolygon(talbeNia.filterSpatialStandardCategories filter)
		{
			//based on polygon filter method of all supported modules.
			foreach (var provider in this.supportedDataProviders)
			{
				provider.IF_PerformFilterSpatialStandardCategories(filter);
			}
		}

	
		/// <summary>
		/// One category is added per enabled flag; with both flags off, no category is added.
		/// </summary>
		private void SetCategories(talbeNia.filterSpatialStandardCategories filter)
		{
			if (SelectPoint)
			{
				filter.SpartialCategories.Add(talbeNia.filterSpartialStandardCategory.InterfacePointBase);
			}

			if (Select3DLine)
			{
				filter.SpartialCategories.Add(talbeNia.filterSpartialStandardCategory.IFGeometricCurveComplex);
			}
		}
		/// <summary>
		/// Runs the module filter and resets its filtered flags. Only the returned objects that
		/// implement the spatial filter provider interface are kept.
		/// </summary>
		private void SetUpAllSupportedDataProvider()
		{
			supportedDataProviders.Clear();

			//Identifies all modules data provider they support this.
			var filterIdentify = new caltaBex.projectManagermentInterface.ModuleFilterClass();
			filterIdentify.PerformActiveFilter();
			filterIdentify.SetAllFilteredFalse();

			foreach (var item in filterIdentify.GetAllObjects())
			{
				var provider = item as talbeNia.IF_filterSpatialStandardCategories;
				if (provider != null)
				{
					supportedDataProviders.Add(provider);
				}
			}

		}

		/// <summary>
		/// Each item is checked linearly against the current selection before adding, so repeated
		/// selections never create duplicates.
		/// </summary>
		private void AddToSelection(List<object> list)
		{
			foreach (var item in list)
			{
				if (!ContainsInSelectedObjects(item))
				{
					this.selectedObjects.Add(item);
				}
			}
		}


		private bool ContainsInSelectedObjects(object item)
		{
			int atIndexFromLast;
			return this.ContainsInSelectedObjects(item, out atIndexFromLast);
		}
		/// <summary>
		/// Compares with == on object, which is reference equality, so two distinct objects with
		/// equal values are both kept. atIndex stays -1 when the item is not found.
		/// </summary>
		private bool ContainsInSelectedObjects(object item, out int atIndex)
		{
			atIndex = -1;

			for (int i = 0; i < this.selectedObjects.Count; i++)
			{
				if (item == this.selectedObjects[i])
				{
					atIndex = i;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// lastSelected is cleared first, so a cancelled pick leaves it empty. The context is
		/// closed whether or not anything was picked.
		/// </summary>
		private bool InteractiveContextSelectionByType(List<Type> types)
		{
			bool isSelected = false;
			lastSelected.Clear();
			var selectContext = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
			foreach (var type in types)
			{
				selectContext.AddSelectionByType(type);
			}

            if (selectContext.SelectObject() == lorlaZa.InputKind.InputCoord)
			{
				this.lastSelected.Add(selectContext.SelectedObject);
				isSelected = true;
			}

			selectContext.CloseContext();
			return isSelected;
		}
		/// <summary>
		/// Removes the first match per item, which is enough because AddToSelection keeps no
		/// duplicates.
		/// </summary>
		private void RemoveFromSelection(List<object> list)
		{
			foreach (var item in list)
			{
				int index = -1;
				if (this.ContainsInSelectedObjects(item, out index))
				{
					this.selectedObjects.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Rebuilds Points and Lines from scratch. The point test runs first, so an object matching
		/// both types becomes only a point, and objects matching neither are ignored.
		/// </summary>
		internal void identifySelectedObjects()
		{
			this.points.Clear();
			this.lines.Clear();
			foreach (var item in selectedObjects)
			{
				var pt = item as solsaBex.InterfacePointBase;
				if (pt != null)
				{
					this.points.Add(new torvaRel.CommonDataNamedPoint(pt));
					continue;
				}


				var curve = item as solsaBex.IFGeometricCurveComplex;
				if (curve != null)
				{
					var line = new torvaRel.CommonDataNamedLine();
					// Vertices are copied in order, each with its radius, into the new named line.
					for (int i = 0; i < curve.IFGetVertexCount(); i++)
					{
						var vertex = curve.IFGetVertexAt(i);
						var linePt = line.AddNewPoint(vertex.X, vertex.Y, vertex.Z, vertex.Radius);
					}
					this.lines.Add(line);
				}
			}
		}



		#endregion Private Methods

		/// <summary>
		/// Holds the two selection flags behind the outer class's SelectPoint and Select3DLine
		/// properties.
		/// </summary>
		private class HorizonPolygonFilterProperty
		{
			private bool selectPoint = true;
			private bool select3DLine = true;

			public HorizonPolygonFilterProperty()
			{

			}

			public bool SelectPoint
			{
				get { return selectPoint; }
				set { selectPoint = value; }
			}

			public bool Select3DLine
			{
				get { return select3DLine; }
				set { select3DLine = value; }
			}
		}
	}
}
