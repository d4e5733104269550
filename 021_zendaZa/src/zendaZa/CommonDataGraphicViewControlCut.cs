/*
 * Builds a graphic view of a free cut and draws it together with optional coordinate axes, a
 * raster grid and lot lines. The view keeps a cut definition in CutSource and regenerates its
 * content by feeding every linked object into a free-cut tool, which writes its result back into
 * the view via PerformCutWithGraphicView. Drawing then shows either the cut with its name and a
 * label, or a null canvas offset by MinimumValueZ. Axis and lot-line helpers draw into a fresh
 * additionalLocalGL on each draw. The lot-line helper reuses the X axis that the coordinate helper
 * has just built, so it must run after that helper.
 */
using System.Collections.Generic;
using System.Drawing;
using ObreDex;
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino.lorlaZa.GraphicTools;
using lorlaZa;
using dalbetia;
using caltaBex;
using caldero;
using galnono;
using static galnono.CoordinateSystemTool;

namespace zendaZa
{
    namespace torvaRel
    {

        /// <summary>
        /// A graphic view whose content comes from a free cut over its linked objects. It registers
        /// itself for change notifications from its cut definition so that edits to the cut rebuild
        /// the graphic.
        /// </summary>
        public class CommonDataGraphicViewControlCut : CommonDataGraphicViewBase, dalbetia_object_interface
        {
            /// <summary>
            /// Wraps the cut definition together with the name and text style used to label the cut
            /// line. The outer view fills Name and TextStyle just before each draw.
            /// </summary>
            public class CommonDataGraphicViewControlCutSource : SerializationInterface, garvotor_interface_drawable, garvotor_interface_transformable
            {
                private IDGMFreeCutDefinition cutDef = null;
                public string Name = string.Empty;
                public GARVOTORStyleText TextStyle = null;

                public CommonDataGraphicViewControlCutSource()
                {
                }
                public IDGMFreeCutDefinition CutDef { get => cutDef; set => cutDef = value; }
                #region implement_SerializationInterface
                /// <summary>
                /// Stores only the cut definition, which may be null. Name and TextStyle are not
                /// persisted because drawObject of the outer view sets them again before drawing.
                /// </summary>
                public void DefineSerializationData(SerializationCallback cb)
                {
                    cb.HandleVersion(1);
                    CutDef = (IDGMFreeCutDefinition)cb.AddObjectNullable((SerializationInterface)CutDef);
                }
                #endregion


                #region implement_drawable
                /// <summary>
                /// Draws the cut definition first and then writes Name along the line between the
                /// cut's start and end points. The result of the definition's own draw is ignored,
                /// so this method returns true in every case.
                /// </summary>
                public bool drawObject(localDisplayList GL)
                {
                    bool ret = ((garvotor_interface_drawable)CutDef).drawObject(GL);

                    // Both points start empty and are filled in place by GetLinePoints.
                    InterfacePointBase pa = new GeoPoint();
                    InterfacePointBase pe = new GeoPoint();
                    CutDef.GetLinePoints(pa, pe);
                    GL.AddTextOnLineWithStyleOrSize2D(Name, pa, pe, TextStyle, 2, 1, true);



                    return true;
                }
                #region implement_interface_transformable

                /// <summary>
                /// Forwards the transformation only when the cut definition implements the
                /// transformable interface. Otherwise the call has no effect.
                /// </summary>
                public void Transform(transformationDefinitionBase transformation)
                {
                    garvotor_interface_transformable tr = cutDef as garvotor_interface_transformable;
                    if (tr != null)
                    {
                        tr.Transform(transformation);
                    }
                }

                /// <summary>
                /// Calls the definition's plain Transform, the same call that Transform makes.
                /// </summary>
                public void TransformProject(transformationDefinitionBase transformation)
                {
                    garvotor_interface_transformable tr = cutDef as garvotor_interface_transformable;
                    if (tr != null)
                    {
                        tr.Transform(transformation);
                    }
                }
                #endregion

                #endregion

            }

