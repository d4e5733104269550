/*
 * Represents a single piece of text placed at an insertion point with a rotation, an optional
 * leader line and an optional filled background. DefineSerializationData reads and writes the
 * fields in a versioned layout. drawObject measures the text, draws it through
 * createTextVisualization, and on most draws recomputes the leader's end from that measurement.
 * GripFunction lets the user drag the insertion point, a rotation handle and both leader ends.
 * Grips depend on earlier draws: they use the text width stored by the last drawObject call, and
 * the leader end they move is stored as an offset from the computed end point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using GeometrieManager;
using zendaZa;
using solsaBex;
using static talbeNia.filterFramework;
using solvino.lorlaZa;
using solvino.lorlaZa.Interfaces;
using lorlaZa;
using ralvelin;
using dalbetia;
using caltaBex;
using caldero;
using galnono;
using static galnono.CoordinateSystemTool;

namespace torvaRel;

public class CommonDataInfoTextSimple : CommonDataInfoTextBase, SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable, isl_interface_property,
    garvotor_interface_transformable, garvotor_interface_grip, garvotor_interface_dwgdxf_CURRENT, garvotor_interface_node_iconname, GraphicInputHandlerInterfaceSelectionPriority, ITextChangeable,
    IGlobalChangeable, IFilterSpatialInsidePolygon
{
    /// <summary>
    /// Text to display; it is split on Environment.NewLine when drawn, so it can hold several
    /// lines.
    /// </summary>
    private string textString = string.Empty;
    /// <summary>
    /// Origin of the text's local frame, where the first line starts. The text runs along +x,
    /// rotated by Rotation, and the block extends toward -y from here.
    /// </summary>
    public GeoPoint InsertVertex = new();
    /// <summary>
    /// Angle in radians; createTextVisualization converts it to degrees only when calling
    /// AddText2D.
    /// </summary>
    public double Rotation;
    /// <summary>
    /// Used for drawing only when UseExternalData is false, or when reading the global option
    /// throws.
    /// </summary>
    public double TextSize = 1;
    /// <summary>
    /// Declared with new, so it hides any inherited member of the same name; code that reads
    /// through a base-type reference does not see this field.
    /// </summary>
    public new bool UseTextLine;
    /// <summary>
    /// The leader is drawn only when this and UseTextLine are both true and the line width is above
    /// 0.00001.
    /// </summary>
    public bool HasCorrectTextLine = true;
    public GeoPoint TextLineStartPoint = new();
    /// <summary>
    /// drawObject overwrites this on each draw, unless the draw delegate is active, with whichever
    /// mid-height edge of the text block is nearer TextLineStartPoint.
    /// </summary>
    public GeoPoint TextLineEndPoint = new();

    /// <summary>
    /// Added to TextLineEndPoint only where the leader is drawn and gripped, so a dragged end
    /// survives the recomputation in drawObject.
    /// </summary>
    private double _textLineEndOffsetX;
    private double _textLineEndOffsetY;

    /// <summary>
    /// When false, drawObject draws nothing but still returns true.
    /// </summary>
    private bool completeVisible = true;
    public double LineWidth = 0.1;
    public bool UseExternalData = true;
    public Color TextColor = Color.Black;
    public Color BackgroundColor = Color.White;
    /// <summary>
    /// Shared by all instances and rebuilt with CreateByOriginAndRotation right before every use,
    /// so its contents only hold for the transforms that follow.
    /// </summary>
    private static CoordinateSystem3D coordsys = new();
    /// <summary>
    /// Width of the whole string measured on a single line during the last drawObject call; 0 until
    /// the first draw. GripFunction sizes the rotation handle from it.
    /// </summary>
    private double TemporaryTextLength = 0;

    public delegate void DrawEventDelegate(CommonDataInfoTextSimple textobject, localDisplayList GL);

    /// <summary>
    /// Static, so one handler serves every instance; it is invoked only for objects that turned on
    /// UseDrawDelegate.
    /// </summary>
    public static DrawEventDelegate CallDrawEventDelegate = null;
    private bool UseDrawDelegate = false;
    public bool DrawBackground = false;

    public GraphicInputHandlerInterfaceSelectionPriorityClass.PriorityDefinition IF_GetSelectionPriority() => GraphicInputHandlerInterfaceSelectionPriorityClass.PriorityDefinition.Medium;

    /// <summary>
    /// Returns an empty name when the global selection layer is in use, otherwise the fixed layer
    /// "ISLTEXT".
    /// </summary>
    public string IF_DwgDxf_GetObjectLayerName() => UseGlobalSelectionLayer ? string.Empty : "ISLTEXT";

    /// <summary>
    /// The state captures only Rotation; ApplyState ignores null and restores nothing else.
    /// </summary>
    public CommonDataInfoTextSimpleState GetState()
    {
        return new CommonDataInfoTextSimpleState
        {
            Rotation = Rotation,
        };
    }

    public void ApplyState(CommonDataInfoTextSimpleState state)
    {
        if (state == null)
        {
            return;
        }

        Rotation = state.Rotation;
    }

    public string GetNodeIconName() => "fileTXT";

    /// <summary>
    /// The same calls both write and read. HandleVersion(10) declares the newest layout, and each
    /// branch lists the fields of one stored version in stream order. Later versions add fields: 2
    /// adds the leader, 3 TextSize, 4 completeVisible, 5 UseExternalData, 6 HasCorrectTextLine, 7
    /// LineWidth, 8 TextColor, 9 background, 10 end offsets. Fields missing from an older version
    /// keep their initial values. Reordering any call breaks reading stored data.
    /// </summary>
    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(10);
        if (cb.SerializationVersion == 10)
        {
            cb.AddString(ref textString);
            // The value-returning form writes the current coordinate and assigns back the result,
            // so that on reading the stored coordinate lands in InsertVertex.
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref TextSize);
            cb.AddDouble(ref LineWidth);
            cb.AddBool(ref UseTextLine);
            cb.AddBool(ref HasCorrectTextLine);
            cb.AddObject(TextLineStartPoint);
            cb.AddObject(TextLineEndPoint);
            cb.AddBool(ref completeVisible);
            cb.AddBool(ref UseExternalData);
            cb.AddColor(ref TextColor);
            cb.AddColor(ref BackgroundColor);
            cb.AddBool(ref DrawBackground);
            cb.AddDouble(ref _textLineEndOffsetX);
            cb.AddDouble(ref _textLineEndOffsetY);
        }
        else if (cb.SerializationVersion == 9)
        {
            cb.AddString(ref textString);
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref TextSize);
            cb.AddDouble(ref LineWidth);
            cb.AddBool(ref UseTextLine);
            cb.AddBool(ref HasCorrectTextLine);
            cb.AddObject(TextLineStartPoint);
            cb.AddObject(TextLineEndPoint);
            cb.AddBool(ref completeVisible);
            cb.AddBool(ref UseExternalData);

            cb.AddColor(ref TextColor);
            cb.AddColor(ref BackgroundColor);
            cb.AddBool(ref DrawBackground);
        }
        else if (cb.SerializationVersion == 8)
        {
            cb.AddString(ref textString);
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref TextSize);
            cb.AddDouble(ref LineWidth);
            cb.AddBool(ref UseTextLine);
            cb.AddBool(ref HasCorrectTextLine);
            cb.AddObject(TextLineStartPoint);
            cb.AddObject(TextLineEndPoint);
            cb.AddBool(ref completeVisible);
            cb.AddBool(ref UseExternalData);
            cb.AddColor(ref TextColor);
        }
        else if (cb.SerializationVersion == 7)
        {
            cb.AddString(ref textString);
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref TextSize);
            cb.AddDouble(ref LineWidth);
            cb.AddBool(ref UseTextLine);
            cb.AddBool(ref HasCorrectTextLine);
            cb.AddObject(TextLineStartPoint);
            cb.AddObject(TextLineEndPoint);
            cb.AddBool(ref completeVisible);
            cb.AddBool(ref UseExternalData);
        }
        else if (cb.SerializationVersion == 6)
        {
            cb.AddString(ref textString);
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref TextSize);
            cb.AddBool(ref UseTextLine);
            cb.AddBool(ref HasCorrectTextLine);
            cb.AddObject(TextLineStartPoint);
            cb.AddObject(TextLineEndPoint);
            cb.AddBool(ref completeVisible);
            cb.AddBool(ref UseExternalData);
        }
        else if (cb.SerializationVersion == 5)
        {
            cb.AddString(ref textString);
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref TextSize);
            cb.AddBool(ref UseTextLine);
            cb.AddObject(TextLineStartPoint);
            cb.AddObject(TextLineEndPoint);
            cb.AddBool(ref completeVisible);
            cb.AddBool(ref UseExternalData);
        }
        else if (cb.SerializationVersion == 4)
        {
            cb.AddString(ref textString);
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref TextSize);
            cb.AddBool(ref UseTextLine);
            cb.AddObject(TextLineStartPoint);
            cb.AddObject(TextLineEndPoint);
            cb.AddBool(ref completeVisible);
        }
        else if (cb.SerializationVersion == 3)
        {
            cb.AddString(ref textString);
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref TextSize);
            cb.AddBool(ref UseTextLine);
            cb.AddObject(TextLineStartPoint);
            cb.AddObject(TextLineEndPoint);
        }
        else if (cb.SerializationVersion == 2)
        {
            cb.AddString(ref textString);
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
            cb.AddBool(ref UseTextLine);
            cb.AddObject(TextLineStartPoint);
            cb.AddObject(TextLineEndPoint);
        }
        else
        {
            // Versions 1 and anything outside 2..10 use this minimal layout: text, position and
            // rotation.
            cb.AddString(ref textString);
            InsertVertex.X = cb.AddDouble(InsertVertex.X);
            InsertVertex.Y = cb.AddDouble(InsertVertex.Y);
            cb.AddDouble(ref Rotation);
        }

        // The base class data follows this object's fields in the stream.
        base.DefineSerializationData(cb);
    }

    public override string ToString() => "Text " + textString;

    #region " Attribute "

    public string TextString
    {
        get => textString;
        set => textString = value;
    }

    public double TextLineEndOffsetX
    {
        get => _textLineEndOffsetX;
        set => _textLineEndOffsetX = value;
    }

    public double TextLineEndOffsetY
    {
        get => _textLineEndOffsetY;
        set => _textLineEndOffsetY = value;
    }

    /// <summary>
    /// Setting this redraws through the lazily created draw buffer.
    /// </summary>
    public bool CompleteVisible
    {
        get => completeVisible;
        set { completeVisible = value; GetDrawDataBuffer().Redraw(); }
    }

    #endregion
    public void SetUseDrawDelegate(bool value)
    {
        UseDrawDelegate = value;
    }

    /// <summary>
    /// Applies the grip offsets to the computed leader end and returns a WPF point with Z fixed at
    /// 0.
    /// </summary>
    public System.Windows.Media.Media3D.Point3D GetTextlineEndPointWithOffsets()
    {
        return new System.Windows.Media.Media3D.Point3D(
            TextLineEndPoint.X + TextLineEndOffsetX,
            TextLineEndPoint.Y + TextLineEndOffsetY, 0);
    }

    /// <summary>
    /// Fills the caller's two points with the left and right mid-height points of the text,
    /// measured as one line, in world coordinates. Example: width 10, height 2, InsertVertex (5,5),
    /// rotation 0 gives left (5,4) and right (15,4), assuming the transform applies the origin as a
    /// translation.
    /// </summary>
    public void GetTextPoints(localDisplayList GL, GeoPoint leftpoint, GeoPoint rightpoint)
    {
        double TS = TextSize;
        if (UseExternalData)
        {
            TS = InterfaceOptionsGlobal.Instance.IF_PosflagGetTextSize();
        }

        SizeF textsize = GL.MeasureText(TS, TextString);
        leftpoint.setCoord(0, textsize.Height / -2);
        rightpoint.setCoord(textsize.Width, textsize.Height / -2);
        coordsys.CreateByOriginAndRotation(InsertVertex, Rotation);
        leftpoint.Transform(coordsys.GetTransformDefinitionOUT());
        rightpoint.Transform(coordsys.GetTransformDefinitionOUT());
    }

    /// <summary>
    /// textpoint becomes both the insertion point and the leader end, and UseExternalData is
    /// cleared so the given size and width are drawn. The end offsets are left unchanged.
    /// </summary>
    public void SetData(InterfacePointBase linepoint, InterfacePointBase textpoint, double textsize, double textangle, string textstring, double linewidth, Color textcolor)
    {
        InsertVertex.set(textpoint);
        TextLineStartPoint.set(linepoint);
        TextLineEndPoint.set(textpoint);
        TextSize = textsize;
        TextString = textstring;
        UseTextLine = true;
        LineWidth = linewidth;
        TextColor = textcolor;
        Rotation = textangle;
        UseExternalData = false;
    }

    /// <summary>
    /// Places the text against the line from linepa to linepe by a 3x3 position code. Codes 1/4/7
    /// put the text at the line start, 2/5/8 centre it along the line, and 3/6/9 end it at linepe.
    /// Rows 1-3, 4-6 and 7-9 move the insertion point sideways by 0, half a height or a full
    /// height. Codes outside 1..9 leave both shifts at 0, so the text starts at linepa.
    /// </summary>
    public void SetDataByLine(InterfacePointBase linepa, InterfacePointBase linepe, int matrixpoint, double textsize, string textstring, Color textcolor)
    {
        UseTextLine = false;

        // Measures with the standard module rather than a display list, so this works without
        // drawing.
        SizeF textsizemeasurement = graphicDataSource.StandardDataSourceModule.MeasureText(textsize, textstring);

        double linelaenge = GeoTool.Get().PointDistance(linepa, linepe);
        double lineangle = GeoTool.Get().PointDirection(linepa, linepe);

        double deltax = 0;
        double deltay = 0;

        double InsertPointX = 0;
        double InsertPointY = 0;

        switch (matrixpoint)
        {
            case 2:
            case 5:
            case 8:
                deltax = linelaenge / 2 - textsizemeasurement.Width / 2;
                break;
            case 1:
            case 4:
            case 7:
                deltax = 0;
                break;
            case 3:
            case 6:
            case 9:
                deltax = linelaenge - textsizemeasurement.Width;
                break;
        }

        if (matrixpoint == 4 || matrixpoint == 5 || matrixpoint == 6) deltay = textsizemeasurement.Height / -2;
        else if (matrixpoint == 1 || matrixpoint == 2 || matrixpoint == 3) deltay = 0;
        else if (matrixpoint == 7 || matrixpoint == 8 || matrixpoint == 9) deltay = 0 - textsizemeasurement.Height;

        // First step moves deltax along the line; the second moves deltay along the direction a
        // quarter turn clockwise of it.
        GeoTool.Get().CalculatePointVectorCoord(linepa.X, linepa.Y, deltax, lineangle, out InsertPointX, out InsertPointY);
        GeoTool.Get().CalculatePointVectorCoord(InsertPointX, InsertPointY, deltay, lineangle - 0.5 * Math.PI, out InsertPointX, out InsertPointY);

        // Example: line (0,0)-(10,0), text 4 wide and 1 high, code 5 gives deltax 3 and deltay
        // -0.5, so the insertion point is (3, 0.5) if the helper moves by distance times
        // direction.
        InsertVertex.setCoord(InsertPointX, InsertPointY);
        TextSize = textsize;
        TextString = textstring;
        TextColor = textcolor;
        Rotation = lineangle;
        UseExternalData = false;
    }

    public void SetBackgroundColor(Color bColor)
    {
        DrawBackground = true;
        BackgroundColor = bColor;
    }

    public void DisableBackground()
    {
        DrawBackground = false;
    }

    /// <summary>
    /// Writes into the caller's existing point objects rather than replacing them.
    /// </summary>
    public void GetData(ref GeoPoint linepoint, ref GeoPoint textpoint, ref double angle)
    {
        linepoint.X = TextLineStartPoint.X;
        linepoint.Y = TextLineStartPoint.Y;

        textpoint.X = InsertVertex.X;
        textpoint.Y = InsertVertex.Y;
        angle = Rotation;
    }

    #region " zeichnen "

    private DrawDataBuffer InternalDrawingBuffer;

    /// <summary>
    /// Created on first use with both its 2D and 3D lists bound to the standard graphic module;
    /// later calls return the same buffer.
    /// </summary>
    public virtual DrawDataBuffer GetDrawDataBuffer()
    {
        if (InternalDrawingBuffer == null)
        {
            InternalDrawingBuffer = new DrawDataBuffer();
            InternalDrawingBuffer.OwnGL2D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
            InternalDrawingBuffer.OwnGL3D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
        }

        return InternalDrawingBuffer;
    }

    /// <summary>
    /// Returns false only when the global info-text flag is off; a hidden object reports true
    /// without drawing. The delegate runs before the object's own output. Everything drawn goes
    /// into one group in the draw-on-top module.
    /// </summary>
    public override bool drawObject(localDisplayList GL)
    {
        if (!CommonDataInfoTextBase.GlobalFlagDrawInfoText)
        {
            return false;
        }

        if (!completeVisible)
        {
            return true;
        }

        if (UseDrawDelegate && CallDrawEventDelegate != null)
        {
            CallDrawEventDelegate(this, GL);
        }

        // Unless the global selection layer is used, the objects that follow are assigned only to
        // the info text's own layers, or to none when that list is empty.
        if (!UseGlobalSelectionLayer)
        {
            if (CommonDataInfoTextBase.OwnLayerList.Count < 1)
            {
                GL.SetNoObjectsToSelectionLayer();
            }
            else
            {
                GL.SetNoObjectsToSelectionLayer();
                GL.SetFollowingObjectsToSelectionLayers(CommonDataInfoTextBase.OwnLayerList);
            }
        }

        double TS = 0;
        double LW = 0;
        // Global option values are the default. Own values replace them when UseExternalData is
        // false, and any exception from the options falls back to the own values.
        try
        {
            TS = InterfaceOptionsGlobal.Instance.IF_PosflagGetTextSize();
            LW = InterfaceOptionsGlobal.Instance.IF_PosflagGetTextLineWidth();
            if (!UseExternalData)
            {
                TS = TextSize;
                LW = LineWidth;
            }
        }
        catch
        {
            TS = TextSize;
            LW = LineWidth;
        }

        // Single-line width kept for GripFunction's rotation handle, independent of the multi-line
        // layout below.
        TemporaryTextLength = GL.MeasureText(TS, textString).Width;

        GL.StartGroup(this);
        GL.StartDrawOnTopModule();
        GL.AddAdaptiveModesOff();
        GL.AddColorDef(TextColor);
        GL.AddLineWidth(LW);

        createTextVisualization(GL, TS, out var textBlockmeasurement);

        // Sets the text colour again so the leader is drawn in it.
        GL.AddColorDef(TextColor);

        if (UseTextLine && HasCorrectTextLine && LW > 0.00001)
        {
            // While the draw delegate is active, the leader end is left as stored instead of being
            // recomputed.
            if (!(CallDrawEventDelegate != null && UseDrawDelegate))
            {
                var tsmt = GL.MeasureText(TS, TextString);
                tsmt = textBlockmeasurement;
                // Candidates are the left and right edges of the whole text block at half its
                // height. Example: InsertVertex (0,0), rotation 0, block 8x3, start (-5,0) gives
                // p1 (0,-1.5) and p2 (8,-1.5); p1 is nearer, so the leader meets the left edge.
                var p1 = new GeoPoint(0, tsmt.Height / -2);
                var p2 = new GeoPoint(tsmt.Width, tsmt.Height / -2);

                coordsys.CreateByOriginAndRotation(InsertVertex, Rotation);
                p1.Transform(coordsys.GetTransformDefinitionOUT());
                p2.Transform(coordsys.GetTransformDefinitionOUT());

                if (GeoTool.Get().PointDistance(TextLineStartPoint, p1) < GeoTool.Get().PointDistance(TextLineStartPoint, p2))
                {
                    TextLineEndPoint.set(p1);
                }
                else
                {
                    TextLineEndPoint.set(p2);
                }
            }

            var textLineEndPointWithOffsets = GetTextlineEndPointWithOffsets();
            GL.AddLine2D(TextLineStartPoint.X, TextLineStartPoint.Y, textLineEndPointWithOffsets.X, textLineEndPointWithOffsets.Y);
        }

        // Clears the selection-layer assignment so objects drawn after this one are not put on the
        // text's layers.
        GL.SetNoObjectsToSelectionLayer();
        GL.StopDrawOnTopModule();
        GL.StopGroup();
        return true;
    }

    /// <summary>
    /// The first non-empty line is drawn at full size at InsertVertex. All further lines are joined
    /// into one entry drawn at 0.7 size, starting on a parallel 1.2 first-line heights away. The
    /// block size returned is used for the background and the leader. An empty string yields no
    /// entries and a 0x0 block.
    /// </summary>
    private void createTextVisualization(localDisplayList GL, double textsize, out SizeF textBlockmeasurement)
    {
        var textMeasurement = new SizeF();
        var lastLine = new GeoLine();
        var reductionFactor = 0.7;

        textBlockmeasurement = new SizeF();
        var textlist = new List<TextEntry>();
        var textrectangle = new GeoObjectPolyline();
        // Empty entries are removed, so blank lines between text lines disappear.
        List<string> textParts = textString.Split(new[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries).ToList();
        string textCombi = string.Empty;
        var emptyOffset = new SizeF(0, 0);
        for (int i = 0; i < textParts.Count; i++)
        {
            // Example "A", "B", "C": index 0 draws "A" and clears the accumulator; index 1 builds
            // "B" plus a newline; index 2 appends "C", giving "B", newline, "C" as the second
            // entry.
            textCombi += textParts[i];
            if (i == 0)
            {
                textMeasurement = textBlockmeasurement = GL.MeasureText(textsize, textCombi);
                // The offset measurement supplies the width for all three sizes and the offset
                // that shifts the drawn insert point.
                var measureWithOffset= GL.MeasureTextWithOffset(textsize, textCombi, out emptyOffset);
                measureWithOffset.Width= textMeasurement.Width= textBlockmeasurement.Width= measureWithOffset.Width;
                textlist.Add(new TextEntry(textCombi, InsertVertex, emptyOffset));
                if (i < textParts.Count - 1)
                {
                    // When more lines follow, the first line's share of the block height is 1.2
                    // times its measured height, matching the spacing of the parallel below.
                    textBlockmeasurement.Height = textMeasurement.Height * 1.2f;
                }
                else
                {
                    var measuringHeight = GL.MeasureTextWithOffset(textsize, textCombi);
                    textBlockmeasurement.Height = measuringHeight.Height;
                }

                var endpoint = new GeoPoint();
                GeoTool.Get().CalculatePointVector(InsertVertex, textMeasurement.Width, Rotation, ref endpoint);
                lastLine = new GeoLine(InsertVertex, endpoint).CreateParallel(-textMeasurement.Height * 1.2);
                textCombi = string.Empty;
            }
            else if (i < textParts.Count - 1)
            {
                textCombi += Environment.NewLine;
            }
        }

        if (textCombi != string.Empty)
        {
            // The remaining lines are measured at the reduced size. The block width becomes the
            // larger of the two widths, and their height is added.
            SizeF heightMeasuring = GL.MeasureTextWithOffset(textsize * reductionFactor, textCombi);
            textBlockmeasurement.Width = textBlockmeasurement.Width < heightMeasuring.Width ? heightMeasuring.Width : textBlockmeasurement.Width;
            textBlockmeasurement.Height = textBlockmeasurement.Height + heightMeasuring.Height;
            // Reuses the first line's measurement offset for the remaining lines.
            textlist.Add(new TextEntry(textCombi, lastLine.SP,emptyOffset));
        }

        // The flag handed to AddText2D is true only when no background is drawn.
        var staticText = true;

        if (DrawBackground)
        {
            // Rectangle built in the local frame from (0,0) to (width,-height), then moved and
            // rotated into place by InsertVertex and Rotation.
            textrectangle = createRectangle(new GeoPoint(), textBlockmeasurement);
            coordsys.CreateByOriginAndRotation(InsertVertex, Rotation);
            textrectangle.Transform(coordsys.GetTransformDefinitionOUT());
            GL.AddBorderFillModes(false, true);
            GL.AddColorDef(BackgroundColor);
            GL.AddPolyline2D(textrectangle);
            staticText = false;
        }

        // Restores the border and fill modes and the text colour after the background changed
        // them.
        GL.AddBorderFillModes(true, true);
        GL.AddColorDef(TextColor);
        for (int j = 0; j < textlist.Count; j++)
        {
            TextEntry textEntry = textlist[j];
            // Offset is added before rotating about the entry's insert point, so it follows the
            // text angle.
            var textInsertPoint = new GeoPoint(textEntry.InsertPoint.X + textEntry.TextOffset.Width, textEntry.InsertPoint.Y + textEntry.TextOffset.Height);
            var transformation = new transformationDefinitionMoveRotateScale2D();
            transformation.SetRotation(textEntry.InsertPoint, Rotation);
            transformation.Transform(textInsertPoint);
            if (j == 0)
            {
                GL.AddText2D(textEntry.Text, textInsertPoint.X, textInsertPoint.Y, textsize, Rotation * 180 / Math.PI, staticText);
            }
            else
            {
                GL.AddText2D(textEntry.Text, textInsertPoint.X, textInsertPoint.Y, textsize * reductionFactor, Rotation * 180 / Math.PI, staticText);
            }
        }
    }

    /// <summary>
    /// Corners run from startPoint along +x, then down by the height and back, and the polyline is
    /// closed.
    /// </summary>
    private GeoObjectPolyline createRectangle(GeoPoint startPoint, SizeF textBlockmeasurement)
    {
        var textrectangle = new GeoObjectPolyline();
        textrectangle.AddPoint(new GeoPoint(startPoint));
        textrectangle.AddPoint(new GeoPoint(startPoint.X + textBlockmeasurement.Width, startPoint.Y));
        textrectangle.AddPoint(new GeoPoint(startPoint.X + textBlockmeasurement.Width, startPoint.Y - textBlockmeasurement.Height));
        textrectangle.AddPoint(new GeoPoint(startPoint.X, startPoint.Y - textBlockmeasurement.Height));
        textrectangle.Close();
        return textrectangle;
    }

    /// <summary>
    /// Wraps a new PropertyData that copies the current values at creation time.
    /// </summary>
    public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info) => graphicInteractivePropertyData.Create(new PropertyData(this));

    /// <summary>
    /// Moves the three stored points only; Rotation and the leader end offsets are not changed.
    /// </summary>
    public override void Transform(transformationDefinitionBase transform)
    {
        transform.Transform(InsertVertex);
        transform.Transform(TextLineStartPoint);
        transform.Transform(TextLineEndPoint);
    }

    public override void TransformProject(transformationDefinitionBase transform)
    {
        transform.Transform(InsertVertex);
        transform.Transform(TextLineStartPoint);
        transform.Transform(TextLineEndPoint);
    }

    public class CommonDataInfoTextSimpleState
    {
        public double Rotation;
    }

    /// <summary>
    /// Keeps its own point instance, filled through set, so each entry holds its own insert point.
    /// </summary>
    private class TextEntry
    {
        public string Text = "";
        public GeoPoint InsertPoint = new();
        public SizeF TextOffset = new(0f, 0f);

        public TextEntry(string text, GeoPoint insertpoint)
        {
            Text = text;
            InsertPoint.set(insertpoint);
        }

        public TextEntry(string text, GeoPoint insertpoint, SizeF textOffset)
        {
            Text = text;
            InsertPoint.set(insertpoint);
            TextOffset = textOffset;
        }
    }
    /// <summary>
    /// Holds copies of UseTextLine and the text. SaveChanges writes back only the leader flag,
    /// because TextString is read-only here, then redraws this object and refreshes the current
    /// project's whole graphic.
    /// </summary>
    [DefaultProperty("")]
    public class PropertyData : graphicInteractivePropertyDataBase
    {
        public enum YesNoDef
        {
            nein,
            ja
        }

        public YesNoDef _useTextLine;
        public string _textString;
        private CommonDataInfoTextSimple internalText;

        public PropertyData(CommonDataInfoTextSimple area)
        {
            internalText = area;
            _useTextLine = internalText.UseTextLine ? YesNoDef.ja : YesNoDef.nein;
            _textString = internalText.TextString;
        }

        [Category("Darstellung")]
        [DisplayName("Textlinie")]
        [Description("Textlinie wird gezeichnet")]
        public YesNoDef TextLinie
        {
            get => _useTextLine;
            set => _useTextLine = value;
        }

        [ReadOnly(true)]
        [Description("Text")]
        [DisplayName("Text")]
        [Category("Inhalt")]
        public string TextString
        {
            get => _textString;
            set => _textString = value;
        }

        public override void SaveChanges()
        {
            internalText.UseTextLine = (_useTextLine == YesNoDef.ja ? true : false);
            internalText.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }
    }

    #endregion " zeichnen "

    /// <summary>
    /// Indices passed to the grip tool when grips are created and matched again when changed grips
    /// come back.
    /// </summary>
    private enum GripPointIndices
    {
        InsertVertex = 0,
        RotationLine = 1,
        TextLineStartPoint = 2,
        TextLineEndPoint = 3
    }

    /// <summary>
    /// Each grip phase is a separate check on currentFunction, so only the branch for the current
    /// phase runs. Leader grips are offered whenever UseTextLine is set, regardless of
    /// HasCorrectTextLine.
    /// </summary>
    public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
    {
        if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
        {
            grip.AddGripPoint(InsertVertex, (int)GripPointIndices.InsertVertex);

            // Handle length is the last drawn width divided by 1.3, with 0.1 used below 0.01.
            // Example: width 2.6 gives a handle of 2.0.
            double textLength = TemporaryTextLength;
            if (textLength < 0.01)
            {
                textLength = 0.1;
            }

            grip.AddGripPointRotationAngle(InsertVertex, Rotation, textLength / 1.3, (int)GripPointIndices.RotationLine);

            if (UseTextLine)
            {
                grip.AddGripPoint(TextLineStartPoint, (int)GripPointIndices.TextLineStartPoint);
                var textLineEndPointWithOffsets = GetTextlineEndPointWithOffsets();
                grip.AddGripPoint(textLineEndPointWithOffsets.X, textLineEndPointWithOffsets.Y, (int)GripPointIndices.TextLineEndPoint);
            }
        }

        if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
        {
            foreach (var gripPoint in grip.ChangedGrippoints)
            {
                switch (gripPoint.index)
                {
                    case (int)GripPointIndices.InsertVertex:
                        InsertVertex.set(gripPoint);
                        break;
                    case (int)GripPointIndices.RotationLine:
                        Rotation = gripPoint.GetRotationAngle();
                        break;
                    case (int)GripPointIndices.TextLineStartPoint:
                        TextLineStartPoint.set(gripPoint);
                        break;
                    case (int)GripPointIndices.TextLineEndPoint:
                        // The dragged end is stored as an offset from the computed end, because
                        // drawObject recomputes that end. Example: end (10,4) dragged to (11,5)
                        // stores offset (1,1).
                        TextLineEndOffsetX = gripPoint.X - TextLineEndPoint.X;
                        TextLineEndOffsetY = gripPoint.Y - TextLineEndPoint.Y;
                        break;
                }
            }
        }

        if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ResetRotation)
        {
            Rotation = 0;
        }

        if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
        {
            // Requests a redraw only when a notification target is registered for this object.
            object target = NotificationObjectManager.GetNotificationTarget(this);
            if (target != null)
            {
                InterfaceProjectManagement.Instance.IF_CallRedrawByObject(target);
            }
        }
    }

    /// <summary>
    /// The text is added to the filter when its insertion point lies inside the polygon; the method
    /// returns true either way.
    /// </summary>
    public bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
    {
        if (filter.CheckInsideComplete(new InterfacePointBase[] {InsertVertex}))
        {
            var entry = filter.addObject(this);
        }

        return true;
    }

    /// <summary>
    /// Applies every transfer tool to this object; an empty list changes nothing.
    /// </summary>
    public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
    {
        if (transferTools.Count == 0)
        {
            return;
        }

        transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
    }

    /// <summary>
    /// Returns a new empty list whatever allowText is, so this object reports no sub-objects.
    /// </summary>
    public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
    {
        return new List<IGlobalChangeable>();
    }
}
