namespace OblaVo.Maths.Three
{
    /// <summary>
    /// 坐标系类型
    /// </summary>
    public enum CoordinateSystemEnum
    {
        /// <summary>
        ///  + Y    is UP    + X    is RIGHT     -Z    is FRONT
        /// </summary>
        rightHanded = 0x0A,
        /// <summary>
        ///  + Z    is UP    + X    is RIGHT     +Y    is FRONT
        /// </summary>
        leftHanded = 0x14
    }
}
