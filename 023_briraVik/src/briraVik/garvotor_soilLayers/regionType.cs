/*
 * Declares three enumerations for soil layers: layerType, regionType and attibuteTypes.
 */
namespace briraVik.garvotor_soilLayers
{
    public enum layerType { rock, loose }
    public enum regionType { lens, distortion }
    public enum attibuteTypes { soilType, soilGroup, rockType, weatheringDegree }
}
