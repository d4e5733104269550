/*
 * Holds the data shapes ApiClient sends and receives as JSON. LicenseType goes over the wire as
 * its member name through StringEnumConverter, while AnnouncementType has no converter and is
 * written as its integer value.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System;

namespace telneDor.Client.Models
{
    public class License
{
        public int Id { get; set; }

        /// <summary>
        /// These strings default to empty, so an unset value serializes as "" rather than null,
        /// while Remarks has no default.
        /// </summary>
        public string LicenseId { get; set; } = string.Empty;
        public string CustomerID { get; set; } = string.Empty;
        public string CustomerName { get; set; } = string.Empty;

        public DateTime? ExpirationDate { get; set; }
        public DateTime? LastLogin { get; set; }

        public bool IsValid { get; set; }
        public string Remarks { get; set; }

        public LicenseType Type { get; set; }
    }


    public enum AnnouncementType
    {
        Info = 0,
        Warning = 1,
        Critical = 2
    }

    /// <summary>
    /// A value such as Thales_EP is written as the string "Thales_EP", so renaming a member changes
    /// what the server receives.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LicenseType
    {
        Trial,
        Standard,
        Subscription,
        Training,
        Thales_EP,
        Thales_Net,
        Thales_SL_Seat,
        None
    }
}
