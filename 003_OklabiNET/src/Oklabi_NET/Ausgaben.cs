/*
 * Managed wrappers for output converters derived from AusgabeKonverter. When one is disposed, it
 * first detaches its native pointer and then hands the rest of the teardown to the base class.
 * XMLAusgabeGenerator and SpatialiteAusgabeKonverter offer static Erzeuge factories and clear
 * their pointer through OklabiObjekt.SetzeZeiger. SQLAusgabeKonverter is an abstract middle layer
 * whose own Zerstoere and Finalisiere are empty.
 */
namespace Oklabi_NET {
public partial class XMLAusgabeGenerator : AusgabeKonverter {
public static  XMLAusgabeGenerator  Erzeuge(Ausgabe aus) {
	var generator = new XMLAusgabeGenerator(aus);
	return generator;
}

public  XMLAusgabeGenerator() {
}

private void Zerstoere() {
Finalisiere();
}

private unsafe void Finalisiere() {
OklabiObjekt.SetzeZeiger(this,  null);
}

/// <summary>
/// The class's own cleanup runs in try and base.Dispose runs in finally with the same disposing
/// flag, so the base class is still torn down if clearing the pointer throws.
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
public abstract class SQLAusgabeKonverter : AusgabeKonverter {
protected  SQLAusgabeKonverter( bool flag) : base( flag) {
}

protected  SQLAusgabeKonverter() {
}

private void Zerstoere() {
}

private void Finalisiere() {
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
public partial class SpatialiteAusgabeKonverter : SQLAusgabeKonverter {
private string m_Datenbank;

public static  SpatialiteAusgabeKonverter  Erzeuge(string aus) {
	var konverter = new SpatialiteAusgabeKonverter(aus);
	return konverter;
}

public  SpatialiteAusgabeKonverter() {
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
}