            /// <summary>
            /// Created together with the view, so it is never null. Its CutDef, however, stays null
            /// when the parameterless constructor is used.
            /// </summary>
            public CommonDataGraphicViewControlCutSource CutSource = new CommonDataGraphicViewControlCutSource();


            public override DrawOrderPriorities RearrangePriority { get; } = DrawOrderPriorities.ControlCut;

            /// <summary>
            /// Base value for the vertical axis. It is added to the Y-axis labels and used as the Z
            /// offset of the null canvas, for example 100.0 turns a label of 0 into "100.000". It
            /// is persisted only by version-2 data.
            /// </summary>
            public double MinimumValueZ = 0.0;


            /// <summary>
            /// When true, drawObject skips the cut, its name and the label, and draws only a null
            /// canvas offset by MinimumValueZ.
            /// </summary>
            public bool DrawOnlyCut = false;
            /// <summary>
            /// Created lazily by RefreshGraphic and reused on later refreshes.
            /// RecreateCompleteGraphic creates its own tool each time instead.
            /// </summary>
            private isl_interface_dgmFunctionFreeCut InternalCutTool = null;

            public CommonDataGraphicViewControlCut() : base()
            {
            }

            /// <summary>
            /// With clone set, the definition is deep-copied through serialization, so the
            /// ClearObjectList call below and any later transforms do not touch the caller's
            /// instance. Without it, the caller and the view share one definition.
            /// </summary>
            public CommonDataGraphicViewControlCut(IDGMFreeCutDefinition cutdef,bool clone = false) : base()
            {

                if(clone)
                {
                    CutSource.CutDef = (IDGMFreeCutDefinition) SerializationTool.DeepClone((SerializationInterface)cutdef);
                } else
                {
                    CutSource.CutDef = cutdef;
                }



                // Requires a non-null cutdef. Any objects already held by the definition are
                // discarded here, because they are filled again on the next recreate or refresh.
                CutSource.CutDef.ClearObjectList();
            }



            public override string GetNodeIconName()
            {
                return  ("garvotor_icons.global_icons.ParcelControlDesktop16x16.bmp");
            }




            #region transformation

            /// <summary>
            /// The cut definition is transformed first and the base view afterwards, so both stay
            /// in the same coordinate frame.
            /// </summary>
            public override void Transform(transformationDefinitionBase transformation)
            {
                CutSource.Transform(transformation);
                base.Transform(transformation);
            }
  
            /// <summary>
            /// Uses CutSource.Transform, not a project-specific variant, and then lets the base
            /// apply TransformProject.
            /// </summary>
            public override void TransformProject(transformationDefinitionBase transformation)
            {
                CutSource.Transform(transformation);
                base.TransformProject(transformation);
            }
            #endregion
            #region serialization

            #region implement_SerializationInterface
            /// <summary>
            /// Write and read order must match: CutSource, then MinimumValueZ in version 2, and the
            /// base data last. Data read as version 1 holds only CutSource, so MinimumValueZ keeps
            /// its 0.0 default.
            /// </summary>
            public override void DefineSerializationData(SerializationCallback cb)
            {

                cb.HandleVersion(2);

                if (cb.SerializationVersion == 2)
                {

                    SerializationInterface si = cb.AddObject(CutSource);
                    cb.AddDouble(ref MinimumValueZ);

                }
              	else if (cb.SerializationVersion == 1)
                {
                    SerializationInterface si = cb.AddObject(CutSource);


                }


                base.DefineSerializationData(cb);
            }
            #endregion

            #endregion








