using solsaBex;


namespace renreTra.DataStructures
{
    /// <summary>
    /// Objekt kann markiert bzw. selektiert werden
    /// </summary>
    public interface garvotor_selectableObject
    {
        /// <summary>
        /// The object reports itself through the callback if it lies near the pick position.
        /// </summary>
        void SetSelectionData(garvotor_selectionCallback cb);
    }
}
