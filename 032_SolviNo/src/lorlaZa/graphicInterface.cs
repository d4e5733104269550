using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using ralvelin;
using dalbetia;
using caldero;
using galnono;
using solvino.lorlaZa.Interfaces;
using System.Windows.Forms;
using GeometrieManager;
using graphicDataSourceModule;
using ObreDex;

using SkiaSharp;

namespace lorlaZa
{
    


public class displayListVisibleObjectBase : garvotor_interface_transformable, garvotor_interface_drawable , GraphicCanvasDrawingObjectInterface, SerializationInterface
{
    /// <summary>
    /// Each value is a single bit, so flags combine freely in FlagBitMask; a new flag needs the
    /// next unused power of two (1024).
    /// </summary>
    [Flags]
    public enum FlagBitMaskDefinition
    {
        None                = 0,
        IsVisibleAndDrawn   = 1,
        IsVisibleByLayer    = 2,
        IsBorderMode        = 4,
        IsFillMode          = 8,
        IsAdaptiveSizeMode  = 16,
        IsAdaptiveTextMode  = 32,
        IsNoVisibilityCheck = 64,
        IsSelectable        = 128,
        IsVisible           = 256,
        IsUsedForPointSnap  = 512,
    }
    public FlagBitMaskDefinition FlagBitMask;

    // hier sind die Layer drin
    public Dictionary<Object, DrawingLayer> connectedLayers = new Dictionary<Object, DrawingLayer>();

    /// <summary>
    /// IsVisibleByLayer and IsVisible start set, so a new entry is drawn until a flag or a hidden
    /// layer clears it.
    /// </summary>
    public displayListVisibleObjectBase()
	{
		SetIsVisibleByLayer ( true );
		// Set in the constructor because members that run later rely on IsVisible already being
		// true.
		SetIsVisible ( true ); // have to set here this time since we called functions that depend on visible !
	}

    /// <summary>
    /// Derived classes write their own version and fields first and then call this, so the base
    /// version comes last in the stream.
    /// </summary>
    public virtual void DefineSerializationData( SerializationCallback cb )
    {
        cb.HandleVersion(1);
   }

    // special conditions

    public virtual bool IsTextOnTop()
    {
        return false;
    }
    //

    public virtual void SetTextOnStandardColor(Color col)
    {
    }





    public virtual bool IsSelectableByClass()
    {
        return false;
    }



    #region flags

    public bool GetIsVisibleAndDrawn()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsVisibleAndDrawn) != 0;
    }

    public void SetIsVisibleAndDrawn( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsVisibleAndDrawn;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsVisibleAndDrawn;
        }
    }

// IsVisibleByLayer
    public bool GetIsVisibleByLayer()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsVisibleByLayer) != 0;
    }

    public void SetIsVisibleByLayer( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsVisibleByLayer;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsVisibleByLayer;
        }
    }

// IsSelectable
    public bool GetIsSelectable()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsSelectable) != 0;
    }

    public void SetIsSelectable( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsSelectable;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsSelectable;
        }
    }

// IsUsedForPointSnap
    public bool GetIsUsedForPointSnap()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsUsedForPointSnap) != 0;
    }

    public void SetIsUsedForPointSnap( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsUsedForPointSnap;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsUsedForPointSnap;
        }
    }

// IsBorderMode
    public bool GetIsBorderMode()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsBorderMode) != 0;
    }

    public void SetIsBorderMode( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsBorderMode;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsBorderMode;
        }
    }

// IsFillMode
    public bool GetIsFillMode()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsFillMode) != 0;
    }

    public void SetIsFillMode( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsFillMode;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsFillMode;
        }
    }

// IsAdaptiveSizeMode
    public bool GetIsAdaptiveSizeMode()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsAdaptiveSizeMode) != 0;
    }

    public void SetIsAdaptiveSizeMode( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsAdaptiveSizeMode;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsAdaptiveSizeMode;
        }
    }

