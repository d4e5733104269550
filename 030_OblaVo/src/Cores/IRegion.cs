namespace OblaVo.Cores
{
    /// <summary>
    /// A region (function) which can be defined using begin() / end()
    /// </summary>
    public interface IRegion
    {
        /// <summary>
        /// Calls to begin should be paired with end.
        /// </summary>
        void begin();
        void end();
    }
}
