namespace WeldeLin
{
    public partial class GarvotorSchacht
    {
        // Labels of the manhole inscription, named after what they label.
        private const string LabelDeckel = "Deckel: ";
        private const string LabelGrundebene = "Grundebene: ";
        private const string Name = "Sohle";
        private const string SchachttiefeText = "Schachttiefe";
        private const string DN = "DN";

        // Number pattern of the quantities, three decimals as WeldeLin.F writes heights.
        private const string patternMass = "0.000";
    }
}
