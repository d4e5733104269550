/*
 * LogEntry holds one immutable log message with its severity and an optional source object;
 * LoggingExtensions converts XML schema validation severities into these levels.
 */
using System;
using System.Xml.Schema;

namespace fennoNor.garvotor_common
{
    public sealed class LogEntry
    {
        public LogEntry(LogSeverities errorSeverity, string message, object source = null)
        {
            this.ErrorSeverity = errorSeverity;
            // A null message is stored as an empty string, so Message is never null.
            this.Message = message ?? string.Empty;
            this.Source = source;
        }

        public LogSeverities ErrorSeverity { get; }
        public string Message { get; }
        public object Source { get; }
    }

    public static class LoggingExtensions
    {
        /// <summary>
        /// Error and Warning are mapped; any other value, such as an undefined cast number, throws
        /// ArgumentException with the value's text. This method never produces Info.
        /// </summary>
        public static LogSeverities ToLogSeverity(this XmlSeverityType xmlSeverityType)
        {
            switch (xmlSeverityType)
            {
                case XmlSeverityType.Error:
                    return LogSeverities.Error;
                case XmlSeverityType.Warning:
                    return LogSeverities.Warning;
                default:
                    throw new ArgumentException(xmlSeverityType.ToString());
            }
        }
    }
}
