/*
 * Manages the project's named visibility settings. It records every node of the project tree into
 * a setting, applies a stored setting back onto the tree, and compares a setting with the tree's
 * present state. Applying matches each node to a record by node ID or else by the ID of the object
 * behind it, sets the node's visibility, and then refreshes nodes and graphics. The settings and
 * the current selection live in the wrapped data object, which is the only thing serialized.
 */
using talneRa;
using solsaBex;
using lorlaZa;
using caltaBex;
using telsaLor;
using caldero;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using GeometrieManager;

namespace torvaRel
{
    public class CommonDataVisibilitySettingSource : SerializationInterface
    {
        // ##################################################################
        // Private Properties
        // ##################################################################
        private CommonDataVisibilitySettingSourceData _internalData = new CommonDataVisibilitySettingSourceData();

        // ##################################################################
        // Public Properties
        // ##################################################################

        public CommonDataVisibilitySettingSource() { }

        public CommonDataVisibilitySettingSourceData InternalData
        {
            get { return this._internalData; }
        }   

        // ##################################################################
        // Public Methods
        // ##################################################################
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            SerializationInterface _ = cb.AddObject(this._internalData);
        }

        public IReadOnlyList<CommonDataVisibilitySetting> GetSettings()
        {
            return this._internalData.SettingList;
        }

        public CommonDataVisibilitySetting GetVisibilitySettingByName(string name)
        {
            return this._internalData.GetSettingByName(name);
        }

        public bool CreateOrEditSetting(CommonDataVisibilitySetting currentSetting = null)
        {
            string oldName = string.Empty;
            if(currentSetting != null)
                oldName = currentSetting.Name;

            string name;
            // The dialog is prefilled with the current setting's name and validated by
            // IsInputValid; a cancelled dialog returns false and changes nothing.
            if (InputInterface.Instance.InputName("Einstellung für Sichtbarkeiten", oldName, "Einstellung: ", this.IsInputValid, out name) == false)
                return false;

            // A new name creates and adds a new setting while the edited one stays in the list; an
            // existing name is reused and its records are replaced by a fresh snapshot of the
            // whole project tree.
            this._internalData.CurrentSetting = this._internalData.GetOrCreateSettingByName(name);
            this._internalData.CurrentSetting.Clear();

            this._internalData.CurrentSetting.AddRange(this.GetCurrentNodeSettings(projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode));
            return true;
        }

        public CommonDataVisibilitySetting CreateSettingWithCurrentVisibility()
        {
            // The snapshot is not added to the setting list and does not become the current
            // setting.
            CommonDataVisibilitySetting newSetting = new CommonDataVisibilitySetting("<Aktuelle Einstellung>");
            newSetting.AddRange(this.GetCurrentNodeSettings(projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode));
            return newSetting;
        }
        private (bool, string) IsInputValid(string input, bool askOverrideQuery)
        {
            // Checks run in order: name rules from CheckName with its message, then empty or
            // whitespace input, then, only when askOverrideQuery is set and the name already
            // exists, a yes/no overwrite prompt; answering No rejects the input with an empty
            // message.
            if (dataFunctions.CheckName(input, out string extraString) == false)
                return (false, extraString);

            if (string.IsNullOrWhiteSpace(input))
                return (false, "Leere Eindstellungen sind nicht erlaubt");

            if (askOverrideQuery)
                if (this._internalData.SettingList.Any(s => s.Name.Equals(input)))
                    if (garvotorMessageBox.ShowMessage("Es ist bereits ein Eintrag mit dem Namen " + input + " vorhanden, willst du ihn überschreiben?" + Environment.NewLine + "Überschreiben aller Eintrage nicht rückgangig gemacht werden kann", "Sichtbarkeiten", new DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, IconTypes.Frage, null) != DialogResult.Yes)
                        return (false, string.Empty);

            return (true, string.Empty);
        }

        private List<CommonDataNodeVisibilitySetting> GetCurrentNodeSettings(CommonDataObjectNode rootNode)
        {
            List<CommonDataNodeVisibilitySetting> nodeSettings = new List<CommonDataNodeVisibilitySetting>();

            // Pre-order, depth first, and the root passed in is not recorded itself. For a root
            // with children A and B, where A has child A1, the order is A, A1, B.
            foreach (CommonDataObjectNode subNode in rootNode.SubObjectList)
            {
                nodeSettings.Add(new CommonDataNodeVisibilitySetting(subNode));
                nodeSettings.AddRange(this.GetCurrentNodeSettings(subNode));
            }

            return nodeSettings;
        }

