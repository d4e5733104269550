/*
 * Base symbol catalog that carries a catalog name, display text and a global flag. Its virtual
 * hooks return false or null until a subclass overrides them. DrawPreview clears a display list
 * and then draws whatever symbol CreateSymbol yields for a selection.
 */
using System;
using System.Collections.Generic;

using caldero;
using lorlaZa;
using solsaBex;

using fennoNor;

namespace torvaRel
{
    public class CommonDataSymbolCatalogSelection : garvotor_interface_CommonData_SymbolCatalogSelection
    {

        /// <summary>
        /// Defaults to true, so a new catalog passes the tool's default global filter unless a
        /// subclass or caller clears it.
        /// </summary>
        protected bool isGlobal = true;
        private string catalogName = String.Empty;
        private string displayName = String.Empty;

        public CommonDataSymbolCatalogSelection()
        {
        }
        
        public bool IsGlobal { get { return isGlobal; } set { isGlobal = value; } }

        public virtual bool Init()
        {
            return false;
        }

        public override string ToString()
        {
            return this.DisplayName;
        }

        public virtual List<CommonDataSymbolSelection> GetSymbolNames()
        {            
            return(null);
        }

        public virtual CommonDataSymbolEntryBase CreateSymbol(CommonDataSymbolSelection selection)
        {
            return null;
        }

        public string CatalogName { get { return catalogName; } set { catalogName = value; } }
        public string DisplayName { get { return displayName; } set { displayName = value; } }

        public void DrawPreview(CommonDataSymbolSelection selection, localDisplayList GL)
        {
           
            // The list is cleared before the null check, so a selection with no symbol leaves an
            // empty preview rather than the previous drawing.
            GL.Clear();
            
            // --- draw symbol easyGM
            CommonDataSymbolEntryBase symbol=CreateSymbol(selection);
            if (symbol == null)
            {
                return;
            }
            var done = symbol.drawObject(GL);


            return;

        }
    }
}
