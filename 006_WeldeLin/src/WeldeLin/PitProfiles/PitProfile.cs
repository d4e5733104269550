/*
 * Builds and draws a two-dimensional trench cross-section centred on x = 0, where left widths
 * become negative x values and y is elevation. The constructor sets the pit bottom to the pipe
 * bottom minus an offset and builds a four-point outline. The outline is vertical or sloped.
 * CreateCutLayer and CreateFillLayer each rebuild their own stack of PitLayer trapezoids from the
 * bottom up, and each layer's top width becomes the next layer's base width. CreateFillLayer also
 * stores the pipe sizes and centre elevation that DrawFill needs, so it should run before
 * DrawFill. DrawSoilSurface sets the surface line that GetZoomWindow then includes.
 */
using GeometrieManager;
using zendaZa;
using lorlaZa;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;


namespace WeldeLin.PitProfiles
{
  public class PitProfile : garvotor_interface_drawable
  {

    /// <summary>
    /// Used only to derive pitBottom in the constructor.
    /// </summary>
    private double pipeBottom;


    private double pitTop;
    private PitType type;
    /// <summary>
    /// Slope angle measured from the horizontal, in radians; only the Sloped type uses it, through
    /// Math.Tan.
    /// </summary>
    private double slopeValRad;
    private double pitBottom;
    private double pitBottomOffset;
    private WidthPair widthPairBottom;
    private double pipeInnerDiam;
    private double pipeWidth;
    private double pipeHeight;
    private double elevationPipeCenter;
    /// <summary>
    /// Outline points run top-left, bottom-left, bottom-right, top-right, so PL[0] and PL.Last()
    /// are both at pitTop.
    /// </summary>
    private GeoObjectPolyline polyline;
    /// <summary>
    /// Stays null until DrawSoilSurface runs, so GetZoomWindow checks for it.
    /// </summary>
    private GeoLine surface;

    private List<PitLayer> cutLayers = new List<PitLayer>();
    private List<PitLayer> fillLayers = new List<PitLayer>();

    public PitProfile(PitType type, WidthPair widthPairBottom, double slopeValDegree, double pipeBottom, double pitTop, double pitBottomOffset)
    {
      this.type = type;
      this.widthPairBottom = widthPairBottom;
      this.pipeBottom = pipeBottom;
      this.pitTop = pitTop;

      this.slopeValRad = GetSlopeValRad(slopeValDegree);
      this.pitBottomOffset = pitBottomOffset;
      // Example: pipeBottom 100.0 and pitBottomOffset 0.1 give pitBottom 99.9.
      this.pitBottom = pipeBottom - pitBottomOffset;

      this.polyline = new GeoObjectPolyline();

      CreatePitProfile(type, slopeValDegree);

    }

    private double GetSlopeValRad(double slopeValDegree)
    {
      // Example: 60 degrees gives about 1.047 radians.
      return (slopeValDegree * Math.PI) / 180.0;
    }

    public void CreatePitProfile(PitType type, double slopeValDegree)
    {
      this.type = type;
      this.slopeValRad = GetSlopeValRad(slopeValDegree);

      // Clearing lets repeated calls replace the outline instead of appending to it; a type other
      // than Vertical or Sloped leaves it empty.
      this.polyline.PL.Clear();
      GeoPoint ptBottomLeft = new GeoPoint(this.widthPairBottom.leftWidth * -1, pitBottom);
      GeoPoint ptBottomRight = new GeoPoint(this.widthPairBottom.rightWidth, pitBottom);
      if (type == PitType.Vertical)
      {
        this.polyline.PL.Add(new GeoPoint(this.widthPairBottom.leftWidth * -1, pitTop));
        this.polyline.PL.Add(ptBottomLeft);
        this.polyline.PL.Add(ptBottomRight);
        this.polyline.PL.Add(new GeoPoint(this.widthPairBottom.rightWidth, pitTop));
      }
      else if (type == PitType.Sloped)
      {
        // Horizontal spread added on each side at the top. Example: depth 102.0 − 99.9 = 2.1 at 60
        // degrees gives 2.1 / 1.732 ≈ 1.21. At 0 degrees tan is 0 and the spread is infinite.
        double offsetWidth = (this.pitTop - this.pitBottom) / Math.Tan(slopeValRad);
        this.polyline.PL.Add(new GeoPoint((this.widthPairBottom.leftWidth + offsetWidth) * -1, pitTop));
        this.polyline.PL.Add(ptBottomLeft);
        this.polyline.PL.Add(ptBottomRight);
        this.polyline.PL.Add(new GeoPoint(this.widthPairBottom.rightWidth + offsetWidth, pitTop));
      }
    }

