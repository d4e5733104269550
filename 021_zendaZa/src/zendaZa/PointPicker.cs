/*
 * Lets the user pick a point interactively, either by selecting an existing point object or by
 * clicking a free coordinate, and returns it as a PointNullable together with the point's name
 * when it has one. PickPointWithTest wraps PickPoint and reduces the result to a success flag.
 */
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;


namespace zendaZa
{
    public static class PointPicker
    {
        public static bool PickPointWithTest(graphicDataSourceModule graphicSource, string description, out PointNullable pickPoint, out string pointNumber)
        {
            
            // Success depends only on the 2D part, so a free click (2D) and a selected point (3D)
            // both count, while a cancel leaves the result empty and yields false.
            pickPoint = PickPoint(graphicSource, description, out pointNumber);

            if (!pickPoint.HasValues2D) { return false; }

            return true;
        }

        public static PointNullable PickPoint(graphicDataSourceModule graphicSource, string description, out string pointNumber)
        {

            pointNumber = "";

            PointNullable pickPoint = new PointNullable();
            graphicInteractiveContext localGI = graphicSource.CreateInteractiveContext(false);

            bool _Continue = true;
            // The body runs once: _Continue is cleared at the start of each pass, and the cancel
            // branch, the only place that sets it again, leaves the loop with break.
            while (_Continue)
            {
                localGI.DisplayText(" " + description + " wählen ");
                _Continue = false;
                localGI.AddSelectionByType(typeof(InterfacePointBase));

                InputKind iKind = localGI.InputCoordAndSelect();

                if (iKind == InputKind.InputCanceled)
                {
                    _Continue = true; break;
                }
                else if (iKind == InputKind.InputSelect)
                {
                    try
                    {
                        InterfacePointBase pointOut = (InterfacePointBase)localGI.SelectedObject;
                        pickPoint.Set3D(pointOut);
                        CommonDataNamedPoint namedP = pointOut as CommonDataNamedPoint;
                        if (namedP != null) { pointNumber = namedP.Name; }

                    }
                    catch
                    {
                        // If the selection cannot be cast or copied, the context is closed and
                        // pickPoint is returned as it stands, possibly empty.
                        localGI.CloseContextOnly();
                        return pickPoint;
                    }
                }
                else if (iKind == InputKind.InputCoord)
                {
                    pickPoint.Set2D(new GeometrieManager.GeoPoint(localGI.SelectedCoordX, localGI.SelectedCoordY));
                }
            }
            localGI.CloseContextOnly();
            return pickPoint;


        }
    }
}
