namespace solsaBex
{
    /// <summary>
    /// Marks globally changeable objects that carry text; a change limited to texts keeps only these.
    /// </summary>
    public interface ITextChangeable
    {
    }
}
