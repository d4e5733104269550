/*
 * A 3D building object holding an embedded volume and a 2D view. Only the volume is serialized, as
 * a nullable object, after this version stamp and before the 3D flag; InternalView2D is not
 * serialized.
 */
using valtenia;
using GeometrieManager;
using lorlaZa;
using caldero;
using zalroRia;

namespace calriRo
{
    public class BuildingObjectsVolume3D : BuildingObjectsBase3D
    {
        private EmbeddedVolume internalVolume = new EmbeddedVolume();
        private BuildingObjectsView2D internalView2D = new BuildingObjectsView2D();

        public BuildingObjectsVolume3D()
        {
        }

        #region Properties
        public EmbeddedVolume InternalVolume
        {
            get
            {
                return this.internalVolume;
            }

            set
            {
                this.internalVolume = value;
            }
        }
        #endregion //Properties


        #region Properties
        public BuildingObjectsView2D InternalView2D
        {
            get { return this.internalView2D; }
            set { this.internalView2D = value; }
        }
        #endregion //Properties

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            internalVolume = cb.AddObjectNullable<EmbeddedVolume>(internalVolume);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// DrawOnly3D picks the triangulation mode before the volume draws. A null volume is
        /// skipped, and the method returns true either way.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            if (DrawOnly3D)
            {
                GL.AddTriangulationOnly3D();
            }
            else
            {
                GL.AddTriangulationAllways();
            }


            bool erg = internalVolume != null && internalVolume.drawObject(GL);

            return true;
        }
    }
}
