using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace easyLC
{
    /// <summary>
    /// Keeps id and type of the last chosen licence in a JSON file of the configuration folder.
    /// </summary>
    public static class LicenseConfig
    {
        private const string FileName = "LicenseConfig.json";

        private static string FilePath => Path.Combine(WelvaNix.Pfade._Instance._Konfigurationspfad, FileName);

        /// <summary>
        /// A null licence is saved as no licence.
        /// </summary>
        public static void SaveLicenseToJson(LicenseData license)
        {
            LicenseJsonData data = new LicenseJsonData
            {
                LicenceId = license?.LicenceId,
                Type = license?.Type ?? LicenseType.None
            };
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(data, Formatting.Indented), Encoding.UTF8);
        }

        /// <summary>
        /// Without a saved choice the id is null and the type None.
        /// </summary>
        public static (string LicenceId, LicenseType Type) LoadStoredLicense()
        {
            if (!File.Exists(FilePath))
            {
                return (null, LicenseType.None);
            }
            LicenseJsonData data = JsonConvert.DeserializeObject<LicenseJsonData>(File.ReadAllText(FilePath, Encoding.UTF8));
            return data == null ? (null, LicenseType.None) : (data.LicenceId, data.Type);
        }
    }
}
