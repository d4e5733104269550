/*
 * Holds an arc's Radius, Sehne, Sehne2D and Stich values and an operator string in public fields,
 * which callers set directly; the matching properties only read them back.
 */
using solsaBex;

namespace callator
{
    public class D11Arc : ID11Arc
    {
        public double _Radius;
        public double _Sehne;
        public double _Sehne2D;
        public double _Stich;

        internal string _operator;

        public D11Arc() { }

        public double Radius { get { return _Radius; } }
        public double Sehne { get { return _Sehne; } }
        public double Sehne2D { get { return _Sehne2D; } }
        public double Stich { get { return _Stich; } }
        public string Operator { get { return _operator; } }

        /// <summary>
        /// Builds a new instance and copies all five fields into it; the values are doubles and a
        /// string, so changing the copy's fields leaves the original unchanged.
        /// </summary>
        public D11Arc createCopy()
        {
            D11Arc retVal = new D11Arc();
            retVal._Radius = _Radius;
            retVal._Sehne = _Sehne;
            retVal._Sehne2D = _Sehne2D;
            retVal._Stich = _Stich;
            retVal._operator = _operator;
            return retVal;
        }
    }
}
