/*
 * Nested data types of LocalExpert24Api that carry the JSON bodies exchanged with the service: the
 * signed-in user's profile, points found inside a bounding box, the full record of one point with
 * its attached contents and provider, and the tags on offer. Json.NET builds each object through
 * the constructor marked [JsonConstructor], matching the [JsonProperty] names on its parameters
 * against the snake_case keys. The same attributes on the get-only properties let
 * InformationGeometryDetail be written back out as a request body with identical keys. Instances
 * cannot be changed after construction.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace zendaZa.RestAPIs.OAuth2.UserNamePassword;

public sealed partial class LocalExpert24Api
{
    /// <summary>
    /// Profile returned for the current credentials; every field is stored as received, so any of
    /// them can be null when its key is missing.
    /// </summary>
    public sealed class AboutMe
    {
        /// <summary>
        /// Private, so instances come only from deserialization.
        /// </summary>
        [JsonConstructor]
        private AboutMe(
            [JsonProperty("email")] string email,
            [JsonProperty("first_name")] string first_name,
            [JsonProperty("last_name")] string last_name,
            [JsonProperty("avatar_image_url")] string avatar_image_url)
        {
            EMail = email;
            FirstName = first_name;
            LastName = last_name;
            AvatarImageURL = avatar_image_url;
        }

        [JsonProperty("email")]
        public string EMail { get; }

        [JsonProperty("first_name")]
        public string FirstName { get; }

        [JsonProperty("last_name")]
        public string LastName { get; }

        [JsonProperty("avatar_image_url")]
        public string AvatarImageURL { get; }

        /// <summary>
        /// Leaves out AvatarImageURL; a null name or address prints as empty text, since string
        /// concatenation treats null as empty.
        /// </summary>
        public override string ToString() => "Name: " + FirstName + " " + LastName + "\nE-Mail: " + EMail + "\n";
    }

    /// <summary>
    /// One point returned by a bounding-box query, with its coordinates held as numbers rather than
    /// the strings used by InformationGeometryDetail.
    /// </summary>
    public sealed class InformationGeometryByBounds
    {
        [JsonConstructor]
        private InformationGeometryByBounds(
            [JsonProperty("id")] int id,
            [JsonProperty("lng")] double lng,
            [JsonProperty("lat")] double lat,
            [JsonProperty("description")] string description)
        {
            ID = id;
            Longitude = lng;
            Latitude = lat;
            // A null description becomes empty, so ToString and callers never see null here; the
            // other types keep nulls as received.
            Description = description ?? string.Empty;
        }

        [JsonProperty("id")]
        public int ID { get; }

        [JsonProperty("lng")]
        public double Longitude { get; }

        [JsonProperty("lat")]
        public double Latitude { get; }

        [JsonProperty("description")]
        public string Description { get; }

        /// <summary>
        /// Prints latitude before longitude although the constructor takes lng first; the doubles
        /// are formatted with the current culture, so 52.5 can appear as "52,5".
        /// </summary>
        public override string ToString() => string.Format("ID: {0}\nLat: {1}\nLng: {2}\nDescription: {3}", ID, Latitude, Longitude, Description);
    }

    /// <summary>
    /// Full record of one information geometry, used as the result of the detail and post calls and
    /// as the body sent when posting.
    /// </summary>
    public sealed class InformationGeometryDetail
    {
        /// <summary>
        /// Used by Json.NET; the "tags" and "information_contents" lists must be present, because
        /// AsReadOnly is called on both and a null list makes construction throw.
        /// </summary>
        [JsonConstructor]
        private InformationGeometryDetail(
            [JsonProperty("uid")] uint? uid,
            [JsonProperty("description")] string description,
            [JsonProperty("adr_city")] string adrCity,
            [JsonProperty("adr_zipcode")] string adrZipcode,
            [JsonProperty("adr_country")] string adrCountry,
            [JsonProperty("adr_street")] string adrStreet,
            [JsonProperty("adr_lat")] string adrLat,
            [JsonProperty("adr_lng")] string adrLng,
            [JsonProperty("tags")] List<string> tags,
            [JsonProperty("information_contents")] List<InformationContent> informationContents,
            [JsonProperty("information_provider")] InformationProvider informationProvider,
            [JsonProperty("created_at")] DateTime createdAt,
            [JsonProperty("recorded_at")] DateTime recordedAt)
        {
            Uid = uid;
            Description = description;
            AdrCity = adrCity;
            AdrZipcode = adrZipcode;
            AdrCountry = adrCountry;
            AdrStreet = adrStreet;
            AdrLat = adrLat;
            AdrLng = adrLng;
            // AsReadOnly wraps the given list without copying it, so later changes to a list a
            // caller passed in show through Tags and InformationContents.
            Tags = tags.AsReadOnly();
            InformationContents = informationContents.AsReadOnly();
            Provider = informationProvider;
            CreatedAt = createdAt;
            RecordedAt = recordedAt;
        }

        /// <summary>
        /// For building a record on the client: uid is passed as default, which is null for uint?,
        /// and with default serializer settings the posted body then holds "uid": null.
        /// </summary>
        public InformationGeometryDetail(
            string description,
            string adrCity,
            string adrZipcode,
            string adrCountry,
            string adrStreet,
            string adrLat,
            string adrLng,
            List<string> tags,
            List<InformationContent> informationContents,
            InformationProvider informationProvider,
            DateTime createdAt,
            DateTime recordedAt) : this(default, description, adrCity, adrZipcode, adrCountry, adrStreet, adrLat, adrLng, tags,
                                        informationContents, informationProvider, createdAt, recordedAt)
        {
        }

        /// <summary>
        /// Null for records made with the public constructor; filled from "uid" when deserialized.
        /// </summary>
        [JsonProperty("uid")]
        public uint? Uid { get; }

        [JsonProperty("description")]
        public string Description { get; }

        [JsonProperty("adr_city")]
        public string AdrCity { get; }

        [JsonProperty("adr_zipcode")]
        public string AdrZipcode { get; }

        [JsonProperty("adr_country")]
        public string AdrCountry { get; }

        [JsonProperty("adr_street")]
        public string AdrStreet { get; }

        /// <summary>
        /// Both coordinates stay strings exactly as sent, with no parsing or culture conversion.
        /// </summary>
        [JsonProperty("adr_lat")]
        public string AdrLat { get; }

        [JsonProperty("adr_lng")]
        public string AdrLng { get; }

        [JsonProperty("tags")]
        public IReadOnlyList<string> Tags { get; }

        [JsonProperty("information_contents")]
        public IReadOnlyList<InformationContent> InformationContents { get; }

        [JsonProperty("information_provider")]
        public InformationProvider Provider { get; }

        [JsonProperty("created_at")]
        public DateTime CreatedAt { get; }

        [JsonProperty("recorded_at")]
        public DateTime RecordedAt { get; }

        /// <summary>
        /// One attached item of a record, given by type, MIME type, link and text; its constructor
        /// is public so callers can build items for a post.
        /// </summary>
        public sealed class InformationContent
        {
            [JsonConstructor]
            public InformationContent(
                [JsonProperty("type")] string type,
                [JsonProperty("mimetype")] string mimeType,
                [JsonProperty("url")] string url,
                [JsonProperty("description")] string description)
            {
                Type = type;
                MimeType = mimeType;
                Url = url;
                Description = description;
            }

            [JsonProperty("type")]
            public string Type { get; }

            [JsonProperty("mimetype")]
            public string MimeType { get; }

            [JsonProperty("url")]
            public string Url { get; }

            [JsonProperty("description")]
            public string Description { get; }
        }

        /// <summary>
        /// Contact and address data of whoever supplied the record; its name keys are "firstname"
        /// and "lastname", without the underscore AboutMe uses.
        /// </summary>
        public sealed class InformationProvider
        {
            [JsonConstructor]
            public InformationProvider(
                [JsonProperty("adr_city")] string adrCity,
                [JsonProperty("adr_zipcode")] string adrZipcode,
                [JsonProperty("adr_country")] string adrCountry,
                [JsonProperty("adr_street")] string adrStreet,
                [JsonProperty("email")] string email,
                [JsonProperty("firstname")] string firstname,
                [JsonProperty("lastname")] string lastname,
                [JsonProperty("phone")] string phone,
                [JsonProperty("institution")] string institution,
                [JsonProperty("role")] string role)
            {
                AdrCity = adrCity;
                AdrZipcode = adrZipcode;
                AdrCountry = adrCountry;
                AdrStreet = adrStreet;
                Email = email;
                Firstname = firstname;
                Lastname = lastname;
                Phone = phone;
                Institution = institution;
                Role = role;
            }

            [JsonProperty("adr_city")]
            public string AdrCity { get; }

            [JsonProperty("adr_zipcode")]
            public string AdrZipcode { get; }

            [JsonProperty("adr_country")]
            public string AdrCountry { get; }

            [JsonProperty("adr_street")]
            public string AdrStreet { get; }

            [JsonProperty("email")]
            public string Email { get; }

            [JsonProperty("firstname")]
            public string Firstname { get; }

            [JsonProperty("lastname")]
            public string Lastname { get; }

            [JsonProperty("phone")]
            public string Phone { get; }

            [JsonProperty("institution")]
            public string Institution { get; }

            [JsonProperty("role")]
            public string Role { get; }
        }
    }

    /// <summary>
    /// One tag offered by the service, a title paired with a value; its constructor is private, so
    /// tags come only from responses.
    /// </summary>
    public sealed class LocationTag
    {
        [JsonConstructor]
        private LocationTag(
            [JsonProperty("title")] string title,
            [JsonProperty("value")] string value)
        {
            Title = title;
            Value = value;
        }

        [JsonProperty("title")]
        public string Title { get; }

        [JsonProperty("value")]
        public string Value { get; }

        public override string ToString() => $"Title: {Title}\nValue: {Value}\n";
    }
}
