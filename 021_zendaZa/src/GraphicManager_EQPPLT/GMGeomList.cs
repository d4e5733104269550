/*
 * Holds an ordered, nestable list of drawable geometry entries and the coordinate system used to
 * place them on a canvas. The GLAdd* builders create line, arc, circle, polyline, rectangle,
 * triangle, text, point, image and mode entries. They pass most Y values through CY, append each
 * entry to the list and register most of them with the canvas layers held in GC.
 * CalculateGeomBorder gathers the bounds of the entries, and the CalculateAndSet* and
 * MoveBasePoint methods turn those bounds into LocalCoordSystem offsets and transformed main
 * bounds. Draw pushes LocalCoordSystem onto the canvas stack, draws the entries in list order and
 * removes it again, while the nearest-object searches walk the same tree for picking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using GeometrieManager;
using solvino;

namespace GraphicManager_EQPPLT
{
	/// <summary>
	/// Because it derives from GMGeomBase, a GMGeomList can sit inside another list, and Move and
	/// both nearest-object searches recurse through such nested lists.
	/// </summary>
	public class GMGeomList : GMGeomBase
	{
		/// <summary>
		/// Entries are kept in insertion order, and Draw and the searches visit them by index, so
		/// GLInsertGroup's index 0 puts a group ahead of everything added earlier.
		/// </summary>
		private List<GMGeomBase> GeomList = new List<GMGeomBase>();

		/// <summary>
		/// This canvas is used for layer registration, layer tests and the UseHeightNegation
		/// choice, and GLAddGroup and GLInsertGroup hand it on to new child lists. It must be set
		/// before any builder or CalculateAndSet* method runs, since those dereference it.
		/// </summary>
		public GraphicCanvas GC;
		/// <summary>
		/// When true, CY multiplies every Y passed through it by MasstabValueYFactor.
		/// </summary>
		public bool UseMYFactor = false;

		/// <summary>
		/// Bounds of the entries in their own coordinates. CalculateGeomBorder fills them, or
		/// CalculateAndSetBasePointByUser copies them from the canvas clip rectangle.
		/// </summary>
		public double geomminx, geomminy, geommaxx, geommaxy;
		/// <summary>
		/// The same bounds mapped through LocalCoordSystem as (value - ZeroCoord) / DrawScale *
		/// ScaleFactor + BaseCoord. Every CalculateAndSet* and MoveBasePoint call recomputes them.
		/// </summary>
		public double maingeomminx, maingeomminy, maingeommaxx, maingeommaxy;

		/// <summary>
		/// Static, so all instances share it; it holds the list on which MoveBasePoint was called
		/// most recently.
		/// </summary>
		public static GMGeomList LastMoveBasePointList = null;

		/// <summary>
		/// Coordinate system that Draw pushes onto the canvas stack while this list's entries are
		/// drawn.
		/// </summary>
		public CoordSystem LocalCoordSystem = new CoordSystem();
		/// <summary>
		/// Set by CalculateGeomBorder, and false only when the list was empty at the last border
		/// calculation.
		/// </summary>
		public bool DrawData = true;

		#region Start

		/// <summary>
		/// Margin added on all four sides of the gathered bounds once SetSideOffset has been
		/// called. UseAdditionalSideOffset then stays true, because nothing here clears it.
		/// </summary>
		private double AdditionalSideOffset = 0;
		private bool UseAdditionalSideOffset = false;
		#endregion

		#region Properties
		public List<GMGeomBase> GL
		{
			get
			{
				return GeomList;
			}
		}

		/// <summary>
		/// Multiplier used by CY; it has no effect unless UseMYFactor is true.
		/// </summary>
		private double masstabValueYfactor = 1;
		public double MasstabValueYFactor
		{
			get
			{
				return masstabValueYfactor;
			}
			set
			{
				masstabValueYfactor = value;
			}
		}

		#endregion

		#region Konstruktor
		public GMGeomList()
		{
		}
		#endregion

		#region Border srt

		/// <summary>
		/// Static flag read by CallSetMinMax. It is true only during the border pass of
		/// CalculateAndSetBasePointByLayer, and it affects any GMGeomList whose CallSetMinMax runs
		/// in that time.
		/// </summary>
		private static Boolean UseMinMaxLayerControl = false;

		public double GetMinX()
		{
			return geomminx;
		}

		public double GetMinY()
		{
			return geomminy;
		}

		public double GetMaxX()
		{
			return geommaxx;
		}

		public double GetMaxY()
		{
			return geommaxy;
		}

		/// <summary>
		/// Width of the stored bounds; for example, geomminx 2 and geommaxx 10 give 8. These
		/// getters read the fields, so they reflect the last border calculation rather than the
		/// current list.
		/// </summary>
		public double GetDistX()
		{
			return geommaxx - geomminx;
		}

		public double GetDistY()
		{
			return geommaxy - geomminy;
		}

		public double GetPaperCalculationX()
		{
			return (geommaxx - geomminx);
		}
		/// <summary>
		/// Midpoint of the X bounds: min 2 and max 10 give (10 - 2) * 0.5 + 2 = 6.
		/// </summary>
		public double GetPaperCalculationBorderX()
		{
			return (geommaxx - geomminx) * 0.5 + geomminx;
		}
		public double GetPaperCalculationY()
		{
			return geommaxy - geomminy;
		}
		/// <summary>
		/// Midpoint of the Y bounds, computed the same way as the X midpoint.
		/// </summary>
		public double GetPaperCalculationBorderY()
		{
			return (geommaxy - geomminy) * 0.5 + geomminy;
		}

		/// <summary>
		/// The Base getters return the transformed bounds in maingeom*, which only change when a
		/// CalculateAndSet* or MoveBasePoint call refreshes them.
		/// </summary>
		public double GetBaseMinX()
		{
			return maingeomminx;
		}

		public double GetBaseMinY()
		{
			return maingeomminy;
		}

		public double GetBaseMaxX()
		{
			return maingeommaxx;
		}

		public double GetBaseMaxY()
		{
			return maingeommaxy;
		}

		public double GetBaseDistX()
		{
			return maingeommaxx - maingeomminx;
		}

		public double GetBaseDistY()
		{
			return maingeommaxy - maingeomminy;
		}

		/// <summary>
		/// Recalculates the bounds, anchors LocalCoordSystem's zero point on them and maps the
		/// bounds through it. With UseHeightNegation the zero is the lower-left corner. Otherwise
		/// ZeroCoordY is max + min, so Y bounds 2..10 give 12, and before scaling min Y maps to 2 -
		/// 12 = -10 and max Y to -2.
		/// </summary>
		public void CalculateAndSetInsertPoint()
		{
			// The returned flag is not used; an empty list still leaves bounds of -1..1 to anchor
			// on.
			Boolean datafound = CalculateGeomBorder();

			if (GC.UseHeightNegation)
			{
				LocalCoordSystem.ZeroCoordX = GetMinX();
				LocalCoordSystem.ZeroCoordY = GetMinY();
			}
			else
			{
				LocalCoordSystem.ZeroCoordX = GetMinX();
				LocalCoordSystem.ZeroCoordY = GetMaxY() + GetMinY();
			}

			// Worked X case: min 5, max 9, ZeroCoordX 5, DrawScaleX 2 and ScaleFactor 1 give
			// maingeomminx = BaseCoordX and maingeommaxx = (9 - 5) / 2 + BaseCoordX = BaseCoordX +
			// 2.
			maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
			maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
		}

		/// <summary>
		/// Runs the same bounds pass as CalculateAndSetInsertPoint, but the anchor goes into
		/// MainOffsetX/Y and ZeroCoord keeps its earlier value. The maingeom* values below are
		/// therefore computed against that existing ZeroCoord.
		/// </summary>
		public void CalculateAndSetBasePoint()
		{
			Boolean datafound = CalculateGeomBorder();
			// den Geomborders befinden sich im 1.Quadranten in Systemeinheiten
			// diesen Border muss man jetzt exakt auf den Paper -Border setzen

			if (GC.UseHeightNegation)
			{
				LocalCoordSystem.MainOffsetX = GetMinX();
				LocalCoordSystem.MainOffsetY = GetMinY();
			}
			else
			{
				LocalCoordSystem.MainOffsetX = GetMinX();
				LocalCoordSystem.MainOffsetY = GetMaxY() + GetMinY();
			}

			maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
			maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
		}

		/// <summary>
		/// Works like CalculateAndSetBasePoint, except that while the bounds are gathered, entries
		/// are filtered by the canvas's current layers and types.
		/// </summary>
		public void CalculateAndSetBasePointByLayer()
		{
			// The flag is static and is reset only after a normal return. An exception inside
			// CalculateGeomBorder therefore leaves layer filtering on for later border passes of
			// every list.
			UseMinMaxLayerControl = true;
			Boolean datafound = CalculateGeomBorder();
			UseMinMaxLayerControl = false;
			// den Geomborders befinden sich im 1.Quadranten in Systemeinheiten
			// diesen Border muss man jetzt exakt auf den Paper -Border setzen

			if (GC.UseHeightNegation)
			{
				LocalCoordSystem.MainOffsetX = GetMinX();
				LocalCoordSystem.MainOffsetY = GetMinY();
			}
			else
			{
				LocalCoordSystem.MainOffsetX = GetMinX();
				LocalCoordSystem.MainOffsetY = GetMaxY() + GetMinY();
			}

			maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
			maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
		}

		/// <summary>
		/// Takes gc's clip rectangle instead of gathered bounds, so CalculateGeomBorder is not
		/// called and DrawData is unchanged. The height-negation test below reads the GC field, not
		/// the gc argument.
		/// </summary>
		public void CalculateAndSetBasePointByUser(GraphicCanvas gc)
		{
			// den Geomborders befinden sich im 1.Quadranten in Systemeinheiten
			// diesen Border muss man jetzt exakt auf den Paper -Border setzen
			geomminx = gc.ClipMinX;
			geomminy = gc.ClipMinY;
			geommaxx = gc.ClipMaxX;
			geommaxy = gc.ClipMaxY;

			if (GC.UseHeightNegation)
			{
				LocalCoordSystem.MainOffsetX = GetMinX();
				LocalCoordSystem.MainOffsetY = GetMinY();
			}
			else
			{
				LocalCoordSystem.MainOffsetX = GetMinX();
				LocalCoordSystem.MainOffsetY = GetMaxY() + GetMinY();
			}

			maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
			maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
		}

		/// <summary>
		/// Shifts MainOffset by the given amounts and refreshes maingeom* without recalculating the
		/// stored geom* bounds. Both branches of the height-negation test apply the same shift.
		/// </summary>
		public void MoveBasePoint(double xoffset, double yoffset)
		{
			LastMoveBasePointList = this;

			if (GC.UseHeightNegation)
			{
				LocalCoordSystem.MainOffsetX += xoffset;
				LocalCoordSystem.MainOffsetY += yoffset;
			}
			else
			{
				LocalCoordSystem.MainOffsetX += xoffset;
				LocalCoordSystem.MainOffsetY += yoffset;
			}

			maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
			maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
		}

		/// <summary>
		/// Applies the same shift and refresh as the two-argument overload.
		/// </summary>
		public void MoveBasePoint(double xoffset, double yoffset, double rotation)
		{
			LastMoveBasePointList = this;

			if (GC.UseHeightNegation)
			{
				LocalCoordSystem.MainOffsetX += xoffset;
				LocalCoordSystem.MainOffsetY += yoffset;
			}
			else
			{
				LocalCoordSystem.MainOffsetX += xoffset;
				LocalCoordSystem.MainOffsetY += yoffset;
			}

			maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
			maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
			maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
		}

		#endregion

		#region Methoden
		/// <summary>
		/// Appends the entry without registering it with GC's layers, unlike the GLAdd* builders.
		/// </summary>
		public void Add(GMGeomBase obj)
		{
			GeomList.Add(obj);
		}

		/// <summary>
		/// Takes effect on the next CalculateGeomBorder call; with 2, bounds 0..10 become -2..12.
		/// It is not applied to the empty-list fallback bounds.
		/// </summary>
		public void SetSideOffset(double val)
		{
			AdditionalSideOffset = val;
			UseAdditionalSideOffset = true;
		}

		/// <summary>
		/// Gathers the bounds of all entries through a GMMinMaxTool and stores them in geom*. It
		/// returns DrawData, which is false only for an empty list; in that case the bounds become
		/// -1..1, a range of 2 on each axis.
		/// </summary>
		public Boolean CalculateGeomBorder()
		{
			DrawData = true;
			if (GeomList.Count > 0)
			{
				GMMinMaxTool minmax = new GMMinMaxTool();
				minmax.Init();

				Boolean retval = CallSetMinMax(ref minmax);

				// If the tool's CheckDataOk rejects the first pass, InitForCorrection resets the
				// tool and every entry is visited again. The result of that second pass is used as
				// it comes.
				if (!minmax.CheckDataOk())
				{
					minmax.InitForCorrection();
					Boolean retval1 = CallSetMinMax(ref minmax);
				}

				geomminx = minmax.geomminx;
				geommaxx = minmax.geommaxx;
				geomminy = minmax.geomminy;
				geommaxy = minmax.geommaxy;

				// A min still at Double.MaxValue becomes -1 and a max still at Double.MinValue
				// becomes 1, each end on its own. For example, if only geommaxy is at MinValue, it
				// becomes 1 and the other three keep their gathered values.
				if (geomminx == Double.MaxValue)
				{
					geomminx = -1;
				}
				if (geomminy == Double.MaxValue)
				{
					geomminy = -1;
				}
				if (geommaxx == Double.MinValue)
				{
					geommaxx = 1;
				}
				if (geommaxy == Double.MinValue)
				{
					geommaxy = 1;
				}

				// This runs after the replacement above, so the -1 and 1 fallbacks are widened
				// too.
				if (UseAdditionalSideOffset)
				{
					double offs = AdditionalSideOffset;
					geomminx -= offs;
					geomminy -= offs;
					geommaxx += offs;
					geommaxy += offs;
				}
			}
			else
			{
				geomminx = -1;
				geomminy = -1;
				geommaxx = 1;
				geommaxy = 1;
				DrawData = false;
			}
			return DrawData;
		}

		/// <summary>
		/// Passes the tool to each entry's SetMinMax. Without layer control every entry
		/// contributes. With it, nested lists always contribute, and other entries only when
		/// GC.IsObjectInCurrentLayersAndTypes(obj, false) accepts them. It returns true whatever
		/// the entries report.
		/// </summary>
		public Boolean CallSetMinMax(ref GMMinMaxTool minmax)
		{
			if (!UseMinMaxLayerControl)
			{
				foreach (GMGeomBase obj in GeomList)
				{
					bool retval = obj.SetMinMax(ref minmax);
				}
			}
			else
			{
				foreach (GMGeomBase obj in GeomList)
				{
					bool datafound = false;

					if (obj is GMGeomList)
					{
						datafound = true;
					}
					else
					if (GC.IsObjectInCurrentLayersAndTypes(obj, false))
					{
						datafound = true;
					}

					if (datafound)
					{
						Boolean retval = obj.SetMinMax(ref minmax);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Forwards the shift to each entry, so nested lists pass it down to their own entries;
		/// LocalCoordSystem is not changed.
		/// </summary>
		public override void Move(double xoffset, double yoffset)
		{
			foreach (GMGeomBase obj in GeomList)
			{
				obj.Move(xoffset, yoffset);
			}
		}

		/// <summary>
		/// Returns the closest pickable entry strictly nearer than maxdist, or null if there is
		/// none. An entry is skipped only when it is both invisible and unselectable. Leaf entries
		/// must also have a connected object and pass GC's layer test with true.
		/// </summary>
		public GMGeomBase GetNearestObjectToPoint(double xp, double yp, double maxdist)
		{
			GMGeomBase retobj = null;
			double dist;

			foreach (GMGeomBase obj in GL)
			{
				if (!(obj.IsVisible) && !(obj.IsSelectable)) { continue; }

				// A nested hit shrinks maxdist to that hit's distance, so later entries must be
				// nearer still. With maxdist 5 and a nested hit at 3, a later line at 4 is
				// ignored.
				if (obj is GMGeomList)
				{
					GMGeomBase retobj1 = (obj as GMGeomList).GetNearestObjectToPoint(xp, yp, maxdist);
					if (retobj1 != null)
					{
						retobj = retobj1;
						maxdist = retobj1.GetDistanceToPoint(xp, yp);
					}
				}
				else
				if (obj.GetConnectedObject() != null)
				{
					Boolean datafound = GC.IsObjectInCurrentLayersAndTypes(obj, true);
					if (datafound)
					{
						dist = obj.GetDistanceToPoint(xp, yp);
						// The comparison is strict, so on equal distances the earlier entry is
						// kept.
						if (dist < maxdist)
						{
							maxdist = dist;
							retobj = obj;
						}
					}
				}
			}
			return retobj;
		}

		/// <summary>
		/// Collects every pickable entry nearer than maxdist into objectlist instead of only the
		/// nearest. maxdist is not shrunk here, and nested lists add to the same objectlist.
		/// </summary>
		public virtual void GetNearestObjectsToPoint(double xp, double yp, double maxdist, ref List<GMGeomBase> objectlist)
		{
			foreach (GMGeomBase obj in GL)
			{
				if (!(obj.IsVisible) && !(obj.IsSelectable)) { continue; }

				if (obj is GMGeomList)
				{
					(obj as GMGeomList).GetNearestObjectsToPoint(xp, yp, maxdist, ref objectlist);
				}
				else
				if (obj.GetConnectedObject() != null)
				{
					bool datafound = GC.IsObjectInCurrentLayersAndTypes(obj, true);

					if (datafound)
					{
						double dist = obj.GetDistanceToPoint(xp, yp);
						if (dist < maxdist)
						{
							// so für die Zeichenfunktion
							GraphicCanvas.DrawingGroup drawinggroup = GraphicCanvas.GetObjectDrawingGroup(obj);
							// An entry outside a drawing group is added itself. Entries that
							// belong to a group are represented by the group, which is added once,
							// so its SelectionDistance is the distance of the first member found
							// in list order, not necessarily the smallest.
							if (drawinggroup == null)
							{
								objectlist.Add(obj);
								obj.SelectionDistance = dist;
							}
							else
							{
								if (!(objectlist.Contains(drawinggroup)))
								{
									objectlist.Add(drawinggroup);
									obj.SelectionDistance = dist;
									drawinggroup.SelectionDistance = dist;
								}
							}
						}
					}
				}
			}
		}

		#region Zeichenroutinen
		/// <summary>
		/// Adds LocalCoordSystem to the canvas stack, resets transform and clip, and recalculates
		/// the pixel width before drawing. Afterwards it removes that same object and recalculates
		/// again, so on normal completion the stack holds what it held before the call.
		/// </summary>
		public override void Draw(GraphicCanvas canvas)
		{
			Boolean skipdraw = false;
			// in Zeichen Koordinatensystem_Stapel ablegen 
			canvas.CoordSystemStack.Add(LocalCoordSystem);
			canvas.ResetTransform();
			canvas.LoadClipRegion();

			// PixelGröße neu bestimmen
			canvas.CalculateOnePixelWidth();
			// Both adaptive-size switches are reset to the canvas's standard values before the
			// entries are drawn; nothing here restores their earlier values after the loop.
			canvas.UseAdaptiveSize = canvas.UseAdaptiveSizeSTANDARD;
			canvas.UseAdaptiveTextSize = canvas.UseAdaptiveTextSizeSTANDARD;

			// The loop stops early once canvas.OwnGM.HasDrawError is set, and the coordinate
			// system is still removed afterwards.
			for (Int32 i = 0; (i < GeomList.Count && !(canvas.OwnGM.HasDrawError)); i++)
			{
				skipdraw = true;
				if (canvas.CurrentDisplayLayers.Count > 0)
				{
					if (canvas.IsObjectOnCurrentDisplayLayers(GeomList[i]))
					{
						skipdraw = false;
					}
				}
				if (skipdraw)
				{
					GeomList[i].Draw(canvas);
				}
			}

			// The highlight is drawn after all entries, while this list's coordinate system is
			// still on the stack.
			if (canvas.HighlightPointUse)
			{
				DrawHighlightPoint(canvas, this);
			}

			// aus dem Zeichen Koordinatensystem_Stapel entfernen 
			Boolean retval = canvas.CoordSystemStack.Remove(LocalCoordSystem);
			canvas.ResetTransform();
			// PixelGröße neu bestimmen
			canvas.CalculateOnePixelWidth();
		}

		/// <summary>
		/// Draws the entries under mainlist's coordinate system instead of this list's own. It
		/// skips the display-layer test used by Draw and does not reset the pixel width or the
		/// adaptive switches. An empty list still pushes mainlist's system so the highlight point
		/// can be drawn in it.
		/// </summary>
		public override void DrawTemp(GraphicCanvas canvas, GMGeomList mainlist)
		{
			if (GeomList.Count > 0)
			{
				// in Zeichen Koordinatensystem_Stapel ablegen 
				canvas.CoordSystemStack.Add(mainlist.LocalCoordSystem);
				canvas.ResetTransform();
				canvas.LoadClipRegion();

				for (Int32 i = 0; (i < GeomList.Count && !(canvas.OwnGM.HasDrawError)); i++)
				{
					GeomList[i].Draw(canvas);
				}

				if (canvas.HighlightPointUse)
				{
					DrawHighlightPoint(canvas, mainlist);
				}

				// aus dem Zeichen Koordinatensystem_Stapel entfernen 
				Boolean retval = canvas.CoordSystemStack.Remove(mainlist.LocalCoordSystem);
				canvas.ResetTransform();
			}
			else
			{
				// in Zeichen Koordinatensystem_Stapel ablegen 
				canvas.CoordSystemStack.Add(mainlist.LocalCoordSystem);
				canvas.ResetTransform();

				if (canvas.HighlightPointUse)
				{
					DrawHighlightPoint(canvas, mainlist);
				}

				// aus dem Zeichen Koordinatensystem_Stapel entfernen 
				Boolean retval = canvas.CoordSystemStack.Remove(mainlist.LocalCoordSystem);
				canvas.ResetTransform();
			}
		}

		#endregion

		#region Hightlight

		/// <summary>
		/// Created on the first DrawHighlightPoint call and then reused by this instance.
		/// </summary>
		private Pen HighlightPen1;
		private Pen HighlightPen2;
		private Pen HighlightPen3;
		private Brush HighlightBrush3;

		/// <summary>
		/// Draws a marker at canvas.HighlightPointX/Y: a circle, a diagonal cross whose four arms
		/// stop short of the centre, and a label box when HighlightString is not empty.
		/// </summary>
		public void DrawHighlightPoint(GraphicCanvas canvas, GMGeomList mainlist)
		{
			if (HighlightPen1 == null)
			{
				HighlightPen1 = new Pen(Color.DarkBlue);
				HighlightPen1.Width = 0.001f;
				HighlightPen2 = new Pen(Color.DarkMagenta);
				HighlightPen2.Width = 0.001f;
				HighlightPen3 = new Pen(Color.LightGray);
				HighlightPen3.Width = 0.001f;
				HighlightBrush3 = new SolidBrush(Color.LightYellow);
			}

			// With FactorTenPixels 10, sizepoint is 20 and sizepointblank 5. The circle radius is
			// then 10, and each arm runs from 20 to 5 units off the centre on both axes, leaving a
			// gap in the middle.
			float sizepoint = (float)canvas.FactorTenPixels * 2; // 20 Pixel
			float sizepointblank = sizepoint / 4;

			canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
			canvas.UserPen = HighlightPen1;

			double width = canvas.OnePixelWidth * 2;

			bool retval01 = canvas.DrawCircle(canvas.HighlightPointX, canvas.HighlightPointY, sizepoint * 0.5, width);

			canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
			canvas.UserPen = HighlightPen2;

			// 1. Kreuz
			bool retval = canvas.DrawLine(canvas.HighlightPointX - sizepoint, canvas.HighlightPointY - sizepoint, canvas.HighlightPointX - sizepointblank, canvas.HighlightPointY - sizepointblank, width);
			bool retval1 = canvas.DrawLine(canvas.HighlightPointX + sizepoint, canvas.HighlightPointY + sizepoint, canvas.HighlightPointX + sizepointblank, canvas.HighlightPointY + sizepointblank, width);

			// 2. Kreuz
			bool retval2 = canvas.DrawLine(canvas.HighlightPointX - sizepoint, canvas.HighlightPointY + sizepoint, canvas.HighlightPointX - sizepointblank, canvas.HighlightPointY + sizepointblank, width);
			bool retval3 = canvas.DrawLine(canvas.HighlightPointX + sizepoint, canvas.HighlightPointY - sizepoint, canvas.HighlightPointX + sizepointblank, canvas.HighlightPointY - sizepointblank, width);

			// The label starts sizepoint to the right of the point. Its background spans the
			// measured text plus a margin of one seventh of the text height; height 14 gives 2
			// units on the left, right and bottom, with the top at posy1 - 14.
			if (canvas.HighlightString.Length > 0)
			{
				double sizetext = canvas.OnePixelWidth * 5;

				// Beschriftung
				double posx1 = canvas.HighlightPointX + sizepoint;
				double posy1 = canvas.HighlightPointY;

				SizeF textsize = canvas.MeasureText(sizetext, canvas.HighlightString);
				double blanks = textsize.Height / 7;


				canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
				canvas.UserPen = HighlightPen3;
				canvas.UserBrush = HighlightBrush3;

				canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
				canvas.SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes.BrushUser);
				canvas.SetFillMode(true);
				canvas.SetBorderlineMode(false);
				// The box is filled with HighlightBrush3 and has no border line; it is drawn
				// before the text, which then lies on top of it.
				canvas.DrawRectangle(posx1 - blanks, posy1 - textsize.Height, posx1 + textsize.Width + blanks, posy1 + blanks);

				canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
				canvas.UserPen = HighlightPen2;
				canvas.SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes.BrushGreen);
				canvas.DrawText(posx1, posy1, sizetext, 0, canvas.HighlightString, GMGeomText.Alignment.Left);
			}
		}


		#endregion

		/// <summary>
		/// Returns oldy as it is unless UseMYFactor is set, and then oldy * MasstabValueYFactor, so
		/// factor 2 turns 3 into 6. Most builders pass Y through it; triangles and the text
		/// overloads that take a box do not.
		/// </summary>
		public double CY(double oldy)       // zum Tauschen von x und y Achse oder zur Verschiebung der Achsrichtung auf Zeichnungsoberfläche
		{
			double retval = 0;
			if (UseMYFactor)
			{
				retval = oldy * MasstabValueYFactor;
			}
			else
			{
				retval = oldy;
			}
			return retval;
		}

		/// <summary>
		/// Returns the coordinates as given, with no swap or shift applied.
		/// </summary>
		public void GetPointCoord(double xc, double yc, out double xcc, out double ycc)        // zum Tauschen von x und y Achse oder zur Verschiebung der Achsrichtung auf Zeichnungsoberfläche
		{
			xcc = xc;
			ycc = yc;
		}

		#endregion

		#region Daten f端ren
		#region Liste

		/// <summary>
		/// Clears the entries only. Bounds, LocalCoordSystem and the registrations made earlier
		/// through GC.AddObjectToLayers are not undone here.
		/// </summary>
		public void GLInit()
		{
			GL.Clear();
		}

		/// <summary>
		/// Creates a child list that shares this list's GC, appends it and returns it for the
		/// caller to fill. The child's LocalCoordSystem and Y-factor settings start at their
		/// defaults.
		/// </summary>
		public GMGeomList GLAddGroup()
		{
			GMGeomList gg = new GMGeomList();
			gg.GC = GC;

			GL.Add(gg);
			return gg;
		}

		/// <summary>
		/// Works like GLAddGroup but inserts at index 0, so Draw reaches the child before all
		/// existing entries.
		/// </summary>
		public GMGeomList GLInsertGroup()
		{
			GMGeomList gg = new GMGeomList();
			gg.GC = GC;

			GL.Insert(0, gg);
			return gg;
		}


		/// <summary>
		/// Mode entries are appended like geometry but not registered with GC's layers, and Draw
		/// reaches them at their position in the list.
		/// </summary>
		public void GLAddPBModes(GraphicCanvas.PenTypes pentype, GraphicCanvas.BrushTypes brushtype)
		{
			GMGeomPBModes pen = new GMGeomPBModes();
			pen.PenType = pentype;
			pen.BrushType = brushtype;

			GL.Add(pen);
		}

		/// <summary>
		/// Builds a new pen and solid brush from the two colors on each call, whereas GLAddPBUser
		/// stores the objects it is given.
		/// </summary>
		public void GLAddPBModes(Color pencolor, Color brushcolor)
		{
			GMGeomPBUser pen = new GMGeomPBUser();
			pen.userpen = new Pen(pencolor);
			pen.userbrush = new SolidBrush(brushcolor);

			GL.Add(pen);
		}

		public void GLAddPBUser(Pen pentype, Brush brushtype)
		{
			GMGeomPBUser pen = new GMGeomPBUser();
			pen.userpen = pentype;
			pen.userbrush = brushtype;
			GL.Add(pen);
		}
		public void GLSetPBModeOff()
		{
			GMGeomPBModes pen = new GMGeomPBModes();
			pen.SetMode = 2;
			GL.Add(pen);
		}

		public void GLSetPBModeOn()
		{
			GMGeomPBModes pen = new GMGeomPBModes();
			pen.SetMode = 1;
			GL.Add(pen);
		}

		public void GLAddBFModes(Boolean bordermode, Boolean fillmode)
		{
			GMGeomBFModes bf = new GMGeomBFModes();
			bf.BorderlineMode = bordermode;
			bf.FillMode = fillmode;

			GL.Add(bf);
		}

		public void GLAddBFModes(Boolean bordermode, Boolean fillmode, Boolean selectmode)
		{
			GMGeomBFModes bf = new GMGeomBFModes();
			bf.BorderlineMode = bordermode;
			bf.FillMode = fillmode;
			bf.SelectMode = selectmode;

			GL.Add(bf);
		}

		public void GLAddDSModes(Boolean drawActive, Boolean selectionActive)
		{
			GMGeomDSModes dm = new GMGeomDSModes();
			dm.DrawMode = drawActive;
			dm.SelectMode = selectionActive;

			GL.Add(dm);
		}

		public void GLSetAdaptiveSizemodeOff()
		{
			GMGeomSizeModes pen = new GMGeomSizeModes();
			pen.AdaptiveOn = false;
			GL.Add(pen);
		}

		public void GLSetAdaptiveSizemodeOn()
		{
			GMGeomSizeModes pen = new GMGeomSizeModes();
			pen.AdaptiveOn = true;
			GL.Add(pen);
		}

		public void GLSetAdaptiveTextSizemodeOff()
		{
			GMGeomSizeModeText pen = new GMGeomSizeModeText();
			pen.AdaptiveOn = false;
			GL.Add(pen);
		}

		public void GLSetAdaptiveTextSizemodeOn()
		{
			GMGeomSizeModeText pen = new GMGeomSizeModeText();
			pen.AdaptiveOn = true;
			GL.Add(pen);
		}

		/// <summary>
		/// Start and stop act on static GraphicCanvas state rather than on this list.
		/// GLSetConnectedObject and GetNearestObjectsToPoint read the resulting drawing groups.
		/// </summary>
		public void GLStartGroup()
		{
			GraphicCanvas.DrawingGroupSTART();
		}

		public void GLStopGroup()
		{
			GraphicCanvas.DrawingGroupSTOP();
		}

		#endregion

		public void GLAddCurve(GeoCurve curve, double width)
		{
			GLAddCurve(curve, width, width);
		}

		/// <summary>
		/// Dispatches on the runtime type of curve, checking line, arc, polyline and connected
		/// curve in that order. Any other type adds nothing, and pixelwidth is then ignored. The
		/// single-width overload passes width as pixelwidth too.
		/// </summary>
		public void GLAddCurve(GeoCurve curve, double width, double pixelwidth)
		{
			GMGeomBase geombase = null;
			if (curve is GeoLine)
			{
				geombase = GLAddLine((GeoLine)curve, width);
			}
			else if (curve is GeoArc)
			{
				geombase = GLAddArc((GeoArc)curve, width);
			}
			else if (curve is GeoObjectPolyline)
			{
				geombase = GLAddPolyline((GeoObjectPolyline)curve, width);
			}
			else if (curve is GeoConnectedCurve)
			{
				geombase = GLAddConnectedCurve((GeoConnectedCurve)curve, width);
			}

			if (geombase != null) { geombase.PixelWidth = pixelwidth; }
		}

		#region Linien
		public GMGeomLine GLAddLine(GeoLine line, double width)
		{
			return GLAddLine(line.SP.X, line.SP.Y, line.EP.X, line.EP.Y, width);
		}

		public GMGeomLine GLAddLine(GeoLine line)
		{
			return GLAddLine(line.SP.X, line.SP.Y, line.EP.X, line.EP.Y);
		}

		public GMGeomLine GLAddLine(GeoPoint pa, GeoPoint pe)
		{
			return GLAddLine(pa.X, pa.Y, pe.X, pe.Y);
		}

		public GMGeomLine GLAddLine(GeoPoint pa, GeoPoint pe, double width)
		{
			return GLAddLine(pa.X, pa.Y, pe.X, pe.Y, width);
		}

		/// <summary>
		/// Without a width argument, the line takes GC.CurrentWidth as it is at the time of the
		/// call.
		/// </summary>
		public GMGeomLine GLAddLine(double pax, double pay, double pex, double pey)
		{
			GMGeomLine line = new GMGeomLine();
			line.PaX = pax;
			line.PaY = CY(pay);
			line.PeX = pex;
			line.PeY = CY(pey);
			line.Width = GC.CurrentWidth;
			GL.Add(line);
			GC.AddObjectToLayers(line);
			return line;
		}

		public GMGeomLine GLAddLine(double pax, double pay, double pex, double pey, double width)
		{
			GMGeomLine line = new GMGeomLine();
			line.PaX = pax;
			line.PaY = CY(pay);
			line.PeX = pex;
			line.PeY = CY(pey);
			line.Width = width;
			GL.Add(line);
			GC.AddObjectToLayers(line);
			return line;
		}
		#endregion

		#region Kreise
		/// <summary>
		/// A full circle becomes a GMGeomCircle around the centre point; otherwise it becomes a
		/// GMGeomArc from start to end point with radius and angle.
		/// </summary>
		public GMGeomBase GLAddArc(GeoArc arc)
		{
			if (!arc.IsCircle)
			{
				return GLAddArcWithAngle(arc.SP.X, arc.SP.Y, arc.EP.X, arc.EP.Y, arc.RADIUS, arc.ANGLE);
			}
			else
			{
				return GLAddCircle(arc.CP.X, arc.CP.Y, arc.RADIUS);
			}
		}

		public GMGeomBase GLAddArc(GeoArc arc, double width)
		{
			if (!arc.IsCircle)
			{
				return GLAddArcWithAngle(arc.SP.X, arc.SP.Y, arc.EP.X, arc.EP.Y, arc.RADIUS, arc.ANGLE, width);
			}
			else
			{
				return GLAddCircle(arc.CP.X, arc.CP.Y, arc.RADIUS, width);
			}
		}

		/// <summary>
		/// These two overloads do not assign Angle, unlike GLAddArcWithAngle.
		/// </summary>
		public GMGeomBase GLAddArc(double pax, double pay, double pex, double pey, double radius)
		{
			GMGeomArc geom = new GMGeomArc();
			geom.PaX = pax;
			geom.PaY = CY(pay);
			geom.PeX = pex;
			geom.PeY = CY(pey);
			geom.Radius = radius;
			geom.Width = GC.CurrentWidth;
			GL.Add(geom);
			GC.AddObjectToLayers(geom);
			return geom;
		}

		public GMGeomBase GLAddArc(double pax, double pay, double pex, double pey, double radius, double width)
		{
			GMGeomArc geom = new GMGeomArc();
			geom.PaX = pax;
			geom.PaY = CY(pay);
			geom.PeX = pex;
			geom.PeY = CY(pey);
			geom.Radius = radius;
			geom.Width = width;
			GL.Add(geom);
			GC.AddObjectToLayers(geom);
			return geom;
		}

		public GMGeomBase GLAddArcWithAngle(double pax, double pay, double pex, double pey, double radius, double angle)
		{
			GMGeomArc geom = new GMGeomArc();
			geom.PaX = pax;
			geom.PaY = CY(pay);
			geom.PeX = pex;
			geom.PeY = CY(pey);
			geom.Radius = radius;
			geom.Angle = angle;
			geom.Width = GC.CurrentWidth;
			GL.Add(geom);
			GC.AddObjectToLayers(geom);
			return geom;
		}

		public GMGeomBase GLAddArcWithAngle(double pax, double pay, double pex, double pey, double radius, double angle, double width)
		{
			GMGeomArc geom = new GMGeomArc();
			geom.PaX = pax;
			geom.PaY = CY(pay);
			geom.PeX = pex;
			geom.PeY = CY(pey);
			geom.Radius = radius;
			geom.Angle = angle;
			geom.Width = width;
			GL.Add(geom);
			GC.AddObjectToLayers(geom);
			return geom;
		}

		public GMGeomBase GLAddCircle(double px, double py, double radius)
		{
			GMGeomCircle circle = new GMGeomCircle();
			circle.PX = px;
			circle.PY = CY(py);
			circle.Radius = radius;
			circle.Width = GC.CurrentWidth;
			GL.Add(circle);
			GC.AddObjectToLayers(circle);
			return circle;
		}

		public GMGeomBase GLAddCircle(double px, double py, double radius, double width)
		{
			GMGeomCircle circle = new GMGeomCircle();
			circle.PX = px;
			circle.PY = CY(py);
			circle.Radius = radius;
			circle.Width = width;
			GL.Add(circle);
			GC.AddObjectToLayers(circle);
			return circle;
		}
		#endregion

		/// <summary>
		/// The curve is assigned as given, without passing through CY.
		/// </summary>
		public GMGeomConnectedCurve GLAddConnectedCurve(GeoConnectedCurve ccurve)
		{
			GMGeomConnectedCurve gccurve = new GMGeomConnectedCurve();
			gccurve.CCURVE = ccurve;
			gccurve.Width = GC.CurrentWidth;
			GL.Add(gccurve);
			GC.AddObjectToLayers(gccurve);
			return gccurve;
		}

		public GMGeomConnectedCurve GLAddConnectedCurve(GeoConnectedCurve ccurve, double width)
		{
			GMGeomConnectedCurve gccurve = new GMGeomConnectedCurve();
			gccurve.CCURVE = ccurve;
			gccurve.Width = width;
			GL.Add(gccurve);
			GC.AddObjectToLayers(gccurve);
			return gccurve;
		}

		public GMGeomConnectedCurve GLAddConnectedCurve(GeoConnectedCurve ccurve, Boolean drawaspath)
		{
			GMGeomConnectedCurve gccurve = new GMGeomConnectedCurve();
			gccurve.CCURVE = ccurve;
			gccurve.Width = GC.CurrentWidth;
			gccurve.DrawAsPath = drawaspath;
			GL.Add(gccurve);
			GC.AddObjectToLayers(gccurve);
			return gccurve;
		}

		public GMGeomConnectedCurve GLAddConnectedCurve(GeoConnectedCurve ccurve, double width, bool drawaspath)
		{
			GMGeomConnectedCurve gccurve = new GMGeomConnectedCurve();
			gccurve.CCURVE = ccurve;
			gccurve.Width = width;
			gccurve.DrawAsPath = drawaspath;
			GL.Add(gccurve);
			GC.AddObjectToLayers(gccurve);
			return gccurve;
		}

		#region Polylinie
		public GMGeomPolyline GLAddPolyline(GeoObjectPolyline pline)
		{
			return GLAddPolyline(pline, GC.CurrentWidth);
		}

		/// <summary>
		/// Builds a new GeoObjectPolyline via AddLine, applies CY to the points of that new
		/// polyline and then sets width. The single-argument overload supplies GC.CurrentWidth.
		/// </summary>
		public GMGeomPolyline GLAddPolyline(GeoObjectPolyline pline, double width)
		{
			GMGeomPolyline gl = new GMGeomPolyline();

			gl.PLINE = new GeoObjectPolyline();
			gl.PLINE.AddLine(pline, false);

			foreach (GeoPoint p in gl.PLINE.PL)
			{
				p.Y = CY(p.Y);
			}

			gl.Width = width;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
			return gl;
		}
		#endregion

		#region Rechtecke
		public GMGeomRectangle GLAddRect(GMGeomRectangle rect, double width)
		{
			return GLAddRectCoord(rect.PaX, rect.PaY, rect.PeX, rect.PeY, width);
		}

		public GMGeomRectangle GLAddRectCoord(double pax, double pay, double pex, double pey)
		{
			return GLAddRectCoord(pax, pay, pex, pey, 1);
		}

		/// <summary>
		/// After CY, the corners are swapped as needed so that PaX &lt;= PeX and PaY &lt;= PeY; (5,
		/// 8) and (1, 2) are stored as (1, 2) and (5, 8). The four-argument overload uses width 1,
		/// not GC.CurrentWidth.
		/// </summary>
		public GMGeomRectangle GLAddRectCoord(double pax, double pay, double pex, double pey, double width)
		{
			GMGeomRectangle rl = new GMGeomRectangle();
			rl.PaX = pax;
			rl.PaY = CY(pay);
			rl.PeX = pex;
			rl.PeY = CY(pey);
			rl.Width = width;
			GL.Add(rl);

			if (rl.PaX > rl.PeX)
			{
				double fx = rl.PaX;
				rl.PaX = rl.PeX;
				rl.PeX = fx;
			}
			if (rl.PaY > rl.PeY)
			{
				double fy = rl.PaY;
				rl.PaY = rl.PeY;
				rl.PeY = fy;
			}
			GC.AddObjectToLayers(rl);
			return rl;
		}

		public GMGeomRectangle GLAddRectSize(double px, double py, double sizex, double sizey)
		{
			return GLAddRectSize(px, py, sizex, sizey, 1);
		}

		/// <summary>
		/// There is no corner swap here, so a negative sizex or sizey leaves Pa greater than Pe.
		/// </summary>
		public GMGeomRectangle GLAddRectSize(double px, double py, double sizex, double sizey, double width)
		{
			GMGeomRectangle rl = new GMGeomRectangle();
			rl.PaX = px;
			rl.PaY = CY(py);
			rl.PeX = px + sizex;
			rl.PeY = CY(py + sizey);
			rl.Width = width;
			GL.Add(rl);
			GC.AddObjectToLayers(rl);
			return rl;
		}

		/// <summary>
		/// Y values are stored as given, without CY.
		/// </summary>
		public GMGeomTriangle GLAddTriangle(double p1x, double p1y, double p2x, double p2y, double p3x, double p3y, double width)
		{
			GMGeomTriangle rl = new GMGeomTriangle();
			rl.P1X = p1x;
			rl.P1Y = p1y;
			rl.P2X = p2x;
			rl.P2Y = p2y;
			rl.P3X = p3x;
			rl.P3Y = p3y;
			rl.Width = width;
			GL.Add(rl);
			GC.AddObjectToLayers(rl);
			return rl;
		}

		public GMGeomTriangle GLAddTriangle(double p1x, double p1y, double p2x, double p2y, double p3x, double p3y, double width, Boolean fillmode)
		{
			GMGeomTriangle rl = new GMGeomTriangle();
			rl.P1X = p1x;
			rl.P1Y = p1y;
			rl.P2X = p2x;
			rl.P2Y = p2y;
			rl.P3X = p3x;
			rl.P3Y = p3y;
			rl.Width = width;
			rl.UseFillMode = fillmode;
			GL.Add(rl);
			GC.AddObjectToLayers(rl);
			return rl;
		}
		#endregion

		/// <summary>
		/// Point-anchored text overloads pass Y through CY and default to centre alignment; where
		/// only size is given, it also becomes PixelSize.
		/// </summary>
		public void GLAddText(double px, double py, double size, string text)
		{
			GLAddText(px, py, size, text, GMGeomText.Alignment.Center);
		}

		public void GLAddText(double px, double py, double size, string text, GMGeomText.Alignment format)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = px;
			gl.PYA = CY(py);
			gl.Size = size;
			gl.PixelSize = size;
			gl.Text = text;
			gl.Format = format;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		public void GLAddText(double px, double py, string text, double size, double pixelsize)
		{
			GLAddText(px, py, text, GMGeomText.Alignment.Center, size, pixelsize);
		}

		public void GLAddText(double px, double py, string text, GMGeomText.Alignment format, double size, double pixelsize)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = px;
			gl.PYA = CY(py);
			gl.Size = size;
			gl.PixelSize = pixelsize;
			gl.Text = text;
			gl.Format = format;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		public void GLAddText(double px, double py, double size, double angle, string text)
		{
			GLAddText(px, py, size, angle, text, GMGeomText.Alignment.Center);
		}

		/// <summary>
		/// This overload does not assign Format.
		/// </summary>
		public void GLAddText(double px, double py, double size, double angle, string text, double pixelsize)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = px;
			gl.PYA = CY(py);
			gl.Size = size;
			gl.PixelSize = pixelsize;
			gl.Text = text;
			gl.Angle = angle;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		public void GLAddText(double px, double py, double size, double angle, string text, GMGeomText.Alignment format)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = px;
			gl.PYA = CY(py);
			gl.Size = size;
			gl.PixelSize = size;
			gl.Text = text;
			gl.Angle = angle;
			gl.Format = format;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		public void GLAddText(double px, double py, double angle, string text, GMGeomText.Alignment format, double size, double pixelsize)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = px;
			gl.PYA = CY(py);
			gl.Size = size;
			gl.PixelSize = pixelsize;
			gl.Text = text;
			gl.Angle = angle;
			gl.Format = format;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		public void GLAddText(double pxa, double pya, double pxe, double pye, double size, string text)
		{
			GLAddText(pxa, pya, pxe, pye, size, text, GMGeomText.Alignment.Center);
		}

		/// <summary>
		/// Box text: the two corners are normalized with Math.Min and Math.Max, so (8, 1) and (2,
		/// 5) give a box from (2, 1) to (8, 5). CY is not applied.
		/// </summary>
		public void GLAddText(double pxa, double pya, double pxe, double pye, double size, string text, GMGeomText.Alignment format)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = Math.Min(pxa, pxe);
			gl.PYA = Math.Min(pya, pye);
			gl.PXE = Math.Max(pxa, pxe);
			gl.PYE = Math.Max(pya, pye);
			gl.UseRect = true;
			gl.Size = size;
			gl.PixelSize = size;
			gl.Text = text;
			gl.Format = format;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		/// <summary>
		/// Same as the previous overload, with the CheckSize flag stored in addition.
		/// </summary>
		public void GLAddText(double pxa, double pya, double pxe, double pye, double size, string text, GMGeomText.Alignment format, bool checkSize)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = Math.Min(pxa, pxe);
			gl.PYA = Math.Min(pya, pye);
			gl.PXE = Math.Max(pxa, pxe);
			gl.PYE = Math.Max(pya, pye);
			gl.UseRect = true;
			gl.Size = size;
			gl.PixelSize = size;
			gl.Text = text;
			gl.Format = format;
			gl.CheckSize = checkSize;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		public void GLAddText(double pxa, double pya, double pxe, double pye, string text, GMGeomText.Alignment format, double size, double pixelsize)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = Math.Min(pxa, pxe);
			gl.PYA = Math.Min(pya, pye);
			gl.PXE = Math.Max(pxa, pxe);
			gl.PYE = Math.Max(pya, pye);
			gl.UseRect = true;
			gl.Size = size;
			gl.PixelSize = pixelsize;
			gl.Text = text;
			gl.Format = format;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		public void GLAddText(double pxa, double pya, double pxe, double pye, double size, double angle, string text)
		{
			GLAddText(pxa, pya, pxe, pye, size, angle, text, GMGeomText.Alignment.Center);
		}
		/// <summary>
		/// Unlike the other box overloads, this one and GLAddTextWithAngle keep the corners in the
		/// order given instead of normalizing them.
		/// </summary>
		public void GLAddText(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = pxa;
			gl.PYA = pya;
			gl.PXE = pxe;
			gl.PYE = pye;
			gl.UseRect = true;
			gl.Size = size;
			gl.PixelSize = size;
			gl.Angle = angle;
			gl.Text = text;
			gl.Format = format;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		/// <summary>
		/// Same as the previous overload, with UseAngle also set.
		/// </summary>
		public void GLAddTextWithAngle(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = pxa;
			gl.PYA = pya;
			gl.PXE = pxe;
			gl.PYE = pye;
			gl.UseRect = true;
			gl.UseAngle = true;
			gl.Size = size;
			gl.PixelSize = size;
			gl.Angle = angle;
			gl.Text = text;
			gl.Format = format;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		public void GLAddText(double pxa, double pya, double pxe, double pye, double angle, string text, GMGeomText.Alignment format, double size, double pixelsize)
		{
			GMGeomText gl = new GMGeomText();
			gl.PXA = Math.Min(pxa, pxe);
			gl.PYA = Math.Min(pya, pye);
			gl.PXE = Math.Max(pxa, pxe);
			gl.PYE = Math.Max(pya, pye);
			gl.UseRect = true;
			gl.Size = size;
			gl.PixelSize = pixelsize;
			gl.Angle = angle;
			gl.Text = text;
			gl.Format = format;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		#region Punkten
		public GMGeomPoint GLAddPoint(GeoPoint point, double size)
		{
			return GLAddPoint(point.X, point.Y, size);
		}

		/// <summary>
		/// When no width is given, Width and PixelWidth are 1, and size also serves as PixelSize.
		/// </summary>
		public GMGeomPoint GLAddPoint(double px, double py, double size)
		{
			return GLAddPoint(px, py, size, 1);
		}

		public GMGeomPoint GLAddPoint(double px, double py, double size, double width)
		{
			GMGeomPoint gl = new GMGeomPoint();
			gl.PX = px;
			gl.PY = CY(py);
			gl.Size = size;
			gl.PixelSize = size;
			gl.Width = width;
			gl.PixelWidth = width;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
			return gl;
		}

		public GMGeomPoint GLAddPoint(double px, double py, double size, double pixelsize, double width, double pixelwidth)
		{
			GMGeomPoint gl = new GMGeomPoint();
			gl.PX = px;
			gl.PY = CY(py);
			gl.Size = size;
			gl.PixelSize = pixelsize;
			gl.Width = width;
			gl.PixelWidth = pixelwidth;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
			return gl;
		}
		#endregion

		/// <summary>
		/// Appends two GMGeomExtents corner entries without registering them with GC's layers. As
		/// ordinary entries, they are visited in the unfiltered border pass and in Draw.
		/// </summary>
		public void GLAddExtents(double p1x, double p1y, double p2x, double p2y)
		{
			GMGeomExtents gl = new GMGeomExtents();
			gl.PX = p1x;
			gl.PY = CY(p1y);
			GL.Add(gl);
			gl = new GMGeomExtents();
			gl.PX = p2x;
			gl.PY = CY(p2y);
			GL.Add(gl);
		}

		/// <summary>
		/// Recalculates the bounds first, then adds corners widened by offset, so bounds 0..10 with
		/// offset 2 give corners at -2 and 12. A side offset is already included in the
		/// recalculated bounds, so both margins add up.
		/// </summary>
		public void GLAddExtents(double offset)
		{
			Boolean datafound = CalculateGeomBorder();

			GLAddExtents(GetMinX() - offset, GetMinY() - offset, GetMaxX() + offset, GetMaxY() + offset);
		}

		public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, string filepath)
		{
			GLAddImage(pax, pay, pex, pey, alignment, false, false, filepath);
		}

		/// <summary>
		/// The file-based image stores only the path. The Bitmap overloads below store the image
		/// object instead and default to opacity 1 and zero angles.
		/// </summary>
		public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, Boolean usealignment, Boolean flipaxisy, string filepath)
		{
			GMGeomImage gl = new GMGeomImage();
			gl.PaX = pax;
			gl.PaY = CY(pay);
			gl.PeX = pex;
			gl.PeY = CY(pey);
			gl.Alignment = alignment;
			gl.UseAlignment = usealignment;
			gl.FlipAxisY = flipaxisy;
			gl.FilePath = filepath;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}

		public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, Bitmap image)
		{
			GLAddImage(pax, pay, pex, pey, alignment, 1, image);
		}

		public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, double opacity, Bitmap image)
		{
			GLAddImage(pax, pay, pex, pey, alignment, 0, 0, 0, opacity, image);
		}

		public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, double angle, double anglex, double angley, double opacity, Bitmap image)
		{
			GMGeomImage gl = new GMGeomImage();
			gl.PaX = pax;
			gl.PaY = CY(pay);
			gl.PeX = pex;
			gl.PeY = CY(pey);
			gl.Angle = angle;
			gl.AngleX = anglex;
			gl.AngleY = angley;
			gl.Opacity = opacity;
			gl.Alignment = alignment;
			gl.InternalBitmap = image;
			GL.Add(gl);
			GC.AddObjectToLayers(gl);
		}
		#endregion

		#region Nachbehandlung
		public void GLSetConnectedObject(object conobj)     // für Detektor
		{
			// wenn DrawingGroup_START/STOP verwendet wurden und in ACTIVE_DRAWING_GROUP ein Objekt vorhanden ist (kann nur von GLSetConnectedObject gesetzt werden)
			// dann ersetzt der Wert in der ACTIVE_DRAWING_GROUP den Aufrufwert
			if (GraphicCanvas.CurrentDrawingGroup != null)
			{
				GraphicCanvas.CurrentDrawingGroup.SetConnectedObject(conobj);
				return;
			}
			// Without an active group, the object goes to the last entry, so this call must follow
			// the GLAdd* call it belongs to. On an empty list, GL[-1] throws
			// ArgumentOutOfRangeException.
			GL[GL.Count - 1].SetConnectedObject(conobj);
		}

		/// <summary>
		/// Names the last entry, so call it right after the GLAdd* call it belongs to. It ignores
		/// any active drawing group, and on an empty list it throws ArgumentOutOfRangeException.
		/// </summary>
		public void GLSetObjectName(string name)    // für Detektor
		{
			GL[GL.Count - 1].ObjectName = name;
		}
		#endregion

		/// <summary>
		/// Does nothing unless GC.UseAdditionLayer is set. Then each direct entry that passes the
		/// layer test with false gets StretchByOffset with the given border and offset values.
		/// </summary>
		public void StretchByLayer(object layer, Double borderx, Double offsetx, Double bordery, Double offsety, Boolean upperside)
		{
			if (GC.UseAdditionLayer)
			{
				foreach (GMGeomBase obj in GL)
				{
					if (GC.IsObjectInCurrentLayersAndTypes(obj, false))
					{
						obj.StretchByOffset(borderx, offsetx, bordery, offsety, upperside);
					}
				}
			}
		}
	}
}
