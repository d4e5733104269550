/*
 * Places a text along the segment from LinePA to LinePE and lets it be drawn, transformed,
 * serialized and moved or rotated through grips. The segment sets both the text's position and its
 * direction, which GetRotation reads back. Text size is taken from the global triangulation
 * options, the global line options or the own TextSize, depending on the option source. Derived
 * value texts override GetText and the no-op setters so that callers can work with this base type.
 * Grip editing needs two passes: the pass that gathers grips caches the segment midpoint in
 * GripPoint, and the later change pass measures drags against that cached point.
 */
using System;
using System.Drawing;

using GeometrieManager;

using solvino.lorlaZa.Interfaces;
using lorlaZa;
using caldero;
using galnono;

namespace calvaTec.DataStructures;

/// <summary>
/// Definiert einen Text der direkt auf einer Linie liegt.
/// </summary>
public class gmInternalText :
    SerializationInterface,
    garvotor_interface_drawable,
    garvotor_interface_transformable,
    garvotor_interface_grip,
    garvotor_interface_interactiveSelection,
    GraphicInputHandlerInterfaceSelectionPriority
{
    #region Felder und Eigenschaften

    /// <summary>
    /// Linie der Schrift
    /// </summary>
    public GeoPoint
        LinePA = new();

    /// <summary>
    /// End point of the text line. Together with LinePA it fixes the text direction and extent.
    /// </summary>
    public GeoPoint
        LinePE = new();

    /// <summary>
    /// Passed to the renderer only by the drawObject overload without a connected object.
    /// </summary>
    public bool
        KeepLineSide;

    /// <summary>
    /// When set, the grip pass adds a second grip that rotates the segment about its midpoint.
    /// </summary>
    public bool
        AllowRotation;

    /// <summary>
    /// Derived classes rebuild this in GetText, so any value assigned directly is replaced on the
    /// next render.
    /// </summary>
    public string
        Text = string.Empty;

    /// <summary>
    /// Used for drawing only when the option source is UseInternal. GetTextMeasuredSize always uses
    /// it, whatever the option source.
    /// </summary>
    public double
        TextSize = 0.5;

    public Color
        TextColor = Color.Black;

    /// <summary>
    /// ChangeLineOnTextSize reads 1, 4 and 7 as anchored at LinePA, 2, 5 and 8 as centred, and 3, 6
    /// and 9 as anchored at LinePE. Any other value leaves the line unchanged there.
    /// </summary>
    public int
        MatrixPoint = 2;

    /// <summary>
    /// Passed to the renderer by the drawObject overload without a connected object. The other
    /// overload always passes true.
    /// </summary>
    public bool
        CheckDirection = true;

    /// <summary>
    /// Serialized only in version 5. Older data keeps the UseInternal default.
    /// </summary>
    protected OptionSource
        _optionSource = OptionSource.UseInternal;

    /// <summary>
    /// When null, the selection text becomes "[???]" and grip changes trigger no redraw.
    /// </summary>
    public gmObjectBase?
        ParentObject;

    /// <summary>
    /// Midpoint cached during the grip-gathering pass, and the reference for the move and rotate
    /// grips in the change pass.
    /// </summary>
    private GeoPoint
        GripPoint = new();

    #endregion Felder und Eigenschaften

    #region Konstruktoren

    public gmInternalText()
    {
    }

    public GraphicInputHandlerInterfaceSelectionPriorityClass.PriorityDefinition IF_GetSelectionPriority()
    {
        return GraphicInputHandlerInterfaceSelectionPriorityClass.PriorityDefinition.Medium;
    }

    #endregion Konstruktoren

    #region Serialization

    public virtual void DefineSerializationData(SerializationCallback cb)
    {
        // Each lower version reads a shorter prefix of the same field order. Fields missing from
        // old data keep their initializer values. The final else branch handles every version
        // below 2, with points, text and size only.
        cb.HandleVersion(5);

        if (cb.SerializationVersion == 5)
        {
            _ = cb.AddObject(LinePA);
            _ = cb.AddObject(LinePE);
            cb.AddString(ref Text);
            cb.AddDouble(ref TextSize);
            cb.AddInt(ref MatrixPoint);
            cb.AddBool(ref CheckDirection);
            cb.AddBool(ref KeepLineSide);
            cb.AddColor(ref TextColor);
            cb.AddBool(ref AllowRotation);
            _optionSource = (OptionSource)cb.AddEnum((int)_optionSource);
        }
        else
        if (cb.SerializationVersion == 4)
        {
            _ = cb.AddObject(LinePA);
            _ = cb.AddObject(LinePE);
            cb.AddString(ref Text);
            cb.AddDouble(ref TextSize);
            cb.AddInt(ref MatrixPoint);
            cb.AddBool(ref CheckDirection);
            cb.AddBool(ref KeepLineSide);
            cb.AddColor(ref TextColor);
            cb.AddBool(ref AllowRotation);
        }
        else
        if (cb.SerializationVersion == 3)
        {
            _ = cb.AddObject(LinePA);
            _ = cb.AddObject(LinePE);
            cb.AddString(ref Text);
            cb.AddDouble(ref TextSize);
            cb.AddInt(ref MatrixPoint);
            cb.AddBool(ref CheckDirection);
            cb.AddBool(ref KeepLineSide);
        }
        else
        if (cb.SerializationVersion == 2)
        {
            _ = cb.AddObject(LinePA);
            _ = cb.AddObject(LinePE);
            cb.AddString(ref Text);
            cb.AddDouble(ref TextSize);
            cb.AddInt(ref MatrixPoint);
        }
        else
        {
            _ = cb.AddObject(LinePA);
            _ = cb.AddObject(LinePE);
            cb.AddString(ref Text);
            cb.AddDouble(ref TextSize);
        }
    }

    #endregion Serialization

    #region Methoden

    public override string ToString()
    {
        // Calls the virtual GetText, so derived classes also refresh their Text here.
        return base.ToString() + "\n" + GetText();
    }

    /// <summary>
    /// Falls back to 1 when the option source is Undefined.
    /// </summary>
    private double GetCurrentTextSize()
    {
        var ret = 1d;

        if (_optionSource == OptionSource.UseGlobalTriangle)
        {
            ret = gmModuleInterface._Instance._InternalOptions.TriangulationTextSize;
        }
        else
        if (_optionSource == OptionSource.UseGlobalLine)
        {
            ret = gmModuleInterface._Instance._InternalOptions.LineTextSize;
        }
        else
        if (_optionSource == OptionSource.UseInternal)
        {
            ret = TextSize;
        }

        return ret;
    }

    public void SetOptionSourceGlobalTriangle()
    {
        _optionSource = OptionSource.UseGlobalTriangle;
    }

    public void SetOptionSourceGlobalLine()
    {
        _optionSource = OptionSource.UseGlobalLine;
    }
    
    public void SetOptionSourceInternal()
    {
         _optionSource = OptionSource.UseInternal;
    }

    #endregion Methoden

    #region garvotor_interface_drawable Members
    
    public bool drawObject(localDisplayList GL)
    {
        GL.AddColorDef(TextColor);
        // Draws with the object's own direction and line-side flags and connects the drawn element
        // to this text.
        GL.AddTextOnLine2D(GetText(), LinePA, LinePE, GetCurrentTextSize(), MatrixPoint, CheckDirection, KeepLineSide, true, true);

        GL.SetConnectedObject(this);

        return true;
    }

    public bool drawObject(localDisplayList GL, SerializationInterface? conobj)
    {
        GL.AddColorDef(TextColor);
        // Unlike the overload above, this forces the direction and line-side flags to true and
        // connects the given object, which may be null.
        GL.AddTextOnLine2D(GetText(), LinePA, LinePE, GetCurrentTextSize(), MatrixPoint, true, true, true, true);

        GL.SetConnectedObject(conobj);
        return true;
    }

    #endregion garvotor_interface_drawable Members

    #region garvotor_interface_transformable Members

    /// <summary>
    /// Moves only the two end points. Size and colour stay unchanged. TransformProject below does
    /// the same.
    /// </summary>
    public void Transform(transformationDefinitionBase transform)
    {
        transform.Transform(LinePA);
        transform.Transform(LinePE);
    }

    public void TransformProject(transformationDefinitionBase transform)
    {
        transform.Transform(LinePA);
        transform.Transform(LinePE);
    }

    #endregion garvotor_interface_transformable Members

    #region garvotor_interface_grip

    public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
    {
        // Grip 0 sits on the midpoint. Grip 1, added only when rotation is allowed, is a rotation
        // grip at the midpoint aimed at LinePE.
        if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
        {
            _ = GeometrieManager.GeoTool.Get().CalculateMidPoint(LinePA, LinePE, ref GripPoint);
            grip.AddGripPoint(GripPoint, 0);

            if (AllowRotation)
            {
                grip.AddGripPointRotationAngle(GripPoint, LinePE, 1);
            }
        }
        else
        if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
        {
            foreach (var gp in grip.ChangedGrippoints)
            {
                if (gp.index == 0)
                {
                    // Move by the drag offset. Example: GripPoint (5,0) dragged to (7,1) gives
                    // offset (2,1) on both ends. The midpoint is then recomputed for any later
                    // grip in this loop.
                    var lastX = gp.X - GripPoint.X;
                    var lastY = gp.Y - GripPoint.Y;

                    LinePA.AddOffsets(lastX, lastY);
                    LinePE.AddOffsets(lastX, lastY);
                    _ = GeometrieManager.GeoTool.Get().CalculateMidPoint(LinePA, LinePE, ref GripPoint);
                }
                else
                if (gp.index == 1)
                {
                    // Rotate about the midpoint while keeping the length. Example: LinePA (0,0),
                    // LinePE (4,0), GripPoint (2,0) dragged to (2,5) gives l 4 and l1 2, places
                    // LinePE 2 along the new direction at (2,2), then LinePA 4 back at (2,-2).
                    var l = GeometrieManager.GeoTool.Get().PointDistance(LinePA, LinePE);
                    var l1 = GeometrieManager.GeoTool.Get().PointDistance(GripPoint, LinePE);

                    var dir1 = GeometrieManager.GeoTool.Get().PointDirection(GripPoint, gp);
                    _ = GeometrieManager.GeoTool.Get().CalculatePointVector(GripPoint, l1, dir1, ref LinePE);
                    _ = GeometrieManager.GeoTool.Get().CalculatePointVector(LinePE, -l, dir1, ref LinePA);
                }
            }

            // Redraws the parent's buffer after either kind of change so the moved text shows up.
            if (ParentObject != null)
            {
                ParentObject.GetDrawDataBuffer().Redraw();
            }
        }
    }

    #endregion garvotor_interface_grip

    #region interne Methoden

    /// <summary>
    /// Resizes the segment to the measured text width and keeps its direction. Centred example:
    /// LinePA (0,0), LinePE (10,0), width 4 places LinePE at 5+2=7, then LinePA 4 back at 3, so the
    /// centre stays at 5. The measurement uses TextSize, not the option-source size.
    /// </summary>
    public void ChangeLineOnTextSize()
    {
        var size = GetTextMeasuredSize();

        if (MatrixPoint is 1 or 4 or 7)
        {
            _ = GeometrieManager.GeoTool.Get().CalculatePointVector(LinePA, size.Width, GetRotation(), ref LinePE);
        }
        else
        if (MatrixPoint is 2 or 5 or 8)
        {
            var l = GeometrieManager.GeoTool.Get().PointDistance(LinePA, LinePE);
            _ = GeometrieManager.GeoTool.Get().CalculatePointVector(LinePA, (l / 2) + (size.Width / 2f), GetRotation(), ref LinePE);
            _ = GeometrieManager.GeoTool.Get().CalculatePointVector(LinePE, -size.Width, GetRotation(), ref LinePA);
        }
        else
        if (MatrixPoint is 3 or 6 or 9)
        {
            _ = GeometrieManager.GeoTool.Get().CalculatePointVector(LinePE, -size.Width, GetRotation(), ref LinePA);
        }
    }

    /// <summary>
    /// Text angle as the direction from LinePA to LinePE.
    /// </summary>
    public double GetRotation()
    {
        return GeometrieManager.GeoTool.Get().PointDirection(LinePA, LinePE);
    }

    /// <summary>
    /// Base version returns the stored Text unchanged. Overrides rebuild it from a value.
    /// </summary>
    public virtual string GetText()
    {
        return Text;
    }

    /// <summary>
    /// Measures with the current display list of the module instance, so it depends on that
    /// instance being available.
    /// </summary>
    public virtual SizeF GetTextMeasuredSize()
    {
        return gmModuleInterface._Instance.GC.GL.MeasureText(TextSize, GetText());
    }

    /// <summary>
    /// Empty hook. gmInternalValueText overrides it, along with SetValue and SetSuffix below.
    /// </summary>
    public virtual void SetPrefix(string text)
    {
    }

    public virtual void SetValue(double value)
    {
    }

    public virtual void SetSuffix(string text)
    {
    }

    /// <summary>
    /// Empty hook, overridden by gmInternalDecimalValueText.
    /// </summary>
    public virtual void SetDecimalPlaces(int value)
    {
    }

    public virtual string IF_GetSelectionText()
    {
        return ParentObject == null ? "[???]" : "[...]" + ParentObject.GetNodeDisplayName();
    }

    #endregion interne Methoden

    /// <summary>
    /// Undefined is not set by any setter here. It gives text size 1 and, in the decimal text, 0
    /// digits.
    /// </summary>
    protected enum OptionSource
    {
        Undefined = 0,
        UseGlobalTriangle,
        UseGlobalLine,
        UseInternal
    }
}
