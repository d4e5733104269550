/*
 * Point code entry stored in the allocations. It adds a versioned serialization wrapper and a
 * read-only, browsable Name property over the inherited PointCode.
 */
using caldero;
using bridaVo;
using fennoNor.garvotor_customComparer;

namespace pririVan
{
   public class GARVOTOR_Code : surveyCode, SerializationInterface
   {
      public GARVOTOR_Code() {

      }
      /// <summary>
      /// Registers version 1. Only when the active version is 1 does it serialize the base
      /// surveyCode data; any other version writes nothing from here.
      /// </summary>
      public override void DefineSerializationData(SerializationCallback cb) {
         cb.HandleVersion(1);
         if (cb.SerializationVersion == 1)
         {
            base.DefineSerializationData(cb);
         }
      }

      // Properties
      [System.ComponentModel.ReadOnly(true)]
      [System.ComponentModel.Category("Identifikation")]
      [System.ComponentModel.DisplayName("Name")]
      [System.ComponentModel.Description("Der Codename")]
      [System.ComponentModel.Browsable(true)]
      public string _Name { get => base.PointCode; set => base.PointCode = value; }
   }
}
