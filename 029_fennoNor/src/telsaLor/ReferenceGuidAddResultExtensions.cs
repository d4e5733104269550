/*
 * Counts both a new addition and an already-present entry as a valid add result.
 */
namespace telsaLor
{
    public static class ReferenceGuidAddResultExtensions
    {
        public static bool Valid(this ReferenceGuidAddResult result)
        {
            return result == ReferenceGuidAddResult.Successfull ||
                   result == ReferenceGuidAddResult.AlreadyAdded;
        }
    }
}
