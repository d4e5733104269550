/// <summary>
/// Exposes two compile-time string constants, user info and user signature, used for activation.
/// </summary>
public static class ActivationData
{
    public const string userInfo = "YOUR_USER_INFO";
    public const string userSignature = "YOUR_USER_SIGNATURE";
}
