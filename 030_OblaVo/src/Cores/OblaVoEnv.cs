/*
 * Global debug switch. The old field is marked obsolete with error set, so code that uses it fails
 * to compile and only DebugMode can be used.
 */
using System;

namespace OblaVo.Cores
{
    public class OblaVoEnv
    {
        [Obsolete("use DebugMode", true)]
        public static bool debugMode = false;

        public static bool DebugMode { get; set; } = false;
    }
}
