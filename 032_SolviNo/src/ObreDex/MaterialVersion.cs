namespace ObreDex
{
  /// <summary>
  /// Serialisierungsversionen von GARVOTORMaterial
  /// </summary>
  public enum MaterialVersion
  {
    NULL_GARVOTOR_MATERIAL = 0,
    GARVOTOR_MATERIAL = 1,
    GARVOTOR_MATERIAL_WITH_TRANSPARENCY = 2
  }
}
