/*
 * Pairs two GarvotorHaltung objects under one name; DisplayName attributes supply the labels that
 * property grids show for them.
 */
using System.ComponentModel;

namespace WeldeLin
{
    public class GarvotorDoublePit
    {
        private string bezeichnung = "";
        private GarvotorHaltung haltung1;
        private GarvotorHaltung haltung2;


        public GarvotorDoublePit() { }

        public string Bezeichnung
        {
            get => bezeichnung;
            set => bezeichnung = value;
        }

        [DisplayName("Haltung 1")]
        public GarvotorHaltung Haltung1
        {
            get => haltung1;
            set => haltung1 = value;
        }

        [DisplayName("Haltung 2")]
        public GarvotorHaltung Haltung2
        {
            get => haltung2;
            set => haltung2 = value;
        }

        public override string ToString()
        {
            // An unset name leaves only the prefix, because bezeichnung starts as an empty string
            // rather than null.
            return "Doppelgraben " + bezeichnung;
        }
    }
}
