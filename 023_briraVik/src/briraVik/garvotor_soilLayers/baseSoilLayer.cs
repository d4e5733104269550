/*
 * Base class for a layer kind, holding an identity GUID, name, colour, thickness, lower level,
 * index, lens flag, region name, catalogue key and a property container. The rock and loose
 * subclasses supply the two attributes through the virtual accessors. They call createID in their
 * constructors and serialize their own fields ahead of this class's data.
 */
using System;
using caldero;
using System.Drawing;
using selneVo;
using talneRa;

namespace briraVik.garvotor_soilLayers
{
    public class baseSoilLayer :
           SerializationInterface,
           IComparable<baseSoilLayer>
    {
        private string layerName = "";
        private Guid myID = Guid.Empty;
        private Color myColor = Color.Gray;
        private double localThickness;
        private double lowerLevel;
        public string SoilType = "";
        private int index;
        private bool isLens;
        private string homogenRegionName = "";
        public string keyString = "";

        public PropertyContainer Properties = new PropertyContainer();

        public baseSoilLayer()
        {
        }

        public string LayerName
        {
            get { return layerName; }
            set { layerName = value; }
        }

        public Guid MyID
        {
            get { return myID; }
            
        }

        public Color Color
        {
            get { return myColor; }
            set { myColor = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public double Thickness
        {
            get { return localThickness; }
            set { localThickness = value; }
        }

        public double LowerLevel
        {
            get { return lowerLevel; }
            set { lowerLevel = value; }
        }

        public string HomogenRegionName
        {
            get { return homogenRegionName; }
            set { homogenRegionName = value; }
        }

        public bool IsLens
        {
            get { return isLens; }
            set { isLens = value; }
        }


        /// <summary>
        /// Orders by index ascending: 1 when the other layer's index is smaller, -1 when larger, 0
        /// when equal.
        /// </summary>
        public int CompareTo(baseSoilLayer other)
        {
            if (other.index < index)
            {
                return 1;
            }
            if (other.index > index)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// One sequence of Add calls serves both reading and writing, so the field order inside
        /// each branch is the stored format. Version 3 is version 2 plus the lens flag. Version 2
        /// adds thickness, lower level, region name, index and key to the name, ID and colour of
        /// older data. Data older than version 2 leaves those extra fields at their defaults.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref layerName);
                myID = cb.AddGUID(myID);
                cb.AddColor(ref myColor);
                cb.AddDouble(ref localThickness);
                cb.AddDouble(ref lowerLevel);
                cb.AddString(ref homogenRegionName);
                cb.AddInt(ref index);
                cb.AddString(ref keyString);
                cb.AddBool(ref isLens);
                return;
            }

            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref layerName);
                myID = cb.AddGUID(myID);
                cb.AddColor(ref myColor);
                cb.AddDouble(ref localThickness);
                cb.AddDouble(ref lowerLevel);
                cb.AddString(ref homogenRegionName);
                cb.AddInt(ref index);
                cb.AddString(ref keyString);
                return;
            }

            cb.AddString(ref layerName);

            myID = cb.AddGUID(myID);
            cb.AddColor(ref myColor);
        }


        public virtual baseSoilLayer createCopy()
        {
            baseSoilLayer newLayer = new baseSoilLayer();
            copyValues( newLayer);
            return newLayer;
        }

        /// <summary>
        /// Copies name, ID, colour, index, thickness, lower level and SoilType into other, so the
        /// copy shares this layer's GUID; other's region name, keyString and lens flag are left as
        /// they were. Other's property list is cleared first, then each property of this layer is
        /// added through AddProperty.
        /// </summary>
        public void copyValues(baseSoilLayer other)
        {
            other.layerName = layerName;
            other.myID = myID;
            other.myColor = myColor;
            other.index = index;
            other.localThickness = localThickness;
            other.lowerLevel = lowerLevel;
            other.SoilType = SoilType;
            PropertyList temp = Properties.Get();
            other.Properties.Get().Clear();

            foreach( PropertyBase pBase in temp.ListOfProperties)
            {
                other.Properties.AddProperty(pBase);
            }
           
        }


        /// <summary>
        /// Gives the layer a fresh GUID; MyID has no setter, so this, copyValues and
        /// deserialization are the ways the ID changes.
        /// </summary>
        public void createID()
        {
            myID = Guid.NewGuid();
        }

        /// <summary>
        /// Produces 'name;attributes' and, once thickness exceeds 0.001, a space and the thickness
        /// from formatTool.formatedStr with 3; a base layer named 'Schicht 2' with zero thickness
        /// gives 'Schicht 2;'.
        /// </summary>
        public override string ToString()
        {
            string outputStr= layerName + ";" + getAttribNames();
            if( localThickness > 0.001)
            {
                return outputStr + " " + formatTool.formatedStr(localThickness, 3);
            }
            return outputStr;
           
        }

        /// <summary>
        /// The base versions here and below return empty values, and setAttrib ignores its input;
        /// both subclasses override all five.
        /// </summary>
        public virtual string getAttribNames()
        {
            return "";
        }

        public virtual attibBuffer GetAttib1()
        {
            return new attibBuffer();
        }

        public virtual attibBuffer GetAttib2()
        {
            return new attibBuffer();
        }

        public virtual void getAttrib(out string attr1, out string attr2)
        {
            attr1 = "";
            attr2 = "";
        }

        public virtual void setAttrib(string attr1, string attr2)
        {
            
        }
    }


}
