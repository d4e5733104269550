/*
 * Defines two toolbars built on xctrleasyKMNavigationToolbar, one for drains and one for pipes,
 * each created once through _Instance. Each constructor calls setIcons, which applies the base
 * icons and then replaces the select and zoom glyphs with 16×16 images. Select goes to
 * selectAndShowObject on WeldeLin.Get() for both toolbars. Zoom and search call the drain-specific
 * or pipe-specific methods on kanalUserInterface._Instance.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra.easyKM
{
    /// <summary>
    /// Drain toolbar, created only through _Instance because the constructor is private.
    /// </summary>
    public class xctrlNavigationToolbarDrain : xctrleasyKMNavigationToolbar
    {
       #region Einmalige Verwendung
        private static xctrlNavigationToolbarDrain instance = null;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The glyphs are set once here, at construction.
        /// </summary>
        private xctrlNavigationToolbarDrain()
        {
            setIcons();
        }

        public static xctrlNavigationToolbarDrain _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xctrlNavigationToolbarDrain();
                }
                return xctrlNavigationToolbarDrain.instance;
            }
        }
        #endregion
        /// <summary>
        /// The base runs first and then two glyphs are replaced, so whatever the base sets for the
        /// other buttons stays.
        /// </summary>
        public override void setIcons()
        {
            base.setIcons();
            this.barButtonItemSelectObject.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("selectObject.png", true, 16, 16);
            this.barButtonItemZoomToObject.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Drain.png", true, 16, 16); ;
        }
        #region Toolbar Implementierung
        /// <summary>
        /// Same call as in the pipe toolbar; only zoom and search differ between the two.
        /// </summary>
        public override void selectObject()
        {
            WeldeLin.WeldeLin.Get().selectAndShowObject();
        }
        /// <summary>
        /// Zoom goes to the drain method of kanalUserInterface.
        /// </summary>
        public override void zoomToObject()
        {
            WeldeLin.kanalUserInterface._Instance.zoomToDrain();
        }
        public override void searchObject()
        {
            WeldeLin.kanalUserInterface._Instance.searchDrainPerCriteria();
        }
        #endregion
        /// <summary>
        /// Disposes components only when disposing is true, then disposes the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // xctrlNavigationToolbarChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "xctrlNavigationToolbarChannel";
            this.Size = new System.Drawing.Size(187, 49);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    /// <summary>
    /// Pipe toolbar, built like the drain toolbar but with pipe icons and pipe zoom and search
    /// calls.
    /// </summary>
    public class xctrlNavigationToolbarPipe : xctrleasyKMNavigationToolbar
    {
        #region Einmalige Verwendung
        private static xctrlNavigationToolbarPipe instance = null;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Like the drain toolbar, its glyphs are set once, at construction.
        /// </summary>
        private xctrlNavigationToolbarPipe()
        {
            setIcons();
        }

        public static xctrlNavigationToolbarPipe _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xctrlNavigationToolbarPipe();
                }
                return xctrlNavigationToolbarPipe.instance;
            }
        }
        #endregion
        /// <summary>
        /// Replaces the select and zoom glyphs after the base icons, using the pipe-specific image
        /// names.
        /// </summary>
        public override void setIcons()
        {
            base.setIcons();
            this.barButtonItemSelectObject.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("selectOject_pipe.png", true, 16, 16);
            this.barButtonItemZoomToObject.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("zoomToObject_pipe.png", true, 16, 16);
        }
        #region Toolbar Implementierung
        public override void selectObject()
        {
            bool test=WeldeLin.WeldeLin.Get().selectAndShowObject();
        }
        public override void zoomToObject()
        {
            // Zoom goes to the pipe method instead of the drain one.
            WeldeLin.kanalUserInterface._Instance.ZoomToPipe();
        }
        public override void searchObject()
        {
            WeldeLin.kanalUserInterface._Instance.searchPipe();
        }
        #endregion
        /// <summary>
        /// Same disposal order as the drain toolbar: the container first, then the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // xctrlNavigationToolbarPipe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "xctrlNavigationToolbarPipe";
            this.Size = new System.Drawing.Size(187, 55);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
