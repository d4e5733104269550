/*
 * Builds a flat, static list of checkable entries for the extra positions of the objects currently
 * in the navigation filter, and writes a check state back onto the wrapped model object.
 * fillfilterList must run first, because setChecked only finds entries that are in filterList. The
 * export flag lives on the manhole position, connection object or DA11 link itself, not on the
 * entry.
 */
using System.Collections.Generic;
using solsaBex;
using fennoNor;

namespace WeldeLin
{
    public static class extraPosFilterTool
    {
        public static List<extraPosType> filterList = new List<extraPosType>();


        /// <summary>
        /// Rebuilds from scratch in a fixed order: manhole extra positions, connection extra
        /// objects, then DA11 links of pipes and then of connections. Every name uses the suffix "
        /// for pipe: " followed by the owner's text, for manholes and connections as well.
        /// </summary>
        public static void fillfilterList()
        {
            filterList.Clear();

            extraPosManholeType epmType = null;

            foreach (GarvotorSchacht schacht in clsNavigationToolPipe.FilterListManhole)
            {
                // Manholes without a MepContainer contribute no entries.
                if (schacht.MepContainer != null)
                {
                    foreach (manholeExtraPosition mEP in schacht.MepContainer.posList)
                    {
                        epmType = new extraPosManholeType();
                        epmType.embeddedType = mEP;
                        epmType.name = mEP.ToString() + " for pipe: " + schacht.ToString();
                        filterList.Add(epmType);
                    }
                }
            }

            extraPosConnType epcType = null;

            foreach (GarvotorHausanschluss conn in clsNavigationToolPipe.FilterListConn)
            {
                foreach (connectorObjects connex in conn.extraObjects.ObjectList)
                {
                    epcType = new extraPosConnType();
                    epcType.embeddedType = connex;
                    epcType.name = connex.ToString() + " for pipe: " + conn.ToString();
                    filterList.Add(epcType);
                }
            }

            extraPosGMType epgType = null;

            foreach (GarvotorHaltung pipe in clsNavigationToolPipe.FilterListPipe)
            {
                foreach (isl_interface_DA11_stationedChildCoupleLinkContainer GMlink in pipe.DA11Links)
                {
                    epgType = new extraPosGMType();
                    epgType.embeddedType = GMlink;
                    epgType.name =  GMlink.ToString() + " for pipe: " + pipe.ToString();

                    filterList.Add(epgType);
                }
            }
            foreach (GarvotorHausanschluss conn in clsNavigationToolPipe.FilterListConn)
            {
                foreach (isl_interface_DA11_stationedChildCoupleLinkContainer GMlink in conn.DA11Links)
                {
                    epgType = new extraPosGMType();
                    epgType.embeddedType = GMlink;
                    epgType.name = GMlink.ToString() + " for pipe: " + conn.ToString();
                    filterList.Add(epgType);
                }
            }
        }

        /// <summary>
        /// Matching uses Equals, which extraPosType does not override, so only the same entry
        /// instance matches. The loop continues over the whole list after a hit.
        /// </summary>
        public static void setChecked(extraPosType extType, bool isChecked)
        {
            foreach (extraPosType locType in filterList)
            {
                if (locType.Equals(extType))
                {
                    // Each entry kind writes the flag to its own wrapped object. A GM link entry's
                    // object must be a garvotor_interface_DA11_childCoupleLinkContainer for the
                    // cast to succeed.
                    if (locType is extraPosManholeType)
                    {
                        ((extraPosManholeType)locType).embeddedType.isExport = isChecked;
                    }
                    else if (locType is extraPosConnType)
                    {
                        ((extraPosConnType)locType).embeddedType.isExport = isChecked;
                    }
                    else if (locType is extraPosGMType)
                    {
                        ((garvotor_interface_DA11_childCoupleLinkContainer)((extraPosGMType)locType).embeddedType).IF_SetIsExport(isChecked);
                    }
                }
            }
        }



    }

    /// <summary>
    /// Base entry displayed by its name; the subclasses add the wrapped object.
    /// </summary>
    public class extraPosType
    {
        public string name = "";
        public override string ToString()
        {
            return name;
        }
    }
    public class extraPosManholeType : extraPosType
    {
        public manholeExtraPosition embeddedType;
    }
    public class extraPosConnType : extraPosType
    {
        public connectorObjects embeddedType;
    }

    public class extraPosGMType : extraPosType
    {
        public isl_interface_DA11_stationedChildCoupleLinkContainer embeddedType;
    }

}
