namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;

    /// <summary>
    /// Immutable record of the orderer's contact data read from JSON.
    /// </summary>
    public sealed class Address
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_TITLE = "Title";
        /// <summary>
        /// Keys must match the exchange format exactly, including "Organization" and the lower-case
        /// start of "eMail".
        /// </summary>
        private const string JSON_FIRSTNAME = "FirstName";
        private const string JSON_FAMILYNAME = "FamilyName";
        private const string JSON_ORGANISATION = "Organization";
        private const string JSON_DEPARTMENT = "Department";
        private const string JSON_STREETNAMEWITHNUMBER = "StreetNameWithNumber";
        /// <summary>
        /// PostalZip is an int, so a postal code with leading zeros loses them and a non-numeric
        /// code fails to deserialize.
        /// </summary>
        private const string JSON_POSTALZIP = "PostalZip";
        private const string JSON_CITY = "City";
        private const string JSON_COUNTRY = "Country";
        private const string JSON_CALLNUMBER = "CallNumber";
        private const string JSON_MOBILENUMBER = "MobileNumber";
        private const string JSON_FAXNUMBER = "FaxNumber";
        private const string JSON_EMAIL = "eMail";
        private const string JSON_HOMEPAGE = "Homepage";

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public Address([JsonProperty(JSON_TITLE)] string Title,
                             [JsonProperty(JSON_FIRSTNAME)] string FirstName,
                             [JsonProperty(JSON_FAMILYNAME)] string FamilyName,
                             [JsonProperty(JSON_ORGANISATION)] string Organisation,
                             [JsonProperty(JSON_DEPARTMENT)] string Department,
                             [JsonProperty(JSON_STREETNAMEWITHNUMBER)] string StreetNameWithNumber,
                             [JsonProperty(JSON_POSTALZIP)] int PostalZip,
                             [JsonProperty(JSON_CITY)] string City,
                             [JsonProperty(JSON_COUNTRY)] string Country,
                             [JsonProperty(JSON_CALLNUMBER)] string CallNumber,
                             [JsonProperty(JSON_MOBILENUMBER)] string MobileNumber,
                             [JsonProperty(JSON_FAXNUMBER)] string FaxNumber,
                             [JsonProperty(JSON_EMAIL)] string eMail,
                             [JsonProperty(JSON_HOMEPAGE)] string Homepage)
        {
            // All fields are copied unchecked; any missing string key becomes null.
            this.Title = Title;
            this.FirstName = FirstName;
            this.FamilyName = FamilyName;
            this.Organisation = Organisation;
            this.Department = Department;
            this.StreetNameWithNumber = StreetNameWithNumber;
            this.PostalZip = PostalZip;
            this.City = City;
            this.Country = Country;
            this.CallNumber = CallNumber;
            this.MobileNumber = MobileNumber;
            this.FaxNumber = FaxNumber;
            // The parameter eMail feeds the property EMail; the JSON key stays "eMail" through the
            // attribute.
            this.EMail = eMail;
            this.Homepage = Homepage;
        }

        /// <summary>
        /// Plumbing company title of orderer.
        /// </summary>
        [JsonProperty(JSON_TITLE)]
        public string Title { get; }

        /// <summary>
        /// Plumbing company first name of orderer.
        /// </summary>
        [JsonProperty(JSON_FIRSTNAME)]
        public string FirstName { get; }

        /// <summary>
        /// Plumbing company family name of orderer.
        /// </summary>
        [JsonProperty(JSON_FAMILYNAME)]
        public string FamilyName { get; }

        /// <summary>
        /// Plumbing company name.
        /// </summary>
        [JsonProperty(JSON_ORGANISATION)]
        public string Organisation { get; }

        /// <summary>
        /// Plumbing company department.
        /// </summary>
        [JsonProperty(JSON_DEPARTMENT)]
        public string Department { get; }

        /// <summary>
        /// Plumbing company street name and house number.
        /// </summary>
        [JsonProperty(JSON_STREETNAMEWITHNUMBER)]
        public string StreetNameWithNumber { get; }

        /// <summary>
        /// Plumbing company postal zip number.
        /// </summary>
        [JsonProperty(JSON_POSTALZIP)]
        public int PostalZip { get; }

        /// <summary>
        /// Plumbing company city.
        /// </summary>
        [JsonProperty(JSON_CITY)]
        public string City { get; }

        /// <summary>
        /// Plumbing company country.
        /// </summary>
        [JsonProperty(JSON_COUNTRY)]
        public string Country { get; }

        /// <summary>
        /// Plumbing company call number.
        /// </summary>
        [JsonProperty(JSON_CALLNUMBER)]
        public string CallNumber { get; }

        /// <summary>
        /// Plumbing company mobile number.
        /// </summary>
        [JsonProperty(JSON_MOBILENUMBER)]
        public string MobileNumber { get; }

        /// <summary>
        /// Plumbing company fax number.
        /// </summary>
        [JsonProperty(JSON_FAXNUMBER)]
        public string FaxNumber { get; }

        /// <summary>
        /// Plumbing company mail address of orderer.
        /// </summary>
        [JsonProperty(JSON_EMAIL)]
        public string EMail { get; }

        /// <summary>
        /// Plumbing company homepage.
        /// </summary>
        [JsonProperty(JSON_HOMEPAGE)]
        public string Homepage { get; }
    }
}
