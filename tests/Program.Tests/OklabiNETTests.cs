/*
 * Builds Oklabi_NET data in memory and checks four behaviours. A data set with an axis, a point, a
 * point geometry and a cross-reference is written to an XML file and read back with the same
 * object types, property order and values. An object-type filter narrows enumeration. A null
 * version and a destroyed object raise the library's own exceptions, and a copied date keeps its
 * time. Two helpers drain the library's enumerators into lists so xUnit can compare them with
 * plain arrays.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Oklabi_NET;
using Xunit;

namespace Program.Tests
{
    public class OklabiNETTests
    {
        /// <summary>
        /// Calls MoveNext until it returns false and casts each Current to Fachobjekt, so an
        /// element of another type ends the helper with InvalidCastException.
        /// </summary>
        private static List<Fachobjekt> Objekte(Oklabi_NET.Enumerator e)
        {
            var liste = new List<Fachobjekt>();
            while (e.MoveNext())
                liste.Add((Fachobjekt)e.Current);
            return liste;
        }

        /// <summary>
        /// Walks the values held in an AnyType through its nested enumerator, so a single stored
        /// value comes back as a one-element list, comparable with an object array.
        /// </summary>
        private static List<object> Werte(AnyType any)
        {
            var liste = new List<object>();
            var e = new AnyType.Enumerator(any);
            while (e.MoveNext())
                liste.Add(e.Current);
            return liste;
        }

        [Fact]
        public void Datenbestand_WirdAlsXmlGeschriebenUndGleichGelesen()
        {
            // Under German culture the decimal separator is a comma, so the exact checks of 123.25
            // and the coordinates below show how writing and reading behave with a non-invariant
            // number format.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            string datei = Path.Combine(Path.GetTempPath(), "oklabi-" + Guid.NewGuid() + ".xml");
            try
            {
                // Version 2.22 is expected to be reported back from the file as the text "2.22.0".
                var version = Oklabi_NET.Version.Erzeuge(2, 22);
                var bestand = Datenbestand.Erzeuge(version);
                var achse = bestand.FuegeHinzu(Objektart.Gib("Achse", version));
                achse.FuegeHinzu("ANummer", AnyType.Erzeuge("Standard_Trasse"));
                achse.FuegeHinzu("Laenge", AnyType.Erzeuge(123.25));
                var punkt = bestand.FuegeHinzu(Objektart.Gib("Achshauptpunkt", version));
                punkt.FuegeHinzu("PNR", AnyType.Erzeuge(7));
                punkt.FuegeHinzu("GeometrieObjekt", AnyType.Erzeuge(GeoPunkt.Erzeuge(Koordinate.Erzeuge(1.5, 2.5, 3.25f))));
                // The reference is added after the point exists; after reading it must resolve to
                // the point read back, not to a separate copy.
                achse.FuegeHinzu("APunkt_A", AnyType.Erzeuge(punkt));

                XMLAusgabeKonverter.Erzeuge(DateiAusgabe.Erzeuge(datei)).Entlade(bestand);

                var kon = XMLEingabeKonverter.Erzeuge(DateiEingabe.Erzeuge(datei));
                Assert.Equal("2.22.0", kon.GibVersion().GibText());
                var gelesen = Objekte(kon.Lade(null).GibEnumerator());

                // Objects come back in the order they were added: the axis first, then the point.
                Assert.Equal(2, gelesen.Count);
                var achse2 = gelesen[0];
                var punkt2 = gelesen[1];
                Assert.Equal("Achse", achse2.GibObjektart().GibName());
                Assert.Equal("Achshauptpunkt", punkt2.GibObjektart().GibName());
                // Property names keep insertion order, with the reference added last also listed
                // last.
                Assert.Equal(new object[] { "ANummer", "Laenge", "APunkt_A" }, achse2.GibEigenschaften().ToArray());
                Assert.Equal(new object[] { "Standard_Trasse" }, Werte(achse2.Gib("ANummer")));
                Assert.Equal(new object[] { 123.25 }, Werte(achse2.Gib("Laenge")));
                Assert.Equal(new object[] { 7 }, Werte(punkt2.Gib("PNR")));
                var verweis = (Fachobjekt)Werte(achse2.Gib("APunkt_A"))[0];
                // CompareTo returning 0 shows that the reference read from the file points at the
                // same point object that was read.
                Assert.Equal(0, verweis.CompareTo(punkt2));

                // The geometry must read back as a GeoPoint whose enumerator yields exactly one
                // coordinate; 3.25 was passed as a float, is exactly representable, and so equals
                // 3.25 as a double.
                var geo = Assert.IsType<GeoPunkt>(Werte(punkt2.Gib("GeometrieObjekt"))[0]);
                var teile = geo.GibEnumerator();
                Assert.True(teile.MoveNext());
                var koordinate = (Koordinate)teile.Current;
                Assert.Equal(new[] { 1.5, 2.5, 3.25 }, new[] { koordinate.X(), koordinate.Y(), koordinate.Z() });
                Assert.False(teile.MoveNext());
            }
            finally
            {
                // Runs even when an assertion fails; File.Delete does not throw if the file was
                // never created.
                File.Delete(datei);
            }
        }

        [Fact]
        public void Objektartfilter_BegrenztDieAufzaehlung()
        {
            var version = Oklabi_NET.Version.Erzeuge(2, 22);
            var bestand = Datenbestand.Erzeuge(version);
            bestand.FuegeHinzu(Objektart.Gib("Achse", version));
            bestand.FuegeHinzu(Objektart.Gib("Gradiente", version));
            bestand.FuegeHinzu(Objektart.Gib("Achse", version));

            var filter = new Objektartfilter();
            filter.FuegeHinzu(Objektart.Gib("Achse", version));

            // Three objects were added, two of them Achse; the filter holding only Achse lets 2
            // through, and the unfiltered enumerator yields all 3.
            Assert.Equal(2, Objekte(bestand.GibEnumerator(filter)).Count);
            Assert.Equal(3, Objekte(bestand.GibEnumerator()).Count);
        }

        [Fact]
        public void LeereUndFreigegebeneObjekte_WerfenAusnahmen()
        {
            // A null version is refused with Ausnahme, whose message text is checked as well as
            // its type.
            var leer = Assert.Throws<Ausnahme>(() => Datenbestand.Erzeuge(null));
            Assert.Equal("Objekt ist leer.", leer.GibMeldungstext());

            var version = Oklabi_NET.Version.Erzeuge(2, 22);
            // After Vernichte, a later call on the same object, here GibHauptversion, raises
            // ObjektGeloescht.
            version.Vernichte();
            Assert.Throws<ObjektGeloescht>(() => version.GibHauptversion());
        }

        [Fact]
        public void Datum_KopieBehaeltDieUhrzeit()
        {
            // Every field, down to the 250 milliseconds, must survive Kopiere unchanged.
            var kopie = Datum.Erzeuge(2024, 5, 17, 13, 45, 30, 250).Kopiere();
            Assert.Equal(new[] { 2024, 5, 17, 13, 45, 30, 250 }, new[] { kopie.Jahr(), kopie.Monat(), kopie.Tag(), kopie.Stunde(), kopie.Minute(), kopie.Sekunde(), kopie.Millisekunde() });
        }
    }
}
