// Stand-in for the Aladdin/Thales HASP (Sentinel LDK) licensing API: no dongle and no licence manager is ever
// there, so every query, login and transfer is refused with HaspStatus.HaspNotFound and hands back no data.
namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk = 0,
        HaspNotFound = 7,
    }

    public class HaspFeature
    {
        public HaspFeature(int featureId)
        {
            FeatureId = featureId;
        }

        public int FeatureId { get; }
    }

    public class Hasp
    {
        /// <summary>
        /// Format of a session query that asks for the key's data.
        /// </summary>
        public const string HASP_KEYINFO = "<haspformat format=\"keyinfo\"/>";

        public Hasp(HaspFeature feature)
        {
            Feature = feature;
        }

        public HaspFeature Feature { get; }

        public HaspStatus Login(string vendorCode, string scope)
        {
            return HaspStatus.HaspNotFound;
        }

        public HaspStatus Logout()
        {
            return HaspStatus.HaspNotFound;
        }

        public HaspStatus GetSessionInfo(string format, ref string info)
        {
            info = null;
            return HaspStatus.HaspNotFound;
        }

        public static HaspStatus GetInfo(string scope, string format, string vendorCode, ref string info)
        {
            info = null;
            return HaspStatus.HaspNotFound;
        }

        public static HaspStatus Transfer(string action, string scope, string vendorCode, string recipient, ref string info)
        {
            info = null;
            return HaspStatus.HaspNotFound;
        }
    }
}
