namespace OblaVo.Nets
{
    /// <summary>
    /// Numbering starts at 1, so 0 is not a valid content type.
    /// </summary>
    public enum ContentsType : int
    {
        /// <summary>
        ///  普通字符串
        ///  符合异序中的utf8
        /// </summary>
        str = 0x01,
        /// <summary>
        ///  二进制数据
        /// </summary>
        binary =0x02,
        /// <summary>
        /// json字符串
        /// </summary>
        jsonString = 0x03,
        /// <summary>
        /// 文件目录
        /// </summary>
        file =0x04
    }
}
