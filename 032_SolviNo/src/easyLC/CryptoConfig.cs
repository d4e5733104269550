namespace easyLC
{
    /// <summary>
    /// Key for checking the signature of licence files. The maker's public key is not part of the
    /// project and no key is made here, so no licence file passes the signature check.
    /// </summary>
    public static class CryptoConfig
    {
        public const string PublicKey = "";
    }
}
