/*
 * Lets an object fill a passed data object with its internal triangulation.
 */
namespace zalroRia
{
    public interface garvotor_interface_triangulation
    {
        void GetInternalTriangulationData(garvotor_interface_triangulation_data data);
    }
}
