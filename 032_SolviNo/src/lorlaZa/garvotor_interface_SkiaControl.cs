using garvotor_destriptionText;
using solsaBex;
using solvino.lorlaZa.InputHandler;
using lorlaZa;
using telsaLor;
using garvotor_skiaTools;
using galnono.CoordinateSystemTool;
using garvotor_viewFunctions.modes;
using System.Drawing;
using System.Windows.Forms;
using static solsaBex.SettingObject<bool>;
using static solsaBex.SettingObject<double>;
using static lorlaZa.graphicDataSourceModule;
using static lorlaZa.garvotor_viewFunctionStack;
using static lorlaZa.low_mouse_handling.LowMouseHandler;
using galvoTo;
using lorlaZa.Tools;
using solvino.lorlaZa;
using garvotor_Skia_DrawingLevel;
using Svg;
using garvotor_toolsUI;
using garvotor_displayObjects;
using Newtonsoft.Json.Linq;
using System.Security.Policy;
using SkiaSharp;
using System.Collections.Concurrent;
using garvotor_drawOnTop;
using Octree;
using garvotor_Octree;
using zalroRia;
using Serilog.Events;
using HelixToolkit.Wpf.SharpDX;
using garvotor_agram_3D_World;
using alveRo;
using static alglib;
using solsaBex._2DObjects;
using lorlaZa.ArrangeOperation;
using System.Drawing.Drawing2D;
using localDL;
using PieceOps.ToolInterfaces;

namespace lorlaZa
{
    /// <summary>
    /// The graphics control; drawing is done in cancellable tasks, which can be cancelled or
    /// restarted.
    /// </summary>
    public interface garvotor_interface_SkiaControl
    {
        SkiaCanvas                        UsedCanvas { get; }                 
        SkiaGraphicDataView               IF_UsedDataView { get; }

        Control                           GetGraphicControl();
        void                              InitControl();
        /// <summary>
        /// cancelAlways makes a running drawing be cancelled even when it otherwise would not be.
        /// </summary>
        void                              InvalidateWithTaskControl(bool cancelAlways);
        void                              RefreshWithTaskControl();
        /// <summary>
        /// By default the drawing is not a full redraw.
        /// </summary>
        void                              StartDrawingTask(bool cancelAlways, bool performFullDrawing=false);
        void                              CancelCurrentPaintLoop();
        void                              RedrawTemp();
        void                              RegenerateControl();
        SizeF                             MeasureText(double size, string text);
        void                              SetFocusToControl();
        Bitmap                            GetCurrentDisplayBitmap();
        bool                              DrawingCancelled();
        bool                              DrawingRestart();
        /// <summary>
        /// Check IsCancelOrRestartAllowed before acting on these flags.
        /// </summary>
        bool                              DrawingCancelledOrRestart();
        bool                              IsCancelOrRestartAllowed();
        /// <summary>
        /// Each lock must be paired with UnlockGraphicUpdate, or graphic updates stay blocked.
        /// </summary>
        void                              LockGraphicUpdate();
        void                              UnlockGraphicUpdate();
        /// <summary>
        /// Adds a view function to run before or after the main one.
        /// </summary>
        void                              PushViewFunctionBefore(ViewFunctionBase funobj);
        void                              PushViewFunctionAfter(ViewFunctionBase funobj);
    }
}
