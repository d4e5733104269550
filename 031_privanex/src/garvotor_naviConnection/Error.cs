namespace garvotor_naviConnection
{
    /// <summary>
    /// An error code of the total station with its short text and description.
    /// </summary>
    public class Error
    {
        public Error(string id, string shortText, string description)
        {
            Id = id;
            ShortText = shortText;
            Description = description;
        }

        public string Id { get; }
        public string ShortText { get; }
        public string Description { get; }
    }
}
