/*
 * Holds one named partial area: a quantity type, a main boundary polyline, an optional second
 * boundary and an excavation flag, each exposed through a plain get/set property that does no
 * checking.
 */
using GeometrieManager;

namespace MELSANOR
{
    public class GARVOTOR_TEILFLAECHELINK
    {
        private string name = "";
        private garvotor_mengenTypen mengentyp;
        private GeoObjectPolyline umring = new GeoObjectPolyline();
        /// <summary>
        /// New instances count as excavation until the flag is set to false.
        /// </summary>
        private bool isAushub = true;
        /// <summary>
        /// Unlike umring, this boundary starts as null, so readers must check it before use.
        /// </summary>
        private GeoObjectPolyline secondUmring;

        public GARVOTOR_TEILFLAECHELINK() { }

        public string _Name
        {
            get { return name; }
            set { name = value; }
        }

        public garvotor_mengenTypen _Mengentyp
        {
            get { return mengentyp; }
            set { mengentyp = value; }
        }

        public GeoObjectPolyline _Umring
        {
            get { return umring; }
            set { umring = value; }
        }

        public GeoObjectPolyline _SecondUmring
        {
            get { return secondUmring; }
            set { secondUmring = value; }
        }

        public bool _IsAushub
        {
            get { return isAushub; }
            set { isAushub = value; }
        }
    }
}
