/*
 * Declares the drawing surface that renderers use. It converts between double-precision world
 * coordinates and float view coordinates, and it draws points, circles, lines and polylines. It
 * also reports canvas size, toggles a highlight mode, exposes the SkiaSharp canvas and reports
 * cancellation. Members with the WCS suffix take double coordinates or point objects. Colours
 * arrive either as a System.Drawing Color with a default line width of 1, or as a prepared
 * SKPaint.
 */
using static renreTra.UserInterface.GraphicControlSkiaPointCloud;
using SkiaSharp;
using System.Drawing;

namespace renreTra.DataStructures
{
    public interface garvotor_drawingCanvas
    {
        void GetCurrentMouseCoord(out float xcview, out float ycview);
        bool CheckVisibilityWCS(double xc, double yc, double zc);
        /// <summary>
        /// The distance is passed by reference, so the result replaces the caller's variable
        /// instead of being returned.
        /// </summary>
        void DistanceTransformIN(ref double distance);
        /// <summary>
        /// These return nothing, so any transformed coordinates can reach the caller only through
        /// the point object passed in.
        /// </summary>
        void PointTransformIN(solsaBex.InterfacePointBase point);
        void PointTransformWithoutScaleIN(solsaBex.InterfacePointBase point);
        void CoordTransformIN(double xc, double yc, double zc, out float xcview, out float ycview);
        void CoordTransformIN(solsaBex.InterfacePointBase point, out float xcview, out float ycview);
        /// <summary>
        /// Takes integer view-side coordinates and yields three doubles, the opposite type
        /// direction of the CoordTransformIN overloads.
        /// </summary>
        void CoordTransformOUT(int xc, int yc, out double xcWorld, out double ycWorld, out double zcWorld);
        void DrawPointWCS(double px, double py, double pz, double offset, Color col, float linewidth = 1f);
        void DrawCircle(float px, float py, float radius, Color col, float linewidth = 1f);
        void DrawCircleWCS(double px, double py, double pz, double radius, Color col, float linewidth = 1f);
        void DrawLine(float linePAX, float linePAY, float linePEX, float linePEY, Color col, float linewidth = 1f);
        void DrawLine(float linePAX, float linePAY, float linePEX, float linePEY, SKPaint paint);
        void DrawLine(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, Color col, float linewidth = 1f);
        void DrawLine(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, SKPaint paint);
        void DrawLineWCS(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, Color col, float linewidth = 1f);
        void DrawLineWCS(double pax, double pay, double paz, double pex, double pey, double pez, Color col, float linewidth = 1f);
        /// <summary>
        /// Both return a flag, and border and fill are each switched and coloured independently
        /// through their own bool and SKColor pair.
        /// </summary>
        bool DrawPolylineWCS(GeometrieManager.GeoObjectPolyline3D polyline, float linewidth, bool drawBorder, SKColor borderColor, bool drawFill, SKColor fillColor);
        bool DrawPolyline(GeometrieManager.GeoObjectPolyline polyline, float linewidth, bool drawBorder, SKColor borderColor, bool drawFill, SKColor fillColor);
        int GetCanvasWidth();
        int GetCanvasHeight();
        int GetCanvasHalfWidth();
        int GetCanvasHalfHeight();
        void StartHighlightMode();
        void StopHighlightMode();
        SKCanvas GetCanvas();
        bool HasDrawingCancelled();
        ZBufferPoint SelectNextZBufferPoint(float xcView, float ycView);
    }
}
