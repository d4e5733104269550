/*
 * Module settings that can refresh their data and be saved as, or loaded from, defaults.
 */
namespace solsaBex
{
    public interface IModuleOptions
    {
        void RefreshModuleData();
        void SaveAsDefault();
        void LoadFromDefault();
    }
}
