/*
 * Three fill kinds; Boden, value 0, is the default.
 */
namespace WeldeLin
{
    public enum fillType
    {
        Boden,
        Bodenaustausch,
        Schachterweiterung
    }
}