    /// <summary>
    /// Computes the top width at bottomElevation + thickness and returns it, so callers can chain
    /// it as the next layer's base width.
    /// </summary>
    private WidthPair CreateSingleLayer(isl_mengenTypen type, double bottomElevation, double thickness, WidthPair widthPairBase, Color layerCol, bool isCut)
    {
      //Get WidthPair for top elevation
      WidthPair newWidthPair = GetPitWidthAtElevation(bottomElevation + thickness);
      //Create pit layer
      PitLayer pitLayer = new PitLayer(type, bottomElevation, thickness, widthPairBase, newWidthPair, layerCol);
      if (isCut)
      {
        cutLayers.Add(pitLayer);
      }
      else
      {
        fillLayers.Add(pitLayer);
      }


      return newWidthPair;
    }
    /// <summary>
    /// Falls back to pitBottom when no fill layer exists yet.
    /// </summary>
    private double GetLastTopElevationFill()
    {
      double lastTopElevation = pitBottom;
      if (fillLayers.Count > 0)
      {
        lastTopElevation = fillLayers.Last().TopElevation;
      }
      return lastTopElevation;
    }
    private double GetLastTopElevationCut()
    {
      double lastTopElevation = pitBottom;
      if (cutLayers.Count > 0)
      {
        lastTopElevation = cutLayers.Last().TopElevation;
      }
      return lastTopElevation;
    }
    public void CreateCutLayer(PitCutParameter parameter)
    {
      // Clearing means each call replaces the previous cut stack.
      this.cutLayers.Clear();

      WidthPair newBaseWidthPair = widthPairBottom.createCopy();
      if (parameter.SoilExchange > 0)
      {
        // Soil exchange lies below the pit bottom, so its top is exactly pitBottom. Example: 0.3
        // over pitBottom 99.9 spans 99.6 to 99.9.
        newBaseWidthPair = this.CreateSingleLayer(isl_mengenTypen.Einbau_Bodenaustausch, pitBottom - parameter.SoilExchange, parameter.SoilExchange, newBaseWidthPair, Color.Brown, true);
      }


      // At this point the last cut top is always pitBottom, whether or not soil exchange was
      // added.
      double bottomEleVerfuellung = GetLastTopElevationCut();
      // Excavation fills everything up to the pavement underside. Example: pitTop 102.0, bottom
      // 99.9 and pavement 0.4 give 1.7.
      double thicknessVerfuellung = this.pitTop - bottomEleVerfuellung - parameter.PavementThickness;
      newBaseWidthPair = this.CreateSingleLayer(isl_mengenTypen.Aushub, bottomEleVerfuellung, thicknessVerfuellung, newBaseWidthPair, Color.Gray, true);

      if (parameter.PavementThickness > 0)
      {
        WidthPair newWidthPair = this.CreateSingleLayer(isl_mengenTypen.Asphalt_Oberbau, GetLastTopElevationCut(), parameter.PavementThickness, newBaseWidthPair, Color.Yellow, true);

      }
    }


    public void CreateFillLayer(PitFillParameter parameter)
    {

      // Clearing means each call replaces the previous fill stack.
      this.fillLayers.Clear();

      WidthPair newBaseWidthPair = widthPairBottom.createCopy();

      if (parameter.SoilExchange > 0)
      {
        newBaseWidthPair = this.CreateSingleLayer(isl_mengenTypen.Einbau_Bodenaustausch, pitBottom - parameter.SoilExchange, parameter.SoilExchange, newBaseWidthPair, Color.Brown, false);
      }

      if (parameter.PipeSupportA > 0)
      {
        // Support A starts at pitBottom directly; that equals the soil exchange top, so the stack
        // stays continuous.
        newBaseWidthPair = this.CreateSingleLayer(isl_mengenTypen.Auflager, pitBottom, parameter.PipeSupportA, newBaseWidthPair, Color.DarkRed, false);
      }

      if (parameter.PipeSupportB > 0)
      {
        // From here on each optional layer sits on whatever layer was added last; a zero thickness
        // skips the layer without leaving a gap.
        newBaseWidthPair = this.CreateSingleLayer(isl_mengenTypen.Auflager_Teil_B, GetLastTopElevationFill(), parameter.PipeSupportB, newBaseWidthPair, Color.Red, false);
      }

      if (parameter.PipeSide > 0)
      {
        newBaseWidthPair = this.CreateSingleLayer(isl_mengenTypen.Seitenverfuellung, GetLastTopElevationFill(), parameter.PipeSide, newBaseWidthPair, Color.DarkBlue, false);
      }

      if (parameter.PipeCover > 0)
      {
        newBaseWidthPair = this.CreateSingleLayer(isl_mengenTypen.Ummantelung, GetLastTopElevationFill(), parameter.PipeCover, newBaseWidthPair, Color.Blue, false);
      }

      double bottomEleVerfuellung = GetLastTopElevationFill();
      double thicknessVerfuellung = this.pitTop - bottomEleVerfuellung - parameter.PavementThickness;
      // Backfill takes whatever height remains between the last layer and the pavement underside.
      newBaseWidthPair = this.CreateSingleLayer(isl_mengenTypen.Verfuellung, bottomEleVerfuellung, thicknessVerfuellung, newBaseWidthPair, Color.Green, false);

      if (parameter.PavementThickness > 0)
      {
        // The list is non-empty here because the backfill layer was just added.
        this.CreateSingleLayer(isl_mengenTypen.Asphalt_Oberbau, this.fillLayers.Last().TopElevation, parameter.PavementThickness, newBaseWidthPair, Color.GreenYellow, false);

      }

      // Stores pipe values after the layers are built; DrawFill reads them for the pipe circles.
      SetNumericValues(parameter);
    }

