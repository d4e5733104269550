namespace solsaBex
{
    /// <summary>
    /// A station value together with the value shown to the user, which can differ.
    /// </summary>
    public interface IStation
    {
        double StationValue { get; set; }
        double DisplayStationValue { get; }

        public enum AxisDirections
        {
            left = 0,
            right = 1,
            notApplicable = 2,
            // Named by 025 (quaveNia), read from the saved direction text.
            front = 3,
            back = 4,
        }
    }
}
