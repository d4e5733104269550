/*
 * Keeps native objects behind managed wrapper classes, whose native pointer is set to null through
 * the inherited SetzeZeiger and read through GibZeiger. Nearly every class repeats one release
 * pattern: Dispose() runs Dispose(true) and suppresses finalization, the finalizer runs
 * Dispose(false), and both paths end in Finalisiere, which passes null to SetzeZeiger. The classes
 * that override Dispose run their own reset first and call the base Dispose in a finally block.
 * Static Erzeuge methods are factories over constructors that fill in default or null arguments,
 * and GibEnumerator methods build nested Enumerator types whose Current reads through GibObjekt.
 * Eingabe declares the abstract members and matching delegate fields that DateiEingabe and
 * HttpEingabe inherit.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System;
using System.Collections;

namespace Oklabi_NET
{
    public class GeoRechteck : Geometrie {
        /// <summary>
        /// Overrides the Geometrie release: the own pointer reset runs first and base.Dispose
        /// follows in a finally block with the same flag. The base cleanup therefore still happens
        /// if the reset throws. Both branches end in the same reset, because Zerstoere only calls
        /// Finalisiere.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                try
                {
                    Zerstoere();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Finalisiere();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

    /// <summary>
    /// The flag is set only after SetzeZeiger returns. If the call throws, the finally block sees
    /// false and disposes the base part before the exception leaves the constructor. On success the
    /// finally block does nothing.
    /// </summary>
    public unsafe GeoRechteck() {
            bool flag = false;
            try
            {
                SetzeZeiger(this, null);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }
    }
    internal partial class GeometrieEnumerator : Enumerator, IDisposable {
        /// <summary>
        /// Both branches reach Finalisiere: the explicit path goes through Zerstoere and the
        /// finalizer path goes there directly. The pointer is reset to null whichever way the
        /// enumerator is released.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        /// <summary>
        /// After the explicit release, finalization is suppressed, so Dispose(false) does not run a
        /// second time for this object.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
        /// </summary>
        ~GeometrieEnumerator() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        public unsafe GeometrieEnumerator() {
            SetzeZeiger(this, null);
        }
        /// <summary>
        /// Casts Current to the caller's type. A mismatched T throws InvalidCastException. A null
        /// Current yields null for a reference type T and throws for a non-nullable value type T.
        /// </summary>
        public T GibObjekt<T>() {
            T antwort = (T)Current;
            return antwort;
        }

        /// <summary>
        /// Hands the rewind to Reset, so either name restarts the same iteration.
        /// </summary>
        public override void ZumAnfang() {
            this.Reset();
        }
    }

    public partial class Binaerdaten : OklabiObjekt, IDisposable {

        /// <summary>
        /// Same two-path release as the other wrappers: explicit disposal and finalization both end
        /// with a null pointer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Binaerdaten() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// Only wraps the parameterless constructor. No further setup happens before the object is
        /// returned.
        /// </summary>
        public static Binaerdaten Erzeuge() {
            Binaerdaten o = new Binaerdaten();
            return o;
        }
    }
    public partial class Version : OklabiObjekt, IDisposable {

        /// <summary>
        /// Both the explicit and the finalizer path end in Finalisiere, so a Version that was never
        /// disposed still has its pointer reset when it is collected.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Version() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// Each Erzeuge overload forwards its arguments unchanged to the matching constructor,
        /// except the (ma, mi, fm) overload below.
        /// </summary>
        public static Version Erzeuge(int ma, int mi, int r, Fachmodell fm) {
            Version obj = new Version(ma, mi, r, fm);
            return obj;
        }

        public static Version Erzeuge(int ma, int mi) {
            Version obj = new Version(ma, mi);
            return obj;
        }

        /// <summary>
        /// Fills the missing third argument with 0: Erzeuge(2, 1, fm) builds new Version(2, 1, 0,
        /// fm).
        /// </summary>
        public static Version Erzeuge(int ma, int mi, Fachmodell fm) {
            Version obj = new Version(ma, mi, 0, fm);
            return obj;
        }

        public static Version Erzeuge(int ma, int mi, int r) {
            Version obj = new Version(ma, mi, r);
            return obj;
        }

        public unsafe Version() {
            SetzeZeiger(this, null);
        }
        /// <summary>
        /// Builds a separate Version from the four values read back through the getters, instead of
        /// returning this instance. For a version that reads 2, 1, 3 with model fm, it calls new
        /// Version(2, 1, 3, fm).
        /// </summary>
        public Version Kopiere() {
            Version neu = new Version(GibHauptversion(), GibUnterversion(), GibEntwicklungsversion(), GibFachdatenmodell());
            return neu;
        }
        /// <summary>
        /// Uses false for the flag of the one-argument form. Callers who need the other form call
        /// GibText(true) directly.
        /// </summary>
        public string GibText() {
            string antwort = GibText(false);
            return antwort;
        }
        /// <summary>
        /// Each GibEnumerator overload builds a fresh nested Enumerator from its arguments. The
        /// local starts as null but is always assigned before it is returned.
        /// </summary>
        public static Oklabi_NET.Enumerator GibEnumerator(Fachmodell fm, [MarshalAs(UnmanagedType.U1)] bool alle) {
            Enumerator iter = null;

            iter = new Enumerator(fm, alle);
            return iter;
        }
        public static Oklabi_NET.Enumerator GibEnumerator(Fachmodell fm) {
            Enumerator iter = null;

            iter = new Enumerator(fm);
            return iter;
        }
        public static Oklabi_NET.Enumerator GibEnumerator() {
            Enumerator iter = null;

            iter = new Enumerator();
            return iter;
        }

        /// <summary>
        /// Builds the schema enumerator in two steps. First the parameterless constructor runs,
        /// then SetzeZeiger stores the pointer obtained by passing this Version's native pointer
        /// from GibZeiger through Module1.def. The result depends on this Version holding its
        /// pointer at the time of the call.
        /// </summary>
        public unsafe Oklabi_NET.Enumerator GibSchemaEnumerator() {
            SchemaEnumerator iter = null;

            iter = new SchemaEnumerator();
            SetzeZeiger(iter, (Oklabi.OklabiObjekt*)Oklabi_NET.Module1.def((Oklabi.Version*)GibZeiger(this)));
            return iter;
        }
        public partial class Enumerator : Oklabi_NET.Enumerator, IDisposable {
            public override void ZumAnfang() {
                this.Reset();
            }

            /// <summary>
            /// Current has no backing field here; every read goes through GibObjekt.
            /// </summary>
            public override object Current {
                get
                {
                    object antwort = GibObjekt();
                    return antwort;
                }
            }


            /// <summary>
            /// Explicit disposal and finalization share the same end point, a null pointer on this
            /// enumerator.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
                if (disposing)
                {
                    Zerstoere();
                }
                else
                {
                    Finalisiere();
                }
            }

            /// <summary>
            /// Suppressing finalization after the explicit release keeps the finalizer from
            /// repeating the reset.
            /// </summary>
            public void Dispose() {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            ~Enumerator() {
                this.Dispose(false);
            }
            private void Zerstoere() {
                Finalisiere();
            }

            private unsafe void Finalisiere() {
                SetzeZeiger(this, null);
            }
        }
        public partial class SchemaEnumerator : Oklabi_NET.Enumerator, IDisposable {
            public override void ZumAnfang() {
                this.Reset();
            }

            /// <summary>
            /// Like the plain Enumerator, Current forwards each read to GibObjekt.
            /// </summary>
            public override object Current {
                get
                {
                    object antwort = GibObjekt();
                    return antwort;
                }
            }


            /// <summary>
            /// Release follows the same pattern as the plain Enumerator above.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
                if (disposing)
                {
                    Zerstoere();
                }
                else
                {
                    Finalisiere();
                }
            }

            public void Dispose() {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            ~SchemaEnumerator() {
                this.Dispose(false);
            }
            private void Zerstoere() {
                Finalisiere();
            }

            private unsafe void Finalisiere() {
                SetzeZeiger(this, null);
            }
        }
    }
    public partial class Fachmodell : OklabiObjekt, IDisposable {

        /// <summary>
        /// Both release paths reach Finalisiere and set this Fachmodell's pointer to null.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Fachmodell() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// A Fachmodell built this way starts with a null pointer.
        /// </summary>
        public unsafe Fachmodell() {
            SetzeZeiger(this, null);
        }
    }
    public partial class FblVersion : OklabiObjekt, IDisposable {

        /// <summary>
        /// Explicit and finalizer release both end with SetzeZeiger(this, null).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~FblVersion() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// Together the three factories cover three constructor forms: one string, two ints, or two
        /// ints plus a string.
        /// </summary>
        public static FblVersion Erzeuge(string str) {
            FblVersion fbl = new FblVersion(str);
            return fbl;
        }

        public static FblVersion Erzeuge(int hv, int uv) {
            FblVersion fbl = new FblVersion(hv, uv);
            return fbl;
        }

        public static FblVersion Erzeuge(int hv, int uv, string bl) {
            FblVersion fbl = new FblVersion(hv, uv, bl);
            return fbl;
        }

        public unsafe FblVersion() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// The copy goes through the getters. The third constructor argument is GibBundesland(), so
        /// the copy carries that string along with both numbers.
        /// </summary>
        public FblVersion Kopiere() {
            FblVersion neu = new FblVersion(GibHauptversion(), GibUnterversion(), GibBundesland());
            return neu;
        }
    }
    public partial class Fachbedeutungsliste : OklabiObjekt, IDisposable {
        /// <summary>
        /// Same two-path release: either way the pointer ends up null.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Fachbedeutungsliste() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        public static Fachbedeutungsliste Erzeuge(FblVersion v, DateiEingabe freader) {
            Fachbedeutungsliste fbl = new Fachbedeutungsliste(v, freader);
            return fbl;
        }

        /// <summary>
        /// The null is cast to DateiEingabe so the compiler binds the two-argument constructor. The
        /// list is therefore created with a null reader argument.
        /// </summary>
        public static Fachbedeutungsliste Erzeuge(FblVersion v) {
            Fachbedeutungsliste fbl = new Fachbedeutungsliste(v, (DateiEingabe)null);
            return fbl;
        }

        public unsafe Fachbedeutungsliste() {
            SetzeZeiger(this, null);
        }
    }
    public partial class Objektartfilter : OklabiObjekt, IDisposable {

        /// <summary>
        /// Both release paths reset the filter's pointer to null.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Objektartfilter() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }
    }
    public partial class Objektart : OklabiObjekt, IDisposable {
        public Objektart() {

        }

        /// <summary>
        /// Explicit disposal and finalization both end in Finalisiere for this object type wrapper.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Objektart() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// Passes false as the second argument, the same value the parameterless overload below
        /// uses.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool HatGeometrie(eGeoTyp eg) {
            bool antwort = HatGeometrie(eg, false);
            return antwort;
        }
        /// <summary>
        /// Checks with eGeoTyp.Ohne and false, so it is the same as calling
        /// HatGeometrie(eGeoTyp.Ohne).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool HatGeometrie()
        {
            bool antwort = HatGeometrie(eGeoTyp.Ohne, false);
            return antwort;
        }
        /// <summary>
        /// The nested Enumerator is built from the managed Version v itself; the call to GibZeiger
        /// comes first.
        /// </summary>
        public static unsafe Oklabi_NET.Enumerator GibEnumerator(Version v) {
            GibZeiger(v);
            Enumerator eit = new Enumerator(v);
            return eit;
        }
        public partial class Enumerator : Oklabi_NET.Enumerator, IDisposable {
            /// <summary>
            /// A parameterless enumerator starts with a null pointer.
            /// </summary>
            public unsafe Enumerator() {
                SetzeZeiger(this, null);
            }
            public override void ZumAnfang() {
                this.Reset();
            }
            private Version m_Version;
            public override object Current {
                get
                {
                    object antwort = GibObjekt();
                    return antwort;
                }
            }


            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
                if (disposing)
                {
                    Zerstoere();
                }
                else
                {
                    Finalisiere();
                }
            }

            /// <summary>
            /// KeepAlive after SuppressFinalize keeps this enumerator reachable until Dispose ends.
            /// The garbage collector then cannot treat it as unreachable and finalize it while the
            /// call is still running.
            /// </summary>
            public void Dispose() {
                this.Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }

            ~Enumerator() {
                this.Dispose(false);
            }
            private void Zerstoere() {
                Finalisiere();
            }

            private unsafe void Finalisiere() {
                SetzeZeiger(this, null);
            }
        }
    }
    public partial class Eigenschaft : OklabiObjekt, IDisposable {
        public Eigenschaft() {

        }

        /// <summary>
        /// Both release paths set this Eigenschaft's pointer to null.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Eigenschaft() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        public partial class Enumerator : Oklabi_NET.Enumerator, IDisposable {
            /// <summary>
            /// Starts with a null pointer, like the other parameterless enumerators.
            /// </summary>
            public unsafe Enumerator() {
                SetzeZeiger(this, null);
            }
            public override void ZumAnfang() {
                this.Reset();
            }
            public override object Current {
                get
                {
                    object antwort = GibObjekt();
                    return antwort;
                }
            }


            /// <summary>
            /// Same release pattern: Zerstoere on explicit disposal, Finalisiere from the
            /// finalizer, both ending in a null pointer.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
                if (disposing)
                {
                    Zerstoere();
                }
                else
                {
                    Finalisiere();
                }
            }

            public void Dispose() {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            ~Enumerator() {
                this.Dispose(false);
            }
            private void Zerstoere() {
                Finalisiere();
            }

            private unsafe void Finalisiere() {
                SetzeZeiger(this, null);
            }
        }
    }
    public partial class Fachobjekt : OklabiObjekt, IDisposable {

        /// <summary>
        /// Both release paths reset the Fachobjekt pointer to null.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Fachobjekt() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// The null is cast to Objektart to select the Erzeuge(Objektart) overload, so the object
        /// is created with a null type argument.
        /// </summary>
        public static Fachobjekt Erzeuge() {
            Fachobjekt o = Erzeuge((Objektart)null);
            return o;
        }
        /// <summary>
        /// Forwards true to the one-argument overload and returns its ArrayList as it comes back.
        /// </summary>
        public ArrayList GibEigenschaften() {
            ArrayList antwort = GibEigenschaften(true);
            return antwort;
        }
        public Fachobjekt() {

        }
    }
    public partial class Datenbestand : OklabiObjekt, IDisposable {
        public Datenbestand() {

        }

        /// <summary>
        /// Explicit disposal and finalization both end in Finalisiere.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Datenbestand() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// Factory that passes vsn straight to the constructor.
        /// </summary>
        public static Datenbestand Erzeuge(Version vsn) {
            Datenbestand de = new Datenbestand(vsn);
            return de;
        }

        /// <summary>
        /// Returns whatever GibStandardbestand gives for vsn. No Datenbestand is constructed here.
        /// </summary>
        public static Datenbestand Standardbestand(Version vsn) {
            Datenbestand db = GibStandardbestand(vsn);
            return db;
        }

        /// <summary>
        /// Swaps the setting and returns the old value. If the current setting is true and an is
        /// false, it stores false and returns true. A caller can restore the earlier state by
        /// calling it again with the returned value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoescheRelationenVollstaendig([MarshalAs(UnmanagedType.U1)] bool an) {
            bool a;
            bool st = GibRelationsLoeschung();
            SetzeRelationsLoeschung(an);
            a = st;
            return a;
        }
        /// <summary>
        /// Builds an enumerator over this Datenbestand, limited by filt. The overload below passes
        /// a null cast to Objektartfilter to reach the same constructor, which gives an unfiltered
        /// call.
        /// </summary>
        public unsafe Oklabi_NET.Enumerator GibEnumerator(Objektartfilter filt) {
            GibZeiger(this);
            Enumerator eit = new Enumerator(this, filt);
            return eit;
        }
        public unsafe Oklabi_NET.Enumerator GibEnumerator() {
            GibZeiger(this);
            Enumerator eit = new Enumerator(this, (Objektartfilter)null);
            return eit;
        }
        public partial class Enumerator : Oklabi_NET.Enumerator, IDisposable {
            /// <summary>
            /// Starts with a null pointer until a constructor that takes arguments or SetzeZeiger
            /// supplies one.
            /// </summary>
            public unsafe Enumerator() {
                SetzeZeiger(this, null);
            }
            public override void ZumAnfang() {
                this.Reset();
            }
            private Datenbestand m_Bestand;
            private Objektartfilter m_Filter;
            public override object Current {
                get
                {
                    object antwort = GibObjekt();
                    return antwort;
                }
            }


            /// <summary>
            /// Same two-path release as the Objektart enumerator, ending in a null pointer.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
                if (disposing)
                {
                    Zerstoere();
                }
                else
                {
                    Finalisiere();
                }
            }

            /// <summary>
            /// KeepAlive at the end keeps this enumerator reachable for the whole Dispose call, so
            /// finalization cannot overlap with it.
            /// </summary>
            public void Dispose() {
                this.Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }

            ~Enumerator() {
                this.Dispose(false);
            }
            private void Zerstoere() {
                Finalisiere();
            }

            private unsafe void Finalisiere() {
                SetzeZeiger(this, null);
            }
        }
    }
    /// <summary>
    /// Abstract base for inputs. Subclasses implement the abstract members, and the protected
    /// delegate fields can hold callbacks of the same shapes.
    /// </summary>
    public abstract class Eingabe : OklabiObjekt, IDisposable {

        /// <summary>
        /// Derived inputs override this method and call it from a finally block, so this base reset
        /// runs after theirs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        /// <summary>
        /// KeepAlive keeps the input reachable until Dispose returns, after finalization has been
        /// suppressed.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~Eingabe() {
            this.Dispose(false);
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// Clears the callback fields, then the pointer, so a new input starts with null callbacks
        /// and a null pointer.
        /// </summary>
        protected unsafe Eingabe([MarshalAs(UnmanagedType.U1)] bool init) {
            m_CB_Oeffne = null;
            m_CB_Schliesse = null;
            m_CB_LiesZeichen = null;
            m_CB_GibAnzahl = null;
            m_CB_IstBeendet = null;
            m_CB_IstGueltig = null;
            m_CB_ZumAnfang = null;
            SetzeZeiger(this, null);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool IstGueltig();
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool IstBeendet();
        public abstract void Schliesse();
        public abstract void Oeffne();
        public abstract void ZumAnfang();
        public abstract int LiesZeichen();
        public abstract int GibAnzahl();
        public abstract string GibBeschreibung();
        public abstract void SetzeKodierung(eKodierung k);
        /// <summary>
        /// Each delegate type matches the signature of one abstract member. The one-byte bool
        /// marshalling on CB_IstBeendet and CB_IstGueltig matches the attributes on IstBeendet and
        /// IstGueltig.
        /// </summary>
        public delegate void CB_Schliesse();
        public delegate void CB_Oeffne();
        public delegate void CB_ZumAnfang();
        public delegate int CB_LiesZeichen();
        public delegate int CB_GibAnzahl();
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool CB_IstBeendet();
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool CB_IstGueltig();
        public delegate void CB_SetzeKodierung(eKodierung k);
        /// <summary>
        /// The fields are protected so derived inputs can assign them. Each stays null unless a
        /// derived constructor sets it.
        /// </summary>
        protected CB_Oeffne m_CB_Oeffne;

        protected CB_Schliesse m_CB_Schliesse;

        protected CB_ZumAnfang m_CB_ZumAnfang;

        protected CB_LiesZeichen m_CB_LiesZeichen;

        protected CB_GibAnzahl m_CB_GibAnzahl;

        protected CB_IstBeendet m_CB_IstBeendet;

        protected CB_IstGueltig m_CB_IstGueltig;

        protected CB_SetzeKodierung m_CB_SetzeKodierung;

    }
    public partial class DateiEingabe : Eingabe {
        /// <summary>
        /// Factory that passes the name straight to the constructor.
        /// </summary>
        public static DateiEingabe Erzeuge(string name) {
            DateiEingabe de = new DateiEingabe(name);
            return de;
        }

        /// <summary>
        /// Runs its own reset first and then Eingabe.Dispose in a finally block. Eingabe's private
        /// Finalisiere resets the pointer again through the base path, so each class's Finalisiere
        /// sets it to null once.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                try
                {
                    Zerstoere();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Finalisiere();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// Calls Eingabe(true) first. If the pointer reset then throws, flag stays false and the
        /// finally block disposes the base part before the exception propagates.
        /// </summary>
        public unsafe DateiEingabe() : base(true) {
            bool flag = false;
            try
            {
                SetzeZeiger(this, null);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }
    }
    public partial class HttpEingabe : Eingabe {
        /// <summary>
        /// Same ordering as DateiEingabe: the own reset runs, then the Eingabe release runs in a
        /// finally block with the same flag.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                try
                {
                    Zerstoere();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Finalisiere();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        private void Zerstoere() {
            Finalisiere();
        }

        private unsafe void Finalisiere() {
            SetzeZeiger(this, null);
        }

        /// <summary>
        /// Factory over the parameterless constructor, with no further setup.
        /// </summary>
        public static HttpEingabe Erzeuge() {
            HttpEingabe h = new HttpEingabe();
            return h;
        }
    }

}
