/*
 * Holds one pipe's Diameter, WallThickness, Material and Manufactor, and derives metre values by
 * dividing the stored sizes by 1000.
 */
namespace WeldeLin
{
    public class basicSimplePipe
    {
        public double Diameter;
        public double WallThickness;
        public double OuterDiameterAsMeter
        {
            get
            {
                // Example: Diameter 300 and WallThickness 20 give (300 + 40) / 1000 = 0.34.
                return (this.Diameter + 2.0 * this.WallThickness) / 1000.0;
            }
        }
        public double RadiusAsMeter
        {
            get
            {
                // Half the Diameter, divided by 1000: a Diameter of 300 gives 0.15.
                return this.Diameter / 2000.0;
            }
        }
        public basicSimplePipe() { }

        public string Material = "";
        public string Manufactor = "";

        public override string ToString()
        {
            if (Manufactor == "")
            {
                return this.Diameter + " " + Material;
            }
            else
            {
                return this.Diameter + " " + Material + " " + Manufactor;
            }
        }
    }
}
