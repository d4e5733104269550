/*
 * Holds the JSON field-name constants ver and cmd in a nested Fields class.
 */
namespace OblaVo.Cores
{
    public class CmJson
    {
        public class Fields
        {
            public const string ver = "ver";
            public const string cmd = "cmd";
        }
    }
}
