/*
 * Three small enumerations whose values count up from zero in declaration order.
 */
namespace TallaZo
{
    public enum GARVOTOR_multiConstructionType { keine, Bedingung, Stationsbereiche }

    public enum GARVOTOR_horizonPointType { tin, construction, component };

    public enum GARVOTOR_CutLocation { first, last }
}
