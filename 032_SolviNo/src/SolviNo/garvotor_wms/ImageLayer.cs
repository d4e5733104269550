/*
 * Declares an empty internal class whose only member is a parameterless constructor.
 */
namespace solvino.garvotor_wms
{
    class ImageLayer
    {
        public ImageLayer()
        {
        }
    }
}
