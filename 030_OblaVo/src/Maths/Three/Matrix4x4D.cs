namespace OblaVo.Maths.Three
{
    /// <summary>
    /// 4x4 matrix: rows A to D, columns 1 to 4; A4, B4 and C4 hold the translation.
    /// </summary>
    public struct Matrix4x4D
    {
        public double A1, A2, A3, A4;
        public double B1, B2, B3, B4;
        public double C1, C2, C3, C4;
        public double D1, D2, D3, D4;
    }
}
