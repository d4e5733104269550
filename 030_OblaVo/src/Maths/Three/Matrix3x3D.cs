namespace OblaVo.Maths.Three
{
    /// <summary>
    /// 3x3 matrix: rows A, B and C, columns 1 to 3.
    /// </summary>
    public struct Matrix3x3D
    {
        public double A1, A2, A3;
        public double B1, B2, B3;
        public double C1, C2, C3;
    }
}
