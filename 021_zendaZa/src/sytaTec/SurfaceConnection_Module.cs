/*
 * Holds one shared SurfaceConnection_Module, created on the first read of _Instance or replaced
 * through its setter. The base showAbrechnungszeitraumStartBlattNummer returns -1, and because it
 * is virtual, a subclass assigned to _Instance can override it.
 */
namespace sytaTec
{
    public class SurfaceConnection_Module
    {
        #region Fields (1)

        private static SurfaceConnection_Module _instance;

        #endregion Fields

        #region Properties (1)

        public static SurfaceConnection_Module _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SurfaceConnection_Module();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        #endregion Properties

        #region Methods (1)

        public virtual int showAbrechnungszeitraumStartBlattNummer()
        {
            return -1;
        }

        #endregion Methods


    }
}
