using System.CodeDom;
using System.Windows.Forms;
using System.Xml.Serialization;
using lorlaZa;

using solsaBex;
using TallaZo;


namespace quaveNia
{
    static class Graphic
    {
        #region Graphic Components Singleton

        /// <summary>
        /// Singleton-Implementierung für die Variablen
        /// </summary>
        public sealed class Components
        {
            //private constructor
            private Components()
            {

            }

            public graphicDataSourceModule GI;

            private static Components _instance;

            public static Components _Instance
            {
                get
                {
                    if (_instance == null)
                    {
                        _instance = new Components();
                    }

                    return _instance;
                }
            }
        }

        /// <summary>
        /// A lazily created singleton. It is not thread-safe, so it should be used from the UI
        /// thread only.
        /// </summary>
        public sealed class Functions
        {
            private Functions()
            {

            }

            private static Functions _instance;

            public static Functions _Instance
            {
                get
                {
                    if (_instance == null)
                    {
                        _instance = new Functions();
                    }
                    return _instance;
                }
            }
            
            /// <summary>
            /// Recalculates the cross-section at the station, clears and redraws the graphic, and
            /// then either reloads the object tree or only resets its data source. GI has to be
            /// loaded first. Any exception is shown to the user in a message box, and the drawing
            /// may be left partly updated.
            /// </summary>
            public void aktualisiereStation(double Station,bool isRefresh)
            {
                try
                {
                    dynamicCrossProfile._Instance.setActiveStationAndCalculate(Station);
                    Components._Instance.GI.GL.Clear();
                    // 0.005 is passed to drawProfile as is.
                    dynamicCrossProfile._Instance.drawProfile(Components._Instance.GI.GL, 0.005, MainForm._Instance.IsDrawLabel, MainForm._Instance.IsDrawPoints, MainForm._Instance.IsDrawLabelHorizon, MainForm._Instance.IsDrawLabelSlope);
                    Components._Instance.GI.RedrawAll();
                    MainForm._Instance.currentControlRQObjekte.setGaugeState();
                    if (isRefresh)
                    {
                        MainForm._Instance.currentControlRQObjekte.reloadTreeList();
                    }
                    else
                    {
                        MainForm._Instance.currentControlRQObjekte.setDataSource();
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            /// <summary>
            /// This creates GI, which aktualisiereStation needs. The horizon definition is loaded
            /// after it.
            /// </summary>
            public void LoadGraphic(graphicControl2D graphicWindow)
            {
                Components._Instance.GI = graphicWindow.InitLocalGraphicModule();

                horizonTools._Instance.loadHorizonDefinition();

            }

        }

        #endregion

    }

}
