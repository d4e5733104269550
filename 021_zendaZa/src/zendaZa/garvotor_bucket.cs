/*
 * Holds the top and base lengths, top and base widths and depth of a bucket shape. Serialization
 * writes version 1, then the five doubles in declared order, and reading must use the same order.
 */
using caldero;

namespace zendaZa
{
     public class garvotor_bucket : SerializationInterface
     {
         public double lengthTop;
         public double lengthBase;
         public double widthTop;
         public double widthBase;
         public double depth;
         public garvotor_bucket()
         { }

         public void DefineSerializationData(SerializationCallback cb)
         {
             cb.HandleVersion(1);
             cb.AddDouble(ref lengthTop);
             cb.AddDouble(ref lengthBase);
             cb.AddDouble(ref widthTop);
             cb.AddDouble(ref widthBase);
             cb.AddDouble(ref depth);
         }
     }
}
