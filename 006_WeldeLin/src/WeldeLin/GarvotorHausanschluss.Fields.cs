namespace WeldeLin
{
    public partial class GarvotorHausanschluss
    {
        // Shape of the connector's end component (ComponentType).
        private EndComponentType componentType = EndComponentType.circle;
    }
}
