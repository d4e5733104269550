/*
 * Keeps a model's layer definitions in a list, with lookup by name, removal, and resetting of each
 * layer's usage counter. The list takes part in serialization only under version 2.
 */
using caldero;
using System.Collections.Generic;
using System.Linq;

namespace lorlaVex {
    public class cadDataCollectionLayerDef : cadDataNamedCollectionBase, SerializationInterface
    {
            List<cadDataLayerDefinition> layerList = new List<cadDataLayerDefinition>();
            public cadDataCollectionLayerDef()
            {
            }

            public List<cadDataLayerDefinition> GetLayerList()
            {
                return layerList;
            }

            public int Count {
                get { return layerList.Count; }
            }

            public void Clear()
            {
                layerList.Clear();
            }

            public void ClearUsageCounter()
            {
                foreach (cadDataLayerDefinition layer in layerList)
                {
                    layer.ClearUsageCounter();
                }
            }

            public void AddLayer(cadDataLayerDefinition layer)
            {
                // There is no duplicate or name check: the same layer, or two layers with equal
                // names, can both be added.
                layerList.Add(layer);
            }

            public void RemoveLayer(cadDataLayerDefinition layer)
            {
                // A layer that is not in the list is ignored; otherwise only its first occurrence
                // is removed.
                if (layerList.Contains(layer))
                {
                    bool exc = layerList.Remove(layer);
                }
            }

            public cadDataLayerDefinition GetLayerByName(string name)
            {
                // Linear search with case-sensitive string equality. It returns the first layer
                // whose name matches, or null if none does.
                foreach (cadDataLayerDefinition layer in layerList)
                {
                    if (layer.Name == name) { return layer; }
                }
                return null;
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(2);
                // The list is handled only when the callback's version is 2. For any other version
                // it is skipped and keeps its current contents, which are empty on a new instance.
                if (cb.SerializationVersion == 2)
                {
                    cb.AddGenericObjectList(layerList);
                }
                base.DefineSerializationData(cb);
            }
        }
    }