            #region drawable 
            /// <summary>
            /// Unless the project uses a custom draw order, everything drawn here is enclosed in a
            /// StartDrawOnTopGlobal/StopDrawOnTopGlobal pair. Both ends check the same condition so
            /// the pair stays balanced. The return value is always true.
            /// </summary>
            public override bool drawObject(localDisplayList GL)
            {
                if(!projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.IsCustomMode)
                {
                    GL.StartDrawOnTopGlobal();
                }


                // Replaced on every draw, so helper output from an earlier draw is not added to
                // again.
                additionalLocalGL = new localDisplayListImplementation();


                base.drawObject(GL);

                GraphicCopyTool.SetFillMode(this.FillClosedArea,GL);


                if (DrawOnlyCut == false)
                {
                    // Registers this view so that changes to the cut definition reach
                    // CallObjectOnNotification and rebuild the graphic.
                    CutSource.CutDef.SetChangeNotification(this);
                    // Copies the view's name and standard text style into CutSource, which uses
                    // them to label the cut line.
                    CutSource.Name = this.ViewName;
                    CutSource.TextStyle = TextStyleStandard;


                    bool drawcut = CutSource.drawObject(GL);




                    // The label anchor is the minimum corner of the display-list extents, or the
                    // origin when the extents are invalid. It is shifted down by 1.8 times the
                    // coordinate font size, so a size of 10 gives 18 units below.
                    GeoPoint centerpoint = null;
                    if (this.ExtentsDisplaylist.IsValid())
                    {                        
                        centerpoint = new GeoPoint(this.ExtentsDisplaylist.MinPoint);
                    }
                    else
                    {
                        centerpoint = new GeoPoint();
                    }

                    centerpoint.Y = centerpoint.Y - this.TextStyleCoord.textFont.Size * 1.8;
                    // The anchor is computed in the view's local frame and is moved into the outer
                    // frame by the coordinate system before the text is placed.
                    this.CoordSys.TransformOut(centerpoint);

                    GL.AddColorDef(Color.Black);
                    // Rotation is stored in radians and the text call receives degrees, for
                    // example π/2 becomes 90.
                    GL.AddTextWithStyle2D(this.ViewName, centerpoint.X, centerpoint.Y,  TextStyleStandard, this.Rotation * 180 / System.Math.PI);




                }
                else
                {
                    drawDirectToCanvasNormalNull D2C = new drawDirectToCanvasNormalNull();
                    D2C.OffsetZ = MinimumValueZ;
                    bool drawcut = D2C.drawObject(GL);
                }


                // The coordinate helper gets the view's extents, frame, unit and raster settings.
                // MinimumValueZ is passed as the offset added to its Y labels.
                if (DisplayCoordsys)
                {

                    GraphicViewHelperCoordSys helper = new GraphicViewHelperCoordSys();
                    helper.GraphicExtents = this.ExtentsDisplaylist;
                    helper.CoordSys = this.CoordSys;
                    helper.Unit = CurrentUnit;
                    helper.Raster = CurrentRaster;
                    helper.RasterGrid = CurrentRasterAsGrid;
                    helper.OffsetZ = MinimumValueZ;
                    helper.TextStyle = this.TextStyleCoord;


                    bool ret = helper.drawObject(additionalLocalGL);

                    // Lot lines are drawn only when the coordinate system is also displayed,
                    // because they are measured against the X axis line that the coordinate helper
                    // has just set.
                    if (DisplayLotLines)
                    {
                        GraphicViewHelperLotLines helperLot = new GraphicViewHelperLotLines();
                        helperLot.LotLine = helper.AxisLineX;
                        helperLot.OriginalGL = GraphicDisplayList;
                        helperLot.CoordSys = this.CoordSys;
                        helperLot.LineColor = this.LotLineColor;
                        bool ret2 = helperLot.drawObject(additionalLocalGL);
                    }
                }

                if (!projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.IsCustomMode)
                {
                    GL.StopDrawOnTopGlobal();
                }

                return true;
            }

            #endregion

            /// <summary>
            /// Any notification triggers a full rebuild, whatever data it carries.
            /// </summary>
            public void CallObjectOnNotification(ObjectNotificationBaseClass data)
            {

                this.RecreateCompleteGraphic();
            }

