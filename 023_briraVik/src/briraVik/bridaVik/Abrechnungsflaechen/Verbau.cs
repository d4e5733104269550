using caldero;
using System.Drawing;

namespace briraVik.bridaVik.Abrechnungsflaechen
{
    /// <summary>
    /// Defines the shoring ("Verbau") surface. It defaults to 89–90 gon, so it takes the
    /// near-vertical triangles. Its end angle is fixed, and changing its start angle also moves
    /// Boeschung's end angle.
    /// </summary>
    public class Verbau : Abrechnungsflaeche
    {
        public Verbau()
        {
            startAngle = 89;
            endAngle = 90;
            color = Color.Green;
        }

        public override void CreateReport()
        {
            ReportVerbau report = new ReportVerbau(this);
            report.Perform(abrechnungsflaechenVerwaltung.Horizon);
        }

        public override void ChangeStartAngle(double startAngle)
        {
            this.startAngle = startAngle;
        }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
    }
}
