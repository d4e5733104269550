namespace easyLC
{
    /// <summary>
    /// Content of a licence file: the encrypted licence and the signature over it, both Base64.
    /// </summary>
    public class SignedLicense
    {
        public string EncryptedData { get; set; }
        public string Signature { get; set; }
    }
}
