/*
 * Carries per-file progress data that the converters fill in and pass to the progress callback.
 */
using Assimp;

namespace OblaVo.AssimpNet.OblaVo
{
    public class ProgressParam
    {
        public int index = 0;
        public bool success = false;
        public double moveX = 0;
        public double moveY = 0;
        public double moveZ = 0;

        public double BBMinX = 0;
        public double BBMinY = 0;
        public double BBMinZ = 0;

        public double BBMaxX = 0;
        public double BBMaxY = 0;
        public double BBMaxZ = 0;

        public Scene scene;

        /// <summary>
        /// Index and bounding-box fields are not reset, so they keep the previous file's values
        /// until they are overwritten.
        /// </summary>
        public void clear()
        {
            moveX = 0;
            moveY = 0;
            moveZ = 0;
            success = false;
            scene = null;
        }
    }


}
