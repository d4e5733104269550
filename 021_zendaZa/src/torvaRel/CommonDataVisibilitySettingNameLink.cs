/*
 * Refers to a visibility setting by name so the reference survives saving: only the name is
 * serialized. After loading, GetOriginal resolves the name through the current master project's
 * setting source and returns null when no setting has that name. While the direct reference set by
 * SetLink is present, it is returned without any lookup.
 */
using telsaLor;
using caldero;

namespace torvaRel
{
    public class CommonDataVisibilitySettingNameLink : SerializationInterface
    {
        private string _keyName;
        private CommonDataVisibilitySetting _linkToVisibilitySetting;

        public CommonDataVisibilitySettingNameLink() { }

        public CommonDataVisibilitySettingNameLink(CommonDataVisibilitySetting visibilitySetting)
        {
            this.SetLink(visibilitySetting);
        }

        //###########################################################################
        //Serialization
        //###########################################################################
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref this._keyName);
        }

        public void SetLink(CommonDataVisibilitySetting visibilitySetting)
        {
            // A null setting stores an empty name and clears the direct reference.
            this._keyName = visibilitySetting?.Name ?? string.Empty;
            this._linkToVisibilitySetting = visibilitySetting;
        }

        public CommonDataVisibilitySetting GetOriginal()
        {
            if (this._linkToVisibilitySetting != null)
                return this._linkToVisibilitySetting;

            return caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.GetVisibilitySettingByName(this._keyName);
        }
    }
}
