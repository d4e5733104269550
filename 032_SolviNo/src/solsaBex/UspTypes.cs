namespace solsaBex
{
    /// <summary>
    /// Text insertion points as the display list takes them (matrixpoint): a 3x3 grid, 1 to 3 above
    /// the line (left, centre, right), 4 to 6 on it, 7 to 9 below.
    /// </summary>
    public enum UspTypes
    {
        LeftTop = 1,
        RightTop = 3
    }
}
