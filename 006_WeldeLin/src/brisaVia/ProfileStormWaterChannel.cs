using System.Linq;

namespace brisaVia {
    /// <summary>
    /// Profile of a storm water channel: a supply pipe profile whose stations carry the local
    /// height limits that the longitudinal section grid (012 easyVL) shows and edits.
    /// </summary>
    public class ProfileStormWaterChannel : ProfileSupplyPipe {
        public ProfileStormWaterChannel(SupplyPipe originalPipe) : base(originalPipe) {
        }

        /// <summary>
        /// Sets the lower and upper local height limit of each station to the station's height.
        /// With overwrite false, a station whose limits were already entered (not both 0) keeps
        /// them.
        /// </summary>
        public void InitData(bool overwrite) {
            SetStationParentReference();
            foreach (ProfileSupplyPipeStation station in stationList.OfType<ProfileSupplyPipeStation>()) {
                if (overwrite || (station.minLocal == 0 && station.maxCommon == 0)) {
                    station.minLocal = station.Height;
                    station.maxCommon = station.Height;
                }
            }
        }
    }
}
