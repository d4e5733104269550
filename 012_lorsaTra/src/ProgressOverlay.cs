/*
 * Keeps at most one DevExpress overlay open at a time over a form, showing a status text and a
 * cancel image that calls every registered cancel callback. Start either creates and shows a new
 * OverlayContainer or, while the current one is still open, adds the caller's callback to it and
 * returns it, so nested operations share one overlay. UpdateText and Stop act on whatever overlay
 * is current and do nothing when none is open. The container draws through a composite painter
 * made of a label placed above the overlay's image and a button placed by fixed indents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Extensions;
using DevExpress.XtraSplashScreen;
using System.Drawing;
using static lorlaZa.graphicDataSourceModule;

namespace lorsaTra;

/// <summary>
/// Subclasses supply the owner form used when Start receives a null owner.
/// </summary>
public abstract class ProgressOverlay
{
    private OverlayContainer _currentOverlay = null;
    /// <summary>
    /// Returns null both before any Start and after the container was closed; a closed container is
    /// forgotten here, so the next Start builds a fresh one instead of reusing a closed overlay
    /// handle.
    /// </summary>
    public IOverlayContainer CurrentOverlay
    {
        get
        {
            if (_currentOverlay == null)
            {
                return null;
            }

            if (_currentOverlay.Closed)
            {
                _currentOverlay = null;
                return null;
            }
            
            return _currentOverlay;
        }
    }

    /// <summary>
    /// When an overlay is already open, the text argument is not applied and only a non-null
    /// callback is attached, so callers wanting new text call UpdateText. A new container is shown
    /// before its text is set and stored only after Show returned, so a throwing Show leaves no
    /// current overlay.
    /// </summary>
    public IOverlayContainer Start(
        string text,
        Form owner,
        ProgressBarCancelCallback cancelcallback = null
                          )
    {
        if (CurrentOverlay != null)
        {
            CurrentOverlay.AddCallback(cancelcallback);
            return CurrentOverlay;
        }

        var container = new OverlayContainer(cancelcallback);

        container.Show(owner ?? GetDefaultOwnerForm());
        container.UpdateText(text);

        _currentOverlay = container;
        return container;
    }

    public void UpdateText(string text)
    {
        var overlay = CurrentOverlay;

        if (overlay == null)
        {
            return;
        }

        overlay.UpdateText(text);
    }
    /// <summary>
    /// Closing goes through the explicit IDisposable implementation, which is why the
    /// interface-typed overlay is cast; with no open overlay this does nothing.
    /// </summary>
    public void Stop()
    {
        (CurrentOverlay as IDisposable)?.Dispose();
    }
    protected abstract Form GetDefaultOwnerForm();

    protected class OverlayContainer : IOverlayContainer, IDisposable
    {
        #region Class Properties

        public bool Closed
        {
            get;
            private set;
        }

        #endregion Class Properties


        #region Constructor

        /// <summary>
        /// The cancel button starts enabled only when an initial callback exists, so an overlay
        /// without callbacks shows no cancel image until AddCallback or ShowCancel enables it.
        /// </summary>
        public OverlayContainer(
            ProgressBarCancelCallback initialCallback = null
                               )
        {
            _attachedCallbacks = initialCallback is not null ?
                                 new() { initialCallback } :
                                 [];

            _overlayLabel = new()
            {
                Color = Color.FromArgb(101, 179, 58),
            };

            // The indents 10 and 150 become XIndent and YIndent; no hover image is given, and a
            // click runs CancelAll.
            _overlayButtonCancel = new (
                garvotor_Imagemanagement.Management._Instance.GetImage("cancel_request", true, 50, 50),
                10,
                150,
                null,
                CancelAll
                                        )
            {
                Enabled = initialCallback is not null
            };

            Closed = false;
        }

        #endregion Constructor

        #region Class Functions

        #region IOverlayContainer

        /// <summary>
        /// Null callbacks are ignored and do not enable the button; a callback added twice is kept
        /// twice and called twice.
        /// </summary>
        public void AddCallback(
            ProgressBarCancelCallback callback
                               )
        {
            if (callback is null)
            {
                return;
            }

            _attachedCallbacks.Add(callback);
            _overlayButtonCancel.Enabled = true;
        }

        #endregion IOverlayContainer

        #region IDisposable

        /// <summary>
        /// this closes the Progress Bar.
        /// </summary>
        void IDisposable.Dispose() => Close();

        #endregion IDisposable

        #region Public Class Method

        public event Action Cancelled;

        /// <summary>
        /// Setting Closed is what makes ProgressOverlay.CurrentOverlay drop this container.
        /// </summary>
        private void Close()
        {
            SplashScreenManager.CloseOverlayForm(_overlayHandle);
            Closed = true;
        }

        /// <summary>
        /// Show may be called only once per container; a second call throws because the handle is
        /// already set.
        /// </summary>
        public void Show(
            Form owner
                        )
        {
            if (_overlayHandle != null)
            {
                throw new InvalidOperationException(ToString());
            }

            if (owner is null)
            {
                throw new ArgumentNullException(nameof(owner));
            }

            _overlayHandle = SplashScreenManager.ShowOverlayForm(
                                                                 owner,
                                                                 true,
                                                                 true,
                                                                 Color.White,
                                                                 Color.FromArgb(101, 179, 58),
                                                                 220,
                                                                 null,
                                                                 new OverlayWindowCompositePainter(
                                                                     _overlayLabel,
                                                                     _overlayButtonCancel
                                                                                                  ),
                                                                 iconSize:
                                                                 new Size(48, 48)
                                                                );
        }

        /// <summary>
        /// Disabling hides the button entirely, since a disabled button reports empty image bounds.
        /// </summary>
        public void ShowCancel(bool show)
        {
            _overlayButtonCancel.Enabled = show;
        }

        public void UpdateText(string text)
        {
            _overlayLabel.Text = text ?? string.Empty;
        }

        #endregion Public Class Method
        #region Private Class Method

        /// <summary>
        /// Callbacks run in the order they were added, their results are discarded, and the
        /// Cancelled event fires afterwards; the overlay itself stays open.
        /// </summary>
        private void CancelAll()
        {
            _attachedCallbacks.ForEach(
                         c =>
                         {
                             _ = c.CallCancelButtonPressed();
                         });
            Cancelled?.Invoke();
        }
        #endregion Private Class Method

        #endregion Class Functions

        #region Internal Classes

        protected class OverlayProgressButton :
            OverlayImagePainter
        {
            #region Class Properties

            #region OverlayImagePainter

            public int XIndent { get; }
            public int YIndent { get; }

            #endregion OverlayImagePainter

            public bool Enabled
            {
                get;
                set;
            }

            #endregion Class Properties

            public OverlayProgressButton(Image image, int xIndent, int yIndent, Image hoverImage, Action clickAction)
                : base(image, hoverImage, clickAction)
            {
                XIndent = xIndent;
                YIndent = yIndent;
            }

            #region OverlayImagePainter

            /// <summary>
            /// Y is measured from the vertical middle of the overlay: with a bounds height of 800
            /// and YIndent 150 the button top is at 400 - 150 = 250, and its X follows the
            /// overlay's own image. When disabled, empty bounds keep it from being drawn.
            /// </summary>
            protected override Rectangle CalcImageBounds(
                OverlayLayeredWindowObjectInfoArgs drawArgs)
            {
                return Enabled
                    ? Image.Size.AlignWith(drawArgs.Bounds).WithY(drawArgs.Bounds.Height / 2 - YIndent).WithX(drawArgs.ImageBounds.X)
                    : Rectangle.Empty;
            }
            #endregion OverlayImagePainter
        }

        protected class OverlayProgressLabel :
            OverlayTextPainter
        {
            /// <summary>
            /// The text is placed directly above the overlay's image: with an image top of 376 and
            /// a text height of 20 the text starts at Y 356.
            /// </summary>
            protected override Rectangle CalcTextBounds(OverlayLayeredWindowObjectInfoArgs drawArgs)
            {
                var textSize = base.CalcTextSize(drawArgs);
                Rectangle realBounds = textSize.AlignWith(drawArgs.Bounds);
                return realBounds.WithY(drawArgs.ImageBounds.Top - textSize.Height);
            }
        }
        #endregion Internal Classes

        #region Fields
        private readonly List<ProgressBarCancelCallback> _attachedCallbacks;

        private IOverlaySplashScreenHandle _overlayHandle;
        private readonly OverlayProgressButton _overlayButtonCancel;
        private readonly OverlayProgressLabel _overlayLabel;

        #endregion Fields
    }
}
