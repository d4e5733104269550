using System.Runtime;

namespace OblaVo.Log
{
    /// <summary>
    /// A log
    /// </summary>
    public interface ICCdLog
    {
        /// <summary>
        /// post a msg
        /// </summary>
        /// <param name="msg">a string message</param>
        /// <param name="type">message cls</param>
        void msg(string msg, LogMsgType type = LogMsgType.none);
    }

    /// <summary>
    /// ICCdProgress 可以反馈进度 同时是一个标准的ICCdLog log 输出接口
    /// </summary>
    public interface ICCdProgress : ICCdLog
    {
        /// <summary>
        /// start a new task
        /// </summary>
        /// <param name="totalCount"> the task's total count  if not sure return 0</param>
        /// <param name="tag">any</param>
        /// <returns>true can be push to go</returns>
        bool begin(int totalCount, object tag);
        /// <summary>
        /// go to next
        /// </summary>
        /// <param name="msg">you can present a informavio, if not can be null</param>
        /// <param name="totalCount"> if total count == 0 it mean not sure else we can given the task total count</param>
        /// <returns>if false this task need stop</returns>
        bool step(string msg = null, int totalCount = 0);
        /// <summary>
        /// give a result , please sure notify all failure/skip/warning result
        /// </summary>
        void stepResult(ResultType result, string msg = null);

        /// <summary>
        /// check task try to stop by user
        /// </summary>
        /// <returns>true are canceled</returns>
        bool canceled();

        /// <summary>
        /// task can send to end , must call this eve success or not
        /// </summary>
        void end();
    }
}
