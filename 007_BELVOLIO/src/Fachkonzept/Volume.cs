/*
 * Holds a volume amount together with the two ID strings StatID1 and StatID2, an average
 * correction value and a position name.
 */
namespace BELVOLIO.Fachkonzept
{
    public class Volume
    {
        private string statID1;
        private string statID2;
        private double volumeAmount;
        private double averageCorrect;
        private string posName;

        public Volume(string statID1, string statID2, double volume, double averageCorrect, string posName)
        {
            this.statID1 = statID1;
            this.statID2 = statID2;
            // The constructor's volume argument is what VolumeAmount later returns.
            volumeAmount = volume;
            this.averageCorrect = averageCorrect;
            this.posName = posName;
        }

        public Volume()
        {
        }

        /// <summary>
        /// PosName has no setter, so it can only come from the five-argument constructor; after the
        /// parameterless one it stays null.
        /// </summary>
        public string PosName { get => posName;}
        public string StatID1 { get => statID1; set => statID1 = value; }
        public string StatID2 { get => statID2; set => statID2 = value; }
        public double VolumeAmount { get => volumeAmount; set => volumeAmount = value; }
        public double AverageCorrect { get => averageCorrect; set => averageCorrect = value; }
    }
}
