namespace OblaVo.Core.Maths
{
    /// <summary>
    /// Axis-aligned rectangle with y pointing up: top is the larger y, bottom the smaller.
    /// </summary>
    public class OblaVoRect
    {
        public double left;
        public double right;
        public double top;
        public double bottom;

        public OblaVoRect(double minX, double maxX, double minY, double maxY)
        {
            this.left = minX;
            this.right = maxX;
            this.bottom = minY;
            this.top = maxY;
        }

        public double getWidth() => right - left;

        public double getHeight() => top - bottom;

        /// <summary>
        /// Touching edges count as intersecting.
        /// </summary>
        public bool intersectsWith(OblaVoRect rect)
        {
            return rect.left <= this.right && rect.right >= this.left
                && rect.bottom <= this.top && rect.top >= this.bottom;
        }
    }
}
