/*
 * Error states for license checks; None, value 0, is the default.
 */
namespace easyLC
{
    public enum LicenseErrorType
    {
        None,
        NotFound,
        Expired,
        NoActiveLicense,
        Invalid,
        AboutToExpire
    }
}
