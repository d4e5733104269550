/*
 * Holds the event arguments and helpers used while lines are created interactively. One type lets
 * a handler replace the default line for a new line. Another carries a picked x/y position with a
 * height that a handler can change and mark as handled. A drawable wraps a line shown as a guide,
 * and an abstract base creates vertices on its current line with a given radius.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using fennoNor.garvotor_common;

namespace zendaZa.Interactive
{
    public sealed class InitNewLineEventArgs : System.EventArgs
    {
        public InitNewLineEventArgs(CommonDataNamedLine defaultLine)
        {
            Line = defaultLine; 
        }

        /// <summary>
        /// Settable so a handler can put a different line in place of the default passed to the
        /// constructor.
        /// </summary>
        public CommonDataNamedLine Line { get; set; }
    }

    public sealed class VertexHeightEventArgs : PickingEventArgs
    {
        public VertexHeightEventArgs(
            IElementPicker picker, 
            ILineFactory owner, 
            CommonDataNamedLine current,
            double x, double y,
            double initialHeight, 
            bool heightFromSnappedOriginal,
            int? currentQueuePosition,
            int? queueCountTotal,
            double? interaciveDefaultValue,
            bool allowReroute) : base(picker, owner, current)
        {
            X = x;
            Y = y;
            // Handled starts false and Height starts at initialHeight; handlers may set both.
            Handled = false;
            Height = initialHeight;
            HeightFromSnappedOriginal = heightFromSnappedOriginal;
            CurrentQueuePosition = currentQueuePosition;
            QueueCountTotal = queueCountTotal;
            InteractiveBatchValue = interaciveDefaultValue;
            AllowReroute = allowReroute;
        }

        public double Height { get; set; }

        public bool Handled { get; set; }

        public double X { get; }

        public double Y { get; }

        public bool AllowReroute { get; }

        public bool HeightFromSnappedOriginal { get; } 

        public int? CurrentQueuePosition { get; }
        public int? QueueCountTotal { get; }

        public double? InteractiveBatchValue { get; set; }

        public VertexHeightEventArgs Copy(bool allowReroute)
        {
            // The copy keeps position, current height and snap flag, takes the new reroute flag,
            // and resets queue position, queue total and batch value to null.
            return new VertexHeightEventArgs(_elementPicker, _owner, Current, X, Y, Height, HeightFromSnappedOriginal, null, null, null, allowReroute);
        }

        public double? GetAlternativeHeight(
            System.Collections.Generic.IReadOnlyList<ILineFactoryControl<IHeightOptions>> alternativeOptions, 
            string caption, int defaultIndex, out int? chosenIndex)
        {
            // Delegates to the owning factory and passes this instance along with the options,
            // caption and default index; chosenIndex is filled by the owner.
            return _owner.GetAlternativeHeight(alternativeOptions, this, caption, defaultIndex, out chosenIndex);
        }
    }

    public sealed class GuidingLine : garvotor_interface_drawable
    {
        public GuidingLine(CommonDataNamedLine line, bool linkable = false)
        {
            // A null line throws here, so Line is never null when drawing or in ToString.
            Line = line ?? throw new System.ArgumentNullException("line");
            Linkable = linkable;
        }

        public CommonDataNamedLine Line { get; }
        public bool Linkable { get; }

        public bool drawObject(localDisplayList GL)
        {
            // Draws only the line itself, without its connected objects, and always reports
            // success.
            Line.drawObjectWithoutConnectedObject(GL, this);
            return true;
        }

        public override string ToString()
        {
            return Line.Name;
        }
    }

    public abstract class BaseEventArgs : System.EventArgs, ILineVertexFactory
    {
        public BaseEventArgs(CommonDataNamedLine current)
        {
            Current = current;
        }

        public CommonDataNamedLine Current { get; }

        public CommonDataLineVertex CreateVertex(InterfacePointBase p, double radius = 0.0)
        {
            // Point links go through CreateLink, which uses the link overload of
            // Current.CreateVertex.
            if(p is CommonDataPointLink l) 
                return CreateLink(l, radius);

            var v = Current.CreateVertex(p);
            v.Radius = radius;
            return v;
        }

        public CommonDataLineVertex CreateVertex(CommonDataNamedPoint original, double radius = 0.0)
        {
            var v =  Current.CreateVertex(original);
            v.Radius = radius;
            return v;
        }

        public CommonDataLineVertex CreateLink(CommonDataPointLink link, double radius = 0.0)
        {
            var v = Current.CreateVertex(link);
            v.Radius = radius;
            return v;
        }

        public CommonDataLineVertex CreateVertex(double x, double y, double z, double radius = 0.0)
        {
            var v = Current.CreateVertex(x, y, z);
            v.Radius = radius;
            return v;
        }

        /// <summary>
        /// Unlike the other overloads, this one does not set Radius and leaves whatever
        /// Current.CreateVertex gives.
        /// </summary>
        public CommonDataLineVertex CreateVertex()
        {
            return Current.CreateVertex();
        }
    }
}
