namespace zendaZa.garvotor_d11Export
{
    /// <summary>
    /// Page of one object in the iTwo quantity takeoff: its page number, the rows written on it so
    /// far and the cost bearer of the object.
    /// </summary>
    public class PageCounterAt
    {
        public int Page { get; set; }

        public int RowCount { get; set; }

        public string CostBearer { get; set; }

        /// <summary>
        /// The page number, zero-padded to totalCharacters digits, e.g. page 12 with 5 gives "00012".
        /// </summary>
        public string GetPageKey(int totalCharacters)
        {
            return Page.ToString().PadLeft(totalCharacters, '0');
        }

        /// <summary>
        /// Page key followed by the current row, both zero-padded, e.g. page 12 row 30 with 5 gives
        /// "0001200030".
        /// </summary>
        public string GetAdressString(int totalCharacters)
        {
            return GetPageKey(totalCharacters) + RowCount.ToString().PadLeft(totalCharacters, '0');
        }
    }
}