// IsAdaptiveTextMode
    public bool GetIsAdaptiveTextMode()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsAdaptiveTextMode) != 0;
    }

    public void SetIsAdaptiveTextMode( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsAdaptiveTextMode;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsAdaptiveTextMode;
        }
    }

// IsNoVisibilityCheck
    public bool GetIsNoVisibilityCheck()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsNoVisibilityCheck) != 0;
    }

    public void SetIsNoVisibilityCheck( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsNoVisibilityCheck;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsNoVisibilityCheck;
        }
    }

// IsVisible
    public bool GetIsVisible()
    {
        return ( FlagBitMask & FlagBitMaskDefinition.IsVisible) != 0;
    }

    public void SetIsVisible( bool value )
    {
        if (value)
        {
            FlagBitMask |= FlagBitMaskDefinition.IsVisible;
        }
        else
        {
            FlagBitMask &= ~FlagBitMaskDefinition.IsVisible;
        }
    }

 



    public enum ActionFlagDefinition
    {
        AddAction,
        RemoveAction,
    }



    #endregion


    #region connected objects

    public virtual object GetConnectedObject() { return null; }
    public virtual bool   SetConnectedObject(Object obj) { return false; }
    public virtual dalbetia_interface GetNotificationObject() { return null; }

    //

    #endregion


    // needed virtuals

    public virtual bool drawObject( localDisplayList GL )
    {
         return false;
    }


    // Transformation aber mit feature check
    public virtual void Transform(galnono.transformationDefinitionBase transform)
    {

    }

    public virtual void TransformProject(galnono.transformationDefinitionBase transform)
    {

    }

    // needed for extents check
    public virtual void SetMinMax(ref Extents2D minmax)
    {

    }

    /// <summary>
    /// SetMinMax fills a fresh Extents2D, and both corners are then pushed into the caller's
    /// extents. The result reflects the whole accumulated extents, not just this entry, and the
    /// first ExtendByCoord result is ignored.
    /// </summary>
    public bool CalculateExtents(GeoExtents ext)
    {
        var  ecb = new Extents2D();
        SetMinMax(ref ecb);

        var rv = ext.ExtendByCoord(ecb.ExtentsMinX, ecb.ExtentsMinY);
        ext.ExtendByCoord(ecb.ExtentsMaxX, ecb.ExtentsMaxY);

        return ext.IsValid();
    }

    public virtual void GetPointSnapPoints(PointSnap2D pointSnap)
    {

    }

    public virtual void GetSelectionData(SelectionData2D selectionData)
    {

    }

    #region Drawing Canvas

    public virtual bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {return false;}


    /// <summary>
    /// A single hidden layer is enough to clear the layer bit; only when every connected layer is
    /// visible, or there are none, is it set again.
    /// </summary>
    internal virtual void SetLayerVisibilityBit()
    {
        foreach (var layer in connectedLayers.Values)
        { if (layer.IsVisible == false)
            {   // must be set as invisible
                SetIsVisibleByLayer( false );       
                return;
            }
        }
        SetIsVisibleByLayer(  true );
    }

    public bool IsOnLayer(DrawingLayer checklayer)
    {
        foreach (var layer in connectedLayers.Values)
        {
            if ( checklayer == layer)
                return true;
        }
        return false;
    }
    #endregion

}

// solid body
//-------------

public class displayListCoordSys : displayListVisibleObjectBase
{
    public CoordinateSystemTool.CoordinateSystem3D CoordSys;

    public displayListCoordSys()
    {

    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        // Nullable because a null CoordSys is meaningful: it marks a pop entry.
        CoordSys = cb.AddObjectNullable(CoordSys);

        base.DefineSerializationData(cb);
    }

    /// <summary>
    /// A null CoordSys pops the canvas coordinate system and a non-null one pushes it, so pushing
    /// and popping entries must come in matching pairs in the list.
    /// </summary>
    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        if (CoordSys == null )
        {
            canvas.PopCoordSys(); 
        }
        else
        {
            canvas.PushCoordSys(CoordSys);
        }