        public void SetSetting(CommonDataVisibilitySetting setting)
        {
            // The setting becomes current even when it is null or has no records; in those cases
            // no node is changed and no refresh happens.
            this._internalData.CurrentSetting = setting;

            if (setting == null)
                return;

            if (setting.Nodes.Count == 0)
                return;

            // A copy, because matched records are removed while walking the tree; the stored
            // setting keeps all its records.
            CommonDataVisibilitySetting remainingSetting = new CommonDataVisibilitySetting(setting.Name, setting.Nodes);

            CommonDataObjectNode rootNode = new CommonDataObjectNode();
            rootNode.SubObjectList.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.SubObjectList);

            this.SetSetting(rootNode, remainingSetting);

            this.RefreshNodesAndGrafic();
        }

        private void SetSetting(CommonDataObjectNode rootNode, CommonDataVisibilitySetting setting)
        {
            foreach (CommonDataObjectNode subNode in rootNode.SubObjectList)
            {
                // A match by node ID wins; only without one is the record searched by the ID of
                // the node's linked or referenced object, the same ID
                // CommonDataNodeVisibilitySetting stores.
                CommonDataNodeVisibilitySetting localSetting = setting.Nodes.FirstOrDefault(s => s.ID.Equals(subNode.GetID().GetGUID()));
                if (localSetting == null)
                {
                    InterfaceReferenceGUID referenceObject = null;

                    InterfaceReferenceGUIDLink link = subNode.InternalObject as InterfaceReferenceGUIDLink;
                    if (link != null)
                        referenceObject = link.GetLink();
                    else if (subNode.InternalObject is InterfaceReferenceGUID reference)
                        referenceObject = reference;

                    if(referenceObject != null)
                        localSetting = setting.Nodes.FirstOrDefault(s => s.InternalObjectID.Equals(referenceObject.GetID().GetGUID()));
                }

                if(localSetting == null)
                {
                    // A node without a record keeps its visibility unless its tree mode is
                    // AddNever, in which case it is hidden.
                    if (subNode.NodeTreeListMode == CommonDataNodeBase.NodeTreeListModeDef.AddNever)
                        this.SetNodeVisibility(subNode, false);
                }
                else
                    this.SetNodeVisibility(subNode, localSetting.IsVisible);

                // Each matched record is used once, so a later node with the same internal object
                // cannot match it again; with no match nothing is removed. The node's children are
                // then handled the same way.
                setting.Remove(localSetting);
                SetSetting(subNode, setting);
            }
        }

        private void SetNodeVisibility(CommonDataObjectNode node, bool isVisible)
        {
            //AlreadyThere
            if (node.IsVisible == isVisible)
                return;

            node.IsVisible = isVisible;

            // When the object-type step reports false, the node keeps the new IsVisible flag but
            // main visibility and tree checkmarks are left as they were.
            if (node.SetVisibilityByObjecttype(isVisible, false) == false)
                return;

            bool isMainVisible = isVisible;
            switch (node.InternalObject)
            {
                case garvotor_interface_bufferedDrawable drawable:
                    drawable.GetDrawDataBuffer().SetVisibility(isVisible);
                    // A buffered drawable whose buffer is not main visible forces main visibility
                    // off even when the node is being shown.
                    if (drawable.GetDrawDataBuffer().GetIsMainVisible() == false)
                        isMainVisible = false;
                    break;
                default:
                    break;
            }
            node.SetMainVisibilityByCheckMode(isMainVisible, true);
            foreach (TreeListNode linkedNode in node.ConnectedTreeNodeList)
            {
                linkedNode.Checked = isVisible;
            }

            bool redrawText = node.RedrawPositionText();
        }

        public bool IsCurrentSettingMatching(CommonDataVisibilitySetting setting)
        {
            CommonDataVisibilitySetting settingEdit = new CommonDataVisibilitySetting(setting.Name, setting.Nodes);
            // Records are keyed only by internal object ID, and nodes of the present tree without
            // such a record are ignored. Example: a record says object A is visible while A is
            // hidden now, giving false; without a record for A the result stays true.
            var lookup = settingEdit.Nodes.ToLookup(n => n.InternalObjectID);

            foreach (var node in this.CreateSettingWithCurrentVisibility().Nodes)
            {
                var editNode = lookup[node.InternalObjectID].FirstOrDefault();
                if (editNode != null)
                {
                    if (node.IsVisible != editNode.IsVisible)
                        return false;
                }
            }

            return true;
        }

        public bool RemoveSetting(CommonDataVisibilitySetting setting)
        {
            return this._internalData.RemoveSetting(setting);
        }

        private void RefreshNodesAndGrafic()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();

            // The static depth flag is on only during the forced graphic refresh and is reset
            // afterwards.
            projectManagermentInterface.RefreshNodesCompleteDepth = true;
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
            projectManagermentInterface.RefreshNodesCompleteDepth = false;
        }
    }
}
