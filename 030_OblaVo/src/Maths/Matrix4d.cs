using System;

namespace OblaVo.Maths
{
    /// <summary>
    /// 4x4 matrix for row vectors: M41 to M43 hold the translation.
    /// </summary>
    [Serializable]
    public class Matrix4d
    {
        public double M11, M12, M13, M14;
        public double M21, M22, M23, M24;
        public double M31, M32, M33, M34;
        public double M41, M42, M43, M44;
    }
}
