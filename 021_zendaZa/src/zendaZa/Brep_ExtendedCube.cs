/*
 * Extends the cube boundary representation with a recessed pocket. Eight points describe an upper
 * rectangle at the top height and a lower rectangle one bucket depth below it, both centred in the
 * length × width footprint. setBucketPoints must run first to place the points. createBucket then
 * adds them to the volume's point list and builds the faces from them. transformPoints and
 * moveZ_Relativly move the eight points together with the base cube geometry, and serialization
 * writes them ahead of the base data.
 */
using System;
using caldero;
using zalroRia;

namespace zendaZa
{
    public class Brep_ExtendedCube : Brep_Cube, SerializationInterface
    {
        /// <summary>
        /// Upper rectangle corners are numbered 1 to 4 going around, and pk1u to pk4u hold the
        /// matching lower corners. Corner k above pairs with corner k below in the side walls.
        /// </summary>
        public TriangulationPoint pk1o = new TriangulationPoint();
        public TriangulationPoint pk2o = new TriangulationPoint();
        public TriangulationPoint pk3o = new TriangulationPoint();
        public TriangulationPoint pk4o = new TriangulationPoint();
        public TriangulationPoint pk1u = new TriangulationPoint();
        public TriangulationPoint pk2u = new TriangulationPoint();
        public TriangulationPoint pk3u = new TriangulationPoint();
        public TriangulationPoint pk4u = new TriangulationPoint();


        public Brep_ExtendedCube():base()
        {
        }

        #region GARVOTOR_AutomationClassSuite.SerializationInterface Members

        /// <summary>
        /// Writes version 1, then the eight points in a fixed order (upper 1–4, then lower 1–4),
        /// then the base cube data. The returned interfaces are not used.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            SerializationInterface pp = cb.AddObject(pk1o);
            pp = cb.AddObject(pk2o);
            pp = cb.AddObject(pk3o);
            pp = cb.AddObject(pk4o);
            pp = cb.AddObject(pk1u);
            pp = cb.AddObject(pk2u);
            pp = cb.AddObject(pk3u);
            pp = cb.AddObject(pk4u);
            base.DefineSerializationData(cb);
        }

        #endregion


        public void setBucketPoints(garvotor_bucket myBucket, double length, double width, double height)
        {
            // Centres the top rectangle in the footprint. With length 10 and lengthTop 4, x = 5 -
            // 2 = 3, so the top spans x 3 to 7; y is worked out the same way from the widths.
            double x = length / 2 - myBucket.lengthTop / 2;
            double y = width / 2 - myBucket.widthTop / 2;
            this.pk1o.SetCoord(x , y, height);
            this.pk2o.SetCoord(x + myBucket.lengthTop, y, height);
            this.pk3o.SetCoord(x + myBucket.lengthTop, y + myBucket.widthTop, height);
            this.pk4o.SetCoord(x, y + myBucket.widthTop, height);

            // The lower rectangle is centred the same way from the base dimensions and sits one
            // depth below the top; for example, height 2 and depth 0.5 give hu = 1.5.
            double xu = length / 2 - myBucket.lengthBase / 2;
            double yu = width / 2 - myBucket.widthBase / 2;
            double hu = height - myBucket.depth;

            this.pk1u.SetCoord(xu, yu, hu);
            this.pk2u.SetCoord(xu + myBucket.lengthBase, yu, hu);
            this.pk3u.SetCoord(xu + myBucket.lengthBase, yu + myBucket.widthBase, hu);
            this.pk4u.SetCoord(xu, yu + myBucket.widthBase, hu);
        }

