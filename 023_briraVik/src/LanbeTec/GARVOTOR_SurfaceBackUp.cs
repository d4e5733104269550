/*
 * Holds a surface together with a free-text description through plain read-write properties; the
 * surface starts as a new empty instance and the description as an empty string.
 */
namespace LanbeTec
{
    public class GARVOTOR_SurfaceBackUp
    {
        private string description = "";
        private GARVOTOR_Surface surface = new GARVOTOR_Surface();

        public GARVOTOR_SurfaceBackUp()
        {
        }

        public GARVOTOR_Surface _Surface
        {
            get
            {
                return surface;
            }

            set
            {
                surface = value;
            }
        }

        public string _Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }
    }
}
