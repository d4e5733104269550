/*
 * Plain data holder for one progress message: a version number, total and current step counts, the
 * text, and the LogMsgType of the message.
 */
using OblaVo.Cores;
using OblaVo.Log;

namespace OblaVo.Core.Log
{
    public class OblaVoProgressJson
    {
        /// <summary>
        /// 用于判定CCd版本
        /// </summary>
        public int ver { get; set; }
        public int total { get; set; }
        public int step { get; set; }
        public string msg { get; set; }
        public LogMsgType mt { get; set; }
    }
}
