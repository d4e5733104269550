/*
 * Supplies the editor's closing cleanup, mode creation, two exports that turn collected triangle
 * lists into new stored objects, a Z-range test for triangles, and the shared base for interactive
 * editing modes. Both exports flatten the per-source triangle arrays and deduplicate them. They
 * ask for a name in a popup and stop if it is cancelled. Editor modes turn a ray hit from the 3D
 * view into editor coordinates (a point, an edge or a triangle) using the hit model's transform
 * and the editor's TransformFromUI. They can also look the result up in the editor's shared
 * _pointSnapping so that picks land on existing points.
 */
using DevExpress.XtraEditors.Mask;
using solvino.zalroRia;
using lorlaZa;
using drareTra;
using gardeZo.Interactive;
using alveRo;
using static alveRo.Control3D;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HelixToolkit.Wpf.SharpDX;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using valtenia.VectorGeometry;
using braleMex;
using fennoNor;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX.Extensions;
using SharpDX;
using fennoNor.garvotor_Extensions.Generic;
using bridaVik.DataStructures;
using solvino.drareTra;
using zalroRia;
using Point = valtenia.VectorGeometry.Point;
using Color = System.Drawing.Color;

namespace lorsaTra.Common.TriangulationEditor
{
	public partial class TriangulationEditor : BaseTriangulationEditor
	{
		/// <summary>
		/// The current mode is aborted before the 3D control is disposed, so it can still use the
		/// control while finishing; the null-conditional covers the case where no mode is active.
		/// </summary>
		private void TriangulationEditor_FormClosing(object sender, EventArgs e)
		{
			_currentMode?.Abort();
			_control3D.Dispose();
		}

		/// <summary>
		/// Returns null when factory is null, otherwise the mode the factory builds for this
		/// editor.
		/// </summary>
		private IEditorMode CreateMode(Func<TriangulationEditor, IEditorMode> factory)
		{
			return factory?.Invoke(this);
		}

