/*
 * Keeps one user setting, whether long text is shown, in an XML config file in the user
 * configuration directory, and declares the ribbon category and visibility item enums. The first
 * read of _Instance builds the single Settings object, and its constructor calls Laden. Laden
 * writes a default file through Speichern when none exists, then reads the flag back. Callers set
 * _ShowLangtext and call Speichern to persist it.
 */
using System;
using System.Windows.Forms;

namespace pelveNo {
  using A = solvino.programmeinstellungen;

  public static class Data {

    public class Settings {
      private static Settings instance;
      private WelvaNix.Data.Config GaebConfig;

      public string _FileName = A.i8n(77961);
      private string _tableName = A.i8n(77980);

      /// <summary>
      /// The load result is discarded, so if loading fails the flag keeps its default of false.
      /// </summary>
      private Settings() {
        bool blb = Laden();
      }

      public static Settings _Instance {
        get {
          // The object is created lazily, so the first access also reads the file from disk.
          if (instance == null) {
            instance = new Settings();
          }
          return instance;
        }
      }

      private bool _showLangtext;
      public bool _ShowLangtext {
        get {
          return _showLangtext;
        }
        set {
          _showLangtext = value;
        }
      }

      /// <summary>
      /// Returns false only when an exception is thrown. The result of getValue is not checked.
      /// </summary>
      public bool Laden() {
        try {
          // Builds the config object the same way Speichern does, so either method can run first.
          if (GaebConfig == null) {
            GaebConfig = new WelvaNix.Data.Config {
              _ConfigDirectoryPath = WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad,
              _ConfigFile = _FileName,
              _Folder = ""
            };
          }

          // On a first run this creates the file holding the current flag (false), so the read
          // below finds a value.
          if (!GaebConfig.configFileExists()) Speichern();
          string datenString = "";
          bool bGaebConfigLangtextAnzeigen = GaebConfig.getValue(_tableName, A.i8n(77936), out datenString);
          // TryParse sets the flag to false when the stored text is not a boolean string, and true
          // is still returned.
          bool bResult = Boolean.TryParse(datenString, out _showLangtext);
          return true;
        } catch {
          return false;
        }
      }

      public bool Speichern() {
        try {
          if (GaebConfig == null) {
            GaebConfig = new WelvaNix.Data.Config {
              _ConfigDirectoryPath = WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad,
              _ConfigFile = _FileName,
              _Folder = ""
            };
          }

          // bool.ToString yields "True" or "False", which Laden parses back.
          GaebConfig.addValue(_tableName, A.i8n(77936), _ShowLangtext.ToString());
          GaebConfig.WriteXMLConfigData();
          return true;
        } catch {
          return false;
        }
      }
    }

  }

}

namespace zalvovex {
  public enum RibbonCategories {
    Basis
    , BAP
    , GM
    , DGM
    , AM
    , OD
    , VL
    , RB
    , BA
    , CAD
    , KM
    , TIMEOUT
    , BM
  }

  public enum RibbonVisibilityItems {
    KMSchachtPage
    , KMHaltungPage
    , KMAnschlussPage
    , KMAufbruchflaechenPage
    , KMDoppelgrabenPage
    , KMLaengsschnittePage
    , KMMehrfachgrabenPage
    , BauabschnittPage
    , BauabschnitteVarianteGroup
    , BauabschnitteEbeneGroup
    , BauabschnitteFunktionenGroup
    , BauabschnitteExportGroup
    , BauabschnitteSimulationGroup
    , BauabschnitteStammdatenGroup
    , BauabschnitteTeilFlaechenNeuButton
    , BauabschnitteObjektSelektionButton
    , BauabschnitteControllingButton
    , BauabschnitteSimulationButton
    , BasisEbenenGroupPolier
    , BasisEbenenGroupAttributeStile
    , BasisEbenenGroupAendern
    , BasisEbenenGroupMakros
    , BasisEbenenGroupKoordinaten
    , BasisEbenenGroupAnsicht
    , BasisEbenenZoomNullButton
    , PageEasyGRpktGroup
    , GroupPlanausschnitte
    , LoadPunktspeicher
    , GroupEasyGRpkt
    , GroupEasyGRpktImport
    , GroupEasyGRpktExport
    , GroupEasyGRpktEdit
    , GroupEasyGRpktView
    , PageObjektdatenGroup
    , PageImportExportGroup
    , PageLinienspeicherGroup
    , Page3DKoerperpeicherGroup
    , PageBauabschnittspeicherGroup
    , PageRefkoordsGroup
    , AddModule
    , ButtonDelModule
    , ButtonNextModule
    , ButtonPreviousModule
  }
}
