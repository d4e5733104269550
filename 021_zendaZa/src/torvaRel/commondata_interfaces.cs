using System;
using System.Drawing;
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using ObreDex;

namespace torvaRel
{
    //################################################################
    //COMMONDATANODE EXTERNAL
    //################################################################

    /// <summary>
    /// interface für dyn. Hinzufügen/Löschen von Nodes
    /// </summary>
    public interface garvotor_interface_commonnode_external
    {
        /// <summary>
        /// component fügt Nodes nach einem Update aus einer ext. Datenquelle in Node-Baum ein
        /// </summary>
        /// <param name="mainnode">target node to add new nodes</param>
        void LoadExternalNodes(CommonDataObjectNode mainnode);
    }

    /// <summary>
    /// Manages the visibility of an commondata external node
    /// </summary>
    public interface garvotor_interface_commonnode_external_visibility
    {
        /// <summary>
        /// Gets the visibility.
        /// </summary>
        /// <returns><c>true</c> if this instance [can get external node visibility]; otherwise, <c>false</c>.</returns>
        bool GetExternalNodeVisibility();
        /// <summary>
        /// Sets the visibility.
        /// </summary>
        /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
        void SetExternalNodeVisibility(bool isVisible);

        /// <summary>
        /// Sets the visibility on external data node.
        /// </summary>
        void SetVisibilityOnExternalDataNode();
    }


    //################################################################
    //COMMONDATANODE EVENT
    //################################################################

    /// <summary>
    /// interface für Component-intern Nodereload Eintrag
    /// </summary>
    public interface garvotor_interface_commonnode_event
    {
        /// <summary>
        /// nodeevent is called
        /// </summary>
        /// <param name="nodeevent">common data node event</param>
        void CallCommonNodeEvent(CommonDataNodeEvent nodeevent);
    }
    /// <summary>
    /// Delegate without parameters or return value, used for a plain update notification.
    /// </summary>
    public delegate void OnUpdate();

    /// <summary>
    /// interface um Linien zu übergeben
    /// </summary>
    public interface garvotor_interface_getSegmentCurve
    {
        /// <summary>
        /// gibt eine InterfaceSegmentLine zurück
        /// </summary>
        /// <returns></returns>
        CommonDataNamedLine IF_GetSegmentLine();
    }

    /// <summary>
    /// vorerst Beschriftungen
    /// </summary>
    public interface garvotor_interface_named_curve
    {
        /// <summary>
        /// gibt eine Curve zurück
        /// </summary>
        /// <returns></returns>
        CommonDataNamedLine GetCommonDataNamedLine();
    }

    /// <summary>
    /// Interface fürs 2DVisulaisierung der Objekten im TREE
    /// </summary>
    public interface garvotor_interface_RefreshGraphicOwnImplementation
    {
        /// <summary>
        /// Löst die Neugenerierung der Graphik aus.
        /// </summary>
        void IF_RefreshGraphicOwnImplementation();
    }

    /// <summary>
    /// Interface fürs 2DVisulaisierung der Objekten im TREE - GL
    /// </summary>
    public interface garvotor_interface_RefreshGraphicOwnImplementationGL
    {
        /// <summary>
        /// Löst die Neugenerierung der Graphik aus.
        /// </summary>
        void IF_RefreshGraphicOwnImplementation(localDisplayList GL);
    }

    /// <summary>
    /// Liefert das verbundene Datenquellenmodul eines Knotens
    /// </summary>
    public interface garvotor_interface_nodeGetConnectedDataSourceModule
    {
        /// <summary>
        /// Returns the data source module the node is connected to.
        /// </summary>
        graphicDataSourceModule IF_GetConnectedDataSourceModule();
    }

    /// <summary>
    /// Liefert die Umleitung der Positionseigenschaften
    /// </summary>
    public interface garvotor_interface_PropertyRedirectProvider
    {
        /// <summary>
        /// Gives the redirect used for CommonDataPosition property data.
        /// </summary>
        isl_interface_PropertyRedirect<CommonDataPosition.PropertyData> GetRedirect();
    }

