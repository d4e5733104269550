/*
 * Inside-selection object that also says whether it is visible.
 */
namespace solsaBex
{
    public interface IGeoInsideSelectionVisible : IGeoInsideSelection
    {
        bool IsVisible { get; }
    }
}
