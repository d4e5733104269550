/*
 * Holds the program's global user options: PDF import and export limits, DWG height, point and
 * triangle labelling, dimensioning, save warnings, transparency, shading, background colour and
 * mouse-wheel speed. It exposes them as categorized properties for a property grid. Constructing
 * an instance registers it as InterfaceOptionsGlobal.Instance, and the IF_ methods give other code
 * narrow read and write access through that registration. DefineSerializationData handles both
 * saving and loading through one callback and picks a field layout by format version, from 2 to 21
 * plus a fallback for any other number. It then calls SaveChanges, which copies the graphic
 * settings into static members of graphicDataSource and localDisplayListImplementation.
 * SaveAsDefault and LoadFromDefault write and read one fixed options file in the user
 * configuration directory.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using solsaBex;
using lorlaZa;
using telsaLor;
using caldero;
using fennoNor;

// ReSharper disable InconsistentNaming
namespace ixderen
{
   /// <summary>
   /// Options object that takes part in the serialization framework through SerializationInterface
   /// and carries an identity through InterfaceReferenceGUID. It overrides SaveChanges from
   /// graphicInteractivePropertyDataBase to push its graphic values outward. Each field below
   /// starts at its initializer value, or at its type's zero value when it has none. It keeps that
   /// value until a property setter, an IF_ setter or a load replaces it. A load only replaces the
   /// fields that the file's version layout lists, so an old file leaves newer fields untouched.
   /// </summary>
   [DefaultProperty("")]
   public class baseModuleOptions : graphicInteractivePropertyDataBase,
                                    InterfaceReferenceGUID,
                                    SerializationInterface,
                                    garvotor_interface_optionsGlobal,
                                    garvotor_interface_node_invisible,
                                    IModuleOptions
   {
      /// <summary>
      /// Shared by SaveAsDefault and LoadFromDefault, which both join it to the same user
      /// configuration directory, so the two methods always address one file. Changing the name
      /// makes existing saved defaults unreachable through these methods.
      /// </summary>
      private const string OPTIONS_FILE_NAME = "baseOptions.cfg";

      /// <summary>
      /// Identity returned by GetID. From format version 17 on it is the first item handed to the
      /// serialization callback, ahead of every option value. Nothing in this class assigns a new
      /// object to it after construction.
      /// </summary>
      GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
      /// <summary>
      /// Starts empty, but the constructor immediately sets it through CompanyPrefix. It is part of
      /// the stored layout from version 16 on, so reading a version 15 or older file keeps whatever
      /// value the instance already had.
      /// </summary>
      private string                _companyPrefix = string.Empty;
      /// <summary>
      /// Maximum bitmap size, default 8000. It is present in every version branch, including the
      /// fallback, and always as the first option value after the identity and prefix.
      /// </summary>
      private double                _pdfMaxPixel = 8000;
      /// <summary>
      /// Default 360. Like the pixel limit, it appears in every layout, directly after the pixel
      /// limit.
      /// </summary>
      private double                _pdfMaxDPI = 360;
      /// <summary>
      /// Vector length threshold, default 0.5. It is stored from version 5 on. Versions 4 and below
      /// lack it, so loading them keeps 0.5 or the current value.
      /// </summary>
      private double                _pdfRemoveMaxLength = 0.5;
      /// <summary>
      /// Vector count threshold, default 100000. It is stored as an int from version 5 on, directly
      /// after the length threshold.
      /// </summary>
      private int                   _pdfCleanMinCount = 100000;
      /// <summary>
      /// Default BitmapAndVector, which is stored as the integer 1 because onlyBitmap is declared
      /// as 0.
      /// </summary>
      private PDFImportModeDef      _pdfImportMode = PDFImportModeDef.BitmapAndVector;
      /// <summary>
      /// Default 10. It is stored only from version 19 on, between the import mode and the DWG
      /// height. Its initializer and loaded values are not passed through the 1..500 clamp in the
      /// PdfCreationFileSize setter.
      /// </summary>
      private double                _pdfCreationFileSize = 10;
      /// <summary>
      /// No initializer, so a new instance starts at _DecimalPlaces.Two, the member whose value is
      /// 0. It is stored from version 10 on.
      /// </summary>
      private _DecimalPlaces        _lineDecimalPlaces;
      /// <summary>
      /// Dimension text size, default 0.25. It is stored from version 12 on.
      /// </summary>
      private double				 _lineDimensionSize = 0.25;
      /// <summary>
      /// Default Three, the member with value 3. It is stored from version 11 on.
      /// </summary>
      private _CountZeroToThree     _alertControlNumber = _CountZeroToThree.Three;
      /// <summary>
      /// Default 0.1. It is stored in every version, right after the PDF values, although its
      /// property is hidden from the grid.
      /// </summary>
      private double                _dwgMinimalZ = 0.1;
      /// <summary>
      /// Point symbol diameter, default 0.05. It is stored in every version and also read through
      /// IF_GetPointDataDiameter.
      /// </summary>
      private double                _pointDataDiameter = 0.05;
      /// <summary>
      /// Point label size, default 0.15. It is stored in every version and also read through
      /// IF_GetPointDataTextSize.
      /// </summary>
      private double                _pointDataTextSize = 0.15;
      /// <summary>
      /// Default nein. It is the last value of the fallback layout, so it is present in every
      /// version.
      /// </summary>
      private InterfaceOptionsGlobal.YesNoDef _pointDataMoveAllowed = InterfaceOptionsGlobal.YesNoDef.nein;
      /// <summary>
      /// No initializer, so it starts at the zero value of YesNoDef. This flag and the next two are
      /// stored from version 2 on.
      /// </summary>
      private InterfaceOptionsGlobal.YesNoDef _pointDataTextName;
      private InterfaceOptionsGlobal.YesNoDef _pointDataTextHoehe = InterfaceOptionsGlobal.YesNoDef.nein;
      private InterfaceOptionsGlobal.YesNoDef _pointDataTextCode = InterfaceOptionsGlobal.YesNoDef.nein;
      /// <summary>
      /// The point style and coordinate flags both default to nein and are stored from version 4
      /// on.
      /// </summary>
      private InterfaceOptionsGlobal.YesNoDef _pointDataTextPointStyle = InterfaceOptionsGlobal.YesNoDef.nein;
      private InterfaceOptionsGlobal.YesNoDef _pointDataTextPointCoord = InterfaceOptionsGlobal.YesNoDef.nein;
      /// <summary>
      /// Default nein. It is stored only by versions 20 and 21, so loading any older file keeps the
      /// current value.
      /// </summary>
      private InterfaceOptionsGlobal.YesNoDef _pointDataTextLinkInfo = InterfaceOptionsGlobal.YesNoDef.nein;
      /// <summary>
      /// The triangle label and fill flags have no initializer, so both start at the zero value of
      /// YesNoDef. They are stored from version 3 on.
      /// </summary>
      private InterfaceOptionsGlobal.YesNoDef _triangleDataTextName;
      private InterfaceOptionsGlobal.YesNoDef _triangleDataFillTriangle;
      /// <summary>
      /// Triangle label size, default 0.15. It is stored from version 14 on, as the last value of
      /// that layout.
      /// </summary>
      private double                _triangleDataTextSize = 0.15;
      /// <summary>
      /// No initializer, so it starts at the zero value of YesNoDef. It is stored together with
      /// _showSaveWarningDelay from version 7 on.
      /// </summary>
      private InterfaceOptionsGlobal.YesNoDef _showSaveWarning;
      /// <summary>
      /// It appears in no branch of DefineSerializationData. Every new instance therefore starts at
      /// the zero value, and a load never changes it.
      /// </summary>
      private InterfaceOptionsGlobal.YesNoDef _drawLineVertices;
      /// <summary>
      /// Default nein. It is stored from version 15 on, as the final option value of the layouts
      /// for versions 15 to 17 and 21.
      /// </summary>
      private InterfaceOptionsGlobal.YesNoDef _plotDirectoryLocal = InterfaceOptionsGlobal.YesNoDef.nein;
      /// <summary>
      /// No initializer, so it starts at the zero member of _GraphicControlBackColor. It is stored
      /// from version 13 on and published by SaveChanges.
      /// </summary>
      private graphicDataSource._GraphicControlBackColor _backgroundColor;
      /// <summary>
      /// The transparency flag, default nein, and the percentage, default 50, are stored together
      /// from version 6 on. Both take effect only through SaveChanges.
      /// </summary>
      private InterfaceOptionsGlobal.YesNoDef _graphicUseTransparency = InterfaceOptionsGlobal.YesNoDef.nein;
      private double                _graphicTransparencyPercent = 50;
      /// <summary>
      /// Default 15. The raw value is kept as set, but ShowSaveWarningDelay never reports less than
      /// 1.
      /// </summary>
      private int                   _showSaveWarningDelay = 15;
      /// <summary>
      /// Default azimuth 300 and elevation 45, both stored from version 8 on. SaveChanges passes
      /// them with the contrast to SetShadedTriangleLightVector.
      /// </summary>
      private double                _shadedViewAzimuth = 300;
      private double                _shadedViewElevation = 45;
      /// <summary>
      /// Default 1. Only version 21 stores it, so loading any version 20 or older file keeps the
      /// current contrast.
      /// </summary>
      private double                _shadedViewContrast = 1d;
      /// <summary>
      /// Default 1, stored from version 9 on. SaveChanges replaces any value of zero or below with
      /// 1 before publishing it.
      /// </summary>
      private double                _mouseWheelFactor = 1;

      /// <summary>
      /// Registers the instance globally and sets the starting company prefix. No other field is
      /// touched here, so every other option keeps its initializer value.
      /// </summary>
      public baseModuleOptions()
      {
         // Each construction overwrites the global reference, so the instance created last is the
         // one InterfaceOptionsGlobal.Instance points to. Creating a temporary instance replaces
         // the active options object there.
         InterfaceOptionsGlobal.Instance = this;
         // Assigned after registration, through the setter. A later load of a version 16 or newer
         // file replaces it; older files keep this value.
         CompanyPrefix = "garvotor";
      }

      [Category("Ausgabe")]
      [Description("Steuert den Standardpräfix der vor den Namen einiger automatisch generierten Attributen gesetzt wird")]
      [DisplayName("Firmen-Präfix für Attribute")]
      public string CompanyPrefix
      {
         // ReSharper disable once UnusedMember.Global
         get => _companyPrefix;
         // A null assignment is stored as the empty string, so the property never holds null after
         // a set. The serializer passes the field by ref and does not go through this check.
         set => _companyPrefix = value ?? string.Empty;
      }

      /// <summary>
      /// The body is empty, so a call through IModuleOptions leaves every option unchanged.
      /// </summary>
      public void RefreshModuleData()
      {
      }

      /// <summary>
      /// Builds the path from the user configuration directory and OPTIONS_FILE_NAME, then hands
      /// this entire object to a new SerializationTool to write. It always targets the same file
      /// that LoadFromDefault reads.
      /// </summary>
      public void SaveAsDefault()
      {
         var fileName = Path.Combine(WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);
         bool ret = new SerializationTool().WriteToFile(this, fileName);
      }

      /// <summary>
      /// Reads into this existing instance rather than returning a new one. Any field that the read
      /// does not assign therefore keeps the value it had before the call.
      /// </summary>
      public void LoadFromDefault()
      {
         var fileName = Path.Combine(WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);

         bool ret = new SerializationTool().ReadFromFile(this, fileName, true, false);
      }

      /// <summary>
      /// Returns the identity held in _internalReferenceID. From version 17 on, the same object is
      /// also the first item passed to the serialization callback.
      /// </summary>
      public GUIDReferenceID GetID()
      {
         return _internalReferenceID;
      }

      /// <summary>
      /// One method serves both writing and reading. Each cb call is given a field, either by ref
      /// or by value with the returned value stored back, so the same sequence can emit the current
      /// values or replace them. SerializationVersion selects exactly one branch, and each branch
      /// lists fields in the order that version stores them. A new field therefore needs a new
      /// version number and a new top branch, with every older branch left unchanged so existing
      /// files still line up.
      /// </summary>
      public void DefineSerializationData(SerializationCallback cb)
      {
         // 21 is the newest layout handled below. Any SerializationVersion outside 2 to 21,
         // including values above 21, falls through to the final else branch with its seven-value
         // layout.
         cb.HandleVersion(21);
         if (cb.SerializationVersion == 21)
         {
            // In versions 17 to 21 the identity object comes first, before any option value. The
            // returned interface is stored in si.
            SerializationInterface si = cb.AddObject(_internalReferenceID);
            // The company prefix follows the identity in versions 17 to 21. In version 16 it is
            // the first item.
            cb.AddString(ref _companyPrefix);
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            // Enums cross the callback as int: the field is cast to int on the way in, and the
            // returned int is cast back. The stored number therefore identifies the choice.
            // Renumbering a member changes how saved files are read, and an out-of-range int still
            // lands in the field unchecked.
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            // Present from version 19 on, between the import mode and the DWG height. Moving it
            // would shift every later value in the stream.
            cb.AddDouble(ref _pdfCreationFileSize);
            cb.AddDouble(ref _dwgMinimalZ);

            // Point symbol size and label size, followed by the move flag. This trio appears in
            // every layout, in this order.
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            // The LinkInfo flag exists only in versions 20 and 21, directly after the coordinate
            // flag.
            _pointDataTextLinkInfo = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextLinkInfo);

            // The triangle label and fill flags have been stored together since version 3, always
            // after the point flags.
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
                        
            // The save-warning flag and its delay were added together in version 7. The delay is
            // written raw, so a stored 0 or negative number survives a round trip.
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            // The transparency flag and percentage were added in version 6. In every layout they
            // come after the save-warning pair, although the pair was added later.
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            // Contrast is the only value that separates version 21 from version 20. It sits
            // between the shading elevation and the mouse-wheel factor.
            cb.AddDouble(ref _shadedViewContrast);

            // From here the order no longer follows the field declarations. The mouse-wheel
            // factor, decimal places, alert count, dimension size, background colour and triangle
            // label size were appended one per version, from 9 to 14.
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
            // The background colour enum is cast like the others. The number stored depends on the
            // declaration order of _GraphicControlBackColor.
            _backgroundColor = (graphicDataSource._GraphicControlBackColor)cb.AddEnum((int)_backgroundColor);
            cb.AddDouble(ref _triangleDataTextSize);

            // The last item of version 21. Unlike versions 18 to 20, no trailing string follows
            // it.
            _plotDirectoryLocal = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_plotDirectoryLocal);
         }
         else if (cb.SerializationVersion == 20)
         {
            // Version 20 is the version 21 layout without the contrast value, which therefore
            // keeps its current value on read, plus a trailing string slot at the end.
            SerializationInterface si = cb.AddObject(_internalReferenceID);
            cb.AddString(ref _companyPrefix);
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _pdfCreationFileSize);
            cb.AddDouble(ref _dwgMinimalZ);

            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _pointDataTextLinkInfo = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextLinkInfo);

            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
                        
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);

            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
            _backgroundColor = (graphicDataSource._GraphicControlBackColor)cb.AddEnum((int)_backgroundColor);
            cb.AddDouble(ref _triangleDataTextSize);

            _plotDirectoryLocal = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_plotDirectoryLocal);
            // The trailing string of versions 18 to 20 goes into a local that no field receives.
            // It is still passed to the callback, so that the number and order of items match what
            // these versions hold.
            string dummy = string.Empty;
            cb.AddString(ref dummy);
         }
         else if (cb.SerializationVersion == 19)
         {
            // Version 19 is version 20 without the LinkInfo flag. On read that flag keeps its
            // current value, initially nein.
            SerializationInterface si = cb.AddObject(_internalReferenceID);
            cb.AddString(ref _companyPrefix);
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            // The PDF creation file size appears here for the first time, in the same position it
            // keeps in versions 20 and 21.
            cb.AddDouble(ref _pdfCreationFileSize);
            cb.AddDouble(ref _dwgMinimalZ);

            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);

            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
                        
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);

            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
            _backgroundColor = (graphicDataSource._GraphicControlBackColor)cb.AddEnum((int)_backgroundColor);
            cb.AddDouble(ref _triangleDataTextSize);

            _plotDirectoryLocal = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_plotDirectoryLocal);
            string dummy = string.Empty;
            cb.AddString(ref dummy);
         }
         else if (cb.SerializationVersion == 18)
         {
            // Version 18 is version 19 without the PDF creation file size. On read that field
            // keeps its current value, initially 10, because no item is offered for it.
            SerializationInterface si = cb.AddObject(_internalReferenceID);
            cb.AddString(ref _companyPrefix);
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
            _backgroundColor = (graphicDataSource._GraphicControlBackColor)cb.AddEnum((int)_backgroundColor);
            cb.AddDouble(ref _triangleDataTextSize);

            _plotDirectoryLocal = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_plotDirectoryLocal);
            // Version 18 is the first layout with the trailing string slot. Its value is discarded
            // like the later ones.
            string dummy = string.Empty;
            cb.AddString(ref dummy);
         }
         else if (cb.SerializationVersion == 17)
         {
            // Version 17 is version 18 without the trailing string. It is the earliest layout that
            // begins with the identity object.
            SerializationInterface si = cb.AddObject(_internalReferenceID);
            cb.AddString(ref _companyPrefix);
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
            _backgroundColor = (graphicDataSource._GraphicControlBackColor)cb.AddEnum((int)_backgroundColor);
            cb.AddDouble(ref _triangleDataTextSize);

            _plotDirectoryLocal = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_plotDirectoryLocal);
         }
         else if (cb.SerializationVersion == 16)
         {
            // Version 16 has no identity object, so the company prefix is the first item.
            // _internalReferenceID stays as it was before the read.
            cb.AddString(ref _companyPrefix);
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
            _backgroundColor = (graphicDataSource._GraphicControlBackColor)cb.AddEnum((int)_backgroundColor);
            cb.AddDouble(ref _triangleDataTextSize);

            _plotDirectoryLocal = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_plotDirectoryLocal);
         }
         else if (cb.SerializationVersion == 15)
         {
            // Version 15 has no company prefix. Reading it keeps the prefix set by the
            // constructor, and the layout starts with the PDF pixel limit.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
            _backgroundColor = (graphicDataSource._GraphicControlBackColor)cb.AddEnum((int)_backgroundColor);
            cb.AddDouble(ref _triangleDataTextSize);

            _plotDirectoryLocal = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_plotDirectoryLocal);
         }
         else if (cb.SerializationVersion == 14)
         {
            // Version 14 ends with the triangle label size. It lacks the plot directory flag,
            // which keeps its default of nein on read.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
            _backgroundColor = (graphicDataSource._GraphicControlBackColor)cb.AddEnum((int)_backgroundColor);
            cb.AddDouble(ref _triangleDataTextSize);
         }
         else if (cb.SerializationVersion == 13)
         {
            // Version 13 ends with the background colour. It lacks the triangle label size, which
            // stays at 0.15 unless changed earlier.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
            _backgroundColor = (graphicDataSource._GraphicControlBackColor)cb.AddEnum((int)_backgroundColor);
         }
         else if (cb.SerializationVersion == 12)
         {
            // Version 12 ends with the dimension text size. The background colour keeps its
            // current value on read.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
            cb.AddDouble(ref _lineDimensionSize);
         }
         else if (cb.SerializationVersion == 11)
         {
            // Version 11 ends with the alert count. The dimension size keeps its current value,
            // initially 0.25.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
            _alertControlNumber = (_CountZeroToThree)cb.AddEnum((int)_alertControlNumber);
         }
         else if (cb.SerializationVersion == 10)
         {
            // Version 10 ends with the decimal places. The alert count keeps its current value,
            // initially Three.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
            _lineDecimalPlaces = (_DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
         }
         else if (cb.SerializationVersion == 9)
         {
            // Version 9 ends with the mouse-wheel factor. The decimal places keep their current
            // value, initially Two.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
            cb.AddDouble(ref _mouseWheelFactor);
         }
         else if (cb.SerializationVersion == 8)
         {
            // Version 8 ends with the shading elevation. The mouse-wheel factor stays at its
            // current value, initially 1.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
            cb.AddDouble(ref _shadedViewAzimuth);
            cb.AddDouble(ref _shadedViewElevation);
         }
         else if (cb.SerializationVersion == 7)
         {
            // Version 7 is the first layout with the save-warning pair. It ends with the
            // transparency percentage and has no shading values.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _showSaveWarning = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_showSaveWarning);
            cb.AddInt(ref _showSaveWarningDelay);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
         }
         else if (cb.SerializationVersion == 6)
         {
            // Version 6 has the transparency pair but no save-warning values, so the transparency
            // flag follows the triangle fill flag directly.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
            _graphicUseTransparency = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_graphicUseTransparency);
            cb.AddDouble(ref _graphicTransparencyPercent);
         }
         else if (cb.SerializationVersion == 5)
         {
            // Version 5 ends with the triangle fill flag. It is the first layout with the vector
            // cleanup threshold and count after the DPI value.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            cb.AddDouble(ref _pdfRemoveMaxLength);
            cb.AddInt(ref _pdfCleanMinCount);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
         }
         else if (cb.SerializationVersion == 4)
         {
            // Version 4 has no vector cleanup values, so the import mode follows the DPI value
            // directly. On read, 0.5 and 100000 stay in place.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _pointDataTextPointStyle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
            _pointDataTextPointCoord = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
         }
         else if (cb.SerializationVersion == 3)
         {
            // Version 3 has no point style or coordinate flags. The triangle flags follow the
            // point code flag directly.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
            _triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataTextName);
            _triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_triangleDataFillTriangle);
         }
         else if (cb.SerializationVersion == 2)
         {
            // Version 2 ends with the point name, height and code flags and stores no triangle
            // flags.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
            _pointDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextName);
            _pointDataTextHoehe = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
            _pointDataTextCode = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataTextCode);
         }
         else
         {
            // Any other version number, such as 1, 0, a negative number or one above 21, uses this
            // seven-value layout. Every field not listed keeps its current value.
            cb.AddDouble(ref _pdfMaxPixel);
            cb.AddDouble(ref _pdfMaxDPI);
            _pdfImportMode = (PDFImportModeDef)cb.AddEnum((int)_pdfImportMode);
            cb.AddDouble(ref _dwgMinimalZ);
            cb.AddDouble(ref _pointDataDiameter);
            cb.AddDouble(ref _pointDataTextSize);
            _pointDataMoveAllowed = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)_pointDataMoveAllowed);
         }

         // Runs after every branch, whether the callback was writing or reading, so freshly loaded
         // values reach the graphics layer at once. Any exception thrown by SaveChanges is caught
         // and discarded here, so it does not propagate to the caller of DefineSerializationData.
         try
         {
            SaveChanges();  //put settings in place
         }
         catch
         {
         }
      }

      /// <summary>
      /// Stored without a range check, so zero or negative values are accepted. It is serialized in
      /// every version.
      /// </summary>
      [Category("PDF-Import")]
      [Description("maximale Größe Bitmap in Pixel")]
      [DisplayName("maximale Pixelbreite/höhe")]
      public double PdfMaxPixel
      {
         // ReSharper disable once UnusedMember.Global
         get => _pdfMaxPixel;
         set => _pdfMaxPixel = value;
      }

      /// <summary>
      /// No range check on the DPI value. Default 360, serialized in every version.
      /// </summary>
      [Category("PDF-Import")]
      [Description("die maximale DPI-Größe")]
      [DisplayName("maximale DPI-Größe")]
      public double PdfMaxDPI
      {
         // ReSharper disable once UnusedMember.Global
         get => _pdfMaxDPI;
         set => _pdfMaxDPI = value;
      }

      /// <summary>
      /// Accepts any value of the enum type, and a load can place an int that matches neither
      /// member into the field through the cast in DefineSerializationData.
      /// </summary>
      [Category("PDF-Import")]
      [Description("Ausführung des Importes")]
      [DisplayName("Importmodus")]
      public PDFImportModeDef PdfImportMode
      {
         // ReSharper disable once UnusedMember.Global
         get => _pdfImportMode;
         set => _pdfImportMode = value;
      }

      /// <summary>
      /// No check that the length is positive. Default 0.5, stored from version 5 on.
      /// </summary>
      [Category("PDF-Import")]
      [Description("löschen von Vektoren kleiner als")]
      [DisplayName("Mindestlänge Vektoren")]
      public double PdfRemoveMaxLength
      {
         // ReSharper disable once UnusedMember.Global
         get => _pdfRemoveMaxLength;
         set => _pdfRemoveMaxLength = value;
      }

      /// <summary>
      /// Int threshold, default 100000. Negative values are accepted as given.
      /// </summary>
      [Category("PDF-Import")]
      [Description("Vektoren bereinigen ab Anzahl von")]
      [DisplayName("Vektoren bereinigen ab Anzahl von")]
      public int PdfCleanMinCount
      {
         // ReSharper disable once UnusedMember.Global
         get => _pdfCleanMinCount;
         set => _pdfCleanMinCount = value;
      }

      /// <summary>
      /// The only setter in this class that limits its input, to the range 1 to 500. It limits only
      /// values set through the property, not values loaded by DefineSerializationData.
      /// </summary>
      [Category("PDF-Export/Drucken")]
      [Description("Diese Einstellung ist nur relevant, wenn Sie mit Luftbilddaten, großen Bilddateien oder PDF-Hintergrundplänen arbeiten!")]
      [DisplayName("Dateigröße bei PDF-Erzeugung mit Bitmaps (1-500 MB)")]
      public double PdfCreationFileSize
      {
         // ReSharper disable once UnusedMember.Global
         get
         {
            return _pdfCreationFileSize;
         }
         set
         {
            // Example: 0.5 becomes 1, 750 becomes 500, and 42 stays 42. NaN fails both comparisons
            // and is stored unchanged.
            if (value < 1)
               value = 1;
            else if (value > 500)
               value = 500;
            _pdfCreationFileSize = value;
         }
      }

      /// <summary>
      /// Browsable(false) hides the value from the property grid, while DefineSerializationData
      /// still stores it in every version.
      /// </summary>
      [Category("DWG/DXF-Import")]
      [Description("minimal zulässige Z-Höhe")]
      [DisplayName("Mindesthöhe Z")]
      [Browsable(false)]
      public double DwgMinimalZ
      {
         // ReSharper disable once UnusedMember.Global
         get => _dwgMinimalZ;
         set => _dwgMinimalZ = value;
      }

      /// <summary>
      /// Also read and written through IF_GetPlotDirectoryLocal and IF_SetPlotDirectoryLocal.
      /// Stored from version 15 on, default nein.
      /// </summary>
      [Category("Plotten")]
      [Description("gedruckte Pläne werden in das lokale Projekt oder nur temporär gespeichert")]
      [DisplayName("Planausgabe lokal")]
      public InterfaceOptionsGlobal.YesNoDef PlotDirectoryLocal
      {
         // ReSharper disable once UnusedMember.Global
         get
         {
            return _plotDirectoryLocal;
         }
         set
         {
            _plotDirectoryLocal = value;
         }
      }

      /// <summary>
      /// Returned through IF_GetPointDataDiameter. Default 0.05, no range check.
      /// </summary>
      [Category("Punktspeicher")]
      [Description("der Durchmesser der Punkte")]
      [DisplayName("Durchmesser")]
      public double PointDataDiameter
      {
         get
         {
            return _pointDataDiameter;
         }
         set
         {
            _pointDataDiameter = value;
         }
      }

      /// <summary>
      /// Returned through IF_GetPointDataTextSize. Default 0.15, no range check.
      /// </summary>
      [Category("Punktspeicher")]
      [Description("die Textgröße der Punkte")]
      [DisplayName("Textgröße")]
      public double PointDataTextSize
      {
         // ReSharper disable once UnusedMember.Global
         get
         {
            return _pointDataTextSize;
         }
         set
         {
            _pointDataTextSize = value;
         }
      }

      /// <summary>
      /// Mirrored by IF_GetPointDataMoveAllowed and IF_SetPointDataMoveAllowed. Default nein.
      /// </summary>
      [Category("Punktspeicher")]
      [Description("verschieben von Punkten erlauben")]
      [DisplayName("Punkte verschieben")]
      public InterfaceOptionsGlobal.YesNoDef PointDataMoveAllowed
      {
         // ReSharper disable once UnusedMember.Global
         get
         {
            return _pointDataMoveAllowed;
         }
         set
         {
            _pointDataMoveAllowed = value;
         }
      }

      /// <summary>
      /// Only two choices: Two, stored as 0, and Three, stored as 1. The field's zero default makes
      /// Two the starting value.
      /// </summary>
      [Category("Linienspeicher")]
      [Description("die Anzahl der Nachkommastellen der Bemaßung (wirkt sich auch auf easyVL aus)")]
      [DisplayName("Bemaßung Nachkommastellen")]
      public _DecimalPlaces LineDecimalPlaces
      {
         get => _lineDecimalPlaces;

         // ReSharper disable once UnusedMember.Global
         set => _lineDecimalPlaces = value;
      }

      /// <summary>
      /// Default 0.25, stored from version 12 on. Zero or negative sizes are accepted.
      /// </summary>
      [Category("Linienspeicher")]
      [Description("die Schriftgröße der Bemaßung (wirkt sich auch auf easyVL aus)")]
      [DisplayName("Bemaßung Schriftgröße")]
      public double LineDimensionSize
      {
         get => _lineDimensionSize;

         // ReSharper disable once UnusedMember.Global
         set => _lineDimensionSize = value;
      }

      /// <summary>
      /// The five display flags from here to PointDataTextLinkInfo each have a matching IF_ getter
      /// and setter pair. A change made through either route alters only the field, and nothing in
      /// this class redraws points.
      /// </summary>
      [Category("Punktanzeige")]
      [Description("Anzeige Punktname")]
      [DisplayName("Punktname")]
      public InterfaceOptionsGlobal.YesNoDef PointDataTextName
      {
         // ReSharper disable once UnusedMember.Global
         get => _pointDataTextName;
         set => _pointDataTextName = value;
      }

      /// <summary>
      /// Default nein, stored from version 2 on.
      /// </summary>
      [Category("Punktanzeige")]
      [Description("Anzeige Punkthöhe")]
      [DisplayName("Punkthöhe")]
      public InterfaceOptionsGlobal.YesNoDef PointDataTextHoehe
      {
         // ReSharper disable once UnusedMember.Global
         get => _pointDataTextHoehe;
         set => _pointDataTextHoehe = value;
      }

      /// <summary>
      /// Default nein, stored from version 2 on.
      /// </summary>
      [Category("Punktanzeige")]
      [Description("Anzeige Punktcode")]
      [DisplayName("Punktcode")]
      public InterfaceOptionsGlobal.YesNoDef PointDataTextCode
      {
         // ReSharper disable once UnusedMember.Global
         get => _pointDataTextCode;
         set => _pointDataTextCode = value;
      }

      /// <summary>
      /// Default nein, stored from version 4 on.
      /// </summary>
      [Category("Punktanzeige")]
      [Description("Anzeige Punktstil")]
      [DisplayName("Punktstil")]
      public InterfaceOptionsGlobal.YesNoDef PointDataTextPointStyle
      {
         // ReSharper disable once UnusedMember.Global
         get => _pointDataTextPointStyle;
         set => _pointDataTextPointStyle = value;
      }

      /// <summary>
      /// Default nein, stored from version 4 on.
      /// </summary>
      [Category("Punktanzeige")]
      [Description("Anzeige Punktkoordinaten")]
      [DisplayName("Koordinaten")]
      public InterfaceOptionsGlobal.YesNoDef PointDataTextPointCoord
      {
         // ReSharper disable once UnusedMember.Global
         get => _pointDataTextPointCoord;
         set => _pointDataTextPointCoord = value;
      }

      /// <summary>
      /// Default nein. It is persisted only by the version 20 and 21 layouts.
      /// </summary>
      [Category("Punktanzeige")]
      [Description("Anzeige Linkinformation")]
      [DisplayName("Linkinfo")]
      public InterfaceOptionsGlobal.YesNoDef PointDataTextLinkInfo
      {
         // ReSharper disable once UnusedMember.Global
         get => _pointDataTextLinkInfo;
         set => _pointDataTextLinkInfo = value;
      }

      /// <summary>
      /// Hidden from the grid but stored from version 3 on. It starts at the zero value of
      /// YesNoDef.
      /// </summary>
      [Category("Dreieckanzeige")]
      [Description("Anzeige Dreiecksname")]
      [DisplayName("Dreieckname")]
      [Browsable(false)]
      public InterfaceOptionsGlobal.YesNoDef TriangleDataTextName
      {
         // ReSharper disable once UnusedMember.Global
         get => _triangleDataTextName;
         set => _triangleDataTextName = value;
      }

      /// <summary>
      /// Hidden from the grid. IF_GetDisplayTriangleDataFillTriangle reads it through this
      /// property.
      /// </summary>
      [Category("Dreieckanzeige")]
      [Description("Dreieck farbig ausfüllen")]
      [DisplayName("Dreieckfüllmodus")]
      [Browsable(false)]
      public InterfaceOptionsGlobal.YesNoDef TriangleDataFillTriangle
      {
         // ReSharper disable once UnusedMember.Global
         get => _triangleDataFillTriangle;
         set => _triangleDataFillTriangle = value;
      }

      /// <summary>
      /// Hidden from the grid. Default 0.15, stored from version 14 on.
      /// </summary>
      [Category("Dreieckanzeige")]
      [Description("Textgröße der Dreiecksbeschriftung")]
      [DisplayName("Dreiecksbeschriftungsgröße")]
      [Browsable(false)]
      public double TriangleDataTextSize
      {
         // ReSharper disable once UnusedMember.Global
         get => _triangleDataTextSize;
         set => _triangleDataTextSize = value;
      }

      /// <summary>
      /// No initializer on the field, so it starts at the zero value of YesNoDef. Stored with the
      /// delay from version 7 on.
      /// </summary>
      [Category("Speicherung Plan")]
      [Description("Speicherwarnung nach Inaktivität anzeigen")]
      [DisplayName("verwende Speicherwarnung")]
      public InterfaceOptionsGlobal.YesNoDef ShowSaveWarning
      {
         // ReSharper disable once UnusedMember.Global
         get => _showSaveWarning;
         set => _showSaveWarning = value;
      }

      /// <summary>
      /// The getter limits the reported value, but the setter does not, so the field and the stored
      /// file can hold 0 or negative numbers.
      /// </summary>
      [Category("Speicherung Plan")]
      [Description("Zeit bis zur Speicherwarnung (in Minuten)")]
      [DisplayName("Zeit Speicherwarnung")]
      public int ShowSaveWarningDelay
      {
         // Example: a stored 0 or -5 reads back as 1, and a stored 15 reads back as 15.
         get => (_showSaveWarningDelay <= 0) ? 1 : _showSaveWarningDelay;
         set => _showSaveWarningDelay = value;
      }

      /// <summary>
      /// Four choices, 0 to 3, default Three. Stored from version 11 on.
      /// </summary>
      [Category("Meldungen")]
      [Description("die maximale Anzahl an Meldungen die gleichzeitig angezeigt werden können)")]
      [DisplayName("max. Anzahl Meldungen")]
      public _CountZeroToThree AlertControlNumber
      {
         // ReSharper disable once UnusedMember.Global
         get => _alertControlNumber;
         set => _alertControlNumber = value;
      }

      /// <summary>
      /// Only the value ja enables global transparency in SaveChanges; nein or any other stored
      /// number disables it. The change reaches graphicDataSource only when SaveChanges runs.
      /// </summary>
      [Category("Grafikanzeige")]
      [Description("Flächen transparent darstellen")]
      [DisplayName("verwende Transparenz")]
      public InterfaceOptionsGlobal.YesNoDef GraphicUseTransparency
      {
         // ReSharper disable once UnusedMember.Global
         get => _graphicUseTransparency;
         set => _graphicUseTransparency = value;
      }

      /// <summary>
      /// Passed unchanged to graphicDataSource by SaveChanges. This class applies no limit to 0 to
      /// 100.
      /// </summary>
      [Category("Grafikanzeige")]
      [Description("Transparenzwert in Prozent (100=durchsichtig)")]
      [DisplayName("Transparenz Prozent")]
      public double GraphicTransparencyPercent
      {
         // ReSharper disable once UnusedMember.Global
         get => _graphicTransparencyPercent;
         set => _graphicTransparencyPercent = value;
      }

      /// <summary>
      /// Hidden, and absent from every serialization branch. It starts at its zero value in each
      /// new instance and is unaffected by loads.
      /// </summary>
      [Category("Grafikanzeige")]
      [Description("Linien-Vertices in der Grafik fangbar schalten")]
      [DisplayName("Linien-Vertices fangen")]
      [Browsable(false)]
      public InterfaceOptionsGlobal.YesNoDef DrawLineVertices
      {
         // ReSharper disable once UnusedMember.Global
         get => _drawLineVertices;
         set => _drawLineVertices = value;
      }

      /// <summary>
      /// Default 300. The property name differs from its field, _shadedViewAzimuth. SaveChanges
      /// passes the value as the first argument of SetShadedTriangleLightVector.
      /// </summary>
      [Category("Grafikanzeige")]
      [Description("Schattierte Ansicht Azimut")]
      [DisplayName("Azimut")]
      public double TriangleDataShadedAzimuth
      {
         // ReSharper disable once UnusedMember.Global
         get => _shadedViewAzimuth;
         set => _shadedViewAzimuth = value;
      }

      /// <summary>
      /// Default 45, the second argument of SetShadedTriangleLightVector. Stored from version 8 on.
      /// </summary>
      [Category("Grafikanzeige")]
      [Description("Schattierte Ansicht Elevation")]
      [DisplayName("Elevation")]
      public double TriangleDataShadedElevation
      {
         // ReSharper disable once UnusedMember.Global
         get => _shadedViewElevation;
         set => _shadedViewElevation = value;
      }

      /// <summary>
      /// Default 1, the third argument of SetShadedTriangleLightVector. Stored only by version 21.
      /// </summary>
      [Category("Grafikanzeige")]
      [Description("Schattierte Ansicht Kontrast")]
      [DisplayName("Kontrast")]
      public double TriangleDataShadedContrast
      {
         // ReSharper disable once UnusedMember.Global
         get => _shadedViewContrast;
         set => _shadedViewContrast = value;
      }

      /// <summary>
      /// Assigned to graphicDataSource.GraphicControlBackColor by SaveChanges. Setting the property
      /// alone does not change the graphics window.
      /// </summary>
      [Category("Grafikanzeige")]
      [Description("Hintergrundfarbe Grafikfenster")]
      [DisplayName("Hintergrundfarbe Grafikfenster")]
      public graphicDataSource._GraphicControlBackColor BackgroundColor
      {
         // ReSharper disable once UnusedMember.Global
         get => _backgroundColor;
         set => _backgroundColor = value;
      }

      /// <summary>
      /// Any value can be set here. SaveChanges turns zero or negative factors into 1 before
      /// publishing.
      /// </summary>
      [Category("Bedienung")]
      [Description("Geschwindigkeit Mausrad (>1 schneller, <1 langsamer)")]
      [DisplayName("Mausradfaktor")]
      public double MouseWheelFactor
      {
         // ReSharper disable once UnusedMember.Global
         get => _mouseWheelFactor;
         set => _mouseWheelFactor = value;
      }

      /// <summary>
      /// Publishes transparency, background colour, shading and mouse-wheel speed to static members
      /// of other classes. Property setters do not do this themselves, so a change takes effect
      /// only after this method runs, either when called directly or at the end of
      /// DefineSerializationData.
      /// </summary>
      public override void SaveChanges()
      {
         // Maps the flag to a bool: ja gives true, and every other value gives false.
         if (_graphicUseTransparency == InterfaceOptionsGlobal.YesNoDef.ja)
            graphicDataSource.FlagUseGlobalTransparency = true;
         else
            graphicDataSource.FlagUseGlobalTransparency = false;
         // The percentage goes across as is, even outside 0 to 100.
         graphicDataSource.GlobalTransparencyValuePercent = _graphicTransparencyPercent;
         graphicDataSource.GraphicControlBackColor = _backgroundColor;
         // Azimuth, elevation and contrast always go together in this argument order. A version 20
         // or older file therefore still sends the current contrast, initially 1.
         localDisplayListImplementation.SetShadedTriangleLightVector(_shadedViewAzimuth, _shadedViewElevation, _shadedViewContrast);
         // Example: 0 or -0.5 becomes 1, and 2.5 is kept. The corrected value is written back into
         // the field, so a later save stores 1. NaN passes this test and is published unchanged.
         if (_mouseWheelFactor <= 0)
            _mouseWheelFactor = 1;
         graphicDataSource.GlobalMouseWheelFactor = _mouseWheelFactor;
      }

      /// <summary>
      /// The IF_ methods below go through the public properties rather than the fields. Any logic
      /// later added to a property getter or setter therefore also applies to these calls.
      /// </summary>
      public InterfaceOptionsGlobal.YesNoDef IF_GetDisplayTriangleDataFillTriangle()
      {
         return TriangleDataFillTriangle;
      }

      /// <summary>
      /// Returns the point label size through the property, default 0.15.
      /// </summary>
      public double IF_GetPointDataTextSize()
      {
         return PointDataTextSize;
      }

      public double IF_GetPointDataDiameter()
      {
         return PointDataDiameter;
      }

      /// <summary>
      /// Returns the name flag through PointDataTextName, so the result matches the property grid.
      /// </summary>
      public InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextName()
      {
         return PointDataTextName;
      }

      /// <summary>
      /// Stores the flag through the property. Nothing is persisted until the next save.
      /// </summary>
      public void IF_SetDisplayPointDataTextName(InterfaceOptionsGlobal.YesNoDef flag)
      {
         PointDataTextName = flag;
      }

      /// <summary>
      /// Reads the height flag through its property.
      /// </summary>
      public InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextHoehe()
      {
         return PointDataTextHoehe;
      }

      /// <summary>
      /// Writes the height flag through its property, with no other effect.
      /// </summary>
      public void IF_SetDisplayPointDataTextHoehe(InterfaceOptionsGlobal.YesNoDef flag)
      {
         PointDataTextHoehe = flag;
      }

      /// <summary>
      /// Reads the code flag through its property.
      /// </summary>
      public InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextCode()
      {
         return PointDataTextCode;
      }

      /// <summary>
      /// Writes the code flag through its property.
      /// </summary>
      public void IF_SetDisplayPointDataTextCode(InterfaceOptionsGlobal.YesNoDef flag)
      {
         PointDataTextCode = flag;
      }

      /// <summary>
      /// Reads the point style flag through its property.
      /// </summary>
      public InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextPointStyle()
      {
         return PointDataTextPointStyle;
      }

      /// <summary>
      /// Writes the point style flag through its property.
      /// </summary>
      public void IF_SetDisplayPointDataTextPointStyle(InterfaceOptionsGlobal.YesNoDef flag)
      {
         PointDataTextPointStyle = flag;
      }

      /// <summary>
      /// Reads the coordinate flag through its property.
      /// </summary>
      public InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextPointCoord()
      {
         return PointDataTextPointCoord;
      }

      /// <summary>
      /// Writes the coordinate flag through its property.
      /// </summary>
      public void IF_SetDisplayPointDataTextPointCoord(InterfaceOptionsGlobal.YesNoDef flag)
      {
         PointDataTextPointCoord = flag;
      }

      /// <summary>
      /// Reads the LinkInfo flag, which only the version 20 and 21 layouts persist.
      /// </summary>
      public InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextLinkInfo()
      {
         return PointDataTextLinkInfo;
      }

      /// <summary>
      /// Writes the LinkInfo flag. A save keeps it, because saving uses the version 21 layout.
      /// </summary>
      public void IF_SetDisplayPointDataTextLinkInfo(InterfaceOptionsGlobal.YesNoDef flag)
      {
         PointDataTextLinkInfo = flag;
      }

      /// <summary>
      /// Reads the move flag through its property.
      /// </summary>
      public InterfaceOptionsGlobal.YesNoDef IF_GetPointDataMoveAllowed()
      {
         return PointDataMoveAllowed;
      }

      /// <summary>
      /// Writes the move flag through its property.
      /// </summary>
      public void IF_SetPointDataMoveAllowed(InterfaceOptionsGlobal.YesNoDef flag)
      {
         PointDataMoveAllowed = flag;
      }

      /// <summary>
      /// Reads the plot directory flag through its property.
      /// </summary>
      public InterfaceOptionsGlobal.YesNoDef IF_GetPlotDirectoryLocal()
      {
         return PlotDirectoryLocal;
      }

      /// <summary>
      /// Writes the plot directory flag through its property.
      /// </summary>
      public void IF_SetPlotDirectoryLocal(InterfaceOptionsGlobal.YesNoDef flag)
      {
         PlotDirectoryLocal = flag;
      }

      /// <summary>
      /// Public fields with defaults 0.5 and 0.1. They are not serialized, so any change lasts only
      /// as long as this instance. As fields rather than properties, they do not appear in a
      /// property grid.
      /// </summary>
      public double PosflagTextSize = 0.5;
      public double PosflagTextLineWidth = 0.1;
      
      /// <summary>
      /// Returns the current value of the public field PosflagTextSize, default 0.5.
      /// </summary>
      public double IF_PosflagGetTextSize()
      {
         return PosflagTextSize;

      }
      /// <summary>
      /// Returns the current value of the public field PosflagTextLineWidth, default 0.1.
      /// </summary>
      public double IF_PosflagGetTextLineWidth()
      {
         return PosflagTextLineWidth;


      }

      /// <summary>
      /// The body is empty, so calling it changes no option in this class.
      /// </summary>
      public void IF_SetSkinCurrent()
      {

      }

      /// <summary>
      /// Stored as int by DefineSerializationData, so the explicit 0 for onlyBitmap and the implied
      /// 1 for BitmapAndVector are part of the saved format.
      /// </summary>
      [TypeConverter(typeof(SelroRo))]
      [Description("aus PDF zu übernehmende Daten")]
      public enum PDFImportModeDef
      {
         [Description("nur Bitmap")] onlyBitmap = 0,
         [Description("Bitmap und Vektoren")] BitmapAndVector,
      }

      /// <summary>
      /// Members map in order to 0 through 3. AlertControlNumber uses this type, with Three as its
      /// default.
      /// </summary>
      [TypeConverter(typeof(SelroRo))]
      [Description("Anzahl Nachkommastellen")]
      public enum _CountZeroToThree
      {
         [Description("0")] Zero = 0,
         [Description("1")] One,
         [Description("2")] Two,
         [Description("3")] Three
      }

      /// <summary>
      /// The numeric value is not the digit count: Two is 0 and Three is 1. Casting this enum to
      /// int does not give the number of decimal places.
      /// </summary>
      [TypeConverter(typeof(SelroRo))]
      [Description("Anzahl Nachkommastellen")]
      public enum _DecimalPlaces
      {
         [Description("2")] Two = 0,
         [Description("3")] Three
      }
   }
}
// ReSharper restore InconsistentNaming
