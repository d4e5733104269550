/*
 * Constructing any module function registers it with the shared cadModuleInteractiveTool, whose
 * selection routines use that function's interactive context.
 */
using galvoTo;
using fennoNor;

namespace lorlaVex.FUNCTIONS
{
    /// <summary>
    /// Basisklasse aller Adapterfunktionen
    /// </summary>
    public class CadModuleFunctionBaseClass : InteractiveFunctionBase
    {

        public CadModuleFunctionBaseClass()
        {
            cadModuleInteractiveTool._Instance.SetCurrentFunctionObject(this);
        }
    }
}
