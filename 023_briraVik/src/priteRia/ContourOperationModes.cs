/*
 * Declares ContourOperationModes with two members: all and planum.
 */
namespace priteRia
{
    public enum ContourOperationModes { all, planum }
}
