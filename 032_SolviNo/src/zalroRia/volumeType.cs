/*
 * Names four volume categories with explicit values 0 to 3.
 */
namespace zalroRia
{
    public enum volumeType
    {
        Baugrund = 0,
        Oberbau = 1,
        Erdbau = 2,
        sonstige = 3
    }
}
