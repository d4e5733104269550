/*
 * Hook that receives the CpixmlExportTool for a post-processing pass.
 */
namespace solsaBex
{
    public interface ICpixmlExportPostProcessor
    {
        void PostProcess(prirozo.CpixmlExportTool tool);
    }
}
