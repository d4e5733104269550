/*
 * Turns the viewer's model list into Helix scene objects and handles the view combo box, keyboard
 * shortcuts and hit lookup. LoadModels walks ViewerInterface.NewListOfModel once per layer. For
 * each model it builds a material from the model's opacity and colour, then sends the model to a
 * loader chosen by its type. The edge, point and billboard loaders shift coordinates by the base
 * point and scale Z by _scaleZ. Each wraps its drawables in a group from the model's GroupSpace,
 * passes that group to AddToLookup and adds it to view.Items. TryGetModel resolves a hit element
 * back to a model through _modelToViewerModel, walking up parents, so hits can yield the model's
 * ConnectedObject.
 */
using solvino.drareTra;
using solvino.lorlaZa;
using lorlaZa;
using fennoNor;
using fennoNor.garvotor_customComparer;
using static zalroRia.TriangulationNeighbourTool;
using HelixToolkit.Wpf.SharpDX;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using Material = HelixToolkit.Wpf.SharpDX.Material;
using GeometryModel3D = HelixToolkit.Wpf.SharpDX.GeometryModel3D;
using PenDashStyle = System.Drawing.Drawing2D.DashStyle;

namespace alveRo;

public partial class Control3D : UserControl, IDisposable
{
	/// <summary>
	/// generate lines from an edge collection
	/// </summary>
	/// <param name="edges">edges to use</param>
	private void LoadEdgeCollection(ViewerModelEdgeCollection3D edges)
	{
		// An empty collection adds nothing to the view, not even an empty group, and is never
		// passed to AddToLookup.
		if (edges.Edges.Count == 0)
		{
			return;
		}
		// Coordinates are shifted by the negated base point before being turned into
		// single-precision vectors, keeping values near the origin where float precision is
		// enough. Z is shifted by BaseZ / _scaleZ, which the Z scale turns into BaseZ, so the
		// result is scaled then shifted like triangles.
		Vector3D baseVec = new Vector3D(0.0 - BaseX, 0.0 - BaseY, 0.0 - BaseZ / _scaleZ);
		Transform3DGroup transform = Transforms3D.Group(Transforms3D.Scale(1.0, 1.0, _scaleZ));
		LineGeometry3D geometry = new LineGeometry3D
		{
			Positions = new Vector3Collection(),
			Indices = new IntCollection()
		};
		// Shifted endpoints are keyed by their exact (X, Y, Z) tuple, so edges that share a point
		// reuse one vertex; there is no tolerance, and points that differ only slightly get
		// separate vertices.
		Dictionary<Point3D, int> edgeMap = new Dictionary<Point3D, int>(ProxyEqualityComparer.Create((Point3D p) => (p.X, p.Y, p.Z)));
		// Each edge appends exactly two indices, so Indices holds segment pairs: edges A-B and B-C
		// give Positions [A, B, C] and Indices [0, 1, 1, 2].
		foreach (var edge in edges.Edges)
		{
			Point3D p2 = edge.Item1;
			Point3D p3 = edge.Item2;
			Point3D v1 = p2 + baseVec;
			Point3D v2 = p3 + baseVec;
			if (!edgeMap.TryGetValue(v1, out var index))
			{
				index = geometry.Positions.Count;
				geometry.Positions.Add(v1.ToVector3());
				edgeMap.Add(v1, index);
			}
			if (!edgeMap.TryGetValue(v2, out var index2))
			{
				index2 = geometry.Positions.Count;
				geometry.Positions.Add(v2.ToVector3());
				edgeMap.Add(v2, index2);
			}
			geometry.Indices.Add(index);
			geometry.Indices.Add(index2);
		}
		geometry.UpdateBounds();
		geometry.UpdateOctree();
		GeometryModel3D drawableGeometry;
		// Only solid lines without arrows use the plain colour-and-thickness model; any dash style
		// or arrow tip needs a LineMaterial that carries a dash texture.
		if (edges.DashStyle == PenDashStyle.Solid && edges.ArrowTip == ArrowTips.None)
		{
			// Every line is tagged Line; collections that are not relevant to the base plate also
			// get IgnoredByBasePlate.
			VisibilityTag tags2 = (edges.BasePlateRelevant ? VisibilityTag.None : VisibilityTag.IgnoredByBasePlate);
			// Hit testing is on only when a connected object exists, since hits are resolved back
			// to it. HitTestThickness never drops below 1, so a line of thickness 0.5 is still
			// picked with width 1.
			bool hitTestEnabled = edges.ConnectedObject != null;
			LineGeometryModel3D line3DGeometryModel = new LineGeometryModel3D
			{
				Geometry = geometry,
				Color = edges.Color.ToMediaColor(),
				Thickness = edges.Thickness,
				IsHitTestVisible = hitTestEnabled,
				HitTestThickness = Math.Max(1.0, edges.Thickness),
				Transform = transform,
				FixedSize = edges.FixedSize,
				Tag = VisibilityTag.Line | tags2,
				PostEffects = (edges.XRay ? EffectXRayLineName : null),
				Name = "LineGeometric"
			};
			drawableGeometry = line3DGeometryModel;
		}
		else
		{
			LineMaterial material;
			// Tail and HeadAndTail share the head-and-tail material; Head alone gets the head-only
			// material, and None with a dash style gets a plain textured line.
			if (edges.ArrowTip == ArrowTips.Tail || edges.ArrowTip == ArrowTips.HeadAndTail)
			{
				LineArrowHeadTailMaterial headTailArrowMaterial = new LineArrowHeadTailMaterial();
				headTailArrowMaterial.Texture = GetDashStyleTexture(edges.DashStyle);
				headTailArrowMaterial.Color = edges.Color.ToMediaColor();
				headTailArrowMaterial.Thickness = edges.Thickness;
				headTailArrowMaterial.TextureScale = 0.4;
				headTailArrowMaterial.FixedSize = edges.FixedSize;
				headTailArrowMaterial.ArrowSize = edges.ArrowSize;
				material = headTailArrowMaterial;
			}
			else if (edges.ArrowTip == ArrowTips.Head)
			{
				LineArrowHeadMaterial headArrowMaterial = new LineArrowHeadMaterial();
				headArrowMaterial.Texture = GetDashStyleTexture(edges.DashStyle);
				headArrowMaterial.Color = edges.Color.ToMediaColor();
				headArrowMaterial.Thickness = edges.Thickness;
				headArrowMaterial.TextureScale = 0.4;
				headArrowMaterial.FixedSize = edges.FixedSize;
				headArrowMaterial.ArrowSize = edges.ArrowSize;
				material = headArrowMaterial;
			}
			else
			{
				LineMaterial lineMaterial = new LineMaterial();
				lineMaterial.Texture = GetDashStyleTexture(edges.DashStyle);
				lineMaterial.Color = edges.Color.ToMediaColor();
				lineMaterial.Thickness = edges.Thickness;
				lineMaterial.TextureScale = 0.4;
				lineMaterial.FixedSize = edges.FixedSize;
				material = lineMaterial;
			}
			VisibilityTag tags2 = (edges.BasePlateRelevant ? VisibilityTag.None : VisibilityTag.IgnoredByBasePlate);
			bool hitTestEnabled = edges.ConnectedObject != null;
			LineMaterialGeometryModel3D drawableLineGeometry = new LineMaterialGeometryModel3D
			{
				Geometry = geometry,
				Material = material,
				IsHitTestVisible = hitTestEnabled,
				HitTestThickness = Math.Max(1.0, edges.Thickness),
				Transform = transform,
				Tag = (VisibilityTag.Line | tags2),
				PostEffects = (edges.XRay ? EffectXRayLineName : null),
				Name = "LineGeometric"
			};
			drawableGeometry = drawableLineGeometry;
		}
		UpdateVisibility(drawableGeometry);
		// The drawable goes into a group from the collection's GroupSpace. That group, not the
		// drawable, is passed to AddToLookup and added to the view, and TryGetModel's walk through
		// Parent can reach it from a hit child.
		GroupModel3D groupModel = edges.GroupSpace.CreateGroup();
		UpdateTopMostGroup(groupModel);
		groupModel.Children.Add(drawableGeometry);
		geometry.UpdateBounds();
		AddToLookup(edges, groupModel);
		view.Items.Add(groupModel);
	}

