
/*
 * IFilterObject exposes the pipe, manhole and connection attributes a filter can test, and
 * IFilter<T> decides for each item whether it passes.
 */
namespace WeldeLin.toolClasses
{
    public interface IFilterObject
    {
        string Nummer { get; }
        string Material { get; }
        double DurchmesserMM { get; }
        entwTypeList EntwaesserungsTyp { get; }
        string Bezeichnung { get; }
        GarvotorHausanschluss.haTypeList AnschlussTyp { get; }
        double Schachttiefe { get; }
        int Anzahl { get; }
        double DiameterParentConnector { get; }
        double WidthBiggestPipe { get; }
        bool HasEndManhole { get; }
        bool IsTopSoilNew { get; }
        string Kostentraeger { get; }
        bool IsSelected { get; set; }
    }

    public interface IFilter<T>
    {
        /// <summary>
        /// Returns true when the item passes the filter.
        /// </summary>
        bool Valid(T item);
    }
}
