using System;

namespace telneDor.Client.Models
{
    /// <summary>
    /// Wire model for a released program version. Id is the numeric key used in the delete route.
    /// </summary>
    public class ReleaseVersion
    {
        public int Id { get; set; }

        public string Version { get; set; } = string.Empty;
        public DateTime? ReleaseDate { get; set; }
        public string DownloadUrl { get; set; }
        public string ReleaseNotes { get; set; }
    }
}
