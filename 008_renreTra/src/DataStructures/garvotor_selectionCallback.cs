/*
 * Lets a selectable object measure distances to its points or lines and report itself with that
 * distance.
 */
using solsaBex;

namespace renreTra.DataStructures
{
    public interface garvotor_selectionCallback
    {
        double MinimalDistanceToLineWCS(InterfacePointBase lpa, InterfacePointBase lpe);
        double MinimalDistanceToPointWCS(InterfacePointBase lpa);
        void SetSelectedObject(double distance, garvotor_selectableObject obj);
    }
}
