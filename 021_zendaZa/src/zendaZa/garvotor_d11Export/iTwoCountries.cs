/*
 * Two country codes, D and AT; D is the first member, value 0, and so the default.
 */
namespace zendaZa.garvotor_d11Export
{
    public enum iTwoCountries
    {
        D,
        AT
    }
}
