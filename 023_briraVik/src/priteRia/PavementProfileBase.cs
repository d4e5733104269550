/*
 * Defines the profile operations that single and double profiles override. Each default here does
 * nothing and returns null or false, so callers must handle null from any member a subclass leaves
 * as is.
 */
using System.Collections.Generic;
using torviVik;
using torvaRel;
using zalroRia;
using GeometrieManager;

namespace priteRia
{
    public abstract class PavementProfileBase
    {
        protected PavementProfileBase()
        {
        }

        public virtual List<GeoObjectPolyline> GetProfile()
        {
            return null;
        }

        public virtual constrainedTriangulationVertex GetOrigin()
        {
            return null;
        }

        /// <summary>
        /// PavementProfileDouble requires optionsBehind, while PavementProfileSingle ignores it.
        /// </summary>
        public virtual bool CalcProfile(ProfileOptions optionsBefore, ProfileOptions optionsBehind = null)
        {
            return false;
        }

        public virtual List<constrainedTriangulationVertex> GetFrontSidePoints(GARVOTOR_Schicht layer)
        {
            return null;
        }

        public virtual List<constrainedTriangulationVertex> GetLowestPoints(GARVOTOR_Schicht layer)
        {
            return null;
        }

        public virtual List<constrainedTriangulationVertex> GetUpperPoints(GARVOTOR_Schicht layer)
        {
            return null;
        }
    }
}
