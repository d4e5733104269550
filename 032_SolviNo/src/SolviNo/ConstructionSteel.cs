/*
 * Adds a steel quality enum to the material base. The quality is serialized through the callback
 * before the base data and listed after the base properties as a text entry whose choices are
 * every SteelQualities member.
 */
using selneVo;
using fennoNor;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace solvino
{
    public class ConstructionSteel : ConstructionMaterialBase, caldero.SerializationInterface
    {
        #region Construction / Destruction
        public ConstructionSteel() : base()
        {
        }
        #endregion Construction / Destruction
        #region Properties
        [DisplayName("Stahlqualität")]
        public SteelQualities SteelQuality { get; set; }
        #endregion Properties
        #region Serialization
        public override IEnumerable<(PropertyBase, IReadOnlyList<object>)> GetAllProperties()
        {
            return base.GetAllProperties().Append((new PropertyString(
                    TorlaVia.Properties.BaustoffStahlqualitaet,
                    this.SteelQuality.GetDescription(),
                    "",
                    true,
                    true
                ), Enum.GetValues(typeof(SteelQualities)).Cast<object>().AsReadOnly()));
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The returned int is cast back and assigned, replacing the quality with whatever the
            // callback gives back.
            this.SteelQuality = (SteelQualities)cb.AddEnum((int)SteelQuality);
            base.DefineSerializationData(cb);
        }
        #endregion Serialization
        public override string ToString()
        {
            return Gruppe.Text + " " + Name;
        }
    }
}