		/// <summary>
		/// Marks a field with group display text, a border color resolved from a KnownColor, and a
		/// sort order that defaults to Int32.MaxValue when none is given.
		/// </summary>
		[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
		sealed class LayoutGroupDataAttribute : Attribute
		{
			public LayoutGroupDataAttribute(string displayText, KnownColor borderColor, int sortOrder = Int32.MaxValue)
			{
				GroupDisplayText = displayText;
				GroupBorderColor = Color.FromKnownColor(borderColor);
				SortOrder = sortOrder;
			}
			public string GroupDisplayText { get; set; }
			public Color GroupBorderColor { get; set; }
			public int SortOrder { get; set; }
		}

		/// <summary>
		/// Holds two shared export instances, created once by the static constructor on first use
		/// of the class.
		/// </summary>
		public static class DefaultTriangulationExports
		{
			public static ITriangulationEditorExport DefaultVolumeObjectExport { get; }

			public static ITriangulationEditorExport DgmExport { get; }

			static DefaultTriangulationExports()
			{
				DefaultVolumeObjectExport = new VolumeObjectStorageExport(zendaZa.VolumeObjectStorage.Default);
				DgmExport = new DgmHorizonExport();
			}

			public sealed class VolumeObjectStorageExport : ITriangulationEditorExport
			{
				private readonly IVolumeObjectStorage _storage;

				public VolumeObjectStorageExport(IVolumeObjectStorage storage)
				{
					_storage = storage ?? throw new ArgumentNullException(nameof(storage));
				}

				/// <summary>
				/// Flattens all lists, drops duplicates with
				/// Triangle.OrderInvariantTriangleEquality, and stores the result as one
				/// VolumeObject3D under the chosen name. Cancelling the name popup returns before
				/// anything is built. Empty input still adds an object, just with no triangles.
				/// </summary>
				public void ExportAsOne(IReadOnlyList<Triangle>[] triangles)
				{
					if (!ReusablePopup.TryGetResult("1. Bitte Objekt Name für ein neues Objekt wählen:", "Neues Objekt", out string newObjectName))
						return;
					IEnumerable<Triangle> newObjectTriangles = triangles.SelectMany(t => t).Distinct(Triangle.OrderInvariantTriangleEquality);
					var volumeObj = new VolumeObject3D() { _Name = newObjectName };
					volumeObj._Container.ApplyData(newObjectTriangles);
					_storage.AddVolumeObjectStorageItem(new VolumeObject3DStorageItem(volumeObj, true));
				}
			}

			private sealed class DgmHorizonExport : ITriangulationEditorExport
			{
				/// <summary>
				/// Splits triangles by the sign of their normal's Z component. Triangles failing
				/// CheckIsValid, and those whose normal Z is exactly zero, go into neither set.
				/// Each set is repaired with every MeshMedic mode, and each non-empty result
				/// becomes its own horizon. For example, 10 upward and 0 downward triangles yield
				/// only a "_positive_Z" horizon.
				/// </summary>
				public void ExportAsOne(IReadOnlyList<Triangle>[] triangles)
				{
					// Using the comparer in the sets removes duplicates across all input lists as
					// they are added.
					HashSet<Triangle> posZ = new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality);
					HashSet<Triangle> negZ = new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality);
					foreach (IReadOnlyList<Triangle> tlist in triangles)
					{
						foreach (Triangle t in tlist)
						{
							if (!t.CheckIsValid())
								continue;
							if (t.NormalVector.Z > 0)
								posZ.Add(t);
							else if (t.NormalVector.Z < 0)
								negZ.Add(t);
						}
					}

					var options = MeshMedic.Options.Default.With((o) => { o.Mode = MeshMedic.MedicModes.All; });
					var repairedPosZ = MeshMedic.RepairTriangulation(posZ, options);
					var repairedNegZ = MeshMedic.RepairTriangulation(negZ, options);
					// Returning here, before the popup, means no name is asked for when repair
					// leaves nothing to export.
					if (repairedPosZ.Count == 0 && repairedNegZ.Count == 0)
						return;
					if (!ReusablePopup.TryGetResult("1. Bitte Objekt Name für ein neues Objekt wählen:", "Neues Objekt", out string newObjectName))
						return;
					// The factory creates constrainedTriangulationVertex instances for
					// AssurePointOfType, which is applied to each repaired set before it is loaded
					// into a horizon's triangulation.
					var factory = new DynamicPointFactory<constrainedTriangulationVertex>(() => new constrainedTriangulationVertex());
					if (repairedPosZ.Count > 0)
					{
						var newDgm = new bridaVik.DataStructures.dgmHorizon();
						newDgm.InternalTriangulation.ApplyData(repairedPosZ.AssurePointOfType(factory));
						newDgm.IF_SetPropertyName(newObjectName + "_positive_Z");
						bridaVik.dgmModuleInterface._Instance.AddHorizonNode(newDgm);
					}
					if (repairedNegZ.Count > 0)
					{
						var newDgm = new bridaVik.DataStructures.dgmHorizon();
						newDgm.IF_SetPropertyName(newObjectName + "_negative_Z");
						newDgm.InternalTriangulation.ApplyData(repairedNegZ.AssurePointOfType(factory));
						bridaVik.dgmModuleInterface._Instance.AddHorizonNode(newDgm);
					}
					// A single full refresh runs after all horizons are added.
					bridaVik.dgmModuleInterface._Instance.PerformCompleteRefresh();
				}
			}
		}

		/// <summary>
		/// Editable Z-range options with German display names; GetPredicate chooses which of the
		/// two range tests marks a triangle.
		/// </summary>
		sealed class RemovePointsByHeightOptions
		{
			private double _rangeMin;
			private double _rangeMax;
			public RemovePointsByHeightOptions(double rangeMin, double rangeMax)
			{
				RangeMin = rangeMin;
				RangeMax = rangeMax;
				Inside = true;
			}

			[DisplayName("Minimales Z")]
			public double RangeMin
			{
				get => _rangeMin;
				set
				{
					// Raising the minimum above the maximum pulls the maximum up with it: setting
					// 5 on the range [0,3] gives [5,5].
					if (value > _rangeMax)
					{
						_rangeMax = value;
					}
					_rangeMin = value;
				}
			}

			[DisplayName("Maximales Z")]
			public double RangeMax
			{
				get => _rangeMax;
				set
				{
					if (value < _rangeMin)
					{
						_rangeMin = _rangeMax;
					}
					_rangeMax = value;
				}
			}

			[DisplayName("Innerhalb entfernen")]
			public bool Inside { get; set; }

			/// <summary>
			/// True when any vertex lies strictly between the bounds; a vertex exactly on a bound
			/// does not count. With range [0,10], Zs of 10, 12 and 15 give false, while any Z of 5
			/// gives true.
			/// </summary>
			public bool InRange(Triangle t)
			{
				return t.Points.Any(p => p.Z > _rangeMin && p.Z < _rangeMax);
			}

