/*
 * Holds legend editing state and draws it. Data keeps the current, old and temporary legends, the
 * selected legend object and a saved flag as plain properties with no logic between them.
 * DrawFunctions is a lazily created singleton whose iniGrafic must run first, because it creates
 * the graphic module _GI that the other drawing methods use. DrawAll fills the main list from
 * Fachkonzept's current legend, and HighlightObject fills the temporary list. local_GI routes the
 * graphic component's status text to Fachkonzept's information label.
 */
#region interface
namespace talreVio
{
    public class Data
    {
        private GARVOTOR_Legend _currentLegend;
        private GARVOTOR_Legend _oldLegend;
        private GARVOTOR_Legend _tempLegend;
        private GARVOTOR_LegendObject _currentObject;
        private bool _isLegendSaved;

        #region Fields & Properties
        public Data()
        { }
        public GARVOTOR_Legend CurrentLegend
        {
            get
            {
                return this._currentLegend;
            }
            set
            {
                this._currentLegend = value;
            }
        }

        public GARVOTOR_Legend OldLegend
        {
            get
            {
                return _oldLegend;
            }
            set
            {
                this._oldLegend = value;
            }
        }

        public GARVOTOR_Legend TempLegend
        {
            get
            {
                return this._tempLegend;
            }
            set
            {
                this._tempLegend = value;
            }
        }

        public GARVOTOR_LegendObject CurrentObject
        {
            get
            {
                return this._currentObject;
            }
            set
            {
                this._currentObject = value;
            }
        }

        public bool IsLegendSaved
        {
            get
            {
                return this._isLegendSaved;
            }
            set
            {
                this._isLegendSaved = value;
            }
        }
        #endregion
    }
}
#endregion
#region graphics

namespace talreVio
{
    using lorlaZa;


    public class DrawFunctions
    {
        #region singleton pattern
        private static DrawFunctions instance;
        private DrawFunctions()
        { }
        #endregion
        #region Fields & Properties
        public lorlaZa.graphicDataSourceModule _GI;
        public static DrawFunctions _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DrawFunctions();
                }
                return instance;
            }
        }
        #endregion

        #region Methods
        public void iniGrafic(graphicControl2D control)
        {
            // Sets _GI, which every other drawing method here uses; until this runs, _GI is null.
            this._GI = control.InitLocalGraphicModule();

            local_GI ui = new local_GI();
            // Connects the graphic's user-text callbacks to local_GI, so status messages reach the
            // information label.
            this._GI.MainDataSource.GraphicToUserInterface = ui;            
        }

        public void DrawAll()
        {
            // The main list is cleared first, so each call shows only the current legend; a full
            // redraw follows.
            this._GI.GL.Clear();
            drawGeometry(this._GI.GL, Fachkonzept._Instance.CurrentData.CurrentLegend);
            this._GI.RedrawNew();
        }

        public void ZoomAll()
        {
            this._GI.ZoomAll();
        }

        public void drawGeometry(lorlaZa.localDisplayList geomList, GARVOTOR_LegendBase legend)
        {
            // A null legend leaves the list as it is, which after DrawAll means an empty display.
            if (legend != null)
            {
                bool retValue = legend.drawObject(geomList);
            }
        }
        public void HighlightObject(GARVOTOR_Legend myLegend, GARVOTOR_LegendObject myObject)
        {
            // A null legend or object returns before the temporary list is cleared, so an earlier
            // highlight stays visible.
            if (myLegend == null)
                return;
            if (myObject == null)
                return;

            // Only the temporary list is replaced, so the main geometry stays drawn and only the
            // latest highlight shows.
            this._GI.TGL.Clear();
            bool ret = myLegend.DrawTemp(this._GI.TGL, myObject);

            this._GI.RedrawTemp();
        }
        #endregion
    }

    #region local_GI : GraphicToUserInterfaceBaseClass
    public class local_GI : lorlaZa.GraphicToUserInterfaceBaseClass
    {
        public local_GI()
        { }

        #region Overrides
        public override void DrawUserText(string text)
        {
            Fachkonzept._Instance.SetInformationLabel(text);
        }
        public override void ClearUserText()
        {
            // Clearing writes an empty string to the same label that DrawUserText fills.
            Fachkonzept._Instance.SetInformationLabel("");
        }
        #endregion
    }
    #endregion
}
#endregion
