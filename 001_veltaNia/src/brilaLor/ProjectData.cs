/*
 * Keeps one shared project record with a name and a path, and moves the title block held by
 * stempelfeld._Instance to and from an XML file. Saving builds the tree with ToXml, writes it, and
 * only then remembers the path. Loading parses the whole file first, clears the title block and
 * refills it through FromXml, which only appends, so Clear must come before FromXml. The paired
 * overloads D, Line and Text each match a writer with a reader under the same attribute names, and
 * the file dialogs only pick a path for the path-taking overloads.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GeometrieManager;
using solsaBex;

namespace brilaLor
{
    /// <summary>
    /// Project file of the title block editor: its name and path, and the frame, lines, texts,
    /// variables and images of stempelfeld._Instance written to and read from an XML file.
    /// </summary>
    public class ProjectData
    {
        /// <summary>
        /// Created on first access through Instance and shared for the rest of the process.
        /// </summary>
        private static ProjectData instance;

        public const string FileExtension = ".stf";

        /// <summary>
        /// Save refuses to write while this is empty. It becomes the root Name attribute.
        /// </summary>
        public string _Project_Name = "";

        /// <summary>
        /// Full path of the project file; empty until the project was saved or loaded.
        /// </summary>
        public string _Project_Path = "";

        public static ProjectData Instance
        {
            get
            {
                if (instance == null)
                    instance = new ProjectData();
                return instance;
            }
        }

        /// <summary>
        /// Read anew on every access, so a changed configuration path takes effect at the next save
        /// or dialog.
        /// </summary>
        public string _Stempelfeld_DirectoryPath
        {
            get { return WelvaNix.Pfade._Instance._KonfigurationspfadStempel; }
        }

        /// <summary>
        /// The stored path, or the project name in the title block folder for a project not yet
        /// saved.
        /// </summary>
        public string _Stempelfeld_FilePath
        {
            get
            {
                if (!string.IsNullOrEmpty(_Project_Path))
                    return _Project_Path;
                // For example, an empty path and the name Plan1 give Plan1.stf inside the title
                // block folder.
                return Path.Combine(_Stempelfeld_DirectoryPath, _Project_Name + FileExtension);
            }
        }

        public bool Save()
        {
            // After the first successful save this writes back to the same file, because
            // Save(path) stores the path it wrote to.
            return Save(_Stempelfeld_FilePath);
        }

        public bool Save(string path)
        {
            // Both checks run before any XML is built, so nothing is written and _Project_Path
            // stays unchanged.
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(_Project_Name))
                return false;
            try
            {
                // Any exception while building or writing, such as a missing folder or denied
                // access, becomes false. _Project_Path is only updated after the write succeeded.
                ToXml(stempelfeld._Instance, _Project_Name).Save(path);
                _Project_Path = path;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SaveAs(out string path)
        {
            path = "";
            // The dialog starts in the title block folder with the current name proposed, and its
            // filter shows only files with the project extension.
            using (SaveFileDialog dialog = new SaveFileDialog() { InitialDirectory = _Stempelfeld_DirectoryPath, FileName = _Project_Name + FileExtension, Filter = "Stempelfeld (*" + FileExtension + ")|*" + FileExtension })
            {
                // On cancel, path stays empty and nothing is saved.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                path = dialog.FileName;
            }
            // The chosen file becomes _Project_Path only if Save(path) succeeds.
            return Save(path);
        }

        public bool Load()
        {
            string path;
            using (OpenFileDialog dialog = new OpenFileDialog() { InitialDirectory = _Stempelfeld_DirectoryPath, Filter = "Stempelfeld (*" + FileExtension + ")|*" + FileExtension })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                path = dialog.FileName;
            }
            return Load(path);
        }

        /// <summary>
        /// Replaces the title block by the one in the file; false when the file is missing or
        /// cannot be read, and the title block then stays as it was.
        /// </summary>
        public bool Load(string filepath)
        {
            if (!File.Exists(filepath))
                return false;
            XElement root;
            try
            {
                // The file is parsed before the title block is cleared, so a malformed file
                // returns here without touching it.
                root = XElement.Load(filepath);
            }
            catch (Exception)
            {
                return false;
            }
            // FromXml only appends to the lists, so without this Clear the loaded items would be
            // added to the old ones.
            stempelfeld._Instance.Clear();
            FromXml(root, stempelfeld._Instance);
            // A file without a Name attribute takes its file name, so Haus.stf gives Haus.
            _Project_Name = (string)root.Attribute("Name") ?? Path.GetFileNameWithoutExtension(filepath);
            _Project_Path = filepath;
            return true;
        }

        public bool ShowForm()
        {
            // Opens the editor modally and reports true whatever the user does in it.
            using (veltaNia.brilalor.frmMainDevEx form = new veltaNia.brilalor.frmMainDevEx())
            {
                form.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Closes the project: the title block is emptied and name and path are cleared.
        /// </summary>
        public void Close(Form owner)
        {
            stempelfeld._Instance.Clear();
            _Project_Name = "";
            _Project_Path = "";
        }

        private static string D(double value)
        {
            // The round-trip format with the invariant culture writes a decimal point regardless
            // of locale and gives back the same double when parsed. For example, 0.1 is written as
            // 0.1, never 0,1.
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double D(XElement element, string name)
        {
            // A missing attribute reads as 0. A present but non-numeric one makes double.Parse
            // throw a FormatException.
            return double.Parse((string)element.Attribute(name) ?? "0", CultureInfo.InvariantCulture);
        }

        private static XElement Line(string tag, garvotorLine line)
        {
            // A null Nummer is written as an empty string, since XAttribute does not accept a null
            // value.
            return new XElement(tag, new XAttribute("Nummer", line.Nummer ?? ""), new XAttribute("Thickness", D(line.Thickness)),
                new XAttribute("SPX", D(line.SP.X)), new XAttribute("SPY", D(line.SP.Y)), new XAttribute("EPX", D(line.EP.X)), new XAttribute("EPY", D(line.EP.Y)));
        }

        private static garvotorLine Line(XElement element)
        {
            garvotorLine line = new garvotorLine();
            // A missing Nummer reads back as null. One written by the writer overload comes back
            // as an empty string.
            line.Nummer = (string)element.Attribute("Nummer");
            line.Thickness = D(element, "Thickness");
            line.SetCoord(D(element, "SPX"), D(element, "SPY"), D(element, "EPX"), D(element, "EPY"));
            return line;
        }

        private static XElement Text(string tag, garvotorText text, string storedText)
        {
            // The colour is stored as a signed ARGB integer, so opaque colours give negative
            // numbers, such as -16777216 for black.
            return new XElement(tag, new XAttribute("Name", text.Name ?? ""), new XAttribute("Text", storedText ?? ""), new XAttribute("Height", D(text.Height)),
                new XAttribute("Color", text._Color.ToArgb()), new XAttribute("X", D(text.GP.X)), new XAttribute("Y", D(text.GP.Y)));
        }

        private static void Text(XElement element, garvotorText text)
        {
            text.Name = (string)element.Attribute("Name");
            text.Text = (string)element.Attribute("Text");
            text.Height = D(element, "Height");
            // Color has no default: casting a missing attribute to int throws, so every text and
            // variable element needs it.
            text._Color = Color.FromArgb((int)element.Attribute("Color"));
            text.GP = new GeoPoint(D(element, "X"), D(element, "Y"));
        }

        public static XElement ToXml(stempelfeld data, string projectName)
        {
            // Child elements follow a fixed order: Frame, then lines, texts, variables, images and
            // points. FromXml finds each kind by element name, so order only matters within one
            // kind, where it is kept.
            return new XElement("Stempelfeld", new XAttribute("Name", projectName ?? ""),
                new XElement("Frame", new XAttribute("Width", D(data._Frame._Width)), new XAttribute("Height", D(data._Frame._Height)),
                    data._Frame._FrameLines.Select(l => Line("FrameLine", l))),
                data._LineList.Select(l => Line("Line", l)),
                data._TextList.Select(t => Text("Text", t, t.Text)),
                // A variable keeps its own text only as free text; every other value is read live.
                data._TextVariablenList.Select(v =>
                {
                    XElement element = Text("Variable", v, v._DisplayFreeText || v._Typ == InterfaceModuleStempelfeld.VariablenTypen.Freier_Text ? v.Text : "");
                    // Typ is written as the enum member name, which FromXml reads back with
                    // Enum.Parse. FreeText is written as true or false.
                    element.Add(new XAttribute("Typ", v._Typ.ToString()), new XAttribute("FreeText", v._DisplayFreeText));
                    return element;
                }),
                data._ImageList.Select(i => new XElement("Image", new XAttribute("Name", i.Name ?? ""), new XAttribute("Pfad", i.Pfad ?? ""),
                    new XAttribute("SPX", D(i.SP.X)), new XAttribute("SPY", D(i.SP.Y)), new XAttribute("EPX", D(i.EP.X)), new XAttribute("EPY", D(i.EP.Y)))),
                data._PointList.Select(p => new XElement("Point", new XAttribute("X", D(p.X)), new XAttribute("Y", D(p.Y)))));
        }

        public static void FromXml(XElement root, stempelfeld data)
        {
            XElement frame = root.Element("Frame");
            // Without a Frame element, the frame keeps its width, height and lines as they are.
            if (frame != null)
            {
                data._Frame._Width = D(frame, "Width");
                data._Frame._Height = D(frame, "Height");
                data._Frame._FrameLines.AddRange(frame.Elements("FrameLine").Select(Line));
            }
            data._LineList.AddRange(root.Elements("Line").Select(Line));
            foreach (XElement element in root.Elements("Text"))
            {
                garvotorText text = new garvotorText();
                Text(element, text);
                data._TextList.Add(text);
            }
            foreach (XElement element in root.Elements("Variable"))
            {
                garvotorTextVariable variable = new garvotorTextVariable();
                // Typ must be present and name a member of VariablenTypen; otherwise Enum.Parse
                // throws.
                variable._Typ = (InterfaceModuleStempelfeld.VariablenTypen)Enum.Parse(typeof(InterfaceModuleStempelfeld.VariablenTypen), (string)element.Attribute("Typ"));
                Text(element, variable);
                // The bool cast reads true or false and throws when the attribute is missing.
                variable._DisplayFreeText = (bool)element.Attribute("FreeText");
                data._TextVariablenList.Add(variable);
            }
            foreach (XElement element in root.Elements("Image"))
            {
                garvotorImage image = new garvotorImage();
                image.Name = (string)element.Attribute("Name");
                image.Pfad = (string)element.Attribute("Pfad");
                image.SP = new GeoPoint(D(element, "SPX"), D(element, "SPY"));
                image.EP = new GeoPoint(D(element, "EPX"), D(element, "EPY"));
                // An image whose file no longer exists is still added with its name, path and
                // corners, only without a bitmap.
                if (File.Exists(image.Pfad))
                {
                    // Flipped as when the image was placed, so it shows the same way again.
                    image.Image = new Bitmap(image.Pfad);
                    image.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
                data._ImageList.Add(image);
            }
            data._PointList.AddRange(root.Elements("Point").Select(p => new GeoPoint(D(p, "X"), D(p, "Y"))));
        }
    }
}
