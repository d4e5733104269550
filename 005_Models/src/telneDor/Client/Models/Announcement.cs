using System;

namespace telneDor.Client.Models
{
    /// <summary>
    /// Wire model for an announcement. Id is the numeric key used in update and delete routes.
    /// </summary>
    public class Announcement
    {
        public int Id { get; set; }

        public string Title { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; }

        public AnnouncementType Type { get; set; }
    }
}
