namespace BralaVel
{
    /// <summary>
    /// Anchor point of a text on its line (CAD_Text_Line.OnMatrixPoint), laid out like a numeric
    /// keypad: 1 lower left, 5 centre, 9 upper right.
    /// </summary>
    public enum CAD_SET_ON_MATRIX_POINT
    {
        OMP1 = 1,
        OMP2 = 2,
        OMP3 = 3,
        OMP4 = 4,
        OMP5 = 5,
        OMP6 = 6,
        OMP7 = 7,
        OMP8 = 8,
        OMP9 = 9
    }
}
