/*
 * Stores a triangle name and three lengths, each set on its own through the IF_ setters; each
 * setter stores the value as given, and the name and lengths can be set in any order.
 */
using solsaBex;
using solvino;


namespace callator
{
    public class D11Triangle : isl_interface_DA11_triangle
    {
        public string _triangleName;
        public double _len1;
        public double _len2;
        public double _len3;

        public D11Triangle() { }

        public void IF_SetLen1(double len)
        {
            _len1 = len;
        }

        public void IF_SetLen2(double len)
        {
            _len2 = len;
        }

        public void IF_SetLen3(double len)
        {
            _len3 = len;
        }

        public void IF_SetTriangleName(string name)
        {
            _triangleName = name;
        }
    }
}
