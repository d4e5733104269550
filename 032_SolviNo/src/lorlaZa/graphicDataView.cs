/*
 * Defines the base view of the drawing area. Its virtual members return neutral defaults: text
 * measurements give a 1 by 1 size, the pixel size is 1, and bitmap and control lookups give null.
 * Redraw, zoom, pan, lock and view-function calls do nothing. Derived views override only what
 * they support. State is the data source, a text size factor starting at 1, three flags and an
 * input handler created for each view instance.
 */
using Flee.PublicTypes;
using solvino.lorlaZa;
using solvino.lorlaZa.Interfaces;
using fennoNor;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using System;
using System.Drawing;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using static System.Decimal;

namespace lorlaZa
{
    public class graphicDataView
    {
        /// <summary>
        /// Backing field for DataSource, null until assigned; the setter stores any value
        /// unchecked.
        /// </summary>
        protected graphicDataSource dataSource;

        public bool IsMainView;
        
        /// <summary>
        /// Starts true, while IsMainView and UseGlobalTextFactor start false.
        /// </summary>
        public bool IsGlobalVisibilityCheckEnabled = true;
        
        public bool UseGlobalTextFactor;

        /// <summary>
        /// Initialized from the const declared below, so a new view starts with a factor of 1.
        /// </summary>
        protected float _viewTextSizeFactor = DEFAULTVIEWTEXTSIZEFACTOR;

        internal const float DEFAULTVIEWTEXTSIZEFACTOR = 1;

        
        /// <summary>
		/// Input handler which interacts with the object to coordinate input and forward input to the interface.
		/// </summary>
		public GraphicInputHandlerInterface InputHandler = new solvino.lorlaZa.InputHandler.InputHandlerInteractive();

		public graphicDataView()
        {
		}

        public graphicDataSource DataSource
        {
            get { return this.dataSource; }
            set { this.dataSource = value; }
        }

        /// <summary>
        /// The base setter stores the value with no range check, so zero or negative factors are
        /// kept.
        /// </summary>
        public virtual float ViewTextSizeFactor 
        { 
            get
            {
                return this._viewTextSizeFactor;
            }

            set
            {
                this._viewTextSizeFactor = value;
            }
        }
        
        public virtual Bitmap GetCurrentDisplayBitmap()
        {
            return null;
        }

        /// <summary>
        /// The base result is always 1 by 1, whatever size or text is passed, null text included.
        /// </summary>
        public virtual SizeF MeasureText(double size, string text)
        {
            SizeF sz = new SizeF(1, 1);

            return sz;
        }
		
        public virtual SizeF MeasureTextWCS(double size, string text)
        {
            SizeF sz = new SizeF(1, 1);

            return sz;
		}
		
		public virtual SizeF MeasureTextWithOffset(double size, string text)
		{
			SizeF sz = new SizeF(1, 1);

			return sz;
		}

		/// <summary>
		/// The out offset must be assigned before returning, so the base sets it to 0,0 alongside
		/// the 1 by 1 size.
		/// </summary>
		public virtual SizeF MeasureTextWithOffset(double size, string text, out SizeF textOffset)
		{
            textOffset = new SizeF(0f, 0f);
			SizeF sz = new SizeF(1, 1);

			return sz;
		}

		public virtual double CalculateOnePixelSize()
		{
			return 1;
		}

        /// <summary>
        /// Returns null here, so callers get no control from a view that does not override this.
        /// </summary>
        public virtual Control GetGraphicControl()
        {
            return null;
        }

        public virtual void RegenerateGraphicControl()
        {
        }
        
        public virtual void RedrawAll()
		{ }

		public virtual void RedrawTemp()
		{ }
		

		public virtual void ZoomAll()
		{ }

		public virtual void ZoomOut()
		{ }

		public virtual void ZoomToExtents(GeometrieManager.GeoExtents ext)
		{ }
		
		public virtual void PanningByPercent(
			double xvalue,
			double yvalue)
		{
		}

		public virtual graphicControl2D GetControl2D()
		{ 
			return null;
		}

        public virtual void SetFocusToControl()
        {
        }

        /// <summary>
        /// The base leaves ext unchanged.
        /// </summary>
        public virtual void GetScreenExtentsInWorldcoordinates(GeometrieManager.GeoExtents ext)
        {
        }

        public virtual void SetExtentsClippedMode3D(GeometrieManager.GeoExtents ext)
        {
        }

        internal virtual void CancelCurrentPaintLoop()
        {}

        internal virtual void LockGraphicUpdate()
        {}

        internal virtual void UnlockGraphicUpdate()
        {}

        internal virtual void PushViewFunctionBefore(ViewFunctionBase funobj)
        {}

        internal virtual void PushViewFunctionAfter(ViewFunctionBase funobj)
        {}
    }
}
