/*
 * Defines the slope ("Böschung") billing surface. It defaults to 20–35 gon and light green. The
 * base filter keeps triangles whose normal-vector angle is at least the start and below the end,
 * so a triangle at exactly 20 gon lands here and not in Planum.
 */
using caldero;
using System.Drawing;

namespace briraVik.bridaVik.Abrechnungsflaechen
{
    public class Boeschung : Abrechnungsflaeche
    {
        public Boeschung()
        {
            startAngle = 20;
            endAngle = 35;
            color = Color.FromArgb(101, 179, 58); //Hellgrün 65 
        }


        public override void CreateReport()
        {
            ReportBoeschung report = new ReportBoeschung(this);
            report.Perform(abrechnungsflaechenVerwaltung.Horizon);
        }

        /// <summary>
        /// AbrechnungsflaechenVerwaltung also moves Planum's end to the same value, so the two
        /// ranges stay adjacent.
        /// </summary>
        public override void ChangeStartAngle(double startAngle)
        {
            this.startAngle = startAngle;
        }

        public override void ChangeEndAngle(double endAngle)
        {
            this.endAngle = endAngle;
        }

        /// <summary>
        /// The base call writes the colorize flag, color, start angle and end angle.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
    }
}
