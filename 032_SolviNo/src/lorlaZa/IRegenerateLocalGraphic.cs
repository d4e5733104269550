/*
 * Lets an object rebuild its own local graphic on request.
 */
namespace lorlaZa
{
    public interface IRegenerateLocalGraphic
    {
        void RegenerateLocalGraphic();
    }
}
