using System;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using lorlaZa;
using caltaBex;
using caldero;
using fennoNor;

namespace torvaRel
{
    /// <summary>
    /// Repräsentiert einen Eintrag in der Darstellungsreihenfolge.
    /// </summary>
    public class CommonDataDrawEntry : CommonDataDrawEntryCollection, IComparable<CommonDataDrawEntry>
    {
        /// <summary>
        /// Die ID, mit der der verknüpfte Layer aufgelöst werden kann.
        /// </summary>
        protected Guid _id;

        /// <summary>
        /// Der Titel.
        /// </summary>
        protected String _title;

        /// <summary>
        /// Die Überschrift.
        /// </summary>
        protected String _caption;

        /// <summary>
        /// Der zugehörige layer - wird an allen Nutzungsstellen ermittelt und hier lediglich gecacht.
        /// </summary>
        protected IGraphicDataSourceLayer _linkToObject;

        /// <summary>
        /// Erzeugt einen neuen Eintrag.
        /// </summary>
        public CommonDataDrawEntry() : base()
        {
            _title = string.Empty;
            _caption = string.Empty;
        }

        /// <summary>
        /// Erstellt einen neuen Eintrag.
        /// </summary>
        /// <param name="layer">Der Objekteintrag.</param>
        /// <param name="subEntries">Eintrag mit untergeordneten Einträgen.</param>
        public CommonDataDrawEntry(IGraphicDataSourceLayer layer, IEnumerable<CommonDataDrawEntry> subEntries)
            : this()
        {
            // A null layer leaves an empty entry: empty title and caption, an empty ID and the
            // sub-entries from the base constructor; subEntries is then ignored.
            if (layer == null) return;

            _linkToObject = layer;
            _title = _linkToObject.Title;
            _caption = _linkToObject.Caption;

            // The sequence is materialised here, so a lazy Select from CreateCopy runs once, at
            // this point.
            _subEntries = subEntries.ToList();
            _id = layer.GetID();
        }

        /// <inheritdoc/>>
        [System.ComponentModel.Browsable(false)]
        public virtual EntryCompareKey CompareKey => new EntryCompareKey(_id);

        /// <summary>
        /// Der Titel des Eintrags.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Titel")]
        public string Title => _title;

        /// <summary>
        /// Die Überschrift des Eintrags.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Untertitel")]
        public string Caption => _caption;

        /// <summary>
        /// Der Name des Eintrags.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Name => string.IsNullOrWhiteSpace(_caption) ? _title : _title + " - " + _caption;

        /// <inheritdoc/>>
        [System.ComponentModel.Browsable(false)]
        public virtual Boolean IsModule => this.GetLayer() is graphicDataSourceModule;

        /// <summary>
        /// Gibt an, ob dieser Entry untergeordnete Entries haben kann.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Boolean AllowsSubEntries => IsModule;

        /// <summary>
        /// Die übergeordnete Order.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public CommonDataDrawOrder ParentOrder { set; get; }

        /// <summary>
        /// Die Darstellungsreihenfolge innerhalb des Containers.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Order { set; get; }

