/*
 * Keeps a single list of messages that any part of the program can reach through the lazily
 * created `_Instance`. Each message is one of four kinds: error, warning, info or global. Every
 * add method wraps the text in a `GARVOTOR_Error`, or in a subclass that carries a 2D point or a
 * display list, and appends it. Queries scan the list for a kind, and sorting swaps in a new list
 * ordered by kind and then text.
 */
using System.Collections.Generic;
using System.Linq;

using solsaBex;
using lorlaZa;

using GeometrieManager;

namespace solvino
{
    public class GARVOTOR_errorList
    {
        /// <summary>
        /// Made on the first read of `_Instance`. The constructor is public too, so separate lists
        /// can still be created beside this one.
        /// </summary>
        private static GARVOTOR_errorList instance;

        private List<GARVOTOR_Error> errors = new List<GARVOTOR_Error> ();


        public GARVOTOR_errorList ()
        {
        }


        public static GARVOTOR_errorList _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GARVOTOR_errorList();
                }
                return instance;
            }
        }

        /// <summary>
        /// Get and `GetErrorList` hand out the list object itself, not a copy. `SortErrors`
        /// replaces the field with a new list, so a list fetched before sorting no longer tracks
        /// later adds.
        /// </summary>
        public List<GARVOTOR_Error> _Errors
        {
            get { return errors; }
            set { errors = value; }
        }

        /// <summary>
        /// The key must match the `ToString` form of an entry. For example, an entry of kind
        /// `Warnung` with text "x" matches "Warnung: x". Only the first match is removed. With no
        /// match, `Find` gives null and `Remove(null)` just returns false. The result is true
        /// whether or not anything was removed.
        /// </summary>
        public bool DeleteMsg(string errorString)
        {
            try
            {
                errors.Remove(errors.Find(x => x.typ + ": " + x.messg == errorString));
            }
            catch
            {

            }
            return true;
        }

        public void SortErrors()
        {
            // `OrderBy` is a stable sort, so entries with equal kind and text keep their insertion
            // order.
            errors =  errors.OrderBy(e => e.typ).ThenBy(e => e.messg).ToList();
        }

        public List<GARVOTOR_Error> GetErrorList (bool doSort)
        {
            if (doSort)
            {
                SortErrors();
            }

            return errors;
        }

        /// <summary>
        /// True for any kind of entry, including info and global ones.
        /// </summary>
        public bool hasMessages
        {
            get
            {
                if (errors.Count>0)
                {
                    return true;
                }
                else return false;
            }
        }

        public bool hasErrors
        {
            get
            {
                foreach (GARVOTOR_Error err in errors)
                {
                    if (err.typ == ISL_ErrorTyp.Fehler) return true;
                }
                return false;
            }
        }

        public bool hasWarnings
        {
            get
            {
                foreach (GARVOTOR_Error err in errors)
                {
                    if (err.typ == ISL_ErrorTyp.Warnung) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Info and global entries do not count here.
        /// </summary>
        public bool hasWarningsOrErrors
        {
            get
            {
                foreach (GARVOTOR_Error err in errors)
                {
                    if ((err.typ == ISL_ErrorTyp.Warnung) || (err.typ == ISL_ErrorTyp.Fehler)) return true;
                }
                return false;
            }
        }

        public bool hasInfo
        {
            get
            {
                foreach (GARVOTOR_Error err in errors)
                {
                    if (err.typ == ISL_ErrorTyp.Info) return true;
                }
                return false;
            }
        }

        public void AddGlobalInfo(string text)
        {
            addError(text, ISL_ErrorTyp.Global);
        }

        public void addError (string text)
        {
            addError(text, ISL_ErrorTyp.Fehler);
        }

        public void addInfo(string text)
        {
            addError(text, ISL_ErrorTyp.Info);
        }

        public void addWarning(string text)
        {
            addError(text, ISL_ErrorTyp.Warnung);
        }

        /// <summary>
        /// The plain message type with no location. The one-argument overloads above pass their
        /// fixed kind into this method.
        /// </summary>
        public void addError(string text, ISL_ErrorTyp typ)
        {
            GARVOTOR_Error error = new GARVOTOR_Error(text, typ);
            errors.Add(error);
        }

        public void addError2D(string text, InterfacePointBase gpErr, ISL_ErrorTyp typ)
        {
            GARVOTOR_error2D error2D = new GARVOTOR_error2D(gpErr, text, typ);
            errors.Add(error2D);
        }

        /// <summary>
        /// The coordinates are wrapped in a new `GeoPoint` by the `GARVOTOR_error2D` constructor.
        /// </summary>
        public void addError2D(string text, double xE, double yE, ISL_ErrorTyp typ)
        {
            GARVOTOR_error2D error2D = new GARVOTOR_error2D(xE, yE, text, typ);
            errors.Add(error2D);
        }

        public void addErrorGL(string text, localDisplayList GL, ISL_ErrorTyp typ)
        {
            GARVOTOR_errorGL erroGL = new GARVOTOR_errorGL(GL, text, typ);
            errors.Add(erroGL);
        }

        public void clearErrors()
        {
            errors.Clear();
        }
    }

    public class GARVOTOR_Error
    {
        public string messg = "";
        public ISL_ErrorTyp typ = ISL_ErrorTyp.Fehler;
        public GARVOTOR_Error(string text, ISL_ErrorTyp typ)
        {
            messg = text;
            this.typ = typ;
        }

        public override string ToString()
        {
            return typ.ToString() + ": " + messg;
        }
    }

    public class GARVOTOR_error2D : GARVOTOR_Error
    {
        public InterfacePointBase gP;

        public GARVOTOR_error2D(InterfacePointBase gP_Error, string text, ISL_ErrorTyp typ) : base(text, typ)
        {
            gP = gP_Error;
        }

        /// <summary>
        /// Chains to the point constructor, so `gP` holds a `GeoPoint` built from `xE` and `yE`.
        /// </summary>
        public GARVOTOR_error2D(double xE, double yE, string text, ISL_ErrorTyp typ) : this(new GeoPoint(xE, yE), text, typ)
        {
        }
    }

    public class GARVOTOR_errorGL : GARVOTOR_Error
    {
        public localDisplayList gDL;

        public GARVOTOR_errorGL(localDisplayList GL, string text, ISL_ErrorTyp typ) : base(text, typ)
        {
            gDL = GL;

        }
    }
}
