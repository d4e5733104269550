/*
 * Holds one shared integer constant for marking cells that carry no data.
 */
namespace OblaVo.GIS
{
    public class OblaVoGdalDefine
    {
        public const int NoDataValue = -10000;
    }
}