	/// <summary>
	/// generate points from a point collection
	/// </summary>
	/// <param name="points">points to use</param>
	private void LoadPointCollection(ViewerModelPointCollection3D points)
	{
		// As with edges, an empty collection creates no group and no lookup entry.
		if (points.Points.Count == 0)
		{
			return;
		}
		Vector3D baseVec = new Vector3D(0.0 - BaseX, 0.0 - BaseY, 0.0 - BaseZ / _scaleZ);
		Transform3DGroup transform = Transforms3D.Group(Transforms3D.Scale(1.0, 1.0, _scaleZ));
		PointGeometry3D geometry = new PointGeometry3D
		{
			Positions = new Vector3Collection(points.Points.Select((Point3D p) => (p + baseVec).ToVector3())),
			Indices = new IntCollection(Enumerable.Range(0, points.Points.Count))
		};
		geometry.UpdateOctree();
		geometry.UpdateBounds();
		VisibilityTag tags2 = (points.BasePlateRelevant ? VisibilityTag.None : VisibilityTag.IgnoredByBasePlate);
		PointGeometryModel3D pointGeometryModel = new PointGeometryModel3D
		{
			Geometry = geometry,
			Color = points.Color.ToMediaColor(),
			IsHitTestVisible = points.ConnectedObject != null,
			HitTestThickness = Math.Max(5.0, points.Radius * 2.0),
			Size = new Size(points.Radius * 2.0, points.Radius * 2.0),
			Transform = transform,
			Tag = (VisibilityTag.Point | tags2),
			Name = "PointGeometric"
		};
		PointGeometryModel3D drawablePoints = pointGeometryModel;
		UpdateVisibility(drawablePoints);
		// Each point also gets a white label with its original coordinates to one decimal, placed
		// at the shifted position with Z scaled directly, since unlike the points this text model
		// gets no transform.
		BillboardText3D billboardText = new BillboardText3D
		{
			TextInfo = new ObservableCollection<TextInfo>(points.Points.Select((Point3D p) => new TextInfo($"{p:F1}", new Point3D(p.X + baseVec.X, p.Y + baseVec.Y, (p.Z + baseVec.Z) * _scaleZ).ToVector3())
			{
				// Labels are opaque white.
				Foreground = new SharpDX.Color4(1f, 1f, 1f, 1f)
			}).ToList())
		};
		billboardText.UpdateBounds();
		billboardText.UpdateOctree();
		BillboardTextModel3D billboardTextGeometryModel = new BillboardTextModel3D
		{
			Geometry = billboardText,
			FixedSize = true,
			IsHitTestVisible = false,
			Tag = (VisibilityTag.Point | VisibilityTag.BillboardText | VisibilityTag.VertexHeight)
		};
		BillboardTextModel3D billboardTextDrawable = billboardTextGeometryModel;
		UpdateVisibility(billboardTextDrawable);
		GroupModel3D groupModel = points.GroupSpace.CreateGroup();
		UpdateTopMostGroup(groupModel);
		groupModel.Children.Add(drawablePoints);
		groupModel.Children.Add(billboardTextDrawable);
		AddToLookup(points, groupModel);
		view.Items.Add(groupModel);
	}

