/*
 * Event data for the ConstructVertices step, letting a handler pick points, resolve their heights
 * and append vertices to the line being built. A picked point goes through PickPoint, then
 * GetHeight, where the height options compute a value and the factory adjusts it, then
 * CreateVertex or CreateLink, and finally onto Current.VertexList. The height and transform
 * options are read from the owning factory on each access. The construction options are fixed when
 * the args are created.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using zendaZa.Messages;
using torvaRel;
using solsaBex;
using static lorlaZa.graphicInteractiveContext;
using Point = valtenia.VectorGeometry.Point;

namespace zendaZa.Interactive
{
	/// <summary>
	/// Allows the host of this command to add additional vertices in the event of a
	/// <see cref="ILineFactoryPickingControllerSession.ConstructVertices"/> event. 
	/// </summary>
	public sealed class ConstructVerticesEventArgs : PickingEventArgs
	{
		public ConstructVerticesEventArgs(ILineFactory owner, IConstructionOptions constructionOptions, CommonDataNamedLine current, IElementPicker picker)
			: base(picker, owner, current)
		{
			ConstructionOptions = constructionOptions ?? throw new ArgumentNullException(nameof(constructionOptions));
		}

		/// <summary>
		/// Gets the construction options specified.
		/// </summary>
		public IConstructionOptions ConstructionOptions { get; }

		/// <summary>
		/// The caption of the control whose construction options run, used in the pick prompts; empty
		/// when no control of the factory holds them.
		/// </summary>
		public string TranslationControlName => System.Linq.Enumerable.FirstOrDefault(_owner.OptionControls, c => ReferenceEquals(c.Options, ConstructionOptions))?.Text ?? string.Empty;

		public IHeightOptions HeightOptions => _owner.CurrentHeightOptions;

		/// <summary>
		/// Gets the transformation options specified.
		/// </summary>
		public ITransformOptions TransformOptions => _owner.CurrentTransformOptions;


		public double? GetHeight(Point point, bool isOriginal)
		{
			var args = new VertexHeightEventArgs(_elementPicker, _owner, Current, point.X, point.Y, point.Z, isOriginal, null, null, null, true);
			return GetHeight(args);
		}
		public double? GetHeight(VertexHeightEventArgs args)
		{
			// A skip raised while the height options run is forwarded to this args. The handler is
			// detached right after, so a later skip no longer reaches an args that is already
			// finished.
			Skipped += args.SkipCurrent;
			HeightOptions.CalculateHeight(args);
			Skipped -= args.SkipCurrent;
			// A skipped vertex yields null, and the factory's own height adjustment is not
			// applied.
			if (args.IsSkipped)
				return null;

			_owner.AdjustHeight(args);
			return args.Height;
		}

		public void SetHeights(IReadOnlyList<Point> points, bool areOriginal)
		{
			double? interactiveValue = null;
			int i = 0;
			while (i < points.Count)
			{
				Point currentPoint = points[i];
				// Queue positions are 1-based: the third of five points passes 3 and 5.
				var args = new VertexHeightEventArgs(_elementPicker, _owner, Current, currentPoint.X, currentPoint.Y, currentPoint.Z, areOriginal, i + 1, points.Count, interactiveValue, true);
				double? height = GetHeight(args);
				// A batch value chosen on one point is handed into the args of the next point.
				interactiveValue = args.InteractiveBatchValue;
				if (height != null)
				{
					if (areOriginal)
					{
						// An original point whose height really changes loses its link before Z is
						// overwritten. A linked point whose height stays the same keeps its link.
						if (currentPoint.Z != height.Value && currentPoint is CommonDataPointLink ppo)
						{
							ppo.RemoveLink();
						}
					}

					currentPoint.Z = height.Value;
				}
				else if (args.IsSkipped)
				{
					// Because i is not advanced, the same point is asked again.
					continue;
				}
				// A null height that is not a skip leaves the point's Z untouched and moves on.
				i++;
			}
		}

		public Point PickPointWithHeight(string message, Action<DraggingData> additionalDraw = null)
		{
			Point point = PickPoint(message, out bool originalPoint, additionalDraw);
			if (point is null)
				return null;

			double? height = GetHeight(point, originalPoint);
			if (IsSkipped || height == null)
				return null;
			// Returning the picked object keeps a linked point linked. A changed height gives a
			// plain Point, so AddNewVertex then builds an ordinary vertex instead of a link.
			if (height.Value == point.Z)
				return point;

			return new Point(point.X, point.Y, height.Value);
		}

		public override void DrawTemp(DraggingData drawData, GeometrieManager.GeoPoint transformed)
		{
			_owner.DrawTemp(drawData, transformed, TransformOptions, HeightOptions, ConstructionOptions);
		}

		public void AddVertices(IEnumerable<InterfacePointBase> points)
		{
			foreach (InterfacePointBase point in points)
				AddVertex(point);
		}

		public void AddVertex(CommonDataLineVertex vertex)
		{
			if (vertex is null)
				throw new ArgumentNullException(nameof(vertex));
			Current.VertexList.Add(vertex);
		}

		public CommonDataLineVertex AddVertex(InterfacePointBase point, double radius = 0)
		{
			if (point is null)
				throw new ArgumentNullException(nameof(point));
			// Linked points become link vertices and all others plain vertices. Either way, the
			// vertex is appended to the end of the current line.
			CommonDataLineVertex vertex = point is CommonDataPointLink link ? CreateLink(link, radius) : CreateVertex(point, radius);
			AddVertex(vertex);
			return vertex;
		}

		public CommonDataLineVertex AddNewVertex(string message, Action<DraggingData> additionalDraw = null, bool withHeight = true)
		{
			Point newPoint = withHeight ? PickPointWithHeight(message, additionalDraw) : PickPoint(message, out _, additionalDraw);
			if (newPoint is null)
				return null;

			var newVertex = newPoint is CommonDataPointLink link ? CreateLink(link, 0) : CreateVertex((InterfacePointBase)newPoint, radius: 0);
			AddVertex(newVertex);
			return newVertex;
		}
	}
}