        return true;
    }

    /// <summary>
    /// Mirrors the draw step on the extents so that extents are computed in the same coordinate
    /// system as the drawing.
    /// </summary>
    public override void SetMinMax(ref Extents2D minmax)
    {
        if (CoordSys == null)
        {
            minmax.PopCoordSystem();
        }
        else
        {
            minmax.PushCoordSystem(CoordSys);
        }
    }
}

public class displayListDrawOnSecondLoopModule : displayListVisibleObjectBase
{
    /// <summary>
    /// Defaults to true, so a new entry switches the second draw pass for the module on.
    /// </summary>
    public bool IsActive = true;    

    public displayListDrawOnSecondLoopModule()
    {

    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        cb.AddBool(ref IsActive);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetDrawOnTopModuleActive(IsActive);
        return true;
    }
}

public class displayListDrawOnSecondLoopGlobal : displayListVisibleObjectBase
{
    /// <summary>
    /// Defaults to true, so a new entry switches the global second draw pass on.
    /// </summary>
    public bool IsActive = true;    

    public displayListDrawOnSecondLoopGlobal()
    {

    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        cb.AddBool(ref IsActive);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetDrawOnTopGlobalActive(IsActive);
        return true;
    }
}

public class displayListSaveAndRestore : displayListVisibleObjectBase
{
    public enum ActionTypeDef
    {
        Save,
        Restore
    }

    public enum ActionObjectDef
    {
        LineWidth
    }

    public ActionTypeDef ActionType;
    public ActionObjectDef ActionObject;

    public displayListSaveAndRestore()
    {

    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        // Enums are stored as Int32, so the numeric values of ActionTypeDef and ActionObjectDef
        // must stay as they are to keep old data readable.
        ActionType = (ActionTypeDef)cb.AddEnum((Int32)ActionType);
        ActionObject = (ActionObjectDef)cb.AddEnum((Int32)ActionObject);

        base.DefineSerializationData(cb);
    }
}

public class displayListHightlightMode : displayListVisibleObjectBase
{
    public bool HightlightMode;
    public bool UseSecondaryColor;
    
    bool useBlur;
    public bool UseBlur {
        get { return useBlur; }
        set {  useBlur = value; } 
    } 

    /// <summary>
    /// Shared by all instances and created lazily on first use, so changing their colours affects
    /// every highlight entry.
    /// </summary>
    static displayListColorDef HighlightColorDef;
    static displayListColorDef SecondaryHighlightColorDef;

    public displayListHightlightMode()
    {

    }

    /// <summary>
    /// Serializes the private backing field directly, since a property cannot be passed by ref.
    /// </summary>
    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);
        cb.AddBool(ref HightlightMode);
        cb.AddBool(ref UseSecondaryColor);
        cb.AddBool(ref useBlur);

        base.DefineSerializationData(cb);
    }

    /// <summary>
    /// With highlighting on, the highlight colours are set before the mode is switched; with it
    /// off, they are removed first. The mode flag is always passed on at the end.
    /// </summary>
    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        if (HightlightMode)
        {
            if (UseSecondaryColor)
            {
                if (SecondaryHighlightColorDef == null)
                {
                    SecondaryHighlightColorDef = new displayListColorDef();
                    SecondaryHighlightColorDef.BorderColor = Color.LightBlue;
                    SecondaryHighlightColorDef.FillColor = Color.LightYellow;
                }

                canvas.SetHighlightColorDefinitions(SecondaryHighlightColorDef, UseBlur);
            }
            else
            {
                if (HighlightColorDef ==null)
                {
                    HighlightColorDef = new displayListColorDef();
                    HighlightColorDef.BorderColor = Color.Magenta;
                    HighlightColorDef.FillColor = Color.Magenta;
                }

                canvas.SetHighlightColorDefinitions(HighlightColorDef, UseBlur);
            }
        }
        else
        {
            canvas.RemoveHighlightColorDefinitions();
        }

        canvas.SetHighlightMode(HightlightMode);
        return true;
    }
}

