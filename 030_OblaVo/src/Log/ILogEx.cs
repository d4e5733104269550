using System.Runtime;
using System.Runtime.Serialization;

namespace OblaVo.Log
{
    /// <summary>
    /// this value is set by user choose select whick log system is usefull
    /// </summary>
    public enum LogTarget : byte
    {
        /// <summary>
        /// These values run in sequence and are not flags.
        /// </summary>
        debug = 0x00,
        consol = 0x01,
        file = 0x02,
        db = 0x03,
        progress = 0x04
    }

    /// <summary>
    /// this value is set by user 
    /// </summary>
    public enum LogMsgType : byte
    {
        /// <summary>
        /// The EnumMember names fix the text used when serialised, so renaming a member does not
        /// change the wire form.
        /// </summary>
        [EnumMember(Value = "none")]
        none = 0x00,
        /// <summary>
        /// Values are powers of two, so message types can be combined as flags.
        /// </summary>
        [EnumMember(Value = "step")]
        step = 0x01,
        [EnumMember(Value = "instant")]
        instant = 0x02,
        [EnumMember(Value = "warning")]
        warning = 0x04,
        [EnumMember(Value = "error")]
        error = 0x08,
        [EnumMember(Value = "system")]
        system = 0x10,
        /// <summary>
        /// just a debug message
        /// </summary>
        [EnumMember(Value = "debug")]
        debug = 0x20
    }

    /// <summary>
    /// final result 
    /// </summary>
    public enum ResultType : byte
    {
        /// <summary>
        /// failure is 0, so a default ResultType reads as failure.
        /// </summary>
        failure = 0x00,
        success = 0x01,
        warning = 0x02,
        abort = 0x04,
        skip = 0x08
    }
}
