/*
 * Exposes six instance properties for serialization mapping; all have setters except LVInstance,
 * which has only a getter.
 */
namespace sytaTec
{
  public interface ILVSerializationMapper
  {
    Garvotor_Locations LocationInstance { get; set; }
    dradaLin.buildingPeriodContainer BuildingPeriodInstance { get; set; }
    GAEBObjectDescriptionContainer GaebDescriptionsInstance { get; set; }
    Leistungsverzeichnis LVInstance { get; }
    GARVOTOR_Abrechnungszeitraume AZInstance { get; set; }
    Kostentraeger KostentraegerInstance { get; set; }
  }
}
