using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
using fennoNor;
using lorlaZa;
using DevExpress.XtraBars;

using valtenia;

using HelixToolkit.Wpf.SharpDX;
using SharpDX;
using System.Windows.Threading;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX.Model.Geometry;
using HelixToolkit.Wpf.SharpDX.Core;
using System.Windows.Media.Animation;
using SharpDX.Direct3D11;
using DevExpress.XtraEditors.Controls;
using GeometrieManager;
using DevExpress.XtraEditors;
using solvino.drareTra;
using Point = System.Windows.Point;
using Color = System.Windows.Media.Color;
using Matrix = System.Windows.Media.Matrix;
using Material = HelixToolkit.Wpf.SharpDX.Material;
using GeometryModel3D = HelixToolkit.Wpf.SharpDX.GeometryModel3D;
using MeshGeometry3D = HelixToolkit.Wpf.SharpDX.MeshGeometry3D;
using PerspectiveCamera = HelixToolkit.Wpf.SharpDX.PerspectiveCamera;
using HitTestResult = HelixToolkit.Wpf.SharpDX.HitTestResult;


namespace alveRo
{
	public partial class Control3D : System.Windows.Controls.UserControl, IDisposable
	{
		/// <summary>
		/// Returns false with testResult null when no hit passes both filters. A null filter
		/// accepts everything.
		/// </summary>
		public bool TryHitTestByPoint(int x, int y, out ConnectedRayHitTestResult testResult, Func<object, bool> connectedObjectFilter = null, Func<Element3D, bool> modelFilter = null, bool highlight = false)
		{
			if (connectedObjectFilter == null)
			{
				connectedObjectFilter = new Func<object, bool>(o => true);
			}

			if (modelFilter == null)
			{
				modelFilter = new Func<Element3D, bool>(o => true);
			}

			Func<HitTestResult, ConnectedRayHitTestResult> convertCallback =
				 hit =>
				 {
					 if (!TryGetConnectedObject(hit, out var connectedobj, null))
						 return null;
					 if (false == connectedObjectFilter(connectedobj))
						 return null;
					 if (false == modelFilter(hit.ModelHit as Element3D))
						 return null;

					 return new ConnectedRayHitTestResult(hit, connectedobj);
				 };

			// Hits are sorted nearest first and converted lazily, so the first hit that maps to a
			// connected object and passes both filters wins; closer hits that fail any check are
			// skipped, not reported.
			testResult = view
			  .FindHits(new SharpDX.Vector2((float)x, (float)y))
			  .OrderBy(r => r.Distance).Select(convertCallback)
			  .FirstOrDefault(r => r != null);


			// Highlighting only applies to GeometryModel3D hits; a null result or other element
			// type leaves the current highlight untouched.
			if (highlight && testResult?.InnerHit.ModelHit is GeometryModel3D geom)
			{
				SetHighlightedModel(geom);
			}

			return testResult != null;
		}

		// Input a global point, subtract the base point, scale the Z height
		public Point3D ToUiPoint(valtenia.VectorGeometry.Point p)
		{
			// Subtracting the base point first and then scaling Z means only the offset height is
			// exaggerated. Example: Z = 105, base Z = 100, ScaleZ = 3 gives 15.
			if (p == null)
				throw new ArgumentNullException(nameof(p));

			// camera view base
			p = p - BasePoint;


			// Height apply
			p.Z = p.Z * ScaleZ;

			return p.ToMediaPoint();
		}

		/// <summary>
		/// Returns null when no vertex passes the filter. Unlike TryHitTestByPoint, a null filter
		/// is rejected here instead of defaulting to accept all.
		/// </summary>
		public Point3D? GetClosestPoint(int x, int y, Func<object, bool> connectedObjectFilter)
		{
			if (connectedObjectFilter == null)
			{
				throw new ArgumentNullException(nameof(connectedObjectFilter));
			}

			Func<ClosestVertexResult, bool> filter = r =>
			{
				var connectedObject = GetConnectedObject(r);
				return connectedObjectFilter(connectedObject);
			};

			var tester = new Closest3DPointHitTester(view, 1000);
			var result = tester.CalculateMouseDownNearestPoint(new Vector2((float)x, (float)y), true, filter);

			var point = result.MouseDownNearestPoint3D;
			if (point == null) return null;

			// The point is returned in view coordinates; the base point is not added back and Z is
			// not unscaled.
			return point.Value.ToPoint3D();
		}

