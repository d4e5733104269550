using System.Collections.Generic;

namespace easyLC
{
    /// <summary>
    /// Outcome of a licence request, with one status per module where several were requested.
    /// </summary>
    public class LicenceAcquisitionResult
    {
        private readonly List<ModuleStatus> _moduleResults = new List<ModuleStatus>();

        public bool Success { get; set; }
        public string ErrorMessage { get; set; } = string.Empty;

        public IReadOnlyList<ModuleStatus> ModuleResults => _moduleResults.AsReadOnly();

        public void AddModuleResult(ModuleStatus status)
        {
            _moduleResults.Add(status);
        }
    }
}
