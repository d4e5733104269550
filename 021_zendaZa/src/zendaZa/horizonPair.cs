/*
 * Holds one volume name with its top and bottom horizons and a creation flag.
 */
using valtenia;
using solsaBex;

namespace zendaZa
{
    public class horizonPair
    {
        public string volName = "";
        public isl_interface_dgmHorizon topHoriozon;
        public isl_interface_dgmHorizon bottomHorizon;
        public bool isCreated = false;
    }
}
