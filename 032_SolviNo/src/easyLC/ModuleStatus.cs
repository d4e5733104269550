/*
 * Carries one module's request result as four values that the constructor fixes and that cannot
 * change afterwards.
 */
namespace easyLC
{
    /// <summary>
    /// Outcome of the licence request for one module.
    /// </summary>
    public class ModuleStatus
    {
        /// <summary>
        /// Stores each argument as given, without checks, so null names or messages pass through.
        /// </summary>
        public ModuleStatus(string featureId, string moduleName, bool success, string message)
        {
            FeatureId = featureId;
            ModuleName = moduleName;
            Success = success;
            Message = message;
        }

        public string FeatureId { get; }
        public string ModuleName { get; }
        public bool Success { get; }
        public string Message { get; }
    }
}
