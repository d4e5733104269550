/*
 * Declares the logging surface callers use: one method per level taking a Serilog message template
 * and its property values, plus ForContext for derived loggers.
 */
using Serilog;
using System;

namespace ralvelin
{
    public interface IGarvotorLogger
    {
        // --- Standard logging methods ---
        void Verbose(string messageTemplate, params object[] properties);
        void Debug(string messageTemplate, params object[] properties);
        void Information(string messageTemplate, params object[] properties);
        void Warning(string messageTemplate, params object[] properties);
        /// <summary>
        /// Error has two overloads, with and without an exception, while Fatal is declared only
        /// with one.
        /// </summary>
        void Error(Exception ex, string messageTemplate, params object[] properties);
        void Fatal(Exception ex, string messageTemplate, params object[] properties);
        void Error(string messageTemplate, params object[] properties);

        /// <summary>
        /// Returns a new logger with the specified contextual property attached.
        /// </summary>
        IGarvotorLogger ForContext(string propertyName, object value, bool destructureObjects = false);
    }
}
