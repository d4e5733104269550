/*
 * Wraps volume objects so building objects can serialize them. The base class carries only a
 * version stamp. EmbeddedVolume writes its VolumeObject3D and then the base stamp, and its drawing
 * delegates to that object. EmbeddedVolumeCompound does the same for a compound volume, is marked
 * deprecated through OrphanedAttribute, and has no drawing method.
 */
using valtenia;
using lorlaZa;
using zalroRia;

namespace calriRo
{
   public class EmbeddedVolumeBase : caldero.SerializationInterface
   {
      public EmbeddedVolumeBase()
      {
      }

      public virtual void DefineSerializationData(caldero.SerializationCallback cb)
      {
         cb.HandleVersion(1);
         // base element has completly no data
      }
   }

   public class EmbeddedVolume : EmbeddedVolumeBase
   {
      private VolumeObject3D volumeObject = new VolumeObject3D();

      public EmbeddedVolume()
      {
      }

      public VolumeObject3D VolumeObject
      {
         get { return this.volumeObject; }
         set { this.volumeObject = value; }
      }

      public override void DefineSerializationData(caldero.SerializationCallback cb)
      {
         cb.HandleVersion(1);

         // This is AddObject rather than the nullable variant, so volumeObject needs to be
         // non-null here; the returned object is not stored back.
         caldero.SerializationInterface erg = cb.AddObject(volumeObject);

         base.DefineSerializationData(cb);
      }

      /// <summary>
      /// Throws NullReferenceException if VolumeObject was set to null.
      /// </summary>
      public bool drawObject(localDisplayList GL)
      {
         return volumeObject.drawObject(GL);
      }
   }

    [fennoNor.garvotor_system.Attributes.OrphanedAttribute(fennoNor.garvotor_system.Attributes.OrphanedAttribute.TypeStatus.Deprecated)]
    public class EmbeddedVolumeCompound : EmbeddedVolumeBase
   {
      private VolumeObjectCompound3D volumeObject = new VolumeObjectCompound3D();

      public EmbeddedVolumeCompound()
      {
      }

      public VolumeObjectCompound3D VolumeObject
      {
         get { return this.volumeObject; }
         set { this.volumeObject = value; }
      }

      public override void DefineSerializationData(caldero.SerializationCallback cb)
      {
         cb.HandleVersion(1);

         caldero.SerializationInterface erg = cb.AddObject(VolumeObject);

         base.DefineSerializationData(cb);
      }
   }
}
