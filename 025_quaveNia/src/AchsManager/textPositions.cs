namespace AchsManager
{
    /// <summary>
    /// Anchor point of a station text on its line (matrix point of AddTextOnLine2D, laid out like a
    /// numeric keypad).
    /// </summary>
    public enum textPositions
    {
        bottomLeft = 1,
        bottomRight = 3,
        leftMiddle = 4,
        rightMiddle = 6,
        topLeft = 7,
        topRight = 9
    }
}
