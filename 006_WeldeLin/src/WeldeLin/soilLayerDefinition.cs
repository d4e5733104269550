/*
 * Pairs a description with a Guid ID, empty until set; ToString returns the description.
 */
using System;

namespace WeldeLin
{
    public class soilLayerDefinition 
    {
        public string description = "";
        public Guid ID = System.Guid.Empty;
        public soilLayerDefinition(){}
        public override string ToString()
        {
            return this.description;
        }
    }
}
