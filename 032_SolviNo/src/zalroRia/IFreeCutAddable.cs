/*
 * Lets an object accept a plane cut and report whether it was added.
 */
namespace zalroRia
{
    public interface IFreeCutAddable
    {
        bool AddCutObject(TriangulationToolCutAtPlane3D cut);
    }
}
