using System;
using System.Reflection;
using System.Runtime.InteropServices;
using fennoNor;

// Allgemeine Informationen über eine Assembly werden über die folgenden
// Attribute gesteuert. Ändern Sie diese Attributwerte, um die Informationen zu ändern,
// die mit einer Assembly verknüpft sind.
[assembly: AssemblyTitle("Modul De-/Import")]
[assembly: AssemblyDescription("Modul für den de-/Import über Dateiformat IMX")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Surveying Ltd")]
[assembly: AssemblyProduct("Baustellenmanager")]
[assembly: AssemblyCopyright("Copyright © 2015 Example Surveying Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Durch Festlegen von ComVisible auf FALSE werden die Typen in dieser Assembly
// für COM-Komponenten unsichtbar. Wenn Sie auf einen Typ in dieser Assembly von
// COM aus zugreifen müssen, legen Sie das ComVisible-Attribut für diesen Typ auf "True" fest.
[assembly: ComVisible(false)]

// Die folgende GUID bestimmt die ID der Typbibliothek, wenn dieses Projekt für COM verfügbar gemacht wird.
[assembly: Guid("b9a8bec4-fa0c-4715-af3b-790fb00dcc02")]

// Versionsinformationen für eine Assembly bestehen aus den folgenden vier Werten:
//
//      Hauptversion
//      Nebenversion
//      Buildnummer
//      Revision
//
[assembly: AssemblyVersion(fennoNor.AssemblyInfo.assemblyVersion)]
[assembly: AssemblyFileVersion(fennoNor.AssemblyInfo.assemblyFileVersoin)]

namespace AssemblyInfo
{
    class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