			/// <summary>
			/// True when any vertex lies strictly outside the bounds, so a triangle that straddles
			/// a bound satisfies both this and InRange.
			/// </summary>
			public bool OutsideRange(Triangle t)
			{
				return t.Points.Any(p => p.Z < _rangeMin || p.Z > _rangeMax);
			}

			/// <summary>
			/// Inside defaults to true in the constructor, so the default predicate is InRange.
			/// </summary>
			public Func<Triangle, bool> GetPredicate()
			{
				if (Inside)
				{
					return InRange;
				}
				else
				{
					return OutsideRange;
				}
			}
		}

		public abstract partial class BaseEditorMode : IEditorMode
		{
			/// <summary>
			/// The owning editor; modes reach its UI transform, display items and snapping lookup
			/// through it.
			/// </summary>
			protected readonly TriangulationEditor _editor;
			private readonly ToolTipController _toolTipController;

			public virtual IEditorModeOptions EditorOptions => null;

			public abstract IReadOnlyList<(garvotor_interface_drawable Item, string DisplayName)> DisplayItems { get; }
			public abstract string ToolTip { get; }
			public abstract string ImageKey { get; }
			public virtual SvgImage AdditionalImage => null;
			public abstract ModeCategories EditorCategory { get; }

			public BaseEditorMode(TriangulationEditor editor)
			{
				_editor = editor;
				_toolTipController = new ToolTipController()
				{
					KeepWhileHovered = true,
					CloseOnClick = DefaultBoolean.True,
					ToolTipType = ToolTipType.SuperTip,
					AllowHtmlText = true
				};
			}

			/// <summary>
			/// Base offset scaled by sign in GetEffectiveHintOffset; derived modes may override it.
			/// </summary>
			protected virtual System.Drawing.Point HintOffset => new System.Drawing.Point(40, 40);

			public virtual IReadOnlyList<Control> AdditionalControls => null;

			public abstract void UpdateMove(ConnectedRayHitTestResult rayHit);

			public abstract IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args);

			/// <summary>
			/// The filter accepts only IGraphicsSelectable objects whose Category contains every
			/// flag in categories; any other object is rejected.
			/// </summary>
			protected Func<object, bool> MakeFilter(SelectionCategories categories)
			{
				return (o) =>
				{
					if (o is IGraphicsSelectable selectable)
					{
						return selectable.Category.HasFlag(categories);
					}
					return false;
				};
			}

			public abstract Func<object, bool> GetFilter();

			public abstract void Abort();

			public abstract override string ToString();

			protected Point TransformUIPoint(Point3D uiPoint)
			{
				return _editor.TransformFromUI(uiPoint);
			}

			protected Point TransformUIPoint(Point uiPoint)
			{
				return _editor.TransformFromUI(uiPoint);
			}

			/// <summary>
			/// Vertex positions of the hit triangle in the order given by
			/// HitPositionsOrderedByWeights; callers apply the model transform to them afterwards.
			/// </summary>
			protected static IEnumerable<Point3D> GetPointsInTriangleOrderedByWeight(ConnectedRayHitTestResult rayHit)
			{
				return rayHit.HitPositionsOrderedByWeights().Select(v => v.ToPoint3D());
			}

			/// <summary>
			/// Uses First, so an empty position sequence throws.
			/// </summary>
			protected static Point3D GetNearestPointInTriangle(ConnectedRayHitTestResult rayHit)
			{
				return GetPointsInTriangleOrderedByWeight(rayHit).First();
			}

			protected static string GetXRayGridPostEffects(System.Windows.Media.Color col)
			{
				return new EffectBuilder().AddBorder(col).AddXRayGrid(col).Build();
			}

