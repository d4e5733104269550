/*
 * Contract for objects that offer a reduced initialization through SlimInitialize.
 */
namespace fennoNor.garvotor_common
{
    public interface IBsmSlimInitializer
    {
        void SlimInitialize();
    }
}