		private void InputHitTestResultCallback(ConnectedRayHitTestResult result)
		{
			// Select the model in the viewport
			SetSelectedModel(result.Model);
			System.Windows.Forms.Application.DoEvents();
			// The 300 ms block runs on the UI thread, so DoEvents just before it lets the
			// selection highlight render before the pause; without it the highlight would be set
			// and reset with no frame drawn in between.
			Thread.Sleep(300);
			ResetSelectedModel();

			// The hit point is in view coordinates, which are offset by the base point, so
			// BaseX/BaseY/BaseZ are added back to return a global point. Z is not divided by
			// ScaleZ, so with a height factor other than 1 the returned Z keeps the exaggeration.
			LocalGraphicWindowInterface3D._Instance.SetDataPerformPickPoint3D(
				result.InnerHit.PointHit.X + BaseX,
				result.InnerHit.PointHit.Y + BaseY,
				result.InnerHit.PointHit.Z + BaseZ,
				result.ConnectedObject);
		}
		private void button_Snapshot_Click(object sender, RoutedEventArgs e)
		{
			var dialog = new Microsoft.Win32.SaveFileDialog { Filter = "Bitmap (*.bmp)|*.bmp", DefaultExt = ".bmp" };
			if (dialog.ShowDialog() != true)
				return;

			RenderTargetBitmap bitmap = new RenderTargetBitmap(3000, 2000, 96, 96, PixelFormats.Pbgra32);
			bitmap.Render(view);

			BmpBitmapEncoder encoder = new BmpBitmapEncoder();
			encoder.Frames.Add(BitmapFrame.Create(bitmap));

			try
			{
				using (System.IO.Stream bitmapStream = System.IO.File.Create(dialog.FileName))
				{
					encoder.Save(bitmapStream);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private void comboBoxView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// cycle through camera view options! :)
			if (comboBoxView.SelectedIndex < comboBoxView.Items.Count - 1)
            {
				// Double-clicking steps to the next view and wraps from the last back to the
				// first.
				comboBoxView.SelectedIndex++;

			}
			else
            {
				comboBoxView.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Only one timer is ever created; repeated mouse moves while info is enabled just keep the
		/// existing 5 ms timer running.
		/// </summary>
		void StartMouseMoveTimer()
		{
			if (MouseMoveTimer == null)
			{
				MouseMoveTimer = new DispatcherTimer();
				MouseMoveTimer.Interval = TimeSpan.FromMilliseconds(5);
				MouseMoveTimer.Tick += MouseMoveTimer_Tick;
				MouseMoveTimer.Start();
			}
		}


		void StopMouseMoveTimer()
		{
			if (MouseMoveTimer != null)
			{
				MouseMoveTimer.Stop();
				// Clearing the reference lets StartMouseMoveTimer create a fresh timer next time.
				MouseMoveTimer = null;
			}
		}

		void MouseMoveTimer_Tick(object sender, EventArgs e)
		{
			PresentationSource source = PresentationSource.FromVisual(this);
			// The control can be ticked while not connected to a presentation source (for example
			// when unloaded); no transform is available then, so the tick is skipped.
			if (source == null)
			{
				return;
			}

			// Notice the way how we get the transform matrix
			Matrix m = source.CompositionTarget.TransformFromDevice;


			// If the mouse position changes much, then somewhere in the code make the prop first info be triggered!
			Point mosuePosRel = m.Transform(GetClientMousePosition());
			int posX = (int)mosuePosRel.X;
			int posY = (int)mosuePosRel.Y;


			// Positions are truncated to whole device-independent units, so a jitter of up to 2
			// units counts as standing still and keeps the pop-up open.
			double diffX = Math.Abs(MouseMoveTimerLastGlobalX - posX);
			double diffY = Math.Abs(MouseMoveTimerLastGlobalY - posY);


			// Any movement beyond the 2-unit tolerance hides the current pop-up and immediately
			// tries a new one at the last stored mouse position.
			if (diffX > 2 || diffY > 2)
			{
				MouseHoverStopDisplayInfo();

				StartMouseHoverTimer();
			}

			MouseMoveTimerLastGlobalX = posX;
			MouseMoveTimerLastGlobalY = posY;
		}

		public System.Windows.Point GetClientMousePosition()
		{
			var pos = System.Windows.Forms.Control.MousePosition;

			var mylocalPos = this.PointFromScreen(new Point(pos.X, pos.Y));

			return mylocalPos;
		}

		private void UserControl_MouseMove(object sender, MouseEventArgs e)
		{
			// This hover effect belongs to the scene hit test. 
			// It has nothing to do with the intersection polygon!

			// First: How long do we hover? We must calculate this by analysing the movement of the mouse since it is not part of the event args

			// With the mouse movemHide the passed time limit -> trigger the event to show the quick view pop up info
			if (UseObjectInfo)
			{
				StartMouseMoveTimer();
			}
			else
			{
				StopMouseMoveTimer();
			}

			DrawOnHoverEffects(e);

			if (isMoveActive)
			{
				oldmovepos = e.MouseDevice.GetPosition(this);
			}

			e.Handled = true;
		}


		void DrawOnHoverEffects(MouseEventArgs e)
		{
			if (_hoverEffect == HoverEffects.None)
				return;

			Point mousePos = e.GetPosition(this);

			if (!TryHitTestByPoint((int)mousePos.X, (int)mousePos.Y, out var testResult, null,
				m => m is MeshGeometryModel3D, false) || !(testResult.Geometry is MeshGeometry3D))
			{
				_hoverEffectsGroup.Visibility = Visibility.Collapsed;
				return;
			}

			// Activate hover effects
			_hoverEffectsGroup.Visibility = Visibility.Visible;

			var pos = testResult.InnerHit.Geometry.Positions;
			var idx = testResult.InnerHit.TriangleIndices;
			// HitPositionsOrderedByWeights is assumed to yield at least two positions; the nearest
			// edge uses the two most heavily weighted triangle corners.
			var nearestLineVertices = testResult.HitPositionsOrderedByWeights().Take(2).ToList();

			// Important: This represents the transformation that has lifted the geometry into the world coordinate system
			// By applying this transform to the hover effect models we duplicate the behavior of the original model 1:1 into the
			// hover effect models that are displayed when performing hover effect!!!
			var effectsModelTransform = testResult.InnerHit.ModelHit.Transform;

			if (_hoverEffect.HasFlag(HoverEffects.Triangle))
			{
				// Triangle
				_hoverEffectTriangle.Transform = effectsModelTransform;
				_hoverEffectTriangle.Geometry = new MeshGeometry3D
				{
					Positions = new Vector3Collection()
										{
											pos[idx.Item1], pos[idx.Item2], pos[idx.Item3]
										},
					Indices = new IntCollection(Enumerable.Range(0, 3))
				};

			}
			if (_hoverEffect.HasFlag(HoverEffects.Point))
			{
				// Points
				_hoverEffectPoint.Geometry = new PointGeometry3D
				{
					Positions = new Vector3Collection()
										{
											testResult.InnerHit.PointHit
										},
					Indices = new IntCollection()
										{
											0
										},

				};

			}
			if (_hoverEffect.HasFlag(HoverEffects.TriangleFrame))
			{
				// Triangle frame
				_hoverEffectTriangleFrame.Transform = effectsModelTransform;
				// Indices 0-1, 1-2, 2-0 draw the triangle's three edges as a closed frame.
				_hoverEffectTriangleFrame.Geometry = new LineGeometry3D
				{
					Positions = new Vector3Collection()
									  {
											pos[idx.Item1], pos[idx.Item2], pos[idx.Item3]
									  },
					Indices = new IntCollection()
									  {
											0, 1, 1, 2, 2, 0
									  },

				};
			}
			if (_hoverEffect.HasFlag(HoverEffects.NearestEdge))
			{

				// Nearest edge
				_hoverEffectNearestEdge.Transform = effectsModelTransform;
				_hoverEffectNearestEdge.Geometry = new LineGeometry3D
				{
					Positions = new Vector3Collection()
									  {
											nearestLineVertices[0],
											nearestLineVertices[1],
									  },
					Indices = new IntCollection()
									  {
											0, 1
									  },

				};
			}

			if (_hoverEffect.HasFlag(HoverEffects.Model))
			{
				// Whole model
				_hoverEffectModel.Transform = effectsModelTransform;
				_hoverEffectModel.Geometry = testResult.Geometry;

			}
		}

		// This is performed when a DispatcherTimer has triggerd a MouseHover timer
		void StartMouseHoverTimer()
		{
			// Convert mouse position to Point
			var mouseScreenPos = oldmovepos;

			// If this event has already been triggered once, ignore
			if (_displayInfoIsRunning == true)
			{
				return;
			}

			if (!TryHitTestByPoint((int)mouseScreenPos.X, (int)mouseScreenPos.Y, out ConnectedRayHitTestResult testResult))
				return;


			MouseHoverHitTestResultCallback(testResult);
		}

		public void MouseHoverHitTestResultCallback(ConnectedRayHitTestResult result)
		{
			// Select the model in the viewport
			if (_displayInfoIsRunning)
			{
				return;
			}

			SetHighlightedModel(result.Model);
			MouseHoverStartDisplayInfo(result.ConnectedObject);

		}

		/// <summary>
		/// Restores whichever property Highlight replaced, by model type, and clears the reference
		/// so a second reset does nothing.
		/// </summary>
		void ResetHighlight(ref GeometryModel3D model, ref Color prevCol, ref Material prevMaterial)
		{
			switch (model)
			{
				case MeshGeometryModel3D m:
					m.Material = prevMaterial;
					break;
				case LineGeometryModel3D m:
					m.Color = prevCol;
					break;
				case LineMaterialGeometryModel3D m:
					m.Material = prevMaterial;
					break;
				case PointGeometryModel3D m:
					m.Color = prevCol;
					break;
				case BillboardTextModel3D m:
					break;
				default:
					break;
			}

			model = null;
		}
		void SetHighlightedModel(GeometryModel3D model)
		{
			Highlight(model, ref _highlightedModel, ref _highlightedPrevColor, ref _highlightedPrevMaterial);
		}

		void ResetHighlightedModel()
		{
			ResetHighlight(ref _highlightedModel, ref _highlightedPrevColor, ref _highlightedPrevMaterial);
		}

		void SetSelectedModel(GeometryModel3D model)
		{
			Highlight(model, ref _selectedModel, ref _selectedPrevColor, ref _selectedPrevMaterial);

		}
		void ResetSelectedModel()
		{
			ResetHighlight(ref _selectedModel, ref _selectedPrevColor, ref _selectedPrevMaterial);
		}

		/// <summary>
		/// The previous highlight is always undone first, so each slot (hover or selection) holds
		/// at most one changed model. For unsupported types it returns before storing the model, so
		/// nothing is recorded to reset.
		/// </summary>
		private void Highlight(GeometryModel3D geom, ref GeometryModel3D prevModel, ref Color prevColor, ref Material prevMaterial)
		{
			// Reset highlight if one is selected
			ResetHighlight(ref prevModel, ref prevColor, ref prevMaterial);

			switch (geom)
			{
				// MaterialGeometryModel3D is matched first, so mesh models arrive here;
				// ResetHighlight restores them through its MeshGeometryModel3D case.
				case MaterialGeometryModel3D m:

					// Write highlight color into sharpDX material!
					prevMaterial = m.Material;
					m.Material = _highlightMaterial;

					break;
				case LineGeometryModel3D m:
					prevColor = m.Color;
					m.Color = _highlightColor.ToColor();
					break;
				case LineMaterialGeometryModel3D m:
					prevMaterial = m.Material;
					// The material is cloned before recolouring so the shared original, kept in
					// prevMaterial for the reset, stays unchanged.
					var mat = (LineMaterial)m.Material.Clone();
					mat.Color = _highlightColor.ToColor();
					mat.Freeze();
					m.Material = mat;
					break;
				case PointGeometryModel3D m:
					prevColor = m.Color;
					m.Color = _highlightColor.ToColor();
					break;
				case BillboardTextModel3D m:
					break;
				default:
					return;
			}

			prevModel = geom;
		}

		// Starts the quick info display
		void MouseHoverStartDisplayInfo(object connectedobj)
		{
			// If this method is already executing once, do not execute it multiple times!
			if (_displayInfoIsRunning == true)
			{
				return;
			}

			// The flag is set before the try block, so a failure while building the pop-up still
			// blocks further pop-ups until MouseHoverStopDisplayInfo clears it.
			_displayInfoIsRunning = true;

			// Insert the new infoadorner
			try
			{
				if (localinfoadorner == null)
				{
					localinfoadorner = new DisplayInfoAdorner(this);
					// The adorner must not take hit tests, or it would cover the viewport under
					// the cursor and interfere with hover picking.
					localinfoadorner.IsHitTestVisible = false;
				}

				localinfoadorner.xc = oldmovepos.X;
				localinfoadorner.yc = oldmovepos.Y;
				localinfoadorner.message = fennoNor.selbeLor.ObjectInformationCallback.GetObjectName(connectedobj);

				// Insert our display info panel into the adorner layer of the current class
				AdornerLayer infoadornerlayer = AdornerLayer.GetAdornerLayer(this);
				infoadornerlayer.Add(localinfoadorner);

				localinfoadorner.Opacity = 0.5;

				DropShadowEffect ef = new DropShadowEffect();
				ef.BlurRadius = 10;
				ef.Opacity = 0.8;
				ef.RenderingBias = RenderingBias.Quality;
				localinfoadorner.Effect = ef;
			}
			catch (Exception ex)
			{
			}
		}


		private void MouseHoverStopDisplayInfo()
		{
			if (localinfoadorner != null)
			{
				AdornerLayer infoadornerlayer = AdornerLayer.GetAdornerLayer(this);
				if (infoadornerlayer == null)
				{
					// Without an adorner layer, the method returns before resetting the highlight
					// and the running flag, so both stay set.
					return;
				}

				infoadornerlayer.Remove(localinfoadorner);
				localinfoadorner = null;
			}

			ResetHighlightedModel();
			_displayInfoIsRunning = false;
		}

		private void button_ZOOMALL_Click(object sender, RoutedEventArgs e)
		{
			// IMPORTANT: DOES NOT WORK TO CALCULATE BOUNDING BOX IN THAT WAY (or maybe it does but work planes also matter here so the zoom will not work in that way. And they are part of the view3D.Renderables. So always use the _currentWorldBoundingBox)

			if (_currentWorldBounding != null)
			{
				// Zooms to the stored world bounds instead of the scene's own bounds, which would
				// also include work planes.
				view.ZoomExtents(_currentWorldBounding.Value, 0);
			}
			else
			{
				view.ZoomExtents(200);
			}
		}

		private void button_HOME_Click(object sender, RoutedEventArgs e)
		{
			PerformViewToHome();

		}


		/// <summary>
		/// Gets the bounding box for the given object where the return value con be null, null is returned when the object model is not matching and therfore cannot be extracted
		/// </summary>
		public BoundingBox? GetBoundingBox(object o)
		{
			if (!_objectToMesh.TryGetValue(o, out var meshes))
				return null;

			if (meshes.Count == 0)
				return null;

			var bounding = meshes[0].Bound;
			foreach (var mesh in meshes.Skip(1))
			{
				bounding = BoundingBox.Merge(bounding, mesh.Bound);
			}


			return bounding;
		}

		public bool TryZoomExtents(object o)
		{
			var bb = GetBoundingBox(o);

			if (bb == null)
				return false;

			ZoomExtents(new Rect3D(bb.Value.Minimum.ToPoint3D(), bb.Value.Size.ToSize3D()));
			return true;
		}

		public bool HasMesh(object o) => o != null && _objectToMesh.ContainsKey(o);



		// Call extent zoom
		public void ZoomExtents(Rect3D rect, double animationTime = 0)
		{
			view.ZoomExtents(rect, animationTime);

		} // ZoomExctents


		public void ZoomExtents(GeometrieManager.GeoExtents3D extents, double animationtime = 0)
		{
			// Subtract basepoint
			var bpoint = new GeoPoint3D(BasePoint);
			// Extents are moved by the base point to match view coordinates; Z is not scaled here
			// by ScaleZ.
			extents = new GeoExtents3D() { MinPoint = extents.MinPoint - bpoint, MaxPoint = extents.MaxPoint - bpoint };

			var minpos = extents.MinPoint;
			var rect = new Rect3D(
				new Point3D(minpos.X, minpos.Y, minpos.Z),
				new Size3D(extents.GetLength(), extents.GetWidth(), extents.GetHeight()));

			ZoomExtents(rect, animationtime);
		}

		private void PerformViewToHome()
		{
			try
			{
				var homeview = CameraController.eCameraViews.Isometric_MMP;
				CameraController.SetCameraView(view, homeview, 500);

				if (view.Camera is PerspectiveCamera cam)
				{
					// Resets a field of view that may have been changed, so the home view always
					// looks the same.
					cam.FieldOfView = 45;
				}
				view.ZoomExtents(200);
			}
			catch (Exception ex)
			{

			}
		}

		


		// Method used to alter the z coordinates of the objects in WF 
		private void comboBoxHeight_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Index 0 and any unknown index mean no exaggeration; indices 1 to 4 give factors
				// 2, 3, 5 and 10.
				_scaleZ = 1;
				if (comboBoxHeight.SelectedIndex == 1)
				{
					_scaleZ = 2;
				}
				else if (comboBoxHeight.SelectedIndex == 2)
				{
					_scaleZ = 3;
				}
				else if (comboBoxHeight.SelectedIndex == 3)
				{
					_scaleZ = 5;
				}
				else if (comboBoxHeight.SelectedIndex == 4)
				{
					_scaleZ = 10;
				}

				// All geometry must be rebuilt because ScaleZ is applied when points are converted
				// to view coordinates.
				SetGraphicToCompleteRebuild();
				view.ZoomExtents(200);
			}
			catch (Exception ex)
			{
			}
		}

		#region Event Handling Methods

		private void UserControl_DragEnter(object sender, System.Windows.DragEventArgs e)
		{

		}

		// Set focus to control
		private void UserControl_MouseEnter(object sender, MouseEventArgs e)
		{
			// Taking focus on enter lets keyboard and mouse-wheel input reach the viewport without
			// a click first.
			this.Focus();
		}

		// Start quickview info
		private void checkBox_INFO_Checked(object sender, RoutedEventArgs e)
		{
			UseObjectInfo = true;
		}


		// Stop quickview info
		private void checkBox_INFO_Unchecked(object sender, RoutedEventArgs e)
		{
			UseObjectInfo = false;

			// Stopping the timer before hiding the pop-up stops a pending tick from opening it
			// again.
			StopMouseMoveTimer();
			MouseHoverStopDisplayInfo();
		}

		#endregion // Event Handling Methods


	} // Class end
} // Namespace end

//*************************************************************************************
