/*
 * Keeps a link to a child couple object together with a free-text description and an export flag;
 * the stationed subclass adds a numeric station. Serialization writes a version, then the subclass
 * data, then the base data. Copies are made through CreateContainer, a factory method that
 * subclasses override, so base CreateCopy yields an instance of the right runtime type. The
 * subclass then fills in its own fields. The export flag is not serialized.
 */
using solsaBex;
using telsaLor;
using caldero;
using System.ComponentModel;

namespace callator
{
    public class DA11_childCoupleContainer : SerializationInterface, garvotor_interface_DA11_childCoupleLinkContainer
    {
        /// <summary>
        /// Starts as an empty link, so Link is never null on a newly built container unless a null
        /// is assigned later.
        /// </summary>
        protected DA11_childCoupleLink link = new DA11_childCoupleLink();
        protected string description = "";
        /// <summary>
        /// Defaults to true, so a new container is marked for export until IF_SetIsExport(false) is
        /// called.
        /// </summary>
        public bool isExport = true;

        public DA11_childCoupleContainer() { }
        public DA11_childCoupleContainer(garvotor_interface_DA11_childCoupleObject original)
            : base()
        {
            // Replaces the default empty link with one that points to the given object.
            link = new DA11_childCoupleLink(original);
        }

        [Browsable(false)]
        [Category("Basis")]
        [ReadOnly(true)]
        public garvotor_interface_DA11_childCoupleLink Link
        {
            get { return link; }
            // The cast throws if the assigned link is any other
            // garvotor_interface_DA11_childCoupleLink implementation than DA11_childCoupleLink.
            set { link = (DA11_childCoupleLink)value; }
        }
        [Category("Basis")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName("Beschreibung")]
        [Description("Beschreibung der Menge")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public bool IF_GetIsExport()
        {
            return isExport;
        }
        public void IF_SetIsExport(bool flag)
        {
            isExport = flag;
        }
        /// <summary>
        /// Shows only the description, so containers with equal descriptions look the same in a
        /// list.
        /// </summary>
        public override string ToString()
        {
            return description;
        }

        /// <summary>
        /// The order is version, then link, then description; whatever reads this data back depends
        /// on that order.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            link = cb.AddObjectNullable<DA11_childCoupleLink>(link);
            cb.AddString(ref description);
        }
        /// <summary>
        /// CreateContainer picks the concrete type. The copy receives the same link object, not a
        /// new one, so later changes to that link show in both containers.
        /// </summary>
        public virtual garvotor_interface_DA11_childCoupleLinkContainer CreateCopy()
        {
            DA11_childCoupleContainer copy = CreateContainer();
            copy.link = link;
            copy.description = description;
            return copy;
        }
        public virtual DA11_childCoupleContainer CreateContainer()
        {
            return new DA11_childCoupleContainer();
        }
    }

    public class DA11_stationedChildCoupleContainer : DA11_childCoupleContainer, isl_interface_DA11_stationedChildCoupleLinkContainer
    {
        protected double station;

        public DA11_stationedChildCoupleContainer() { }
        public DA11_stationedChildCoupleContainer(garvotor_interface_DA11_childCoupleObject original)
            : base(original) { }

        [ReadOnly(false)]
        [DisplayName("Station Haltung")]
        [Description("Optionale Station bei Haltungen")]
        [Category("Basis")]
        public double Station
        {
            get { return station; }
            set { station = value; }
        }

        /// <summary>
        /// Formats the station with two decimals and pads it on the left to six characters. For
        /// example, 3.5 becomes "  3.50". The decimal separator follows the current culture.
        /// </summary>
        public string formatedStation()
        {
            return string.Format("{0:0.00}", station).PadLeft(6, ' ');
        }

        public override string ToString()
        {
            return "(" + formatedStation() + ") " + description;
        }

        /// <summary>
        /// The station is written before the base link and description, so it also comes first when
        /// the data is read back.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref station);
            base.DefineSerializationData(cb);
        }
        public override garvotor_interface_DA11_childCoupleLinkContainer CreateCopy()
        {
            // This cast holds because the override below makes base.CreateCopy build a
            // DA11_stationedChildCoupleContainer.
            DA11_stationedChildCoupleContainer copy = (DA11_stationedChildCoupleContainer)base.CreateCopy();
            copy.station = station;
            return copy;
        }
        public override DA11_childCoupleContainer CreateContainer()
        {
            return new DA11_stationedChildCoupleContainer();
        }
    }
}
