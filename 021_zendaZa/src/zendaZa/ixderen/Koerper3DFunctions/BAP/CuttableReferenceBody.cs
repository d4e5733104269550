/*
 * Wraps a referenced object of type TRef, held through a GenericGuidLink, as a cuttable body. Its
 * volume is looked up again on every read by passing the linked object to the subclass's
 * GetVolumeObject. The string-name constructors build a SourceFractionNamer and then hand off to
 * the four-argument constructor. Only version 1 of the serialization data writes the link.
 */
using DotSpatial.Data;
using ralvelin;
using telsaLor;
using caldero;
using zalroRia;
using System;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    public abstract class CuttableReferenceBody<TRef> : CuttableBody
        where TRef : class, InterfaceReferenceGUID
    {
        private readonly GenericGuidLink<TRef> _link;

        /// <inheritdoc />
        public override VolumeObject3D VolumeObject => GetVolumeObject(_link.Object);

        /// <summary>
        /// Maps the linked reference to the volume that VolumeObject returns on each access.
        /// </summary>
        protected abstract VolumeObject3D GetVolumeObject(TRef reference);

        /// <summary>
        /// Gets the referenced body
        /// </summary>
        public TRef BodySource => _link.Object;

        public CuttableReferenceBody(TRef reference, Guid sourceBodyGuid, ISourceFractionNamer namer, CuttableTypes cuttableType)
            : base(sourceBodyGuid, namer, cuttableType)
        {
            _link = new GenericGuidLink<TRef>(reference, false);
        }

        /// <summary>
        /// Takes the source guid from the reference's own ID rather than from a caller.
        /// </summary>
        public CuttableReferenceBody(TRef reference, string name, CuttableTypes cuttableType)
            : this(reference,
                  reference.GetID().GetGUID(),
                  new SourceFractionNamer(name),
                  cuttableType)
        {
        }

        public CuttableReferenceBody(TRef reference, Guid sourceBodyGuid, string name, CuttableTypes cuttableType)
            : this(reference,
                  sourceBodyGuid,
                  new SourceFractionNamer(name),
                  cuttableType)
        {
        }

        /// <inheritdoc />
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Other versions add nothing from this class.
            if (cb.SerializationVersion == 1)
            {
                cb.AddObject(_link);
            }
        }
    }
}
