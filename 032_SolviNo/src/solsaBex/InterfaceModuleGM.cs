/*
 * Holds a static slot for the GM module interface, null until assigned, and implements its object,
 * couple-mode and DA11 members. Each of these members throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using solvino;
using telsaLor;

namespace solsaBex
{
    public class InterfaceModuleGM : garvotor_interface_moduleGM
    {
        private static garvotor_interface_moduleGM _instance;
        public InterfaceModuleGM()
        {
        }
        public static garvotor_interface_moduleGM _Instance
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


        #region Basis
        public void IF_CallReloadGroupControl()
        {
            throw new NotImplementedException();
        }
        public garvotor_interface_gmObjectLink IF_CreateObjectLink()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// This overload of the parameterless IF_CreateObjectLink takes the object to link.
        /// </summary>
        public garvotor_interface_gmObjectLink IF_CreateObjectLink(garvotor_interface_gmObjectBase gmobj)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// The signature matches IF_PerformAddToDA11 on InterfaceModuleDA11, so callers pass the
        /// same list of child couple links to either.
        /// </summary>
        public void IF_PerformAddToDA11(List<garvotor_interface_DA11_childCoupleLink> linklist)
        {
            throw new NotImplementedException();
        }
        public void IF_RegisterModule()
        {
            throw new NotImplementedException();
        }
        public garvotor_interface_DA11_mengenObj IF_SaveSingleObjectToDA11(garvotor_interface_gmObjectBase gmobj, string secondname)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// onlyVisible defaults to false. The default is compiled into each call site, so changing
        /// it reaches callers only after they are recompiled.
        /// </summary>
        public List<garvotor_interface_gmObjectBase> IF_GetCompleteObjectList(bool onlyVisible = false)
        {
            throw new NotImplementedException();
        }

        public List<garvotor_interface_gmObjectBase> IF_GetActiveObjectList()
        {
            throw new NotImplementedException();
        }
        public garvotor_interface_gmObjectBase IF_CreateObjektByPolyline3D(GeometrieManager.GeoObjectPolyline3D myLine)
        {
            throw new NotImplementedException();
        }

        public garvotor_interface_gmObjectBase IF_GetSelectedObjekt()
        {
            throw new NotImplementedException();
        }

        public void IF_ResetNewFunction()
        {
            throw new NotImplementedException();
        }

        public void IF_CallObjectCreation()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This overload takes a parent couple object, the same type that IF_StartCoupleMode
        /// receives.
        /// </summary>
        public void IF_CallObjectCreation(isl_interface_DA11_parentCoupleObject coupleObject)
        {
            throw new NotImplementedException();
        }

        public void IF_PerformGeometryChange(garvotor_interface_gmObjectBase gmObject)
        {
            throw new NotImplementedException();
        }

        public void IF_PerformPositionChange(garvotor_interface_gmObjectBase gmObject)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// IF_StartCoupleMode takes the couple object, while IF_StopCoupleMode takes no argument.
        /// </summary>
        public void IF_StartCoupleMode(isl_interface_DA11_parentCoupleObject coupleObject)
        {
            throw new NotImplementedException();
        }

        public void IF_StopCoupleMode()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
