/*
 * Records a scheduling dependency between two construction sections: it names the predecessor and
 * successor by GUID and holds a dependency type and a lag. All four values are written and read in
 * one versioned block. Data stored under any other version number is skipped, so the fields keep
 * their current values.
 */
using solsaBex;
using telsaLor;
using caldero;
using System;

namespace zendaZa.garvotor_bauabschnitte
{
    public class BauabschnittDependency : SerializationInterface
    {
        private const int versionCurrent = 1;

        Guid predecessorGuid;
        Guid successorGuid;
        DependencyType typ;
        TimeSpan lag;

        public BauabschnittDependency() { }

        public Guid PredecessorGuid { get => this.predecessorGuid; set => this.predecessorGuid = value; }
        public Guid SuccessorGuid { get => this.successorGuid; set => this.successorGuid = value; }
        public DependencyType Typ { get => this.typ; set => this.typ = value; }
        public TimeSpan Lag { get => this.lag; set => this.lag = value; }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(versionCurrent); // H: [  4] Standard HandleVersion(versionCurrent);
            if (cb.SerializationVersion == versionCurrent) // H: [  5] Standard Serialization-Version versionCurrent Block Start
            {
                this.predecessorGuid = cb.AddGUID(this.predecessorGuid);
                this.successorGuid = cb.AddGUID(this.successorGuid);
                // The enum is stored as its integer value, so renumbering DependencyType members
                // would change what saved files mean.
                this.typ = (DependencyType)cb.AddEnum((int)this.typ);
                this.lag = cb.AddTimeSpan(this.lag);
            } // H: [  5] Standard Serialization-Version versionCurrent Block Ende
        } // H: [  4] Standard
    }
}
