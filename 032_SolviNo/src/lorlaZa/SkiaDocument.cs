/*
 * Renders the graphic data source into PDF pages with SkiaSharp, written to a file or to a
 * MemoryStream. A page is either a single A4 portrait page centred on a world point or one page
 * per plot frame. Each Write method creates an SKDocument and, for every page, calls ConfigurePage
 * and then AddPage. ConfigurePage stores page size, scale, margins, stamp and legend flags and the
 * world window in instance fields; AddPage reads them to set up the print data view and draw the
 * graphic, info strip or stamp, legend, outline, folding marks and frame. The class is also the
 * headless control behind its own SkiaCanvas and SkiaGraphicDataView, so interface members tied to
 * an on-screen control either do nothing or throw NotSupportedException. Static members hold a
 * print bitmap and a set of images collected while the main graphic is painted, shared by all
 * instances.
 */
namespace lorlaZa
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using ImplementationSKIA;
    using GeometrieManager;
    using solsaBex;
    using galnono;
    using fennoNor.Extensions.Generic;
    using SkiaSharp;

    public class SkiaDocument : garvotor_interface_SkiaControl
    {
        /// <summary>
        /// Source of the graphic; Validate rejects file output when it is null, and every data view
        /// created here is built on it.
        /// </summary>
        private graphicDataSource _dataSource;



        #region Skia Parameter

        /// <summary>
        /// Canvas wrapper that AddPage points at each new PDF page canvas; the draw helpers read
        /// its InternalCanvas, so they only work after SetCanvas in AddPage.
        /// </summary>
        private SkiaCanvas _usedCanvas;
        /// <summary>
        /// Print-mode view created once in InitControl; ResizeControl sets its control box and
        /// AddPage sets its centre, extents and rotation for each page.
        /// </summary>
        private SkiaGraphicDataView _usedDataView;

        #endregion

        #region WCSPageSetup

        /// <summary>
        /// Page size in millimetres as set by ConfigurePage; converted to points into _page_width
        /// and _page_height.
        /// </summary>
        private double _pageHeightMM;
        private double _pageWidthMM;
        /// <summary>
        /// Denominator of the plot scale (printed as M = 1:value), either computed, taken from the
        /// caller or taken from the plot frame, and published by SetPrintOptions.
        /// </summary>
        private double _pageScale;


        public string PropProjectName { get; set; } = "";
        public string PropCompany { get; set; } = "";
        public string PropComment { get; set; } = "";

        public bool UseRahmen { get; set; } = true;
        /// <summary>
        /// When true AddPage draws the thin outline 0.3 mm inside the page edge; the A4 overload of
        /// ConfigurePage always sets it, the plot frame overload follows the frame format.
        /// </summary>
        public bool UseRahmenAussenlinie { get; set; } = true;
        /// <summary>
        /// Multiplier applied to the stamp on top of the millimetre-to-point factor; only
        /// overwritten from the plot frame when a stamp is used.
        /// </summary>
        public double UseStempelfeldScale { get; set; } = 1;
        public double UseLegendScale { get; set; } = 1;

        public static double PrintingBitmapBaseWidth { get; set; } = 4960;
        public static int PrintingBitmapLoopCount { get; set; } = 0;
        public static graphicDataSource.PrintingBitmapModes PrintingBitmapMode { get; set; } = graphicDataSource.PrintingBitmapModes.EachBitmap;

        /// <summary>
        /// Gate for AddPrintedBitmap; true only between StartCollectPrintedBitmaps and
        /// StopCollectPrintedBitmaps, which DrawGraphicToCanvas places around the main paint.
        /// </summary>
        private static bool _collectPrintedBitmaps = false;
         
        /// <summary>
        /// A HashSet, so an image reported several times during one paint is kept once; cleared at
        /// each StartCollectPrintedBitmaps.
        /// </summary>
        private static HashSet<displayListImage2D> _printedBitmaps = new HashSet<displayListImage2D>();

        /// <summary>
        /// Shared by all instances; replaced by CreateBitmapToPrint and cleared by
        /// ReleaseBitmapToPrint or StartCollectPrintedBitmaps.
        /// </summary>
        public static SKBitmap BitmapToPrint { get; private set; }

        #endregion

        #region DIN A4

        /// <summary>
        /// Fixed A4 margins used by the centre-point overload of ConfigurePage and by its scale and
        /// plot height arithmetic: 25 mm left, 5 mm elsewhere.
        /// </summary>
        private readonly double _leftMargin_MM = 25; //Angabe der Seitenränder in Milimeter
        private readonly double _topMargin_MM = 5;
        private readonly double _rightMargin_MM = 5;
        private readonly double _bottomMargin_MM = 5;

        #endregion

        /// <summary>
        /// 595 and 842 match A4 in points, as ConvertSize(210) ≈ 595.28 and ConvertSize(297) ≈
        /// 841.89; ConfigurePage overwrites both before any page is drawn.
        /// </summary>
        private float _page_width = 595; // zur Initialisierung in Pixelwerten!
        private float _page_height = 842;

        /// <summary>
        /// Height in points of the info strip below the graphic; set only on the paths that draw
        /// that strip.
        /// </summary>
        private float _commonInfoBoxHeight;
        /// <summary>
        /// Chooses between calcScale and _settingPageScale in the A4 ConfigurePage; only the
        /// centre-point WriteFile sets it, so WriteStream reuses the last value, initially true.
        /// </summary>
        private bool _calculateScale = true;
        private double _settingPageScale = 1;
        private SKPaint _rectPaint;
        private SKPaint _outerRectPaint;
        /// <summary>
        /// Page rectangle in points that the main graphic fills; also the clip for legend and stamp
        /// and the anchor for SetTranslation and the frame.
        /// </summary>
        private SKRect _visibleGraphic;
        private Color _backGround = Color.White;
        /// <summary>
        /// World-coordinate centre and size of the plotted window, applied to the data view in
        /// AddPage.
        /// </summary>
        private double _pinnedCenterX;
        private double _pinnedCenterY;
        private double _planPlotWidth;
        private double _planPlotHeight;
        /// <summary>
        /// Both ConfigurePage overloads set this true, so AddPage takes the pinned-window branch.
        /// </summary>
        private bool _zoomView = true;
        private double _rotationDegree;
        /// <summary>
        /// When true the frame and the info strip are pushed out by half a stroke, so the stroke
        /// lies outside _visibleGraphic instead of straddling its edge.
        /// </summary>
        private bool _useInnerEdge = true;
        /// <summary>
        /// Frame rectangle drawn by DrawGraphicFrameToCanvas, copied from _visibleGraphic by
        /// SetStandardGraphicFrame.
        /// </summary>
        private float _graphicRectSPX;
        private float _graphicRectSPY;
        private float _graohicRectWidth;
        private float _graphicRectHeight;
        private readonly string _errorMessage = "Fehler beim Erstellen des PDF-Dokumentes.";



        /// <summary>
        /// The data source may be null here; InitControl then builds the view without copying text
        /// factors, and file writes stop in Validate.
        /// </summary>
        public SkiaDocument(graphicDataSource dataSource)
        {
            this._dataSource = dataSource;
            InitControl();
        }

        public bool UseLegend { get; set; }
        public bool UseStamp { get; set; }


        public int UseStempelfeldLocation { get; set; }
        public int UseLegendLocation { get; set; }

        public float GraphicFrameStrockeWidth { get; set; } = 2;
        /// <summary>
        /// Defaults are in points but are overwritten by ConfigurePage with converted millimetre
        /// margins before each page.
        /// </summary>
        public float LeftMargin { get; set; } = 20;
        public float TopMargin { get; set; } = 10;
        public float RightMargin { get; set; } = 25;
        public float BottomMargin { get; set; } = 15;
        /// <summary>
        /// Info strip height in millimetres, converted with ConvertSize; 10 mm gives about 28.35
        /// points.
        /// </summary>
        public double CommonInfoBoxHeightMM { get; set; } = 10;
        public garvotor_interface_legende CurrentLegend { get; set; }

        /// <summary>
        /// Images gathered during the most recent DrawGraphicToCanvas, for code that runs after the
        /// page is drawn.
        /// </summary>
        public static IReadOnlyCollection<displayListImage2D> PrintedBitmaps
        {
            get { return _printedBitmaps.AsReadOnly<displayListImage2D>(); }
        }

        /// <summary>
        ///  Erstellt eine Bitmap mit angegebener Größe zum Drucken (Für Tiled Drucken bei wenig Arbeitsspeicher)
        /// </summary>
        public static bool CreateBitmapToPrint(int width, int height)
        {
            // Disposes any earlier bitmap first, so at most one print bitmap is held at a time.
            ReleaseBitmapToPrint();

            try
            {
                // Bgra8888 uses four bytes per pixel, so for example 4960 × 7016 needs 139,197,440
                // bytes; any exception from the constructor is swallowed, BitmapToPrint stays null
                // and false is returned.
                BitmapToPrint = new SKBitmap(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        ///  Setzt die Bitmap zum Drucken zurück und veranlasst die Freigabe der ggf. darunterliegenden unmanaged-Ressourcen
        /// </summary>
        public static void ReleaseBitmapToPrint()
        {
            if (BitmapToPrint != null)
            {
                BitmapToPrint.Dispose();
                BitmapToPrint = null;
            }
        }

        #region Statisches für das Bitmap-drucken (Einträge der Bilder die auf die Druckbitmap gedruckt werden und explizit migrierte Bilder)

        public static void StartCollectPrintedBitmaps()
        {
            // Clearing first means the set holds only images from the current paint.
            _printedBitmaps.Clear();
            _collectPrintedBitmaps = true;

            BitmapToPrint = null;
        }

        public static void AddPrintedBitmap(displayListImage2D bitmap)
        {
            // Calls made outside a collection window are ignored.
            if (_collectPrintedBitmaps)
            {
                _printedBitmaps.Add(bitmap);
            }
        }

        public static void StopCollectPrintedBitmaps()
        {
            _collectPrintedBitmaps = false;
        }
        #endregion

        public bool WriteFile(string path, double centerPointX, double centerPointY,
            double widthWKS, double heightWKS, double scale, bool calculateScale, bool showResult)
        {
            // An empty or unsupported path, or a null data source, ends here with false before any
            // file is created.
            if (!Validate(path)) { return false; }

            var metadata = CreatePDFMetaData();
            try
            {
                using (var stream = new SKFileWStream(path))
                using (var document = SKDocument.CreatePdf(stream, metadata))
                {
                    // If Skia could not open the file the method returns false; the usings still
                    // dispose stream and document.
                    if (!stream.IsValid) { return false; }

                    #region DIN A4

                    // The scale settings must be stored before ConfigurePage, which reads them to
                    // pick between a computed and a fixed scale.
                    _settingPageScale = scale;
                    _calculateScale = calculateScale;
                    ConfigurePage(centerPointX, centerPointY, widthWKS, heightWKS);
                    AddPage(document);

                    #endregion

                    // Close finalises the PDF before the file stream is disposed.
                    document.Close();
                }
            }
            catch (Exception e)
            {
                // Only the message text of the original exception is carried into the new one,
                // prefixed by the German error text.
                throw new Exception(_errorMessage + Environment.NewLine + e.Message);
            }

            if (showResult)
            {
                // Runs after both usings have disposed, so the PDF is complete on disk when the
                // path is handed to Process.Start.
                Process.Start(path);
            }

            return true;
        }

        /// <summary>
        /// Same page as the centre-point WriteFile but in memory; it neither validates nor sets the
        /// scale mode, so _calculateScale and _settingPageScale keep their last values.
        /// </summary>
        public bool WriteStream(double centerPointX, double centerPointY,
            double widthWKS, double heightWKS, out MemoryStream ms)
        {
            var metadata = CreatePDFMetaData();
            // Allocated before the try, so the out parameter is assigned even when an exception is
            // thrown.
            ms = new MemoryStream();

            try
            {
                using (var stream = new SKDynamicMemoryWStream())
                {
                    using (var document = SKDocument.CreatePdf(stream, metadata))
                    {
                        #region DIN A4

                        ConfigurePage(centerPointX, centerPointY, widthWKS, heightWKS);
                        AddPage(document);

                        #endregion

                        document.Close();
                    }

                    // Copied only after the document is closed, so ms receives the finished PDF
                    // bytes.
                    var ok = stream.CopyTo(ms);
                }

            }
            catch (Exception e)
            {
                throw new Exception(_errorMessage + Environment.NewLine + e.Message);
            }

            return true;
        }

        /// <summary>
        /// One page per plot frame in list order; an empty list yields a document without pages,
        /// and the method returns true unless an exception is thrown.
        /// </summary>
        public bool WriteStream(List<isl_interface_planrahmen_plotframe> plotframes, out MemoryStream ms)
        {
            var metadata = CreatePDFMetaData();
            ms = new MemoryStream();

            try
            {
                using (var stream = new SKDynamicMemoryWStream())
                {
                    using (var document = SKDocument.CreatePdf(stream, metadata))
                    {
                        for (int i = 0; i < plotframes.Count; i++)
                        {
                            var plotframe = plotframes[i];

                            #region DIN A3
                            // Each frame rewrites the page fields, but values the frame path
                            // leaves untouched carry over from the previous page, such as the info
                            // texts when the next frame has a stamp.
                            ConfigurePage(plotframe);
                            AddPage(document);
                            #endregion
                        }
                        document.Close();
                    }

                    stream.CopyTo(ms);
                }
            }
            catch (Exception e)
            {
                throw new Exception(_errorMessage + Environment.NewLine + e.Message);
            }

            return true;
        }

        /// <summary>
        /// File counterpart of the plot-frame WriteStream, with the same Validate, stream check and
        /// showResult handling as the centre-point WriteFile.
        /// </summary>
        public bool WriteFile(string path, List<isl_interface_planrahmen_plotframe> plotframes, bool showResult)
        {
            if (!Validate(path)) { return false; }

            var metadata = CreatePDFMetaData();
            try
            {
                using (var stream = new SKFileWStream(path))
                using (var document = SKDocument.CreatePdf(stream, metadata))
                {
                    if (!stream.IsValid) { return false; }

                    for (int i = 0; i < plotframes.Count; i++)
                    {
                        var plotframe = plotframes[i];

                        #region DIN A3
                        ConfigurePage(plotframe);
                        AddPage(document);
                        #endregion
                    }
                 
                    document.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception(_errorMessage + Environment.NewLine + e.Message);
            }

            if (showResult)
            {
                Process.Start(path);
            }

            return true;
        }

        /// <summary>
        /// Sets up an A4 portrait page around a world centre point, deriving the plot height from
        /// the page aspect ratio so the window fills the page width.
        /// </summary>
        private void ConfigurePage(double centerPointX, double centerPointY,
            double widthWKS, double heightWKS)
        {
            // Hilfsfunktion für den relevanten Maßstab
            double calcScale(double meterWidth)
                => Math.Round((meterWidth * 1000.0 + _leftMargin_MM + _rightMargin_MM) / _pageWidthMM, 2);

            //DIN A4  DIN Quer
            _pageHeightMM = 297;
            _pageWidthMM = 210;
            // Page size goes to points via ConvertSize: 297 mm ≈ 841.89 and 210 mm ≈ 595.28.
            _page_height = ConvertSize(_pageHeightMM);
            _page_width = ConvertSize(_pageWidthMM);

            // calcScale turns the world width in metres into millimetres, adds the 30 mm of left
            // and right margin and divides by the 210 mm page width, rounded to two decimals: 42 m
            // gives (42000 + 30) / 210 = 200.14.
            if (_calculateScale)
            {
                double calculatedScale = calcScale(widthWKS);
                _pageScale = calculatedScale;
            }
            else
            {
                _pageScale = _settingPageScale;
            }

            #region DIN A4
            // Margins are stored in points for the page rectangle; the millimetre fields stay in
            // use for the scale and height arithmetic.
            LeftMargin = ConvertSize(_leftMargin_MM);
            RightMargin = ConvertSize(_rightMargin_MM);
            TopMargin = ConvertSize(_topMargin_MM);
            BottomMargin = ConvertSize(_bottomMargin_MM);
            #endregion

            // Project and company names come from the project manager when one exists and are
            // empty otherwise; 25 is passed on unchanged to the label methods.
            PropProjectName = InterfaceProjectManagement.Instance?.GetProjectNameForLabel(25) ?? string.Empty;
            PropCompany = InterfaceProjectManagement.Instance?.GetCompanyNameForLabel(25) ?? string.Empty;
            PropComment = "Erstelldatum: " + DateTime.Today.ToShortDateString();
            _commonInfoBoxHeight = ConvertSize(CommonInfoBoxHeightMM);
            SetPrintOptions();
            // With the default margins and the 10 mm strip this is about (70.87, 14.17) to
            // (581.10, 799.37) points.
            _visibleGraphic = new SKRect(LeftMargin, TopMargin, _page_width - RightMargin, _page_height - BottomMargin - _commonInfoBoxHeight);

            // Sizes the view's control box to the visible rectangle before the window is pinned,
            // so AddPage works against matching control extents.
            ResizeControl(_visibleGraphic.Width, _visibleGraphic.Height);

            _pinnedCenterX = centerPointX;
            _pinnedCenterY = centerPointY;
            _planPlotWidth = widthWKS;
            // Plot height follows the page proportions; for 42 m, (42030 × 297/210 − 10) / 1000 ≈
            // 59.43 m, since the ratio of the point sizes equals 297/210.
            _planPlotHeight = ((widthWKS * 1000.0 + _leftMargin_MM + _rightMargin_MM) * (_page_height / _page_width) - _bottomMargin_MM - _topMargin_MM) / 1000.0; ;
            _zoomView = true;
            // The A4 page is never rotated.
            _rotationDegree = 0;

            UseRahmenAussenlinie = true;
        }
        /// <summary>
        /// Configures one page from a plot frame: paper size, scale and margins in millimetres, an
        /// optional stamp or else the info strip, an optional legend, and the rotated world window
        /// described by the frame's border polyline.
        /// </summary>
        private void ConfigurePage(isl_interface_planrahmen_plotframe plotframe)
        {
            _pageHeightMM = plotframe.IF_GetFrameHeight();
            _pageWidthMM = plotframe.IF_GetFrameWidth();
            _page_height = ConvertSize(_pageHeightMM);
            _page_width = ConvertSize(_pageWidthMM);
            _pageScale = plotframe.IF_GetScale();

            LeftMargin = ConvertSize(plotframe.IF_GetLeftMargin_MM());
            RightMargin = ConvertSize(plotframe.IF_GetRightMargin_MM());
            TopMargin = ConvertSize(plotframe.IF_GetTopMargin_MM());
            BottomMargin = ConvertSize(plotframe.IF_GetBottomMargin_MM());

            SetPrintOptions();

            var stamp = plotframe.IF_GetStempelName();
            // Only an exactly empty name disables the stamp; the info strip is then used instead.
            UseStamp = stamp != string.Empty;
            if (UseStamp)
            {
                UseStempelfeldLocation = plotframe.IF_GetStempelLocation();
                UseStempelfeldScale = plotframe.IF_GetStempelScale();
                // The stamp file is loaded here, during configuration, before AddPage draws the
                // stamp.
                plotframe.IF_LoadStempelFromFile(stamp);
            }
            else
            {
                PropProjectName = InterfaceProjectManagement.Instance?.GetProjectNameForLabel(25) ?? string.Empty;
                PropCompany = InterfaceProjectManagement.Instance?.GetCompanyNameForLabel(25) ?? string.Empty;
                PropComment = "Erstelldatum: " + DateTime.Today.ToShortDateString();
                _commonInfoBoxHeight = ConvertSize(CommonInfoBoxHeightMM);
            }

            CurrentLegend = plotframe.IF_GetLegend();
            // A null legend skips DrawLegendToCanvas for this page.
            UseLegend = CurrentLegend != null;
            if (UseLegend)
            {
                UseLegendScale = plotframe.IF_GetLegendScale();
                UseLegendLocation = plotframe.IF_GetLegendLocation();
            }

            if (UseStamp)
            {
                // With a stamp the graphic reaches down to the bottom margin, because the stamp is
                // drawn inside this rectangle rather than below it.
                _visibleGraphic = new SKRect(LeftMargin, TopMargin, _page_width - RightMargin, _page_height - BottomMargin);
            }
            else
            {
                _visibleGraphic = new SKRect(LeftMargin, TopMargin, _page_width - RightMargin, _page_height - BottomMargin - _commonInfoBoxHeight);
            }

            ResizeControl(_visibleGraphic.Width, _visibleGraphic.Height);

            // The extents of all border points give the pinned centre; the polyline needs at least
            // three points because PL[0] to PL[2] are read below.
            GeoObjectPolyline plotframeBorder = plotframe.IF_CreatePolyline();
            var plotFrameExtents = new graphicDataSourceModule.Extents2D();
            for (int i = 0; i < plotframeBorder.PL.Count; i++)
            {
                plotFrameExtents.ExtendByPoint(plotframeBorder.PL[i]);
            }
            plotFrameExtents.PinnedCenterCalculate();
            _pinnedCenterX = plotFrameExtents.PinnedCenterX;
            _pinnedCenterY = plotFrameExtents.PinnedCenterY;
            // 1ter Pt -> 2ter Pt:

            _planPlotWidth = GeoTool.Get().PointDistance(plotframeBorder.PL[0], plotframeBorder.PL[1]);
            // Width is the first side PL[0]→PL[1] and height the next side PL[1]→PL[2], measured
            // as point distances so they also hold for a rotated frame.
            _planPlotHeight = GeoTool.Get().PointDistance(plotframeBorder.PL[1], plotframeBorder.PL[2]);

            _zoomView = true;
            // Direction from the user's left point to the computed right point, in radians; it is
            // negated in degrees and turned back into radians by SetRotationDegree in AddPage, so
            // 0.5236 rad becomes −30° and a view angle of −0.5236 rad.
            var grad = GeoTool.Get().PointDirection(plotframe.IF_GetLeftPointByUser(), plotframe.IF_GetRightPointCalc());
            _rotationDegree = -1 * ConvertToDegree(grad);

            // Only the withOutline format draws the thin page outline.
            if (plotframe.IF_GetPlotRahmenFormat() == garvotor_definition_planrahmen.PlotRahmenFormat.withOutline)
            {
                UseRahmenAussenlinie = true;
            }
            else
            {
                UseRahmenAussenlinie = false;
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure.
        /// </summary>
        private bool Validate(string path)
        {
            bool ok = true;

            if (path == string.Empty) return ok = false;
            if (!SKFileStream.IsPathSupported(path)) return ok = false;
            if (_dataSource == null) return ok = false;

            return ok;
        }

        private float ConvertSize(double plotMM)
        {
            // Millimetres to PDF points: 72 points per 25.4 mm reduces to 360/127 ≈ 2.8346, so 210
            // mm gives about 595.28.
            return (float)(((plotMM * 360.0) / 127.0));
        }

        /// <summary>
        /// Draws one page; ConfigurePage must have run first, since every value used here comes
        /// from its fields.
        /// </summary>
        private void AddPage(SKDocument document)
        {
            using (var canvas = document.BeginPage(_page_width, _page_height))
            {
                // make sure the canvas was pruduced
                if (canvas == null) { return; }

                // Pins the world window and rotation on the shared view and recalculates its
                // transformations before painting.
                if (_zoomView)
                {
                    SetRotationDegree(_rotationDegree);
                    _usedDataView.ExtentsViewWCS.PinnedCenterSet(_pinnedCenterX, _pinnedCenterY);
                    _usedDataView.ExtentsViewWCS.PinnedCenterSetExtents(_planPlotWidth, _planPlotHeight);
                    _usedDataView.CalculateTransformations();
                }
                else
                {
                    _usedDataView.ZoomAll();
                }

                // From here every draw helper uses this page's canvas through
                // _usedCanvas.InternalCanvas.
                _usedCanvas.SetCanvas(canvas);

                // Drawing order is the layering: graphic first, then stamp or info strip and
                // legend over it, then outline, folding marks and finally the frame on top.
                DrawGraphicToCanvas();

                if (UseStamp)
                {
                    DrawStampToCanvas();
                }
                else
                {
                    DrawCommonInfoBoxToCanvas();
                }

                if (UseLegend)
                {
                    DrawLegendToCanvas();
                }

                if (UseRahmenAussenlinie)
                {
                    DrawAussenLinie();
                }

                DrawFoldingMark();
                // The frame is reset to _visibleGraphic for every page just before it is drawn.
                SetStandardGraphicFrame();
                DrawGraphicFrameToCanvas();
                // EndPage is called before the using disposes the page canvas.
                document.EndPage();
            }
        }

        /// <summary>
        /// Publishes the scale for both axes to the static PrintPreviewData, which then holds the
        /// value of the last configured page.
        /// </summary>
        private void SetPrintOptions()
        {
            PrintPreviewData.MassstabValueX = _pageScale;
            PrintPreviewData.MassstabValueY = _pageScale;
        }

        private void SetStandardGraphicFrame()
        {
            SetGraphicFrame(_visibleGraphic.Left, _visibleGraphic.Top, _visibleGraphic.Width, _visibleGraphic.Height);
        }

        private void SetGraphicFrame(float startPointX, float startPointY, float width, float height)
        {
            _graphicRectSPX = startPointX;
            _graphicRectSPY = startPointY;
            _graohicRectWidth = width;
            _graphicRectHeight = height;
        }

        /// <summary>
        /// With stroke width 2 the rectangle grows by 1 point on each side, so the 2-point stroke
        /// lies entirely outside the graphic area.
        /// </summary>
        private void DrawGraphicFrameToCanvas()
        {
            var canvas = _usedCanvas.InternalCanvas;
            if (_useInnerEdge)
            {
                canvas.DrawRect(_graphicRectSPX - GraphicFrameStrockeWidth / 2.0f, _graphicRectSPY - GraphicFrameStrockeWidth / 2.0f,
                  _graohicRectWidth + GraphicFrameStrockeWidth, _graphicRectHeight + GraphicFrameStrockeWidth, _rectPaint);
            }
            else
            {
                canvas.DrawRect(_graphicRectSPX, _graphicRectSPY, _graohicRectWidth, _graphicRectHeight, _rectPaint);
            }
        }

        /// <summary>
        /// The legend is drawn into its own display list, scaled, measured again, then placed in a
        /// page corner and clipped to the graphic rectangle.
        /// </summary>
        private void DrawLegendToCanvas()
        {
            SkiaCanvas printingcanvas = CreateCanvas();
            SkiaGraphicDataView printingview = CreateDataViewGraphicOverlay(printingcanvas);

            var correctionFaktorPageMM = GetCorrectionFactorPageSizeMM();

            localDisplayList printingdisplaylist = null;
            printingdisplaylist = graphicDataSource.StandardDataSourceModule.CreateDisplayList();

            // The resulting legend scale is UseLegendScale × 2.8346 (one millimetre in points) ×
            // this fixed 10.
            double correctFactor = 10;

            transformationDefinitionMoveRotateScale2D transformation = new transformationDefinitionMoveRotateScale2D();
            transformation.SetScaleXY(UseLegendScale * correctionFaktorPageMM * correctFactor);
            var displayextends = new graphicDataSourceModule.Extents2D();

            DrawLegend(printingdisplaylist, displayextends);
            printingdisplaylist.Transform(transformation);
            // Extents are cleared and recomputed after the transform, so the placement uses the
            // scaled size.
            displayextends.Clear();
            var ok = printingdisplaylist.CallSetMinMax(displayextends);

            // The overlay view's control box and world window are both set to the list's extents.
            printingview.BoundingBoxControlVCS.SetByOther(displayextends);
            printingview.ExtentsViewWCS.SetByOther(printingview.BoundingBoxControlVCS);

            var location = GetPageLocation(UseLegendLocation);

            var canvas = _usedCanvas.InternalCanvas;

            // The overlay canvas writes onto the same page canvas; the auto-restore undoes clip
            // and translation afterwards, so later drawing is not shifted or clipped.
            printingcanvas.SetCanvas(canvas);
            using (var autoCanvasRestore = new SKAutoCanvasRestore(canvas, true))
            {
                canvas.ClipRect(_visibleGraphic, SKClipOperation.Intersect, false);
                SetTranslation(displayextends, location);
                var drawok = printingcanvas.DrawDisplayList(printingdisplaylist);
            }
        }

        /// <summary>
        /// Draws the legend once only to measure it, clears the list, then adds a background-filled
        /// rectangle of that size before drawing the legend again on top of it.
        /// </summary>
        private void DrawLegend(localDisplayList displaylist, graphicDataSourceModule.Extents2D displyextends)
        {
            CurrentLegend.IF_DrawGeometry(displaylist);
            var ok = displaylist.CallSetMinMax(displyextends);

            var xWidth = displyextends.GetWidth();
            var yHeight = displyextends.GetHeight();

            displaylist.Clear();
            displaylist.AddBorderFillModes(false, true);
            displaylist.AddColorDef(_backGround, _backGround);
            // The backing rectangle spans (0,0) to the measured width and height.
            displaylist.AddRectangle(0, 0, xWidth, yHeight);
            displaylist.AddBorderFillModes(true, true);
            displaylist.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Blue);
            CurrentLegend.IF_DrawGeometry(displaylist);
        }

        /// <summary>
        /// The info strip sits directly below _visibleGraphic; in Skia y grows downward, so
        /// upperBorder is the larger y and thus the lower edge on the page.
        /// </summary>
        private void DrawCommonInfoBoxToCanvas()
        {
            float stempelfeldStrokeFactor = 0f;
            if (_useInnerEdge)
            {
                stempelfeldStrokeFactor = GraphicFrameStrockeWidth / 2.0f;
            }

            // The strip is split into tenths; columns end at 2, 5, 8 and 10 tenths, and
            // calculateTextCenter puts each text midway, at 1, 3.5, 6.5 and 9 tenths.
            float widthPart = (_visibleGraphic.Width + 2 * stempelfeldStrokeFactor) / 10.0f;

            SKPaint printBlackText = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                TextAlign = SKTextAlign.Center,
                TextSize = 10,
                Color = SKColors.Black
            };

            float leftBorder = _visibleGraphic.Left - stempelfeldStrokeFactor;
            float rightBorder = _visibleGraphic.Right + stempelfeldStrokeFactor;
            float lowerBorder = _visibleGraphic.Bottom + stempelfeldStrokeFactor;
            float upperBorder = (_visibleGraphic.Bottom + _commonInfoBoxHeight) + stempelfeldStrokeFactor;

            var canvas = _usedCanvas.InternalCanvas;
            // Komplettrahmen Stempelfeld
            canvas.DrawRect(leftBorder, lowerBorder, rightBorder - leftBorder, upperBorder - lowerBorder, _rectPaint);

            float widthPartTextCenter;
            float lastWidthPart = 0;
            float widthPart1 = 2;
            void calculateTextCenter()
            {
                widthPartTextCenter = (float)(lastWidthPart + (widthPart1 - lastWidthPart) / 2.0);
            }
            // 1 Teil
            calculateTextCenter();
            canvas.DrawLine(leftBorder + widthPart * widthPart1, lowerBorder, leftBorder + widthPart * widthPart1, upperBorder, _rectPaint);
            // The baseline is the strip's vertical middle plus a quarter of the 10-point text size
            // (2.5 points), which roughly centres the text vertically.
            canvas.DrawText("M = 1:" + _pageScale.ToString(), leftBorder + widthPart * widthPartTextCenter, upperBorder - _commonInfoBoxHeight / 2.0f + printBlackText.TextSize / 4.0f, printBlackText);

            // 2 Teil
            lastWidthPart = widthPart1;
            widthPart1 = 5;
            calculateTextCenter();
            canvas.DrawLine(leftBorder + widthPart * widthPart1, lowerBorder, leftBorder + widthPart * widthPart1, upperBorder, _rectPaint);
            canvas.DrawText("Projekt: " + PropProjectName, leftBorder + widthPart * widthPartTextCenter, upperBorder - _commonInfoBoxHeight / 2.0f + printBlackText.TextSize / 4.0f, printBlackText);

            // 3 Teil
            lastWidthPart = widthPart1;
            widthPart1 = 8;
            calculateTextCenter();
            canvas.DrawLine(leftBorder + widthPart * widthPart1, lowerBorder, leftBorder + widthPart * widthPart1, upperBorder, _rectPaint);
            canvas.DrawText("Firma: " + PropCompany, leftBorder + widthPart * widthPartTextCenter, upperBorder - _commonInfoBoxHeight / 2.0f + printBlackText.TextSize / 4.0f, printBlackText);

            // 4 Teil
            lastWidthPart = widthPart1;
            widthPart1 = 10;
            calculateTextCenter();
            // The last column gets no dividing line because its right edge is the strip's outer
            // border.
            canvas.DrawText(PropComment, leftBorder + widthPart * widthPartTextCenter, upperBorder - _commonInfoBoxHeight / 2.0f + printBlackText.TextSize / 4.0f, printBlackText);
        }

        /// <summary>
        /// Same flow as DrawLegendToCanvas but for the stamp, scaled by UseStempelfeldScale times
        /// one millimetre in points and without the extra factor of 10.
        /// </summary>
        private void DrawStampToCanvas()
        {
            SkiaCanvas printingcanvas = CreateCanvas();
            printingcanvas.CurrentBorderColor = SKColors.Black;

            SkiaGraphicDataView printingview = CreateDataViewGraphicOverlay(printingcanvas);

            var correctionFaktorPageMM = GetCorrectionFactorPageSizeMM();

            localDisplayList printingdisplaylist = null;
            printingdisplaylist = graphicDataSource.StandardDataSourceModule.CreateDisplayList();
            DrawStamp(printingdisplaylist);

            transformationDefinitionMoveRotateScale2D transformation = new transformationDefinitionMoveRotateScale2D();
            transformation.SetScaleXY(UseStempelfeldScale * correctionFaktorPageMM);
            printingdisplaylist.Transform(transformation);

            var displayextends = new graphicDataSourceModule.Extents2D();
            printingdisplaylist.CallSetMinMax(displayextends);

            printingview.BoundingBoxControlVCS.SetByOther(displayextends);
            printingview.ExtentsViewWCS.SetByOther(printingview.BoundingBoxControlVCS);

            var location = GetPageLocation(UseStempelfeldLocation);

            var canvas = _usedCanvas.InternalCanvas;

            printingcanvas.SetCanvas(canvas);
            using (var autoCanvasRestore = new SKAutoCanvasRestore(canvas, true))
            {
                canvas.ClipRect(_visibleGraphic, SKClipOperation.Intersect, false);
                SetTranslation(displayextends, location);
                var drawok = printingcanvas.DrawDisplayList(printingdisplaylist);
            }
        }

        /// <summary>
        /// A background rectangle sized to the stamp module's frame is added first with fill only,
        /// then border and fill are enabled and the module draws its content over it.
        /// </summary>
        private void DrawStamp(localDisplayList displaylist)
        {
            displaylist.AddTransparencyActiveOff();
            displaylist.AddBorderFillModes(false, true);
            displaylist.AddColorDef(_backGround, _backGround);

            var width = InterfaceModuleStempelfeld._Instance.IF_GetFrameWidth();
            var height = InterfaceModuleStempelfeld._Instance.IF_GetFrameHeight();

            displaylist.AddRectangle(0, 0, width, height);
            displaylist.AddBorderFillModes(true, true);
            displaylist.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Blue);
            InterfaceModuleStempelfeld._Instance.IF_DrawToDisplayList(displaylist, false);
        }

        /// <summary>
        /// Paints the whole data view into _visibleGraphic while collecting the images it draws.
        /// </summary>
        private void DrawGraphicToCanvas()
        {
            var canvas = _usedCanvas.InternalCanvas;
            SKRect border = _visibleGraphic; 

            using (var autoCanvasRestore = new SKAutoCanvasRestore(canvas, true))
            {
                StartCollectPrintedBitmaps(); 

                canvas.ClipRect(border, SKClipOperation.Intersect, false);
                // The translation moves the view's origin to the rectangle's top-left, matching
                // the 0..width, 0..height control box set by ResizeControl.
                canvas.Translate(border.Left, border.Top);
                _usedCanvas.PaintSurfaceSkia();
                // Temporary module graphics are painted after the regular content, so they lie on
                // top of it.
                DrawTemporaryGraphicComplete(canvas);

                // Collection stops inside the using, before the canvas state is restored.
                StopCollectPrintedBitmaps();
            }
        }

        /// <summary>
        /// Only modules flagged with PrintTempGraphic contribute; SavedDisplayList is drawn only
        /// when TemporaryDisplayList is non-null, and empty lists are skipped.
        /// </summary>
        private void DrawTemporaryGraphicComplete(SKCanvas canvas)
        {
            foreach (graphicDataSourceModule module in _usedDataView.GraphicConnection.ModuleList)
            {
                if (module.PrintTempGraphic)
                {
                    if (module.TemporaryDisplayList != null)
                    {
                        if (module.TemporaryDisplayList.listOfObjects.Count > 0)
                        {
                            _usedCanvas.DrawDirectToCanvas(module.TemporaryDisplayList, true);
                        }

                        if (module.SavedDisplayList.listOfObjects.Count > 0)
                        {
                            _usedCanvas.DrawDirectToCanvas(module.SavedDisplayList, true);
                        }
                    }

                    if (module.DraggingDisplayList != null)
                    {
                        if (module.DraggingDisplayList.listOfObjects.Count > 0)
                        {
                            _usedCanvas.DrawDirectToCanvas(module.DraggingDisplayList, true);
                        }
                    }
                }
            }
        }

        private void DrawAussenLinie()
        {
            // The outline is inset 0.3 mm (about 0.85 points) from each page edge and drawn with
            // the 0.1-point paint.
            var offSet = GetMaxRectOffSet();
            var width = _page_width;
            var height = _page_height;

            _usedCanvas.InternalCanvas.DrawRect(offSet, offSet,width - 2 * offSet, height - 2 * offSet, _outerRectPaint);
        }

        private float GetMaxRectOffSet()
        {
            return ConvertSize(0.3);
        }

        /// <summary>
        /// Short 5 mm marks along the bottom and left edges, each drawn only when the page is large
        /// enough.
        /// </summary>
        private void DrawFoldingMark()
        {
            var offSet = GetMaxRectOffSet();
            var folding_start_pos = ConvertSize(210d);
            var folding_start_pos_2 = ConvertSize(185d);
            var folding_start_pos_3 = ConvertSize(300d);
            var folding_length = ConvertSize(5);
            var width = _page_width;
            var height = _page_height;

            var canvas = _usedCanvas.InternalCanvas;

            // For A4 portrait the width 595.28 is not greater than ConvertSize(210), so this mark
            // is skipped; wider pages get a mark 210 mm from the left.
            if (width > folding_start_pos)
            {
                canvas.DrawLine(folding_start_pos, height - offSet, folding_start_pos, height - folding_length, _outerRectPaint);
            }
            // Mark 185 mm from the right edge; on A4 portrait it lands 25 mm from the left.
            if (width > folding_start_pos_2)
            {
                canvas.DrawLine(width - folding_start_pos_2, height - offSet, width - folding_start_pos_2, height - folding_length, _outerRectPaint);
            }
            // Horizontal mark 300 mm above the bottom, from the outline to the left margin; A4
            // portrait at about 841.89 points is below ConvertSize(300) ≈ 850.39, so it is
            // skipped.
            if (height > folding_start_pos_3)
            {
                canvas.DrawLine(offSet, height - folding_start_pos_3, LeftMargin, height - folding_start_pos_3, _outerRectPaint);
            }
        }

        /// <summary>
        /// Builds a view for legend or stamp with visibility and readability checks off and a
        /// world-to-view scale of 1, and attaches it to the given canvas.
        /// </summary>
        private SkiaGraphicDataView CreateDataViewGraphicOverlay(SkiaCanvas connectedCanvas)
        {
            var newView = new SkiaGraphicDataView(_dataSource, this);
            newView.ExtentsViewWCS.VisibilityCheckActive = false;
            newView.ExtentsViewWCS.CheckReadability = false;

            connectedCanvas.ConnectedView = newView;
            newView.WorldToViewScale = 1;
            return newView;
        }

        /// <summary>
        /// Each canvas gets an empty bitmap and this instance as its connected control.
        /// </summary>
        private SkiaCanvas CreateCanvas()
        {
            var canvas = new SkiaCanvas()
            {
                ConnectedControl = this,
                InternalBitmap = new SKBitmap()
            };
            return canvas;
        }

        private void SetTranslation(graphicDataSourceModule.Extents2D displyextends, PageLocation location)
        {
            var canvas = _usedCanvas.InternalCanvas;
            // Anchors the drawn list at a corner of _visibleGraphic; right and bottom placements
            // subtract the list's width or height so it ends at that edge, and LowerRightCorner,
            // notdefined and any other value take the default branch.
            switch (location)
            {
                case PageLocation.UppperLeftCorner:
                    canvas.Translate(_visibleGraphic.Left, _visibleGraphic.Top);
                    break;
                case PageLocation.UpperRightCorner:
                    canvas.Translate(_visibleGraphic.Right - (float)displyextends.GetWidth(), _visibleGraphic.Top);
                    break;
                case PageLocation.LowerLeftCorner:
                    canvas.Translate(_visibleGraphic.Left, _visibleGraphic.Bottom - (float)displyextends.GetHeight());
                    break;
                case PageLocation.notdefined:
                default:
                    canvas.Translate(_visibleGraphic.Right - (float)displyextends.GetWidth(), _visibleGraphic.Bottom - (float)displyextends.GetHeight());
                    break;
            }
        }

        /// <summary>
        /// One millimetre in points, about 2.8346.
        /// </summary>
        private double GetCorrectionFactorPageSizeMM()
        {
            var correction = 1.0;
            return (float)(ConvertSize(correction));
        }

        private PageLocation GetPageLocation(int useStempelfeldLocation)
        {
            PageLocation returnValue = PageLocation.notdefined;
            try
            {
                // Casting an int to an enum does not throw in C#, so an out-of-range value such as
                // 7 passes through and later reaches the default branch of SetTranslation.
                returnValue = (PageLocation)useStempelfeldLocation;
            }
            catch (Exception)
            {
                returnValue = PageLocation.notdefined;
            }

            return returnValue;
        }

        /// <summary>
        /// Author comes from the project's editor when project data exists, else it is empty;
        /// creation and modification times are the current local time.
        /// </summary>
        private SKDocumentPdfMetadata CreatePDFMetaData()
        {
            return new SKDocumentPdfMetadata()
            {
                Author = WelvaNix.Projekt._Instance?._Projektinformationen?._ProjektBearbeiter ?? "",
                Producer = "4C GAIEs",
                Creation = DateTime.Now,
                Modified = DateTime.Now,
                EncodingQuality = 101
            };

        }

        /// <summary>
        /// The rotation setters change the shared print view and request a redraw of it.
        /// </summary>
        public void SetRotationOFF()
        {
            _usedDataView.SetRotationOFF();
            _usedDataView.InvalidateGraphicControl();
        }

        public void SetRotationRadian(double rad)
        {
            _usedDataView.SetRotationAngle(rad);
            _usedDataView.InvalidateGraphicControl();
        }

        /// <summary>
        /// Takes degrees; AddPage calls it with _rotationDegree.
        /// </summary>
        public void SetRotationDegree(double grad)
        {
            _usedDataView.SetRotationAngle(ConvertToRad(grad));
            _usedDataView.InvalidateGraphicControl();
        }

        private double ConvertToRad(double grad)
        {
            // For example 90 degrees gives π/2 ≈ 1.5708.
            return grad / 180 * Math.PI;
        }

        private double ConvertToDegree(double rad)
        {
            return rad * 180 / Math.PI;
        }

        /// <summary>
        /// Sets the control box to (0,0)–(width,height), pins the view window to the whole graphic
        /// extents and zooms to all; zero or negative sizes leave the view unchanged.
        /// </summary>
        public void ResizeControl(float width, float height)
        {
            if (width <= 0 || height <= 0) { return; }

            _usedDataView.IsZoomByWheelActive = false;
            _usedDataView.BoundingBoxControlVCS.Clear();
            _usedDataView.BoundingBoxControlVCS.ExtendByCoord(0.0, 0.0);
            _usedDataView.BoundingBoxControlVCS.ExtendByCoord(width, height);
            _usedDataView.ExtentsViewWCS.PinnedCenterSetComplete(_usedDataView.ExtentsGraphicWCS);
            _usedDataView.SetControlExtentsToViewExtentsWCS();

            _usedDataView.ZoomAll();
        }

        /// <summary>
        /// Creates the canvas and the print-mode view once and reuses them on later calls; the
        /// paints are rebuilt on every call.
        /// </summary>
        private void InitControl()
        {
            // UsedCanvas
            if (_usedCanvas == null)
            {
                _usedCanvas = CreateCanvas();
            }

            // UsedDataView
            if (_usedDataView == null)
            {
                _usedDataView = new SkiaGraphicDataView(_dataSource, this)
                {
                    // Hier die Darstellung / Auswahl für die Sichtbarkeiten festlegen OffsetPX und sichtbarkeiten optimiert
                    IsPrintingMode = true,
                    BackgroundMode = SkiaGraphicDataView.BackgroundModes.Printing,
                };
                // Visibility checking uses the export helper, and readability checks are off.
                _usedDataView.ExtentsViewWCS.ExportVisibilitiyCheck = true;
                _usedDataView.VisibilityHelper = new ImplementationSKIA.SkiaVisibilityCheckGraphicExport(_usedDataView);
                _usedDataView.ExtentsViewWCS.CheckReadability = false;
                // The world view starts at the complete graphic extents.
                _usedDataView.ExtentsGraphicWCS = _usedDataView.GraphicConnection.CompleteGraphicExtents2D;
                _usedDataView.ExtentsViewWCS.SetByOther(_usedDataView.ExtentsGraphicWCS);
                _usedCanvas.ConnectedView = _usedDataView;

                if (_dataSource != null)
                {
                    if (_dataSource.DataViewList.Count > 0)
                    {
                        // Text sizing follows the first view of the data source, so printed text
                        // uses the same factors as that view.
                        var dataView = _dataSource.DataViewList[0];
                        _usedDataView.UseGlobalTextFactor = dataView.UseGlobalTextFactor;
                        _usedDataView.ViewTextSizeFactor = dataView.ViewTextSizeFactor;
                    }
                }
            }

            // The frame stroke width is read from GraphicFrameStrockeWidth here, so later changes
            // to that property alter the half-stroke offsets but not this paint until InitControl
            // runs again.
            _rectPaint = new SKPaint
            {
                Color = SKColors.Black,
                Style = SKPaintStyle.Stroke,
                StrokeWidth = GraphicFrameStrockeWidth
            };
            _outerRectPaint = new SKPaint
            {
                Color = SKColors.Black,
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 0.1f
            };
        }

        #region Neue Funktionen garvotor_interface_SkiaControl

        // Properties:
        SkiaCanvas garvotor_interface_SkiaControl.UsedCanvas { get { return _usedCanvas; } }
        SkiaGraphicDataView garvotor_interface_SkiaControl.IF_UsedDataView { get { return _usedDataView; } }

        // Methods: System
        void garvotor_interface_SkiaControl.InitControl()
        {
            // The interface call reuses the same create-once initialisation.
            InitControl();
        }
        /// <summary>
        /// The redraw scheduling members do nothing, since pages are drawn directly in AddPage.
        /// </summary>
        void garvotor_interface_SkiaControl.InvalidateWithTaskControl(bool cancelallways)
        {
        }
        void garvotor_interface_SkiaControl.RefreshWithTaskControl()
        {
        }
        void garvotor_interface_SkiaControl.StartDrawingTask(bool cancelAlways, bool performFullDrawing = false)
        {
        }


        System.Windows.Forms.Control garvotor_interface_SkiaControl.GetGraphicControl()
        {
            // Members that need an on-screen control throw NotSupportedException.
            throw new NotSupportedException();
        }
        void garvotor_interface_SkiaControl.RedrawTemp()
        {
            throw new NotSupportedException();
        }
        void garvotor_interface_SkiaControl.RegenerateControl()
        {
            throw new NotSupportedException();
        }
        System.Drawing.SizeF garvotor_interface_SkiaControl.MeasureText(double size, string text)
        {
            throw new NotSupportedException();
        }
        void garvotor_interface_SkiaControl.SetFocusToControl()
        {
            throw new NotSupportedException();
        }

        #endregion


        #region Sonstige exisitierende Methoden UI  in SkiaDocument nicht implementiert

        // IF_...
        public System.Windows.Forms.Control IF_GetGraphicControl()
        {
            throw new NotSupportedException();
        }


        public void CancelCurrentPaintLoop()
        {
            throw new NotSupportedException();
        }

        public System.Drawing.Bitmap GetCurrentDisplayBitmap()
        {
            throw new NotSupportedException();
        }

        public bool DrawingCancelled()
        {
            throw new NotSupportedException();
        }

        public bool DrawingRestart()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always reports false, so callers that check it never see a cancelled or restarted
        /// drawing.
        /// </summary>
        public bool DrawingCancelledOrRestart()
        {
            return false;
        }

        public bool IsCancelOrRestartAllowed()
        {
            return false;
        }



        public void LockGraphicUpdate()
        {
            throw new NotSupportedException();
        }

        public void UnlockGraphicUpdate()
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Queued view functions are ignored.
        /// </summary>
        public void PushViewFunctionBefore(ViewFunctionBase funobj)
        {
        }
        public void PushViewFunctionAfter(ViewFunctionBase funobj)
        { }
        #endregion


        /// <summary>
        /// Integer codes from the plot frame map to these corners in SetTranslation; 99 means no
        /// location.
        /// </summary>
        enum PageLocation
        {
            LowerLeftCorner = 0,
            LowerRightCorner = 1,
            UppperLeftCorner = 2,
            UpperRightCorner = 3,
            notdefined = 99
        }
    }
}
