/*
 * Stores the list of visibility settings, kept sorted by name through AddSetting, together with
 * the setting currently selected. Only the list is serialized; CurrentSetting is not, so it is
 * null after loading until set again.
 */
using caldero;
using System;
using System.Collections.Generic;
using System.Linq;

namespace torvaRel
{
    public class CommonDataVisibilitySettingSourceData : SerializationInterface
    {
        // ##################################################################
        // Private Properties
        // ##################################################################
        private List<CommonDataVisibilitySetting> _settingList = new List<CommonDataVisibilitySetting>();
        public const string NONE_FILE_NAME = "<Keine>";

        // ##################################################################
        // Public Properties
        // ##################################################################

        public CommonDataVisibilitySettingSourceData()
        { }

        public IReadOnlyList<CommonDataVisibilitySetting> SettingList
        {
            get { return this._settingList.AsReadOnly(); }
        }

        public CommonDataVisibilitySetting CurrentSetting { get; set; }

        // ##################################################################
        // Public Methods
        // ##################################################################
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(this._settingList);
        }

        public void Clear()
        {
            this._settingList.Clear();
        }

        public void AddSetting(CommonDataVisibilitySetting setting)
        {
            this._settingList.Add(setting);
            // Sorting uses CommonDataVisibilitySetting.CompareTo, so the list stays in name order
            // after each add; a setting added twice appears twice.
            this._settingList.Sort();
        }

        public bool RemoveSetting(CommonDataVisibilitySetting setting)
        {
            // Returns false when the setting is not in the list, otherwise true after removing it.
            if (this._settingList.Contains(setting) == false)
                return false;

            bool removed = this._settingList.Remove(setting);
            return true;
        }

        public CommonDataVisibilitySetting GetSettingByName(string name)
        {
            // Compares names with string.CompareTo, so the first setting whose name the current
            // culture treats as equal is returned; null when none matches, including for a null
            // name.
            return this._settingList.FirstOrDefault(s => s.Name.CompareTo(name) == 0);
        }

        public CommonDataVisibilitySetting GetOrCreateSettingByName(string name)
        {
            CommonDataVisibilitySetting setting = this.GetSettingByName(name);
            // A missing name creates a new, empty setting and adds it through AddSetting, so the
            // sorted order is kept.
            if(setting == null)
            {
                setting = new CommonDataVisibilitySetting(name);
                this.AddSetting(setting);
            }

            return setting;
        }
    }
}
