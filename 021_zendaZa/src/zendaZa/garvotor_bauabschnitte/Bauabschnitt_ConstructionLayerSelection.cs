/*
 * Holds the construction layer chosen for a section: an OZ text, a name and a display colour, plus
 * a layer-definition ID and flag. Serialization is versioned and additive. Version 2 writes OZ,
 * name and colour. Data saved as version 1 carries only OZ and name, so the colour keeps its
 * default of Transparent. The layer-definition ID and flag are not part of the serialized data.
 */
using caldero;
using System;
using System.Drawing;

namespace zendaZa.garvotor_bauabschnitte
{
    public class Bauabschnitt_ConstructionLayerSelection : SerializationInterface
    {
        private const int versionCurrent = 2;

        bool isLayerDef;
        Guid layerDefID = Guid.Empty;
        string layerOZ = string.Empty;
        string layerName = string.Empty;
        Color layerColor = Color.Transparent;

        public Bauabschnitt_ConstructionLayerSelection()
        { }

        public string LayerOZ { get => layerOZ; set => layerOZ = value; }

        public string LayerName { get => layerName; set => layerName = value; }

        public Color LayerColor { get => layerColor; set => layerColor = value; }

        public Guid LayerDefID { get => layerDefID; set => layerDefID = value; }

        public bool IsLayerDef { get => isLayerDef; set => isLayerDef = value; }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(versionCurrent); // H: [  4] Standard Serialization-Version versionCurrent
            if (cb.SerializationVersion == versionCurrent) // H: [  5] Standard Serialization-Version versionCurrent Block Start
            {
                cb.AddString(ref layerOZ);
                cb.AddString(ref layerName);
                cb.AddColor(ref this.layerColor);
            } // H: [  5] Standard Serialization-Version versionCurrent Block Ende
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref layerOZ);
                cb.AddString(ref layerName);
            } // H: [  5] Standard Serialization-Version versionCurrent Block Ende        
        } // H: [  4] Standard

        /// <summary>
        /// A selection counts as filled only when the OZ text has a non-whitespace character. For
        /// example, "  " trims to empty and gives false; the name and colour are not checked.
        /// </summary>
        public bool HasData()
        {
            return this.layerOZ.Trim() != string.Empty;
        }
    }
}
