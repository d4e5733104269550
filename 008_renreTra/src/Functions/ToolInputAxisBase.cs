/*
 * Empty base between ToolBaseClass and the axis input tools; it adds no behavior.
 */
namespace renreTra.Functions
{
    public class ToolInputAxisBase : ToolBaseClass
    {
        public ToolInputAxisBase() : base()
        { 
        }
    }
}
