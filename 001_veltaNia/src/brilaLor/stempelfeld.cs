/*
 * Holds the title block's shared drawing data in one lazily created instance: the frame, points,
 * images, lines, static and variable texts, the current selection, and the active construction
 * mode with a list of earlier ones. Lines get numbers as they are added, and those numbers feed
 * the generated names that the lookup by name compares against. The interactive pick stores its
 * result in garvotorObject, which the line dragging code in this namespace reads as an anchor when
 * it builds horizontal or vertical lines. Text variables are found by their type, and writing one
 * through setVariableByType fixes its shown text to the written value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using WelvaNix;

namespace brilaLor
{
    /// <summary>
    /// Metadaten des SF
    /// </summary>
    public class stempelfeld
    {
        /// <summary>
        /// Backing field of _Instance; it is null until the first access and again after Clear.
        /// </summary>
        private static stempelfeld instance;

        public graphicInteractiveContext _Context;

        /// <summary>
        /// Set by selObjekt to the picked object; the line dragging callback uses it as an anchor
        /// only when it is a garvotorLine.
        /// </summary>
        public object garvotorObject = null;

        /// <summary>
        /// Point size and line width for the point markers drawn while a line is dragged;
        /// _FrameLineWidth is the width of the dragged line itself.
        /// </summary>
        public double _pointWidth = 1.0;
        public double _lineWidth = 0.5;
        public double _FrameLineWidth = 0.5;

        public garvotorFrame _Frame = new garvotorFrame();
        public List<GeoPoint> _PointList = new List<GeoPoint>();

        public List<garvotorImage> _ImageList = new List<garvotorImage>();

        public List<garvotorLine> _LineList = new List<garvotorLine>();

        public List<garvotorText> _TextList = new List<garvotorText>();
        public List<garvotorTextVariable> _TextVariablenList = new List<garvotorTextVariable>();
        

        public List<displayObjectText2DBase> _SelectedObjects = new List<displayObjectText2DBase>();
        /// <summary>
        /// Current construction state; a fresh Konstruktion starts with mode and kind at their
        /// first enum member, None.
        /// </summary>
        public Konstruktion _AktiverKonstruktionsmodus = new Konstruktion();
        public List<Konstruktion> _LetzteKonstruktionsmodis = new List<Konstruktion>();


        #region Methods

        // Singleton für den Zugriff auf die Metadaten des StempelfeldManager
        /// <summary>
        /// Instanz, wenn nicht vorhanden wird eine neue angelegt
        /// </summary>
        public static stempelfeld _Instance
        {
            // Creates the instance on the first access, and again on the first access after Clear.
            get
            {
                if (instance == null)
                    instance = new stempelfeld();
                return instance;
            }
        }

        // Konstruktor
        public stempelfeld()
        {

        }


        public void Clear()
        {
            // Only the static reference is dropped; this object and its lists stay as they are, so
            // a caller still holding it keeps the old data, while the next _Instance access starts
            // from a new, empty object.
            instance = null;

        }




        public bool selObjekt(graphicDataSourceModule GI, graphicInteractiveContext GIC)
        {
            // A null GI ends the pick at once with false, and no prompt is shown.
            if (GI == null)
                return false;

            bool state = false;
            bool loop = true;

            // The pick repeats as long as the context reports a special event; the prompt is shown
            // and both selection types are registered again on every pass. Any input other than a
            // special event or a select ends the loop with state still false.
            while (loop)
            {
                DrawFunctions._Instance.setInformationText(GI, localizationString._Instance.getText(35745, ""));


                loop = false;
                GIC.AddSelectionByType(typeof(garvotorLine));
                GIC.AddSelectionByType(typeof(GeoPoint));
                
                InputKind input = GIC.SelectObject();
                if (input == InputKind.InputSpecialEvent)
                {
                    loop = true;
                }
                else if (input == InputKind.InputSelect)
                {

                    // If reading the selected object throws, the pick counts as failed and
                    // garvotorObject keeps its previous value.
                    try
                    {


                        // The picked object is stored in garvotorObject, which the line dragging
                        // code reads as its anchor line.
                        garvotorObject = GIC.SelectedObject;
                        state = true;

                    }
                    catch
                    {
                        state = false;
                    }


                }

            }
            return state;
        }


        /// <summary>
        /// The number comes from the count before adding, so with two lines already listed the new
        /// one gets "3". A line already in the list is neither added twice nor renumbered. After
        /// removals, numbers can repeat until refreshLineNames runs.
        /// </summary>
        public void AddLine(garvotorLine newLine)
        {
            if (!_LineList.Contains(newLine))
            {
                newLine.Nummer = (_LineList.Count + 1).ToString();
                this._LineList.Add(newLine);
            }
        }


        /// <summary>
        /// Renumbers all lines from 1 to n in list order, so index 0 gets "1"; garvotorLine.Name
        /// follows at once, because it is built from the number on each read.
        /// </summary>
        public void refreshLineNames()
        {
            for (int i = 0; i < _LineList.Count; i++)
            {
                _LineList[i].Nummer = (i + 1).ToString();
            }

        }

        /// <summary>
        /// Compares the text with each type's enum name, exactly and case-sensitively. "Ort" gives
        /// Ort, while "ort", null or any unknown name falls back to Auftraggeber, so a fallback
        /// can't be told apart from a real Auftraggeber match.
        /// </summary>
        public InterfaceModuleStempelfeld.VariablenTypen getVariableTypeByName(string typeName)
        {
            if (InterfaceModuleStempelfeld.VariablenTypen.Datum.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Datum;
            if (InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Hoehe.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Hoehe;
            if (InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Laenge.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Laenge;
            if (InterfaceModuleStempelfeld.VariablenTypen.massstab.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.massstab;
            if (InterfaceModuleStempelfeld.VariablenTypen.Zeichnungsnummer.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Zeichnungsnummer;
            if (InterfaceModuleStempelfeld.VariablenTypen.Projektname.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Projektname;
            if (InterfaceModuleStempelfeld.VariablenTypen.Auftraggeber.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Auftraggeber;
            if (InterfaceModuleStempelfeld.VariablenTypen.Planrahmen.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Planrahmen;
            if (InterfaceModuleStempelfeld.VariablenTypen.Bearbeiter.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Bearbeiter;
            if (InterfaceModuleStempelfeld.VariablenTypen.Firmenname.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Firmenname;
            if (InterfaceModuleStempelfeld.VariablenTypen.Layout.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Layout;
            if (InterfaceModuleStempelfeld.VariablenTypen.Projektnummer.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Projektnummer;
            if (InterfaceModuleStempelfeld.VariablenTypen.Baustelle.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Baustelle;
            if (InterfaceModuleStempelfeld.VariablenTypen.Namenszusatz.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Namenszusatz;
            if (InterfaceModuleStempelfeld.VariablenTypen.Straße.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Straße;
            if (InterfaceModuleStempelfeld.VariablenTypen.PLZ.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.PLZ;
            if (InterfaceModuleStempelfeld.VariablenTypen.Ort.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Ort;
            if (InterfaceModuleStempelfeld.VariablenTypen.Freier_Text.ToString() == typeName)
                return InterfaceModuleStempelfeld.VariablenTypen.Freier_Text;

            return InterfaceModuleStempelfeld.VariablenTypen.Auftraggeber;

        }
        /// <summary>
        /// Returns the first variable of the given type in list order, or null if none has it;
        /// later variables of the same type are never reached.
        /// </summary>
        public garvotorTextVariable getVariableByType(InterfaceModuleStempelfeld.VariablenTypen type)
        {
            foreach (garvotorTextVariable litem in _TextVariablenList)
            {
                if (litem._Typ == type)
                    return litem;
            }

            return null;
        }

        /// <summary>
        /// Returns false when no variable of the type exists, and also when value is null, because
        /// the exception from ToString is caught.
        /// </summary>
        public bool setVariableByType(InterfaceModuleStempelfeld.VariablenTypen type, object value)
        {
            try
            {
                garvotorTextVariable tv = null;
                if ((tv = getVariableByType(type)) != null)
                {
                    tv.Text = value.ToString();
                    // Setting this flag makes the variable's Text getter return the written string
                    // instead of its live project value.
                    tv._DisplayFreeText = true;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }



        }
        /// <summary>
        /// Searches the singleton's lists, not this object's, in the order lines, texts, images,
        /// and returns the first hit or null. Lines match on their generated name, texts on either
        /// their content or their name, and images on their name, which garvotorImage.ToString
        /// overwrites with the padded file name.
        /// </summary>
        public object getObjectByName(string name)
        {
            foreach (garvotorLine linie in _Instance._LineList)
            {
                if (linie.Name == name)
                    return linie;
            }
            foreach (garvotorText text in _Instance._TextList)
            {
                if (text.Text == name)
                    return text;
                if (text.Name == name)
                    return text;
            }
            foreach (garvotorImage text in _Instance._ImageList)
            {
                if (text.Name == name)
                    return text;
            }



            return null;
        }



        #endregion

    }



}
