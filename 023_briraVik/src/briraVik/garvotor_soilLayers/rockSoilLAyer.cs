/*
 * Two concrete layer kinds: rock layers carry rock type and weathering degree, and loose layers
 * carry soil type and soil group. Each writes its two strings before the base fields and copies
 * them before calling copyValues. Each exposes them as 'first;second' text, as labelled
 * attibBuffer pairs and through getAttrib/setAttrib, in the same first/second order that
 * allSoilLayers.addLayer passes them.
 */
using System;
using caldero;
using selneVo;


namespace briraVik.garvotor_soilLayers
{
    public class rockSoilLAyer :baseSoilLayer,
           SerializationInterface,
           IComparable<rockSoilLAyer>
    {
        private string rockType = "";
        private string weatheringDegree = "";

        /// <summary>
        /// Used by allSoilLayers.addLayer and gives the layer a new GUID; the parameterless
        /// constructor leaves the ID empty for copying and deserialization.
        /// </summary>
        public rockSoilLAyer(string name, string attr1, string attr2)
        {
            LayerName = name;
            rockType = attr1;
            weatheringDegree = attr2;
            createID();
        }

        public rockSoilLAyer()
        {
        }

        /// <summary>
        /// Sorts by Index ascending, the same order as the base CompareTo.
        /// </summary>
        public int CompareTo(rockSoilLAyer other)
        {
            return Index.CompareTo(other.Index);
        }

        public override void getAttrib(out string attr1, out string attr2)
        {
            attr1 = rockType;
            attr2 = weatheringDegree;
        }
        public override void setAttrib(string attr1, string attr2)
        {
            rockType = attr1;
            weatheringDegree = attr2;
        }

        /// <summary>
        /// The copy ends up with this layer's GUID, because copyValues copies the ID.
        /// </summary>
        public override baseSoilLayer createCopy()
        {
            rockSoilLAyer newLayer = new rockSoilLAyer();

            newLayer.rockType = rockType;
            newLayer.weatheringDegree = weatheringDegree;

            copyValues(newLayer);
            return newLayer;
        }

        /// <summary>
        /// Its own version marker and the two strings come before the base data, so a stored rock
        /// layer starts with rock type, then weathering degree.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
           
            cb.HandleVersion(1);

            cb.AddString(ref rockType);
            cb.AddString(ref weatheringDegree);

            base.DefineSerializationData(cb);

        }

        public override string getAttribNames()
        {
            return rockType + ";" + weatheringDegree;
        }

        public override attibBuffer GetAttib1()
        {
            return new attibBuffer() { attribName = "Gesteinsart", attribVal = rockType };
        }

        public override attibBuffer GetAttib2()
        {
            return new attibBuffer() { attribName = "Verwitterung", attribVal = weatheringDegree };
        }
    }

    public class looseSoilLAyer : baseSoilLayer,
           SerializationInterface,
           IComparable<looseSoilLAyer>
    {
        private string soilGroup = "";

        public looseSoilLAyer(string name, string attr1, string attr2)
        {
            LayerName = name;
            // The soil type lives in the base class's SoilType field, which copyValues also
            // copies; only the soil group is stored in this class.
            this.SoilType = attr1;
            soilGroup = attr2;
            createID();
        }

        public looseSoilLAyer()
        {
        }

        public int CompareTo(looseSoilLAyer other)
        {
            int index = Index;
            return index.CompareTo(other.Index);
        }

        public override void getAttrib(out string attr1, out string attr2)
        {
            attr1 = this.SoilType;
            attr2 = soilGroup;
        }
        public override void setAttrib(string attr1, string attr2)
        {
            SoilType = attr1;
            soilGroup = attr2;
        }

        public override baseSoilLayer createCopy()
        {
            looseSoilLAyer newLayer = new looseSoilLAyer();

            newLayer.SoilType = SoilType;
            newLayer.soilGroup = soilGroup;

            copyValues(newLayer);
            return newLayer;
        }

        /// <summary>
        /// Writes soil type, then soil group, ahead of the base data; the base serialization itself
        /// does not store SoilType.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddString(ref SoilType);
            cb.AddString(ref soilGroup);

            base.DefineSerializationData(cb);
        }

        public override string getAttribNames()
        {
            return this.SoilType + ";" + soilGroup;
        }

        public override attibBuffer GetAttib1()
        {
            return new attibBuffer() { attribName = "Bodenart", attribVal = this.SoilType };
        }

        public override attibBuffer GetAttib2()
        {
            return new attibBuffer() { attribName = "Bodengruppe", attribVal = soilGroup };
        }
    }
}
