/*
 * Holds the application-wide list of predefined attribute views as a lazily created singleton,
 * stores that list through the caldero serialization callback, and tracks one view as the current
 * one. Callers reach the single instance through _Instance, fill it with loadData and write it
 * back with saveData. After a successful read, entries that lack an enumeration value or type are
 * removed from every view. SetCurrentAttributeView picks the view that the load and save methods
 * of the CurrentAttriuteView region forward to. While no view is set, those methods return false
 * or an empty result instead of touching any view.
 */
using System;
using System.Collections.Generic;
using caldero;
using fennoNor;
using briraTo.Interfaces;
using briraTo.Management;

namespace briraTo.DataStructures
{
    public class AufmassassistentGlobalOption : Aufmassassistent_DataOptionsBase, SerializationInterface
    {
        private List<PredefinedAttributeView> internalPredefinedOptions = new List<PredefinedAttributeView>();

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode builds the instance once, on the first access to
        /// _Instance, even when several threads ask for it at the same time.
        /// </summary>
        private static readonly Lazy<AufmassassistentGlobalOption> _instance = new Lazy<AufmassassistentGlobalOption>(() => new AufmassassistentGlobalOption());
        public static AufmassassistentGlobalOption _Instance
        {
            get
            {
                return _instance.Value;
            }
        }

        /// <summary>
        /// Private, so _Instance is the only way to get the object; loadData fills this same
        /// instance in place.
        /// </summary>
        private AufmassassistentGlobalOption() { }

        /// <summary>
        /// Only version 1 is handled, and the view list is processed before the data of the base
        /// class.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(internalPredefinedOptions);
            }

            base.DefineSerializationData(cb);
        }

        private String projectPathGet()
        {
            return aufmassassistent_defaultsV1.dataOptionFilePath;
        }

        /// <summary>
        /// A null path writes to the default data option file; any other path is used as given.
        /// The result of the write is returned, so a failed write yields false.
        /// </summary>
        public bool saveData(String savePath)
        {
            SerializationTool tool = new SerializationTool();

            if (savePath == null)
            {
                return tool.WriteToFile(this, projectPathGet());
            }
            else
            {
                return tool.WriteToFile(this, savePath);
            }
        }

        /// <summary>
        /// Reads into this instance from loadPath, or from the default data option file when
        /// loadPath is null. Only a successful read is followed by the null-data cleanup and
        /// returns true; a failed read returns false without the cleanup.
        /// </summary>
        public bool loadData(String loadPath)
        {
            SerializationTool serializationTool = new SerializationTool();
            if (loadPath == null)
            {
                if (serializationTool.ReadFromFile(this, projectPathGet(), true))
                {
                    removeNullData();
                    return true;
                }
            }
            else
            {
                if (serializationTool.ReadFromFile(this, loadPath, true))
                {
                    removeNullData();
                    return true;
                }
            }

            return false;
        }

     

       

        /// <summary>
        /// Entfernt die falsch gespeicherten Enumattribut aus den gelesenen Datensätzen
        /// </summary>
        private void removeNullData()
        {
            //falsch gespeicherte Daten bereinigen
            foreach (PredefinedAttributeView tag in internalPredefinedOptions)
            {
                tag.removeNullDataFromList();
            }
        }
        #region internal API

        /// <summary>
        /// beinhaltet alle PredefinedAttributeViewListen (Verschiedene Sichten im Fachkonzept)
        /// </summary>
        internal List<PredefinedAttributeView> InternalPredefinedOptions
        {
            // The getter hands out the live list, and the setter replaces it outright, so whatever
            // list is held here is what saveData writes.
            get { return internalPredefinedOptions; }
            set { internalPredefinedOptions = value; }
        }



        /// <summary>
        /// Gibt eine Liste der aktuell vorhandenen Option()Sichten zurück
        /// </summary>
        public List<PredefinedAttributeView> GetAllPredefinedAttributeViews()
        {
            // Returns the stored list itself, not a copy, so additions or removals by the caller
            // are written by the next saveData.
            return InternalPredefinedOptions;
        }




        #endregion

     




        #region CurrentAttriuteView
        /// <summary>
        /// Not serialized and not checked against InternalPredefinedOptions, so it may point to a
        /// view outside that list; it stays null until SetCurrentAttributeView is called.
        /// </summary>
        PredefinedAttributeView currentAttributeView;


        public void SetCurrentAttributeView(PredefinedAttributeView selectedAttributeView)
        {
            this.currentAttributeView = selectedAttributeView;
        }

        public PredefinedAttributeView CurrentAttributeView
        {
            get { return this.currentAttributeView; }
        }

        public bool LoadAdditionalinformationFocusedAttribute(OwnEnumValue enumValue, Type typeEnum, out PredefinedAttributeViewAdditionalInformation perdefinedAttributeViewAdditionalInformation)
        {
            if (this.CurrentAttributeView != null)
            {
                return this.CurrentAttributeView.LoadAdditionalinformationFocusedAttribute(enumValue, typeEnum, out perdefinedAttributeViewAdditionalInformation);
            }
            // Without a current view the out parameter still gets a new object whose three view
            // flags are false, so callers can read it without a null check.
            perdefinedAttributeViewAdditionalInformation = new PredefinedAttributeViewAdditionalInformation();
            return false;
        }
        /// <summary>
        /// A new list is built on every call; with no current view it stays empty, otherwise it
        /// holds one transfer entry per checked attribute of that view.
        /// </summary>
        public List<ProjektManagementOptionTransfer> LoadAttributeOptionByCurrentAttributeView()
        {
            List<ProjektManagementOptionTransfer> loadedCheckedNodes = new List<ProjektManagementOptionTransfer>();
            if (CurrentAttributeView != null)
            {
                CurrentAttributeView.getCheckedNodesTagInList(loadedCheckedNodes);
                return loadedCheckedNodes;
            }
            return loadedCheckedNodes;
        }

        public bool SaveAttributeAndAdditionalInformation(OwnEnumValue enumValue, Type typeEnum, bool isChecked, PredefinedAttributeViewAdditionalInformation predefinedAttributeViewAdditionalInformation)
        {
            if (this.CurrentAttributeView != null)
            {
                return this.CurrentAttributeView.SaveAttributeAndAdditionalInformation(enumValue, typeEnum, isChecked, predefinedAttributeViewAdditionalInformation);
            }
            return false;
        }
        /// <summary>
        /// Only the checked state is passed on; an existing entry keeps its stored view flags.
        /// </summary>
        public bool SaveAttribute(OwnEnumValue enumValue, Type typeEnum, bool isChecked)
        {
            if (this.CurrentAttributeView != null)
            {
                return this.CurrentAttributeView.SaveAttribute(enumValue, typeEnum, isChecked);
            }
            return false;
        }



        /// <summary>
        /// Copies through SerializationTool.DeepClone; the argument must not be null.
        /// </summary>
        public PredefinedAttributeView GetCopyOf(PredefinedAttributeView predefinedAttributeView)
        {
            return predefinedAttributeView.deepCloneCopy();
        }
        /// <summary>
        /// Call only after SetCurrentAttributeView has set a non-null view, because
        /// CurrentAttributeView is dereferenced directly.
        /// </summary>
        public PredefinedAttributeView GetCopyOfCurrentPredefinedAttributeView()
        {
            return CurrentAttributeView.deepCloneCopy();
        }

        #endregion

    }
}
