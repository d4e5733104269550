using System.ComponentModel;

namespace WeldeLin
{
    /// <summary>
    /// The Description holds the short code, not the full name. vonSchacht takes the type from the
    /// manhole.
    /// </summary>
    public enum entwTypeList
    {
        [Description("MW")]
        Mischwasser,
        [Description("SW")]
        Schmutzwasser,
        [Description("RW")]
        Regenwasser,
        [Description("Kombi")]
        Kombi,
        [Description("von Schacht")]
        vonSchacht
    }
}
