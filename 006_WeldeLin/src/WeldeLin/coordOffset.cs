
/*
 * Holds a pair of public X and Y offsets, both 0 by default.
 */
using WeldeLin;
using System.Windows.Forms;

namespace WeldeLin
{
    public class coordOffset
    {
        public double dX, dY;

        public coordOffset() { }
}
}
