/*
 * Lets an object add its snap points to a passed PointSnap2D collector.
 */
namespace lorlaZa
{
    public interface IFCollectSnapPoints
    {
        void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap);
    }
}
