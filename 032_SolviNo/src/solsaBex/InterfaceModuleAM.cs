/*
 * Holds a static slot for the AM module interface, null until assigned, and implements that
 * interface's axis and gradient members, each of which throws NotImplementedException.
 */
using System;
using System.Collections.Generic;

namespace solsaBex
{
    public class InterfaceModuleAM : garvotor_interface_moduleAM
    {
        private static garvotor_interface_moduleAM _instance;
        public InterfaceModuleAM()
        {

        }
        public static garvotor_interface_moduleAM _Instance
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

        public void IF_RegisterModule()
        {
            throw new NotImplementedException();
        }

        #region garvotor_interface_moduleAM

        /// <summary>
        /// The declared IReadOnlyList return type offers callers no Add or Remove.
        /// </summary>
        public IReadOnlyList<IAxisObject> GetAxisList()
        {
            throw new NotImplementedException();
        }
        public bool IF_DeleteAxisTrackWidthItemByLine(string lineName, string LinegroupName)
        {
            throw new NotImplementedException();
        }

        #region Gradientsystem
        public garvotor_interface_AxisGradient IF_CreateAxisGradient()
        {
            throw new NotImplementedException();
        }
        #endregion
        #endregion
    }
}
