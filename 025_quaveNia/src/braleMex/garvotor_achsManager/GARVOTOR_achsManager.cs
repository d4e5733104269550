/*
 * Declares the result kinds and calculation kinds for the axis manager.
 */
namespace braleMex.garvotor_achsManager
{
    public enum resultTypes { list, points, lines, profiles }
    public enum calculationTypes { kink, line, fake, dir }
}