    /// <summary>
    /// Interface für Knotentypen, die second-master select an setNode melden
    /// </summary>
    public interface ICommonDataObjectNodeAddable : SerializationInterface
    {
        /// <summary>
        /// Gets the display type.
        /// </summary>
        /// <value>The display type.</value>
        String DisplayType { get; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        String DisplayName { get; }

        /// <summary>
        /// Sets the node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns></returns>
        Boolean SetNode(torvaRel.CommonDataObjectNode node);
    }

    /// <summary>
    /// Receives measurements and redraws them. gruppenName defaults to an empty name and redraw
    /// defaults to true.
    /// </summary>
    public interface IMeasureSource
    {
        void AddNewMeasure(MeasureBaseClass measure, string gruppenName = "", bool redraw = true);
        /// <summary>
        /// Returns the interactive context in which measurements are drawn.
        /// </summary>
        graphicInteractiveContext GetMeasureIC();
        void RedrawMeasure();
    }
}

namespace zendaZa.torvaRel
{
    /// <summary>
    /// Interface für Details des commdonataview anzeigen
    /// </summary>
    /// <summary>
    /// Callback of the control cut detail view.
    /// </summary>
    public interface garvotor_interface_detailview_controlcut
    {
    }

    public interface garvotor_interface_detailview
    {
        /// <summary>
        /// Entfernt alle Beschriftungen
        /// </summary>
        /// <remarks></remarks>
        void PerformRemoveDimension();

        /// <summary>
        /// Beschriftet jedes Objekt im Bauraum mit seine Länge
        /// </summary>
        /// <remarks></remarks>
        void PerformDimensionFunctionAutomaticPerObject();

        /// <summary>
        /// Label the whole drawing space with an automatic calc
        /// </summary>
        /// <remarks></remarks>
        void PerformDimensionFunctionAutomaticComplete();

        /// <summary>
        /// Manuelle Beschriftungen der Linien (3D-Raum)
        /// </summary>
        /// <remarks></remarks>
        void PerformDimensionFunctionManual();

        /// <summary>
        /// Redraw Graphic
        /// </summary>
        /// <remarks></remarks>
        void RedrawGraphic();

        /// <summary>
        /// Recreate complete graphic
        /// </summary>
        void RecreateCompleteGraphic(Boolean createCopy = true);

        /// <summary>
        /// Sets the name of the node
        /// </summary>
        /// <param name="name">The name.</param>
        /// <remarks></remarks>
        void SetName(String name);

        /// <summary>
        /// Gets the name of the node
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        String GetName();

        /// <summary>
        /// Sets the scale.
        /// </summary>
        /// <param name="scale">The scale.</param>
        /// <remarks></remarks>
        void SetScale(Double scale);

        /// <summary>
        /// Gets the scale.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        Double GetScale();

        /// <summary>
        /// Sets the rotation.
        /// </summary>
        /// <param name="rotation">The rotation.</param>
        /// <remarks></remarks>
        void SetRotation(Double rotation);

        /// <summary>
        /// Gets the rotation.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        Double GetRotation();

        /// <summary>
        /// Setzt die Anzeige Koordinatenkreuz
        /// </summary>
        /// <param name="value">The value.</param>
        void SetDisplayCoordsys(Boolean value);

        /// <summary>
        /// Gets the display Coordsys.
        /// </summary>
        /// <returns></returns>
        Boolean GetDisplayCoordsys();

        /// <summary>
        /// Gets the display lot lines.
        /// </summary>
        /// <returns></returns>
        Boolean GetDisplayLotLines();

        /// <summary>
        /// Sets the display lot lines.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [annotate lot lines].</param>
        void SetDisplayLotLines(Boolean value);

        /// <summary>
        /// Gets the color of the lot line.
        /// </summary>
        /// <returns></returns>
        Color GetLotLineColor();

        /// <summary>
        /// Sets the color of the lot line.
        /// </summary>
        /// <param name="col">The col.</param>
        void SetLotLineColor(Color col);

        /// <summary>
        /// Sets the unit.
        /// </summary>
        /// <param name="unit">The unit.</param>
        void SetUnit(CommonDataGraphicViewBase.UnitDefinition unit);

