/*
 * Declares a parameterless callback that returns a boolean result.
 */
namespace galvoTo
{
    public delegate bool PerformFunctionDelegate();
}
