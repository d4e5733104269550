/*
 * Mirrors InternalDataOptionObjekt with the same three values: a checked flag, an enum value and
 * the enumeration's Type. It converts between the two types either for single items or for whole
 * lists. Each conversion builds new objects by plain assignment of the three properties. The list
 * methods keep the input order, return an empty list for an empty input, and throw a
 * NullReferenceException when given a null list because they iterate it with foreach.
 */
using briraTo.DataStructures;
using fennoNor;
using System;
using System.CodeDom;
using System.Collections.Generic;

namespace briraTo.Management
{
    public class ProjektManagementOptionTransfer
    {
        public ProjektManagementOptionTransfer() { }
        public bool Ischecked {get;set;}
        public OwnEnumValue enumObject {get;set;}
        /// <summary>
        /// Kept beside enumObject and copied unchanged in both directions of the conversion.
        /// </summary>
        public Type typeOfEnumeration { get; set; }

        public InternalDataOptionObjekt GetThisAsInternalDataOptionObjekt()
        {
            return new InternalDataOptionObjekt()
            {
                enumObject = this.enumObject,
                Ischecked = this.Ischecked,
                typeOfEnumeration = this.typeOfEnumeration 
            };
        }

        /// <summary>
        /// Produces one InternalDataOptionObjekt per entry, in the same order as the input list.
        /// </summary>
        public static List<InternalDataOptionObjekt> GetThisListAsInternalDataOptionObjektList(List<ProjektManagementOptionTransfer> optionTransferList)
        {
            List<InternalDataOptionObjekt> returnList = new List<InternalDataOptionObjekt>();
            foreach (var item in optionTransferList)
            {
                returnList.Add(item.GetThisAsInternalDataOptionObjekt());
            }
            return returnList;
        }

        internal static ProjektManagementOptionTransfer ImportInternalDataOptionObjekt(InternalDataOptionObjekt optionItem)
        {
            return new ProjektManagementOptionTransfer()
            {
                enumObject = optionItem.enumObject,
                Ischecked = optionItem.Ischecked ,
                typeOfEnumeration = optionItem.typeOfEnumeration
            };
        }

        /// <summary>
        /// Counterpart of the list export. It rebuilds the transfer objects entry by entry, so
        /// exporting a list and importing it again gives the same three values per item.
        /// </summary>
        internal static List<ProjektManagementOptionTransfer> ImportListInternalDataOptionObjekt(List<InternalDataOptionObjekt> optionItemList)
        {
            List<ProjektManagementOptionTransfer> returnList = new List<ProjektManagementOptionTransfer>();
            foreach (var item in optionItemList)
            {
                returnList.Add(ImportInternalDataOptionObjekt(item));
            }
            return returnList;
        }
    }
}
