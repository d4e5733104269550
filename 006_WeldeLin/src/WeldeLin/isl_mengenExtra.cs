/*
 * Four extra quantity kinds, with unknown as the last member at value 4.
 */
namespace WeldeLin
{
    public enum isl_mengenExtra
    {
        Auflager,
        Ummantelung,
        Verfuellung_Ersatz,
        Einbau_Bodenaustausch,
        unknown
    }
}
