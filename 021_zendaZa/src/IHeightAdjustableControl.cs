public interface IHeightAdjustableControl
{
    /// <summary>
    /// Gibt die Höhe des Controls an bzw. setzt diese, wenn Height gesetzt wird.
    /// </summary>
    /// <value>
    /// The height.
    /// </value>
    int Height { get; set; }

    /// <summary>
    /// The height that ResetToOriginalHeight goes back to.
    /// </summary>
    int OriginalHeight { get; set; }

    /// <summary>
    /// Führt ein <see cref="Height"/> und ein <see cref="OriginalHeight"/> auf die angegebene Höhe aus. 
    /// </summary>
    void SetOriginalHeight(int height);

    /// <summary>
    /// Setzt die Höhe der Steuerung auf die vorherige Höhe zurück.
    /// </summary>
    void ResetToOriginalHeight();
}