public class displayListHighlightModeBlur : displayListVisibleObjectBase
{
    public bool UseBlur;

    public displayListHighlightModeBlur()
    {
    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);
        cb.AddBool(ref UseBlur);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetHighlightBlur(UseBlur);
        return true;
    }
}

public class displayListOverlayMode : displayListVisibleObjectBase
{
    public bool UseOverlayMode;

    public displayListOverlayMode()
    {

    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);
        cb.AddBool(ref UseOverlayMode);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetOverlayMode(UseOverlayMode);
        return true;
    }
}

public class displayListBackgroundOverlayMode : displayListVisibleObjectBase
{
    public bool UseBackgroundOverlayMode;

    public displayListBackgroundOverlayMode()
    {

    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);
        cb.AddBool(ref UseBackgroundOverlayMode);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetBackgroundOverlayMode(UseBackgroundOverlayMode);
        return true;
    }


}

public class displayListLineStyle : displayListVisibleObjectBase
{
    public GARVOTORStyleLine LineStyle;
    public GARVOTORAdditionalStyleInfo AdditionalInfo;      

    public displayListLineStyle()
    {

    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        LineStyle = cb.AddObjectNullable<GARVOTORStyleLine>(LineStyle);
        AdditionalInfo = cb.AddObjectNullable<GARVOTORAdditionalStyleInfo>(AdditionalInfo);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetLineStyle(this);
        return true;
    }
}

public class displayListLineTypeScale : displayListVisibleObjectBase
{
    /// <summary>
    /// 1.0 leaves the line pattern at its unscaled length; 2.0 makes dashes and gaps twice as long.
    /// </summary>
    public double LineTypeScale = 1.0;

    public displayListLineTypeScale()
    {

    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        cb.AddDouble(ref LineTypeScale);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetLineTypeScale(this);
        return true;
    }
}

public class displayListColorDef : displayListVisibleObjectBase
{
    /// <summary>
    /// Black outline and red fill are used until serialized data or the caller overwrites them.
    /// </summary>
    public Color BorderColor = Color.Black;
    public Color FillColor   = Color.Red;

    // only used if we are in highlight mode
    public bool UseInHighlightMode = false;

    public displayListColorDef()
    {

    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        BorderColor = cb.AddColor(BorderColor);
        FillColor = cb.AddColor(FillColor);

        cb.AddBool(ref UseInHighlightMode);

        base.DefineSerializationData(cb);
    }

    /// <summary>
    /// While highlighting is active, the colours stay untouched and only the transparency check is
    /// activated, so highlighted output keeps the highlight colours.
    /// </summary>
    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        // when we are in highlight mode we may not change colors !
        if (canvas.IsHighlightModeActive() == false)
        {
            canvas.SetCurrentColorDefinitions(this );
        }
        else
        {
            canvas.ActivateTransparancyCheck();
        }

        // new pen is needed ... sonst wird die alte noch benutzt
        canvas.SetCurrentPenGARVOTOR(null);

        return true;
    }

   
}

public class displayListBlendMode : displayListVisibleObjectBase
{
    /// <summary>
    /// SrcOver is the default: normal alpha compositing over what has already been drawn.
    /// </summary>
    public SKBlendMode BlendMode = SKBlendMode.SrcOver;

    public displayListBlendMode()
    {

    }

    public displayListBlendMode (SKBlendMode mode)
    {
        BlendMode = mode;
    }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        // Stored as the numeric SkiaSharp value, so saved data depends on that numbering staying
        // stable.
        BlendMode = (SKBlendMode)cb.AddEnum((Int32)BlendMode);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetCurrentBlendMode(BlendMode);
        return true;
    }
}

