/*
 * Base for point, line and surface styles. It keeps an ID, meaning, code, comment and a buzzword
 * list, and serializes them in a versioned block that each subclass chains to after its own
 * fields. Buzzwords arrive either as one string split on semicolons and spaces or as ready lists,
 * and are kept as single words. Styles sort and print by their meaning text.
 */
using telsaLor;
using caldero;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ObreDex
{
    public class GARVOTORStyle : BaseClassReferenceGUID, SerializationInterface, IISLStyle, System.IComparable<GARVOTORStyle>
    {
        /// <summary>
        /// One static slot shared by every instance of this class and all its subclasses, read and
        /// written through _Instance.
        /// </summary>
        static GARVOTORStyle instance;
        private long styleID;
        public string styleMeaning = "";
        public string styleCode = "";
        public string styleComment = "";

        protected const string BUZZWORD_STRING_DESCRIPTION = "Eine Liste von Schlagwörtern, die dazu verwendet werden kann den Positionen automatisch einen Stil zuzuordnen. Wenn mehrere Schlagwörter verwendet werden sollen, werden diese mit einem Semikolon getrennt (\"Wort1;Wort2;Wort3\"). Allerdings muss für die Zuweisung nur ein Schlagwort in der Kurz- oder Langbeschreibung vorhanden sein, wobei dieses nicht zwischen Groß- und Kleinschreibung unterscheidet und es ohne zusätzliches Leerzeichen vorne und hinten sogar ausreicht, wenn es lediglich ein Teil eines Wortes ist.";
        /// <summary>
        /// Reading a version 3 stream that has entries assigns a new list here, so a reference held
        /// from before a load may no longer be the live list.
        /// </summary>
        protected List<string> _buzzWords = new List<string>();

        public GARVOTORStyle() : base() {
            
        }

        [Browsable(false)]
        public List<string> BuzzWords {
            get { return _buzzWords; }
        }


        public static GARVOTORStyle _Instance
        {
            get { return instance; }
            set { instance = value; }
        }

        [Browsable(false), Description("Der Code des Stils"), Category("Globale Eigenschaften")]
        public long StyleID
        {
            get { return styleID; }
            set { styleID = value; }
        }

        /// <summary>
        /// Joining with semicolons and splitting on semicolons and spaces round-trips to single
        /// words, for example setting "Baum; Strauch Hecke" gives three entries and reading back
        /// gives "Baum;Strauch;Hecke".
        /// </summary>
        [Browsable(false)]
        public virtual string BuzzWordString {
            get {
                return string.Join(";", BuzzWords);
            }
            set {
                BuzzWords.Clear();

                // The clear runs first, so a null, empty or whitespace value leaves an empty list;
                // the early return also keeps null away from SplitBuzzwords, which calls Split on
                // its argument.
                if (string.IsNullOrWhiteSpace(value)) return;

                BuzzWords.AddRange(SplitBuzzwords(value));
            }
        }

        /// <summary>
        /// Splits on both ';' and ' ' and drops empty pieces, so a phrase with spaces is never kept
        /// as one buzzword.
        /// </summary>
        public static List<string> SplitBuzzwords(string buzzwords) {
            return buzzwords.Split(new char[] { ';', ' '}, System.StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Appends the entries exactly as given, without splitting them or removing duplicates.
        /// </summary>
        public virtual void AddBuzzWordList(List<string> buzzWords) {
            BuzzWords.AddRange(buzzWords);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(3);
            int version = cb.SerializationVersion;

            // Only one branch runs, and a field that a version lacks keeps its current value, for
            // example a version 1 stream leaves styleComment empty.
            if (cb.SerializationVersion == 1)
            {
                cb.AddLong(ref styleID);
                cb.AddString(ref styleMeaning);
                cb.AddString(ref styleCode);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddLong(ref styleID);
                cb.AddString(ref styleMeaning);
                cb.AddString(ref styleCode);
                cb.AddString(ref styleComment);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddLong(ref styleID);
                cb.AddString(ref styleMeaning);
                cb.AddString(ref styleCode);
                cb.AddString(ref styleComment);
                cb.AddGenericValueListString(ref _buzzWords);
            }

            // Entries read from a version 3 stream are split again, so a stored entry "a;b"
            // becomes two words; version 1 and 2 streams carry no buzzwords and leave the list
            // untouched.
            if (cb.IsReadMode() && version > 2) {
                if (_buzzWords.Count > 0) {
                    _buzzWords = _buzzWords.SelectMany(s=> SplitBuzzwords(s)).ToList();
                }
            }

            base.DefineSerializationData(cb);
        }

        public override string ToString() {
            return styleMeaning;
        }

        /// <summary>
        /// A null other sorts this style first; otherwise the order follows the meaning strings.
        /// </summary>
        public int CompareTo(GARVOTORStyle other)
        {
            if (other == null)
                return -1;
                
            return styleMeaning.CompareTo(other.styleMeaning);
        }
    }
}
