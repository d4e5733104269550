/*
 * Routes highlight requests to a graphic data source module picked by a fallback chain. An
 * explicitly passed context wins. Otherwise the current project module's GC is used, or the base
 * module instance's GC when no project module is current. Every public method first resolves that
 * module through GetCurrentGI and then forwards one call to it.
 */
using lorlaZa;
using caltaBex;
using System.Collections.Generic;

namespace lorsaTra.Common
{
    public static class CommonDisplayFunctions
    {
        /// <summary>
        /// Fallback order: a non-null GC gives its UsedDataSourceModule; otherwise the current
        /// project module's GC is used; when no module is current, the base module instance is cast
        /// to ModuleBase and its GC is used.
        /// </summary>
        static graphicDataSourceModule GetCurrentGI(graphicInteractiveContext GC)
        {
            if (GC != null)
                return GC.UsedDataSourceModule;

            if (projectManagermentInterface._Instance.CurrentModule == null)
                return ((ModuleBase)ixderen.baseModuleInterface._Instance).GC;

            return projectManagermentInterface._Instance.CurrentModule.GC;
        }


        public static void HightlightObject(global::System.Object obj, bool standardMode = false, graphicInteractiveContext GC = null, bool clearTGL = true)
        {
            GetCurrentGI(GC).HighlightObject(obj, false, standardMode, clearTGL);
        }

        public static void HightlightObjectWithoutBlur(global::System.Object obj, bool standardMode = false, graphicInteractiveContext GC = null, bool clearTGL = true)
        {
            GetCurrentGI(GC).HighlightObject(obj, false, standardMode, clearTGL);
        }

        public static void HightlightObjects(List<global::System.Object> objlist, graphicInteractiveContext GC = null)
        {
            GetCurrentGI(GC).HighlightObjects(objlist, true, false, true);
        }

        public static void UnhightlightAll(graphicInteractiveContext GC = null)
        {
            GetCurrentGI(GC).UnhightlightAll();
        }
    }
}
