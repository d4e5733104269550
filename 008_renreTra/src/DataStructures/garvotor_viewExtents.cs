using renreTra.UserInterface;

namespace renreTra.DataStructures
{
    /// <summary>
    /// Sicht bzw. Sichtbereich ist vorhanden
    /// </summary>
    public interface garvotor_viewExtents
    {
        /// <summary>
        /// The return value tells whether the extents were applied.
        /// </summary>
        bool SetViewExtents(ZoomToObjectExtentsData data);
    }
}
