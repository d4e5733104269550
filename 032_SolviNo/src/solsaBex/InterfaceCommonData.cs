/*
 * Provides a process-wide factory slot, preset to a new InterfaceCommonData and replaceable
 * through _Instance, plus a static point-link switch. The switch can be set directly, or saved and
 * restored on a stack so that nested sections can disable it and hand back the earlier state.
 */
using System;
using System.Collections.Generic;
using solvino;
namespace solsaBex
{
    public class InterfaceCommonData : isl_interface_commonData_classFactory
    {
        public InterfaceCommonData()
        {
            
        }

        private static isl_interface_commonData_classFactory _instance = new InterfaceCommonData();

        public static isl_interface_commonData_classFactory _Instance
        {
            get
            {
                return _instance; 
            }
            set
            {
                _instance = value; 
            }

        }
        #region Geometry

        public isl_interface_commonDataBuildingObjectsView2D IF_CreateBuildingObjectsView2D()
        {
            throw new NotImplementedException();
        }

        #endregion

        public static bool IsPointLinkUsageDisabled()
        {
            return _pointLinkUsageDisabled;
        }

        private static bool _pointLinkUsageDisabled = false;


        public static void PointLinkUsageDisabled()
        {
            _pointLinkUsageDisabled = true;
        }

        public static void PointLinkUsageEnabled()
        {
            _pointLinkUsageDisabled = false;
        }

        static Stack<bool> _linkUsageStack = new Stack<bool>();

        /// <summary>
        /// Each push must be matched by a PopLinkUsage call. Starting from false, two pushes leave
        /// the flag true with stack [false, true], and two pops then restore true and then false.
        /// </summary>
        public static void PushAndDisableLinkUsage()
        {
            _linkUsageStack.Push(_pointLinkUsageDisabled);
            _pointLinkUsageDisabled = true;
        }

        public static void PopLinkUsage()
        {
            // With no earlier push the stack is empty, and Stack.Pop throws
            // InvalidOperationException.
            _pointLinkUsageDisabled = _linkUsageStack.Pop();
        }
    }
}
