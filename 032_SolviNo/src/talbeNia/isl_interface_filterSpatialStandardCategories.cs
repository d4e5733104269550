/*
 * Declares three spatial filter categories and a filter interface whose single method takes a
 * filter object and returns a boolean.
 */
using static talbeNia.filterFramework;
using solsaBex;


namespace talbeNia
{
    public enum filterSpartialStandardCategory
    {

        unkonwn,
        InterfacePointBase,
        IFGeometricCurveComplex

    }
    public interface IF_filterSpatialStandardCategories : IFilterBase
    {
        bool IF_PerformFilterSpatialStandardCategories(filterSpatialStandardCategories filter);

    }

}
