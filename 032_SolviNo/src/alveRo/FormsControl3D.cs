/*
 * Wraps a WPF 3D control in a Windows Forms user control. The designer places the WPF control
 * inside an ElementHost that fills the whole control. The public methods pass calls straight
 * through to that hosted control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lorlaZa;

namespace alveRo
{
    using Point = System.Drawing.Point;

    public partial class FormsControl3D : UserControl
    {
        /// <summary>
        /// Selecting the host on load lets keyboard input reach the hosted WPF control without a
        /// click first.
        /// </summary>
        private void FormsControl3D_Load(object sender, EventArgs e)
        {
            elementHost.Select();
        }

        private void FormsControl3D_MouseEnter(object sender, EventArgs e)
        {
        }

        private void FormsControl3D_SizeChanged(object sender, EventArgs e)
        {
        }

        private void FormsControl3D_KeyDown(object sender, KeyEventArgs e)
        {
        }

        public FormsControl3D()
        {
            InitializeComponent();
            // The hosted WPF control is not in the designer's components container, so the
            // designer's Dispose never reaches it. Disposing this control disposes it here
            // instead.
            Disposed += (s,e) =>
            {
                WPFcontrol3D.Dispose();
            };
        }

        /// <summary>
        /// Returns the interface the hosted control exposes, through which callers queue models for
        /// drawing.
        /// </summary>
        public ViewerInterface3D GetViewerInterface()
        {
            return WPFcontrol3D.ViewerInterface;
        }

        public void SetExtentsClippedMode3D(GeometrieManager.GeoExtents ext)
        {
            WPFcontrol3D.SetExtentsClippedMode3D(ext);
        }
    }
}
