
/*
 * A pipe kink is both a named-line vertex and a point, and it adds only a culvert test.
 */
namespace solsaBex
{
    public interface garvotor_interface_pipeKink : isl_interface_commonDataNamedLineVertex,InterfacePointBase
    {
        bool IF_IsCulvert();
    }
}
