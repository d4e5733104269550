using caldero;

namespace AchsManager
{
    public sealed partial class Data
    {
        public partial class AxisObject
        {
            /// <summary>
            /// The geometry of an axis is saved in the axis file (Data.saveDataSet); in the
            /// project an axis keeps its reference and name.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                ID = cb.AddGUID(ID);
                aidName = cb.AddString(aidName);
            }
        }

        public partial class AxisGroup
        {
            /// <summary>
            /// A group is saved in the project by its reference; its axes are found by it.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                AxisGroupGUID = cb.AddGUID(AxisGroupGUID);
            }
        }
    }
}
