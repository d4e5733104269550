/*
 * An empty class with only a parameterless constructor; it holds no data and no behaviour.
 */
using GeometrieManager;

namespace privanex
{
    public class NavigationRelation
    {

        #region Konstruktoren
        public NavigationRelation()
        {
        }
	    #endregion Konstruktoren
    } // NavigationRelation
} // namespace privanex
