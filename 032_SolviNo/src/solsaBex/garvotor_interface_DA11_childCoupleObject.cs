/*
 * Object that can be coupled to a DA11 parent. It holds a parent link and an add-to-DA11 flag, and
 * gives its name, information, property data and calculation link. It can set or drop the parent
 * link or the whole couple, and IF_SaveObjectToDA11 writes it out as a quantity object, optionally
 * with a station and a location id.
 */
namespace solsaBex
{
    public interface garvotor_interface_DA11_childCoupleObject
    {
        garvotor_interface_DA11_parentCoupleLink DA11CoupleLink { get; set; }
        bool FlagAddToDA11 { get; set; }

        string IF_GetObjectName();
        string IF_GetObjectInformation();
        lorlaZa.graphicInteractivePropertyDataBase IF_GetPropertyData();
        garvotor_interface_DA11_clsCalculationLink IF_GetCalculationLink();
        void IF_SetParentCoupleLink(isl_interface_DA11_parentCoupleObject coupleObjekt);
        void IF_RemoveParentCoupleLink();
        void IF_RemoveCompleteCoupleLink();
        garvotor_interface_DA11_mengenObj IF_SaveObjectToDA11();
        garvotor_interface_DA11_mengenObj IF_SaveObjectToDA11(double station, string brzOrtID);
    }
}
