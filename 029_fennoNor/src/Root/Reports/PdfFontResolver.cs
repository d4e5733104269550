// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Fonts;

namespace Root.Reports
{
    /// <summary>
    /// Finds TrueType files of the system for the font names of the reports (Helvetica and Arial
    /// as a sans font, Times as a serif font, Courier as a fixed font), so PDFsharp can embed them
    /// on any system. Installed only when no other resolver is set.
    /// </summary>
    internal class PdfFontResolver : IFontResolver
    {
        private static readonly object _lock = new object();
        private static bool _registered;
        private readonly Dictionary<string, string> _faceFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        // Candidate files per face: regular, bold, italic, bold italic.
        private static readonly string[][] SansFiles =
        {
            new[] { "DejaVuSans.ttf", "LiberationSans-Regular.ttf", "arial.ttf" },
            new[] { "DejaVuSans-Bold.ttf", "LiberationSans-Bold.ttf", "arialbd.ttf" },
            new[] { "DejaVuSans-Oblique.ttf", "LiberationSans-Italic.ttf", "ariali.ttf" },
            new[] { "DejaVuSans-BoldOblique.ttf", "LiberationSans-BoldItalic.ttf", "arialbi.ttf" },
        };
        private static readonly string[][] SerifFiles =
        {
            new[] { "DejaVuSerif.ttf", "LiberationSerif-Regular.ttf", "times.ttf" },
            new[] { "DejaVuSerif-Bold.ttf", "LiberationSerif-Bold.ttf", "timesbd.ttf" },
            new[] { "DejaVuSerif-Italic.ttf", "LiberationSerif-Italic.ttf", "timesi.ttf" },
            new[] { "DejaVuSerif-BoldItalic.ttf", "LiberationSerif-BoldItalic.ttf", "timesbi.ttf" },
        };
        private static readonly string[][] MonoFiles =
        {
            new[] { "DejaVuSansMono.ttf", "LiberationMono-Regular.ttf", "cour.ttf" },
            new[] { "DejaVuSansMono-Bold.ttf", "LiberationMono-Bold.ttf", "courbd.ttf" },
            new[] { "DejaVuSansMono-Oblique.ttf", "LiberationMono-Italic.ttf", "couri.ttf" },
            new[] { "DejaVuSansMono-BoldOblique.ttf", "LiberationMono-BoldItalic.ttf", "courbi.ttf" },
        };

        internal static void Register()
        {
            lock (_lock)
            {
                if (_registered) return;
                _registered = true;
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new PdfFontResolver();
                }
            }
        }

        private PdfFontResolver()
        {
            List<string> folders = new List<string> { "/usr/share/fonts", "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts") };
            string winFonts = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            if (!string.IsNullOrEmpty(winFonts)) folders.Add(winFonts);
            foreach (string folder in folders)
            {
                if (!Directory.Exists(folder)) continue;
                foreach (string file in Directory.EnumerateFiles(folder, "*.ttf", SearchOption.AllDirectories))
                {
                    string name = Path.GetFileName(file);
                    if (!_faceFiles.ContainsKey(name)) _faceFiles.Add(name, file);
                }
            }
        }

        private string FindFace(string[][] table, int index)
        {
            foreach (string name in table[index])
            {
                if (_faceFiles.ContainsKey(name)) return name;
            }
            return null;
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string family = (familyName ?? string.Empty).ToLowerInvariant();
            string[][] table = SansFiles;
            if (family.Contains("times") || family.Contains("serif") && !family.Contains("sans")) table = SerifFiles;
            else if (family.Contains("courier") || family.Contains("mono")) table = MonoFiles;

            int index = (isBold ? 1 : 0) + (isItalic ? 2 : 0);
            string face = FindFace(table, index);
            if (face != null) return new FontResolverInfo(face);
            // The style is simulated on the regular face when its own file is missing.
            face = FindFace(table, 0) ?? FindFace(SansFiles, 0);
            if (face == null) return null;
            return new FontResolverInfo(face, isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            string file;
            return _faceFiles.TryGetValue(faceName, out file) ? File.ReadAllBytes(file) : null;
        }
    }
}
