namespace solsaBex
{
    /// <summary>
    /// @brief interface to cad objects with copy ability
    /// 
    /// use this interface to provide method to create a copy of the cad object
    /// 
    /// 
    /// </summary>
    /// <TestedOS>0</TestedOS>
    public interface isl_interface_cad_copy
    {
        /// <summary>
        /// Returns the copy as the common cad base type; callers cast it to the concrete type.
        /// </summary>
        garvotor_interface_cadDataObjectBase CADPerformCopy();
    }
}