            /// <summary>
            /// Clears the dimensions and the definition's object list, then builds a new cut tool
            /// for each call. Each link is added according to its kind: by GUID, by module name, or
            /// directly with its original object. Links of any other type are skipped. The tool
            /// then cuts and writes its result into this view. By default createCopy is false here.
            /// </summary>
            public override void RecreateCompleteGraphic( bool createCopy = false)
            {
                this.DimensionContainer.Clear();

                CutSource.CutDef.ClearObjectList();

                isl_interface_dgmFunctionFreeCut cuttool = InterfaceModuleDGM._Instance.IF_CreateToolFreeCut();
                cuttool.SetCutDefinition(CutSource.CutDef);
                foreach (ViewLinkBase link in LinkedObjects)
                {
                   switch (link)
                    {

                        case ViewLinkGUID l1:
                            cuttool.AddCutObjectByGUID(l1.Link);
                            break;
                        case ViewLinkMODULE l1:
                            cuttool.AddCutObjectByModule(l1.ModuleName);
                            break;
                        case ViewLinkMODULEOBJECT l1:
                            cuttool.AddCutObjectDirect(l1.GetOriginal(),l1.OriginalObject);
                            break;

                    }

                }

                // The return value of the cut is not checked.
                bool ret = cuttool.PerformCutWithGraphicView(this, createCopy);

            }

            /// <summary>
            /// Does the same work as RecreateCompleteGraphic but keeps a single tool across calls.
            /// The tool is cleared and given the definition again before the links are added. By
            /// default createCopy is true here.
            /// </summary>
            public override void RefreshGraphic( bool createCopy = true)
            {
                this.DimensionContainer.Clear();
                CutSource.CutDef.ClearObjectList();


                if (InternalCutTool == null)
                {
                    InternalCutTool = InterfaceModuleDGM._Instance.IF_CreateToolFreeCut();
                    InternalCutTool.SetCutDefinition(CutSource.CutDef);
                }
                else
                {
                    InternalCutTool.Clear();
                    InternalCutTool.SetCutDefinition(CutSource.CutDef);
                }

                
                foreach (ViewLinkBase link in LinkedObjects)
                {

                    switch (link)
                    {

                        case ViewLinkGUID l1:
                            InternalCutTool.AddCutObjectByGUID(l1.Link);
                            break;
                        case ViewLinkMODULE l1:
                            InternalCutTool.AddCutObjectByModule(l1.ModuleName);
                            break;
                        case ViewLinkMODULEOBJECT l1:
                            InternalCutTool.AddCutObjectDirect(l1.GetOriginal(), l1.OriginalObject);
                            break;
                    }

                }
                
                bool ret = InternalCutTool.PerformCutWithGraphicView(this, createCopy);
            }
    

            /// <summary>
            /// Returns an icon resource name that differs from the one returned by GetNodeIconName.
            /// </summary>
            public override string GetTitle()
            {
                return ("garvotor_icons.global_icons.ParcelControlLayoutDesktop16x16.bmp");
            }
            public override string GetCaption()
            {
                return this.ViewName;
            }


        }
        /// <summary>
        /// Base helper whose draw adds nothing and reports success. Subclasses override drawObject
        /// to draw into a display list.
        /// </summary>
        public class GraphicViewHelperBase : garvotor_interface_drawable
        {

            public GraphicViewHelperBase()
            {

            }

            virtual public bool drawObject(localDisplayList GL)
            {
                return true;
            }
        }

        /// <summary>
        /// For each vertex of the polylines found in OriginalGL, draws a dashed connector from that
        /// vertex to its nearest point on LotLine, in LineColor and in the CoordSys frame.
        /// </summary>
        public class GraphicViewHelperLotLines : GraphicViewHelperBase
        {
            public class LocalLine
            {
                public GeoPoint LinePA = new GeoPoint();
                public GeoPoint LinePE = new GeoPoint();
                public LocalLine()
                { }
                /// <summary>
                /// Copies the coordinates of both points into this line's own points, so the line
                /// holds its own values.
                /// </summary>
                public LocalLine(InterfacePointBase pa, InterfacePointBase pe)
                {
                    LinePA.set(pa);
                    LinePE.set(pe);
                }

            }

