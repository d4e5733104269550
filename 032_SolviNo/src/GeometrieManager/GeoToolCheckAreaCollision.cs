/*
 * Decides whether two closed outlines overlap. Each outline is wrapped in an ObjectData that holds
 * a polyline and a GeoToolInside built on that polyline. CheckCollision runs the same test in both
 * directions: a vertex of one polyline lying inside the other, or the two polylines meeting.
 * ObjectData must be filled through Set or the curve constructor first, because the parameterless
 * constructor leaves all three fields null.
 */
namespace GeometrieManager
{
    public static class GeoToolCheckAreaCollision
    {

        public static readonly double MainTolerance = 0.2;

        public static bool CheckCollision(ObjectData objOne, ObjectData objTwo)
        {
            bool doescollide = false;

            // Both directions are needed because a shape lying wholly inside the other shows up
            // only through the inner shape's vertices, so the first call alone can miss it.
            if (Perform(objOne, objTwo))
            {
                doescollide = true;
            }
            else if (Perform(objTwo, objOne))
            {
                doescollide = true;
            }

            return doescollide;
        }

        static bool Perform(ObjectData objMain, ObjectData objSub)
        {
            bool returnValue = false;
            // Stops at the first vertex found inside, and the crossing test below is then skipped.
            foreach (var point in objMain.polylineCurve.PL)
            {
                if (objSub.insideCurve.CheckPointInside(point, true))
                {
                    returnValue = true;
                    break;
                }
            }

            if (!returnValue)
            {
                // The tolerance is passed negated, so GetMeetCounter receives -0.2 here.
                if (objMain.polylineCurve.GetMeetCounter(objSub.polylineCurve, MainTolerance * -1) > 0)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }
         


        public class ObjectData
        {
            public GeoConnectedCurve originalCurve;
            public GeoToolInside insideCurve;
            public GeoObjectPolyline polylineCurve;

            public ObjectData()
            {
                //empty constructor
            }

            public ObjectData(GeoConnectedCurve curve)
            {
                Set(curve);
            }
            /// <summary>
            /// Rebuilds all three fields from the result of CreateCopy rather than from pcurve
            /// itself, and clears originalCurve because no connected curve is involved.
            /// </summary>
            public void Set(GeoObjectPolyline pcurve)
            {
                originalCurve = null;
                polylineCurve = pcurve.CreateCopy();
                insideCurve = new GeoToolInside();
                insideCurve.SetLine(polylineCurve);
            }
            public void Set(GeoConnectedCurve ccurve)
            {
                originalCurve = ccurve;
                // Turns the connected curve, arcs included, into a polyline, so the inside test
                // and the crossing test both work on straight segments only.
                polylineCurve = originalCurve.CreatePolylineWithArc(3);
                insideCurve = new GeoToolInside();
                insideCurve.SetLine(polylineCurve);
            }
        }
    }
}
