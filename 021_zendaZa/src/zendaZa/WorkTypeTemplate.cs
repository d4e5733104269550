/*
 * A serializable pairing of a machine type with a list of work types, stored through the same
 * two-way callback as the machines.
 */
namespace zendaZa
{
    using System.Collections.Generic;
    using global::solvino;
    using global::caldero;

    /// <summary>
    /// Arbeitsvorlage für Zuordnungen
    /// </summary>
    public class WorkTypeTemplate : SerializationInterface
    {
        private ConstructionMachineTypes machineType;

        private List<ConstructionWorkTypes> workTypes = new List<ConstructionWorkTypes>();

        public WorkTypeTemplate()
        {
        }

        /// <summary>
        /// serialisierung definieren
        /// </summary>
        /// <param name="cb"></param>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            machineType = (ConstructionMachineTypes)cb.AddEnum((int)machineType);
            // The enum list crosses serialization as ints: it is built from workTypes when writing
            // and converted back, replacing workTypes, when reading. The call order must match the
            // stored data.
            List<int> tempWorkTypes = new List<int>();
            if (cb.IsWriteMode())
            {
                foreach (ConstructionWorkTypes type in workTypes)
                {
                    tempWorkTypes.Add((int)type);
                }
            }
            cb.AddGenericValueListInt(ref tempWorkTypes);
            if (cb.IsReadMode())
            {
                workTypes.Clear();
                foreach (int type in tempWorkTypes)
                {
                    workTypes.Add((ConstructionWorkTypes)type);
                }
            }


        }


    }
}
