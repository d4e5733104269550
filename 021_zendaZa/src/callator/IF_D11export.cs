/*
 * Single-method contract for adding Da11 data; IF_AddDa11Data takes no arguments and returns
 * nothing.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using zendeRa;
using caltaBex;
using fennoNor;
using fennoNor.garvotor_common;

namespace callator
{
    public interface IF_D11export
    {
        void IF_AddDa11Data();
    }
}
