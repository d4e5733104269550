using System;
using Newtonsoft.Json;

namespace easyLC
{
    /// <summary>
    /// One licensable module: its feature id, its name and the seat counts a licence holds for it.
    /// Two instances are equal when their feature ids are equal, so a module read from a licence
    /// finds the registry entry of the same module.
    /// </summary>
    public class ModuleInfo
    {
        public ModuleInfo()
        {
        }

        public ModuleInfo(string featureId, string moduleName, string moduleDescription)
        {
            FeatureId = featureId;
            ModuleName = moduleName;
            ModuleDescription = moduleDescription;
        }

        public string FeatureId { get; set; }
        public string ModuleName { get; set; }
        public string ModuleDescription { get; set; }

        public int TotalSeats { get; set; }
        public int OccupiedSeats { get; set; }
        public int AvailableSeats { get; set; }

        public bool IsActive { get; set; }
        public bool IsDetachable { get; set; }
        public bool IsDetached { get; set; }
        public DateTime? DetachedUntil { get; set; }

        /// <summary>
        /// True for modules that can take over objects through the exchange file.
        /// </summary>
        [JsonIgnore]
        public bool HasCommandLine { get; set; }

        /// <summary>
        /// Caption of the module in the module gallery, e.g. "easyKM".
        /// </summary>
        [JsonIgnore]
        public string Text => ModuleName;

        /// <summary>
        /// Module name and description, e.g. "easyKM - Kanal".
        /// </summary>
        [JsonIgnore]
        public string Name => ModuleName + " - " + ModuleDescription;

        public override bool Equals(object obj)
        {
            return obj is ModuleInfo other && other.FeatureId == FeatureId;
        }

        public override int GetHashCode()
        {
            return FeatureId == null ? 0 : FeatureId.GetHashCode();
        }

        public override string ToString()
        {
            return ModuleName;
        }
    }
}
