/*
 * Factory for DA11 objects. It creates calculation links, LV positions, triangles and triangle
 * areas, and child or parent couple links, either empty or already bound to an object. It also
 * adds a list of child links to DA11, runs the post-creation step for a couple object, and adds a
 * volume.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface garvotor_interface_DA11_classFactory
    {
        void IF_CallDummyFunction();
        garvotor_interface_DA11_clsCalculationLink IF_CreateClsCalculationLink();
        garvotor_interface_DA11_lvPosition IF_CreateLvPosition();
        isl_interface_DA11_triangle IF_CreateTriangle();
        isl_interface_DA11_triangleArea IF_CreateTriangleArea();
        garvotor_interface_DA11_childCoupleLink IF_CreateChildCoupleLink();
        garvotor_interface_DA11_childCoupleLink IF_CreateChildCoupleLink(garvotor_interface_DA11_childCoupleObject childObject);
        garvotor_interface_DA11_parentCoupleLink IF_CreateParentCoupleLink();
        garvotor_interface_DA11_parentCoupleLink IF_CreateParentCoupleLink(isl_interface_DA11_parentCoupleObject parentObject);
        void IF_PerformAddToDA11(List<garvotor_interface_DA11_childCoupleLink> linklist);
        void IF_PerformAfterCoupleCreation(garvotor_interface_DA11_childCoupleObject coupleObject);
        /// <summary>
        /// The volume lies between an upper and a lower triangle area with a given thickness and
        /// name; volumePos is its own position, and LvPosList holds further positions.
        /// </summary>
        void IF_AddVolumeObject(isl_interface_DA11_triangleArea upperArea, isl_interface_DA11_triangleArea lowerArea, double thickness, string objectName, garvotor_interface_DA11_lvPosition volumePos, List<garvotor_interface_DA11_lvPosition> LvPosList);
    }
}
