using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using zalroRia;
using static A.cd10fb48a1c5f7c531fc7542c542d8740;

namespace solvino {
    /// <summary>
    /// CostEstimationContainer is used for calculating the costs of a specific object in a model
    /// When initializing a CostEstimationContainer, the object is assigned to a container and a dictionary with all relevant links is created. 
    /// This allows the calculation of costs for that specific object
    /// </summary>
    public class CostEstimationContainer : SerializationInterface {
        #region privat attributes
        private Dictionary<Guid, CostEstimationLink> linkList = new Dictionary<Guid, CostEstimationLink>();
        #endregion

        #region constructors
        public CostEstimationContainer() { }

        #endregion

        #region public properties
        public ReadOnlyCollection<CostEstimationLink> LinkList => linkList.Values.ToList().AsReadOnly();
        #endregion

        #region public methods

        public void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            List<CostEstimationLink> list;
            if (cb.IsWriteMode())
                list = linkList.Values.ToList();
            else
                list = new List<CostEstimationLink>();

            cb.AddGenericObjectList(list);
            if (cb.IsReadMode()) {
                foreach (var item in list) {
                    // Two links with the same ID in the data would make Add throw.
                    linkList.Add(item.LinkID, item);
                }
            }
        }

        /// <summary>
        /// Adds a new link to the CostEstimationContainer
        /// Returns false if the link already exists
        /// </summary>
        /// <param name="newPartialActivity"></param>
        /// <param name="qtoType"></param>
        /// <returns></returns>
        public bool AddLink(PartialActivity newPartialActivity, QuantityTypes qtoType) {
            // Links are keyed by the activity GUID, so each activity can be linked to one object
            // only once, whatever the quantity type.
            Guid guid = newPartialActivity.GetGuid();
            if (linkList.ContainsKey(guid)) {
                return false;
            }
            CostEstimationLink link = new CostEstimationLink(newPartialActivity, qtoType);
            linkList.Add(guid, link);
            return true;
        }
        public void DeleteLink(Guid currentID) {
            bool success = linkList.Remove(currentID);
        }
        public bool EditLink(Guid currentID, QuantityTypes qtoType) {
            if (!linkList.ContainsKey(currentID)) {
                return false;
            }
            linkList[currentID].QtoRuleType = qtoType;
            return true;
        }

        /// <summary>
        /// Returns the overall execution time of all links for a certain volume
        /// </summary>
        /// <param name="volume"></param>
        /// <returns></returns>
        public TimeSpan GetCalculatedExcecutionTime(double volume, TriangulationContainerExtended tC) {
            TimeSpan result = new TimeSpan();
            foreach (var link in linkList.Values) {
                if (link.PartActivity == null)
                    continue;
                result += link.PartActivity.ProductionTimeSpan(volume, tC, link.QtoRuleType);
            }
            return result;
        }
        #endregion
    }

    public class CostEstimationLink : SerializationInterface {
        #region privat attributes
        QuantityTypes qtoRuleType;
        PartialActivity partActivity;
        /// <summary>
        /// Stored and serialized, but not used in any time or cost calculation.
        /// </summary>
        double productivityFactor = 1;
        Guid linkID = Guid.Empty;
        #endregion
        #region constructors
        public CostEstimationLink() { }
        public CostEstimationLink(PartialActivity newPartialActivity, QuantityTypes qtoType) {
            partActivity = newPartialActivity;
            // The link ID is the activity GUID; reading uses it to find the activity again in the
            // shared library.
            linkID = partActivity.GetGuid();
            qtoRuleType = qtoType;
        }

        #endregion

        #region public methods
        public PartialActivity PartActivity => partActivity;
        public Guid LinkID => linkID;
        public QuantityTypes QtoRuleType {
            get => qtoRuleType;
            set => qtoRuleType = value;
        }
        public double ProductivityFactor {
            get => productivityFactor;
            set => productivityFactor = value;
        }
        public override string ToString() {
            if (partActivity != null)
                return partActivity.ActivityName + c46c92f20195decacad3f1b9a4ae0ad12(25527) + EnumTools.GetDescriptionFromEnumVal(qtoRuleType);
            return c46c92f20195decacad3f1b9a4ae0ad12(59667);
        }
        public void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            qtoRuleType = (QuantityTypes)cb.AddEnum((int)qtoRuleType);
            linkID = cb.AddGUID(linkID);

            cb.AddDouble(ref productivityFactor);
            if (cb.IsReadMode()) {
                // Resolving goes through the singleton, which loads the library on first use. If
                // the activity is not found, partActivity stays null and this link is left out
                // of time calculations.
                bool success = CostEstimation.Instance.TryGetActivity(linkID, out partActivity);
            }
        }
        #endregion
    }
}
