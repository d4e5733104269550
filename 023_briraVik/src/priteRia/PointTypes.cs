/*
 * Declares PointTypeCP with five members and SepcialPointTypes with three members.
 */
namespace priteRia
{
    public enum PointTypeCP { undefined, standardSlope, perpendicular, widening, withKink }
    public enum SepcialPointTypes { standard, overhang, planumKink };
}