			/// <summary>
			/// Resolution order: a point mesh returns its own point. A line hit gives the point at
			/// LineHitPointScalar along the edge, or with snap the edge endpoint nearest to it.
			/// Otherwise, without snap, the raw hit position is converted. With snap, the
			/// highest-weighted triangle vertex is converted and then, unless bypassed, looked up
			/// in _pointSnapping.
			/// </summary>
			private Point PickPoint(ConnectedRayHitTestResult rayHit, bool snap, bool usePointSnappingTree)
			{
				if (rayHit is null)
				{
					return null;
				}
				var obj = rayHit.ConnectedObject;
				if (obj is IPointMesh pointMesh)
				{
					return pointMesh.Point;
				}
				if (obj is IGraphicsSelectable selectable)
				{
					// Virtual objects and the editor's own display items bypass the snapping
					// lookup, so a snapped pick returns the transformed vertex itself.
					if (selectable.Category.HasFlag(SelectionCategories.Virtual))
						usePointSnappingTree = false;
				}
				if (obj is garvotor_interface_drawable drawable)
				{
					if (_editor.TryGetDisplayItem(drawable, out var _))
					{
						usePointSnappingTree = false;
					}
				}
				var modelTransform = ((Element3D)rayHit.Model).Transform;
				var rayHit2 = rayHit.InnerHit as LineHitTestResult;
				if (rayHit2 != null)
				{
					var edge = GetLineHitEdge(rayHit);
					// Example: for an edge from (0,0,0) to (4,0,0) with scalar 0.25 the hit point
					// is (1,0,0), and snapping then picks (0,0,0) as the nearer endpoint.
					var hitPoint = edge.StartPoint + (edge.ToVector3d() * rayHit2.LineHitPointScalar);
					if (snap)
					{
						return edge.Points.OrderBy(hitPoint.DistanceTo).First();
					}
					else
					{
						return hitPoint;
					}
				}
				if (!snap)
				{
					return TransformUIPoint(rayHit.InnerHit.PointHit.ToPoint3D());
				}
				if (!usePointSnappingTree)
				{
					return TransformUIPoint(modelTransform.Transform(GetNearestPointInTriangle(rayHit)));
				}
				return _editor._pointSnapping[TransformUIPoint(modelTransform.Transform(GetNearestPointInTriangle(rayHit)))];
			}

			/// <summary>
			/// For triangle hits, the two highest-weighted vertices define a line and the hit point
			/// is dropped perpendicularly onto it, so the result lies on that line. hitObject
			/// defaults to null and is only checked for the point-mesh case.
			/// </summary>
			private Point PickPointOnEdge(ConnectedRayHitTestResult rayHit, object hitObject = null)
			{
				if (rayHit is null)
				{
					return null;
				}
				if (hitObject is IPointMesh point)
				{
					return point.Point;
				}
				var modelTransform = ((Element3D)rayHit.Model).Transform;
				if (rayHit.InnerHit is LineHitTestResult rayHit2)
				{
					var edge = GetLineHitEdge(rayHit);
					return edge.StartPoint + (edge.ToVector3d() * rayHit2.LineHitPointScalar);
				}
				List<Point> triangle = GetPointsInTriangleOrderedByWeight(rayHit).Select(p => modelTransform.Transform(p)).Select(p => p.ToValtenia()).Take(2).ToList();
				return TransformUIPoint(rayHit.InnerHit.PointHit.ToPoint3D().ToValtenia().PerpendicularOn(new Line(triangle[0], triangle[1])).EndPoint);
			}
			/// <summary>
			/// Control takes priority over Shift and picks on an edge; Shift alone picks freely; no
			/// modifier snaps onto a point. A null rayHit returns null here before any dispatch.
			/// </summary>
			protected Point PickPoint(ConnectedRayHitTestResult rayHit, Keys modifierKeys, bool usePointSnappingTree = true)
			{
				if (rayHit is null)
				{
					return null;
				}
				if (rayHit.ConnectedObject is IPointMesh pointMesh)
				{
					return pointMesh.Point;
				}
				if (modifierKeys.HasFlag(Keys.Control))
				{
					return PickPoint(rayHit, PointPick.OnEdge, usePointSnappingTree);
				}
				else if (modifierKeys.HasFlag(Keys.Shift))
				{
					return PickPoint(rayHit, PointPick.Free, usePointSnappingTree);
				}
				else
				{
					return PickPoint(rayHit, PointPick.OnPoint, usePointSnappingTree);
				}
			}

			/// <summary>
			/// Maps a tooltip location to a signed copy of HintOffset. Fixed, RightBottom,
			/// BottomCenter, BottomRight, TopCenter and any unlisted value fall through to the zero
			/// point. With the default 40,40, RightCenter gives (40,-40).
			/// </summary>
			protected System.Drawing.Point GetEffectiveHintOffset(ToolTipLocation location)
			{
				switch (location)
				{
				case ToolTipLocation.Fixed:
					break;
				case ToolTipLocation.RightTop:
					return new System.Drawing.Point(HintOffset.X, 0);
				case ToolTipLocation.RightCenter:
					return new System.Drawing.Point(HintOffset.X, -HintOffset.Y);
				case ToolTipLocation.RightBottom:
					break;
				case ToolTipLocation.LeftCenter:
					return new System.Drawing.Point(-HintOffset.X, -HintOffset.Y);
				case ToolTipLocation.LeftTop:
					return new System.Drawing.Point(-HintOffset.X, 0);
				case ToolTipLocation.LeftBottom:
					return new System.Drawing.Point(HintOffset.X, HintOffset.Y);
				case ToolTipLocation.BottomCenter:
					break;
				case ToolTipLocation.BottomLeft:
					return new System.Drawing.Point(0, -HintOffset.Y);
				case ToolTipLocation.BottomRight:
					break;
				case ToolTipLocation.TopCenter:
					break;
				case ToolTipLocation.TopLeft:
					return new System.Drawing.Point(0, HintOffset.Y);
				case ToolTipLocation.TopRight:
					return new System.Drawing.Point(-HintOffset.X, HintOffset.Y);
				default:
					break;
				}
				return new System.Drawing.Point();

			}

