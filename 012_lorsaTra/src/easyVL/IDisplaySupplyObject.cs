/*
 * Exposes, read-only, the supply object behind a displayed object.
 */
namespace lorsaTra.easyVL {
    public interface IDisplaySupplyObject {
        brisaVia.ISupplyObject InternalSupplyObject { get; }
    }
}
