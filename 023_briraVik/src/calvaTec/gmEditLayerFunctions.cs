/*
 * Lets a user pick segments of a building object's calculation outline and then writes slope
 * settings onto the layers at those segments. Selection runs in one of two ways. In an interactive
 * click loop, the dragging callback finds the segment nearest the cursor and stores its end
 * vertices in shared fields, which the loop records on each click. Alternatively, the user draws a
 * line in segment mode and each piece is matched to a segment through its midpoint. Each pick adds
 * the segment's start vertex to SelectedVertexList and a highlight line to DrawableLineList;
 * EditLayerOnSelection, UndoOnSelection and UndoAll change those vertices' slope containers and
 * trigger one rebuild of the parent object. SetCurrentLayer has to be called before any operation
 * that reaches the outline or the parent object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using valtenia;
using GeometrieManager;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using calvaTec.DataStructures;
using lorlaZa;
using caltaBex;
using Point = valtenia.VectorGeometry.Point;

namespace calvaTec;

public class gmEditLayerFunctions
{
    /// <summary>
    /// Start vertex of each picked segment, kept in step with DrawableLineList; the same vertex
    /// appears more than once when a segment is picked twice.
    /// </summary>
    private List<CommonDataLineVertex> SelectedVertexList = [];
    /// <summary>
    /// Highlight lines drawn both by DrawCurrentData and by the dragging preview.
    /// </summary>
    private List<GeoLine> DrawableLineList = [];
    /// <summary>
    /// Unit in which ParseAngle reads its input value; it changes only through SetCurrentAngleUnit.
    /// </summary>
    private AngleUnitDef CurrentAngleUnit = AngleUnitDef.Degree;

    /// <summary>
    /// Interactive context, created anew by each SelectSegmentsByUser run and closed at its end.
    /// </summary>
    private graphicInteractiveContext GC;
    private graphicDataSourceModule GI = baseModuleInterface._Instance.graphicConnection;

    private gmLayerConnectionLocal.LayerDefinition CurrentSchicht;
    private CommonDataNamedLine CurrentOutline;
    private EditModeDef CurrentEditMode;

    /// <summary>
    /// Written by GetClosestSegment in the dragging callback and in SelectLengthByUser; on a click,
    /// SelectSegmentsByUser reads whatever the last cursor move left here.
    /// </summary>
    private CommonDataLineVertex SegmentStartPoint;

    private CommonDataLineVertex SegmentEndPoint;

    /// <summary>
    /// The virtual getters return neutral values here; a derived class can override them to feed
    /// layer types, slope and offset into EditLayerOnSelection. An empty type list means no layer
    /// receives new slope data.
    /// </summary>
    public virtual List<garvotor_interface_oberbauten3D_Definition.SchichtTyp> GetLayerTypeList() => new();

    public virtual double GetSlopeAngle() => 0;
    public virtual AngleUnitDef GetAngleUnit() => AngleUnitDef.Degree;

    public virtual bool IsAngleVertical() => false;

    public virtual double GetSlopeOffset() => 0;

    /// <summary>
    /// Clears the temporary graphic list, draws every highlight line in magenta at width 3 and then
    /// redraws the temporary layer.
    /// </summary>
    public void DrawCurrentData()
    {
        GI.TGL.Clear();
        var lastDL = GI.CreateTemporaryDisplayList();

        GI.TGL.AddBorderFillModes(true, false);
        GI.TGL.AddAdaptiveModesOn();
        GI.TGL.AddLineWidth(3);
        GI.TGL.AddColorDef(Color.Magenta);
        foreach (var tempLine in DrawableLineList)
        {
            GI.TGL.AddLine2D(tempLine.SP, tempLine.EP);
        }

        GI.RedrawTemp();
    }

    public gmLayerConnectionLocal.LayerDefinition GetCurrentLayer() => CurrentSchicht;
    public EditModeDef GetCurrentEditMode() => CurrentEditMode;


    /// <summary>
    /// Converts the input slope to radians measured from the vertical: 30° gives (90 - 30) / 180 ·
    /// π ≈ 1.047, 100 % gives π/2 - atan(1) = π/4, 50 gon gives π/4 and a Formule value of 1 gives
    /// atan(1) = π/4. A Formule value of 0 makes 1/0 infinite, so atan returns π/2. A vertical
    /// slope returns 0 without reading the angle at all.
    /// </summary>
    public double GetSlopeAngleRAD()
    {
        if (IsAngleVertical())
        {
            return 0;
        }

        var retAngle = GetSlopeAngle();
        switch (GetAngleUnit())
        {
            case AngleUnitDef.Percent:
                retAngle = (Math.PI / 2) - Math.Atan(retAngle / 100d);
                break;
            case AngleUnitDef.Degree:
                retAngle = (90 - retAngle) / 180 * Math.PI;
                break;
            case AngleUnitDef.Gradian:
                retAngle = (100 - retAngle) / 200 * Math.PI;
                break;
            case AngleUnitDef.Formule:
                retAngle = Math.Atan(1d / retAngle);
                break;
        }

        return retAngle;
    }

    /// <summary>
    /// Maps a list index to a unit in enum order; any index outside 0 to 3 falls back to Degree.
    /// </summary>
    public AngleUnitDef GetAngleUnitDef(int index)
    {
        AngleUnitDef ret = AngleUnitDef.Degree;
        switch (index)
        {
            case 0:
                ret = AngleUnitDef.Percent;
                break;
            case 1:
                ret = AngleUnitDef.Degree;
                break;
            case 2:
                ret = AngleUnitDef.Gradian;
                break;
            case 3:
                ret = AngleUnitDef.Formule;
                break;
        }

        return ret;
    }


    /// <summary>
    /// Any index other than 1 or 2 yields None.
    /// </summary>
    public EditModeDef GetEditModeDef(int index)
    {
        EditModeDef ret = EditModeDef.None;
        switch (index)
        {
            case 0:
                ret = EditModeDef.None;
                break;
            case 1:
                ret = EditModeDef.ByAngle;
                break;
            case 2:
                ret = EditModeDef.ByOffset;
                break;
        }

        return ret;
    }

    /// <summary>
    /// Reloads the outline from the current layer's parent object on each call, so later steps use
    /// its present calculation line; returns false when the object has none.
    /// </summary>
    private bool SetCurrentOutline()
    {
        CurrentOutline = CurrentSchicht.ParentObject.BuildingObjectsGetCalculationLine();
        if (CurrentOutline == null)
        {
            return false;
        }

        return true;
    }

    public void SetCurrentLayer(gmLayerConnectionLocal.LayerDefinition layer)
    {
        CurrentSchicht = layer;
    }

    public void SetCurrentEditMode(int index)
    {
        CurrentEditMode = GetEditModeDef(index);
    }

    public void SetCurrentAngleUnit(int index)
    {
        CurrentAngleUnit = GetAngleUnitDef(index);
    }

    /// <summary>
    /// Converts slopeAngle from CurrentAngleUnit to the unit at newAngleUnitIndex without changing
    /// CurrentAngleUnit; call SetCurrentAngleUnit afterwards if later conversions should start from
    /// the new unit. Only pairs of different units are handled, and an equal pair returns 0.
    /// </summary>
    public double ParseAngle(double slopeAngle, int newAngleUnitIndex)
    {
        var erg = 0d;

        var newUnit = GetAngleUnitDef(newAngleUnitIndex);

        switch (CurrentAngleUnit)
        {
            case AngleUnitDef.Percent:
                switch (newUnit)
                {
                    case AngleUnitDef.Degree:
                        // Example: 100 % gives atan(1) · 180 / π = 45°.
                        erg = Math.Atan(slopeAngle / 100d) * 180d / Math.PI;
                        break;
                    case AngleUnitDef.Gradian:
                        erg = Math.Atan(slopeAngle / 100d) * 200d / Math.PI;
                        break;
                    case AngleUnitDef.Formule:
                        // Formule values equal the percent value divided by 100 throughout these
                        // conversions, so 100 % becomes 1.
                        erg = 0.01 * slopeAngle;
                        break;
                }

                break;
            case AngleUnitDef.Degree:
                switch (newUnit)
                {
                    case AngleUnitDef.Percent:
                        if (slopeAngle == 90)
                        {
                            slopeAngle -= 0.001; //90° not possible, shift slightly to avoid singularity
                        }

                        // Example: 45° gives tan(π/4) · 100 = 100 %, while the nudged 89.999°
                        // gives roughly 5.7 million %.
                        erg = Math.Tan(slopeAngle / 180d * Math.PI) * 100d;
                        break;
                    case AngleUnitDef.Gradian:
                        erg = slopeAngle / 180d * 200d;
                        break;
                    case AngleUnitDef.Formule:
                        if (slopeAngle == 90)
                        {
                            slopeAngle -= 0.001; //90° not possible, shift slightly to avoid singularity
                        }

                        // 1 / tan(90° - a) equals tan(a), so 45° gives 1.
                        erg = 1d / Math.Tan((90d - slopeAngle) / 180d * Math.PI);
                        break;
                }

                break;
            case AngleUnitDef.Gradian:
                switch (newUnit)
                {
                    case AngleUnitDef.Percent:
                        // 100 gon is the right angle in this unit, so it gets the same nudge as
                        // 90°.
                        if (slopeAngle == 100)
                        {
                            slopeAngle -= 0.001; //90° not possible, shift slightly to avoid singularity
                        }

                        erg = Math.Tan(slopeAngle / 200d * Math.PI) * 100d;
                        break;
                    case AngleUnitDef.Degree:
                        erg = slopeAngle / 200d * 180;
                        break;
                    case AngleUnitDef.Formule:
                        if (slopeAngle == 100)
                        {
                            slopeAngle -= 0.001; //90° not possible, shift slightly to avoid singularity
                        }

                        erg = 1d / Math.Tan((100d - slopeAngle) / 200d * Math.PI);
                        break;
                }

                break;
            case AngleUnitDef.Formule:
                switch (newUnit)
                {
                    case AngleUnitDef.Percent:
                        erg = slopeAngle * 100;
                        break;
                    case AngleUnitDef.Degree:
                        // atan(1/f) is the angle from the vertical, and subtracting it from 90
                        // gives the slope: f = 1 yields 45°, and f = 0 makes 1/f infinite and
                        // yields 0°.
                        erg = 90d - (Math.Atan(1d / slopeAngle) * 180d / Math.PI);
                        break;
                    case AngleUnitDef.Gradian:
                        erg = 100 - (Math.Atan(1d / slopeAngle) * 200d / Math.PI);
                        break;
                }

                break;
        }

        return erg;
    }

    /// <summary>
    /// Both selection entry points refresh the outline first and return quietly if the parent
    /// object has no calculation line, then redraw the resulting selection.
    /// </summary>
    public void SelectSegments()
    {
        if (!SetCurrentOutline())
        {
            return;
        }

        SelectSegmentsByUser();
        DrawCurrentData();
    }

    public void SelectLength()
    {
        if (!SetCurrentOutline())
        {
            return;
        }

        this.SelectLengthByUser();
        DrawCurrentData();
    }

    /// <summary>
    /// Rewrites slope data on every selected vertex for all layers whose internal type is in
    /// GetLayerTypeList, then rebuilds the parent object once if at least one vertex was selected.
    /// </summary>
    public void EditLayerOnSelection()
    {
        var updated = false;
        List<garvotor_interface_oberbauten3D_schicht> secondLayerList = [];
        // Collects matching layers across every layer group; a type listed twice adds its layers
        // twice, and they are then processed twice.
        foreach (var layerType in GetLayerTypeList())
        {
            foreach (var checkLayerGroup in CurrentSchicht.ParentObject.LayerMacroObject.LayerList)
            {
                foreach (var secondLayer in checkLayerGroup.InternalLayerDef.IF_GetSchichten())
                {
                    if (secondLayer.IF_GetInternalTyp() == layerType)
                    {
                        secondLayerList.Add(secondLayer);
                    }
                }
            }
        }

        foreach (CommonDataLineVertex tempPoint in SelectedVertexList)
        {
            // Walks backwards so RemoveAt does not shift entries not yet visited; containers whose
            // original layer no longer belongs to any layer group are dropped. Each entry is cast
            // to gmLayerSlopeContainer, so a container of another type throws.
            for (var i = tempPoint.SlopeContainerList.Count - 1; i >= 0; i--)
            {
                var layerSlope = (gmLayerSlopeContainer)tempPoint.SlopeContainerList[i];
                var originalFound = false;
                foreach (var checkLayerGroup in CurrentSchicht.ParentObject.LayerMacroObject.LayerList)
                {
                    if (!checkLayerGroup.InternalLayerDef.IF_GetSchichten()
                            .Contains(layerSlope.LayerLink.IF_GetOriginal()))
                    {
                        continue;
                    }

                    originalFound = true;
                    break;
                }

                if (!originalFound)
                {
                    tempPoint.SlopeContainerList.RemoveAt(i);
                }
            }

            // Switches the vertex away from its own slope angle to the Connect type; the undo
            // methods set UseSlopeAngle back to true.
            tempPoint.UseSlopeAngle = false;
            tempPoint.SlopeAngleType = VertexDefinition.SlopeAngleTypeDef.Connect;
            foreach (var tempLayer in secondLayerList)
            {
                var LayerFound = false;
                foreach (gmLayerSlopeContainer tempOldSlope in tempPoint.SlopeContainerList)
                {
                    if (tempLayer == tempOldSlope.LayerLink.IF_GetOriginal())
                    {
                        // Only the value of the active mode is overwritten, so an earlier angle
                        // survives an offset edit and the reverse; in None mode the container is
                        // left unchanged.
                        if (CurrentEditMode == EditModeDef.ByAngle)
                        {
                            tempOldSlope.SlopeAngle = this.GetSlopeAngleRAD();
                        }
                        else if (CurrentEditMode == EditModeDef.ByOffset)
                        {
                            tempOldSlope.SlopeOffset = this.GetSlopeOffset();
                        }

                        LayerFound = true;
                    }
                }

                // A new container gets both values: the active mode's input plus the layer's value
                // from IF_GetUeberstandRechts or IF_GetWinkelRechts for the other. The
                // IF_GetWinkelRechts value is divided by 180 and multiplied by π, so 45 becomes
                // π/4. In None mode the container is added with its constructor values.
                if (!LayerFound)
                {
                    var newLayerOldSlope = new gmLayerSlopeContainer(tempLayer);
                    if (CurrentEditMode == EditModeDef.ByAngle)
                    {
                        newLayerOldSlope.SlopeAngle = this.GetSlopeAngleRAD();
                        newLayerOldSlope.SlopeOffset = tempLayer.IF_GetUeberstandRechts();
                    }
                    else if (CurrentEditMode == EditModeDef.ByOffset)
                    {
                        newLayerOldSlope.SlopeAngle = tempLayer.IF_GetWinkelRechts() / 180 * Math.PI;
                        newLayerOldSlope.SlopeOffset = this.GetSlopeOffset();
                    }

                    tempPoint.SlopeContainerList.Add(newLayerOldSlope);
                }
            }

            updated = true;
        }

        if (updated)
        {
            CurrentSchicht.ParentObject.BuildingObjectsConnectRebuildData(true);
            DrawCurrentData();
        }
    }

    /// <summary>
    /// Returns the selected vertices to their own slope angle and drops all their layer slope
    /// containers. Each element is cast to CommonDataNamedPoint, so a vertex of another type
    /// throws. The selection itself is kept, and its highlight is redrawn.
    /// </summary>
    public void UndoOnSelection()
    {
        var updated = false;
        foreach (CommonDataNamedPoint tempNamedPoint in SelectedVertexList)
        {
            tempNamedPoint.UseSlopeAngle = true;
            tempNamedPoint.SlopeContainerList.Clear();
            updated = true;
        }

        if (updated)
        {
            CurrentSchicht.ParentObject.BuildingObjectsConnectRebuildData(true);
            DrawCurrentData();
        }
    }

    /// <summary>
    /// Same reset as UndoOnSelection, but over every vertex of the freshly loaded outline
    /// regardless of the selection.
    /// </summary>
    public void UndoAll()
    {
        if (!SetCurrentOutline())
        {
            return;
        }

        var updated = false;
        foreach (CommonDataNamedPoint tempNamedPoint in CurrentOutline.VertexList)
        {
            tempNamedPoint.UseSlopeAngle = true;
            tempNamedPoint.SlopeContainerList.Clear();
            updated = true;
        }

        if (updated)
        {
            CurrentSchicht.ParentObject.BuildingObjectsConnectRebuildData(true);
            DrawCurrentData();
        }
    }

    /// <summary>
    /// Dragging callback registered by SelectSegmentsByUser: redraws the picked lines and adds the
    /// outline segment nearest the cursor. It stores that segment's end vertices in
    /// SegmentStartPoint and SegmentEndPoint for the next click, and does nothing while no outline
    /// is loaded.
    /// </summary>
    public void CallDraggingSelectSegment(graphicInteractiveContext.DraggingData dragging)
    {
        if (CurrentOutline != null)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModesOn();
            dragging.DGL.AddLineWidth(3);
            dragging.DGL.AddColorDef(Color.Magenta);
            foreach (var tempLine in DrawableLineList)
            {
                dragging.DGL.AddLine2D(tempLine.SP, tempLine.EP);
            }

            if (CurrentOutline.GetClosestSegment((InterfacePointBase)dragging.World, out SegmentStartPoint,
                    out SegmentEndPoint))
            {
                dragging.DGL.AddLine2D(SegmentStartPoint, SegmentEndPoint);
            }
        }
    }

    /// <summary>
    /// Discards the previous selection, then records one segment per coordinate click until any
    /// other input ends the loop. Exceptions inside the loop are swallowed, so CloseContext still
    /// runs.
    /// </summary>
    public void SelectSegmentsByUser()
    {
        if (CurrentOutline == null)
        {
            return;
        }

        SelectedVertexList.Clear();
        DrawableLineList.Clear();

        GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContextWithException();
        GC.SetDraggingFunction(this.CallDraggingSelectSegment);
        try
        {
            while (true)
            {
                GC.DisplayText("Punkte für Anfang und Ende des Bereiches auswählen");

                GC.InitSelectionByType();
                if (GC.InputCoord(false) != InputKind.InputCoord)
                {
                    break;
                }

                // Uses the segment found during the last dragging update, not a fresh lookup at
                // the click point.
                SelectedVertexList.Add(SegmentStartPoint);
                DrawableLineList.Add(new GeoLine(SegmentStartPoint, SegmentEndPoint));
            }
        }
        catch
        {
        }

        GC.CloseContext();
    }

    /// <summary>
    /// Lets the user draw a line in segment mode limited to the current parent object, then maps
    /// each pair of consecutive line vertices to the outline segment nearest their midpoint; n
    /// vertices give n - 1 picks.
    /// </summary>
    public void SelectLengthByUser()
    {
        if (CurrentOutline == null)
        {
            return;
        }

        SelectedVertexList.Clear();
        DrawableLineList.Clear();

        baseModuleLineEdit._Instance.SetSpecialGMObjectSelectionForSegmentMode(true,
            [CurrentSchicht.ParentObject]);

        var vertexList = new CommonDataLinkedPartLine();
        if (baseModuleLineEdit._Instance.CreateNewLineBySegmentModeOnly(false, vertexList))
        {
            for (var i = 0; i < vertexList.VertexList.Count - 1; i++)
            {
                CommonDataLineVertex tempStart = vertexList.VertexList[i];
                CommonDataLineVertex tempEnd = vertexList.VertexList[i + 1];
                // Example: vertices at (0,0) and (10,4) give the midpoint (5,2).
                var mittel = (Point)tempStart + (Point)tempEnd;
                mittel /= 2;
                var found = CurrentOutline.GetClosestSegment((InterfacePointBase)mittel, out SegmentStartPoint,
                    out SegmentEndPoint);
                SelectedVertexList.Add(SegmentStartPoint);
                DrawableLineList.Add(new GeoLine(SegmentStartPoint, SegmentEndPoint));
            }
        }
    }


    #region Nested Types

    /// <summary>
    /// Members follow the same order as the indexes mapped in GetAngleUnitDef; keep both in step
    /// when adding a unit.
    /// </summary>
    public enum AngleUnitDef
    {
        Percent,
        Degree,
        Gradian,
        Formule
    }

    /// <summary>
    /// GetEditModeDef maps indexes 0 to 2 onto these members in order.
    /// </summary>
    public enum EditModeDef
    {
        None,
        ByAngle,
        ByOffset
    }

    #endregion
}