/// <summary>
/// UserPen and UserBrush are not disposed here; the drawing data comes from the garvotor pen and
/// brush.
/// </summary>
public class displayListPenBrush : displayListVisibleObjectBase
{
    // these items shouldn't be realeased
    public Pen   UserPen;
    public Brush UserBrush;

    // our own variant
    public garvotor_PenBase garvotorPen;
    public garvotor_BrushBase garvotorBrush;

    public displayListPenBrush()
	{

	}

    /// <summary>
    /// Only the version and the base data are written, so the pen and brush fields do not survive
    /// serialization.
    /// </summary>
    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        base.DefineSerializationData(cb);
    }

    /// <summary>
    /// Colours are taken from the pen and brush only outside highlight mode and only when they are
    /// non-null; the pen is always handed to the canvas, even when it is null.
    /// </summary>
    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        // when we are in highlight mode we may not change colors !
        if (canvas.IsHighlightModeActive() == false)
        {
            if (garvotorPen != null)
            {
                canvas.SetCurrentColorBorder(garvotorPen.Color);
            }

            if (garvotorBrush != null)
            {
                canvas.SetCurrentColorFill(garvotorBrush.Color);
            }
        }

        canvas.SetCurrentPenGARVOTOR(garvotorPen);

        return true;
    }

}

// =========================================================================================================

#region Brushes und Pen

public abstract class garvotor_BrushBase :  SerializationInterface   
{
    public garvotor_BrushBase()
	{

	}

	public virtual void  DefineSerializationData(SerializationCallback cb)
	{
        cb.HandleVersion(1);
    }

    /// <summary>
    /// The base version does not convert anything; it only shows a message naming the brush type,
    /// so every supported brush type needs its own override.
    /// </summary>
    public virtual void SetData(Brush brush)
    {
        _ = MessageBox.Show(Logtools.ELG(10222) + brush?.GetType().ToString());
    }

    // Brush properties 
    //-------------------

    public virtual Color Color
    {
        get
        {return Color.Black;}
        set
        {}
    }

}

public class garvotor_SolidBrush : garvotor_BrushBase
{
    internal Color brushColor = Color.Black;

    public garvotor_SolidBrush()
	{
		
	}

    /// <summary>
    /// The colours are not serialized, so a deserialized brush keeps its default black.
    /// </summary>
    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        base.DefineSerializationData(cb);
    }

    /// <summary>
    /// Any brush that is not a SolidBrush is ignored and the current colour stays.
    /// </summary>
    public override void SetData(Brush brush)
    {
        if (brush is SolidBrush br)
        {
            brushColor = br.Color;
        }
    }

    // Brush properties 
    //-------------------

    public override Color Color
    {
        get {return brushColor;}
        set {brushColor = value;}
    }
}

public class garvotor_HatchBrush : garvotor_BrushBase
{
    internal Color BackgroundColor = Color.Black;
    internal Color ForegroundColor = Color.Black;

    public garvotor_HatchBrush()
	{
		
	}

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        base.DefineSerializationData(cb);
    }

    public override void SetData(Brush brush)
    {
        if (brush is HatchBrush br)
        {
            BackgroundColor = br.BackgroundColor;
            ForegroundColor = br.ForegroundColor;
        }
    }

    // Brush properties 
    //-------------------
    public override Color Color
    {
            get { return ForegroundColor; }
            set { ForegroundColor = value; }
    }
}

public class garvotor_graphicsPath : SerializationInterface
{
    public GeoConnectedCurve PathCurve = new GeoConnectedCurve();

    public garvotor_graphicsPath()
	{
		
	}

    /// <summary>
    /// The curve itself is written via AddObject, which means PathCurve is expected to be non-null.
    /// </summary>
    public void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);
        caldero.SerializationInterface rv = cb.AddObject (PathCurve);
    }

    public void Clear()
    {
        PathCurve.Clear();
    }

    public void AddVertex(double xc, double yc)
    {
        PathCurve.AddCurvesAddPoint(xc,yc);
    }

    public void AddVertexWithRadius(double xc, double yc, double radius)
    {
        PathCurve.AddCurvesAddArc(xc,yc, radius);
    }
    public void AddLine(double xa, double ya, double xe, double ye)
    {
        PathCurve.AddCurvesAddLine(xa,ya,xe,ye);

    }
}


