/*
 * Splits a straight 3D run between StartPoint and EndPoint into an ordered list of pipe pieces,
 * each with a type, a length and the point where it begins. GetPipeContainer places an optional
 * start piece, fills the run with standard lengths, turns the leftover into one or two special
 * pieces, then appends the caller's end piece and a zero-length end marker. GetFollwingPoint gives
 * the point at any offset along the same run. The start and end containers passed in are changed
 * and put into the returned list themselves.
 */
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using solvino.drareTra;

namespace WeldeLin
{
    public class PipeSegment
    {
        /// <summary>
        /// A leftover at or below this length does not get its own piece; it is merged with the
        /// piece before it.
        /// </summary>
        public const double LENGTH_SLEEVE_OF_PIPE = 0.15;

        public PipeSegment(GeoPoint3D startPoint, GeoPoint3D endPoint)
        {
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
        }

        public GeoPoint3D StartPoint { get; }
        public GeoPoint3D EndPoint { get; }

        public List<PipeTypeContainer> GetPipeContainer(PipeTypeContainer startContainer, double defaultLength, PipeTypeContainer endContainer)
        {
            var currentPos = startContainer.Length;
            var distance = StartPoint.DistanceTo(EndPoint);

            var pipeTypes = new List<PipeTypeContainer>();

            // When the start piece alone is longer than the run, the whole run becomes one
            // GelenkSpitzende piece, and neither container is placed or listed.
            if(currentPos > distance)
            {                
                pipeTypes.Add(new PipeTypeContainer(PipeTypes.GelenkSpitzende, distance) { Point = StartPoint});
                pipeTypes.Add(new PipeTypeContainer(PipeTypes.End, 0) { Point = EndPoint });
                return pipeTypes;
            }

            // Only a GelenkMuffe start piece is listed, placed at a copy of StartPoint. Any other
            // start type still shifts the first standard piece by its length.
            if (startContainer.PipeType == PipeTypes.GelenkMuffe)
            {
                startContainer.Point = StartPoint.createCopy();
                pipeTypes.Add(startContainer);
            }

            // As a do-while, this always adds at least one standard piece. Example: a run of 8.1,
            // a GelenkMuffe start of 1, a default of 3 and an end of 1 give pieces at 1, 4 and 7,
            // which leaves currentPos at 10.
            do
            {
                var interpolPoint = GeoTool.Get().InterpolPoint3D(StartPoint, EndPoint, currentPos);
                pipeTypes.Add(new PipeTypeContainer( PipeTypes.Standard, defaultLength) { Point = interpolPoint });
                currentPos += defaultLength;
            }
            while (currentPos <= distance - endContainer.Length);

            // The sum includes the start piece when it was added. In the example 1 + 9 = 10 > 7.1,
            // so the piece at 7 is dropped and currentPos goes back to 7.
            if (pipeTypes.Sum(l => l.Length) > distance - endContainer.Length)
            {
                currentPos -= defaultLength;
                pipeTypes.RemoveAt(pipeTypes.Count - 1);
            }

            var restLength = distance - endContainer.Length - currentPos;

            if (restLength > LENGTH_SLEEVE_OF_PIPE)
            {
                var interpolPoint = GeoTool.Get().InterpolPoint3D(StartPoint, EndPoint, currentPos);
                pipeTypes.Add(new PipeTypeContainer(PipeTypes.Sonder, restLength) { Point = interpolPoint });
            }
            else if(pipeTypes.Count > 0)
            {
                restLength += pipeTypes.Last().Length;
                currentPos -= pipeTypes.Last().Length;
                pipeTypes.RemoveAt(pipeTypes.Count - 1);

                var interpolPoint = GeoTool.Get().InterpolPoint3D(StartPoint, EndPoint, currentPos);
                pipeTypes.Add(new PipeTypeContainer(PipeTypes.Sonder, restLength / 2) { Point = interpolPoint });

                var interpolPoint1 = GeoTool.Get().InterpolPoint3D(StartPoint, EndPoint, currentPos + restLength / 2);
                pipeTypes.Add(new PipeTypeContainer(PipeTypes.Sonder, restLength / 2) { Point = interpolPoint1 });
            }

            // The end piece is placed so that it finishes exactly at EndPoint; in the example it
            // starts at 7.1.
            var endInterpolPoint = GeoTool.Get().InterpolPoint3D(StartPoint, EndPoint, distance - endContainer.Length);
            endContainer.Point = endInterpolPoint;
            pipeTypes.Add(endContainer);
            pipeTypes.Add(new PipeTypeContainer(PipeTypes.End, 0) { Point = EndPoint.createCopy() });
            return pipeTypes;
        }

        /// <summary>
        /// Gives the point at startOffset from StartPoint toward EndPoint, using the same
        /// interpolation that places the pieces.
        /// </summary>
        public GeoPoint3D GetFollwingPoint(double startOffset)
        {
            return GeoTool.Get().InterpolPoint3D(StartPoint, EndPoint, startOffset);
        }
    }
}
