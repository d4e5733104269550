/*
 * Declares the drawing surface that display-list objects render onto. Draw calls that take display
 * objects in world coordinates sit beside PIXEL calls that take raw screen values, and the
 * Transform helpers map world coordinates, angles and distances to pixels. A large set of setters
 * (line width, border and fill, colours, pen, transparency, highlight, overlay, line style) holds
 * the current drawing state, and some draw calls read it, as the DrawPointGroupPoint comment says.
 * Coordinate systems are stacked with PushCoordSys and PopCoordSys. DrawDisplayList walks a whole
 * list, while DrawSingleDisplayListEntity is passed a canvas explicitly.
 */
using System.Drawing;
using SkiaSharp;
using solsaBex;
using selneVo;

using GeometrieManager;

using solvino.lorlaZa;

using lorlaZa;


namespace solvino.lorlaZa.Interfaces
{
	public interface GraphicCanvasDrawingInterface 
	{


        /// <summary>
        /// Takes a display object in world coordinates; the PIXEL calls below take screen pixels,
        /// and TransformCoordWorldToPixel links the two.
        /// </summary>
        bool DrawLine( displayObjectLine3D line);

        /// <summary>
        /// Same line as the overload below, with the endpoints passed as point objects instead of
        /// four doubles.
        /// </summary>
        bool DrawLinePIXEL(InterfacePointBase lpa, InterfacePointBase lpe, double linewidth);


        bool DrawLinePIXEL(double lpax, double lpay, double lpex, double lpey,  double linewidth);


        /// <summary>
        /// Takes a geometry polyline plus an explicit width, while DrawPolyline below takes a
        /// display object and no width.
        /// </summary>
        bool DrawPolylinePIXEL(GeoObjectPolyline polyline, double linewidth);


        //---------
        // Transform
        // World coords to Screen Pixels
        void TransformCoordWorldToPixel(double xwcs, double ywcs, out double xpixel, out double ypixel);



        // Transform
        // Angle bin radiant og PIXEL vorzufinden
        double TransformAngleWorldToPixel( double angle);


        //-----------
        // Distances 
        double TransformDistanceWorldToPixel(double distance);

      

          bool DrawPolyline( displayObjectPolyline2D polyline);


          bool DrawCurve(DisplayObjectCurveTool polyline);


        bool DrawClippingPolyline( displayObjectClippingPolyline2D polyline);


        bool DrawShadowPolyline2D( displayObjectShadowPolyline2D shadowPolyline2D);



        bool DrawRectangle( displayObjectRectangle2D rectangle);



        //--------------------------------------------
        // Shadow relaed Drawing
        void DrawShadowON(Color shadowcolor, double transparency);
		/// <summary>
		/// Closes the shadow state that DrawShadowON opens, so the two are used as a pair around
		/// shadowed drawing.
		/// </summary>
		void DrawShadowOFF();

		

		/// <summary>
		/// Border, fill and shadow colours and the transparency all arrive as arguments, and
		/// drawshadow switches the shadow part on or off.
		/// </summary>
		bool DrawShadowRectanglePIXEL
			(
				double xc, 
				double yc,
				double width,
				double height,
				Color bordercolor,
				Color fillcolor,
				bool drawshadow,
				Color shadowcolor,
				double transparency
			);


        bool DrawConnectedCurve( displayObjectConnectedCurve2D ccurve);

        bool DrawAreaWithHoles( displayObjecAreaWithHoles2D area);

        bool DrawPointDiameter( displayObjectPoint3D point3D);

        // DrawPoint with current Enviroment Colors
        bool DrawPointGroupPoint(displayObjectPointGroupPoint point);


        bool DrawCircle( displayObjectCircle2D circle2D);

        /// <summary>
        /// Raw pixel circle from centre values and radius; DrawCircle above takes a 2D circle
        /// display object.
        /// </summary>
        bool DrawCirclePIXEL(double xc, double yc, double radius, double linewidth);


        bool DrawArc( displayObjectArc2D arc);
			
        // Text related
        bool DrawTextPIXEL(string text, double textsize, double xc, double yc, Color textcolor);

        bool DrawText( displayObjectText2D textobj);

        /// <summary>
        /// Overload for text laid along a line; the overload above takes a plain 2D text object.
        /// </summary>
        bool DrawText( displayObjectTextOnLine2D textobj);

        //----------
        // Triangles
        bool DrawTriangle(displayObjectColoredTriangle3D triangle3D);

        /// <summary>
        /// Uncoloured triangle overload; the one above takes a coloured triangle.
        /// </summary>
        bool DrawTriangle(displayObjectTriangle3D triangle3D);

        bool DrawTriangleContainer3D( displayObjectTriangleContainer3D container);

        bool DrawTriangleCalculation3D(displayObjectTriangleCalculation3D container);


        //-----------------------------
        //Bitmaps

