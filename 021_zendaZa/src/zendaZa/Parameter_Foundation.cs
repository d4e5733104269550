/*
 * A cube-shaped foundation parameter that may carry a bucket. It swaps in an extended cube
 * geometry and serializes the bucket ahead of the base data. During tessellation it drops the top
 * cap, and also the bottom cap when the bucket is deeper than the foundation height, before adding
 * the bucket's own triangles.
 */
namespace zendaZa
{
    using WelvaNix;
    using torvaRel;
    using caldero;
    using zalroRia;

    public class Parameter_Foundation : Parameter_Cube, SerializationInterface
    {
        public garvotor_bucket myBucket;

        public Parameter_Foundation()
        {
            // ExtendedGeomDef casts brepDef back to this type, so brepDef must stay a
            // Brep_ExtendedCube.
            brepDef = new Brep_ExtendedCube();
        }

        public Brep_ExtendedCube ExtendedGeomDef
        {
            get { return (Brep_ExtendedCube)brepDef; }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            myBucket = cb.AddObjectNullable<garvotor_bucket>(myBucket);

            base.DefineSerializationData(cb);
        }

        public override bool createTessalation(out string mssg)
        {
            mssg = "";

            bool capTop = true;
            bool capBottom = true;



            if (myBucket != null)
            {
                capTop = false;
                capBottom = !hitsBucketBottom();

            }

            if (!BrepCubeDef.createTesselation(MyParent.ObjectName, MyParent.myMaterial, capTop, capBottom, out mssg))
                return false;

            if (myBucket != null)
            {
                bool result = createBucketTessalation();
            }





            return true;
        }

        /// <summary>
        /// hits the bucket the bottom of the foundation?
        /// </summary>
        /// <returns></returns>
        public bool hitsBucketBottom()
        {
            // Needs myBucket to be set. Because of the 0.001 tolerance, a bucket depth of 1.2
            // against a height of 1.2 counts as not reaching the bottom, while a height of 1.0
            // does.
            if (height < myBucket.depth - 0.001)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Set the bucket parypoints (global) to the extended Cube
        /// </summary>
        public void setBrepBucketPoints()
        {
            ExtendedGeomDef.setBucketPoints(myBucket, length, width, height);
        }

        /// <summary>
        /// create the bucket triangles if a bucket is present
        /// </summary>
        /// <returns></returns>
        public bool createBucketTessalation()
        {
            return ExtendedGeomDef.createBucket(hitsBucketBottom());
        }
    }
}
