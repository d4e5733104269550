/*
 * Two symbol catalogues share the CommonDataSymbolCatalogSelection contract: GetSymbolNames lists
 * what can be picked, and CreateSymbol turns one picked entry into a symbol object.
 * easyGMSymbolLib builds a fixed set of symbols from lines, arcs, circles, text and a polyline
 * whose coordinates are written into the code. easyCADSymbolLib lists the files of a catalogue
 * directory and hands each selection, together with itself, to CommonDataSymbolCadDataObject. In
 * both classes the constructor calls Init, which fills CatalogName and DisplayName before any
 * listing or creation happens.
 */
using System.Collections.Generic;
using System.IO;

namespace torvaRel
{
    #region easy GM
    /// <summary>
    /// Built-in catalogue whose name list and CreateSymbol switch must be kept in step: a name
    /// listed but missing from the switch yields an object with no shapes and no name assigned.
    /// </summary>
    public class easyGMSymbolLib : CommonDataSymbolCatalogSelection
    {
        public easyGMSymbolLib() {

            // Init runs here so CatalogName and DisplayName are already set when the instance is
            // returned; its result is ignored.
            Init();
        }

        /// <summary>
        /// Always succeeds and sets the same fixed catalogue and display names on every call.
        /// </summary>
        public override bool Init() {
            CatalogName = "easyGM";
            DisplayName = "Symbols für easyGM";
            return true;
        }

        /// <summary>
        /// Return a List of available Selection items
        /// </summary>
        public override List<CommonDataSymbolSelection> GetSymbolNames() {
            // A new list of twenty entries is built on each call, so a caller can change it
            // freely; every entry has a matching case in CreateSymbol.
            return new List<CommonDataSymbolSelection> {
                new CommonDataSymbolSelection("GW_Schieber"),
                new CommonDataSymbolSelection("WV_Hauptabsperrschieber"),
                new CommonDataSymbolSelection("WV_Kreuzungsstueck"),
                new CommonDataSymbolSelection("WV_Schieber"),
                new CommonDataSymbolSelection("WV_Unterflurhydrant"),
                new CommonDataSymbolSelection("WV_Ueberflurhydrant"),
                new CommonDataSymbolSelection("WV_Enddeckel"),
                new CommonDataSymbolSelection("WV_Masseverkippt"),
                new CommonDataSymbolSelection("WV_Hausanschluss"),
                new CommonDataSymbolSelection("WV_Masseliegend"),
                new CommonDataSymbolSelection("WV_BlindflanschmitSSRventil"),
                new CommonDataSymbolSelection("WV_Luftventil"),
                new CommonDataSymbolSelection("WV_T_Stueck"),
                new CommonDataSymbolSelection("WV_Blindflansch"),
                new CommonDataSymbolSelection("WV_SSR_Ventil"),
                new CommonDataSymbolSelection("WV_Hydrant_unbekannt"),
                new CommonDataSymbolSelection("WV_Luftmenge"),
                new CommonDataSymbolSelection("WV_Kompensator"),
                new CommonDataSymbolSelection("WV_Reduzierung"),
                new CommonDataSymbolSelection("WV_Rohbrunnen")
            };
        }

        /// <summary>
        /// Resolves the selection through its SymbolName, so both overloads produce the same
        /// geometry for the same name.
        /// </summary>
        public override CommonDataSymbolEntryBase CreateSymbol(CommonDataSymbolSelection selection) {
            return CreateSymbol(selection.SymbolName);
        }

