/*
 * Builds the Helix SharpDX scene for the 3D control. It turns triangle lists, thick line segments
 * and prefab meshes into geometry models, adds them to the view's items, and registers each model
 * with its viewer model in _modelToViewerModel so that UpdateObjectToMeshMap can later group
 * meshes by connected object. Every coordinate path scales Z by _scaleZ and then subtracts BaseX,
 * BaseY and BaseZ. CalculateExtents sets the view model's base point from all models' extents.
 * Visibility and top-most handling follow flags on the view model.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Media3D;
using valtenia;
using HelixToolkit.Wpf.SharpDX;
using solvino.drareTra;
using solvino.lorlaZa;
using solvino.Properties;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions.Generic;
using FillMode = SharpDX.Direct3D11.FillMode;
using GeometryModel3D = HelixToolkit.Wpf.SharpDX.GeometryModel3D;
using Material = HelixToolkit.Wpf.SharpDX.Material;
using MeshGeometry3D = HelixToolkit.Wpf.SharpDX.MeshGeometry3D;
using Vector3 = SharpDX.Vector3;

namespace alveRo
{
	public partial class Control3D : UserControl, IDisposable
	{
		/// <summary>
		/// The child selector gives children only to GroupElement3D. Any other element yields an
		/// empty array, so descent stops there.
		/// </summary>
		IEnumerable<Element3D> GetWholeHierarchyInclusive(Element3D element)
			=> element.TraverseTreeStructure(
				e => e,
				e => (e as GroupElement3D)?.Children ?? Array.Empty<Element3D>());

		/// <summary>
		/// Rebuilds _objectToMesh from scratch. Every mesh geometry under a registered element is
		/// collected under that element's connected object, so several registered elements sharing
		/// one object merge into one list. The temporary dictionary reuses _objectToMesh's comparer
		/// so that grouping matches later lookups.
		/// </summary>
		void UpdateObjectToMeshMap()
		{
			_objectToMesh.Clear();
			IDictionary<object, List<MeshGeometry3D>> dictionary
				= new Dictionary<object, List<MeshGeometry3D>>(this._objectToMesh.Comparer);
			foreach (KeyValuePair<Element3D, ViewerModelBase> keyValuePair
				in this._modelToViewerModel)
			{
				// Viewer models without a connected object add nothing. Their meshes are also
				// created with IsHitTestVisible false.
				if (keyValuePair.Value.ConnectedObject is null)
				{
					continue;
				}

				foreach (Element3D element
					in this.GetWholeHierarchyInclusive(keyValuePair.Key))
				{
					// Line geometries and non-mesh geometries are skipped; only MeshGeometry3D
					// instances are mapped.
					if (!(element is GeometryModel3D geometry) ||
						!(geometry.Geometry is MeshGeometry3D mesh))
					{
						continue;
					}

					if (!dictionary.TryGetValue(keyValuePair.Value.ConnectedObject, out List<MeshGeometry3D> list))
					{
						list = new List<MeshGeometry3D>();
						dictionary.Add(keyValuePair.Value.ConnectedObject, list);
					}

					list.Add(mesh);
				}
			}

			// Lists are wrapped read-only before being stored, and objects that yielded no mesh
			// get no entry at all.
			this._objectToMesh.AddRange(
				dictionary.Select(kv => new KeyValuePair<object, IReadOnlyList<MeshGeometry3D>>(
					kv.Key,
					kv.Value.AsReadOnly())));
		}

		void LoadBasePlate(SharpDX.BoundingBox bounds)
		{
			LineBuilder builder = new LineBuilder();

			// A flat bounds box produces no grid and leaves BasePlateScale and _basePlate as they
			// were.
			if (bounds.Width == 0 || bounds.Height == 0)
			{
				return;
			}

			int count_x, count_y;
			float spacing_x, spacing_y, scale;

			// The shorter side gets 25 cells and fixes the cell size. The longer side gets as many
			// whole cells as fit. For example, width 50 and height 121 give scale 2, count_y 60
			// and spacing_y 120, so the grid stops 1 unit short of the bounds.
			if (bounds.Width < bounds.Height)
			{
				count_x = 25;
				spacing_x = bounds.Width;

				scale = bounds.Width / 25f;
				count_y = (int)(bounds.Height / scale);
				spacing_y = count_y * scale;
			}
			else
			{
				count_y = 25;
				spacing_y = bounds.Height;

				scale = bounds.Height / 25f;
				count_x = (int)(bounds.Width / scale);
				spacing_x = count_x * scale;
			}

			this._viewModel.BasePlateScale = scale;

			builder.AddGrid(BoxFaces.Bottom, count_x, count_y, spacing_x, spacing_y);
			LineGeometry3D geometry = builder.ToLineGeometry3D();

			this._basePlate.Geometry = geometry;

			// The grid is moved to the minimum corner of the bounds.
			this._basePlate.Transform = Transforms3D.Translate(bounds.Minimum.ToPoint3D());

			this.UpdateVisibility(this._basePlate);
		}

		bool CalculateExtents()
		{
			Point3D p1, p2;

			// The box starts inverted (minimum at MaxValue, maximum at MinValue) so that the first
			// model's extents replace it. Each model widens p1 and p2 by ref, taking _scaleZ into
			// account.
			p1 = new Point3D
			{
				X = double.MaxValue,
				Y = double.MaxValue,
				Z = double.MaxValue
			};
			p2 = new Point3D
			{
				X = double.MinValue,
				Y = double.MinValue,
				Z = double.MinValue
			};

			for (int i = 0; i < this.ViewerInterface.NewListOfModel.Count; ++i)
			{
				this.ViewerInterface.NewListOfModel[i].CalculateExtents(this._scaleZ, ref p1, ref p2);
			}

			// The base point is the midpoint of the box. With no models, p2 - p1 overflows to
			// negative infinity, so the midpoint is infinite. The method returns false when any of
			// BaseX, BaseY or BaseZ is infinite.
			this._viewModel.BasePoint = new valtenia.VectorGeometry.Point(
				(p2.X - p1.X) / 2 + p1.X,
				(p2.Y - p1.Y) / 2 + p1.Y,
				(p2.Z - p1.Z) / 2 + p1.Z);
			return !new[] { BaseX, BaseY, BaseZ }.Any(Double.IsInfinity);
		}

		void UpdateVisibility(Element3D element)
			=> element.Visibility = this._viewModel.GetVisible(element)
				? Visibility.Visible
				: Visibility.Collapsed;

		void UpdateTopMostGroup(GroupModel3D group)
		{
			// Only groups that currently have top-most enabled are switched off and remembered in
			// _disabledTopMostGroups, and only while the view model disallows top-most groups.
			if (!this._viewModel.AllowTopMostGroups &&
				group is TopMostGroup3D topMostGroup &&
				topMostGroup.EnableTopMost)
			{
				this._disabledTopMostGroups.Add(topMostGroup);
				topMostGroup.EnableTopMost = false;
			}
		}

		void AddToLookup(ViewerModelBase model, Element3D element)
		{
			// Registration comes first, then the viewer model is linked to its element.
			this._modelToViewerModel.Add(element, model);
			model.SetViewerConnections(element);
		}

		void LoadTriangle(MeshGeometry3D mesh, LineGeometry3D lines, ViewerModelBase viewmodel, Dictionary<Vector3, int> vertexBuffer,
			valtenia.VectorGeometry.Triangle tri, double zOffset)
		{
			// Triangles that are unused or invisible contribute no vertices.
			if (!tri.IsCurrentlyUsedTriangle || !tri.IsVisibleTriangle)
			{
				return;
			}

			Point3D p1 = tri.Vertex1.ToMediaPoint();
			Point3D p2 = tri.Vertex2.ToMediaPoint();
			Point3D p3 = tri.Vertex3.ToMediaPoint();

			// The order is fixed: Z offset, coordinate-system TransformOut, Z scaling, then base
			// offset. For example, with no coordinate system, Z 10, zOffset 0.5, _scaleZ 2 and
			// BaseZ 5, the result is (10.5 × 2) − 5 = 16.
			if (zOffset != 0.0)
			{
				p1.Z += zOffset;
				p2.Z += zOffset;
				p3.Z += zOffset;
			}

			if (viewmodel.CoordSys is { } csys)
			{
				csys.TransformOut(ref p1);
				csys.TransformOut(ref p2);
				csys.TransformOut(ref p3);
			}

			p1.Z *= this._scaleZ;
			p2.Z *= this._scaleZ;
			p3.Z *= this._scaleZ;

			p1.Offset(-this.BaseX, -this.BaseY, -this.BaseZ);
			p2.Offset(-this.BaseX, -this.BaseY, -this.BaseZ);
			p3.Offset(-this.BaseX, -this.BaseY, -this.BaseZ);

			Vector3 v1 = p1.ToVector3();
			Vector3 v2 = p2.ToVector3();
			Vector3 v3 = p3.ToVector3();

			// Both calls share vertexBuffer; the first also receives the line geometry.
			mesh.AddTriangle(lines, ref vertexBuffer, v1, v2, v3, tri);

			mesh.AddTriangle(ref vertexBuffer, v1, v2, v3, tri);
		}

		/// <summary>
		/// Unlike triangles, line endpoints get no Z offset and no coordinate-system transform,
		/// only Z scaling and the base offset. LineWidth is passed directly as the tube thickness.
		/// </summary>
		void LoadLineMesh(ViewerModelTriangulationLine3D viewLine, Material mat)
		{
			double thicknessInMM = viewLine.LineWidth;
			MeshGeometry3D builder
				= new MeshGeometry3D
				{
					Positions = new Vector3Collection(),
					Indices = new IntCollection()
				};

			Point3D p1 = viewLine.StartPoint.ToMediaPoint();
			Point3D p2 = viewLine.EndPoint.ToMediaPoint();

			p1.Z *= this._scaleZ;
			p2.Z *= this._scaleZ;

			p1.Offset(-this.BaseX, -this.BaseY, -this.BaseZ);
			p2.Offset(-this.BaseX, -this.BaseY, -this.BaseZ);

			builder.AddLine(
				p1.ToVector3(),
				p2.ToVector3(),
				thicknessInMM);

			// A line that produced no positions is dropped. Otherwise the model is added straight
			// to the view without a group.
			if (builder.Positions.Count > 0)
			{
				GeometryModel3D model = new MeshGeometryModel3D
				{
					Geometry = builder,
					Material = mat,
					Tag = VisibilityTag.Mesh,
					Name = "lineMesh",
					FillMode = this._viewModel.EnableTriangles ? FillMode.Solid : FillMode.Wireframe,
				};

				this.UpdateVisibility(model);

				this.view.Items.Add(model);
				this.AddToLookup(viewLine, model);
			}
		}

		void LoadTriangulation(
			ViewerModelBase viewerModel,
			IReadOnlyList<valtenia.VectorGeometry.Triangle> triangles,
			Material mat,
			double zOffset)
		{
			// An empty list returns early and adds nothing.
			if (triangles.Count == 0)
			{
				return;
			}

			MeshGeometry3D mesh
				= new MeshGeometry3D
				{
					Positions = new Vector3Collection(),
					Indices = new IntCollection()
				};
			LineGeometry3D lines
				= new LineGeometry3D
				{
					Positions = new Vector3Collection(),
					Indices = new IntCollection()
				};

			// Vertices are matched by their exact float X, Y and Z, so triangles sharing a corner
			// reuse one index.
			Dictionary<Vector3, int> vertexDictionary = new Dictionary<Vector3, int>(
				ProxyEqualityComparer.Create<Vector3, (float, float, float)>(p => (p.X, p.Y, p.Z)));

			foreach (valtenia.VectorGeometry.Triangle tri in triangles)
			{
				this.LoadTriangle(mesh, lines, viewerModel, vertexDictionary, tri, zOffset);
			}

			// If every triangle was skipped, no model is created.
			if (mesh.Positions.Count > 0)
			{
				lines.UpdateBounds();
				mesh.UpdateBounds();
				// Normals are computed only after all triangles have been added, so shared
				// vertices get their final normal.
				mesh.Normals = MeshGeometryHelper.CalculateNormals(mesh);

				GeometryModel3D geometry
					= new MeshGeometryModel3D
					{
						Geometry = mesh,
						Material = mat,
						IsHitTestVisible = viewerModel.ConnectedObject != null,
						Tag = VisibilityTag.Mesh,
						Name = "Mesh",
						RenderWireframe = this._viewModel.EnableWireFrames,
						FillMode = this._viewModel.EnableTriangles
							? FillMode.Solid
							: FillMode.Wireframe,
					};

				GroupModel3D group = new GroupModel3D();
				group.Children.Add(geometry);
				this.UpdateVisibility(geometry);
				this.UpdateTopMostGroup(group);

				// The group is registered rather than the mesh, so UpdateObjectToMeshMap finds the
				// mesh by walking into the group's children.
				this.AddToLookup(viewerModel, group);
				this.view.Items.Add(group);
			}
		}

		void LoadPrefab(ViewerModelPrefab prefab)
		{
			// A missing geometry or an empty mesh is skipped; a geometry of another type goes on.
			if (prefab.Geometry3D is null or MeshGeometry3D { Positions.Count: 0 })
			{
				return;
			}

			// Bounds and the octree are refreshed on the prefab's shared geometry before it is
			// attached.
			prefab.Geometry3D.UpdateBounds();
			prefab.Geometry3D.UpdateOctree();

			// CloneCurrentValue yields an unfrozen copy, so appending the scale and translation
			// leaves the prefab's own transform untouched.
			Transform3DGroup transform = prefab.Transform.CloneCurrentValue();
			// Scaling comes before translation here, so the base point's Z is not scaled; this
			// matches the triangle path, where Z is scaled before the offset.
			transform.Children.Add(
				new ScaleTransform3D(
					1,
					1,
					this._scaleZ));
			transform.Children.Add(
				new TranslateTransform3D(
					-this.BaseX,
					-this.BaseY,
					-this.BaseZ));
			// Freezing makes the finished transform immutable.
			transform.Freeze();

			GeometryModel3D geometry = new MeshGeometryModel3D
			{
				CullMode = prefab.CullMode,
				Material = prefab.Material,
				Geometry = prefab.Geometry3D,
				Transform = transform,
				IsHitTestVisible = prefab.ConnectedObject != null,
				DepthBias = prefab.DepthBias,
				IsTransparent = true,
				Tag = VisibilityTag.Mesh | VisibilityTag.Prefab,
				PostEffects = prefab.PostEffects,
				Name = "lineMesh",
				InvertNormal = prefab.FlipNormals,
				RenderWireframe = this._viewModel.EnableWireFrames,
				FillMode = this._viewModel.EnableTriangles ? FillMode.Solid : FillMode.Wireframe
			};

			this.UpdateVisibility(geometry);

			GroupModel3D group = prefab.GroupSpace.CreateGroup();
			// The top-most check runs on the group from GroupSpace before the mesh is added.
			this.UpdateTopMostGroup(group);
			group.Children.Add(geometry);

			this.view.Items.Add(group);
			this.AddToLookup(prefab, group);
		}

		#region DashStyleTextureMappings

		/// <summary>
		/// Each call builds a new TextureModel from a fresh memory stream of the matching resource.
		/// Any other DashStyle, such as Custom, throws ArgumentException.
		/// </summary>
		static TextureModel GetDashStyleTexture(DashStyle dashStyle)
			=> dashStyle switch
			{
				DashStyle.Dot => new TextureModel(solvino.Properties.Resources.Punkt.ToMemoryStream()),
				DashStyle.Dash => new TextureModel(solvino.Properties.Resources.Srich.ToMemoryStream()),
				DashStyle.DashDot => new TextureModel(solvino.Properties.Resources.StrichPunkt.ToMemoryStream()),
				DashStyle.DashDotDot => new TextureModel(solvino.Properties.Resources.StrichPunktPunkt.ToMemoryStream()),
				DashStyle.Solid => new TextureModel(solvino.Properties.Resources.Solid.ToMemoryStream()),
				_ => throw new ArgumentException("Unknown DashStyle.")
			};

		#endregion
	}
}
