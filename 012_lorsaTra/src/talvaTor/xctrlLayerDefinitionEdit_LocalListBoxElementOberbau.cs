/*
 * A list-box entry that carries one layer definition, and passes emptyMacro to its base so the
 * placeholder entry can be marked.
 */
using torviVik;
using solsaBex;

namespace talvaTor
{
    public partial class xctrlLayerDefinitionEdit
    {
        private class LocalListBoxElementOberbau : LocalListBoxElement
        {
            /// <summary>
            /// The default instance is replaced by the constructor argument, so Macro returns
            /// exactly what was passed in.
            /// </summary>
            private garvotor_interface_oberbauten3D_oberbau internalMacro = new GARVOTOR_Oberbau();

            public garvotor_interface_oberbauten3D_oberbau Macro => internalMacro;

            public LocalListBoxElementOberbau(garvotor_interface_oberbauten3D_oberbau macro, bool emptyMacro = false)
                : base(emptyMacro)
            {
                internalMacro = macro;
            }
        }
    }
}
