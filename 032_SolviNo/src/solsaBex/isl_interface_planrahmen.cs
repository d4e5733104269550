/*
 * Contracts for a plot frame and a standard header. The plot frame interface exposes the frame
 * size and scale, the location and scale of the legend and stempel, calculated and user-given
 * corner points, margins in millimetres, and page-height use. Setters for name, scale, width,
 * height and left and right points sit alongside IF_CalculateByTwoPoints. The header interface
 * draws itself into a display list at an insertion point.
 */
using System;

using GeometrieManager;

using static solsaBex.garvotor_definition_planrahmen;


namespace solsaBex
{
    public interface isl_interface_planrahmen_plotframe
    {
        double IF_GetFrameWidth();

        double IF_GetFrameHeight();

        double IF_GetScale();

        int IF_GetLegendLocation();

        double IF_GetLegendScale();

        int IF_GetStempelLocation();

        double IF_GetStempelScale();

        InterfacePointBase IF_GetLeftPointByUser();

        InterfacePointBase IF_GetRightPointCalc();

        InterfacePointBase IF_GetLeftPointCalcUpper();

        bool IF_GetUseCompletePageHeight();

        void IF_SetUseCompletePageHeight(bool flag);

        /// <summary>
        /// Returns the centre through two out parameters instead of a point object.
        /// </summary>
        void IF_CalculateCenterPoint(out double framecenterx, out double framecentery);

        GeoObjectPolyline IF_CreatePolyline();


        Guid IF_GetLegendID();

        garvotor_interface_legende IF_GetLegend();

        string IF_GetStempelName();

        void IF_LoadStempelFromFile(string stempelName);

        /// <summary>
        /// IF_SetPlotRahmenFormat is the matching setter.
        /// </summary>
        PlotRahmenFormat IF_GetPlotRahmenFormat();

        void IF_SetPlotRahmenFormat(PlotRahmenFormat format);

        void IF_SetName(string name);

        string IF_GetName();

        void IF_SetPlotFormat(PlotFormat format);

        void IF_SetScale(double scale);


        void IF_SetWidth_MM(double width);

        void IF_SetHight_MM(double height);

        void IF_SetLeftPoint(double xc, double yc);

        void IF_SetRightPoint(double xc, double yc);

        void IF_CalculateByTwoPoints();

        double IF_GetLeftMargin_MM();

        double IF_GetRightMargin_MM();

        double IF_GetTopMargin_MM();

        double IF_GetBottomMargin_MM();


        /// <summary>
        /// Takes all four margins in millimetres in one call and reports a boolean outcome.
        /// </summary>
        bool IF_SetMargin_MM(double left, double right, double top, double bottom);
    }

    public interface isl_interface_planrahmen_standardHeader
    {
        /// <summary>
        /// insertX and insertY give the position in the display list where drawing starts.
        /// </summary>
        void IF_DrawObject(garvotor_interface_graphic_displaylist dl, double insertX, double insertY);
    }
}
