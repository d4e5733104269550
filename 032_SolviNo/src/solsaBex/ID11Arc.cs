/*
 * Read-only arc figures: Radius, Sehne in 3D and 2D, Stich, and an Operator string.
 */
namespace solsaBex
{
    public interface ID11Arc
    {
        double Radius { get; }
        double Sehne { get; }
        double Sehne2D { get; }
        double Stich { get; }
        string Operator { get; }
    }
}
