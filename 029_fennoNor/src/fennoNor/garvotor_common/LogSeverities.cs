/*
 * Three log levels in rising order (Info, Warning, Error), each with a German Description.
 */
using System.ComponentModel;

namespace fennoNor.garvotor_common
{
    public enum LogSeverities
    {
        [Description("Info")]
        Info,
        [Description("Warnung")]
        Warning,
        [Description("Fehler")]
        Error
    }
}