    private void SetNumericValues(PitFillParameter parameter)
    {
      this.pipeWidth = parameter.PipeWidth;
      this.pipeHeight = parameter.PipeHeight;
      this.pipeInnerDiam = parameter.PipeInnerDiam;

      double pipeSupportA = parameter.PipeSupportA;
      // When there is no support A layer, a support height of 0.15 is assumed for placing the
      // pipe.
      if (pipeSupportA == 0)
      {
        pipeSupportA = 0.15;
      }

      // Example: 99.9 + 0.15 + wall 0.05 + inner radius 0.15 gives a centre at 100.25.
      this.elevationPipeCenter = this.pitBottom + pipeSupportA + parameter.PipeWallThicknessBottom + (this.pipeInnerDiam / 2.0);
    }

    private WidthPair GetPitWidthAtElevation(double elevation)
    {
      if (type == PitType.Vertical)
      {
        // Vertical walls have the same width at every elevation.
        return this.widthPairBottom;
      }
      else
      {
        // Widens both sides by the rise over tan(slope). Example: 1.0 above the bottom at 45
        // degrees adds 1.0 to each side.
        double offsetWidth = (elevation - this.pitBottom) / Math.Tan(slopeValRad);
        var widthPair = this.widthPairBottom.createCopy();
        widthPair.leftWidth += offsetWidth;
        widthPair.rightWidth += offsetWidth;
        return widthPair;
      }
    }

    /// <summary>
    /// Frames the outline and any surface line, then adds a 10 percent margin.
    /// </summary>
    public GeoExtents GetZoomWindow()
    {
      GeoExtents extents = new GeoExtents();
      extents.ExtendByPolyline(this.polyline);
      if (surface != null)
      {
        extents.ExtendByPoint(surface.SP);
        extents.ExtendByPoint(surface.EP);
      }
      extents.IncreaseSizeByPercent(10);
      return extents;
    }

    public void DrawSoilSurface(localDisplayList GL, OkNewType soilType)
    {
      if (soilType == OkNewType.Urgelaende)
      {
        // The untouched ground line runs at pitTop, one unit past each outline edge.
        this.surface = new GeoLine((GeoPoint)(new GeoPoint(this.polyline.PL[0].X - 1, this.polyline.PL[0].Y)), (GeoPoint)(new GeoPoint(this.polyline.PL.Last().X + 1, this.polyline.PL[0].Y)));
        GL.AddColorDef(Color.Black);
      }
      else
      {
        // Other surface types draw a raised green line, 0.3 higher on the left and 0.4 on the
        // right. The original level is kept as a thin black line below it.
        this.surface = new GeoLine((GeoPoint)(new GeoPoint(this.polyline.PL[0].X - 1, this.polyline.PL[0].Y + 0.3)), (GeoPoint)(new GeoPoint(this.polyline.PL.Last().X + 1, this.polyline.PL[0].Y + 0.4)));
        GeoLine oldSurface = new GeoLine((GeoPoint)(new GeoPoint(this.polyline.PL[0].X - 1, this.polyline.PL[0].Y)), (GeoPoint)(new GeoPoint(this.polyline.PL.Last().X + 1, this.polyline.PL[0].Y)));
        GL.AddColorDef(Color.Black);
        GL.AddLine2D(oldSurface, 0.01);
        GL.AddColorDef(Color.Green);
      }
      GL.AddLine2D(this.surface, 0.05);
    }