			/// <summary>
			/// rayHit must not be null here, since ConnectedObject is read first. OnEdge does not
			/// use usePointSnappingTree, and values outside the three modes throw
			/// ArgumentException.
			/// </summary>
			protected Point PickPoint(ConnectedRayHitTestResult rayHit, PointPick pickMode, bool usePointSnappingTree = true)
			{
				if (rayHit.ConnectedObject is IPointMesh pointMesh)
				{
					return pointMesh.Point;
				}
				switch (pickMode)
				{
					case PointPick.Free:
						return PickPoint(rayHit, false, usePointSnappingTree);
					case PointPick.OnPoint:
						return PickPoint(rayHit, true, usePointSnappingTree);
					case PointPick.OnEdge:
						return PickPointOnEdge(rayHit);
					default:
						throw new ArgumentException("Unpossible");
				}
			}

			/// <summary>
			/// Builds the edge from the two highest-weighted vertices after the model transform,
			/// without TransformUIPoint; fewer than two positions makes the indexing throw.
			/// </summary>
			protected Edge GetNearestEdge(ConnectedRayHitTestResult rayHit)
			{
				var modelTransform = ((Element3D)rayHit.Model).Transform;
				var positions = rayHit.HitPositionsOrderedByWeights();
				List<Point> edgePoints = positions.Select(v => modelTransform.Transform(v.ToPoint3D()).ToValtenia()).Take(2).ToList();
				return new Edge(edgePoints[0], edgePoints[1]);
			}

			/// <summary>
			/// Virtual selectables build the triangle from the three hit vertices converted
			/// straight to editor coordinates. Every other hit goes through the editor's
			/// _pointSnapping, so the triangle reuses snapped points.
			/// </summary>
			protected Triangle GetTriangle(ConnectedRayHitTestResult rayHit)
			{
				if (rayHit.ConnectedObject is IGraphicsSelectable selectable)
				{
					if (selectable.Category.HasFlag(SelectionCategories.Virtual))
					{
						var modelTransform = ((Element3D)rayHit.Model).Transform;
						return new Triangle(
							TransformUIPoint(modelTransform.Transform(rayHit.Geometry.Positions[rayHit.InnerHit.TriangleIndices.Item1].ToPoint3D())),
							TransformUIPoint(modelTransform.Transform(rayHit.Geometry.Positions[rayHit.InnerHit.TriangleIndices.Item2].ToPoint3D())),
							TransformUIPoint(modelTransform.Transform(rayHit.Geometry.Positions[rayHit.InnerHit.TriangleIndices.Item3].ToPoint3D()))
							);
					}
				}
				return GetTriangle(rayHit, _editor._pointSnapping);
			}

			/// <summary>
			/// For each vertex, the geometry position is looked up by the hit's triangle index,
			/// then model-transformed, converted with TransformUIPoint and looked up in snapping.
			/// Passing a different LazySnapping snaps against that point set instead.
			/// </summary>
			protected Triangle GetTriangle(ConnectedRayHitTestResult rayHit, LazySnapping snapping)
			{
				var modelTransform = ((Element3D)rayHit.Model).Transform;
				return new Triangle(
					snapping[TransformUIPoint(modelTransform.Transform(rayHit.Geometry.Positions[rayHit.InnerHit.TriangleIndices.Item1].ToPoint3D()))],
					snapping[TransformUIPoint(modelTransform.Transform(rayHit.Geometry.Positions[rayHit.InnerHit.TriangleIndices.Item2].ToPoint3D()))],
					snapping[TransformUIPoint(modelTransform.Transform(rayHit.Geometry.Positions[rayHit.InnerHit.TriangleIndices.Item3].ToPoint3D()))]
					);
			}
		}
	}
}
