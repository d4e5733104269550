/*
 * Pairs one attribute entry with the flags for the views it appears in (detail, overview,
 * additional), and serializes both parts as objects. PredefinedAttributeView keeps a list of these
 * pairs and updates them through SetAttribut and the two SetViews overloads.
 */
using caldero;

namespace briraTo.DataStructures
{
    /// <summary>
    /// Hilfsklasse ist wird benötigt um die Verschiedenen Controls für Optionvisibility zu speichern und lesen 
    /// </summary>
    public class OptionAttributeAdditionalInformation : SerializationInterface
    {
        /// <summary>
        /// Both fields start with new objects, so the getters return null only if SetAttribut or
        /// SetViews was passed null.
        /// </summary>
        InternalDataOptionObjekt internalDataOption = new InternalDataOptionObjekt();
        PredefinedAttributeViewAdditionalInformation additionalinformation = new PredefinedAttributeViewAdditionalInformation();
        public OptionAttributeAdditionalInformation() {}

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                // The values AddObject returns are not stored, so both fields keep their existing
                // instances.
                SerializationInterface temp = cb.AddObject(this.internalDataOption);
                temp = cb.AddObject(this.additionalinformation);
            }
        }

        public InternalDataOptionObjekt InternalDataOption
        {
            get
            {
                return internalDataOption;
            }
        }   

        public PredefinedAttributeViewAdditionalInformation Additionalinformation
        {
            get
            {
                return this.additionalinformation;
            }
        }
   
        public void SetAttribut(InternalDataOptionObjekt attribute)
        {
            this.internalDataOption = attribute;
        }

        /// <summary>
        /// Writes into the current flags object; if that object came in through the other overload,
        /// the caller who passed it sees the change as well.
        /// </summary>
        public void SetViews(bool detailView = false, bool overviewView = false, bool additionalView = false)
        {
            this.additionalinformation.IsDetailView = detailView;
            this.additionalinformation.IsOverviewView = overviewView;
            this.additionalinformation.IsAdditionalView = additionalView;
        }
        /// <summary>
        /// Keeps the caller's object by reference instead of copying its flags.
        /// </summary>
        public void SetViews(PredefinedAttributeViewAdditionalInformation predefinedAttributeViewAdditionalInformation)
        {
            this.additionalinformation = predefinedAttributeViewAdditionalInformation;
        }
    }
}