public class garvotor_customPenCap : SerializationInterface
{
    public garvotor_graphicsPath FillPath;
    public garvotor_graphicsPath StrokePath;
    public double LineWidth = 1;

    public garvotor_customPenCap()
	{
		
	}

	public garvotor_customPenCap(garvotor_graphicsPath fill, garvotor_graphicsPath stroke)
    {
        FillPath = fill;
        StrokePath = stroke;
    }

    /// <summary>
    /// The field order here is the stream layout; either path may be null.
    /// </summary>
    public void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        FillPath = cb.AddObjectNullable(FillPath);
        StrokePath = cb.AddObjectNullable(StrokePath);
        cb.AddDouble(ref LineWidth);

    }
}

public class garvotor_PenBase : SerializationInterface
{
    Color penColor = Color.LawnGreen;
    DashStyle dashStyle;
    float penWidth;

    public garvotor_customPenCap CustomPenCap;

    public garvotor_PenBase()
	{
		
	}

    public garvotor_PenBase(Pen pen)
    {
        SetData(pen);
    }

    public virtual void DefineSerializationData(SerializationCallback cb)
    {
        // Version 2 added the custom pen cap; the field order below is the stream layout and must
        // not be reordered.
        cb.HandleVersion(2);     // 2.-> added custom pen cap

        // Fields are only read or written when the stream version is 2, so a version 1 stream
        // leaves colour, dash style, width and cap at their current values.
        if (cb.SerializationVersion == 2)
        {
            cb.AddColor(ref penColor);
            dashStyle = (DashStyle)cb.AddEnum((int)dashStyle);
            cb.AddFloat(ref penWidth);

            CustomPenCap = cb.AddObjectNullable<garvotor_customPenCap>(CustomPenCap);
        }
    }

    // Brush properties 
    //-------------------

    public virtual Color Color
    {
        get { return penColor; }
        set { penColor = value; }
    }

    public virtual DashStyle   DashStyle
    {
        get { return dashStyle; }
        set { dashStyle = value; }
    }

    /// <summary>
    /// Copies colour first, then width; if reading the width throws ArgumentException a message box
    /// is shown and the previous width is kept, but the colour has already been taken over.
    /// </summary>
    internal virtual void SetData(Pen pen)
    {
        penColor = pen.Color;

        try
        {
            penWidth = pen.Width;
        }
        catch (ArgumentException)
        { _ = MessageBox.Show(Logtools.ELG(10330));}
    }

}
#endregion

// =============================


public class displayListTransparencyPercent : displayListVisibleObjectBase
{
    /// <summary>
    /// The canvas receives the entry itself, so both Transparency and Action (add or remove) are
    /// read there.
    /// </summary>
    public double Transparency;
    public ActionFlagDefinition  Action;
    public displayListTransparencyPercent()
	{

	}

    public displayListTransparencyPercent (double value)
    {
        Transparency = value;
    }

    /// <summary>
    /// Transparency comes before Action in the stream, so keep that order when adding fields.
    /// </summary>
    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        cb.AddDouble(ref Transparency);
        Action = (ActionFlagDefinition)cb.AddEnum((int)Action);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetTransparencyPercent(this);
        return true;
    }
}

public class displayListTransparencyUsage : displayListVisibleObjectBase
{
    /// <summary>
    /// Defaults to true, so a new entry turns transparency on.
    /// </summary>
    public bool UseTransparency = true;

    public displayListTransparencyUsage()
	{

	 }

    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        cb.AddBool(ref UseTransparency);

        base.DefineSerializationData(cb);
    }

    public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
    {
        canvas.SetTransparencyUsage(UseTransparency);
        return true;
    }
}


}