    /// <summary>
    /// Draw order is outline, then fill layers, then the pipe. The filled grey outer circle, with
    /// diameter pipeWidth, is overdrawn by a white inner circle at pipeInnerDiam, leaving a ring.
    /// </summary>
    public void DrawFill(localDisplayList GL)
    {
      this.drawObject(GL);
      foreach (var layer in this.fillLayers)
      {
        _ = layer.drawObject(GL);
      }

      GL.AddBorderFillModes(true, true);
      GL.AddColorDef(Color.Black, Color.Gray);
      GL.AddTransparencyActiveOff();

      GeoPoint seamPt = new GeoPoint(0, elevationPipeCenter);
      GL.AddCircle2D(seamPt.X, seamPt.Y, pipeWidth / 2.0, 0.01);

      GL.AddColorDef(Color.Black, Color.White);
      GL.AddCircle2D(seamPt.X, seamPt.Y, pipeInnerDiam / 2.0, 0.01);
    }

    /// <summary>
    /// Same as DrawFill but with cut layers and no pipe.
    /// </summary>
    public void DrawCut(localDisplayList GL)
    {
      var test = this.drawObject(GL);
      foreach (var layer in this.cutLayers)
      {
        var x = layer.drawObject(GL);
      }
    }

    public bool drawObject(localDisplayList GL)
    {
      // Border only, no fill, so layers drawn afterwards stay visible.
      GL.AddBorderFillModes(true, false);
      GL.AddColorDef(Color.Black);
      GL.AddPolyline2D(this.polyline, 0.05);
      return true;
    }
  }

  /// <summary>
  /// One horizontal band of the trench, stored as a four-point trapezoid with its quantity type and
  /// fill colour.
  /// </summary>
  public class PitLayer : garvotor_interface_drawable
  {
    private isl_mengenTypen qtoType = isl_mengenTypen.unknown;
    private double startElevation;
    private double thickness;
    private Color areaColor = Color.Black;
    private GeoObjectPolyline polyline;

    public PitLayer(isl_mengenTypen qtoType, double startElevation, double thickness, WidthPair widthPairBase, WidthPair widthPairTop, Color areaColor)
    {
      this.qtoType = qtoType;
      this.thickness = thickness;
      this.startElevation = startElevation;
      this.polyline = new GeoObjectPolyline();
      // Points follow the outline order: top-left, bottom-left, bottom-right, top-right.
      this.polyline.PL.Add(new GeoPoint(widthPairTop.leftWidth * -1, TopElevation));
      this.polyline.PL.Add(new GeoPoint(widthPairBase.leftWidth * -1, this.startElevation));
      this.polyline.PL.Add(new GeoPoint(widthPairBase.rightWidth, this.startElevation));
      this.polyline.PL.Add(new GeoPoint(widthPairTop.rightWidth, TopElevation));
      this.areaColor = areaColor;
    }

    public double TopElevation
    {
      get { return startElevation + thickness; }
    }

    public isl_mengenTypen QtoType
    {
      get { return qtoType; }
    }
    protected GeoObjectPolyline Polyline
    {
      get { return polyline; }
    }

    public override string ToString()
    {
      return this.qtoType.GetDescription();
    }

    public bool drawObject(localDisplayList GL)
    {
      // Wraps the layer's drawing in a group tied to this layer object.
      GL.StartGroup(this);
      GL.AddBorderFillModes(true, true);
      GL.AddColorDef(Color.Black, this.areaColor);
      GL.AddPolyline2D(this.polyline, 0.01);
      GL.SetConnectedObject(this);
      GL.StopGroup();
      return true;
    }

    /// <summary>
    /// Only excavation (Aushub) layers add a soil position; the step picks the call, and the
    /// container and manhole steps differ only in the final flag. All other types and steps add
    /// nothing.
    /// </summary>
    internal void AddSpecialPosition(AssistSteps step, sytaTec.PositionStufe currentPosition, double toDepth)
    {
      switch (this.QtoType)
      {
        case isl_mengenTypen.Aushub:
          if (step == AssistSteps.ContainerCut)
          {
            WeldeLin.Get().AddSoilPosition(currentPosition.ValueOZ, "", "", toDepth, currentPosition.Kurztext, false);
          }
          else if (step == AssistSteps.ManholeCut)
          {
            WeldeLin.Get().AddSoilPosition(currentPosition.ValueOZ, "", "", toDepth, currentPosition.Kurztext, true);
          }
          else if (step == AssistSteps.ConnectorCut)
          {
            WeldeLin.Get().AddSoilPositionConnector(currentPosition.ValueOZ, "", "", "", toDepth);
          }
          break;
        default:
          break;
      }
    }
  }
}
