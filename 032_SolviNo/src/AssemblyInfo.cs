using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

// Diese allgemeinen Informationen werden von folgenden Attributsätzen
// gesteuert.
// Ändern Sie diese Attributwerte, um die mit einer Assembly verknüpften Informationen zu ändern.

[assembly: AssemblyTitle("ISL Functions")]
[assembly: AssemblyDescription("Dies ist eine der zentralen Assemblies, die Funktionen für die Kommunikation zwischen einer Datenquelle und das Datenmodel enthält")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Obrador GmbH")]
[assembly: AssemblyProduct("ISL Functions")]
[assembly: AssemblyCopyright("Obrador GmbH © 2024")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Durch Festlegen von ComVisible auf false werden die Typen in dieser Assembly unsichtbar
// für COM-Komponenten. Wenn Sie auf einen Typ in dieser Assembly von
// COM zugreifen müssen, sollten Sie das ComVisible-Attribut für diesen Typ auf "True" festlegen.
[assembly: ComVisible(false)]

// Die folgende GUID bestimmt die ID der Typbibliothek, wenn dieses Projekt für COM verfügbar gemacht wird
[assembly: Guid("90a7614b-8b85-4f49-8959-448b432cd23d")]
[assembly: AllowPartiallyTrustedCallers()]
[assembly: SecurityPermission(SecurityAction.RequestMinimum, SkipVerification = true)]
[assembly: SecurityTransparentAttribute()]
