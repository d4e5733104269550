/*
 * Holds one named view of attributes as a list that pairs each attribute, identified by an
 * enumeration type and value, with its checked state and its detail, overview and additional view
 * flags. Entries are found by building a temporary InternalDataOptionObjekt from type and value
 * and comparing it with Equals; the two save methods update the first match or append a new entry.
 * The read methods collect the checked attributes as transfer objects or filter them by view flag.
 * After loading, removeNullDataFromList drops entries that lack a type or value, and deepCloneCopy
 * returns a copy made by SerializationTool.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Xml.Linq;
using briraTo.Interfaces;
using briraTo.Management;
using caldero;
using fennoNor;

namespace briraTo.DataStructures
{
    /// <summary>
    /// hilfsklasse - beinhaltet einen Übersichtsview vom Fachkonzept (z.B. FertigteilbauView)
    /// </summary>
    public class PredefinedAttributeView : SerializationInterface, garvotor_interface_aufmassassistent_IdentifikationsNummer
    {
        /// <summary>
        /// Stays Guid.Empty after the parameterless constructor until serialization fills it, while
        /// the named constructor assigns a new Guid; IF_GetID reports this value.
        /// </summary>
        private Guid myID;
        private List<OptionAttributeAdditionalInformation> internalAttributWithAdditionalInformationList = new List<OptionAttributeAdditionalInformation>();
        private string displayname = string.Empty;
        public PredefinedAttributeView() { }

        public PredefinedAttributeView(String name)
        {
            this.myID = Guid.NewGuid();
            this.displayname = name;
        }

        public string Displayname { get => displayname; set => displayname = value; }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                // Within version 1 the display name, the ID and the list are handled in this
                // order, and each returned value is written back into its field.
                this.displayname = cb.AddString(this.displayname);
                this.myID = cb.AddGUID(this.myID);

                cb.AddGenericObjectList(this.internalAttributWithAdditionalInformationList);
            }
        }
        public void GetListItem()
        {

        }
        public void editElement()
        {
        }


        public Guid IF_GetID()
        {
            return this.myID;
        }
        public override string ToString()
        {
            return displayname;
        }
        #region internalAPI

        /// <summary>
        /// Scans the list in order and stops at the first entry whose attribute Equals a temporary
        /// object built from type and value, with Ischecked left at its default. On a match the
        /// stored flags object itself is returned, so changing it changes the view. Otherwise a new
        /// object with all flags false is handed out and the method returns false.
        /// </summary>
        internal bool LoadAdditionalinformationFocusedAttribute(OwnEnumValue enumValue, Type typeEnum, out PredefinedAttributeViewAdditionalInformation predefinedAttributeViewAdditionalInformation)
        {
            InternalDataOptionObjekt buildedTempObject = new InternalDataOptionObjekt()
            {
                typeOfEnumeration = typeEnum,
                enumObject = enumValue
            };

            foreach (OptionAttributeAdditionalInformation item in this.internalAttributWithAdditionalInformationList)
            {
                if (item.InternalDataOption.Equals(buildedTempObject))
                {
                    predefinedAttributeViewAdditionalInformation = item.Additionalinformation;
                      
                    return true;
                }
            }
            predefinedAttributeViewAdditionalInformation = new PredefinedAttributeViewAdditionalInformation();
            
            return false;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it first; unchecked entries are skipped,
        /// and only type and value are copied into each transfer object.
        /// </summary>
        internal void getCheckedNodesTagInList(List<ProjektManagementOptionTransfer> loadedCheckedNodes)
        {
            foreach (OptionAttributeAdditionalInformation item in this.internalAttributWithAdditionalInformationList)
            {
                if (item.InternalDataOption.Ischecked)
                {
                    ProjektManagementOptionTransfer temp = new ProjektManagementOptionTransfer()
                    {
                        typeOfEnumeration = item.InternalDataOption.typeOfEnumeration,
                        enumObject = item.InternalDataOption.enumObject
                    };
                    loadedCheckedNodes.Add(temp);
                }
            }
        }
        public bool ViewHasCheckedItems()
        {
            // True as soon as any entry is checked; an empty list gives false.
            return this.internalAttributWithAdditionalInformationList.FindAll(x => x.InternalDataOption.Ischecked).Count != 0;

        }
        /// <summary>
        /// Returns the stored attribute objects of entries that are both checked and marked for the
        /// detail view; an entry marked for several views shows up in each matching list.
        /// </summary>
        public List<InternalDataOptionObjekt> GetAllDetailViewAttributeAsList()
        {
            List<InternalDataOptionObjekt> searchedLIST = new List<InternalDataOptionObjekt>();
            foreach (OptionAttributeAdditionalInformation item in this.internalAttributWithAdditionalInformationList)
            {
                if (item.InternalDataOption.Ischecked)
                {
                    if (item.Additionalinformation.IsDetailView)
                    {
                        searchedLIST.Add(item.InternalDataOption);
                    }
                }
            }
            return searchedLIST;
        }

        /// <summary>
        /// Same filter as the detail list, but it tests IsOverviewView.
        /// </summary>
        public List<InternalDataOptionObjekt> GetAllOverviewViewAttributeAsList()
        {
            List<InternalDataOptionObjekt> searchedLIST = new List<InternalDataOptionObjekt>();
            foreach (OptionAttributeAdditionalInformation item in this.internalAttributWithAdditionalInformationList)
            {
                if (item.InternalDataOption.Ischecked)
                {
                    if (item.Additionalinformation.IsOverviewView)
                    {
                        searchedLIST.Add(item.InternalDataOption);
                    }
                }
            }
            return searchedLIST;
        }
        /// <summary>
        /// Same filter again, this time on IsAdditionalView.
        /// </summary>
        public List<InternalDataOptionObjekt> GetAllAdditionalViewAttributeAsList()
        {
            List<InternalDataOptionObjekt> searchedLIST = new List<InternalDataOptionObjekt>();
            foreach (OptionAttributeAdditionalInformation item in this.internalAttributWithAdditionalInformationList)
            {
                if (item.InternalDataOption.Ischecked)
                {
                    if (item.Additionalinformation.IsAdditionalView)
                    {
                        searchedLIST.Add(item.InternalDataOption);
                    }
                }
            }
            return searchedLIST;
        }




        /// <summary>
        /// Always returns true. If an entry Equals the temporary object built from type, value and
        /// checked state, its attribute is replaced by that object and its flags object by the
        /// caller's instance, which is kept by reference. Otherwise a new entry is appended, and
        /// its flags are copied from the argument into its own object, so later changes to the
        /// argument do not reach it. The flags argument is dereferenced in that branch and must not
        /// be null.
        /// </summary>
        internal bool SaveAttributeAndAdditionalInformation(OwnEnumValue enumValue, Type typeEnum, bool isChecked, PredefinedAttributeViewAdditionalInformation predefinedAttributeViewAdditionalInformation)
        {
            InternalDataOptionObjekt buildedTempObject = new InternalDataOptionObjekt()
            {
                typeOfEnumeration = typeEnum,
                enumObject = enumValue,
                Ischecked = isChecked
            };

            foreach (OptionAttributeAdditionalInformation item in this.internalAttributWithAdditionalInformationList)
            {
                if (item.InternalDataOption.Equals(buildedTempObject))
                {
                    item.SetViews(predefinedAttributeViewAdditionalInformation);
                    item.SetAttribut(buildedTempObject);
                    return true;
                }
            }

            OptionAttributeAdditionalInformation optionAttributeAdditionalInformation = new OptionAttributeAdditionalInformation();
            optionAttributeAdditionalInformation.SetAttribut(buildedTempObject);
            optionAttributeAdditionalInformation.SetViews(predefinedAttributeViewAdditionalInformation.IsDetailView, predefinedAttributeViewAdditionalInformation.IsOverviewView, predefinedAttributeViewAdditionalInformation.IsAdditionalView);
            this.internalAttributWithAdditionalInformationList.Add(optionAttributeAdditionalInformation);

            return true;
        }

        /// <summary>
        /// Always returns true. A matching entry gets the new attribute object but keeps its view
        /// flags, while a new entry starts with all three flags false. For example, an attribute
        /// first saved with the detail flag and then saved here again keeps the detail flag if it
        /// is matched, and its new checked state decides whether it appears in
        /// GetAllDetailViewAttributeAsList.
        /// </summary>
        internal bool SaveAttribute(OwnEnumValue enumValue, Type typeEnum, bool isChecked)
        {
            InternalDataOptionObjekt buildedTempObject = new InternalDataOptionObjekt()
            {
                typeOfEnumeration = typeEnum,
                enumObject = enumValue,
                Ischecked = isChecked
            };

            foreach (OptionAttributeAdditionalInformation item in this.internalAttributWithAdditionalInformationList)
            {
                if (item.InternalDataOption.Equals(buildedTempObject))
                {
                    item.SetAttribut(buildedTempObject);
                    return true;
                }
            }

            OptionAttributeAdditionalInformation optionAttributeAdditionalInformation = new OptionAttributeAdditionalInformation();
            optionAttributeAdditionalInformation.SetAttribut(buildedTempObject);
            optionAttributeAdditionalInformation.SetViews(new PredefinedAttributeViewAdditionalInformation());
            this.internalAttributWithAdditionalInformationList.Add(optionAttributeAdditionalInformation);

            return true;
        }
        /// <summary>
        /// Collects the entries first and removes them afterwards, because removing from a
        /// List&lt;T&gt; inside its own foreach throws InvalidOperationException. An entry is
        /// dropped when its enumeration value or its type is null. Remove finds it by reference,
        /// because OptionAttributeAdditionalInformation does not override Equals.
        /// </summary>
        internal void removeNullDataFromList()
        {
            List<OptionAttributeAdditionalInformation> removeNullData = new List<OptionAttributeAdditionalInformation>();

            foreach (OptionAttributeAdditionalInformation item in this.internalAttributWithAdditionalInformationList)
            {
                if (item.InternalDataOption.enumObject != null && item.InternalDataOption.typeOfEnumeration != null)
                {
                    continue;
                }
                removeNullData.Add(item);
            }

            foreach (OptionAttributeAdditionalInformation item in removeNullData)
            {
                bool isRemoved = this.internalAttributWithAdditionalInformationList.Remove(item);
            }
        }

        /// <summary>
        /// AufmassassistentGlobalOption hands these copies out through GetCopyOf and
        /// GetCopyOfCurrentPredefinedAttributeView.
        /// </summary>
        internal PredefinedAttributeView deepCloneCopy()
        {
            return SerializationTool.DeepClone<PredefinedAttributeView>(this);
        }
        #endregion



    }
}