	/// <summary>
	/// generate the billboard for a object
	/// </summary>
	/// <param name="billboard">object with texts and images to show</param>
	private void LoadBillboard(ViewerModelBillboard billboard)
	{
		// Texts and images are each shown only when present and enabled in the view model; if
		// neither applies, no group is created.
		bool showTexts = billboard.Texts != null && billboard.Texts.Count > 0 && _viewModel.EnableBillboardTexts;
		bool showImages = billboard.Images != null && billboard.Images.Count > 0 && _viewModel.EnableBillboardImages;
		if (!showTexts && !showImages)
		{
			return;
		}
		GroupModel3D groupModel = billboard.GroupSpace.CreateGroup();
		UpdateTopMostGroup(groupModel);
		if (showTexts)
		{
			BillboardText3D billboardText = new BillboardText3D();
			foreach (ViewerTextInfo item in billboard.Texts)
			{
				// Position is recomputed from the double-precision origin each time and written
				// back into the item. The Z is scaled, then shifted by the full BaseZ, which
				// matches the edge transform. For example, Z 100, _scaleZ 2 and BaseZ 50 give 150.
				Point3D p1 = item.OriginDoublePrecision;
				p1.Z *= _scaleZ;
				p1.Offset(0.0 - BaseX, 0.0 - BaseY, 0.0 - BaseZ);
				item.Origin = p1.ToVector3();
				billboardText.TextInfo.Add(item);
			}
			billboardText.UpdateBounds();
			BillboardTextModel3D billboardTextGeometryModel = new BillboardTextModel3D
			{
				Geometry = billboardText,
				IsHitTestVisible = (billboard.ConnectedObject != null),
				Tag = (VisibilityTag.BillboardText | VisibilityTag.IgnoredByBasePlate),
				Name = "BillboardTextGeometric"
			};
			BillboardTextModel3D billboardTextModel = billboardTextGeometryModel;
			UpdateVisibility(billboardTextModel);
			groupModel.Children.Add(billboardTextModel);
		}
		if (showImages)
		{
			// Images take their texture from the billboard's TextureModel and are hosted in a
			// BillboardTextModel3D like the texts.
			BillboardImage3D billboardImage = new BillboardImage3D(billboard.TextureModel);
			foreach (ViewerImageInfo img in billboard.Images)
			{
				Point3D pos = img.OriginDoublePrecision;
				pos.Z *= _scaleZ;
				pos.Offset(0.0 - BaseX, 0.0 - BaseY, 0.0 - BaseZ);
				img.Position = pos.ToVector3();
				billboardImage.ImageInfos.Add(img);
			}
			billboardImage.UpdateBounds();
			billboardImage.UpdateOctree();
			// Texts keep the model's default FixedSize, while images set it to false explicitly.
			BillboardTextModel3D billboardImageGeometryModel = new BillboardTextModel3D
			{
				Geometry = billboardImage,
				IsHitTestVisible = (billboard.ConnectedObject != null),
				FixedSize = false,
				Tag = VisibilityTag.BillboardImage,
				Name = "BillboardTextGeometric"
			};
			BillboardTextModel3D billboardImageModel = billboardImageGeometryModel;
			UpdateVisibility(billboardImageModel);
			groupModel.Children.Add(billboardImageModel);
		}
		AddToLookup(billboard, groupModel);
		view.Items.Add(groupModel);
	}

