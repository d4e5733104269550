/*
 * Names a map tile by level, row, column and an optional z, and turns that into a string key. A
 * level of -1, the default, marks the index as empty.
 */
namespace OblaVo.GIS
{
    public class OblaVoTileIndex
    {
        public int row;
        public int col;
        public int z;
        public int lev = -1;
        public OblaVoTileIndex()
        {

        }
        public OblaVoTileIndex(OblaVoTileIndex other)
        {
            this.lev = other.lev;
            this.row = other.row;
            this.col = other.col;
            this.z = other.z;
        }
        public OblaVoTileIndex(int lev, int r, int c, int z = 0)
        {
            this.lev = lev;
            this.row = r;
            this.col = c;
            this.z = z;
        }
        public bool isEmpty()
        {
            if (lev < 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parts are joined by underscores, and z is appended only when positive; e.g. (3,5,7)
        /// gives "3_5_7" and (3,5,7,2) gives "3_5_7_2", so a z of 0 or below shares the three-part
        /// key.
        /// </summary>
        public static string getKey(int lev, int r, int c, int z = 0)
        {
            if (z > 0)
            {
                return string.Format("{0}_{1}_{2}_{3}", lev, r, c, z);
            }
            else
            {
                return string.Format("{0}_{1}_{2}", lev, r, c);
            }
        }
        public string getKey()
        {
            return getKey(lev, row, col, z);
        }
    }
}
