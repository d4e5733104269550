/*
 * Declares three export contracts. Each receives a RootContainer to write into, and the group and
 * composite forms also receive an EntityGroupType or CompositeType.
 */
using CalleVia;
using ISLML = CalleVia;

namespace solvino.CalleVia
{
    public interface ICalleViaExportableRoot
    {
        void ExportGeoExchange(RootContainer root);
    }

    public interface ICalleViaExportableGroup
    {
        void ExportGeoChange(EntityGroupType group, RootContainer root);
    }

    public interface ICalleViaExportableCompositeEntity
    {
        void ExportGeoChange(CompositeType composite, RootContainer root);
    }
}