	/// <summary>
	/// generate all models of the opaque or the transparent layer
	/// </summary>
	private void LoadModels(bool opaqueLayer)
	{
		// Called once per layer. contrast picks models with Opacity above 0.999 for the opaque
		// pass and below 0.999 for the transparent pass. Opacity 1.0 loads in the opaque pass and
		// 0.5 in the transparent one; exactly 0.999 matches neither.
		for (int i = 0; i < ViewerInterface.NewListOfModel.Count; i++)
		{
			ViewerModelBase model = ViewerInterface.NewListOfModel[i];
			bool contrast = (opaqueLayer ? (model.Opacity > 0.999) : (model.Opacity < 0.999));
			byte alpha2 = OpacityToAlphaByte(model.Opacity);
			SharpDX.Color4 color2 = System.Windows.Media.Color.FromArgb(alpha2, model.DisplayColor.R, model.DisplayColor.G, model.DisplayColor.B).ToColor4();
			// The material is built for every model, including types whose loaders below do not
			// take it.
			Material model_material = new PhongMaterial
			{
				DiffuseColor = color2,
				AmbientColor = color2,
				EnableFlatShading = _viewModel.EnableFlatShading
			}.AsFrozen();
			// With colouring by height, the Phong material is kept in _vertColorOriginals under
			// the new vertex-colour material, and the vertex-colour material is used instead.
			if (_viewModel.VertexColorByHeight)
			{
				VertColorMaterial vertMaterial = new VertColorMaterial();
				_vertColorOriginals.Add(vertMaterial, model_material);
				model_material = vertMaterial;
			}
			switch (model)
			{
			case ViewerModelTriangulationLine3D plainLineModel:
				if (contrast)
				{
					LoadLineMesh(plainLineModel, model_material);
				}
				break;
			case ViewerModelTriangulationContainer container:
				if (contrast)
				{
					// Containers pass their AdditionalOffsetZ; calculations pass 0 and use the
					// original triangles behind the neighbour list.
					LoadTriangulation(container, container.Triangulation.EnumerateAllTriangles().ToList(), model_material, container.AdditionalOffsetZ);
				}
				break;
			case ViewerModelTriangulationCalculation calca:
				if (contrast)
				{
					LoadTriangulation(calca, calca.Triangulation.NeighbourTriangleList.Select((NeighbourTriangle t) => t.Original).ToList(), model_material, 0.0);
				}
				break;
			// Prefabs and billboards load only in the transparent pass, and edges and points only
			// in the opaque pass, whatever their opacity. Calling LoadModels for both layers
			// therefore loads each of them exactly once.
			case ViewerModelPrefab prefab:
				if (!opaqueLayer)
				{
					LoadPrefab(prefab);
				}
				break;
			case ViewerModelEdgeCollection3D edgesCollection:
				if (opaqueLayer)
				{
					LoadEdgeCollection(edgesCollection);
				}
				break;
			case ViewerModelPointCollection3D pointsCollection:
				if (opaqueLayer)
				{
					LoadPointCollection(pointsCollection);
				}
				break;
			case ViewerModelBillboard billboard:
				if (!opaqueLayer)
				{
					LoadBillboard(billboard);
				}
				break;
			// Any other model type stops loading with an exception naming the type.
			default:
				throw new InvalidOperationException(model.GetType().ToString());
			}
		}
	}

