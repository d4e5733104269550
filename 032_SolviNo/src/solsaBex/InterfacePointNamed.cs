/*
 * Point that also carries a settable name and code.
 */
namespace solsaBex
{
    public interface InterfacePointNamed : InterfacePointBase
    {
        string Name { get; set; }
        string Code { get; set; }
    }
}
