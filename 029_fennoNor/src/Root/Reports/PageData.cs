// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
namespace Root.Reports
{
    /// <summary>
    /// Data that a formatter keeps for one page.
    /// </summary>
    public class PageData
    {
    }
}
