/*
 * Draws an interactive view cube in the top right corner of a Skia point-cloud canvas and turns
 * mouse hover and clicks on it into view changes. NavigationCube builds a cube of edge 100 around
 * the world origin, six NavigationCubePlane faces with optional PNG images, and 28 hover targets:
 * eight corners, twelve edges, six faces and two buttons. On each frame drawObject first fixes the
 * screen offset of the cube centre. It then lets the faces decide their visibility with a
 * back-face test, and then draws the targets, which rely on that fresh visibility and on the
 * faces' screen outlines. MouseMoveEvent marks the nearest visible target near the cube as active,
 * and MouseDownEvent runs that target's function on the control.
 */
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using GeometrieManager;
using solsaBex;
using renreTra.DataStructures;
using renreTra.UserInterface;
using WelvaNix;
using Octree;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using static renreTra.UserInterface.GraphicControlSkiaPointCloud;
using Point = valtenia.VectorGeometry.Point;

namespace renreTra.DataStructures {

	/// <summary>
	/// Owns the cube geometry, the paints and the per-frame screen offsets. The nested face and
	/// selection classes read these through their parent reference, including its private fields.
	/// </summary>
	public class NavigationCube : garvotor_drawableObject {

		private ViewCoordinateSystem mViewCoordSys;

		/// <summary>
		/// Offsets added after the canvas transform so the cube's world origin lands at a fixed
		/// screen spot. They stay zero until the first visible draw and are recomputed on every
		/// visible drawObject call.
		/// </summary>
		private float mCanvasWidthAdd;
		private float mCanvasHeightAdd;
		/// <summary>
		/// Screen position of the cube centre. It is the reference for the hover radius and the
		/// anchor for the two buttons.
		/// </summary>
		private float mCanvasOriginX;
		private float mCanvasOriginY;

		/// <summary>
		/// Lengths by which highlight strokes are changed: edge/1.5 for corner arms and edge/4 for
		/// edge strokes. For an edge of 100 they are about 66.7 and 25.
		/// </summary>
		private double mCubeSelsel_length;
		private double mCubeSelsel_half_length;

		/// <summary>
		/// Dark green 1-pixel strokes used for the outlines of the faces.
		/// </summary>
		private SKPaint mCubeHandlePaint;
		private SKPaint mCubePlanePaint;
		/// <summary>
		/// Yellow-green thin stroke drawn first under each highlighted target.
		/// </summary>
		private SKPaint mCubeHighlightPaint;
		private SKPaint mCubeSelectedPaint;

		private NavigationCubePlane mCubePlaneFront;
		private NavigationCubePlane mCubePlaneBack;
		private NavigationCubePlane mCubePlaneLeft;
		private NavigationCubePlane mCubePlaneRight;
		private NavigationCubePlane mCubePlaneTop;
		private NavigationCubePlane mCubePlaneBottom;

		/// <summary>
		/// Target chosen by the latest MouseMoveEvent, or null. MouseDownEvent acts on it.
		/// </summary>
		private NavigationCubeSelectionBase mCubeSelHighlight;

		private NavigationCubeSelectionButton CubeSelButton1Pl;
		private NavigationCubeSelectionButton CubeSelButton1Pn;

		/// <summary>
		/// True while the mouse is inside the hover radius. The buttons are drawn only then, and
		/// leaving the radius clears all highlights once.
		/// </summary>
		private bool mMouseEnteredCubeArea;

		/// <summary>
		/// Every size in the widget derives from this edge length: corner coordinates, face inset,
		/// screen offsets, hover radius and button size.
		/// </summary>
		private double mCubeEdge = 100d;

		private List<Point> mCubePoints = new List<Point>();

		/// <summary>
		/// Corner names give the half of x, y and z each corner sits in: 0 for minus half an edge
		/// and 1 for plus half an edge, so mp101 is (50, -50, 50). Faces and selections keep
		/// references to these same objects.
		/// </summary>
		private Point mp000 = new Point();
		private Point mp100 = new Point();
		private Point mp010 = new Point();
		private Point mp110 = new Point();
		private Point mp001 = new Point();
		private Point mp101 = new Point();
		private Point mp011 = new Point();
		private Point mp111 = new Point();

		/// <summary>
		/// Drawn before mCubeSelections, because the selections read each face's visibility and
		/// screen outline from the same frame.
		/// </summary>
		private List<NavigationCubePlane> mCubePlanes = new List<NavigationCubePlane>();
		/// <summary>
		/// Hover candidates in list order. Because the comparison is a strict less-than, the
		/// earlier target keeps the highlight when two distances are equal.
		/// </summary>
		private List<NavigationCubeSelectionBase> mCubeSelections = new List<NavigationCubeSelectionBase>();

		/// <summary>
		/// When false, nothing is drawn and MouseMoveEvent reports no hit.
		/// </summary>
		private bool mIsVisible = true;

		public NavigationCube(ViewCoordinateSystem viewcs) {
			mViewCoordSys = viewcs;
			InitData();
		}


		public void ToggleVisibility() {
			mIsVisible = !mIsVisible;
		}

