/*
 * Holds a reference to the interactive function context that owns it, set through
 * RegisterOwnerFunctionContext.
 */
namespace galvoTo
{
    public class IFToolClassBase
    {
        InteractiveFunctionContext OwnerFunctionContext;

        public IFToolClassBase()
        {
        }

        public void RegisterOwnerFunctionContext(InteractiveFunctionContext context)
        {
            this.OwnerFunctionContext = context;
        }
    }
}
