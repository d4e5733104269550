/*
 * Managed classes over native Oklabi objects; each one is tied to its native counterpart through
 * OklabiObjekt.SetzeZeiger and detached by storing a null pointer when disposed. The abstract
 * classes Fortschrittswaechter, Abbruchsignal, Transformierer, Transkodierer, ObjektWandler and
 * Verarbeiter hold delegate fields whose types match protected pointer-taking methods. Those
 * methods read the native arguments, cast enums, wrap pointers and then call the public abstract
 * overloads that a subclass implements. Concrete classes such as ProjTransformierer attach a
 * native object in their constructor and release base state if construction fails. Every public
 * Dispose() runs Dispose(true) and then suppresses finalization.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using std;
using Oklabi;
namespace Oklabi_NET {
public abstract class Fortschrittswaechter : OklabiObjekt, IDisposable {
/// <summary>
/// Signature of the delegate held in m_CB; it takes the native Oklabi.eFortTyp rather than the
/// managed enum.
/// </summary>
public delegate void CB_Melde(  int p,  Oklabi.eFortTyp typ);

protected  CB_Melde m_CB;

public abstract void Melde(  int p,  eFortTyp typ);

protected void Melde( int p,  Oklabi.eFortTyp typ) {
Melde(p, (eFortTyp)typ);
}

protected  Fortschrittswaechter( bool flag) {
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

/// <summary>
/// With disposing true the call goes through Zerstoere, otherwise straight to Finalisiere; both
/// paths end by storing a null native pointer, so either one leaves the object detached.
/// </summary>
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

/// <summary>
/// new hides any Dispose inherited from OklabiObjekt. GC.KeepAlive keeps this reachable until
/// Dispose(true) has returned, so the object cannot be collected while its pointer is being
/// cleared.
/// </summary>
public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
System.GC.KeepAlive((object) this);
}
}
public abstract class Abbruchsignal : OklabiObjekt, IDisposable {
/// <summary>
/// U1 marshals the bool return as a single byte, so native callers see 0 or 1 instead of a
/// four-byte BOOL.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public delegate bool CB_Empfange();

protected  CB_Empfange m_CB;

[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public abstract bool Empfange();

protected  Abbruchsignal( bool flag) {
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
System.GC.KeepAlive((object) this);
}
}
public abstract class Transformierer : OklabiObjekt, IDisposable {
/// <summary>
/// Signature of m_CBIstUnterstuetzt; the reference system arrives by pointer and is read by the
/// protected IstUnterstuetzt overload below.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public unsafe delegate bool CB_IstUnterstuetzt(  Oklabi.eKoordRefSys* refSys);

[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public unsafe delegate bool CB_Transformiere(  Oklabi.Koordinate* koordinate,  Oklabi.eKoordRefSys* refSys,  [MarshalAs(UnmanagedType.U1)]bool schalter);

protected  CB_IstUnterstuetzt m_CBIstUnterstuetzt;

protected  CB_Transformiere m_CBTransformiere;

[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public abstract bool IstUnterstuetzt(  eKoordRefSys refSys);

[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public abstract bool Transformiere(  Koordinate koordinate,  eKoordRefSys refSys,  [MarshalAs(UnmanagedType.U1)]bool schalter);

[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public abstract bool Transformiere(  Koordinate koordinate,  eKoordRefSys refSys);

/// <summary>
/// Dereferences the native enum pointer and casts it to the managed eKoordRefSys, so refSys must
/// point to a valid value.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
protected unsafe bool IstUnterstuetzt( Oklabi.eKoordRefSys* refSys) {
bool ergebnis = IstUnterstuetzt( (eKoordRefSys)((*refSys)));
return ergebnis;
}

/// <summary>
/// The new managed Koordinate is given the pointer that Module1.ctk returns for koordinate. It is
/// then passed, together with the dereferenced reference system and schalter, to the abstract
/// three-argument Transformiere, and that result is returned unchanged.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
protected unsafe bool Transformiere( Oklabi.Koordinate* koordinate,  Oklabi.eKoordRefSys* refSys,  [MarshalAs(UnmanagedType.U1)]bool schalter) {
	Koordinate koord = default(Koordinate);
	koord = new Koordinate();
	OklabiObjekt.SetzeZeiger(koord, (Oklabi.OklabiObjekt*)Module1.ctk(koordinate));
	System.GC.KeepAlive(this);
	bool ergebnis = Transformiere(koord, (eKoordRefSys)((*refSys)), schalter);
	return ergebnis;
}

/// <summary>
/// flag is not used by this constructor.
/// </summary>
protected  Transformierer( bool flag) {
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
System.GC.KeepAlive((object) this);
}
}
public partial class ProjTransformierer : Transformierer {
/// <summary>
/// The two-argument form always passes schalter as false to the three-argument overload.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public override bool Transformiere( Koordinate koordinate,  eKoordRefSys refSys) {
bool ergebnis = Transformiere(koordinate, refSys,  false);
return ergebnis;
}

/// <summary>
/// Gets a native object from Module1.dep and passes it to Module1.cwt together with the
/// pSrsInitialisieren setting read through Umgebung.GibEinstellung&lt;bool&gt;. Only after that is
/// the object attached to this. erfolgreich becomes true only after all three steps, so if any of
/// them throws, the finally block runs base.Dispose(true) and the exception still reaches the
/// caller.
/// </summary>
public unsafe ProjTransformierer() : base( false) {
bool erfolgreich = false;
  try {
      Oklabi.Transformierer* nativ = Module1.dep();
Module1.cwt(nativ, Umgebung.GibEinstellung< bool>(eEinstellung.pSrsInitialisieren));
OklabiObjekt.SetzeZeiger(this, (Oklabi.OklabiObjekt*)nativ);
erfolgreich = true;
} finally {
if (!erfolgreich) {
base.Dispose( true);
}
}
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

/// <summary>
/// This class's pointer is cleared in try and base.Dispose runs in finally with the same flag, so
/// the Transformierer level runs even if clearing fails.
/// </summary>
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected override void Dispose( bool disposing) {
if ((disposing)) {
try {
Zerstoere();
} finally {
base.Dispose( true);
}
} else {
try {
Finalisiere();
} finally {
base.Dispose( false);
}
}
}
}
public abstract class Transkodierer : OklabiObjekt, IDisposable {
[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public unsafe delegate bool CB_IstUnterstuetzt(  Oklabi.eKodierung* kodierung);

/// <summary>
/// The transcoded text is handed back through the ergebnis pointer rather than as a return value.
/// </summary>
public unsafe delegate void CB_Transkodiere(  Oklabi.Text* text,  Oklabi.eKodierung* von,  Oklabi.eKodierung* nach,  Oklabi.Text* ergebnis);

/// <summary>
/// Same pattern for integers: the value comes in by value and the result is written through
/// ergebnis.
/// </summary>
public unsafe delegate void CB_TranskodiereInt(  int wert,  Oklabi.eKodierung* von,  Oklabi.eKodierung* nach,  int* ergebnis);

protected  CB_IstUnterstuetzt m_CBIstUnterstuetzt;

protected  CB_Transkodiere m_CBTranskodiere;

protected  CB_TranskodiereInt m_CBTranskodiereInt;

[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
public abstract bool IstUnterstuetzt(  eKodierung kodierung);

public abstract int Transkodiere(  int wert,  eKodierung von,  eKodierung nach);

public abstract string Transkodiere(  string text,  eKodierung von,  eKodierung nach);

[return: System.Runtime.InteropServices.MarshalAsAttribute((System.Runtime.InteropServices.UnmanagedType)System.Runtime.InteropServices.UnmanagedType.U1)]
protected unsafe bool IstUnterstuetzt( Oklabi.eKodierung* kodierung) {
bool ergebnis = IstUnterstuetzt( (eKodierung)((*kodierung)));
return ergebnis;
}

protected  Transkodierer( bool flag) {
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

/// <summary>
/// Dereferences both encoding pointers, casts them to eKodierung and stores the abstract
/// Transkodiere result in *ergebnis, so von, nach and ergebnis must all be valid pointers.
/// </summary>
protected unsafe void TranskodiereInt( int wert,  Oklabi.eKodierung* von,  Oklabi.eKodierung* nach,  int* ergebnis) {
*ergebnis = Transkodiere(wert, (eKodierung)((*von)), (eKodierung)((*nach)));
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
System.GC.KeepAlive((object) this);
}
}
public partial class IconvTranskodierer : Transkodierer {
/// <summary>
/// Stores a null native pointer. erfolgreich makes base.Dispose(true) run only if that assignment
/// throws.
/// </summary>
public unsafe IconvTranskodierer() : base( false) {
bool erfolgreich = false;
  try {
      OklabiObjekt.SetzeZeiger(this,  null);
erfolgreich = true;
} finally {
if (!erfolgreich) {
base.Dispose( true);
}
}
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected override void Dispose( bool disposing) {
if ((disposing)) {
try {
Zerstoere();
} finally {
base.Dispose( true);
}
} else {
try {
Finalisiere();
} finally {
base.Dispose( false);
}
}
}
}
public abstract class ObjektWandler : OklabiObjekt, IDisposable {
/// <summary>
/// Signature of m_CBWandle: native Fachobjekt and Datenbestand pointers, while subclasses implement
/// the managed Wandle overload.
/// </summary>
public unsafe delegate void CB_Wandle(  Oklabi.Fachobjekt* objekt,  Oklabi.Datenbestand* bestand);

protected  CB_Wandle m_CBWandle;

public abstract void Wandle(  Fachobjekt objekt,  Datenbestand bestand);

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
System.GC.KeepAlive((object) this);
}
}
/// <summary>
/// The constructor stores a null pointer, so a new instance starts with no native object attached.
/// </summary>
public class Fremdobjekt : OklabiObjekt, IDisposable {
public unsafe Fremdobjekt() {
OklabiObjekt.SetzeZeiger(this,  null);
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
}
}
public class Fremddatenbestand : OklabiObjekt, IDisposable {
public unsafe Fremddatenbestand() {
OklabiObjekt.SetzeZeiger(this,  null);
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
}
}
/// <summary>
/// Adds nothing to Fremdobjekt; its constructor chains implicitly to Fremdobjekt(), which stores a
/// null pointer.
/// </summary>
public class IsybauObjekt : Fremdobjekt {
public  IsybauObjekt() {
}
}
public partial class Umgebung : OklabiObjekt, IDisposable {
/// <summary>
/// These four static Protokollant fields, plus the Fortschrittswaechter and Abbruchsignal below,
/// are shared by all Umgebung instances. Dispose only clears this instance's pointer and leaves
/// them set.
/// </summary>
private static Protokollant m_Protokollant_meldungen;

private static Protokollant m_Protokollant_status;

private static Protokollant m_Protokollant_aufrufe;

private static Protokollant m_Protokollant_statistiken;

private static Fortschrittswaechter m_Fortschrittswaechter;

private static Abbruchsignal m_Abbruchsignal;

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
}
}
public class Transaktion : OklabiObjekt, IDisposable {
public  Transaktion() {
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
}
}
public class DBImporteur : OklabiObjekt, IDisposable {
private Datenbestand m_Bestand;

public  DBImporteur() {
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
System.GC.KeepAlive((object) this);
}
}
public partial class DBExporteur : OklabiObjekt, IDisposable {
public partial class Enumerator : Oklabi_NET.Enumerator, IDisposable {
/// <summary>
/// The nested Enumerator has to name its base as Oklabi_NET.Enumerator because inside DBExporteur
/// the short name means this type. The parameterless constructor starts with a null pointer.
/// </summary>
public unsafe Enumerator() {
OklabiObjekt.SetzeZeiger(this,  null);
}

/// <summary>
/// ZumAnfang is mapped onto Reset, so rewinding behaves exactly as Reset does for this enumerator.
/// </summary>
public override void ZumAnfang() {
Reset();
}

/// <summary>
/// Calls GibObjekt on every read, so each access to Current runs it again instead of returning a
/// cached value.
/// </summary>
public override object Current {
get {
	object objekt = GibObjekt();
	return objekt;
	}
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
}
}
private Datenbestand m_Bestand;

/// <summary>
/// Delegates to the two-argument Erzeuge overload with true as the second argument.
/// </summary>
public static  DBExporteur  Erzeuge(Datenbestand bestand) {
	var exporteur = Erzeuge(bestand,  true);
	return exporteur;
}

/// <summary>
/// Builds a DBExporteur.Enumerator bound to this exporter and to liste and returns it as the base
/// type; the returned object implements IDisposable.
/// </summary>
public Oklabi_NET.Enumerator GibEnumerator( ArrayList liste) {
Oklabi_NET.Enumerator enumerator = new DBExporteur.Enumerator(this, liste);
return enumerator;
}

public  DBExporteur() {
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
System.GC.KeepAlive((object) this);
}
}
public abstract class Verarbeiter : OklabiObjekt, IDisposable {
public unsafe delegate void CB_FuehreAus(  Oklabi.Text* ergebnis);

/// <summary>
/// The copy is handed back through a double pointer, so native code receives the native pointer of
/// the new Verarbeiter.
/// </summary>
public unsafe delegate void CB_Kopiere(  Oklabi.Verarbeiter** kopie);

protected  CB_FuehreAus m_CBFuehreAus;

protected  CB_Kopiere m_CBKopiere;

public abstract Verarbeiter Kopiere();

public abstract string FuehreAus();

/// <summary>
/// *kopie is set to null before the abstract Kopiere runs, so if that call throws, the output slot
/// holds null rather than an old value. Otherwise it receives the native pointer that GibZeiger
/// reads from the returned copy.
/// </summary>
protected unsafe void Kopiere( Oklabi.Verarbeiter** kopie) {
	Verarbeiter verarbeiter = default(Verarbeiter);
	*kopie = null;
	verarbeiter = Kopiere();
	*kopie = (Oklabi.Verarbeiter*)OklabiObjekt.GibZeiger(verarbeiter);
	System.GC.KeepAlive(this);
}

protected  Verarbeiter( bool flag) {
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
System.GC.KeepAlive((object) this);
}
}
public partial class Kommunikationskanal : OklabiObjekt, IDisposable {
/// <summary>
/// Casting null to string selects the Erzeuge(string) overload.
/// </summary>
public static  Kommunikationskanal  Erzeuge() {
	var kanal = Erzeuge((string)null);
	return kanal;
}

/// <summary>
/// Private, so code outside Kommunikationskanal cannot construct it directly.
/// </summary>
private unsafe Kommunikationskanal() {
OklabiObjekt.SetzeZeiger(this,  null);
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose( bool disposing) {
if ((disposing)) {
Zerstoere();
} else {
Finalisiere();
}
}

public new void Dispose() {
Dispose( true);
System.GC.SuppressFinalize((object) this);
}
}
}
