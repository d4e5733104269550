/*
 * Holds the station and the left and right pavement and planum slopes at one point of the
 * alignment; this is the unit that GarvotorPavementSlopeDef stores and interpolates between.
 * DefineSerializationData passes the five fields by reference in a fixed order, and that order is
 * the stored layout for both reading and writing.
 */
using caldero;
using fennoNor;

namespace priteRia
{
    //Kleinste Einheit der Gefälleinformation an einer Station
    public class GarvotorPavementSlopeStation : SerializationInterface
    {
        double station;
        double paveSlopeLeft;
        double paveSlopeRight;

        double planumSlopeLeft; 
        double planumSlopeRight;

        public GarvotorPavementSlopeStation()
        {

        }

        public int StationKey
        {
            // Scales to thousandths and then truncates toward zero: station 123.4567 gives 123456,
            // so stations in the same thousandth share a key.
            get { return (int)(station * 1000); }
        }

        public string StationStr
        {
            // Uses the same three-decimal formatting as ToString.
            get { return garvotorFormat.format(station, 3); }
        }

        public double Station
        {
            get { return station; }
            set { station = value; }
        }

        public double PaveSlopeLeft
        {
            get { return paveSlopeLeft; }
            set { paveSlopeLeft = value; }
        }

        public double PaveSlopeRight
        {
            get { return paveSlopeRight; }
            set { paveSlopeRight = value; }
        }

        public double PlanumSlopeLeft
        {
            get { return planumSlopeLeft; }
            set { planumSlopeLeft = value; }
        }

        public double PlanumSlopeRight
        {
            get { return planumSlopeRight; }
            set { planumSlopeRight = value; }
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddDouble(ref station);
            cb.AddDouble(ref paveSlopeLeft);
            cb.AddDouble(ref paveSlopeRight);

            cb.AddDouble(ref planumSlopeLeft);
            cb.AddDouble(ref planumSlopeRight);
        }

        /// <summary>
        /// Shows the station with three decimals and the slopes with two, left before right.
        /// </summary>
        public override string ToString()
        {
            return "Station: " + garvotorFormat.format(station, 3) 
                + " Fahrbahngefälle (L|R): " + garvotorFormat.format(paveSlopeLeft, 2) + " | " + garvotorFormat.format(paveSlopeRight, 2) 
                + " Planumsgefälle (L|R): " + garvotorFormat.format(planumSlopeLeft, 2) + " | " + garvotorFormat.format(planumSlopeRight, 2) ;
        }


    }
}
