/*
 * Declares the Skia-based graphic control. It exposes its canvas, data view and WinForms Control,
 * and runs drawing as a task that can be started, invalidated, refreshed, cancelled or restarted.
 * Drawing code can query DrawingCancelled, DrawingRestart or DrawingCancelledOrRestart, and
 * IsCancelOrRestartAllowed tells whether interruption is permitted. LockGraphicUpdate and
 * UnlockGraphicUpdate form a pair, and view functions can be pushed into a before or an after
 * slot. Text measuring, bitmap capture and focus complete the set.
 */
using solsaBex;
using solvino.lorlaZa.InputHandler;
using lorlaZa;
using telsaLor;
using static galnono.CoordinateSystemTool;
using System.Drawing;
using System.Windows.Forms;
using static lorlaZa.graphicDataSourceModule;
using galvoTo;
using solvino.lorlaZa;
using Svg;
using Newtonsoft.Json.Linq;
using System.Security.Policy;
using SkiaSharp;
using System.Collections.Concurrent;
using Octree;
using zalroRia;
using Serilog.Events;
using HelixToolkit.Wpf.SharpDX;
using alveRo;
using System.Drawing.Drawing2D;

namespace lorlaZa
{
    public interface garvotor_interface_SkiaControl
    {
        SkiaCanvas                        UsedCanvas { get; }                 
        SkiaGraphicDataView               IF_UsedDataView { get; }

        Control                           GetGraphicControl();
        void                              InitControl();
        void                              InvalidateWithTaskControl(bool cancelAlways);
        void                              RefreshWithTaskControl();
        /// <summary>
        /// performFullDrawing defaults to false; cancelAlways matches the flag of
        /// InvalidateWithTaskControl.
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
        bool                              DrawingCancelledOrRestart();
        bool                              IsCancelOrRestartAllowed();
        void                              LockGraphicUpdate();
        void                              UnlockGraphicUpdate();
        void                              PushViewFunctionBefore(ViewFunctionBase funobj);
        void                              PushViewFunctionAfter(ViewFunctionBase funobj);
    }
}
