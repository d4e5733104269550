namespace OblaVo.AssimpNet.OblaVo
{
    /// <summary>
    /// Reports the state of one file of a conversion batch.
    /// </summary>
    public delegate void ProgressDelegate(ProgressParam param);
}
