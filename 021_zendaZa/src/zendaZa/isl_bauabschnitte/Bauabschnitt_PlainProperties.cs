/*
 * Holds the RK, type and component type of a plain and serializes them; Bauabschnitt_Plain sets
 * the first two through SetInternalPlainProperties and reads the type through GetEbeneType.
 */
using caldero;
using welteRa;
using solvino.zalroRia;

namespace zendaZa.isl_bauabschnitte
{
    public class Bauabschnitt_PlainProperties:SerializationInterface
    {
        private GARVOTOR_RK internalRK;
        private Bauabschnitt_EbeneType ebeneType;
        private garvotor_ComponentType componentType;

        public Bauabschnitt_PlainProperties()
        {

        }

        public Bauabschnitt_EbeneType EbeneType
        {
            get
            {
                return ebeneType;
            }

            set
            {
                ebeneType = value;
            }
        }


        public GARVOTOR_RK InternalRK
        {
            get
            {
                return internalRK;
            }

            set
            {
                internalRK = value;
            }
        }

        public garvotor_ComponentType ComponentType
        {
            get
            {
                return componentType;
            }

            set
            {
                componentType = value;
            }
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 2 reads the component type first, ahead of the two fields that version 1
            // already stored, so the field order differs between versions. Version 1 data leaves
            // componentType untouched, and the type is stored as its int value through AddEnum.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                componentType = (garvotor_ComponentType)cb.AddObjectNullable(componentType);
                internalRK = (GARVOTOR_RK)cb.AddObjectNullable(internalRK);
                ebeneType = (Bauabschnitt_EbeneType)cb.AddEnum((int)ebeneType);
                
            }
            else if (cb.SerializationVersion == 1)
            {
                internalRK = (GARVOTOR_RK)cb.AddObjectNullable(internalRK);
                ebeneType = (Bauabschnitt_EbeneType)cb.AddEnum((int)ebeneType);
            }

        }

        public void checkChangedGeometrie()
        {

        }
    }
}
