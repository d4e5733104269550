/*
 * Declares a point that also carries a name and a code.
 */
namespace solsaBex
{
    public interface isl_interface_commonDataNamedPoint : InterfacePointBase
    {
        string IF_GetName();

        string IF_GetCode();
    }
}
