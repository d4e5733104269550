/*
 * Same buffer getter as garvotor_interface_bufferedDrawable, but without the drawable base.
 */
namespace lorlaZa
{
    public interface IBufferedDrawableEmbedded
    {
        DrawDataBuffer GetDrawDataBuffer();
    }
}
