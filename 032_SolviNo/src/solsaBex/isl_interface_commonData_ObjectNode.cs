namespace solsaBex
{
    using telsaLor;

    /// <summary>
    /// @brief interface object ConceptTree position object
    /// 
    /// </summary>
    public interface isl_interface_commonData_ObjectNode
    {
        #region visibility of objects

        /// <summary>
        /// returns true, when object is visible (e.g. object is not sliced within a 3d context)
        /// returns false, when object is invisible
        /// </summary>
        bool IsVisible { get; set; }

        /// <summary>
        /// through the tree, object is visible too ?
        /// </summary>
        bool IsVisibleByNode { get; set; }

        #endregion

        /// <summary>
        /// give me your name, if you have one
        /// otherwise calculate one 
        /// </summary>
        string GetDisplayName();

        /// <summary>
        /// get reference
        /// </summary>
        InterfaceReferenceGUID GetInternalReference();

        /// <summary>
        /// returns Drawing Priority
        /// </summary>
        int GetDrawingPriority();

        /// <summary>
        /// Count of nodes below this node in the tree.
        /// </summary>
        int GetSubNodeCount();
    }
}
