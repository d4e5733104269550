/*
 * Combines two single profiles: the first is computed from the options before a point and the
 * second from the options behind it. Queries delegate to both profiles and concatenate the
 * results, except the origin, which comes from the first profile only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torviVik;
using zalroRia;
using GeometrieManager;
using torvaRel;
using fennoNor;

namespace priteRia
{
    public class PavementProfileDouble : PavementProfileBase
    {
        private PavementProfileSingle firstProfile = new PavementProfileSingle();
        private PavementProfileSingle secondProfile = new PavementProfileSingle();
        private bool isStart = false;

        public PavementProfileDouble(bool isGapStart) : base()
        {
            this.isStart = isGapStart;
        }

        public PavementProfileSingle FirstProfile
        {
            get
            {
                return this.firstProfile;
            }
            set
            {
                this.firstProfile = value;
            }
        }

        public PavementProfileSingle SecondProfile
        {
            get
            {
                return this.secondProfile;
            }
            set
            {
                this.secondProfile = value;
            }
        }

        public override constrainedTriangulationVertex GetOrigin()
        {
            return firstProfile.GetOrigin();
        }

        /// <summary>
        /// The first profile is recomputed before the null check, so it is already overwritten when
        /// the exception is thrown. Its result is not used; the return value is the second
        /// profile's.
        /// </summary>
        public override bool CalcProfile(ProfileOptions optionsBefore, ProfileOptions optionsBehind = null)
        {
            firstProfile.CalcProfile(optionsBefore);
            if(optionsBehind == null)
            {
                throw new Exception("Options are Missing");
            }
            return secondProfile.CalcProfile(optionsBehind);
        }

        public override List<constrainedTriangulationVertex> GetFrontSidePoints(GARVOTOR_Schicht layer)
        {
            // Throws in every case, so callers must not ask a double profile for front-side
            // points.
            throw new Exception("GapVertex should not exist in the layer");
        }

        public override List<constrainedTriangulationVertex> GetUpperPoints(GARVOTOR_Schicht layer)
        {
            List<constrainedTriangulationVertex> retPoints = new List<constrainedTriangulationVertex>();
            retPoints.AddRange(firstProfile.GetUpperPoints(layer));
            retPoints.AddRange(secondProfile.GetUpperPoints(layer));
            return retPoints;
        }

        /// <summary>
        /// Takes the last side point of each profile. GetSidePoints returns at least one entry, so
        /// Last does not throw, and the list always holds exactly two entries.
        /// </summary>
        public override List<constrainedTriangulationVertex> GetLowestPoints(GARVOTOR_Schicht layer)
        {
            return new List<constrainedTriangulationVertex>()
            {
                firstProfile.GetSidePoints(layer).Last(),
                secondProfile.GetSidePoints(layer).Last()
            };
        }

        /// <summary>
        /// Returns two polylines, the first profile's and then the second's, each relative to its
        /// own start.
        /// </summary>
        public override List<GeoObjectPolyline> GetProfile()
        {
            List<GeoObjectPolyline> retPolys = new List<GeoObjectPolyline>();
            retPolys.AddRange(firstProfile.GetProfile());
            retPolys.AddRange(secondProfile.GetProfile());
            return retPolys;
        }
    }
}
