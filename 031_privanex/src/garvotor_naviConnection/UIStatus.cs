namespace garvotor_naviConnection
{
    /// <summary>
    /// Step of the stake-out dialog the user is in.
    /// </summary>
    public enum UIStatus
    {
        None,
        SelectStartPoint,
        SelectEndPoint,
        SelectDriectionPoint,
        SelectDirectionLine,
        FinishedNavigation,
        StopTrace,
        COMMON_MODE_DISTANCE,
        COMMON_MODE_DISTANCE_DELTAS,
        COMMON_MODE_DISTANCE_ANGLE,
        COMMON_MODE_DISTANCE_ANGLE_DELTAS,
        widerstandDrahtname,
        widerstandGraph
    }
}
