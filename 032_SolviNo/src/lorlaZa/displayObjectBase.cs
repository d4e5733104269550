using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using galnono;
using caldero;
using System.Windows.Media;
using valtenia;
using zalroRia;
using solvino.lorlaZa;
using solsaBex;
using static GeometrieManager.GeoTool;
using GeometrieManager;
using solvino.lorlaZa.Interfaces;
using System.Numerics;

namespace lorlaZa
{
	/// <summary>
	/// This class is not the displayObjectFor3DList GraphicCanvasDrawing3Deach class does not have a list of displayObjects, yet
	/// </summary>
	public class displayObjectLine3D : displayObjectBase3D, garvotor_interface_drawable
	{
        public displayVertex3D Vertex1 = new displayVertex3D();
        public displayVertex3D Vertex2 = new displayVertex3D();
        public bool Display3D;
        /// <summary>
        /// This default is kept the same as the circle width of 0.01. Width is saved, but
        /// drawObject does not pass it on.
        /// </summary>
        public double Width = .01;//abgleich wie displayCircle Width = 0.01;

        public displayObjectLine3D()
        { }// Parameter-lose Variante der Funktion

        #region IsersrSerializable Members
        /// <summary>
        /// Hier wird der Serialisierungsalgorithmus angegeben
        /// </summary>
        /// <param name="cb">das SerializationCallback-Objekt, es wird den Einlesemodus oder
        /// den Ausgabemodus enthalten.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(Vertex1);
            cb.AddObject(Vertex2);
            cb.AddBool(ref Display3D);
            cb.AddDouble(ref Width);
            //basecall
            base.DefineSerializationData(cb);
        }
        #endregion

        public override bool IsSelectableByClass()
        {
            return true;
        }

        public override bool drawObject(localDisplayList GL)
        {
            GL.AddLine3D(Vertex1, Vertex2);
            return true;
        }

        //Minmax nutzt nur X,Y - irrelevant für 3D
        public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
        {
            minmax.ExtendByCoord(Vertex1.X, Vertex1.Y);
            minmax.ExtendByCoord(Vertex2.X, Vertex2.Y);
        }

        //Transform nutzt nur X,Y - irrelevant für 3D
        public override void Transform(transformationDefinitionBase transform)
        {
            Vertex1.Transform(transform);
            Vertex2.Transform(transform);
            //basecall
            base.Transform(transform);
        }

