/*
 * Single-method source of an IBauabschnittOptions bundle.
 */
namespace solsaBex
{
    public interface IBauabschnittOptionsProvider
    {
        IBauabschnittOptions GetBauabschnittOptions();
    }
}
