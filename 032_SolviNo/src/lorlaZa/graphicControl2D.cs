using solsaBex;
using solvino.lorlaZa;
using solvino.lorlaZa.ImplementationSKIA;
using projektAnalyseManager;
using SkiaSharp.Views.WindowsForms;
using System;
using static GeometrieManager;

namespace lorlaZa
{
    /// <summary>
    /// this control contains the code for the actual graphicControlSKIA,
    /// but at the moment skia canvas is not able to get loaded as a control
    /// within designer, so this is needed to be able to show, use and edit
    /// the drawing canvas in mask designer form controls
    /// </summary>
    public partial class graphicControl2D : System.Windows.Forms.UserControl
    {
        #region Member
        /// <summary>
        /// This is set only by the parameterless InitLocalGraphicModule. Printing after any other
        /// initializer throws because this field stays null.
        /// </summary>
        graphicDataSource _graphicConnection = null;
        graphicControlSKIA _graphicControl = null;
        #endregion



        #region Constructor / Destructor

        public graphicControl2D()
        {
            this.InitializeComponent();
        }


        ~graphicControl2D()
        {
        }

        #endregion

        #region Interface for other classes
        /// <summary>
        /// The order matters here. The inner control must exist before the data source is bound,
        /// and the data source must exist before the view is added and the module is created.
        /// </summary>
        public graphicDataSourceModule InitLocalGraphicModule()
        {
            this.CreateInternalControl();

            _graphicConnection = InitControlWithInternalDataSource();

            _graphicConnection.AddDataView(GetDataView(), true, true);

            graphicDataSourceModule localModule = _graphicConnection.AddStandardModule();
            localModule.SetDisplayQualityHigh();

            // Uses the same user interface link as the global data source in project management,
            // so this overload needs that instance to be available.
            _graphicConnection.GraphicToUserInterface = InterfaceProjectManagement.Instance.IF_GetGlobalGraphicDataSource().GraphicToUserInterface;


            return localModule;
        }

        /// <summary>
        /// Same setup as InitLocalGraphicModule, but without the project-management user interface
        /// link. The data source is not kept in a field, so the printing methods cannot be used
        /// afterwards.
        /// </summary>
        public graphicDataSourceModule InitLocalGraphicModuleWithoutProjectManagement()
        {
            this.CreateInternalControl();

            graphicDataSource localConnection = InitControlWithInternalDataSource();

            localConnection.AddDataView(GetDataView(), true, true);

            graphicDataSourceModule localModule = localConnection.AddStandardModule();
            localModule.SetDisplayQualityHigh();


            return localModule;
        }

        /// <summary>
        /// Creates a module without adding a data view, so the canvas has no view to display
        /// through.
        /// </summary>
        public graphicDataSourceModule InitLocalGraphicModuleWithoutView()
        {
            this.CreateInternalControl();

            graphicDataSource localConnection = InitControlWithInternalDataSource();

            graphicDataSourceModule localModule = localConnection.AddStandardModule();
            localModule.SetDisplayQualityHigh();

            localConnection.GraphicToUserInterface = InterfaceProjectManagement.Instance.IF_GetGlobalGraphicDataSource().GraphicToUserInterface;

            return localModule;
        }

        /// <summary>
        /// The caller owns the data source. It is not stored here, so printing through this control
        /// is not available after this overload either.
        /// </summary>
        public graphicDataSourceModule InitLocalGraphicModule(graphicDataSource graphicConnection)
        {
            this.CreateInternalControl();

            InitControlWithExternalDataSource(graphicConnection);

            graphicConnection.AddDataView(GetDataView(), true, false);

            graphicDataSourceModule localModule = graphicConnection.AddStandardModule();
            localModule.SetDisplayQualityHigh();

            graphicConnection.GraphicToUserInterface = InterfaceProjectManagement.Instance.IF_GetGlobalGraphicDataSource().GraphicToUserInterface;


            return localModule;
        }


        public void ZoomAll()
        {
            _graphicControl.ZoomAll();
        }

        public void ZoomToExtents(GeoExtents ext)
        {
            _graphicControl.ZoomToExtents(ext);
        }

        public void PanningByPercent(double xvalue, double yvalue)
        {
            _graphicControl.PanningByPercent(xvalue, yvalue);
        }

        public void ZoomOUT()
        {
            _graphicControl.ZoomOUT();
        }

        public void ZoomIN()
        {
            _graphicControl.ZoomIN();
        }

        public void ZoomFACTOR(double factor)
        {
            _graphicControl.ZoomFACTOR(factor);
        }

        public void PerformPrintingStandard()
        {
            _graphicConnection.PrintingStandard();
        }

        /// <summary>
        /// Only printScale is passed on. The printStandardPage argument has no effect.
        /// </summary>
        public void PerformPrinting(bool printStandardPage, double printScale)
        {
            _graphicConnection.PrintingStandardWithScale(printScale);
        }

        #endregion

        #region Private Control Handling
        private void graphicControl2D_Load(object sender, EventArgs e)
        {
            CreateInternalControl();
        }

        /// <summary>
        /// The null check makes this idempotent, because both Load and every initializer call it.
        /// Controls.Clear removes any placeholder children before the Skia control fills the area.
        /// </summary>
        public void CreateInternalControl()
        {
            if (_graphicControl == null)
            {
                this.Controls.Clear();
                _graphicControl = new graphicControlSKIA();
                _graphicControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Controls.Add(_graphicControl);
            }
        }

        public void InitControlWithExternalDataSource(graphicDataSource source)
        {
            _graphicControl.InitSkiaConnection();
            _graphicControl.InitControlWithExternalDataSource(source);
        }

        public graphicDataSource InitControlWithInternalDataSource()
        {
            _graphicControl.InitSkiaConnection();
            return _graphicControl.InitControlWithInternalDataSource();
        }

        public graphicDataView GetDataView()
        {
            return _graphicControl.ConnectedControl.UsedDataView;
        }

        #endregion

        #region EventHandling
        /// <summary>
        /// Resize can fire during InitializeComponent, before the inner control exists, so the null
        /// check prevents a crash.
        /// </summary>
        private void graphicControl2D_Resize(object sender, EventArgs e)
        {
            if (_graphicControl == null) return;

            _graphicControl.CallResize(sender, e);
        }

        #endregion

        #region Other

        public System.Drawing.Bitmap RenderTransparent()
        {
            return _graphicControl.RenderTransparent();
        }

        public void DisableMultiThreadedPaint()
        {
            _graphicControl.DisableMultiThreadedPaint();
        }

        #endregion
    }
}
