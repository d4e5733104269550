/*
 * An immutable outcome of a licence check: a validity flag, a message, an error category and,
 * optionally, the licence it concerns; License stays null when none is passed.
 */
namespace easyLC
{
    public class LicenseCheckResult
    {
        public bool IsValid { get; }
        public string Message { get; } = string.Empty;
        public LicenseData License { get; }
        public LicenseErrorType ErrorType { get; }

        public LicenseCheckResult(bool isValid, string message, LicenseErrorType errorType, LicenseData license = null)
        {
            IsValid = isValid;
            Message = message;
            ErrorType = errorType;
            License = license;
        }
    }
}
