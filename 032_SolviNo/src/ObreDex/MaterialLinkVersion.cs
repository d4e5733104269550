namespace ObreDex
{
  /// <summary>
  /// Serialisierungsversionen von GARVOTORMaterialLink
  /// </summary>
  public enum MaterialLinkVersion
  {
    GARVOTOR_MATERIAL_LINK_WITH_MATERIAL_NAME = 2
  }
}
