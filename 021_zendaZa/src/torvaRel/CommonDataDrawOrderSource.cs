/*
 * Exposes the named draw orders to the rest of the program and forwards almost every call to one
 * CommonDataDrawOrderSourceData instance, which holds the order list, the selected order and the
 * working current order. The constructor subscribes to the main data source's UpdateDrawList
 * event. Each notification replaces the stored origin layers and then tries to adapt the current
 * order to the changed layers. New or renamed orders get their name from an input dialog that
 * IsInputValid checks. Only the inner data object is persisted, and LoadGraphicEditor applies its
 * restored selection.
 */
using ixderen;
using talneRa;
using lorlaZa;
using ralvelin;
using caldero;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace torvaRel
{
    public class CommonDataDrawOrderSource: SerializationInterface
    {
        #region members

        /// <summary>
        /// Holds the layers from the last UpdateDrawList notification, keyed by ID. It is empty
        /// until the first event, and UpdateOriginalLayers replaces the whole dictionary instead of
        /// merging into it.
        /// </summary>
        private Dictionary<Guid, IGraphicDataSourceLayer> _originLayerByID;

        private CommonDataDrawOrderSourceData _internalData = new CommonDataDrawOrderSourceData();
        #endregion

        #region constructor/destructor
        public CommonDataDrawOrderSource()
        {
            _originLayerByID = new Dictionary<Guid, IGraphicDataSourceLayer>();
            baseModuleInterface._Instance.GC.MainDataSource.UpdateDrawList += new OnDraw(UpdateOriginalLayers);
        }
        

        #endregion
        #region properties

        public CommonDataDrawOrderSourceData InternalData
        {
            get
            {
                return _internalData;
            }
        }

        /// <summary>
        /// Read-only view over the current dictionary, so callers cannot add or remove layers
        /// through it.
        /// </summary>
        public IReadOnlyDictionary<Guid, IGraphicDataSourceLayer> OriginLayersByID => _originLayerByID.AsReadOnly();

        public bool IsCustomMode => baseModuleInterface._Instance.GC.MainDataSource.IsCustomDrawOrderMode;

        

        #endregion

        #region methods

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 stores only the inner data object, which handles its own version.
            cb.HandleVersion(1);
            cb.AddObject(_internalData);
        }
        public void LoadGraphicEditor()
        {
            // The editor is refreshed even when nothing is selected. Only applying the order and
            // switching on custom mode are skipped then.
            caltaBex.projectManagermentUI._Instance.RefreshDrawOrderGraphicEditor(InternalData.SelectedDrawOrder); 

            if (InternalData.SelectedDrawOrder == null) return;

            // With two arguments the compiler picks the (drawOrder, doRedraw) overload, because it
            // needs no default values. This applies the order without a redraw and without
            // refreshing the tree list.
            SetCustomDrawOrder(
                InternalData.SelectedDrawOrder, false);
            SetCustomDrawOrderMode(true); 
        }

        public IReadOnlyList<CommonDataDrawOrder> GetDrawOrders()
        {
            return _internalData.DrawOrderList;
        }

        private void UpdateOriginalLayers(Dictionary<Guid, IGraphicDataSourceLayer> originLayersByID)
        {
            _originLayerByID = originLayersByID;

            // This goes through the gated overload, so nothing changes unless updates after redraw
            // are allowed and custom draw order mode is on.
            bool updateRes = _internalData.UpdateCurrentDrawOrder();
        }

        public bool UpdateCurrentDrawOrder(bool doRedraw)
        {
            return _internalData.UpdateCurrentDrawOrder(doRedraw);
        }

        /// <summary>
        /// Returns false only when the name dialog is not confirmed. With null, the typed name
        /// selects an existing order or creates one from the current layers. With an order, its
        /// entries are copied into the order picked by name.
        /// </summary>
        public bool CreateOrEditDrawOrder(CommonDataDrawOrder currentDrawOrder = null)
        {
            string name = string.Empty;

            // The default order's name is never suggested, so editing the default starts with an
            // empty name field.
            if (currentDrawOrder != null && !currentDrawOrder.IsDefaultOrder)
            {
                name = currentDrawOrder.Name;
            }

            string outName;
            if (!InputInterface.Instance.InputName("Name des Zeichenalgorithmus", name, "Ungültige Eingabe", IsInputValid, out outName)) 
                return false;

            _internalData.SelectedDrawOrder = _internalData.GetOrCreateDrawOrderByName(outName);

            // If the typed name is the edited order's own name, its entries are kept. Otherwise
            // the target's entries are replaced. For example, saving order "A" under the existing
            // name "B" overwrites B with A's entries.
            if (currentDrawOrder != null && !ReferenceEquals(_internalData.SelectedDrawOrder, currentDrawOrder))
            {
                _internalData.SelectedDrawOrder.Clear();
                _internalData.SelectedDrawOrder.AddEntries(currentDrawOrder.SubEntries.OfType<CommonDataDrawEntry>());
            }
            _internalData.SelectedDrawOrder.UpdateSubEntryValues();

            return true;
        }

        public CommonDataDrawOrder GetDefaultDrawOrder()
        {
            return _internalData.GetDefaultDrawOrder();
        }

        public CommonDataDrawOrder GetDrawOrderByName(string name)
        {
            return _internalData.GetDrawOrderByName(name);
        }

        /// <summary>
        /// Validator for the name dialog. It returns whether the input is accepted, plus the
        /// message to show. The checks run in order: CheckName, blank input, then, when
        /// askOverrideQuery is set, a clash with an existing order name.
        /// </summary>
        private (bool, string) IsInputValid(string input, bool askOverrideQuery)
        {
            string outMsg;
            if (!dataFunctions.CheckName(input, out outMsg))
                return (false, outMsg);

            if (string.IsNullOrWhiteSpace(input))
                return (false, "Es wurde kein Name eingegeben!");

            if (askOverrideQuery)
            {
                // Names match exactly and case-sensitively. Declining the overwrite rejects the
                // input with an empty message.
                if (_internalData.DrawOrderList.Any(dO => dO.Name.Equals(input)))
                {
                    if (garvotorMessageBox.ShowMessage("Zeichenalgorithdmus mit dem Namen " + input + " existiert bereits" + Environment.NewLine + "Existierenden Zeichenalgorithmus überschreiben ?", "Achtung", new DialogResult[] { DialogResult.Yes, DialogResult.No }) ==
                                DialogResult.Yes)
                    {
                        return (true, String.Empty);
                    }

                    return (false, String.Empty);
                }
            }

            return (true, string.Empty);
        }
        
        public void SelectDrawOrder(CommonDataDrawOrder drawOrder)
        {
            _internalData.SelectedDrawOrder = drawOrder;
            // Current gets a copy, so later automatic updates change the copy rather than the
            // selected order. A null drawOrder clears both.
            _internalData.CurrentDrawOrder = drawOrder?.CreateCopy();
        }

        public void SetCustomDrawOrder(CommonDataDrawOrder drawOrder, bool refreshDataSource = false, bool doRedraw = true)
        {
         _internalData.SetCustomDrawOrder(drawOrder, refreshDataSource, doRedraw);
        }
        public void SetCustomDrawOrder(CommonDataDrawOrder drawOrder, bool doRedraw)
        {
            _internalData.SetCustomDrawOrder(drawOrder, doRedraw);
        }

        public void SetCustomDrawOrderMode(bool drawOrderMode)
        {
            _internalData.SetCustomDrawOrderMode(drawOrderMode);
        }

        /// <summary>
        /// Call this together with ReactivateUpdateAfterRedraw around changes that should not
        /// trigger the automatic update on the next UpdateDrawList event.
        /// </summary>
        public void DeactivateUpdateAfterRedraw()
        {
            _internalData.DeactivateUpdateAfterRedraw();
        }

        public void ReactivateUpdateAfterRedraw()
        {
            _internalData.ReactivateUpdateAfterRedraw();
        }

        public bool DrawOrderHasChanged(CommonDataDrawOrder sourceOrder, CommonDataDrawOrder targetOrder)
        {
            return _internalData.DrawOrderHasChanged(sourceOrder, targetOrder);
        }

        public bool RemoveDrawOrder(CommonDataDrawOrder drawOrder)
        {
            return _internalData.RemoveDrawOrder(drawOrder);
        }
        #endregion
    }
}