	private byte OpacityToAlphaByte(double opacity)
	{
		// The cast truncates: opacity 1.0 gives 255 and 0.5 gives 127.
		return (byte)(opacity * 255.0);
	}

	/// <summary>
	/// preform a animation of a control
	/// </summary>
	/// <param name="value">start value</param>
	/// <param name="endvalue">end value</param>
	/// <param name="time">animation duration</param>
	/// <param name="animobj">object to animate</param>
	/// <param name="property">property to animate</param>
	/// <returns>the end value of the animation</returns>
	public double PeformAnimation(double value, double endvalue, double time, System.Windows.Controls.Control animobj, DependencyProperty property)
	{
		// AccelerationRatio receives the duration in seconds, and WPF accepts only 0 to 1 there;
		// the callers pass 0.1.
		DoubleAnimation anim = new DoubleAnimation(value, endvalue, new Duration(TimeSpan.FromSeconds(time)));
		anim.AccelerationRatio = time;
		// FillBehavior.Stop drops the animation once it ends. Callers assign the returned end
		// value to the property, so that value stays afterwards.
		anim.FillBehavior = FillBehavior.Stop;
		animobj.BeginAnimation(property, anim);
		return endvalue;
	}

	private void Grid_Loaded(object sender, RoutedEventArgs e)
	{
		// With hardware acceleration switched off for the project, the hosting window is set to
		// software rendering before Init runs.
		if (!WelvaNix.Projekt._isHardwareAcceleration)
		{
			HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
			source.CompositionTarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
		}
		Init();
	}

