/*
 * Value holder that names one symbol within a catalog. The one-argument constructor sets the
 * symbol name and the display name to the same text, and ToString shows the display name.
 */
using System;

using caldero;
using solsaBex;

namespace torvaRel
{    
    public class CommonDataSymbolSelection : garvotor_interface_CommonData_SymbolSelection
    {
        private string symbolName = String.Empty;
        private string displayName = String.Empty;

        public CommonDataSymbolSelection() { }
        
        public CommonDataSymbolSelection(string name)
        {
            this.symbolName = name;
            this.displayName = name;
        }

        public string SymbolName { get { return symbolName; } set { symbolName = value; } }
        public string DisplayName { get { return displayName; } set { displayName = value; } }

        public override string ToString()
        {
            return DisplayName;
        }

    }

}
