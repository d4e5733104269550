/*
 * Serves as the DA11 class factory through a static slot that, unlike the module slots, starts
 * with a new InterfaceModuleDA11 and can be replaced. Every create, perform and add method throws
 * NotImplementedException. IF_CallDummyFunction returns normally and does nothing.
 */
using System;
using System.Collections.Generic;


namespace solsaBex
{
    public class InterfaceModuleDA11 : garvotor_interface_DA11_classFactory
    {
        public InterfaceModuleDA11()
        {

        }
        /// <summary>
        /// The field initializer runs once, before the type is first used, so _Instance is non-null
        /// unless a caller sets it to null.
        /// </summary>
        private static garvotor_interface_DA11_classFactory _instance = new InterfaceModuleDA11();
        public static garvotor_interface_DA11_classFactory _Instance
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

        public garvotor_interface_DA11_clsCalculationLink IF_CreateClsCalculationLink()
        {
            throw new NotImplementedException();
        }
        public garvotor_interface_DA11_lvPosition IF_CreateLvPosition()
        {
            throw new NotImplementedException();
        }
        public isl_interface_DA11_triangle IF_CreateTriangle()
        {
            throw new NotImplementedException();
        }
        public isl_interface_DA11_triangleArea IF_CreateTriangleArea()
        {
            throw new NotImplementedException();
        }
        public garvotor_interface_DA11_childCoupleLink IF_CreateChildCoupleLink()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Each link creator comes as a pair of overloads: one takes no argument and the other
        /// takes the couple object.
        /// </summary>
        public garvotor_interface_DA11_childCoupleLink IF_CreateChildCoupleLink(garvotor_interface_DA11_childCoupleObject childObject)
        {
            throw new NotImplementedException();
        }
        public garvotor_interface_DA11_parentCoupleLink IF_CreateParentCoupleLink()
        {
            throw new NotImplementedException();
        }

        public garvotor_interface_DA11_parentCoupleLink IF_CreateParentCoupleLink(isl_interface_DA11_parentCoupleObject parentObject)
        {
            throw new NotImplementedException();
        }
        
        public void IF_PerformAddToDA11(List<garvotor_interface_DA11_childCoupleLink> linklist)
        {
            throw new NotImplementedException();
        }
        public void IF_PerformAfterCoupleCreation(garvotor_interface_DA11_childCoupleObject coupleObject)
        {
            throw new NotImplementedException();
        }
        public void IF_CallDummyFunction()
        {
        }

        /// <summary>
        /// LvPosList carries LV positions beside the single volumePos. It uses the same element
        /// type that fills the lists of garvotor_interfaceClass_VolumeInformationLVPos.
        /// </summary>
        public void IF_AddVolumeObject(isl_interface_DA11_triangleArea upperArea, isl_interface_DA11_triangleArea lowerArea, double thickness, string objectName, garvotor_interface_DA11_lvPosition volumePos, List<garvotor_interface_DA11_lvPosition> LvPosList)
        {
            throw new NotImplementedException();
        }
    }
}
