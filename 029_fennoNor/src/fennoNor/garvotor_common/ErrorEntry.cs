/*
 * Defines an immutable error record that pairs a severity level with a message and an optional
 * source object.
 */
namespace fennoNor.garvotor_common
{
    #region Enumeration
    public enum ErrorSeverities
    {
        [System.ComponentModel.Description("Info")]
        Info,
        [System.ComponentModel.Description("Warnung")]
        Warning,
        [System.ComponentModel.Description("Fehler")]
        Error
    }
    #endregion

    #region Klasse ErrorEntry
    public sealed class ErrorEntry
    {
        #region Konstruktor
        public ErrorEntry(ErrorSeverities errorSeverity, string message, object source = null)
        {
            ErrorSeverity = errorSeverity;
            // A null message is stored as an empty string, so Message is never null.
            Message = message ?? string.Empty;
            // Source may stay null when the caller passes none.
            Source = source;
        }
        #endregion

        #region Properties
        public ErrorSeverities ErrorSeverity { get; }
        public string Message { get; }
        public object Source { get; }
        #endregion
    }
    #endregion
}
