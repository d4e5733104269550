/*
 * Mutable integer 2D point implementing IVector2i. The public x and y fields and the X and Y
 * properties share the same storage, so either can be used.
 */
using OblaVo.Cores;
using OblaVo.Maths;

namespace OblaVo.Core.Maths
{
    public class Vector2i : IVector2i
    {
        public int x;
        public int y;

        public int X { get => x; set => x = value; }
        public int Y { get => y; set => y = value; }

        public Vector2i()
        {
            x = 0;
            y = 0;
        }

        public Vector2i(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
