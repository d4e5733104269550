/*
 * Keeps a copy of a position inside the object instead of linking to one by OZ. The embedded
 * PositionStufe is serialized with the object and is returned by both GetInternalPosition and
 * GetLink, so the base class's lookup by OZ is not used. SetDataByPosition fills the copy from
 * another position, and CommonDataPositionEmbeddedList serializes a list of such objects.
 */
using sytaTec;
using caldero;
using solsaBex;
using System.Collections.Generic;

namespace torvaRel
{
    public class CommonDataPositionEmbedded : CommonDataPosition
    {
        /// <summary>
        /// Created together with the object, so it exists before SetDataByPosition or
        /// deserialization fills it.
        /// </summary>
        PositionStufe InternalPosition = new PositionStufe();

        public CommonDataPositionEmbedded() { }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The embedded position is handled before the base class data, which adds its own
            // versioned fields.
            cb.HandleVersion(1);
            cb.AddObject(InternalPosition);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Kann im ausnahmefall null zurückliefern !
        /// z.Bsp wenn die Zuweisung noch nicht serialisiert war
        /// </summary>
        /// <returns></returns>
        public override PositionStufe GetInternalPosition()
        {
            return InternalPosition;
        }

        public override telsaLor.InterfaceReferenceGUID GetLink()
        {
            return InternalPosition;
        }

        public void SetDataByPosition(isl_interface_positionsStufe posparam)
        {
            // A null argument leaves the embedded values unchanged.
            if (posparam == null)
            {
                return;
            }

            // Copies values field by field rather than keeping the reference, so later changes to
            // the source do not reach this copy. The cast requires the argument to be a
            // PositionStufe.
            PositionStufe pos = (PositionStufe)posparam;
            InternalPosition.Breite = pos.Breite;
            InternalPosition.Color = pos.Color;
            InternalPosition.Dicke = pos.Dicke;
            InternalPosition.Einheit = pos.Einheit;
            InternalPosition.Einzelpreis = pos.Einzelpreis;
            InternalPosition.Gesamtpreis = pos.Gesamtpreis;
            InternalPosition.SpezifischesGewicht = pos.SpezifischesGewicht;
            InternalPosition.Langtext = pos.Langtext;
            InternalPosition.Lohn = pos.Lohn;
            InternalPosition.Material = pos.Material;
            InternalPosition.Menge = pos.Menge;
            InternalPosition.Kurztext = pos.Kurztext;
            InternalPosition.ValueOZ = pos.ValueOZ;
            InternalPosition.ValueStufe = pos.ValueStufe;
            InternalPosition.UserFactor = pos.UserFactor;
        }
    }

    public class CommonDataPositionEmbeddedList : SerializationInterface
    {
        public List<CommonDataPositionEmbedded> InternalPositionList = new List<CommonDataPositionEmbedded>();

        public CommonDataPositionEmbeddedList() { }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The list is handled as a generic object list under version 1.
            cb.HandleVersion(1);
            cb.AddGenericObjectList(InternalPositionList);
        }
    }
}
