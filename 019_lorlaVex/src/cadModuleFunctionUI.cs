/*
 * Keeps one shared set of line-style settings for the special named line type and copies each
 * change onto the line marked for editing, redrawing after every change. The other methods are
 * interactive commands. Some are loops that keep creating curves or parallel lines until the line
 * editor yields no line. One copies data from a picked source line onto many picked target lines,
 * and two pick a single circle or line. Another builds a symbol catalog folder from the image
 * files of a chosen folder. New lines are created through the line-edit module, added to the
 * simple model of the shared connection and redrawn at once.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ixderen.LineDataFunctions;
using ixderen.LayerFunctions;
using fenreNo;
using torvaRel;
using cadDataCurveNamedLineSpecialVersion = lorlaVex.cadDataCurveNamedLineSpecialVersion;
using cadDataCircle2D = lorlaVex.cadDataCircle2D;

namespace lorlaVex
{
    /// <summary>
    /// Singleton: the private constructor and the static initializer mean every caller shares the
    /// one object returned by _Instance, and with it the style values and the current change
    /// target.
    /// </summary>
    public class cadModuleFunctionUI
    {

        /// <summary>
        /// Style values kept for the session. They start as width 0.1, segment 2.0, gap 1.0, start
        /// offset 0 and black, and are changed through the properties below.
        /// </summary>
        double lineWidth = 0.1;
        double lineSegmentLength = 2.0;
        double lineGapLength = 1.0;
        double lineStartOffset;
        Color lineColorDef = Color.Black;
        double parallelDistanz = 2;

        cadDataCurveNamedLineSpecialVersion.LinetypeDef lineTypeDef;
        /// <summary>
        /// The line that the property setters change immediately; while it is null a setter only
        /// stores the value. SetCurrentObjectForChange sets it, and each pass of
        /// PerformCreateCurve2D clears it.
        /// </summary>
        cadDataCurveNamedLineSpecialVersion CurrentChangeObject;

        private cadModuleFunctionUI()
        {
        }

        static cadModuleFunctionUI _instance = new cadModuleFunctionUI ();
        public double LineWidth
        {
            get
            {
                return lineWidth;
            }
            // Each style setter follows the same pattern: store the value, then, if a line is
            // marked for change, copy the value onto that line and redraw. For example, after
            // SetCurrentObjectForChange(x), setting LineWidth to 0.5 sets x.LineWidth to 0.5 and
            // repaints at once.
            set
            {
                lineWidth = value;
                if (CurrentChangeObject != null)
                {
                    CurrentChangeObject.LineWidth = lineWidth;
                    cadDataConnection._Instance.Redraw();
                }
            }
        }

        public double LineSegmentLength
        {
            get
            {
                return lineSegmentLength;
            }
            set
            {
                lineSegmentLength = value;
                if (CurrentChangeObject != null)
                {
                    CurrentChangeObject.SegmentLength = lineSegmentLength;
                    cadDataConnection._Instance.Redraw();
                }
            }
        }

        public double LineGapLength
        {
            get
            {
                return lineGapLength;
            }
            set
            {
                lineGapLength = value;
                if (CurrentChangeObject != null)
                {
                    CurrentChangeObject.GapLength = lineGapLength;
                    cadDataConnection._Instance.Redraw();
                }
            }
        }

        public double LineStartOffset
        {
            get
            {
                return lineStartOffset;
            }
            set
            {
                lineStartOffset = value;
                if (CurrentChangeObject != null)
                {
                    CurrentChangeObject.StartOffset = lineStartOffset;
                    cadDataConnection._Instance.Redraw();
                }
            }
        }

        public Color LineColorDef
        {
            get
            {
                return lineColorDef;
            }
            set
            {
                lineColorDef = value;
                if (CurrentChangeObject != null)
                {
                    CurrentChangeObject.LineColor = lineColorDef;
                    cadDataConnection._Instance.Redraw();
                }
            }
        }

        public double ParallelDistanz
        {
            get
            {
                return parallelDistanz;
            }
            // Only stores the value; unlike the other setters it updates no line and triggers no
            // redraw.
            set
            {
                parallelDistanz = value;
            }
        }

        public cadDataCurveNamedLineSpecialVersion.LinetypeDef LineTypeDef
        {
            get
            {
                return lineTypeDef;
            }
            set
            {
                lineTypeDef = value;
                if (CurrentChangeObject != null)
                {
                    CurrentChangeObject.LineType = lineTypeDef;
                    cadDataConnection._Instance.Redraw();
                }
            }
        }

        public static cadModuleFunctionUI _Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Marks the line that later style setters change; passing null stops the immediate
        /// updates.
        /// </summary>
        public void SetCurrentObjectForChange(cadDataCurveNamedLineSpecialVersion obj)
        {
            CurrentChangeObject = obj;
        }

        /// <summary>
        /// Keeps creating lines until the line editor reports failure, so one call can place
        /// several curves in a row.
        /// </summary>
        public void PerformCreateCurve2D()
        {
            bool ok;
            while (true)
            {
                // Clearing the target first keeps style changes made while drawing from being
                // written into the line added on the previous pass.
                CurrentChangeObject = null;
                cadDataCurveNamedLineSpecialVersion nl = new cadDataCurveNamedLineSpecialVersion ();
                // The editor fills nl.InternalLine; a false result ends the loop, and the object
                // from that pass is never added to the model.
                ok = baseModuleLineEdit._Instance.CreateNewLineLocal(true, false, false, false, false, true, false, false, true, true, nl.InternalLine);
                if (!ok) break;

                nl.InternalLine.RemovePointLinksToOriginals();

                nl.DrawWithConnectedObject = true;
                // Each finished line goes into model space and is shown right away, before the
                // next one is started.
                cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(nl);
                cadDataConnection._Instance.Redraw();
            }
        }

        /// <summary>
        /// Builds a symbol catalog named after a chosen folder. Each image file directly in that
        /// folder is converted into a symbol stored under the global or local catalog path;
        /// subfolders are not searched.
        /// </summary>
        public void PerformCreateSymbolCatalogByFiles()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult result = fbd.ShowDialog();

            if (result == DialogResult.OK)
            {
                string selectedfolder = fbd.SelectedPath;
                string foldername = Path.GetFileName(selectedfolder);
                bool isglobal = true;
                // Only a No answer selects the local catalog path; every other answer keeps the
                // global one.
                if (fenreNo.Message.DialogResult.No == fenreNo.Message.ShowMessageBoxQuestion("Soll ein globaler oder lokaler Symbolkatalog verwendet werden?" + Environment.NewLine + "Ja = globaler, Nein = lokaler", "Symbolkatalog"))
                {
                    isglobal = false;
                }
                // The catalog takes the full folder name, so "Pumpen.alt" gives "Pumpen.alt".
                string catalo247galpath = Path.Combine (cadDataConnection.GetCatalogpath(isglobal), foldername);

                string[] files = System.IO.Directory.GetFiles(selectedfolder);

                // The catalog folder is created only when the source folder has files, so an empty
                // folder creates nothing and the loop below does nothing.
                if (0 < files.Length)
                {
                    if (!System.IO.Directory.Exists(catalo247galpath))
                    {
                        DirectoryInfo dirinfo;
                        dirinfo = System.IO.Directory.CreateDirectory(catalo247galpath);
                    }
                }

                foreach (string loadfrompath in files)
                {
                    // The extension, dot included, is upper-cased before the lookup, so "a.png" is
                    // checked as ".PNG".
                    if (cadDataConnection.ImageExtensions.Contains(Path.GetExtension(loadfrompath).ToUpperInvariant()))
                    {
                        // The file name without its extension becomes the symbol name, e.g.
                        // "valve.bmp" gives "valve".
                        string symbolname = Path.GetFileNameWithoutExtension(loadfrompath);
                        cadDataConnection._Instance.ConvertSingleSymbol(symbolname, loadfrompath, catalo247galpath);
                    }
                }
            }
        }

        public void PerformCreateSymbolCatalogByDWG()
        {
            baseModuleLayerTool._Instance.ImportDwgDxf(true);
        }

        public void PerformAddSymbolToDrawing(string filepath, string catalogname, string symbolname)
        {
            cadDataConnection.PerformAddSymbolToDrawing(filepath, catalogname, symbolname);
        }

        /// <summary>
        /// Opens a one-shot pick limited to cadDataCircle2D objects and shows the given prompt. It
        /// returns the picked circle, or null when the input is anything other than a selection,
        /// and closes the context on both paths.
        /// </summary>
        public cadDataCircle2D SelectCircle(string message)
        {
            cadDataCircle2D ret = null;
            lorlaZa.graphicInteractiveContext gic = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            gic.AddSelectionByType(typeof(cadDataCircle2D));
            gic.DisplayText(message);
            gic.DisableSelectionCheckModeActive();
            lorlaZa.InputKind inputKind = gic.SelectObject();
            if (inputKind == lorlaZa.InputKind.InputSelect)
            {
                ret = gic.SelectedObject as cadDataCircle2D;
            }
            gic.CloseContext();
            return ret;
        }

        /// <summary>
        /// Works like SelectCircle but for special named lines; its null result is what ends the
        /// loop in PerformDataFromToLines.
        /// </summary>
        public cadDataCurveNamedLineSpecialVersion SelectLine(string message)
        {
            cadDataCurveNamedLineSpecialVersion ret = null;
            lorlaZa.graphicInteractiveContext gic = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            gic.AddSelectionByType(typeof(cadDataCurveNamedLineSpecialVersion));
            gic.DisplayText(message);
            gic.DisableSelectionCheckModeActive();
            lorlaZa.InputKind inputKind = gic.SelectObject();
            if (inputKind == lorlaZa.InputKind.InputSelect)
            {
                ret = gic.SelectedObject as cadDataCurveNamedLineSpecialVersion;
            }
            gic.CloseContext();
            return ret;
        }

        /// <summary>
        /// Repeatedly creates parallel lines, either free or from the editor's stored values, until
        /// the editor leaves no current line.
        /// </summary>
        public void CreateParallelLine(bool isFreeMode)
        {
            while (true)
            {
                // Any function still running in the editor is cancelled and the current line
                // cleared, so GetCurrentLine below returns only what this pass created.
                if (baseModuleLineEdit._Instance.GIC != null)
                {
                    baseModuleLineEdit._Instance.GIC.CancelCurrentFunction();
                }
                baseModuleLineEdit._Instance.ClearCurrentLine();
                if (isFreeMode)
                {
                    baseModuleLineEdit._Instance.PerformCreateParallelFree(false);
                }
                else
                {
                    baseModuleLineEdit._Instance.CreateParallelWithIternalValues(false);
                }

                CommonDataNamedLine nl = baseModuleLineEdit._Instance.GetCurrentLine();

                if (nl == null) break;

                cadDataCurveNamedLineSpecialVersion cnl;
                cnl = new cadDataCurveNamedLineSpecialVersion();
                cnl.InternalLine = nl;

                // If the line last selected in the editor is of the special type, its data is
                // copied so the parallel line gets the same settings.
                cadDataCurveNamedLineSpecialVersion last = baseModuleLineEdit._Instance.LastSelectedLine as cadDataCurveNamedLineSpecialVersion;
                if (last != null)
                {
                    cnl.SetDataByLine(last);
                }

                cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(cnl);
                cadDataConnection._Instance.Redraw();
            }
            // Ends the editor function left open by the last pass after no line was returned.
            baseModuleLineEdit._Instance.GIC.CancelCurrentFunction();
        }

        /// <summary>
        /// Copies the data of one picked line onto any number of target lines: the source is picked
        /// once, and targets are picked until a pick returns null.
        /// </summary>
        public void PerformDataFromToLines()
        {
            cadDataCurveNamedLineSpecialVersion from = SelectLine("Bitte Linie auswählen, von welcher die Daten kopiert werden sollen");
            cadDataCurveNamedLineSpecialVersion to;
            if (from != null)
            {
                while (true)
                {
                    to = SelectLine("Bitte Linie auswählen, welcher die Daten zugewiesen werden sollen");

                    if (to == null)
                    {
                        break;
                    }

                    // The view is redrawn after each target, so each copy is visible before the
                    // next pick.
                    to.SetDataByLine(from);
                    cadDataConnection._Instance.Redraw();
                }
            }
        }
        /// <summary>
        /// Edit callback that shows a message containing the line's text.
        /// </summary>
        private void EditLineObjectCallback(CommonDataNamedLine line)
        {
            fenreNo.Message.ShowMessageBox("Changed called" + line.ToString()); 
        }

        /// <summary>
        /// Builds a line with three points and opens it for editing with the callback registered,
        /// then removes the callback and stops editing.
        /// </summary>
        private void TEST()
        {
            CommonDataNamedLine nl = new CommonDataNamedLine ();
            nl.AddPoint(0, 0, 0, 0);
            CommonDataLineVertex svs =nl.AddPoint(100, 0, 0, 0);
            CommonDataLineVertex sss =nl.AddPoint(100, 100, 0, 0);
            baseModuleLineEdit.SetEditLineCallback(new baseModuleLineEdit.EditLineObjectCallback(EditLineObjectCallback));
            baseModuleLineEdit._Instance.EditLineWithoutStyle(nl);
            baseModuleLineEdit.RemoveEditLineCallback();
            baseModuleLineEdit._Instance.StopEditLineLocal();
        }
    }
}
