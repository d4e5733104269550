/*
 * Holds three independent flags that mark an attribute for the detail, overview and additional
 * view; all start as false and are serialized in that order.
 */
using caldero;

namespace briraTo.DataStructures
{
    public class PredefinedAttributeViewAdditionalInformation : SerializationInterface
    {
        bool isDetailView;
        bool isOverviewView;
        bool isAdditionalView;

        /// <summary>
        /// A new instance has all three flags false, and PredefinedAttributeView uses that as the
        /// state for unknown or newly added attributes.
        /// </summary>
        public PredefinedAttributeViewAdditionalInformation()
        {

        }
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                // Each value the callback returns is written back into its field.
                this.isDetailView = cb.AddBool(this.isDetailView);
                this.isOverviewView = cb.AddBool(this.isOverviewView);
                this.isAdditionalView = cb.AddBool(this.isAdditionalView);
            }
        }

        public bool IsDetailView { get => isDetailView; set => isDetailView = value; }
        public bool IsOverviewView { get => isOverviewView; set => isOverviewView = value; }
        public bool IsAdditionalView { get => isAdditionalView; set => isAdditionalView = value; }
    }
}
