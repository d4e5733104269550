/*
 * Draws a text label inside an outlined light-green box on the adorner layer of a WPF element, at
 * the point and with the message held in its public fields.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace alveRo
{
    public partial class Control3D
    {
        public class DisplayInfoAdorner : Adorner
        {
            public double xc = 0;
            public double yc = 0;
            public string message = string.Empty;
            public DisplayInfoAdorner(UIElement adornedElement) : base(adornedElement)          
            {

            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                // Offsets the anchor 5 units right and 5 units up before drawing.
                xc = xc + 5;
                yc = yc - 5;

                SolidColorBrush brush = new SolidColorBrush(Colors.LightGreen);
                Pen pen = new Pen(new SolidColorBrush(Colors.Brown), 0.5);

                FormattedText formattedText = new FormattedText(
                    message,
                    new CultureInfo("ru-RU"),
                    FlowDirection.LeftToRight,
                    new Typeface("Verdana"),
                    14,
                    Brushes.Black);

                // The box pads the text by 10 on each axis and the text sits 5 inside it. Example:
                // after the shift, xc = 15 and yc = 45 with text 100 by 20 give a box from (15,
                // 15) sized 110 by 30, with the text at (20, 20).
                drawingContext.DrawRectangle(brush, pen, new Rect(new Point(xc, yc - 30), new Size(formattedText.Width + 10, formattedText.Height + 10)));
                drawingContext.DrawText(formattedText, new Point(xc + 5, yc - 25));
            }
        }
    }
}
