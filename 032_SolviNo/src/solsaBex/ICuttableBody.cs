/*
 * Leaf of a cuttable tree that carries the VolumeObject3D geometry.
 */
namespace solsaBex
{
    public interface ICuttableBody : ICuttable, fennoNor.garvotor_common.IConstructionTaggable
    {
        zalroRia.VolumeObject3D VolumeObject { get; }
    }
}
