/*
 * Keeps one shared list of symbol catalogs and answers lookups over it.
 * PerformStandardRegistration rebuilds the list from the built-in easyGMSymbolLib plus the CAD
 * module's catalogs. AddLocalRegistration appends the module's local catalogs and must run after
 * the standard pass, because that pass clears the list. Queries filter by each catalog's IsGlobal
 * flag, and symbol paths take the form catalog name, backslash, symbol name, which
 * CreateReferenceByGlobalSymbolPath splits apart again to build a reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;

using caldero;
using lorlaZa;
using solsaBex;

using fennoNor;
using caltaBex;

namespace torvaRel
{
    public class CommonDataSymbolCatalogSelectionTool
    {
        #region constructor
        
        public CommonDataSymbolCatalogSelectionTool()
        {

        }

        /// <summary>
        /// Created once by the static initializer and reached through _Instance, while the public
        /// constructor still allows separate instances with their own lists.
        /// </summary>
        private static CommonDataSymbolCatalogSelectionTool _instance = new CommonDataSymbolCatalogSelectionTool();
        public static CommonDataSymbolCatalogSelectionTool _Instance { get { return _instance;} }        
        #endregion

        private List<CommonDataSymbolCatalogSelection> catalogList = new List<CommonDataSymbolCatalogSelection>();


        /// <summary>
        /// There is no duplicate check, so registering the same catalog twice lists it twice.
        /// </summary>
        public void RegisterCatalog(CommonDataSymbolCatalogSelection catalog)
        {
            catalogList.Add(catalog);
        }

        public void PerformStandardRegistration()
        {
            catalogList.Clear();
            CommonDataSymbolCatalogSelection catEasyGM = new easyGMSymbolLib();
            RegisterCatalog(catEasyGM);
            
       

            // Without a CAD module, only the built-in catalog is registered.
            if (InterfaceModuleCAD.Instance != null)
            {
                var catSelectionList = InterfaceModuleCAD.Instance.IF_GetCatalogList();
                foreach (var catSel in catSelectionList)
                {
                    // The explicit cast throws InvalidCastException if the module returns an entry
                    // that is not a CommonDataSymbolCatalogSelection.
                    CommonDataSymbolCatalogSelection csel = (CommonDataSymbolCatalogSelection)catSel;
                    RegisterCatalog(csel);
                }
            }
        }


        public void AddLocalRegistration()
        {
            if (InterfaceModuleCAD.Instance != null)
            {
                var catSelectionList = InterfaceModuleCAD.Instance.IF_GetLocalCatalogList();
                foreach (var catSel in catSelectionList)
                {
                    CommonDataSymbolCatalogSelection csel = (CommonDataSymbolCatalogSelection)catSel;
                    RegisterCatalog(csel);
                }
            }
        }

        	
        public List<CommonDataSymbolCatalogSelection> GetCompleteCatalogList()
        {
            // Returns the live list itself, so changes a caller makes to it alter the registry.
            return catalogList;
        }

        public List<CommonDataSymbolCatalogSelection> GetCatalogList(bool isGlobal=true)
        {
            // Matches the flag exactly: passing false yields only catalogs whose IsGlobal is
            // false, not all catalogs.
            List<CommonDataSymbolCatalogSelection> outCat = catalogList.Where(catalog => catalog.IsGlobal == isGlobal).ToList();		
            return outCat;
        }


        public List<CommonDataSymbolCatalogSelection> GetUICatalogList(bool allowLocals=false)
        {
            List<CommonDataSymbolCatalogSelection> outCat = new List<CommonDataSymbolCatalogSelection>();	
            List<CommonDataSymbolCatalogSelection> complete = null;
            if (allowLocals)
            {
                complete = GetCompleteCatalogList();
            }
            else
            {
                complete = GetCatalogList();
            }

            // Remove easyGM Builtin - Symbols from CatalogList
            foreach (CommonDataSymbolCatalogSelection catalog in complete)
            {
                // The filter is by type, so subclasses of easyGMSymbolLib are dropped too.
                if (catalog is easyGMSymbolLib)
                {
                    continue;
                }
                    outCat.Add(catalog);
            }
            return(outCat);
        }


        public List<string> GetGlobalSymbolNames()
        {
            List<string> names = new List<string>();
            foreach (CommonDataSymbolCatalogSelection catalog in GetCatalogList(true))
            {
                foreach (CommonDataSymbolSelection symbol in catalog.GetSymbolNames())
                {
                    // For example, catalog A and symbol B give A\B, the form
                    // CreateReferenceByGlobalSymbolPath parses.
                    string name = catalog.CatalogName  + "\\" + symbol.SymbolName;
                    names.Add(name);

                }
            }
            return(names);
        }

        public List<string> GetGlobalUISymbolNames()
        {
            List<string> names = new List<string>();
            foreach (CommonDataSymbolCatalogSelection catalog in GetUICatalogList())
            {
                foreach (CommonDataSymbolSelection symbol in catalog.GetSymbolNames())
                {
                    string name = catalog.CatalogName + "\\" + symbol.SymbolName;
                    names.Add(name);

                }
            }
            return (names);
        }

        public CommonDataSymbolCatalogSelection GetCatalogByName(string name, bool searchGlobal = true)
        {
            CommonDataSymbolCatalogSelection cat = null;
            foreach(CommonDataSymbolCatalogSelection catalog in GetCatalogList(searchGlobal))
            {
                // String.CompareTo compares using the current culture; the first catalog that
                // compares equal is returned, and null if none does.
                if (catalog.CatalogName.CompareTo(name) == 0)
                {
                    cat = catalog;
                    break;
                }
            }
            return cat;
        }

        public CommonDataSymbolReference CreateReferenceByGlobalSymbolPath(string path)
        {
            // The current master project's symbol list is the list that the created symbol is
            // merged into.
            return CreateReferenceByGlobalSymbolPath(path, projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.SymboleList);
        }

        public CommonDataSymbolReference CreateReferenceByGlobalSymbolPath(string path, List<CommonDataSymbolEntryBase> parentSymboleList)
        {
            CommonDataSymbolReference reference = new CommonDataSymbolReference();
            string[] parts = path.Split('\\');
            // A path such as A\B yields two parts; any other count, for example A or A\B\C,
            // returns a reference with no symbol set. An unknown catalog name also leaves it
            // empty, because a null catalog is ignored.
            if (parts.Length == 2)
            {
                CommonDataSymbolCatalogSelection catalog=GetCatalogByName(parts[0], true);
                CommonDataSymbolSelection symbol = new CommonDataSymbolSelection(parts[1]);
                reference.SetSymbolDefinition(catalog, symbol, parentSymboleList);
            }
            return(reference);
        }
    }
}
