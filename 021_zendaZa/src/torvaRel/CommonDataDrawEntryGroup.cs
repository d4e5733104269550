/*
 * Provides a draw-order group that acts as its own layer and its own connected object, so code
 * that resolves entries to layers treats groups like ordinary layers. The public constructor
 * derives the title from the group type and gives the group a fresh ID. Serialization restores the
 * type and, for old data, rebuilds it from the title. Children are accepted only if their layer's
 * group key matches this group's type, and copies reuse the parent order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using lorlaZa;
using telsaLor;
using caldero;
using fennoNor;

namespace torvaRel
{
    /// <summary>
    /// Repräsentiert einen Gruppeneintrag in der Darstellungsreihenfolge.
    /// </summary>
    public class CommonDataDrawEntryGroup : CommonDataDrawEntry, IGraphicDataSourceLayer, IGraphicDataSourceConnectedObject
    {
        /// <summary>
        /// Die Art der Gruppe.
        /// </summary>
        protected DrawOrderGroupTypes _groupType;

        /// <summary>
        /// Chains to the base constructor, which sets title and caption to empty strings; caption
        /// stays empty for groups.
        /// </summary>
        private CommonDataDrawEntryGroup() : base()
        {
        }

        /// <summary>
        /// Erzeugt eine neue Gruppe.
        /// </summary>
        /// <param name="groupType">Die Art der Gruppe.</param>
        /// <param name="parentOrder">Die übergeordnete Darstellungsordnung.</param>
        /// <param name="subEntries">Die untergeordneten Einträge.</param>
        public CommonDataDrawEntryGroup(DrawOrderGroupTypes groupType, CommonDataDrawOrder parentOrder, IEnumerable<CommonDataDrawEntry> subEntries)
            : this()
        {
            // A parent order is required, and CreateCopy passes the current parent order back in,
            // so copying a group without one throws.
            ParentOrder = parentOrder ?? throw new ArgumentNullException(nameof(parentOrder));

            // The type must be set before GetTitle runs, because the title is the type's
            // description.
            _groupType = groupType;
            _title = GetTitle();
            // The group links to itself, so GetLayer returns the group without any lookup.
            _linkToObject = this;
            // Every construction, including CreateCopy, creates a new ID. Equality and hashing use
            // CompareKey, which is built from the group type, not from this ID.
            _id = Guid.NewGuid();
            _subEntries = subEntries.ToList();
        }

        /// <inheritdoc/>
        [System.ComponentModel.Browsable(false)]
        public String LayerName => Name;

        /// <inheritdoc/>
        [System.ComponentModel.Browsable(false)]
        public override Boolean IsModule => false;

        /// <inheritdoc/>>
        [System.ComponentModel.Browsable(false)]
        public override Boolean AllowsSubEntries => true;

        /// <inheritdoc/>
        [System.ComponentModel.Browsable(false)]
        public DrawOrderGroupTypes GroupType => _groupType;

        /// <inheritdoc/>
        [System.ComponentModel.Browsable(false)]
        public override EntryCompareKey CompareKey => new EntryCompareKey(_groupType);

        /// <inheritdoc/>>
        [System.ComponentModel.Browsable(false)]
        public Boolean IsActualSourceLayer => NodeDisplayType != DrawOrderNodeDisplayTypes.RootNode;

        /// <inheritdoc/>>
        [System.ComponentModel.Browsable(false)]
        public DrawOrderPriorities RearrangePriority { get; }

        /// <inheritdoc/>
        [System.ComponentModel.Browsable(false)]
        public IReadOnlyList<IGraphicDataSourceLayer> SubLayers => new List<IGraphicDataSourceLayer>().AsReadOnly();

        /// <inheritdoc/>
        [System.ComponentModel.Browsable(false)]
        public DrawOrderNodeDisplayTypes NodeDisplayType { get; }

        /// <inheritdoc/>
        [System.ComponentModel.Browsable(false)]
        public DrawOrderGroupTypes DrawOrderGroupKey { get; }

        /// <inheritdoc/>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            // The base call below runs HandleVersion again and may change SerializationVersion, so
            // the version is saved here for the old-data check after it.
            int version = cb.SerializationVersion; // Kopie wegen Überschreibung.

            switch (cb.SerializationVersion)
            {
                // Version 1 data has no stored group type; it is rebuilt after the base call.
                case 1:
                    break;

                case 2:
                    _groupType = (DrawOrderGroupTypes)cb.AddEnum((int)_groupType);
                    break;
            }

            // Base serialization handles the ID, title, caption and sub-entries.
            base.DefineSerializationData(cb);

            if (cb.IsReadMode() && version < 2)
            {
                // Matches _title, case-insensitively, against each type's description. If nothing
                // matches, FirstOrDefault gives the enum's default value.
                _groupType = Enum.GetValues(typeof(DrawOrderGroupTypes))
                                .Cast<DrawOrderGroupTypes>()
                                .FirstOrDefault(t => _title.Equals(t.GetDescription(), StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <inheritdoc/>
        public override Boolean IsValidChild(CommonDataDrawEntry child)
        {
            if (child == null) return false;

            // The child's group key comes from its connected object's DrawOrderGroupKey. For
            // example, a child keyed Volumenkoerper fits only a Volumenkoerper group.
            if (!CompareKey.Equals(child.GetGroupKey())) return false;

            return base.IsValidChild(child);
        }

        #region Connected Object

        /// <inheritdoc />
        public IGraphicDataSourceConnectedObject GetConnectedObject()
        {
            return this;
        }

        /// <inheritdoc />
        public InterfaceReferenceGUID GetReferenceObject()
        {
            // Groups reference no interface object.
            return null;
        }

        /// <inheritdoc />
        public isl_interface_commonData_ObjectNode GetRootNode()
        {
            // Delegates to GetLayerRootNode, so both calls give the same node for a given type.
            return GetLayerRootNode();
        }

        /// <inheritdoc />
        public string GetTitle()
        {
            return _groupType.GetDescription();
        }

        /// <inheritdoc />
        public string GetCaption()
        {
            // Gruppenknoten haben keine Überschrift. 
            // Der Wert dient lediglich zur Fortsetzung des Vererbungsbaums.
            return string.Empty;
        }

        /// <inheritdoc />
        public isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            switch (_groupType)
            {
                case DrawOrderGroupTypes.Volumenkoerper:
                // Both types share the volume node; every other type has no root node and returns
                // null.
                case DrawOrderGroupTypes.DynamischeBauteilmakros:
                    // Flächen und Bauwerksmassen sind im Volumes.
                    return InterfaceProjectManagement.Instance.GetVolumeNode();

                default:
                    return null;
            }
        }

        #endregion Connected Object

        /// <summary>
        /// Erstellt eine tiefe Kopie des Objektes.
        /// </summary>
        /// <returns>Die Kopie.</returns>
        public override CommonDataDrawEntry CreateCopy()
        {
            var subEntries = _subEntries.Select(e => e.CreateCopy());
            // Sub-entries are deep-copied, but the parent order is shared with the original.
            return new CommonDataDrawEntryGroup(_groupType, GetParentDrawOrder(), subEntries);
        }

        /// <summary>
        /// Gibt den Layer anhand der ID zurück.
        /// Wird von DrawEntry und DrawEntryGroup anders implementiert.
        /// </summary>
        /// <returns>Der aufgelöste Layer.</returns>
        protected override IGraphicDataSourceLayer GetOriginal()
        {
            // A group resolves to itself, so forceSearch in GetLayer has no other target to find.
            return this;
        }
    }
}
