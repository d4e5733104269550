/*
 * Internal progress contract with begin, report and end calls; each takes a caller tag, and report
 * carries an item of type T.
 */
using System;

namespace OblaVo.Cores
{
    /// <summary>
    ///  进度反馈
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal interface IProgress<T>
    {
        bool begin(object tag);
        bool report(T t, object tag);
        void end(object tag);
    }
}
