/*
 * Hands out 2D building-object views as a class factory. The static field initializer builds one
 * instance, and its constructor registers that object both as this class's shared instance and
 * with InterfaceCommonData.
 */
using solsaBex;

namespace torvaRel
{
    public class CommonDataInterface : solsaBex.isl_interface_commonData_classFactory
    {
        public CommonDataInterface()
        {
            // Any later construction replaces both registrations with the newer object.
            _instance = this;

            InterfaceCommonData._Instance = this;
        }

        static CommonDataInterface _instance = new CommonDataInterface();
        public static CommonDataInterface _Instance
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
        /// <see cref="solsaBex.isl_interface_commonData_classFactory"/>
        public isl_interface_commonDataBuildingObjectsView2D IF_CreateBuildingObjectsView2D() { return new calriRo.BuildingObjectsView2D();}
    }
}
