/*
 * Keeps the saved draw orders, the selected order and a working current order, and hands orders to
 * the main data source. Orders are built from the main data source's module list in default draw
 * order. The default order is rebuilt on every request and is not stored in the list. After a
 * redraw, UpdateCurrentDrawOrder copies the current order, aligns the copy with the present layers
 * and applies it only if it differs. Serialization keeps the list and, from version 2 on, the
 * selected order's name.
 */
using ixderen;
using lorlaZa;
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace torvaRel
{

    public class CommonDataDrawOrderSourceData : SerializationInterface
	{

        #region members

        public const string NONE_NAME = "<Keine>";
        /// <summary>
        /// GetDrawOrderByName answers this name with a freshly built default order instead of a
        /// list lookup.
        /// </summary>
        public const string DEFAULT_NAME = "<Standard>";

        private List<CommonDataDrawOrder> _drawOrderList;
        private CommonDataDrawOrder _currentDrawOrder;

        /// <summary>
        /// Cleared by DeactivateUpdateAfterRedraw. It gates only the parameterless
        /// UpdateCurrentDrawOrder.
        /// </summary>
        private bool _allowUpdateAfterRedraw;

        #endregion

        #region constructor/destructor

        public CommonDataDrawOrderSourceData()
        {
            _drawOrderList = new List<CommonDataDrawOrder>();

            _allowUpdateAfterRedraw = true;
        }

        #endregion

        #region properties

        public IReadOnlyList<CommonDataDrawOrder> DrawOrderList
        {
            get { return _drawOrderList.AsReadOnly(); }
        }

        public CommonDataDrawOrder SelectedDrawOrder { get; set; }

        public CommonDataDrawOrder CurrentDrawOrder
        {
            // Falls back to SelectedDrawOrder until a current order is set, so at first both refer
            // to the same object.
            get { return _currentDrawOrder ?? SelectedDrawOrder; }
            set { _currentDrawOrder = value; }
        }

        public bool IsUpdateAfterRedrawAllowed
        {
            get
            {
                if (!_allowUpdateAfterRedraw) return false;

                // Both the flag and custom draw order mode must be on.
                return baseModuleInterface._Instance.GC.MainDataSource.IsCustomDrawOrderMode;
            }
        }

        #endregion

        public void DefineSerializationData(SerializationCallback cb)
        {
            string selectedDrawOrderName;

            cb.HandleVersion(2);

            // On read, the name starts out empty, and only the version-2 branch fills it.
            selectedDrawOrderName = cb.IsWriteMode() ? SelectedDrawOrder?.Name : string.Empty;

            // Version 2 stores the selected name before the list. Version-1 data holds only the
            // list, so the lookup below uses the initial value.
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref selectedDrawOrderName);
                cb.AddGenericObjectList(_drawOrderList);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(_drawOrderList);
            }

            if (cb.IsReadMode())
            {
                // The selection is restored by name after the list has been read. If no order
                // matches, SelectedDrawOrder becomes null.
                SelectedDrawOrder = _drawOrderList.FirstOrDefault(o => o.Name.Equals(selectedDrawOrderName));
            }
        }

        #region methods

        public void Clear()
        {
            _drawOrderList.Clear();
        }

        public void AddDrawOrder(CommonDataDrawOrder drawOrder)
        {
            _drawOrderList.Add(drawOrder);
            // Sort keeps the list ordered by CommonDataDrawOrder's own comparison after every
            // addition.
            _drawOrderList.Sort();
        }

        public bool RemoveDrawOrder(CommonDataDrawOrder drawOrder)
        {
            // Returns false when the order is not in the list. Both Contains and Remove compare
            // with Equals.
            if (!_drawOrderList.Contains(drawOrder)) return false;

            bool res = _drawOrderList.Remove(drawOrder);

            return true;
        }

        public CommonDataDrawOrder GetOrCreateDrawOrderByName(string name)
        {
            CommonDataDrawOrder drawOrder = GetDrawOrderByName(name);

            if (drawOrder == null)
            {
                drawOrder = CreateDrawOrder(name);
                AddDrawOrder(drawOrder);
            }

            return drawOrder;
        }

        public CommonDataDrawOrder GetDrawOrderByName(string name)
        {
            // A null name throws here. The default name never consults the list, so each call
            // returns a new object.
            if (name.Equals(DEFAULT_NAME)) return GetDefaultDrawOrder();

            return _drawOrderList.FirstOrDefault(s => s.Name == name);
        }

        public CommonDataDrawOrder GetDefaultDrawOrder()
        {
            return CreateDefaultDrawOrder();
        }

        public CommonDataDrawOrder CreateDefaultDrawOrder()
        {
            CommonDataDrawOrder defaultDrawOrder = CreateDrawOrder(DEFAULT_NAME);
            defaultDrawOrder.UpdateSubEntryValues();

            return defaultDrawOrder;
        }

        private CommonDataDrawOrder CreateDrawOrder(string name)
        {
            List<IGraphicDataSourceLayer> moduleList = baseModuleInterface._Instance.GC.MainDataSource.GetModuleListInDefaultDrawOrder();

            // Unnamed layers and entries with an empty CompareKey are dropped, then the sequence
            // is reversed. For example, modules A, B, C in default draw order give entries C, B,
            // A.
            IEnumerable<CommonDataDrawEntry> drawEntries =
                moduleList
                    .Where(l => l.LayerName != string.Empty)
                    .Select(l => new CommonDataDrawEntry(l, Enumerable.Empty<CommonDataDrawEntry>()))
                    .Where(e => !e.CompareKey.IsEmpty)
                    .Reverse();

            return new CommonDataDrawOrder(name, drawEntries);
        }

        internal bool UpdateCurrentDrawOrder()
        {
            if (!IsUpdateAfterRedrawAllowed) return false;

            return UpdateCurrentDrawOrder(false);
        }

        internal bool UpdateCurrentDrawOrder(bool doRedraw)
        {
            // Works on a copy, so CurrentDrawOrder stays untouched when nothing differs.
            CommonDataDrawOrder updatedOrder = GetUpdatedDrawOrder(CurrentDrawOrder);
            if (!DrawOrderHasChanged(CurrentDrawOrder, updatedOrder)) return false;

            // The order is applied with a tree list refresh before it is stored. From then on
            // CurrentDrawOrder no longer falls back to SelectedDrawOrder.
            SetCustomDrawOrder(updatedOrder, true, doRedraw);
            CurrentDrawOrder = updatedOrder;

            return true;
        }

        public static CommonDataDrawOrder GetUpdatedDrawOrder(CommonDataDrawOrder drawOrder)
        {
            // A null drawOrder throws here. The update runs on the copy, not on the argument.
            CommonDataDrawOrder updatedOrder = drawOrder.CreateCopy();
            updatedOrder.UpdateByComparingWithOriginal();

            return updatedOrder;
        }

        internal void SetCustomDrawOrder(CommonDataDrawOrder drawOrder, bool refreshDataSource = false, bool doRedraw = true)
        {
            SetCustomDrawOrder(drawOrder, doRedraw);

            if (!refreshDataSource) return;

            // The UI tree list is refreshed only after the order has been applied.
            caltaBex.projectManagermentUI._Instance.RefreshDrawOrderTreeList(drawOrder);
        }

        internal void SetCustomDrawOrder(CommonDataDrawOrder drawOrder, bool doRedraw)
        {
            // A null order skips UpdateOrder but is still passed to the main data source.
            drawOrder?.UpdateOrder();
            baseModuleInterface._Instance.GC.MainDataSource.SetCustomDrawOrder(drawOrder, doRedraw);
        }

        internal void SetCustomDrawOrderMode(bool drawOrderMode)
        {
            baseModuleInterface._Instance.GC.MainDataSource.SetCustomDrawOrderMode(drawOrderMode);
        }

        internal void DeactivateUpdateAfterRedraw()
        {
            _allowUpdateAfterRedraw = false;
        }

        internal void ReactivateUpdateAfterRedraw()
        {
            _allowUpdateAfterRedraw = true;
        }

        internal bool DrawOrderHasChanged(CommonDataDrawOrder sourceOrder, CommonDataDrawOrder targetOrder)
        {
            // Relies on CommonDataDrawOrder.Equals; a null sourceOrder throws.
            return !sourceOrder.Equals(targetOrder);
        }

        #endregion
    }
}
