/*
 * Holds the clear text, cipher text, status and Hasp handle for a dongle operation, and builds
 * random 16-character clear texts, with each character drawn from a fixed character set using
 * cryptographic random bytes.
 */
using Aladdin.HASP;

namespace easyLC
{
    public class DongleFeature
    {
        public string intermediateString = "";
        private string clearText = "";
        private string cypherText = "";
        private HaspStatus status;
        private Hasp hasp;

        public DongleFeature()
        {
        }

        public string ClearText
        {
            get { return clearText; }
            set { clearText = value; }
        }
        public string CypherText
        {
            get { return cypherText; }
            set { cypherText = value; }
        }
        public Hasp Hasp
        {
            get { return hasp; }
            set { hasp = value; }
        }
        public HaspStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public string generateRandomClearText()
        {
            var chars = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(39313);
            var stringChars = new char[16];
            // Four random bytes per character, so each character is chosen from its own 32-bit
            // unsigned value.
            var randomBytes = new byte[4 * stringChars.Length];
            using (var random = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                random.GetBytes(randomBytes);
            }

            for (int i = 0; i < stringChars.Length; i++)
            {
                // Reads bytes 4*i to 4*i+3 as a UInt32 and takes it modulo the set length, so with
                // a 62-character set a value of 130 picks index 6.
                stringChars[i] = chars[(int)(System.BitConverter.ToUInt32(randomBytes, 4 * i) % (uint)chars.Length)];
            }
            var finalString = new string(stringChars);
            return finalString;
        }

    }
}
