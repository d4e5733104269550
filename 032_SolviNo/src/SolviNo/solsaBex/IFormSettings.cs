/*
 * Read-only form settings: title, icon name, and flags for maximize, closing and add-only.
 */
namespace solvino.solsaBex
{
    public interface IFormSettings
    {
        string Title { get; }

        bool MaximizeBox { get; }

        bool Closeable { get; }

        bool OnlyAddControl { get; }

        string IconName { get; }
    }
}
