/*
 * Declares LineHorizonRelation with three members: under, over and both.
 */
namespace briraVik
{
    public enum LineHorizonRelation { under, over, both }
}