	private void comboBoxView_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		SetDisplayTransform(comboBoxView.SelectedIndex);
	}

	/// <summary>
	/// set a predifined camera position dependend on the index of the combobox
	/// </summary>
	/// <param name="index">isometric(0, 1) top(2) bottom(3) left(4) right(5) fore(6) back(7)</param>
	private void SetDisplayTransform(int index)
	{
		// The default Isometric_MMP covers index 0, index 1 and any index outside 0-7, such as -1
		// when the selection is cleared.
		Control3D.CameraController.eCameraViews newView = Control3D.CameraController.eCameraViews.Isometric_MMP;
		switch (index)
		{
		case 1:
			newView = Control3D.CameraController.eCameraViews.Isometric_MMP;
			break;
		case 2:
			newView = Control3D.CameraController.eCameraViews.Top;
			break;
		case 3:
			newView = Control3D.CameraController.eCameraViews.Bottom;
			break;
		case 4:
			newView = Control3D.CameraController.eCameraViews.Left;
			break;
		case 5:
			newView = Control3D.CameraController.eCameraViews.Right;
			break;
		case 6:
			newView = Control3D.CameraController.eCameraViews.Fore;
			break;
		case 7:
			newView = Control3D.CameraController.eCameraViews.Back;
			break;
		}
		Control3D.CameraController.SetCameraView(view, newView, 500.0);
	}

	private void comboBoxView_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
	{
		// isMoveActive stays false while the pointer is over the combo box and is set back on
		// leave. The box fades to full opacity on enter and back to 0.4 on leave.
		isMoveActive = false;
		comboBoxView.Opacity = PeformAnimation(comboBoxView.Opacity, 1.0, 0.1, comboBoxView, UIElement.OpacityProperty);
	}

	private void comboBoxView_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
	{
		isMoveActive = true;
		comboBoxView.Opacity = PeformAnimation(comboBoxView.Opacity, 0.4, 0.1, comboBoxView, UIElement.OpacityProperty);
	}

	private void Grid_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
	{
		switch (e.Key)
		{
		// Escape cancels through the local graphic window interface. A zooms to extents with an
		// animation time of 200, and H and Home both return the view to home.
		case Key.Escape:
			LocalGraphicWindowInterface3D._Instance.SetCancelledByRightMouseClick();
			break;
		case Key.A:
			view.ZoomExtents(200.0);
			break;
		case Key.H:
		case Key.Home:
			PerformViewToHome();
			break;
		}
	}

	/// <summary>
	/// The object connected to the hit element's model; false when there is none or the filter
	/// (null accepts all) rejects it.
	/// </summary>
	private bool TryGetConnectedObject(HitTestResult hit, out object connectedObject, Func<object, bool> connectedObjectFilter)
	{
		connectedObject = null;
		// Returns false, with connectedObject left null, when the hit is null, its ModelHit is not
		// an Element3D, no model is found, or the model has no connected object.
		if (!TryGetModel(hit?.ModelHit as Element3D, out ViewerModelBase model) || model?.ConnectedObject == null)
		{
			return false;
		}
		if (connectedObjectFilter != null && !connectedObjectFilter(model.ConnectedObject))
		{
			return false;
		}
		connectedObject = model.ConnectedObject;
		return true;
	}

	private object GetConnectedObject(ClosestVertexResult result)
	{
		// Resolves the same way as TryGetConnectedObject but without a filter, returning null when
		// no model is found.
		return TryGetModel(result.Model, out ViewerModelBase model) ? model?.ConnectedObject : null;
	}

	/// <summary>
	/// based on the pressed element in viewer obtain a model
	/// </summary>
	/// <param name="element">pressed element</param>
	/// <param name="model">model of the element</param>
	/// <returns>true at sucess else false</returns>
	private bool TryGetModel(Element3D element, out ViewerModelBase model)
	{
		model = null;
		if (element == null)
		{
			return false;
		}
		// The element itself is checked before its parent, so the nearest registered ancestor
		// wins. The walk ends at the first element whose Parent is not an Element3D.
		if (_modelToViewerModel.TryGetValue(element, out model))
		{
			return true;
		}
		if (element.Parent is Element3D parent)
		{
			return TryGetModel(parent, out model);
		}
		return false;
	}
}