        /// <summary>
        /// Matching is exact and case-sensitive; an unknown or null name matches no case and
        /// returns an empty CadObject whose Name is left unset.
        /// </summary>
        public CommonDataSymbolEntryBase CreateSymbol(string symbolname) {
            CommonDataSymbolCadObject retvalue = new CommonDataSymbolCadObject();

            // Coordinates are local to the symbol; most shapes are centred on the origin, and
            // several extend only above or below it.
            switch (symbolname) {

                case "GW_Schieber":
                    // Reading each line's four numbers as two end points, this draws three
                    // horizontal strokes at y 0.0751, 0 and -0.0747, all running from x -0.1498 to
                    // 0, closed off by the two arcs.
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1498, 0.0751, 0.0000, 0.0751));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1498, 0.0000, 0.0000, 0.0000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1498, -0.0747, 0.0000, -0.0747));
                    retvalue.AddObject(new BralaVel.CAD_Arc(0.0000, -0.0751, 0.0000, 0.0751, -0.0751));
                    retvalue.AddObject(new BralaVel.CAD_Arc(-0.1498, 0.0751, -0.1498, -0.0751, -0.0751));
                    retvalue.Name = "GW_Schieber";
                    break;
                case "WV_Hauptabsperrschieber":
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.0000, 0.0000, 0.1500));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.0700, 0.0000, 0.0700, 0.0000));
                    retvalue.Name = "WV_Hauptabsperrschieber";
                    break;
                case "WV_Kreuzungsstueck":
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.0000, 0.0000, 0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.3530, 0.3530, 0.3530, -0.3530));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.3530, -0.3530, 0.3530, 0.3530));
                    retvalue.Name = "WV_Kreuzungsstueck";
                    break;
                case "WV_Schieber":
                    // A 0.5-wide, 0.3-high rectangle hanging below the origin, split into four
                    // equal strips by the vertical lines at x -0.125, 0 and 0.125.
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, 0.0000, 0.2500, 0.0000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, -0.3000, 0.2500, -0.3000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, 0.0000, -0.2500, -0.3000));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.2500, 0.0000, 0.2500, -0.3000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1250, 0.0000, -0.1250, -0.3000));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.0000, 0.0000, 0.0000, -0.3000));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.1250, 0.0000, 0.1250, -0.3000));
                    retvalue.Name = "WV_Schieber";
                    break;
                case "WV_Unterflurhydrant":
                    // Same layout as WV_Schieber, but 0.5 high instead of 0.3.
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, 0.0000, 0.2500, 0.0000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, -0.5000, 0.2500, -0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, 0.0000, -0.2500, -0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.2500, 0.0000, 0.2500, -0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1250, 0.0000, -0.1250, -0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.0000, 0.0000, 0.0000, -0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.1250, 0.0000, 0.1250, -0.5000));
                    // The Name given to the object differs from the selection key, so anything
                    // looking the symbol up by Name must use this value.
                    retvalue.Name = "WV_Unterflurhydrant_unbekannt";
                    break;
                case "WV_Ueberflurhydrant":
                    // A 0.5 square centred on the origin, with one diagonal from bottom-left to
                    // top-right.
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, 0.2500, 0.2500, 0.2500));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, -0.2500, 0.2500, -0.2500));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, 0.2500, -0.2500, -0.2500));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.2500, 0.2500, 0.2500, -0.2500));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2500, -0.2500, 0.2500, 0.2500));
                    // As above, Name carries a suffix that is not part of the selection key.
                    retvalue.Name = "WV_Ueberflurhydrant_unbekannt";
                    break;
                case "WV_Enddeckel":
                    // Square of side 1 centred on the origin, with both diagonals drawn.
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, 0.5000, 0.5000, 0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, -0.5000, 0.5000, -0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, 0.5000, -0.5000, -0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.5000, 0.5000, 0.5000, -0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, 0.5000, 0.5000, -0.5000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, -0.5000, 0.5000, 0.5000));
                    retvalue.Name = "WV_Enddeckel";
                    break;
                case "WV_Masseverkippt":
                    // Same construction as WV_Enddeckel, on a 1 × 0.5 rectangle.
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, 0.2500, 0.5000, 0.2500));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, -0.2500, 0.5000, -0.2500));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, 0.2500, -0.5000, -0.2500));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.5000, 0.2500, 0.5000, -0.2500));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, 0.2500, 0.5000, -0.2500));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5000, -0.2500, 0.5000, 0.2500));
                    retvalue.Name = "WV_Masseverkippt";
                    break;
                case "WV_Hausanschluss":
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.0000, 0.0000, 0.1500));
                    // The letter starts at x 0.15, which is the right edge of the 0.15-radius
                    // circle, so the text sits beside the circle rather than inside it.
                    BralaVel.CAD_Text txt = new BralaVel.CAD_Text();
                    txt.InsertVertex.X = 0.15;
                    txt.InsertVertex.Y = 0.0;
                    txt.TextSize = 0.5;
                    txt.TextString = "A";
                    retvalue.AddObject(txt);
                    retvalue.Name = "WV_Hausanschluss";
                    break;
                case "WV_Masseliegend":
                    // The text is prepared before the circle but added after it, so the shapes are
                    // stored in the same order as for WV_Hausanschluss.
                    BralaVel.CAD_Text txt2 = new BralaVel.CAD_Text();
                    txt2.InsertVertex.X = 0.15;
                    txt2.InsertVertex.Y = 0.0;
                    txt2.TextSize = 0.5;
                    txt2.TextString = "M";
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.0000, 0.0000, 0.1500));
                    retvalue.AddObject(txt2);
                    retvalue.Name = "WV_Masseliegend";
                    break;
                case "WV_BlindflanschmitSSRventil":
                    // blindlength is the half-size: the two lines form an X across a 0.5 square,
                    // for example from (-0.25, 0.25) to (0.25, -0.25).
                    double blindlength = 0.25;
                    retvalue.AddObject(new BralaVel.CAD_Line(-1 * blindlength, blindlength, blindlength, -1 * blindlength));
                    retvalue.AddObject(new BralaVel.CAD_Line(-1 * blindlength, -1 * blindlength, blindlength, blindlength));
                    // This case and WV_Luftventil set Name to an empty string instead of the
                    // selection key.
                    retvalue.Name="";
                    break;
                case "WV_Luftventil":
                    // Two small concentric circles (radius 0.015 and 0.09), then four arcs and
                    // eight lines; each pair of lines meets at an inner point such as (0.5346,
                    // 0.1206) and ends near the endpoints of one arc.
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.0000, 0.0000, 0.0150));
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.0000, 0.0000, 0.0900));
                    retvalue.AddObject(new BralaVel.CAD_Arc(1.1998, 0.0212, 0.1111, 1.1949, -1.2000));
                    retvalue.AddObject(new BralaVel.CAD_Arc(-0.0034, -1.2000, 1.1697, -0.2677, -1.2000));
                    retvalue.AddObject(new BralaVel.CAD_Arc(-1.1826, 0.2038, -0.2455, -1.1746, -1.2000));
                    retvalue.AddObject(new BralaVel.CAD_Arc(-0.1036, 1.1955, -1.0956, 0.4896, -1.2000));
                    retvalue.AddObject(new BralaVel.CAD_Line(1.2, 0.021, 0.5346, 0.1206));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.5346, 0.1206, 1.17, -0.2676));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.0036, -1.2, 0.0816, -0.5022));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.0816, -0.5022, -0.2454, -1.1748));
                    retvalue.AddObject(new BralaVel.CAD_Line(-1.1826, 0.204, -0.5838, -0.0918));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.5838, -0.0918, -1.0956, 0.4896));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1038, 1.1958, -0.06, 0.4176));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.06, 0.4176, 0.111, 1.1946));
                    retvalue.Name="";
                    break;
                case "WV_T_Stueck":
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.000, 0.000, 0.1500));
                    // Circle of radius 0.15 with eight ticks at 45° steps from radius 0.15 out to
                    // 0.225; the diagonal values follow from division by √2, e.g. 0.225/√2 ≈
                    // 0.1590 and 0.15/√2 ≈ 0.1061.
                    retvalue.AddObject(new BralaVel.CAD_Line(0.2250, 0.0000, 0.1500, 0.0000));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.1590, -0.1590, 0.1062, -0.1062));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.0000, -0.2250, 0.0000, -0.1500));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1590, -0.1590, -0.1068, -0.1062));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2250, 0.0000, -0.1500, 0.0000));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1068, 0.1068, -0.1590, 0.1590));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.0000, 0.2250, 0.0000, 0.1500));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.1590, 0.1590, 0.1062, 0.1068));
                    retvalue.Name = "WV_T_Stueck";
                    break;
                case "WV_Blindflansch":
                    // Four lines close a parallelogram: the top edge runs from x -0.243 to 0.237,
                    // and the bottom edge is the same length shifted right by 0.08, from -0.163 to
                    // 0.157.
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2430, 0.2353, 0.2370, 0.2353));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.2370, 0.2353, 0.1570, -0.2447));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1630, -0.2447, 0.1570, -0.2447));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1630, -0.2447, -0.2430, 0.2353));
                    retvalue.Name = "WV_Blindflansch";
                    break;
                case "WV_SSR_Ventil":
                    // The polyline's first and last points are both (-0.6794, -0.7666), so the
                    // outline closes: an arrow head with its tip at (0, 2.1345) and a notch at (0,
                    // 0.0095); the returned vertices are not used further.
                    BralaVel.CAD_Polyline pl = new BralaVel.CAD_Polyline();
                    BralaVel.CAD_Vertex_3D pt3a = pl.AddPoint(-0.6794,-0.7666);
                    BralaVel.CAD_Vertex_3D pt3b = pl.AddPoint(0.0,2.1345);
                    BralaVel.CAD_Vertex_3D pt3c = pl.AddPoint(0.6794, -0.7666);
                    BralaVel.CAD_Vertex_3D pt3d = pl.AddPoint(0.0, 0.0095);
                    BralaVel.CAD_Vertex_3D pt3e = pl.AddPoint(-0.6794, -0.7666);
                    retvalue.AddObject(pl);
                    // The stem runs up from y -2.0055 and ends exactly at the notch point of the
                    // polyline.
                    retvalue.AddObject(new BralaVel.CAD_Line(0, -2.0055, 0, 0.0095));
                    retvalue.Name = "WV_SSR_Ventil";
                    break;
                case "WV_Hydrant_unbekannt":
                    // Circle of radius 0.245; the stem starts at its top (y 0.245) and rises to
                    // 1.3367, where a triangle with a 0.98-wide base has its apex at (0, 2.1854).
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.000,0.000,0.2450));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.0000, 0.2450, 0.0000, 1.3367));
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.49, 1.3367, 0.49, 1.3367));
                    retvalue.AddObject(new BralaVel.CAD_Line(0, 2.1854, -0.49, 1.3367));
                    retvalue.AddObject(new BralaVel.CAD_Line(0.49, 1.3367, 0.0, 2.1854));
                    retvalue.Name = "WV_Hydrant_unbekannt";
                    break;
                case "WV_Luftmenge":
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.000, 0.000, 0.3100));
                    // Both lines end on the circle at 45°, since 0.31/√2 ≈ 0.2192.
                    retvalue.AddObject(new BralaVel.CAD_Line(0, 0, 0.2192, 0.2192));
                    retvalue.AddObject(new BralaVel.CAD_Line(0, 0, -0.2192, -0.2192));
                    retvalue.Name = "WV_Luftmenge";
                    break;
                case "WV_Kompensator":
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.000, 0.000, 0.2256));
                    // A diameter across the circle, ending exactly on the 0.2256 radius.
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.2256, 0.0000, 0.2256, 0.0000));
                    retvalue.Name = "WV_Kompensator";
                    break;
                case "WV_Reduzierung":
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.000, 0.000, 0.1250));
                    // Same construction as WV_Kompensator, with radius 0.125.
                    retvalue.AddObject(new BralaVel.CAD_Line(-0.1250, 0.0000, 0.1250, 0.0000));
                    retvalue.Name = "WV_Reduzierung";
                    break;
                case "WV_Rohbrunnen":
                    // Only a small circle of radius 0.025.
                    retvalue.AddObject(new BralaVel.CAD_Circle(0.000, 0.000, 0.0250));
                    retvalue.Name = "WV_Rohbrunnen";
                    break;
            }


            // Returned even when no case matched, so callers never get null from this method.
            return retvalue;
        }
    }
    #endregion

    #region easy CAD files
    /// <summary>
    /// Provides symbol catalogue with the IO.easyCAD format
    /// </summary>
    public class easyCADSymbolLib  : CommonDataSymbolCatalogSelection
    {
        /// <summary>
        /// Holds the catalogue name and must be assigned before Init, which copies it into both
        /// CatalogName and DisplayName.
        /// </summary>
        private string name = "";
        /// <summary>
        /// Defaults isGlobal to true, which selects the catalogue root used by GetSymbolNames.
        /// </summary>
        public easyCADSymbolLib(string catalogname)
        {
            this.name = catalogname;
            isGlobal = true;
            Init();
        }

        /// <summary>
        /// Lets the caller choose between the two catalogue roots that IF_GetCatalogpath(isGlobal)
        /// distinguishes.
        /// </summary>
        public easyCADSymbolLib(string catalogname, bool isGlobal)
        {
            this.name = catalogname;
            this.isGlobal = isGlobal;
            Init();
        }

        /// <summary>
        /// The catalogue name doubles as the display name; there is no separate label.
        /// </summary>
        public override bool Init() {
            CatalogName = name;
            DisplayName = this.name;
            return true;
        }

        /// <summary>
        /// Return a List of available Selection items
        /// </summary>
        public override List<CommonDataSymbolSelection> GetSymbolNames()
        {
            // The catalogue is a subdirectory named after CatalogName under the root for isGlobal;
            // for example, root R and catalogue "pipes" give R/pipes.
            string path = System.IO.Path.Combine(solsaBex.InterfaceModuleCAD.Instance.IF_GetCatalogpath(isGlobal), CatalogName);
            List<CommonDataSymbolSelection> retvalue = new List<CommonDataSymbolSelection>();
            // A missing directory gives an empty list instead of an exception.
            if (Directory.Exists(path))
            {
                // Takes every file in the top directory, whatever its extension; subdirectories
                // are not searched.
                var files = Directory.GetFiles(path);
                foreach (string filename in files )
                {
                    // The extension is dropped, so files that share a base name but differ in
                    // extension produce duplicate entries; this local name is separate from the
                    // name field.
                    string name = System.IO.Path.GetFileNameWithoutExtension(filename);
                    retvalue.Add(new CommonDataSymbolSelection(name));
                }
            }

            return retvalue;
        }


        /// <summary>
        /// No geometry is built here; the catalogue and the selection are both handed to
        /// CommonDataSymbolCadDataObject, so it can resolve the entry against this catalogue's
        /// settings.
        /// </summary>
        public override CommonDataSymbolEntryBase CreateSymbol(CommonDataSymbolSelection selection)
        {
            return new CommonDataSymbolCadDataObject(this, selection);
        }
    }
    #endregion
}
