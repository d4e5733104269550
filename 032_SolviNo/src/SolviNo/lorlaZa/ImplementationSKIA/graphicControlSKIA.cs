/*
 * Hosts a Skia-based drawing control inside a WinForms user control and forwards view operations
 * to it. InitSkiaConnection must succeed before the forwarding methods are used, because they
 * dereference ConnectedControl without a check. A failed creation leaves it null. Resize events
 * are passed on once the connection exists.
 */
using System;
using System.Windows.Forms;

namespace solvino.lorlaZa.ImplementationSKIA
{
    public partial class graphicControlSKIA : UserControl
    {
        public graphicControlSKIA()
        {
            InitializeComponent();
        }

        private void graphicControlSKIA_Load(object sender, EventArgs e)
        {
        }

        private void graphicControlSKIA_Resize(object sender, EventArgs e)
        {
            // Before InitSkiaConnection, or after it has failed, resizes are ignored.
            if (ConnectedControl == null) return;
            ConnectedControl.ResizeControl(Width, Height);
        }

        /// <summary>
        /// Lets outside code push the control's current Width and Height to the Skia control on
        /// demand.
        /// </summary>
        public void CallResize(object sender, EventArgs e)
        {
            graphicControlSKIA_Resize(sender, e);
        }

        public void InitSkiaConnection()
        {
            try
            {
                // Creates the Skia control only once; later calls keep the existing one.
                if (ConnectedControl == null)
                {
                    ConnectedControl = new global::lorlaZa.SkiaControl();
                    ConnectedControl.AddControlToParent(this);
                }
            }
            catch
            {
                ConnectedControl = null;
            }
        }

        public void InitControlWithExternalDataSource(global::lorlaZa.graphicDataSource source)
        {
            ConnectedControl.InitControlWithExternalDataSource(source);
        }

        /// <summary>
        /// Creates a fresh data source, attaches it through the same call used for external sources
        /// and hands it back so the caller can fill it.
        /// </summary>
        public global::lorlaZa.graphicDataSource InitControlWithInternalDataSource()
        {
            global::lorlaZa.graphicDataSource source = new global::lorlaZa.graphicDataSource();
            ConnectedControl.InitControlWithExternalDataSource(source);
            return source;
        }

        public void PanningByPercent(double xvalue, double yvalue)
        {
            ConnectedControl.UsedDataView.PanningByPercent(xvalue, yvalue);
        }

        public void ZoomOUT()
        {
            // ZoomOUT and ZoomIN only pass fixed factors, 1.3 and 0.5, to ZoomFACTOR; ZoomByFactor
            // decides what those factors do.
            ZoomFACTOR(1.3);
        }

        public void ZoomIN()
        {
            ZoomFACTOR(0.5);
        }

        public void ZoomFACTOR(double factor)
        {
            ConnectedControl.UsedDataView.ZoomByFactor(factor);
        }

        public void ZoomAll()
        {
            ConnectedControl.UsedDataView.ZoomAll();
        }

        public void ZoomToExtents(GeometrieManager.GeoExtents ext)
        {
            ConnectedControl.UsedDataView.ZoomToExtents(ext);
        }

        public System.Drawing.Bitmap RenderTransparent()
        {
            return ConnectedControl.RenderTransparent();
        }

        internal void DisableMultiThreadedPaint()
        {
            ConnectedControl.DisableMultiThreadedPaint();
        }
    }
}