        bool DrawBitmap( displayListImage2D image2D);

        /// <summary>
        /// Takes the same image type as DrawBitmap, but its values are treated as pixels.
        /// </summary>
        bool DrawBitmapPIXEL( displayListImage2D image2D);

        //---------
        //Meta:
        bool DrawDisplayList( localDisplayList displayList);

        /// <summary>
        /// Draws a single entity instead of a whole localDisplayList, with the target canvas given
        /// as an argument.
        /// </summary>
        bool DrawSingleDisplayListEntity(displayListVisibleObjectBase entity, GraphicCanvasDrawingInterface canvas);

        //---------
        //mode control

        bool ObjectVisibleByExtents(bool value);

        /// <summary>
        /// Like ObjectVisibleByExtents, switches one visibility criterion with a bool and returns a
        /// bool.
        /// </summary>
        bool ObjectVisibleByLayer(bool value);


        bool ObjectVisibleBySettings(bool value);


        bool ObjectSelectable(bool value);

        void SetCurrentLineWidth(double linewidth);


        /// <summary>
        /// Sets both modes at once; SetCurrentBorderMode and SetCurrentFillMode below each set one.
        /// </summary>
        void SetCurrentBorderFillMode(bool bordermode, bool fillmode);

        void SetCurrentBorderMode(bool bordermode);


        void SetCurrentFillMode(bool fillmode);


        /// <summary>
        /// Sets both adaptive modes; the two setters below change them one at a time.
        /// </summary>
        void SetCurrentAdaptiveModes(bool sizemode, bool textmode);


        void SetCurrentAdaptiveSizeMode(bool sizemode);

        void SetCurrentAdaptiveTextMode(bool textmode);


        void SetTriangleModeHeight(displayListTriangleModeHeight mode);

        void SetTransparencyPercent(displayListTransparencyPercent mode);

        /// <summary>
        /// Three ways to control transparency: a display-list entry, a raw percent, or switching it
        /// off.
        /// </summary>
        void SetTransparencyPercent(double percent);

        void SetTransparencyPercentOFF();


        void SetCurrentColorDefinitions(displayListColorDef coldef);

        /// <summary>
        /// Installs highlight colours together with the blur flag; SetHighlightBlur changes only
        /// the blur and RemoveHighlightColorDefinitions drops the colours.
        /// </summary>
        void SetHighlightColorDefinitions(displayListColorDef coldef, bool useBlur);


        void SetHighlightBlur(bool useBlur);

        void ActivateTransparancyCheck();

        void RemoveHighlightColorDefinitions();


        /// <summary>
        /// Takes a SkiaSharp SKBlendMode, which decides how new pixels combine with those already
        /// on the canvas.
        /// </summary>
        void SetCurrentBlendMode(SKBlendMode mode);

        void SetCurrentColorBorder(Color bordercol);

        void SetCurrentColorFill(Color fillcol);

        void SetCurrentPenGARVOTOR(garvotor_PenBase pen);

        void SetCurrentMode3D(displayListMode3D.ModeDef mode);


        /// <summary>
        /// Module and global draw-on-top switches; their display lists come from the two getters
        /// further down.
        /// </summary>
        void SetDrawOnTopModuleActive(bool active);


        void SetDrawOnTopGlobalActive(bool active);

        void SetHighlightMode(bool mode);


        bool IsHighlightModeActive();


        /// <summary>
        /// Only a query; this interface has no setter for dragging mode.
        /// </summary>
        bool IsDraggingModeActive();

        void SetOverlayMode(bool mode);


        void SetBackgroundOverlayMode(bool mode);


        bool IsOverlayActive();


        bool IsBackgroundOverlayActive();


        void SetLineStyle(displayListLineStyle lineStyle);

        void SetLineTypeScale(displayListLineTypeScale linetypescale);


    
        //-----COORD SYS-------
        void PushCoordSys(galnono.CoordinateSystemTool.CoordinateSystem3D coordsys);


        /// <summary>
        /// Takes no argument, so it can only undo the most recent PushCoordSys; keep pushes and
        /// pops paired.
        /// </summary>
        void PopCoordSys();


        System.Drawing.SizeF MeasureTextSize(double size, string text);


        //normally real measured text, but--sometimes the function is not clear and we can apply an offset
        System.Drawing.SizeF MeasureTextSize(double size, string text, out System.Drawing.SizeF textOffset);


        /// <summary>
        /// Display list for module draw-on-top content; the global variant follows.
        /// </summary>
        localDisplayList GetModuleDisplaylistOnTop();


        localDisplayList GetGlobalDisplaylistOnTop();


        void SetTransparencyUsage(bool usage);


        /// <summary>
        /// Fills the Extents2D the caller passes in instead of returning a new one.
        /// </summary>
        void GetScreenExtentsPIXEL(graphicDataSourceModule.Extents2D extents);


    }
}
