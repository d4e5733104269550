using System;
using fennoNor;

namespace solvino
{
    /// <summary>
    /// Klasse definiert die Elemente, welche im LVT-File enthalten sind. 
    /// </summary>
    /// <remarks>Diese Klasse wird bezüglich der Version auch in älteren Dateien gesucht.
    /// Für neue Daten-Versionen von ozLinkQTO deshalb niemals die bestehende Version ändern, sondern immer von ihr erben
    /// </remarks>
    public class ozLinkQTO : caldero.SerializationInterface
    {
        /// <summary>
        /// Stores the arguments as given, so a null here stays null until serialization or ToString
        /// meets it.
        /// </summary>
        public ozLinkQTO(string oZ, string shortText, string unit, string comment)
        {
            OZ = oZ;
            ShortText = shortText;
            Unit = unit;
            Comment = comment;
        }

        public ozLinkQTO()
        {
            OZ = "";
            ShortText = "";
            // A new empty link defaults to cubic metres as its unit.
            Unit = "m³";
            Comment = "";
        }

        /// <summary>
        /// The Posten-Identifier of an item in a catalog (LV = Leistungsverzeichnis)
        /// </summary>
        public string OZ { get; set; }

        /// <summary>
        /// Allgemeiner Text zur Position
        /// </summary>
        public string ShortText { get; set; }

        /// <summary>
        /// The unit of the position
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// User-Comment
        /// </summary>
        public string Comment { get; set; }

        public override string ToString()
        {
            return OZ + " " + ShortText;
        }

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            string lvText;
            // The current write version is 2; when a file is read, SerializationVersion reports
            // the version stored in that file.
            cb.HandleVersion(2);
            switch (cb.SerializationVersion)
            {
                case 1:
                    // Version 1 files carry an extra trailing string, read into this local and
                    // then dropped so the stream stays aligned for whatever follows.
                    lvText = "";    //altes Feld, wird nicht mehr benötigt
                    // Field order is part of the file format: OZ, ShortText, Unit, Comment. Never
                    // reorder these for an existing version.
                    OZ = cb.AddString(OZ);
                    ShortText = cb.AddString(ShortText);
                    Unit = cb.AddString(Unit);
                    Comment = cb.AddString(Comment);

                    cb.AddString(ref lvText);
                    break;
                case 2:
                    OZ = cb.AddString(OZ);
                    ShortText = cb.AddString(ShortText);
                    Unit = cb.AddString(Unit);
                    Comment = cb.AddString(Comment);
                    break;
            }
        }

    }

    /// <summary>
    /// Klasse definiert die Elemente, welche im Formula-Files enthalten sind. 
    /// </summary>
    /// <remarks>Diese Klasse wird bezüglich der Version auch in älteren Dateien gesucht.
    /// Für neue Daten-Versionen von ozLinkForumle niemals die bestehende Version ändern, sondern immer von ihr erben
    /// </remarks>
    public class formulaQTO : ozLinkQTO, caldero.SerializationInterface
    {
        public formulaQTO(string oZ, string shortText, string unit, string comment, string formula, REB_Type formulaType) : base(oZ, shortText, unit, comment)
        {
            Formula = formula;
            FormulaType = formulaType;
        }

        public formulaQTO() : base()
        {
            Formula = "";
            FormulaType = REB_Type.F91;
        }

        public string Formula
        {
            get;
            set;
        }


        public REB_Type FormulaType
        {
            get;
            set;
        }


        public override string ToString()
        {
            return OZ + " " + FormulaType.GetDescription() + ": " + Formula;
        }

        /// <summary>
        /// Own fields come before the base fields, so a formulaQTO record is the formula data
        /// followed by a complete ozLinkQTO record, each part with its own version.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                Formula = cb.AddString(Formula);
                FormulaType = (REB_Type)cb.AddEnum((int)FormulaType);
            }
            else if (cb.SerializationVersion == 1)
            {
                Formula = cb.AddString(Formula);
            }
            base.DefineSerializationData(cb);
        }

    }

}