        public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawLine(this);
        }

        #region Selektionsverwaltung
        /// <summary>
        /// The return value of AddSnapPoint is not used. Both endpoints are always offered.
        /// </summary>
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            bool IsAccepted;
            IsAccepted = pointSnap.AddSnapPoint(Vertex1);
            IsAccepted = pointSnap.AddSnapPoint(Vertex2);
        }

        /// <summary>
        /// Sets the SelectionData to the selected entity, if it's in the search radius
        /// </summary>
        /// <param name="selectionData">Provides informations about the selection search</param>
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        {
            InterfacePointBase CursorPosition = selectionData.GetCursorPosition();
            double SearchRadius = selectionData.GetSearchRadius();

            // Sucht absolut auf der Linie
            InterfacePointBase LinePointA = Vertex1;
            InterfacePointBase LinePointB = Vertex2;
            var meetPoint = new GeoPoint();
            MeetPointDef DefGeoLinePoint;
            double DistanceToLine;
            DefGeoLinePoint = GeoTool.Get().CheckPointOnLineDistance(
                LinePointA, LinePointB, CursorPosition, ref meetPoint, out DistanceToLine);

            // Any meet kind other than MeetAbsolute is ignored. A cursor near the extension of the
            // line beyond its endpoints does not select it, even within the radius.
            if (DistanceToLine > SearchRadius) return;

            switch (DefGeoLinePoint)
            {
                case MeetPointDef.MeetAbsolute:
                    selectionData.AddSelectionObject(this, meetPoint);
                    break;
            }
        }
        #endregion
    }

    /// <summary>
    /// This class is not the displayObjectFor3DList - GraphicCanvasDrawing3D each class does not have a list of displayObjects, yet
    /// </summary>
    public class displayObjectTriangle3D : displayObjectBase3D
    {
        public displayVertex3D Vertex1 = new displayVertex3D();
        public displayVertex3D Vertex2 = new displayVertex3D();
        public displayVertex3D Vertex3 = new displayVertex3D();
        public System.Drawing.Color col = System.Drawing.Color.Magenta;
		public displayObjectTriangle3D()
        { }

        #region IsersrSerializable Members
        /// <summary>
        /// Hier wird der Serialisierungsalgorithmus angegeben
        /// </summary>
        /// <param name="cb">das SerializationCallback-Objekt, es wird den Einlesemodus oder den Ausgabemodus enthalten.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(Vertex1);
            cb.AddObject(Vertex2);
            cb.AddObject(Vertex3);
            // AddColor returns the value read, or on write the value passed in. The field is
            // therefore assigned back in both modes.
            col = cb.AddColor(col);
            //basecall
            base.DefineSerializationData(cb);
        }
		#endregion
		public override bool IsSelectableByClass()
		{
			return true;
		}
		public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawTriangle(this);
        }

        #region Selektionsverwaltung
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            bool IsAccepted;
            IsAccepted = pointSnap.AddSnapPoint(Vertex1);
            IsAccepted = pointSnap.AddSnapPoint(Vertex2);
            IsAccepted = pointSnap.AddSnapPoint(Vertex3);
        }

        /// <summary>
        /// Sets the SelectionData to the selected entity, if it's in the search radius
        /// </summary>
        /// <param name="selectionData">Provides informations about the selection search</param>
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        {
            InterfacePointBase CursorPosition = selectionData.GetCursorPosition();
            double SearchRadius = selectionData.GetSearchRadius();

            GeoTool geo_tools = GeoTool.Get();
            GeoPoint meetPoint = new GeoPoint();
            double DistanceToLine;

            // Sucht absolut auf der 1. Linie
            MeetPointDef DefGeoLinePoint = geo_tools.CheckPointOnLineDistance(
                Vertex1, Vertex2, CursorPosition, ref meetPoint, out DistanceToLine);
            if (DefGeoLinePoint == MeetPointDef.MeetAbsolute)
            {
                if (DistanceToLine <= SearchRadius)
                {
                    selectionData.AddSelectionObject(this, meetPoint);
                    return;
                }
            }

            // Sucht absolut auf der 2. Linie
            DefGeoLinePoint = geo_tools.CheckPointOnLineDistance(
                Vertex2, Vertex3, CursorPosition, ref meetPoint, out DistanceToLine);
            if (DefGeoLinePoint == MeetPointDef.MeetAbsolute && DistanceToLine <= SearchRadius)
            {
				selectionData.AddSelectionObject(this, meetPoint);
				return;
            }

            // Sucht absolut auf der 3. Linie
            DefGeoLinePoint = geo_tools.CheckPointOnLineDistance(
                Vertex3, Vertex1, CursorPosition, ref meetPoint, out DistanceToLine);
            if (DefGeoLinePoint == MeetPointDef.MeetAbsolute && DistanceToLine <= SearchRadius)
            {
				selectionData.AddSelectionObject(this, meetPoint);
				return;
			}
		}
        #endregion
	}

	public class displayObjectColoredTriangle3D : displayObjectBase3D
	{
		public displayVertex3D Vertex1 = new displayVertex3D();
		public displayVertex3D Vertex2 = new displayVertex3D();
		public displayVertex3D Vertex3 = new displayVertex3D();
		public System.Drawing.Color FillColor;
		public displayObjectColoredTriangle3D()
		{ }

		#region IsersrSerializable Members
		/// <summary>
		/// Hier wird der Serialisierungsalgorithmus angegeben
		/// </summary>
		/// <param name="cb">das SerializationCallback-Objekt, es wird den Einlesemodus oder den Ausgabemodus enthalten.</param>
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			cb.AddObject(Vertex1);
			cb.AddObject(Vertex2);
			cb.AddObject(Vertex3);
			// On read this takes the stored color. On write it returns FillColor unchanged.
			FillColor = cb.AddColor(FillColor);
			//basecall
			base.DefineSerializationData(cb);
		}
		#endregion

		public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
		{
			return canvas.DrawTriangle(this);
		}

		#region Selektionsverwaltung
		public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
		{
			bool IsAccepted;
			IsAccepted = pointSnap.AddSnapPoint(Vertex1);
			IsAccepted = pointSnap.AddSnapPoint(Vertex2);
			IsAccepted = pointSnap.AddSnapPoint(Vertex3);
		}

		/// <summary>
		/// Sets the SelectionData to the selected entity, if it's in the search radius
		/// </summary>
		/// <param name="selectionData">Provides informations about the selection search</param>
		public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
		{
			InterfacePointBase CursorPosition = selectionData.GetCursorPosition();
			double SearchRadius = selectionData.GetSearchRadius();

			GeoTool geo_tools = GeoTool.Get();
			GeoPoint meetPoint = new GeoPoint();
			double DistanceToLine;

			// Sucht absolut auf der 1. Linie
			MeetPointDef DefGeoLinePoint = geo_tools.CheckPointOnLineDistance(
				Vertex1, Vertex2, CursorPosition, ref meetPoint, out DistanceToLine);
			if (DefGeoLinePoint == MeetPointDef.MeetAbsolute && DistanceToLine <= SearchRadius)
			{
				{
					selectionData.AddSelectionObject(this, meetPoint);
					return;
				}
			}

			// Sucht absolut auf der 2. Linie
			DefGeoLinePoint = geo_tools.CheckPointOnLineDistance(
				Vertex2, Vertex3, CursorPosition, ref meetPoint, out DistanceToLine);
			if (DefGeoLinePoint == MeetPointDef.MeetAbsolute && DistanceToLine <= SearchRadius)
			{
				selectionData.AddSelectionObject(this, meetPoint);
				return;
			}

			// Sucht absolut auf der 3. Linie
			DefGeoLinePoint = geo_tools.CheckPointOnLineDistance(
				Vertex3, Vertex1, CursorPosition, ref meetPoint, out DistanceToLine);
			if (DefGeoLinePoint == MeetPointDef.MeetAbsolute && DistanceToLine <= SearchRadius)
			{
				selectionData.AddSelectionObject(this, meetPoint);
				return;
			}
		}
		#endregion
	}


	public class displayObjectTriangleContainer3D : displayObjectBase3D 
	{
        public double dgmOptionTriangleTextSize = 0.4;
        public bool dgmOptionTriangleName = true;
        public double Opacity = 1;
        public TriangulationContainer Container;
        public bool UseDGMOption;
        public solvino.QuantityTypes DrawGroupByType;
        public double AdditionalOffsetZ = 0.0;

        public displayObjectTriangleContainer3D()
        { }

        #region IsersrSerializable Members
        /// <summary>
        /// Hier wird der Serialisierungsalgorithmus angegeben
        /// </summary>
        /// <param name="cb">das SerializationCallback-Objekt, es wird den Einlesemodus oder den Ausgabemodus enthalten.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // The container is written first, then the display options. That order must match on
            // read. UseDGMOption is not saved.
            // A freshly created instance has no container yet, so one is made to read into.
            if (cb.IsReadMode() && Container == null)
                Container = new TriangulationContainer();
            cb.AddObject(Container);

            cb.AddDouble(ref dgmOptionTriangleTextSize);
            cb.AddBool(ref dgmOptionTriangleName);
			cb.AddDouble(ref Opacity);
            // The enum is stored as its int value. Renumbering QuantityTypes would change the
            // meaning of saved data.
            this.DrawGroupByType = (solvino.QuantityTypes)cb.AddEnum((int)DrawGroupByType);
            cb.AddDouble(ref AdditionalOffsetZ);
			//basecall
			base.DefineSerializationData(cb);
        }
        #endregion

        public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawTriangleContainer3D(this);
        }

        #region Selektionsverwaltung
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            // Shared vertices are offered once for each triangle that uses them. Whether
            // duplicates are kept is up to PointSnap2D.
            foreach (valtenia.VectorGeometry.Triangle triangle in Container.GetUsedTriangleList())
            {
                bool IsAccepted;
                IsAccepted = pointSnap.AddSnapPoint(triangle.Vertex1);
                IsAccepted = pointSnap.AddSnapPoint(triangle.Vertex2);
                IsAccepted = pointSnap.AddSnapPoint(triangle.Vertex3);
            }
        }
        public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
        {
            // The extents come from the container's whole PointList, not just the triangles in
            // use.
            foreach (valtenia.VectorGeometry.Point p in Container.PointList)
            {
                minmax.ExtendByPoint(p);
            }
        }
        /// <summary>
        /// Checks if the search radius is inside each of the three triangle points
        /// </summary>
        /// <param name="selectionData">Provides informations about the selection search</param>
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        {
            //Optimization

            InterfacePointBase CursorPosition = selectionData.GetCursorPosition();
            double SearchRadius = selectionData.GetSearchRadius();
            var geo = GeoTool.Get();
            GeoPoint meetPoint = new GeoPoint();
            ReadOnlyCollection<valtenia.VectorGeometry.Triangle> TrianglesToVisualize = Container.GetUsedTriangleList();
            GeoExtents extends = new GeoExtents();
            // The extents cover only the valid triangles. They are widened by twice the search
            // radius so that a cursor near the outer edge still reaches the per-edge test. If the
            // cursor is outside, no triangle can be hit and the loop is skipped.
            bool calcOK = Container.CalculateValidTrianglesGeomExtents(extends);
            extends.ExtendByOffset(2.0 * SearchRadius);
            if (!extends.CheckInside(CursorPosition))
                return;

            // The first edge of any triangle within the radius wins and ends the search. A closer
            // edge of a later triangle is not considered.
            foreach (var tri in TrianglesToVisualize)
            {
                double distance;

                // Sucht absolut auf der 1. Linie
                if (geo.CheckPointOnLineDistance(
                    tri.Vertex1, tri.Vertex2, CursorPosition, ref meetPoint, out distance) == MeetPointDef.MeetAbsolute
                    && distance <= SearchRadius)
                {
                    selectionData.AddSelectionObject(this, meetPoint);
                    return;
                }

                // Sucht absolut auf der 2. Linie
                if (geo.CheckPointOnLineDistance(tri.Vertex2, tri.Vertex3,
                    CursorPosition, ref meetPoint, out distance) == MeetPointDef.MeetAbsolute && distance <= SearchRadius)
                {
                    selectionData.AddSelectionObject(this, meetPoint);
                    return;
                }

                // Sucht absolut auf der 3. Linie
                if (geo.CheckPointOnLineDistance(tri.Vertex3, tri.Vertex1,
                        CursorPosition, ref meetPoint, out distance) == MeetPointDef.MeetAbsolute &&
                    distance <= SearchRadius)
                {
                    selectionData.AddSelectionObject(this, meetPoint);
                    return;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// This class is not the displayObjectFor3DList - GraphicCanvasDrawing3D each class does not have a list of displayObjects, yet
    /// </summary>
    public class displayObjectTriangleCalculation3D : displayObjectBase3D
	{
        public double dgmOptionTriangleTextSize = 0.4;
        public bool dgmOptionTriangleName = true;
		public TriangulationNeighbourTool Calculation;
        public bool UseDGMOption;
        public bool drawCurrentlyUnusedTriangles;

        public displayObjectTriangleCalculation3D()
        { }

        #region IsersrSerializable Members
        /// <summary>
        /// Hier wird der Serialisierungsalgorithmus angegeben
        /// </summary>
        /// <param name="cb">das SerializationCallback-Objekt, es wird den Einlesemodus oder den Ausgabemodus enthalten.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Only the version is stored. Calculation and the flags are not saved and come back at
            // their defaults after a load.
            cb.HandleVersion(1);
            //basecall
            base.DefineSerializationData(cb);
        }
		#endregion

        public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawTriangleCalculation3D(this);
        }

        #region Selektionsverwaltung
        /// <summary>
        /// Empty snap and selection handlers mean this object never offers snap points and is never
        /// picked.
        /// </summary>
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        { }

        /// <summary>
        /// Checks if the search radius is inside each of the three triangle points
        /// </summary>
        /// <param name="selectionData">Provides informations about the selection search</param>
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        { }
#endregion
    }

    /// <summary>
    /// This class is not the displayObjectFor3DList - GraphicCanvasDrawing3D each class does not have a list of displayObjects, yet
    /// </summary>
    public class displayObjectGroup : displayListConnectedVisibleObject, IDisplayListObjectSubEntityList
    {
        //displayObjectGroup spezifische Daten
        public List<displayListVisibleObjectBase> listOfObjects = new List<displayListVisibleObjectBase>();
        public List<displayListVisibleObjectBase> listOfObjects3D = new List<displayListVisibleObjectBase>();

        public displayObjectGroup()
        { }

        #region IsersrSerializable Members
        /// <summary>
        /// Hier wird der Serialisierungsalgorithmus angegeben
        /// </summary>
        /// <param name="cb">das SerializationCallback-Objekt, es wird den einlesemodus oder die Ausgabemodus enthalten.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            //displayObjectGroup spezifische Daten
            cb.AddGenericObjectList(this.listOfObjects);
            cb.AddGenericObjectList(this.listOfObjects3D);

            // additional hack to avoid the error message in AddObjectNullable while writing empty connectedObject
            if (cb.IsReadMode())
            {
                bool objectExists = false;
                cb.AddBool(ref objectExists);
                if (objectExists)
                {
                    // The null local only gives AddObjectNullable its type parameter. The object
                    // that is read replaces it.
                    SerializationInterface addObject = null;    // just to tell the local Method Type
                    ConnectedObject = cb.AddObjectNullable(addObject);
                }
            }
            else if (cb.IsWriteMode())
            {
                // Anything that does not implement SerializationInterface, null included, is
                // written as "absent". It comes back as null on the next load.
                if (ConnectedObject is SerializationInterface connectedObject)
                {
                    cb.AddBool(true);
                    SerializationInterface addProxy = cb.AddObjectNullable(connectedObject);
                }
                else
                {
                    bool ObjectExist = cb.AddBool(false);
                }
            }

            //basecall
            base.DefineSerializationData(cb);
        }
        #endregion

        public void Add2D(displayListVisibleObjectBase displayObject)
        {
            listOfObjects.Add(displayObject);
        }
        public void Add3D(displayListVisibleObjectBase displayObject)
        {
            listOfObjects3D.Add(displayObject);
        }
        public void Add23D(displayListVisibleObjectBase displayObject)
        {
            // The same instance is held by both lists. Transform and SetLayerVisibilityBit walk
            // both lists, so such an object is transformed twice and drawn twice.
            listOfObjects.Add(displayObject);
            listOfObjects3D.Add(displayObject);
        }
        /// <summary>
        /// This adds to listOfObjects only, the same as Add2D.
        /// </summary>
        public void AddRange2D(IEnumerable<displayListVisibleObjectBase> displayObjects)
        {
            listOfObjects.AddRange(displayObjects);
        }
        /// <summary>
        /// This adds to listOfObjects3D only, the same as Add3D.
        /// </summary>
        public void AddRange3D(IEnumerable<displayListVisibleObjectBase> displayObjects)
        {
            listOfObjects3D.AddRange(displayObjects);
        }
        public void AddRange23D(IEnumerable<displayListVisibleObjectBase> displayObjects)
        {
            listOfObjects.AddRange(displayObjects);
            listOfObjects3D.AddRange(displayObjects);
        }
		public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            foreach (displayListVisibleObjectBase subObject in this.listOfObjects)
                canvas.DrawSingleDisplayListEntity(subObject, canvas);
            foreach(displayListVisibleObjectBase subObject in this.listOfObjects3D)
                canvas.DrawSingleDisplayListEntity(subObject, canvas);
            return true;
        }

        #region Selektionsverwaltung
        /// <summary>
        /// Snapping, selection and extents use only listOfObjects. Members that are only in
        /// listOfObjects3D never snap, never select and never extend the view.
        /// </summary>
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            foreach (var obj in listOfObjects)
                obj.GetPointSnapPoints(pointSnap);
        }

        /// <summary>
        /// Sets the SelectionData to the selected listOfObjects, if one of the listOfObjects is in the search radius
        /// </summary>
        /// <param name="selectionData">Provides informations about the selection search</param>
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        {
            foreach (var obj in listOfObjects)
                obj.GetSelectionData(selectionData);
		}

		// find the minimum and maximum coordinates that cover all objects in the displayList
		public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
		{
			foreach (var obj in listOfObjects)
				obj.SetMinMax(ref minmax);
		}

		// transforms an object by setting current coordinates to the new coordinates, according to the given transformationDefinition.
		public override void Transform(transformationDefinitionBase transform)
		{
			// Both lists are transformed. An object added through Add23D or AddRange23D sits in
			// both lists and is therefore transformed twice.
			foreach (displayListVisibleObjectBase obj in listOfObjects)
				obj.Transform(transform);

			foreach (displayListVisibleObjectBase obj in listOfObjects3D)
				obj.Transform(transform);
		}

		internal override void SetLayerVisibilityBit()
		{
			// The group's own bit is set before the children's. The children then set their own
			// bits independently of the group.
			SetLayerVisibilityGroupBit();

			foreach (var childObj in listOfObjects)
				childObj.SetLayerVisibilityBit();

			foreach (var childObj in listOfObjects3D)
				childObj.SetLayerVisibilityBit();
		}
		/// <summary>
		/// The group is visible if it has no connected layers, or if at least one connected layer
		/// is visible. It is hidden only when every connected layer is hidden.
		/// </summary>
		private void SetLayerVisibilityGroupBit()
		{
			if (connectedLayers.Values.Count == 0)
			{
				SetIsVisibleByLayer(true);
				return;
			}

			foreach (var layer in connectedLayers.Values)
			{
				if (layer.IsVisible)
				{
					SetIsVisibleByLayer(true);
					return;
				}
			}
			SetIsVisibleByLayer(false);
		}
		#endregion

		public override bool drawObject(localDisplayList GL)
        {
            // Only the 2D list is handed to the local display list. The 3D list is not passed on
            // here.
            if (this.listOfObjects.Count > 0)
                GL.listOfObjects.AddRange(this.listOfObjects);

            return true;
        }

        /// <summary>
        /// This returns the live 2D list, not a copy. Callers that change it change the group.
        /// </summary>
        public List<displayListVisibleObjectBase> GetSubEntityList()
        {
            return listOfObjects;
        }
    }

    /// <summary>
    /// All parameters for a rectangle draw are included to the rectangle display object so every displayList visible object with 
    /// different parameters it's own DrawRectangle-object, even if there are a lot of the same rectangles and a small move step
    /// today every rectangle holds it's own 4 points and 4 lines
    /// </summary>
    public class displayObjectRectangle2D : displayObjectBase2D
	{
        public double XA;
        public double YA;
        public double XE;
        public double YE;
        
        public displayObjectRectangle2D()
        { }

        #region IsersrSerializable Members
        /// <summary>
        /// Hier wird der Serialisierungsalgorithmus angegeben
        /// </summary>
        /// <param name="cb">das SerializationCallback-Objekt, es wird den einlesemodus oder die Ausgabemodus enthalten.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref this.XA);
            cb.AddDouble(ref this.YA);
            cb.AddDouble(ref this.XE);
            cb.AddDouble(ref this.YE);
            //basecall
            base.DefineSerializationData(cb);
        }
        #endregion

        public override bool IsSelectableByClass()
        {
            return true;
        }

        /// <summary>
        /// Only the two corner points are transformed. Under a rotation the other two corners,
        /// (XE,YA) and (XA,YE), are rebuilt from these, so the rectangle stays axis-aligned and
        /// does not rotate.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            transform.Transform(ref XA, ref YA);
            transform.Transform(ref XE, ref YE);
            base.Transform(transform);
        }

        public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
        {
            minmax.ExtendByCoord(XA, YA);
            minmax.ExtendByCoord(XE, YE);
        }

        public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawRectangle(this);
        }

        #region Selektionsverwaltung
        /// <summary>
        /// The four corners are built from the two stored points, in edge order: A, then (XE,YA),
        /// then E, then (XA,YE).
        /// </summary>
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            bool IsAccepted;
            IsAccepted = pointSnap.AddSnapPoint(new GeoPoint(XA, YA));
            IsAccepted = pointSnap.AddSnapPoint(new GeoPoint(XE, YA));
            IsAccepted = pointSnap.AddSnapPoint(new GeoPoint(XE, YE));
            IsAccepted = pointSnap.AddSnapPoint(new GeoPoint(XA, YE));
        }

        /// <summary>
        /// Sets the SelectionData to the selected entity, if it's in the search radius
        /// </summary>
        /// <param name="selectionData">Provides informations about the selection search</param>
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        {
            InterfacePointBase CursorPosition = selectionData.GetCursorPosition();
            double SearchRadius = selectionData.GetSearchRadius();

            GeoTool geo_tools = GeoTool.Get();
            GeoPoint meetPoint = new GeoPoint();
            InterfacePointBase LinePoint1 = new GeoPoint(XA, YA);
            InterfacePointBase LinePoint2 = new GeoPoint(XE, YA);
            InterfacePointBase LinePoint3 = new GeoPoint(XE, YE);
            InterfacePointBase LinePoint4 = new GeoPoint(XA, YE);

            // The edges are tested in the order bottom, right, top, left, as built from the
            // corners. The first edge within the radius is reported.
            double distance;
            if (geo_tools.CheckPointOnLineDistance(LinePoint1, LinePoint2, CursorPosition, ref meetPoint, out distance) == MeetPointDef.MeetAbsolute)
            {
                if (distance <= SearchRadius)
                {
                    selectionData.AddSelectionObject(this, meetPoint);
                    return;
                }
            }

            if (geo_tools.CheckPointOnLineDistance(LinePoint2, LinePoint3, CursorPosition, ref meetPoint, out distance) == MeetPointDef.MeetAbsolute && distance <= SearchRadius)
            {
                selectionData.AddSelectionObject(this, meetPoint);
                return;
            }
            if (geo_tools.CheckPointOnLineDistance(LinePoint3, LinePoint4, CursorPosition, ref meetPoint, out distance) == MeetPointDef.MeetAbsolute && distance <= SearchRadius)
            {
                selectionData.AddSelectionObject(this, meetPoint);
                return;
            }
            if (geo_tools.CheckPointOnLineDistance(LinePoint4, LinePoint1, CursorPosition, ref meetPoint, out distance) == MeetPointDef.MeetAbsolute && distance <= SearchRadius)
            {
                selectionData.AddSelectionObject(this, meetPoint);
                return;
            }
        }
        #endregion

    }

    /// <summary>
    /// This class extends displayObjectBase2D to a polyline that draws two-dimensional lines and defines their interactions with the drawing interface.
    /// 
    /// gets a list of points
    /// </summary>
	public class displayObjectPolyline2D : displayObjectBase2D, garvotor_interface_drawable
	{
        public GeoObjectPolyline Polyline = new GeoObjectPolyline();
		//hatch stuff
        public int Transparency;
		public enum HatchPattern : int
		{
			None = 0,
			Standard = 1
		}
		public displayObjectPolyline2D.HatchPattern UseHatchPattern;
        
        public displayObjectPolyline2D()
        {
        }

        #region IsersrSerializable Members
        /// <summary>
        /// Hier wird der Serialisierungsalgorithmus angegeben
        /// </summary>
        /// <param name="cb">das SerializationCallback-Objekt, es wird den einlesemodus oder die Ausgabemodus enthalten.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Writing always uses version 2. On read, the stored version number picks the branch
            // below.
            cb.HandleVersion(2);
            // Version 2 adds the hatch pattern after the transparency. Version 1 data stops after
            // the transparency and leaves UseHatchPattern at its default, None (0). Any new field
            // must go after the existing ones, under a new version number, so older data still
            // loads.
            if (cb.SerializationVersion == 2)
            {
                SerializationInterface polyline = cb.AddObject(Polyline);
                cb.AddInt(ref Transparency);
                UseHatchPattern = (displayObjectPolyline2D.HatchPattern)cb.AddEnum((int)UseHatchPattern);
			}
			else if (cb.SerializationVersion == 1)
            {
                SerializationInterface polyline = cb.AddObject(Polyline);
                cb.AddInt(ref Transparency);
            }
            //basecall
            base.DefineSerializationData(cb);
        }
        #endregion

		public override bool IsSelectableByClass()
		{
			return true;
		}
        public override bool drawObject(localDisplayList GL)
        {
            GL.AddPolyline2D(Polyline);
            return true;
        }

        // transforms an object by setting current coordinates to the new coordinates, according to the given transformationDefinition
        public override void Transform(transformationDefinitionBase transform)
        {
            // The points are transformed in place. GeoPoint must therefore be a reference type, or
            // the change would be lost.
            foreach (GeoPoint P in Polyline.PL)
            {
                P.Transform(transform);
            }

            //basecall
            base.Transform(transform);
        }

        // find the minimum and maximum coordinates that cover all objects in the displayList
        public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
        {
            foreach (GeoPoint P in Polyline.PL)
            {
                minmax.ExtendByCoord(P.X, P.Y);
            }
        }

        public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawPolyline(this);
        }

        #region Selektionsverwaltung
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            // The snap points come from a copy of the polyline, so the snap handler receives
            // points separate from the live PL points.
            foreach (GeoPoint P in Polyline.CreateCopy().PL)
            {
                bool IsAccepted;
                IsAccepted = pointSnap.AddSnapPoint(P);
            }
        }

        /// <summary>
        /// Sets the SelectionData to the selected entity, if it's in the search radius
        /// </summary>
        /// <param name="selectionData">Provides informations about the selection search</param>
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        {
            InterfacePointBase CursorPosition = selectionData.GetCursorPosition();
            double SearchRadius = selectionData.GetSearchRadius();

            GeoTool geo_tools = GeoTool.Get();
            GeoPoint meetPoint = new GeoPoint();
            bool selected = false;

            InterfacePointBase LinePoint1;
            InterfacePointBase LinePoint2;

            // The search walks a copy, so the PL list being walked is not the one that can change
            // while the walk runs. The segments run PL[i-1] to PL[i], so a closing segment is
            // tested only if the last point repeats the first. A polyline with fewer than two
            // points is never selected.
            GeoObjectPolyline localPolyline = Polyline.CreateCopy();

            for (int i = 1; i < localPolyline.PL.Count; i++)
            {
                LinePoint1 = localPolyline.PL[i - 1];
                LinePoint2 = localPolyline.PL[i];

                GeoTool.MeetPointDef meetType = geo_tools.CheckPointOnLineDistance(LinePoint1, LinePoint2, CursorPosition, ref meetPoint, out double distance);
                // The distance is checked first, but only MeetAbsolute counts. A cursor near a
                // segment's extension is within the radius yet is skipped, and the search goes on
                // to the next segment.
                if (distance <= SearchRadius )
                {
                    switch (meetType)
                    {
                        case GeoTool.MeetPointDef.MeetUndefined:
                            break;
                        case GeoTool.MeetPointDef.MeetAbsolute:
                            selectionData.AddSelectionObject(this, meetPoint);
                            selected = true;
                            break;
                        case GeoTool.MeetPointDef.MeetRelative:
                            break;
                        case GeoTool.MeetPointDef.MeetNot:
                            break;
                    }
                    // This stops at the first segment hit, so only one selection entry is added
                    // per polyline.
                    if (selected) break;
                }
            }
        }
        #endregion
	}
}