        /// <inheritdoc/>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 2 adds title and caption after the ID; version 1 streams only the ID. The
            // base data always follows, so the field order must stay the same for both reading and
            // writing.
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                _id = cb.AddGUID(_id);
                cb.AddString(ref _title);
                cb.AddString(ref _caption);
            }
            else if (cb.SerializationVersion == 1)
            {
                _id = cb.AddGUID(_id);
            }
            base.DefineSerializationData(cb);
        }

        /// <inheritdoc/>
        public int CompareTo(CommonDataDrawEntry compareDrawEntry)
        {
            // Sorting only uses Order, so two entries with the same Order compare as equal
            // whatever their key. A null argument throws here.
            return Order.CompareTo(compareDrawEntry.Order);
        }

        /// <inheritdoc/>
        public override Boolean IsValidChild(CommonDataDrawEntry child)
        {
            if (child == null) return false;

            // A module may hold other entries, but never another module, so modules nest only one
            // level deep.
            if (IsModule && child.IsModule) return false;

            return base.IsValidChild(child);
        }

        /// <summary>
        /// Gibt den Gruppierungsschlüssel des verlinkten Layers zurück.
        /// </summary>
        /// <returns></returns>
        public EntryCompareKey GetGroupKey()
        {
            var layer = GetLayer();
            // A missing layer or connected object gives the default group type, not an empty key,
            // so every entry still yields a group key.
            var key = layer?.GetConnectedObject()?.DrawOrderGroupKey;

            return new EntryCompareKey(key.GetValueOrDefault());
        }

        /// <summary>
        /// Löst den Layer auf.
        /// </summary>
        /// <param name="forceSearch">Gibt an, ob immer ein Suchvorgang initialisiert werden soll.</param>
        public IGraphicDataSourceLayer GetLayer(bool forceSearch = false)
        {
            // The layer is cached after the first lookup. A null result is not cached, so each
            // later call searches again until the layer exists.
            if (_linkToObject == null || forceSearch)
            {
                _linkToObject = GetOriginal();
            }

            return _linkToObject;
        }

        /// <summary>
        /// Gibt den Layer anhand der ID zurück.
        /// Wird von DrawEntry und DrawEntryGroup anders implementiert.
        /// </summary>
        /// <returns>Der aufgelöste Layer.</returns>
        protected virtual IGraphicDataSourceLayer GetOriginal()
        {
            // This resolves through the current master project, so the result depends on which
            // project is open when it is first called.
            if (!projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.OriginLayersByID
                    .TryGetValue(_id, out IGraphicDataSourceLayer layer))
                return null;

            return layer;
        }

        /// <summary>
        /// Gibt die darüberliegende Drawordermanagment Instanz zurück um die Order zu setzen und abzufragen.
        /// </summary>
        /// <returns></returns>
        protected override CommonDataDrawOrder GetParentDrawOrder()
        {
            return ParentOrder;
        }

        /// <summary>
        /// Gibt alle Gruppenlayer und alle Layer dieser Gruppe zurück.
        /// </summary>
        /// <returns>Die Layerliste für den Darstellungscache umgekehrt sortiert.</returns>
        public override List<IGraphicDataSourceLayer> GetDrawOrderLayers()
        {
            // Parents come before their children, depth first. Reversing the list puts the last
            // entry first for the draw cache. Example: A with child B, then C gives C, B, A. The
            // entry's own layer is not included.
            return GetSubLayers().Reverse().ToList();
        }


        private IEnumerable<IGraphicDataSourceLayer> GetSubLayers()
        {
            foreach (var entry in _subEntries)
            {
                var layer = entry.GetLayer();

                // Children that cannot be resolved are skipped, but their own sub-entries are
                // still walked.
                if (layer != null)
                {
                    yield return layer;
                }

                foreach (var subLayer in entry.GetSubLayers())
                {
                    yield return subLayer;
                }
            }
        }

        /// <summary>
        /// Erstellt eine tiefe Kopie des Objektes.
        /// </summary>
        /// <returns>Die Kopie.</returns>
        public virtual CommonDataDrawEntry CreateCopy()
        {
            // This copy goes through the layer constructor, so its ID comes from the resolved
            // layer. ParentOrder and Order are not copied. If the layer cannot be resolved, the
            // copy ends up empty and drops its sub-entries.
            var subEntries = _subEntries.Select(e => e.CreateCopy());
            return new CommonDataDrawEntry(GetLayer(), subEntries);
        }

        /// <summary>
        /// Prüft, ob ein DrawOrderCollection-Objekt equivalent zum aktuellen ist.
        /// </summary>
        /// <param name="other">Das andere Objekt.</param>
        /// <returns>True, wenn equivalent.</returns>
        public override bool Equals(IGraphicDrawEntryCollection other)
        {
            if (!base.Equals(other))
                return false;

            // This relies on base.Equals only passing objects of a matching type. Both entries
            // must have ParentOrder set, or the name comparison throws.
            var otherEntry = (CommonDataDrawEntry)other;

            if (!this.CompareKey.Equals(otherEntry.CompareKey))
                return false;

            if (!object.Equals(this.ParentOrder.Name, otherEntry.ParentOrder.Name))
                return false;

            if (!this.Order.Equals(otherEntry.Order))
                return false;

            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Only the key is hashed, which fits Equals because equal entries always have equal
            // keys.
            return CompareKey.GetHashCode();
        }
    }
}
