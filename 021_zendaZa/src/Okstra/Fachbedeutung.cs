/*
 * Immutable group of three strings, Bezeichnung, Bedeutung and Landescode, describing one entry.
 */
namespace Okstra
{
    public class Fachbedeutung
    {
        public readonly string Bedeutung;
        public readonly string Bezeichnung;
        public readonly string Landescode;

        /// <summary>
        /// Takes Bezeichnung first and then Bedeutung, which is not the order the fields are
        /// declared in.
        /// </summary>
        public Fachbedeutung(string bezeichnung, string bedeutung, string landescode)
        {
            this.Bezeichnung = bezeichnung;
            this.Bedeutung = bedeutung;
            this.Landescode = landescode;
        }
    }
}
