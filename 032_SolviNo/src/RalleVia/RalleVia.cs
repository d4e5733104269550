using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml.XPath;
using BitMiracle.LibTiff.Classic;
using solvino;
using lorlaZa;
using fennoNor;
using fennoNor.Extensions;
using galnono;
using SharpDX.Mathematics.Interop;
using gEbene = ObreDex.IISLStyleDescription;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
namespace RalleVia
{
  /// <summary>
  /// none is the default value and means no text offset.
  /// </summary>
  public enum textOffset
  {
    none,
    up,
    down,
    side
  }

  /// <summary>
  /// Mögliche Templatetypen
  /// </summary>
  public enum garvotor_templateType
  {
    /// <summary>
    /// aufmass is the default value of this enum.
    /// </summary>
    aufmass,
    /// <summary>
    /// Liste für Massenermittler
    /// </summary>
    menge,
    kanalMenge,
    bvBericht,
    // Named by 021's callator PDF lists; they read the default (ml) template.
    EmptyEdges,
    typ2,
    AIFOtXformAndHolesList,
    AIFOtSketch,
    // Named by 021's own lists (volume count, cost estimation, QTO by OZ); they read the default (ml) template.
    countVolumeObject3D,
    QTO_OZ,
    printQTO,
    // Named by 025 (quaveNia): cross section sheet and pavement longitudinal section.
    A4_Projektblatt_Querprofil,
    LaengsschnittPflaster,
    Langform,
    projekt,
    // Named by 023 (briraVik): DGM report and soil model print; they read the default (ml) template.
    eReport,
    bodenmodell,
    // Named by 006 (WeldeLin): the sewer module's lists and sketches; they read the default (ml) template.
    GARVOTOR_PARTLIST,
    A4_quer,
    A4Page,
    GARVOTOR,
    Buchung,
    AttributList,
    GarvotorOrPage,
    Kanal,
    maßnahmeLagePlan,
    KKR,
    _A4Template
  }

  /// <summary>
  /// Aufzählung der zalroLia-Variablen-Typen die es gibt
  /// </summary>
  public enum zalroLiaVariablenTypen
  {
    /// <summary>
    /// Variables that can be put into a PDF template and filled in from project data when the
    /// output is made.
    /// </summary>
    Datum,
    SeitenNr,
    Projektbezeichnung,
    Baustelle,
    Firma1,
    Firma2,
    Strasse,
    PLZ,
    Ort,
    Auftraggeber,
    AG_Namenszusatz,
    AG_Strasse,
    AG_PLZ,
    AG_Ort,
    Listentyp,
    Kommentar
  }

  /// <summary>
  /// Aufzählung der Textausrichtungen
  /// </summary>
  public enum zalroLiaTextAlignment
  {
    left,
    /// <summary>
    /// Spelled this way in code; renaming it changes the enum member name that other code or stored
    /// text may refer to.
    /// </summary>
    rigth,
    center
  }

  public enum garvotor_TemplateReadStatus
  {
    /// <summary>
    /// loaded is the default value, so a status that was never set reads as loaded.
    /// </summary>
    loaded,
    notLoaded,
    error
  }
}
