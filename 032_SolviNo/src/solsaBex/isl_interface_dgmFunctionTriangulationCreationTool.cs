namespace solsaBex
{
    /// <summary>
    /// @brief interface object describes the method to create a new triangulation
    /// 
    /// </summary>
    /// <TestedOS>0</TestedOS>
    public interface isl_interface_dgmFunctionTriangulationCreationTool
    {
        /// <summary>
        /// @brief perform creation with given data
        /// </summary>
        /// <TestedOS>0</TestedOS>
        bool IF_Perform(isl_interface_dgmFunctionTriangulationCreationData data);

        /// <summary>
        /// Adds the created triangulation to a volume; meaningful only after IF_Perform succeeded.
        /// </summary>
        void IF_AddTriangulationToVolume(garvotor_interface_volumeObject3D vol);
    }
}