            public localDisplayList OriginalGL;
            public CoordinateSystem3D CoordSys;
            List<LocalLine> Lines = new List<LocalLine>();
            public GeoLine LotLine = new GeoLine();
            /// <summary>
            /// Created on the first draw from the LineColor at that moment. Later changes to
            /// LineColor affect the color definition but not this style's colour.
            /// </summary>
            GARVOTORStyleLine LotLineStyle = null;
            public System.Drawing.Color LineColor = System.Drawing.Color.Magenta;





            public GraphicViewHelperLotLines()
            {

            }


            /// <summary>
            /// Pushes the coordinate system, line style and line type scale, and pops all three
            /// again before returning. The return value is always true.
            /// </summary>
            public override bool drawObject(localDisplayList GL)
            {

                GeoPoint cutpoint = new GeoPoint();
                Lines.Clear();

                GL.AddAdaptiveModesOn();


                if (LotLineStyle == null)
                {
                    LotLineStyle = new GARVOTORStyleLine();
                    LotLineStyle.Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash;
                    LotLineStyle.Linienfarbe = LineColor;
                }

                GL.AddColorDef(LineColor);
                GL.AddLineStyle(LotLineStyle);
                GL.AddLineTypeScale(5);
                GL.AddCoordSys(CoordSys);


                double dist = 0.0;



                // Only top-level entries of type displayObjectGroup are examined; all other
                // entries are skipped.
                foreach (var obj in OriginalGL.listOfObjects)
                {

                    displayObjectGroup group = obj as displayObjectGroup;
                    if (group != null)
                    {
                        List<GeoObjectPolyline> polylist = DimensionCreationTool.GetPolylinesByDisplayList(group.listOfObjects);
                        foreach (var pl in polylist)
                        {                            
                            pl.ClearSegmentsByAngle(0.01);
                            foreach (var p in pl.PL)
                            {

                                // A connector is drawn only when the nearest-point search reports
                                // MeetAbsolute. Any other result draws nothing for that vertex.
                                GeoTool.MeetPointDef mp = LotLine.GetNearestPoint(p, ref cutpoint, out dist);
                                switch (mp)
                                {


                                    case GeoTool.MeetPointDef.MeetAbsolute:                                    
                                        GL.AddLine2D(cutpoint, p);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }




                GL.RemoveCoordSys();
                GL.RemoveLineStyle();
                GL.RemoveLineTypeScale();



                return true;
            }




        }



        /// <summary>
        /// Draws an L-shaped X/Y axis pair offset 2 units below and left of GraphicExtents. Along
        /// each axis it adds ticks, or full grid lines, every Raster/Unit.Factor drawing units. X
        /// labels step by Raster from 0, Y labels from OffsetZ, and a unit legend sits along the X
        /// axis.
        /// </summary>
        public class GraphicViewHelperCoordSys : GraphicViewHelperBase
        {
            public GeoExtents GraphicExtents;
            public double OffsetX;
            public double OffsetY;
            public double OffsetZ;
            public double ScaleFactor = 1.0;
            public CoordinateSystem3D CoordSys;
            public double Raster = 1.0;

            public bool RasterGrid = true;

            public CommonDataGraphicViewBase.UnitDefinition Unit;
            public GARVOTORStyleText TextStyle;

            /// <summary>
            /// Set on each successful draw to the X axis line. GraphicViewHelperLotLines uses it as
            /// its reference line.
            /// </summary>
            public GeoLine AxisLineX;
            
            public GraphicViewHelperCoordSys()
            {

            }




            public override bool drawObject(localDisplayList GL)
            {

                // With invalid extents nothing is drawn, AxisLineX keeps its earlier value, and
                // the method returns false.
                if (GraphicExtents.IsValid() == false)
                {
                    return false;
                }


                double OffsetToAxis = 2.0;
                double Indentsize = 0.3;


                GL.AddCoordSys(CoordSys);

                // With extents (0,0)-(10,5) the X axis runs from (-2,-2) to (10,-2) and the Y axis
                // from (-2,-2) to (-2,5). Both axes share the corner point.
                GeoPoint pa1 = new GeoPoint(GraphicExtents.MinPoint.X - OffsetToAxis, GraphicExtents.MinPoint.Y - OffsetToAxis);
                GeoPoint pe1 = new GeoPoint(GraphicExtents.MaxPoint.X, GraphicExtents.MinPoint.Y - OffsetToAxis);


                GeoPoint pa2 = new GeoPoint(GraphicExtents.MinPoint.X - OffsetToAxis, GraphicExtents.MinPoint.Y - OffsetToAxis);
                GeoPoint pe2 = new GeoPoint(GraphicExtents.MinPoint.X - OffsetToAxis, GraphicExtents.MaxPoint.Y);


                GL.AddColorDef(Color.Blue);
                GL.AddAdaptiveModesOn();
                GL.AddLineWidth(1.0);

                GL.AddLine2D(pa1, pe1);
                GL.AddLine2D(pa2, pe2);
                AxisLineX = new GeoLine(pa1, pe1);


                GL.AddColorDef(Color.LightGray, Color.Black);
                GL.AddLineWidth(2.0);


                GeoPoint textline_pa = new GeoPoint();
                GeoPoint textline_pe = new GeoPoint();


                // Each X label is placed on the segment between the previous tick and the current
                // tick, so the first tick gets no label. With extents starting at 0, width 10,
                // Raster 1 and Factor 1, ticks fall at 0 to 9 and labels read 0 to 8.
                bool first = false;
                double run = GraphicExtents.MinPoint.X;
                double vallabel = 0.0;

                // Raster/Unit.Factor must be positive for this loop, and the Y loop below, to end.
                while (run < this.GraphicExtents.GetWidth())
                {
                    textline_pe.setCoord(run, pa1.Y - Indentsize);

                    if (first)
                    {
                        GL.AddAdaptiveModesOff();
                        GL.AddTextOnLineWithStyleOrSize2D(vallabel.ToString(), textline_pa, textline_pe, TextStyle, 2, 7, true);
                        GL.AddAdaptiveModesOn();
                        vallabel += Raster;
                    }
                    

                    GL.AddColorDef(Color.LightGray, Color.Black);
                    // With RasterGrid set, each line spans from the top of the extents down to 0.3
                    // below the axis. Otherwise it is a short tick reaching 0.3 on either side of
                    // the axis.
                    if (RasterGrid)
                    {
                        displayObjectLine3D linexm = GL.AddLine2D(run, GraphicExtents.MaxPoint.Y, run, pa1.Y - Indentsize);
                    }
                    else
                    {
                        displayObjectLine3D linexm = GL.AddLine2D(run, pa1.Y + Indentsize, run, pa1.Y - Indentsize);
                    }

                    
                    // The position advances in drawing units while the label advances in display
                    // units. With Raster 1 and Factor 100, ticks are 0.01 apart and labels step by
                    // 1.
                    run += (Raster/Unit.Factor);
                    textline_pa.set(textline_pe);

                    first = true;

                }

                run = GraphicExtents.MinPoint.Y;
                vallabel = 0.0;


                while (run < this.GraphicExtents.GetHeight())
                {

                    // Every Y tick gets a label on a 1-unit segment that ends 0.3 left of the Y
                    // axis. The label shows three decimals plus OffsetZ, so OffsetZ 100 with
                    // Raster 0.5 reads 100.000, 100.500, and so on.
                    textline_pa.setCoord(pa2.X - Indentsize - 1, run);
                    textline_pe.setCoord(pa2.X - Indentsize, run);


                    GL.AddAdaptiveModesOff();
                    double vy = vallabel + OffsetZ;

                    GL.AddTextOnLineWithStyleOrSize2D(string.Format("{0:0.000}", vy), textline_pa, textline_pe, TextStyle, 2, 3, true);
                    GL.AddAdaptiveModesOn();

                    vallabel += Raster;

                   
                    GL.AddColorDef(Color.LightGray, Color.Black);
                    if (RasterGrid)
                    {
                        displayObjectLine3D liney2m = GL.AddLine2D(pa2.X - Indentsize, run, GraphicExtents.MaxPoint.X, run);                        
                    }
                    else
                    {
                        displayObjectLine3D liney2m = GL.AddLine2D(pa2.X - Indentsize, run, pa2.X + Indentsize, run);
                    }

                    run += (Raster)/(Unit.Factor);

                }

                GL.AddAdaptiveModesOff();
                // The legend text is "[" followed by Unit.Legend and is placed along the X axis
                // line.
                GL.AddTextOnLineWithStyleOrSize2D("[" + Unit.Legend, pa1, pe1, TextStyle, 5, 3, true);




                GL.RemoveCoordSys();

                return true;
            }





        }

        /// <summary>
        /// Holds groups of dimensions that are drawn and serialized in list order.
        /// </summary>
        public class GraphicViewHelperDimensionContainer : GraphicViewHelperBase, SerializationInterface
        {
            public class DimensionGroup : garvotor_interface_drawable, SerializationInterface
            {
                public List<SingleDimension> Dimensions = new List<SingleDimension>();

                public DimensionGroup()
                {

                }
                public void AddDimension(SingleDimension dim)
                {
                    Dimensions.Add(dim);
                }
                public void DefineSerializationData(SerializationCallback cb)
                {
                    cb.HandleVersion(1);
                    cb.AddGenericObjectList(Dimensions);
                }

                public bool drawObject(localDisplayList GL)
                {
                    foreach (var dim in Dimensions)
                    {                        
                        bool draw =dim.drawObject(GL);
                    }

                    return true;
                }
            }
            /// <summary>
            /// Wraps one measure. Drawing delegates to it and ignores its result, and serialization
            /// allows it to be null.
            /// </summary>
            public class SingleDimension : garvotor_interface_drawable, SerializationInterface
            {
                private MeasureBaseClass _internalDimension;
                public SingleDimension()
                {

                }
                public SingleDimension(MeasureBaseClass measure)
                {
                    InternalDimension = measure;
                }

                public MeasureBaseClass InternalDimension { get => _internalDimension; set => _internalDimension = value; }
                #region implement_drawable
                public bool drawObject(localDisplayList GL)
                {
                    bool draw = InternalDimension.drawObject(GL);

                    return true;
                }
                #endregion
                #region implement_serialization
                public void DefineSerializationData(SerializationCallback cb)
                {
                    cb.HandleVersion(1);

                    InternalDimension =  cb.AddObjectNullable<MeasureBaseClass>(InternalDimension);

                }
                #endregion


            }



            public List<DimensionGroup> DimGroupList = new List<DimensionGroup>();

            public GraphicViewHelperDimensionContainer()
            {

            }


            /// <summary>
            /// Removes every group.
            /// </summary>
            public void Clear()
            {
                DimGroupList.Clear();
            }
            public void AddDimensionGroup(DimensionGroup group)
            {
                DimGroupList.Add(group);
            }
            public override bool drawObject(localDisplayList GL)
            {
                foreach (var group in DimGroupList)
                {
                    group.drawObject(GL);
                }
                return true;
            }
            /// <summary>
            /// Sets the text size on each dimension that has a style and skips any without one.
            /// Nothing is redrawn here.
            /// </summary>
            public void SetDimensionTextsize(double size)
            {
                foreach (var group in DimGroupList)
                {
                    foreach (var dim in group.Dimensions)
                    {
                        if(dim.InternalDimension.CurrentStyle!= null)
                        {
                            dim.InternalDimension.CurrentStyle.Textgroesse = size;
                        }
                        
                    }
                }
            }


            #region implement_interface_serialization

            /// <summary>
            /// Only the group list is persisted, and each group stores its own dimension list.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddGenericObjectList(DimGroupList);
            }

            #endregion

        }








    }
}