        /// <summary>
        /// Gets the unit.
        /// </summary>
        /// <returns></returns>
        CommonDataGraphicViewBase.UnitDefinition GetUnit();

        /// <summary>
        /// Sets the raster distance.
        /// </summary>
        /// <param name="value">The value.</param>
        void SetRasterDistance(Double value);

        /// <summary>
        /// Gets the raster distance.
        /// </summary>
        /// <returns></returns>
        Double GetRasterDistance();

        /// <summary>
        /// Sets the raster grid.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        void SetRasterAsGrid(Boolean value);

        /// <summary>
        /// Gets the raster grid.
        /// </summary>
        /// <returns></returns>
        Boolean GetRasterAsGrid();

        /// <summary>
        /// Sets the text style standard.
        /// </summary>
        /// <param name="style">The style.</param>
        void SetTextStyleStandard(GARVOTORStyleText style);


        /// <summary>
        /// Gets the text style standard.
        /// </summary>
        /// <returns></returns>
        GARVOTORStyleText GetTextStyleStandard();


        /// <summary>
        /// Sets the text style coord.
        /// </summary>
        /// <param name="style">The style.</param>
        void SetTextStyleCoord(GARVOTORStyleText style);


        /// <summary>
        /// Gets the text style coord.
        /// </summary>
        /// <returns></returns>
        GARVOTORStyleText GetTextStyleCoord();

        /// <summary>
        /// Gets the fill closed area.
        /// </summary>
        /// <returns></returns>
        Boolean GetFillClosedArea();

        /// <summary>
        /// Sets the fill closed area.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        void SetFillClosedArea(Boolean value);

        /// <summary>
        /// Gets the dimension textsize.
        /// </summary>
        /// <returns></returns>
        Double GetDimensionTextsize();

        /// <summary>
        /// Sets the dimension textsize.
        /// </summary>
        /// <param name="value">The value.</param>
        void SetDimensionTextsize(Double value);
    }

    /// <summary>
    /// Interface für Details des commdonataview anzeigen
    /// </summary>
    public interface garvotor_interface_detailview_provider
    {
        /// <summary>
        /// Holt die Control als Form
        /// </summary>
        /// <returns></returns>
        System.Windows.Forms.Form ICreateControlForm();

        /// <summary>
        /// Holt das Control für die Programm-internen einstellungen als usercontrol
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        System.Windows.Forms.UserControl ICreateControlDetailView(garvotor_interface_detailview callback);

        /// <summary>
        /// Holt das Control für die Programm-internen einstellungen als usercontrol
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        System.Windows.Forms.UserControl ICreateControlDetailControlCut(garvotor_interface_detailview_controlcut callback);

        /// <summary>
        /// Holt das Control für die Programm-internen einstellungen des Koordinatensystems
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        System.Windows.Forms.UserControl ICreateControlDetailCoordsys(garvotor_interface_detailview callback);

        /// <summary>
        /// Holt das Control für die Programm-internen einstellungen der Maßbeschriftung
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        System.Windows.Forms.UserControl ICreateControlDetailDimension(garvotor_interface_detailview callback);


        /// <summary>
        /// Holt das Control für die Programm-internen einstellungen des Textstils
        /// </summary>
        /// <param name="callback">der Callback</param>
        /// <param name="style">der Standard-Style</param>
        /// <returns></returns>
        System.Windows.Forms.UserControl ICreateControlDetailTextStyle(garvotor_interface_setSelectedTextStyle callback, GARVOTORStyleText style, Int32 id = 0);

        /// <summary>
        /// Docks the dimension control and returns nothing.
        /// </summary>
        void IDockDimensionControl();
    }


    /// <summary>
    /// Interface um den aktuellen Textstyle zu bekommen
    /// </summary>
    public interface garvotor_interface_setSelectedTextStyle
    {
        /// <summary>
        /// Sets the SLD text style.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="id">1 = std2d / 2=std3d / 3=coord2d / 4=coord3d</param>
        void ISetSelectedTextStyle(GARVOTORStyleText style, Int32 id);
    }
}
