/*
 * Named layer with a visibility flag and a usage counter. The counter exists only in memory, while
 * the name and visibility are serialized under version 2. ToString returns the name, so the layer
 * appears as its name wherever it is turned into text.
 */
using solsaBex;
using caldero;

namespace lorlaVex {
    public class cadDataLayerDefinition : cadDataObjectBase, SerializationInterface, garvotor_interface_cadDataLayerDefinition
    {
            int UsageCounter;
            string name = "";
            bool isVisible = true;

            public cadDataLayerDefinition()
            {
            }

            public cadDataLayerDefinition(string layername)
            {
                Name = layername;
            }

            public void ClearUsageCounter()
            {
                UsageCounter = 0;
            }

            public void IncreaseUsageCounter()
            {
                UsageCounter++;
            }

            public int GetUsageCounter()
            {
                return UsageCounter;
            }
            public string Name {
                get { return name; }
                set { name = value; }
            }

            public bool IsVisible {
                get { return isVisible; }
                set { isVisible = value; }
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(2);
                // Name and visibility are exchanged only for version 2. Other versions leave the
                // current values, which on a new instance are an empty name and visible.
                if (cb.SerializationVersion == 2)
                {
                    cb.AddString(ref name);
                    cb.AddBool(ref isVisible);
                }
                base.DefineSerializationData(cb);
            }

            public override string ToString()
            {
                return name;
            }
        }
    }
