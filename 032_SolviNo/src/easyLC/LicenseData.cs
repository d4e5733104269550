using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace easyLC
{
    /// <summary>
    /// One licence with its modules, as read from a signed licence file or from a dongle. Provider
    /// is the provider that supplied the licence; it is not part of the file.
    /// </summary>
    public class LicenseData
    {
        public string LicenceId { get; set; }
        public LicenseType Type { get; set; } = LicenseType.None;
        public string HwId { get; set; }
        public DateTimeOffset? ExpiresAt { get; set; }
        public int MaxMajorVersion { get; set; }
        public bool IsValid { get; set; }
        public string InvalidMessage { get; set; }
        public List<ModuleInfo> Modules { get; set; } = new List<ModuleInfo>();

        [JsonIgnore]
        public ILicenceProvider Provider { get; set; }

        public void AddModule(ModuleInfo module)
        {
            Modules.Add(module);
        }
    }
}
