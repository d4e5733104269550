/*
 * Shows DevExpress hints for interactive drawing. Draw turns the tooltip strings and values from
 * the event into one HTML hint near the mouse cursor, and Hide clears it. Dispose hides and
 * disposes the controller, after which Draw does nothing.
 */
using DevExpress.Utils;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using zendaZa.Interactive;

namespace LineConstructionProto
{
    public sealed class InteractiveValuesTooltip : IDisposable
    {
        private readonly ToolTipController _controller;
        private bool _disposed;
        
        public InteractiveValuesTooltip()
        {
            _controller = new ToolTipController
            {
                AllowHtmlText = true
            };
            _disposed = false;
        }
        
        /// <summary>
        /// A controller passed in here is also disposed by Dispose. Its AllowHtmlText setting is
        /// left as given, so the bold markup renders only if the caller enabled it.
        /// </summary>
        public InteractiveValuesTooltip(ToolTipController controller)
        {
            _controller = controller ?? throw new ArgumentNullException(nameof(controller));
        }
        public void Dispose()
        {
            if(_disposed) return;
            _disposed = true;
            _controller.HideHint();
            _controller.Dispose();
        }
        
        public void Draw(object sender, DrawingInteractiveValuesEventArgs args)
        {
            if (_disposed || args.Handled) return;

            // Tooltips come first, then an empty line, then one line per value with the value at
            // CurrentIndex in bold; for example, tooltips [A] and values [x, y] at index 1 give
            // the lines A, blank, x, <b>y</b>.
            string hint = string.Join(Environment.NewLine,
                args.ToolTips.Select(t => t.DisplayString).Concat(
                    args.Values.Select((i, index) =>
                        index == args.CurrentIndex
                            ? $"<b>{i.DisplayString}</b>"
                            : i.DisplayString ?? "").Prepend("")
                )
            );

            _controller.ShowHint(hint, ToolTipLocation.BottomCenter, Control.MousePosition + new Size(15, 15));

            args.Handled = true;
        }

        public void Hide()
        {
            _controller.HideHint();
        }
    }
}
