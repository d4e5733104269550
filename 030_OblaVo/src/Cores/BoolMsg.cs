/*
 * Mutable struct that pairs a success flag with an optional message, which defaults to null.
 */
namespace OblaVo.Cores
{
    public struct BoolMsg
    {
        public bool success;
        public string msg;

        public BoolMsg(bool success, string msg = null)
        {
            this.success = success;
            this.msg = msg;
        }
    }
}
