namespace garvotor_naviConnection
{
    /// <summary>
    /// Maker of the connected total station.
    /// </summary>
    public enum deviceType
    {
        Leica,
        Topcon
    }
}
