/*
 * Keeps one shared store of RK objects and of the points their polygons refer to. Polygons hold
 * point Guids as strings rather than point objects, so points are shared and found by id. After
 * loading, points that no polygon references are removed. Points at exactly equal X and Y are then
 * merged into one id inside the polygons. Interactive picking builds a polygon from selected
 * points or typed coordinates and reuses an existing point when the coordinates match exactly. A
 * rubber-band segment is drawn while the cursor is dragged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixderen;
using ralvelin;
using caldero;
using lorlaZa;
using GeometrieManager;
using torvaRel;
using telsaLor;

namespace welteRa
{
	public class GARVOTOR_RKs : InterfaceReferenceGUID, SerializationInterface
	{
		private GUIDReferenceID _internalReferenceID = new GUIDReferenceID(); 
		
		private static GARVOTOR_RKs instance;
		private List<GARVOTOR_RK> _rkList = new List<GARVOTOR_RK>();
		private List<GARVOTOR_RK_Point> _pointList = new List<GARVOTOR_RK_Point>();

		private GARVOTOR_RK_Polygon _pickedPolygon = new GARVOTOR_RK_Polygon();
		/// <summary>
		/// The instance is created lazily on first access and is never replaced afterwards.
		/// </summary>
		public static GARVOTOR_RKs _Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new GARVOTOR_RKs();
				}

				return instance;
			}
		}

		public List<GARVOTOR_RK> RKList { get => _rkList; set => _rkList = value; }
		public List<GARVOTOR_RK_Point> PointList { get => _pointList; set => _pointList = value; }

		public GUIDReferenceID GetID()
		{
			return _internalReferenceID;	
		}
		private void RepairRKData()
		{
			List<GARVOTOR_RK_Polygon> allPolygons = new List<GARVOTOR_RK_Polygon>();
			_rkList.ForEach(rk => allPolygons.AddRange(rk._PolygonList));
			// Keys are exact doubles, so points that differ by any rounding amount stay separate.
			Dictionary<(double x, double y), HashSet<GARVOTOR_RK_Point>> coordinates = new Dictionary<(double x, double y), HashSet<GARVOTOR_RK_Point>>();
			foreach (GARVOTOR_RK_Polygon p in allPolygons)
				p.ReduceDoublePoint();
			// Sets compare points by _ID, so the same id listed twice in _pointList counts only
			// once in a group.
			var comparer = fennoNor.garvotor_customComparer.ProxyEqualityComparer.Create<GARVOTOR_RK_Point, Guid>(p => p._ID);
			foreach(var point in _pointList)
			{
				if(point != null)
				{
					if(coordinates.TryGetValue((point.X, point.Y), out HashSet<GARVOTOR_RK_Point> set))
					{
						set.Add(point);
					}
					else
					{
						coordinates.Add((point.X,point.Y),new HashSet<GARVOTOR_RK_Point>(comparer) { point });
					}
				}
			}
			// Only groups of two or more different ids at one coordinate lead to merging and
			// cleanup.
			if (coordinates.Values.Where(set => set.Count > 1).Any())
			{
				var x = coordinates.Values.Where(set => set.Count > 1).ToList();
				DeleteDuplicatePoints(x);
				// The merged-away points are no longer referenced, so this pass removes them.
				ClearUnusedPoint();
			}
		}
		

		private void ClearUnusedPoint()
		{
			HashSet<Guid> data = new HashSet<Guid>();
			Guid id = Guid.Empty;	
			foreach (var rk in _rkList)
			{
				foreach(var p in rk._PolygonList)
				{
					foreach(var pointString in p._PointList)
					{
						// Strings that do not parse as a Guid are skipped, so they keep no point
						// alive.
						if(Guid.TryParse(pointString, out id))
							data.Add(id);
					}
				}
			}
			// The loop walks backwards so removing entries does not shift the ones still to be
			// checked.
			for (int i = _pointList.Count - 1; i >= 0;i--)
			{
				var point = _pointList[i];
				if (!data.TryGetValue(point._ID, out _))
				{
					_pointList.Remove(point);
				}
			}
		}


		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(2);
			// Version 2 stores the reference id before the lists, and version 1 data has only the
			// two lists.
			if (cb.SerializationVersion == 2)
			{
				SerializationInterface o = cb.AddObject(_internalReferenceID);
				cb.AddGenericObjectList(_rkList);
				cb.AddGenericObjectList(_pointList);
			}
			else
			{
				cb.AddGenericObjectList(_rkList);
				cb.AddGenericObjectList(_pointList);
			}
			if (cb.IsReadMode())
			{
				// Unreferenced points are dropped first, so they cannot join a duplicate group
				// during repair.
				ClearUnusedPoint();
				RepairRKData();			
			}

		}

		public void saveData(string savePath)
		{
			new SerializationTool().WriteToFile(this, savePath);
		}

		public void loadData(string loadPath)
		{
			var x = new SerializationTool().ReadFromFile(this, loadPath, true, false);
			Fachkonzept._Instance.refreshAll();
		}

		public void drawAll(localDisplayList GL)
		{
			GL.Clear();
			foreach (GARVOTOR_RK rk in _rkList)
			{
				rk.drawMe(GL, false);
			}

			// The active RK is drawn last with true, which places it over the others.
			if (Fachkonzept._Instance._ActRK != null)
			{
				Fachkonzept._Instance._ActRK.drawMe(GL, true);
			}
		}

		public GARVOTOR_RK_Point getPointByGuid(Guid id)
		{
			foreach(GARVOTOR_RK_Point p in _pointList)
			{
				if(p._ID == id)
				{
					return p;
				}
			}
			return null;
		}

		public void CallDraggingMoveVertex(graphicInteractiveContext.DraggingData dragging)
		{
			// The polygon under construction is redrawn on each drag event.
			_pickedPolygon.drawMe(dragging.DGL,true);

			if (_pickedPolygon._PointList.Count > 0)
			{
				GARVOTOR_RK_Polygon polygon = new GARVOTOR_RK_Polygon();
				// The temporary segment runs from the last picked point to the cursor and is drawn
				// only, not stored.
				GARVOTOR_RK_Point vorg = getPointByGuid(new Guid(_pickedPolygon._PointList[_pickedPolygon._PointList.Count - 1]));
                CommonDataLineVertex v1 = polygon._Umring.AddPoint(vorg.X, vorg.Y, vorg.Z, 0d);
				GARVOTOR_RK_Point p = new GARVOTOR_RK_Point();
				p.X = dragging.World.X;
				p.Y = dragging.World.Y;
                CommonDataLineVertex v2 = polygon._Umring.AddPoint(p.X, p.Y, p.Z, 0d);
                polygon.drawMe(dragging.DGL, true);
			}
		}

		public void pickPolygon(ref GARVOTOR_RK_Polygon poli)
		{
			_pickedPolygon = poli;
			// This lookup is built once, and points created in the loop are added to it so later
			// input can reuse them.
			HashSet<(double x, double y)> coordinates = new HashSet<(double x, double y)>();
			var coordinateToPoint = new Dictionary<(double x, double y), GARVOTOR_RK_Point>();
			foreach (GARVOTOR_RK_Point point in _pointList)
			{
				var key = (point.X, point.Y);
				bool v = coordinates.Add(key);
				if (!coordinateToPoint.ContainsKey(key))
					coordinateToPoint.Add(key, point);
			}

			graphicInteractiveContext context = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
			context.AddSelectionByType(typeof(GARVOTOR_RK_Point));

			while (true)
			{
				if (poli._PointList.Count == 0)
				{
					context.DisplayText("Erste Koordinate fuer Polygon");
				}
				else
				{
					context.DisplayText(poli._PointList.Count.ToString() + "te Koordinate fuer Polygon");
					context.SetDraggingFunction(CallDraggingMoveVertex);
				}
				InputKind kind = context.InputCoordAndSelect();
				if (kind == InputKind.InputSelect)
				{
					try
					{
						var NewPoint = (GARVOTOR_RK_Point)context.SelectedObject;
						poli._PointList.Add(NewPoint._ID.ToString());
						continue;
					}
					catch
					{
						break;
					}

				}
				else if (kind == InputKind.InputCoord)
				{
					// An exact coordinate match reuses the existing point's id instead of creating
					// a new point.
					if(coordinates.TryGetValue((context.SelectedCoordX,context.SelectedCoordY), out var existing))
					{
						var NewPoint = coordinateToPoint[existing];
						poli._PointList.Add(NewPoint._ID.ToString());
					}
					else 
					{
						var NewPoint = new GARVOTOR_RK_Point();
						NewPoint._ID = Guid.NewGuid();
						NewPoint.X = context.SelectedCoordX;
						NewPoint.Y = context.SelectedCoordY;
						_pointList.Add(NewPoint);
						poli._PointList.Add(NewPoint._ID.ToString());
						var key = (NewPoint.X, NewPoint.Y);
						bool v = coordinates.Add(key);
						coordinateToPoint.Add(key, NewPoint);
					}

				}
				else
				{
					break;
				}
			}
			poli.ReduceDoublePoint();
			// For example, ids [A,B,C] become [A,B,C,A], which closes the ring before the hull
			// curve is built.
			if (poli._PointList.Count > 2)
			{
				poli._PointList.Add(poli._PointList[0]);
				poli.createHullcurve();
			}
			else
			{
				// Through ref this clears the caller's variable, but _pickedPolygon still refers
				// to the object.
				poli = null;
			}
			context.CloseContextOnly();
		}

		public GARVOTOR_RK getNextRK(GARVOTOR_RK currentRK)
		{
			for (int i = 0; i < _rkList.Count; i++)
			{
				// For example, in [A,B,C] the current C yields B, and a list holding only the
				// current RK yields null.
				if (_rkList[i] == currentRK)
				{
					if (i + 1 < _rkList.Count)
					{
						return _rkList[i + 1];
					}
					else if (i - 1 >= 0)
					{
						return _rkList[i - 1];
					}
					else
					{
						return null;
					}
				}
			}
			return null;
		}

		public List<GARVOTOR_RK> getKostentraegerKriterien()
		{
			List<GARVOTOR_RK> subList = new List<GARVOTOR_RK>();
			foreach (GARVOTOR_RK rk in _rkList)
			{
				if (rk._Typ == GARVOTOR_RK.Kriterientyp.Kostenträger)
				{
					subList.Add(rk);
				}
			}
			return subList;
		}

		internal void DeleteDuplicatePoints(List<HashSet<GARVOTOR_RK_Point>> dublicates)
		{
			HashSet<Guid> dublicatePoints = new HashSet<Guid>();
			foreach (var point in dublicates)
			{
				// Every id in every group is collected, including the one each group keeps.
				dublicatePoints.UnionWith(point.Select(p => p._ID));
			}
			// The query is deferred and runs again for each group, finding polygons that use any
			// of the collected ids.
			var allPolygons = _rkList.SelectMany(x => x._PolygonList.Where(p => p._PointList.Any(point => dublicatePoints.TryGetValue(new Guid(point), out _))));
			foreach (var set in dublicates)
				{
					var guids = set.Select(p => p._ID).ToList();
					// For example, a group {A,B,C} removes A from the list and replaces B and C
					// with A, because First() gives the same element in the same set.
					guids.RemoveAt(0);
					foreach(var p in allPolygons)
						p.ReplacePoints(guids,set.First()._ID.ToString());
				}
				
		}
	}
}