        /// <summary>
        /// Builds the pocket faces from the points placed by setBucketPoints: the four upper edges
        /// first, then the bottom, then four side walls. Always returns true.
        /// </summary>
        public bool createBucket(bool closeFoundation)
        {
            // myVol must already exist, because its container is dereferenced here. The returned
            // indices are not used afterwards.
            Int32 p1Index = this.myVol._Container.PointList.Add(pk1o);
            Int32 p2Index = this.myVol._Container.PointList.Add(pk2o);
            Int32 p3Index = this.myVol._Container.PointList.Add(pk3o);
            Int32 p4Index = this.myVol._Container.PointList.Add(pk4o);

            Int32 p1IndexU = this.myVol._Container.PointList.Add(pk1u);
            Int32 p2IndexU = this.myVol._Container.PointList.Add(pk2u);
            Int32 p3IndexU = this.myVol._Container.PointList.Add(pk3u);
            Int32 p4IndexU = this.myVol._Container.PointList.Add(pk4u);
            // . +-----------------------------+
            // . |\  2                         |
            // . |  \                          |
            // . |    \           width        |
            // . | 1   \                       |
            // . |       \                     |
            // . |         3                   |
            // . |                             |
            // . |                             |
            // . |   length                    |
            // . |                             |
            // . |                             |
            // . |                             |
            // . |                             |
            // . |                             |
            // . |                             |
            // +-+-----------------------------+
            // .


            this.createPlaneBySegment(0, pk2o, pk1o);
            this.createPlaneBySegment(1, pk3o, pk2o);
            this.createPlaneBySegment(2, pk4o, pk3o);
            this.createPlaneBySegment(3, pk1o, pk4o);

            // With closeFoundation, the bottom is built edge by edge through
            // createPlaneBySegmentBase, mirroring the upper edges. Otherwise a single plane
            // through the four lower corners closes it.
            if (closeFoundation)
            {
                this.createPlaneBySegmentBase(0, pk2u, pk1u);
                this.createPlaneBySegmentBase(1, pk3u, pk2u);
                this.createPlaneBySegmentBase(2, pk4u, pk3u);
                this.createPlaneBySegmentBase(3, pk1u, pk4u);
            }
            else
            {
                this.createPlane(pk1u, pk2u, pk3u, pk4u);
            }

            // . +-----------------------------+
            // . |\2                           |
            // . |  \                          |
            // . |    \                        |
            // . | 1   \       width           |
            // . |       \                     |
            // . |         3                   |
            // . |          /                  |
            // . |         /                   |
            // . |   length                    |
            // . |        /                    |
            // . |       /                     |
            // . |      /                      |
            // . |     /                       |
            // . |    /                        |
            // . |   /                         |
            // . |  /  8                       |
            // +-+-/--------3--------------2---+

            this.createPlane(pk1u,pk1o,pk2o,pk2u);
            // Each side wall joins lower corner k, upper corners k and k+1, and lower corner k+1,
            // with the last wall wrapping from corner 4 back to corner 1.
            this.createPlane(pk2u, pk2o, pk3o, pk3u);
            this.createPlane(pk3u, pk3o, pk4o, pk4u);
            this.createPlane(pk4u, pk4o, pk1o, pk1u);
            return true;

            
        }

        /// <summary>
        /// Applies the same move, rotate and scale to all eight pocket points before the base cube
        /// points, so the pocket stays aligned with the cube.
        /// </summary>
        public override void transformPoints(galnono.transformationDefinitionMoveRotateScale2D transform)
        {
            this.pk1u.Transform(transform);
            this.pk2u.Transform(transform);
            this.pk3u.Transform(transform);
            this.pk4u.Transform(transform);

            this.pk1o.Transform(transform);
            this.pk2o.Transform(transform);
            this.pk3o.Transform(transform);
            this.pk4o.Transform(transform);
            base.transformPoints(transform);
        }

        /// <summary>
        /// Shifts only the Z of the eight pocket points by deltaZ, then lets the base shift its own
        /// geometry; X and Y are left unchanged.
        /// </summary>
        public override void moveZ_Relativly(double deltaZ)
        {
            pk1u.Z += deltaZ;
            pk2u.Z += deltaZ;
            pk3u.Z += deltaZ;
            pk4u.Z += deltaZ;

            pk1o.Z += deltaZ;
            pk2o.Z += deltaZ;
            pk3o.Z += deltaZ;
            pk4o.Z += deltaZ;
            base.moveZ_Relativly(deltaZ);
        }

    }
}
