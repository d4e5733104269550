/*
 * Defines the formation level ("Planum") billing surface, covering 0–20 gon. Its start angle stays
 * fixed. Only its end angle changes, and it follows Boeschung's start angle.
 */
using caldero;
using System.Drawing;

namespace briraVik.bridaVik.Abrechnungsflaechen
{
    public class Planum : Abrechnungsflaeche
    {
        public Planum()
        {
            startAngle = 0;
            endAngle = 20;
            color = Color.Brown;
        }

        public override void CreateReport()
        {
            ReportPlanum report = new ReportPlanum(this);
            report.Perform(abrechnungsflaechenVerwaltung.Horizon);
        }

        /// <summary>
        /// This is called when Boeschung's start angle changes, which keeps the two ranges
        /// adjacent.
        /// </summary>
        public override void ChangeEndAngle(double endAngle)
        {
            this.endAngle = endAngle;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
    }
}