		/// <summary>
		/// Builds the paints, corners, faces and selections. The constructor calls it once, and
		/// each further call appends another set of faces and selections to the lists.
		/// </summary>
		public void InitData() {

			mCubeHandlePaint = new SKPaint {
				Color = SKColors.DarkGreen,
				Style = SKPaintStyle.Stroke,
				IsAntialias = true,
				StrokeWidth = 1,
				FilterQuality = SKFilterQuality.High
			};

			mCubeHighlightPaint = new SKPaint {
				Color = SKColors.YellowGreen,
				Style = SKPaintStyle.Stroke,
				IsAntialias = true,
				StrokeWidth = 1,
				FilterQuality = SKFilterQuality.High
			};

			// Thick blurred yellow stroke drawn over the highlight stroke, so an active target
			// shows a glow.
			mCubeSelectedPaint = new SKPaint {
				Color = SKColors.Yellow,
				Style = SKPaintStyle.Stroke,
				IsAntialias = true,
				StrokeWidth = 3,
				FilterQuality = SKFilterQuality.High,
				ImageFilter = SKImageFilter.CreateBlur(2, 2, null, null),
			};

			// Paint used only when drawing bitmaps, for the face images and the buttons.
			mCubePlanePaint = new SKPaint {
				IsAntialias = true,
				FilterQuality = SKFilterQuality.High,
			};

			// With an edge of 100 the corners sit at ±50 on each axis, so the cube is centred on
			// the world origin.
			double cubeedge_half = mCubeEdge / 2.0d;
			double cubeedge_minushalf = mCubeEdge / -2.0d;

			mCubeSelsel_length = mCubeEdge / 1.5d;
			mCubeSelsel_half_length = mCubeEdge / 4.0d;


			mp000.SetCoord(cubeedge_minushalf, cubeedge_minushalf, cubeedge_minushalf);
			mp100.SetCoord(cubeedge_half, cubeedge_minushalf, cubeedge_minushalf);
			mp010.SetCoord(cubeedge_minushalf, cubeedge_half, cubeedge_minushalf);
			mp110.SetCoord(cubeedge_half, cubeedge_half, cubeedge_minushalf);

			mp001.SetCoord(cubeedge_minushalf, cubeedge_minushalf, cubeedge_half);
			mp101.SetCoord(cubeedge_half, cubeedge_minushalf, cubeedge_half);
			mp011.SetCoord(cubeedge_minushalf, cubeedge_half, cubeedge_half);
			mp111.SetCoord(cubeedge_half, cubeedge_half, cubeedge_half);


			mCubePoints.Add(mp000);
			mCubePoints.Add(mp100);
			mCubePoints.Add(mp110);
			mCubePoints.Add(mp010);
			mCubePoints.Add(mp001);
			mCubePoints.Add(mp101);
			mCubePoints.Add(mp111);
			mCubePoints.Add(mp011);

			// Images come from the configuration folder. A missing file leaves that face or button
			// without an image instead of failing.
			string svgfolder = Path.Combine(Pfade._Instance._KonfigurationspfadMisc, "pictures_planes");
			
			string pathfiletop = Path.Combine(svgfolder, "plane_top.png");
			string pathfilebottom = Path.Combine(svgfolder, "plane_bottom.png");
			string pathfilefront = Path.Combine(svgfolder, "plane_front.png");
			string pathfileback = Path.Combine(svgfolder, "plane_back.png");
			string pathfileleft = Path.Combine(svgfolder, "plane_left.png");
			string pathfileright = Path.Combine(svgfolder, "plane_right.png");

			string pathfileSelSel1Plus = Path.Combine(svgfolder, "button1top.png");
			string pathfileSelSel1Minus = Path.Combine(svgfolder, "button1bottom.png");

			#region Cube Planes

			//Front
			mCubePlaneFront = new NavigationCubePlane(this, mp000, mp100, mp001, mp111, pathfilefront);

			//back
			mCubePlaneBack = new NavigationCubePlane(this, mp110, mp010, mp111, mp011, pathfileback);

			//left
			mCubePlaneLeft = new NavigationCubePlane(this, mp010, mp000, mp011, mp001, pathfileleft);

			//right
			mCubePlaneRight = new NavigationCubePlane(this, mp100, mp110, mp101, mp111, pathfileright);

			//top
			mCubePlaneTop = new NavigationCubePlane(this, mp001, mp101, mp011, mp111, pathfiletop);

			//bottom
			mCubePlaneBottom = new NavigationCubePlane(this, mp100, mp000, mp110, mp010, pathfilebottom);

			#endregion

			// Each face gets a corner, plus the neighbours that set its X and Y directions, and X
			// × Y points out of the cube in every case. For the front, +x and +z give -y at y =
			// -50. The back-face test in NavigationCubePlane.drawObject relies on that outward
			// normal.
			mCubePlanes.Add(mCubePlaneFront);
			mCubePlanes.Add(mCubePlaneBack);
			mCubePlanes.Add(mCubePlaneLeft);
			mCubePlanes.Add(mCubePlaneRight);
			mCubePlanes.Add(mCubePlaneTop);
			mCubePlanes.Add(mCubePlaneBottom);

			// Corner targets take the corner, its three neighbouring corners (toward which the
			// highlight arms point) and the three faces meeting there. A corner can be picked
			// while any of those faces is visible.
			mCubeSelections.Add(new NavigationCubeSelectionCorner(this, SideViewDefinition.SW_Bottom, mp000, mp100, mp010, mp001, mCubePlaneFront, mCubePlaneBottom, mCubePlaneLeft));
			mCubeSelections.Add(new NavigationCubeSelectionCorner(this, SideViewDefinition.SO_Bottom, mp100, mp000, mp110, mp101, mCubePlaneFront, mCubePlaneBottom, mCubePlaneRight));
			mCubeSelections.Add(new NavigationCubeSelectionCorner(this, SideViewDefinition.NW_Bottom, mp010, mp000, mp110, mp011, mCubePlaneBack, mCubePlaneBottom, mCubePlaneLeft));
			mCubeSelections.Add(new NavigationCubeSelectionCorner(this, SideViewDefinition.NO_Bottom, mp110, mp010, mp100, mp111, mCubePlaneBack, mCubePlaneBottom, mCubePlaneRight));

			mCubeSelections.Add(new NavigationCubeSelectionCorner(this, SideViewDefinition.SW_Top, mp001, mp101, mp011, mp000, mCubePlaneFront, mCubePlaneTop, mCubePlaneLeft));
			mCubeSelections.Add(new NavigationCubeSelectionCorner(this, SideViewDefinition.SO_Top, mp101, mp001, mp111, mp100, mCubePlaneFront, mCubePlaneTop, mCubePlaneRight));
			mCubeSelections.Add(new NavigationCubeSelectionCorner(this, SideViewDefinition.NW_Top, mp011, mp001, mp111, mp010, mCubePlaneBack, mCubePlaneTop, mCubePlaneLeft));
			mCubeSelections.Add(new NavigationCubeSelectionCorner(this, SideViewDefinition.NO_Top, mp111, mp011, mp101, mp110, mCubePlaneBack, mCubePlaneTop, mCubePlaneRight));

			// Edge targets take both end corners and the two faces sharing the edge.
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.BottomFront, mp000, mp100, mCubePlaneBottom, mCubePlaneFront));
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.BottomRight, mp100, mp110, mCubePlaneBottom, mCubePlaneRight));
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.BottomBack, mp110, mp010, mCubePlaneBottom, mCubePlaneBack));
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.BottomLeft, mp010, mp000, mCubePlaneBottom, mCubePlaneLeft));

			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.FrontLeft, mp000, mp001, mCubePlaneFront, mCubePlaneLeft));
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.FrontRight, mp100, mp101, mCubePlaneFront, mCubePlaneRight));
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.BackLeft, mp010, mp011, mCubePlaneBack, mCubePlaneLeft));
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.BackRight, mp110, mp111, mCubePlaneBack, mCubePlaneRight));

			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.TopFront, mp001, mp101, mCubePlaneTop, mCubePlaneFront));
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.TopRight, mp101, mp111, mCubePlaneTop, mCubePlaneRight));
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.TopBack, mp111, mp011, mCubePlaneTop, mCubePlaneBack));
			mCubeSelections.Add(new NavigationCubeSelectionEdge(this, SideViewDefinition.TopLeft, mp011, mp001, mCubePlaneTop, mCubePlaneLeft));

			// Face targets each take a single face and are pickable only while it is visible.
			mCubeSelections.Add(new NavigationCubeSelectionPlane(this, SideViewDefinition.Front, mCubePlaneFront));
			mCubeSelections.Add(new NavigationCubeSelectionPlane(this, SideViewDefinition.Back, mCubePlaneBack));
			mCubeSelections.Add(new NavigationCubeSelectionPlane(this, SideViewDefinition.Left, mCubePlaneLeft));
			mCubeSelections.Add(new NavigationCubeSelectionPlane(this, SideViewDefinition.Right, mCubePlaneRight));
			mCubeSelections.Add(new NavigationCubeSelectionPlane(this, SideViewDefinition.Top, mCubePlaneTop));
			mCubeSelections.Add(new NavigationCubeSelectionPlane(this, SideViewDefinition.Bottom, mCubePlaneBottom));

			// Button size in pixels: 43 by 33 for an edge of 100, after truncation.
			int width = (int) (mCubeEdge / 2.3d);
			int height = (int) (mCubeEdge / 3.0d);

			// An x offset of -1 puts this button left of the cube centre, and 1 puts the other to
			// the right. The y offset of 0 is stored but the drawing does not read it.
			CubeSelButton1Pl = new NavigationCubeSelectionButton(this, width, height, -1, 0, pathfileSelSel1Plus, NavigationCubeSelectionButton.ButtonFunctionDef.ZoomAll);
			CubeSelButton1Pn = new NavigationCubeSelectionButton(this, width, height, 1, 0, pathfileSelSel1Minus, NavigationCubeSelectionButton.ButtonFunctionDef.Home);

			mCubeSelections.Add(CubeSelButton1Pl);
			mCubeSelections.Add(CubeSelButton1Pn);
		}

		/// <summary>
		/// Maps a cube-space point to screen in place: first the canvas transform without scale,
		/// then the per-frame offsets. It is only meaningful after drawObject has set those offsets
		/// for the same canvas.
		/// </summary>
		public void TransformPointForDrawing(Point point, garvotor_drawingCanvas canvas) {
			canvas.PointTransformWithoutScaleIN(point);
			point.X = point.X + mCanvasWidthAdd;
			point.Y = point.Y + mCanvasHeightAdd;
		}

		#region drawable interface
		public void drawObject(garvotor_drawingCanvas canvas) {

			if (mIsVisible) {

				// Transforming the world origin measures the part of the canvas transform that the
				// offsets must cancel.
				Point current = new Point(0, 0, 0);

				canvas.PointTransformWithoutScaleIN(current);

				// With a canvas width of 800 and an edge of 100, the centre ends at x = 800 - 85 =
				// 715 and y = 95, wherever the origin itself transformed to.
				mCanvasWidthAdd = (float) (canvas.GetCanvasWidth() - current.X - mCubeEdge * 0.85);
				mCanvasHeightAdd = (float) (0 - current.Y + mCubeEdge * 0.95);

				mCanvasOriginX = (float) (current.X + mCanvasWidthAdd);
				mCanvasOriginY = (float) (current.Y + mCanvasHeightAdd);

				// Faces draw first: they refresh their visibility and screen outlines, and their
				// images end up beneath the highlights.
				foreach (NavigationCubePlane plane in mCubePlanes) {
					plane.drawObject(canvas);
				}

				foreach (NavigationCubeSelectionBase selection in mCubeSelections) {
					selection.drawObject(canvas);
				}
			}
		}
		#endregion

		#region logic Behaviour
		/// <summary>
		/// Runs whatever target the latest MouseMoveEvent highlighted. Without a preceding move
		/// inside the hover radius, nothing happens.
		/// </summary>
		public void MouseDownEvent(GraphicControlSkiaPointCloud control) {

			if (mCubeSelHighlight != null) {
				mCubeSelHighlight.PerformFunction(control);
			}


		}

		/// <summary>
		/// Clears every active flag, so at most one target is highlighted after a hover search.
		/// </summary>
		private void UnselectAll() {
			foreach (NavigationCubeSelectionBase cubeselection in mCubeSelections) {
				cubeselection.IsActive = false;
			}
		}

		/// <summary>
		/// Returns true only when a target is highlighted. The old highlight is dropped first, so a
		/// hidden cube or a mouse outside the radius leaves MouseDownEvent with nothing to run.
		/// </summary>
		public bool MouseMoveEvent(int xc, int yc, GraphicControlSkiaPointCloud control) {

			mCubeSelHighlight = null;

			if (mIsVisible) {
				// The hover radius is 1.3 edges, 130 pixels for an edge of 100, measured from the
				// cube's screen centre.
				double distominoverall = mCubeEdge * 1.3;

				double currentDistanceFromCenter = GetDistanceToCubeCenter(xc, yc);
				if (currentDistanceFromCenter < distominoverall) {

					UnselectAll();

					mMouseEnteredCubeArea = true;

					Point mousepoint = new Point(xc, yc, 0);

					// From here the variable is reused as the running minimum of the target
					// distances.
					distominoverall = double.MaxValue;


					foreach (NavigationCubeSelectionBase cubeSelection in mCubeSelections) {
						// Targets whose faces are all facing away are skipped. The two buttons
						// report themselves visible in every case.
						if (cubeSelection.IsVisible()) {

							double currentDistance = cubeSelection.GetSelectionDistance(mousepoint, control.MainCanvas);

							if (currentDistance < distominoverall) {
								distominoverall = currentDistance;
								mCubeSelHighlight = cubeSelection;
							}
						}
					}

					if (mCubeSelHighlight != null) {
						mCubeSelHighlight.IsActive = true;
						return true;
					}

				} else {

					// Leaving the radius clears the highlights once and hides the buttons. Later
					// moves outside the radius change nothing.
					if (mMouseEnteredCubeArea) {
						UnselectAll();
						mMouseEnteredCubeArea = false;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Plain 2D distance to the centre stored by the last draw. Before any draw that centre is
		/// (0, 0).
		/// </summary>
		public float GetDistanceToCubeCenter(float xc, float yc) {
			return (float) GeoTool.Get().CoordDistance2D(xc, yc, mCanvasOriginX, mCanvasOriginY);
		}

		#endregion

		#region PlanePart Class
		/// <summary>
		/// One cube face, with its own face coordinate system: origin at mA, X toward mB, Y toward
		/// mC. It works out on every frame whether it faces the viewer, and if so it maps its
		/// outline and image to screen.
		/// </summary>
		public class NavigationCubePlane : garvotor_drawableObject, garvotor_selectableObject {

			/// <summary>
			/// Stays null when the image file is missing; the face then draws its outline only.
			/// </summary>
			SKBitmap planeImage;

			/// <summary>
			/// Pixel size of the loaded bitmap, used to scale the image onto the unit square.
			/// </summary>
			SKSize desiredSize_OneValueOnly;

			//possible to lock plane from view
			bool mIsVisible;

			private NavigationCube mParent;
			private System.Drawing.Color mColor;

			bool _isSelected = false;

			Plane mPlaneOnCubeSide;
			CoordinateSystem mPlaneCoordinateSystem;

			/// <summary>
			/// World-to-face transform. The face outline and normal are defined in the face
			/// coordinate system this maps into.
			/// </summary>
			CoordinateTransformator CubeSideTransform;

			/// <summary>
			/// Face-to-world transform, used for every point that is drawn.
			/// </summary>
			CoordinateTransformator CubesideTransformOUT;

			bool mInitialState_InitStatePremise = true;

			/// <summary>
			/// mA to mD are the same corner objects the cube owns. mE and mF are the face origin
			/// and the tip of its unit normal, in face coordinates.
			/// </summary>
			Point mA = new Point();
			Point mB = new Point();
			Point mC = new Point();
			Point mD = new Point();
			Point mE = new Point();
			Point mF = new Point();

			/// <summary>
			/// Face outline in face coordinates, and the same outline in screen coordinates from
			/// the last draw where the face was visible.
			/// </summary>
			GeoObjectPolyline mPolygonGeoObjectCube = new GeoObjectPolyline();
			GeoObjectPolyline mPolygonGeoObjectViewable = new GeoObjectPolyline();


			public NavigationCubePlane(NavigationCube parent, Point origin, Point xaxis, Point yaxis, Point opposite, string filename) {
				mParent = parent;
				mA = origin;
				mB = xaxis;
				mC = yaxis;
				mD = opposite;
				CreatePlaneAndTransformation();

				// mE is the corner mA expressed in face coordinates. mF lies one unit further
				// along the face Z axis, which is the outward normal.
				mE.SetCoord(mA);
				CubeSideTransform.Transform(mE);
				mF.SetCoord(mE);
				mF.Z += 1;

				CreatePlanePolygon();


				//Load image
				if (File.Exists(filename)) {
					planeImage = SKBitmap.Decode(filename);
					desiredSize_OneValueOnly = new SKSize(planeImage.Width, planeImage.Height);
				}

			}

			public bool IsVisible { get => mIsVisible; set => mIsVisible = value; }

			/// <summary>
			/// Read by NavigationCubeSelectionPlane to outline a highlighted face. It holds the
			/// screen points from the last visible draw.
			/// </summary>
			public GeoObjectPolyline PolygonView { get => mPolygonGeoObjectViewable; }
			public CoordinateTransformator CubeSideTransformOUT { get => CubesideTransformOUT; }

			/// <summary>
			/// Creates the plane with a right handed cartesian coordinate system.
			/// </summary>
			public void CreatePlaneAndTransformation() {
				Point realA = new Point(mA);
				Point realB = new Point(mB);
				Point realC = new Point(mC);

				// The two edge directions from the face origin become the plane's axes after
				// normalisation.
				Vector3d AB = new Vector3d(realB.X - realA.X, realB.Y - realA.Y, realB.Z - realA.Z);
				Vector3d AC = new Vector3d(realC.X - realA.X, realC.Y - realA.Y, realC.Z - realA.Z);

				mPlaneOnCubeSide = new Plane(mA, AB.Normalize(), AC.Normalize());

				mPlaneCoordinateSystem = new CoordinateSystem(mPlaneOnCubeSide);

				// Orthonormalising makes the face transform a rigid one, so face distances match
				// cube distances.
				mPlaneCoordinateSystem.Orthonormalize();

				CubeSideTransform = new CoordinateTransformator(ViewCoordinateSystem.WorldCoordSys, mPlaneCoordinateSystem);

				CubesideTransformOUT = CubeSideTransform.GetInverseTransformation();
			}

			/// <summary>
			/// Builds a square inset by edge/50 from each side. With an edge of 100 the corners are
			/// (2,2), (98,2), (98,98) and (2,98) in that order, and drawObject depends on that
			/// order when it picks points 3, 2 and 0 for the image.
			/// </summary>
			public void CreatePlanePolygon() {
				double boundary = mParent.mCubeEdge / 50.0d;
				double maxBoundary = mParent.mCubeEdge - boundary;

				mPolygonGeoObjectCube.Clear();
				GeoPoint pa = mPolygonGeoObjectCube.AddPoint(boundary, boundary);
				GeoPoint pb = mPolygonGeoObjectCube.AddPoint(maxBoundary, boundary);
				GeoPoint pc = mPolygonGeoObjectCube.AddPoint(maxBoundary, maxBoundary);
				GeoPoint pd = mPolygonGeoObjectCube.AddPoint(boundary, maxBoundary);
				bool success = mPolygonGeoObjectCube.Close();
			}

			#region drawable interface

			//Draw the plane representation for the cube faces
			public void drawObject(garvotor_drawingCanvas canvas) {

				// Both the face origin and the normal tip go through face-to-world and then the
				// canvas transform, so their Z values can be compared in canvas space.
				Point current = new Point();
				Point next = new Point();

				current.SetCoord(mE);
				CubesideTransformOUT.Transform(current);
				canvas.PointTransformWithoutScaleIN(current);

				next.SetCoord(mF);
				CubesideTransformOUT.Transform(next);
				canvas.PointTransformWithoutScaleIN(next);

				// The face counts as visible only when the normal tip ends up more than 0.0001
				// above the origin in canvas Z. An invisible face draws nothing and keeps its
				// previous PolygonView.
				if (next.Z < current.Z + 0.0001) {
					mIsVisible = false;
					return;
				} else {
					mIsVisible = true;
				}

				mPolygonGeoObjectViewable.Clear();

				// Consecutive outline points are mapped to screen; the first point is added once
				// and then each following point. The screen outline thus keeps the same count and
				// order as the face outline.
				for (int i = 1; i < mPolygonGeoObjectCube.PL.Count; i++) {

					current.SetCoord(mPolygonGeoObjectCube.PL[i - 1]);
					next.SetCoord(mPolygonGeoObjectCube.PL[i]);

					CubesideTransformOUT.Transform(current);
					CubesideTransformOUT.Transform(next);

					mParent.TransformPointForDrawing(current, canvas);
					mParent.TransformPointForDrawing(next, canvas);

					if (i == 1) {
						mPolygonGeoObjectViewable.AddPointCopy(current);
					}

					mPolygonGeoObjectViewable.AddPointCopy(next);
				}



				// The image's top-left corner sits at outline point 3, face (2,98). Its width runs
				// toward point 2, (98,98), and its height toward point 0, (2,2), so the image
				// follows the face's skew on screen.
				if (planeImage != null) {
					var srcRect = new SKPoint((float) mPolygonGeoObjectViewable.PL[3].X, (float) mPolygonGeoObjectViewable.PL[3].Y);
					var dstRect = new SKPoint((float) mPolygonGeoObjectViewable.PL[2].X, (float) mPolygonGeoObjectViewable.PL[2].Y);
					var dstRect2 = new SKPoint((float) mPolygonGeoObjectViewable.PL[0].X, (float) mPolygonGeoObjectViewable.PL[0].Y);


					SKMatrix m = RectToRectWithShear(desiredSize_OneValueOnly, srcRect, dstRect, dstRect2);

					SKCanvas nativeCanvas = canvas.GetCanvas();

					// SetMatrix replaces the canvas matrix, which works because the three anchors
					// are already in screen pixels. Save and Restore keep the matrix from
					// affecting later drawing.
					int saveCount = nativeCanvas.Save();
					nativeCanvas.SetMatrix(m);
					nativeCanvas.DrawBitmap(planeImage, 0f, 0f, mParent.mCubePlanePaint);
					nativeCanvas.Restore();

				}


				// The outline is drawn after the image, so it stays visible on top of it.
				for (int i = 1; i < mPolygonGeoObjectViewable.PL.Count; i++) {

					current.SetCoord(mPolygonGeoObjectViewable.PL[i - 1]);
					next.SetCoord(mPolygonGeoObjectViewable.PL[i]);

					canvas.DrawLine(current, next, mParent.mCubeHandlePaint);
				}
			}
			#endregion


			#region interface Selectable
			public void SetSelectionData(garvotor_selectionCallback cb) {
			}

			#endregion

			#region SkAdditions
			/// <summary>
			/// Builds an affine map from bitmap pixels to a parallelogram. The scale step maps the
			/// bitmap onto the unit square, and the second matrix then sends unit (u, v) to src +
			/// u·(first − src) + v·(second − src). Concat puts scaleMatrix on the right, so it
			/// applies first. For a 200×100 bitmap, pixel (200, 50) becomes (1, 0.5) and lands at
			/// first + 0.5·(second − src).
			/// </summary>
			private static SKMatrix RectToRectWithShear(SKSize desiredSize_OneValueOnly, SKPoint src, SKPoint dst_FirstDirectionTowards, SKPoint dst_SecondDirectionTowards) {

				var scaleMatrix = SKMatrix.MakeScale(1f / desiredSize_OneValueOnly.Width, 1f / desiredSize_OneValueOnly.Height);


				var transposedMatrix = new SKMatrix {

					//d - c
					ScaleX = (dst_FirstDirectionTowards.X - src.X),
					SkewY = (dst_FirstDirectionTowards.Y - src.Y),
 
					//b - c
					SkewX = (dst_SecondDirectionTowards.X - src.X),
					ScaleY = (dst_SecondDirectionTowards.Y - src.Y),
					
					TransX = src.X, //Offset in X Coord
					TransY = src.Y,	//Offset in Y Coord
					Persp2 = 1,
				};

				SKMatrix m = SKMatrix.MakeIdentity();
				SKMatrix.Concat(ref m, transposedMatrix, scaleMatrix);

				return m;


			}

			#endregion

		}
		#endregion


		#region Selection classes




		#region NavigationCubeSelectionBase
		/// <summary>
		/// Default target: never visible and at infinite distance, so it cannot win the hover
		/// search. Its default action sets the view named by SideViewDef, which starts as Top.
		/// </summary>
		public class NavigationCubeSelectionBase {

			public enum SelectionTypeDef { ViewDirection, FunctionCall }
			bool mIsActive;
			NavigationCube mParent;

			private SideViewDefinition mSelViewMode = SideViewDefinition.Top;

			public NavigationCubeSelectionBase() {
			}

			public bool IsActive { get => mIsActive; set => mIsActive = value; }
			public NavigationCube ParentCube { get => mParent; set => mParent = value; }
			public SideViewDefinition SideViewDef { get => mSelViewMode; set => mSelViewMode = value; }

			/// <summary>
			/// Corners, edges and faces report ViewDirection; only the buttons override this to
			/// FunctionCall.
			/// </summary>
			public virtual SelectionTypeDef GetSelectionType() {
				return SelectionTypeDef.ViewDirection;
			}

			public virtual void drawObject(garvotor_drawingCanvas canvas) {
				//draw nothing in base
			}

			public virtual bool IsVisible() {
				return false;
			}

			public virtual double GetSelectionDistance(Point selpoint, garvotor_drawingCanvas canvas) {
				return double.MaxValue;
			}

			public virtual void PerformFunction(GraphicControlSkiaPointCloud control) {
				control.SetViewByEnumeration(mSelViewMode);
			}

		}
		#endregion

		#region NavigationCubeSelectionButton
		/// <summary>
		/// Screen-space button placed below the cube centre. It is drawn only while the mouse is
		/// inside the hover radius and an image was loaded, and its action is a zoom instead of a
		/// view direction.
		/// </summary>
		public class NavigationCubeSelectionButton : NavigationCubeSelectionBase {

			public enum ButtonFunctionDef { ZoomAll, Home }

			ButtonFunctionDef mFunction;

			int mDesiredWidth;
			int mDesiredHeight;

			int mOffsetX;
			int mOffsetY;

			SKBitmap planeImage;

			SKSize desiredSize_OneValueOnly;

			/// <summary>
			/// Screen centre from the last draw, to which GetSelectionDistance measures. While the
			/// button is not drawn, it keeps its previous value, which starts at (0, 0).
			/// </summary>
			int mCentX;
			int mCentY;

			public NavigationCubeSelectionButton(NavigationCube parent, int width, int height, int offsetx, int offsety, string filename, ButtonFunctionDef function) {
				ParentCube = parent;
				mDesiredWidth = width;
				mDesiredHeight = height;
				mOffsetX = offsetx;
				mOffsetY = offsety;
				mFunction = function;

				//Load image
				if (File.Exists(filename)) {
					planeImage = SKBitmap.Decode(filename);
					desiredSize_OneValueOnly = new SKSize(planeImage.Width, planeImage.Height);
				}

			}

			public override SelectionTypeDef GetSelectionType() {
				return SelectionTypeDef.FunctionCall;
			}

			public override void drawObject(garvotor_drawingCanvas canvas) {

				// Hidden unless the mouse is near the cube, and hidden entirely without an image.
				if (!ParentCube.mMouseEnteredCubeArea || planeImage == null) {
					return;
				}

				float ulx = 0;
				// With an edge of 100 and a centre at (715, 95), the right button spans x 725 to
				// 768 and the left one x 662 to 705. Both start at y ≈ 185.9, since 95 + 100/1.1 ≈
				// 185.9.
				float offset = (float) (ParentCube.mCubeEdge / 10.0f);
				float uly = 0;


				if (mOffsetX > 0) {
					ulx = ParentCube.mCanvasOriginX + offset;
				} else {
					ulx = ParentCube.mCanvasOriginX - offset - mDesiredWidth;
				}

				uly = (float) (ParentCube.mCanvasOriginY + ParentCube.mCubeEdge / 1.1);

				SKCanvas nativeCanvas = canvas.GetCanvas();

				// The active button gets the same bitmap plus a blurred yellow rectangle around
				// it.
				if (IsActive) {
					nativeCanvas.DrawBitmap(planeImage, new SKRect(ulx, uly, ulx + mDesiredWidth, uly + mDesiredHeight), ParentCube.mCubePlanePaint);

					canvas.DrawLine(ulx, uly, ulx + mDesiredWidth, uly, ParentCube.mCubeSelectedPaint);
					canvas.DrawLine(ulx + mDesiredWidth, uly, ulx + mDesiredWidth, uly + mDesiredHeight, ParentCube.mCubeSelectedPaint);
					canvas.DrawLine(ulx + mDesiredWidth, uly + mDesiredHeight, ulx, uly + mDesiredHeight, ParentCube.mCubeSelectedPaint);
					canvas.DrawLine(ulx, uly + mDesiredHeight, ulx, uly, ParentCube.mCubeSelectedPaint);
				} else {
					nativeCanvas.DrawBitmap(planeImage, new SKRect(ulx, uly, ulx + mDesiredWidth, uly + mDesiredHeight), ParentCube.mCubePlanePaint);
				}



				// The centre is truncated to whole pixels: for the right button in the example
				// above, (746.5, 202.4) becomes (746, 202).
				mCentX = (int) (ulx + mDesiredWidth / 2.0);
				mCentY = (int) (uly + mDesiredHeight / 2.0);
			}


			public override double GetSelectionDistance(Point selpoint, garvotor_drawingCanvas canvas) {
				return GeoTool.Get().CoordDistance2D(selpoint.X, selpoint.Y, (double) mCentX, (double) mCentY);
			}

			public override bool IsVisible() {
				return true;
			}

			/// <summary>
			/// Home first switches to the top view and then zooms to fit. ZoomAll only zooms.
			/// </summary>
			public override void PerformFunction(GraphicControlSkiaPointCloud control) {

				if (mFunction == ButtonFunctionDef.ZoomAll) {
					control.ZoomAll();
				} else if (mFunction == ButtonFunctionDef.Home) {
					control.SetViewOnTOP();
					control.ZoomAll();
				}
			}

		}
		#endregion

		#region NavigationCubeSelectionCorner
		/// <summary>
		/// Corner target. It highlights three short arms along the edges leaving the corner and is
		/// picked by screen distance to the corner itself.
		/// </summary>
		public class NavigationCubeSelectionCorner : NavigationCubeSelectionBase {

			Point mStartPoint;
			Point mDirection1;
			Point mDirection2;
			Point mDirection3;

			NavigationCubePlane mAssociatedPlane1;
			NavigationCubePlane mAssociatedPlane2;
			NavigationCubePlane mAssociatedPlane3;

			public NavigationCubeSelectionCorner(NavigationCube cube, SideViewDefinition sideview, Point cp, Point p2, Point p3, Point p4, NavigationCubePlane plane1, NavigationCubePlane plane2, NavigationCubePlane plane3) {
				ParentCube = cube;
				SideViewDef = sideview;

				mStartPoint = cp;
				mDirection1 = p2;
				mDirection2 = p3;
				mDirection3 = p4;

				mAssociatedPlane1 = plane1;
				mAssociatedPlane2 = plane2;
				mAssociatedPlane3 = plane3;

			}

			public override void drawObject(garvotor_drawingCanvas canvas) {

				if (IsActive) {
					Point current = new Point();
					Point next = new Point();

					// The line from the corner to each neighbour is changed by 0 at the corner end
					// and by minus mCubeSelsel_length, about -66.7 for an edge of 100, at the far
					// end.
					double align_vectors_by = ParentCube.mCubeSelsel_length * -1;

					current.SetCoord(mStartPoint);
					next.SetCoord(mDirection1);
					GeoTool.Get().LineChangeLength3D(current, next, 0, align_vectors_by);

					ParentCube.TransformPointForDrawing(current, canvas);
					ParentCube.TransformPointForDrawing(next, canvas);

					// Thin highlight stroke first, then the blurred thick stroke over it.
					canvas.DrawLine(current, next, ParentCube.mCubeHighlightPaint);
					canvas.DrawLine(current, next, ParentCube.mCubeSelectedPaint);

					current.SetCoord(mStartPoint);
					next.SetCoord(mDirection2);
					GeoTool.Get().LineChangeLength3D(current, next, 0, align_vectors_by);

					ParentCube.TransformPointForDrawing(current, canvas);
					ParentCube.TransformPointForDrawing(next, canvas);

					canvas.DrawLine(current, next, ParentCube.mCubeHighlightPaint);
					canvas.DrawLine(current, next, ParentCube.mCubeSelectedPaint);

					current.SetCoord(mStartPoint);
					next.SetCoord(mDirection3);
					GeoTool.Get().LineChangeLength3D(current, next, 0, align_vectors_by);

					ParentCube.TransformPointForDrawing(current, canvas);
					ParentCube.TransformPointForDrawing(next, canvas);

					canvas.DrawLine(current, next, ParentCube.mCubeHighlightPaint);
					canvas.DrawLine(current, next, ParentCube.mCubeSelectedPaint);
				}
			}

			public override bool IsVisible() {
				if (mAssociatedPlane1.IsVisible || mAssociatedPlane2.IsVisible || mAssociatedPlane3.IsVisible) {
					return true;
				}

				return false;
			}

			/// <summary>
			/// Distance from the mouse point (built with Z 0 in MouseMoveEvent) to the corner
			/// mapped to screen.
			/// </summary>
			public override double GetSelectionDistance(Point selpoint, garvotor_drawingCanvas canvas) {
				Point transformedP1 = new Point(mStartPoint);
				ParentCube.TransformPointForDrawing(transformedP1, canvas);

				return GeoTool.Get().PointDistance(selpoint, transformedP1);
			}
		}
		#endregion

		#region NavigationCubeSelectionEdge
		/// <summary>
		/// Edge target. It highlights the middle part of an edge and is picked by screen distance
		/// to the edge midpoint.
		/// </summary>
		public class NavigationCubeSelectionEdge : NavigationCubeSelectionBase {

			Point mP1;
			Point mP2;

			NavigationCubePlane mAssociatedPlane1;
			NavigationCubePlane mAssociatedPlane2;

			public NavigationCubeSelectionEdge(NavigationCube cube, SideViewDefinition sideview, Point p1, Point p2, NavigationCubePlane plane1, NavigationCubePlane plane2) {
				ParentCube = cube;
				SideViewDef = sideview;
				mP1 = p1;
				mP2 = p2;

				mAssociatedPlane1 = plane1;
				mAssociatedPlane2 = plane2;
			}

			public override void drawObject(garvotor_drawingCanvas canvas) {
				if (IsActive) {
					Point current = new Point();
					Point next = new Point();
					// Both ends are changed by minus mCubeSelsel_half_length, -25 for an edge of
					// 100.
					double align_vectors_by = ParentCube.mCubeSelsel_half_length * -1;

					current.SetCoord(mP1);
					next.SetCoord(mP2);
					bool success = GeoTool.Get().LineChangeLength3D(current, next, align_vectors_by, align_vectors_by);

					ParentCube.TransformPointForDrawing(current, canvas);
					ParentCube.TransformPointForDrawing(next, canvas);

					canvas.DrawLine(current, next, ParentCube.mCubeHighlightPaint);
					canvas.DrawLine(current, next, ParentCube.mCubeSelectedPaint);
				}
			}

			public override bool IsVisible() {
				if (mAssociatedPlane1.IsVisible || mAssociatedPlane2.IsVisible) {
					return true;
				}

				return false;
			}

			/// <summary>
			/// Distance is measured to the edge midpoint after mapping it to screen.
			/// </summary>
			public override double GetSelectionDistance(Point selpoint, garvotor_drawingCanvas canvas) {
				Point transformedP1 = new Point();
				bool success = GeoTool.Get().CalculateMidPoint3D(mP1, mP2, transformedP1);
				ParentCube.TransformPointForDrawing(transformedP1, canvas);

				return GeoTool.Get().PointDistance(selpoint, transformedP1);
			}
		}
		#endregion

		#region NavigationCubeSelectionPlane
		/// <summary>
		/// Face target. It outlines its face when active and is picked by screen distance to the
		/// face centre.
		/// </summary>
		public class NavigationCubeSelectionPlane : NavigationCubeSelectionBase {
			NavigationCubePlane mAssociatedPlane1;

			public NavigationCubeSelectionPlane(NavigationCube cube, SideViewDefinition sideview, NavigationCubePlane plane) {
				ParentCube = cube;
				SideViewDef = sideview;
				mAssociatedPlane1 = plane;
			}

			/// <summary>
			/// Uses the face's PolygonView from this frame, which is why the faces are drawn before
			/// the selections.
			/// </summary>
			public override void drawObject(garvotor_drawingCanvas canvas) {

				if (IsActive) {
					Point current = new Point();
					Point next = new Point();

					for (int i = 1; i < mAssociatedPlane1.PolygonView.PL.Count; i++) {
						current.SetCoord(mAssociatedPlane1.PolygonView.PL[i - 1]);
						next.SetCoord(mAssociatedPlane1.PolygonView.PL[i]);

						canvas.DrawLine(current, next, ParentCube.mCubeHighlightPaint);
						canvas.DrawLine(current, next, ParentCube.mCubeSelectedPaint);
					}
				}
			}

			public override bool IsVisible() {
				return mAssociatedPlane1.IsVisible;
			}

			public override double GetSelectionDistance(Point selpoint, garvotor_drawingCanvas canvas) {
				// (edge/2, edge/2, 0) in face coordinates is the middle of the face, (50, 50, 0)
				// for an edge of 100. It then goes through face-to-world and the screen mapping.
				Point transformedP1 = new Point(ParentCube.mCubeEdge / 2.0d, ParentCube.mCubeEdge / 2.0d, 0);
				mAssociatedPlane1.CubeSideTransformOUT.Transform(transformedP1);
				ParentCube.TransformPointForDrawing(transformedP1, canvas);
				return GeoTool.Get().PointDistance(selpoint, transformedP1);
			}
		}
		#endregion

	
		#endregion
	} //[end] class NavigationCube
}
