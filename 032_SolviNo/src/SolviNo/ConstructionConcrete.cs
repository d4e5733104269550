/*
 * Describes a concrete building material by adding one quality value to the shared material base,
 * and the constructor starts that value as undefined. DefineSerializationData passes the quality
 * to the callback before the base data. GetAllProperties appends the quality as a text property
 * whose allowed choices are every quality enum value.
 */
using selneVo;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace solvino
{
    public class ConstructionConcrete : ConstructionMaterialBase, SerializationInterface
    {
        #region Construction / Destruction
        public ConstructionConcrete() : base()
        {
            ConcreteQuality = ConcreteQualities.undefined;
        }
        #endregion Construction / Destruction
        #region Properties
        [DisplayName("Betongüte")]
        [Browsable(true)]
        public ConcreteQualities ConcreteQuality { get; set; }

        #endregion Properties
        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // AddEnum's result is cast back and assigned, so the int the callback returns becomes
            // the current quality.
            this.ConcreteQuality = (ConcreteQualities)cb.AddEnum((int)ConcreteQuality);
            base.DefineSerializationData(cb);
        }
        #endregion Serialization
        public override IEnumerable<(PropertyBase, IReadOnlyList<object>)> GetAllProperties()
        {
            return base.GetAllProperties().Append((new PropertyString(TorlaVia.Properties.BaustoffBetongqualitaet, this.ConcreteQuality.GetDescription(), "", true, true), Enum.GetValues(typeof(ConcreteQualities)).Cast<object>().AsReadOnly()));
        }
        public override string ToString()
        {
            return Gruppe.Text + " " + Name;
        }
    }
}
