/*
 * Carries one log entry with an optional id and tick, a message type and text, and reports whether
 * none of these is set.
 */
namespace OblaVo.Log
{
    public class LogItem
    {
        #region 01. class object
        public uint? id { get; set; }
        public long? tick { get; set; }
        public LogMsgType type { get; set; }
        public string msg { get; set; }
        #endregion 01. class object

        public LogItem(string msg)
        {
            this.msg = msg;
        }
        /// <summary>
        /// Empty only when the message is null or empty, the type is none, and both id and tick are
        /// null; any one set field makes it non-empty.
        /// </summary>
        public bool isEmpty()
        {
            if(!string.IsNullOrEmpty(msg))
            {
                return false;
            }
            if(type != LogMsgType.none)
            {
                return false;
            }
            if(id != null)
            {
                return false;
            }
            if(tick != null)
            {
                return false;
            }
            return true;
        }
    }
}
