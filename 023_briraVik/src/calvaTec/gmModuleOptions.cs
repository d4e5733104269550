/*
 * Holds the settings of the module listed in the options tree as "Tiefbau". These cover label
 * sizes and widths, the text background, position-flag display choices, decimal places,
 * triangulation and stationed-measurement drawing values, area calculation modes and volume-object
 * creation. A property grid edits them through categorised public properties, which read and write
 * private fields directly. DefineSerializationData moves the same fields to and from a versioned
 * record, which SaveAsDefault writes to one file in the user configuration folder and
 * LoadFromDefault reads back. SaveChanges pushes the label settings onto every simple info text in
 * the module's node tree, and both SaveChanges and each serialization pass copy the label text
 * size and line width into the base module's internal options.
 */
using ixderen;
using torvaRel;
using callator;
using solsaBex;
using calvaTec.DataStructures;
using lorlaZa;
using telsaLor;
using caldero;
using fennoNor;
using WelvaNix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace calvaTec
{
    /// <summary>
    /// One instance acts as the options node: the node interfaces give its tree name, description,
    /// icon, sort key and visibility, the data-source and refresh interfaces route to
    /// gmModuleInterface._Instance, and IGlobalChangeable lets transfer tools write changed values
    /// into it.
    /// </summary>
    [DefaultProperty("")]
    public class gmModuleOptions : graphicInteractivePropertyDataBase, InterfaceReferenceGUID,
        SerializationInterface, garvotor_interface_node_displayname,
                                       garvotor_interface_node_displaydescription,
                                       INodeCheckVisibility,
                                       garvotor_interface_node_sortEnabled,
                                       garvotor_interface_node_iconname, garvotor_interface_nodeGetConnectedDataSourceModule, garvotor_interface_RefreshGraphicOwnImplementation, garvotor_interface_RefreshGraphicCalledByModule, IPropertyCustomEditorContainer, IGlobalChangeable, IModuleOptions
    {
        /// <summary>
        /// Joined to the user configuration folder by both SaveAsDefault and LoadFromDefault, so
        /// the two always address the same file.
        /// </summary>
        private const string OPTIONS_FILE_NAME = "gmOptions.cfg";

        #region Optionen

        /// <summary>
        /// Identifier returned by GetID; only records of version 15 and 16 carry it, so older
        /// records leave this freshly created instance as it is.
        /// </summary>
        private readonly GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

        /// <summary>
        /// Label defaults are text size 0.5 and reference-line width 0.01; ApplyGMModulOption
        /// copies exactly these two onto each info text, and SavePosflagInformationInBaseOptions
        /// mirrors them into the base module options.
        /// </summary>
        private double _areaTextSize = 0.5;
        private double _areaTextLineWidth = 0.01;

        /// <summary>
        /// Only DisplayOption.Yes turns the text background on in ApplyGMModulOption; any other
        /// value removes it.
        /// </summary>
        private DisplayOption _displayBackgroundForText = DisplayOption.No;

        /// <summary>
        /// Starts as gray; if it is Color.Empty after reading, the read-mode fix-up replaces it
        /// with white.
        /// </summary>
        private Color _textBackgroundColor = Color.Gray;

        /// <summary>
        /// Has no initializer, so it is 0.0 until set or read; records handled by the final
        /// fallback branch do not carry it.
        /// </summary>
        private double _standardLineWidth;

        /// <summary>
        /// Read from version 7 onward, but from version 8 on the read value is overwritten with
        /// Yes; SaveChanges turns it into the global info-text drawing flag.
        /// </summary>
        private gmObjectBase.DisplayPosflagDef _displayPosFlag;
        private gmObjectBase.AreaCalculationModeDef _areamode;

        /// <summary>
        /// Line-area definition and calculation mode; only records of version 11 and later carry
        /// them, and older records keep the current values.
        /// </summary>
        private gmObjectBase.lineAreaModes lineAreaMode;
        private lineAreaCalcModes lineAreaCalcMode;

        private double _lineTextSize = 0.25;

        /// <summary>
        /// An enum field without initializer starts at value 0, so this starts as DisplayAll, the
        /// first member.
        /// </summary>
        private _DisplayTriangleAndTextDef _triangulationDisplayText;
        private double _triangulationLineWidth = 0.01;
        private double _triangulationTextSize = 0.25;

        private double _stationaryLineWidth = 0.05;
        private double _stationaryTextSize = 0.25;

        /// <summary>
        /// Kept as a plain int rather than the enum; DA11DecimalPlaces maps it to and from the enum
        /// using only 2 and 3, and getDA11DecimalPlaces returns the raw number.
        /// </summary>
        private int _da11DecimalPlaces = 3;

        #endregion Optionen

        /// <summary>
        /// Unlike the other settings these are public fields; both start as Yes, the first member
        /// of their enums, and are also reachable through DisplaySecondaryPoints and
        /// VolumeObjectCreation.
        /// </summary>
        public _DisplaySecondaryPointsDef _displaySecondaryPoints;
        public _VolumeObjectCreationDef _volumeObjectCreation;

        /// <summary>
        /// Decimal-place choices for line labels, triangulation and stationed measurement; the
        /// first two are stored from version 10 onward, the stationed one only from version 14.
        /// </summary>
        private baseModuleOptions._DecimalPlaces _lineDecimalPlaces;
        private baseModuleOptions._DecimalPlaces _triangulationDecimalPlaces;
        private baseModuleOptions._DecimalPlaces _stationaryDecimalPlaces;

        /// <summary>
        /// Position-flag choices copied out by GetStandardPosFlagOptions; name, type, base unit and
        /// calculation data are stored only in version 16 records.
        /// </summary>
        private DisplayOption _displayPosFlagName;
        /// <summary>
        /// This field and the amount-per-position field start as No and are never touched by
        /// DefineSerializationData, so they keep this value unless set in code.
        /// </summary>
        private DisplayOption _displayPosFlagSecondName = DisplayOption.No;
        private DisplayOption _displayPosFlagSurface;
        private DisplayOption _displayPosFlagArea;
        private DisplayOption _displayPosFlagPositionAmount = DisplayOption.No;
        private DisplayOption _displayPosFlagCalculationData = DisplayOption.No;

        /// <summary>
        /// Fixed text used as the label of the options node in the tree.
        /// </summary>
        public string GetNodeDisplayName()
        {
            return "Tiefbau";
        }

        public string IF_GetNodeDisplayDescription()
        {
            return "Linien, Flächen und Aufmaßzeilen";
        }

        public string GetNodeIconName()
        {
            return "gmModule_14x";
        }

        /// <summary>
        /// The node is shown only while the module interface reports more than zero objects; the
        /// passed node does not affect the result.
        /// </summary>
        public bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
        {
            return gmModuleInterface._Instance.GetObjectCount()> 0;
        }

        /// <summary>
        /// Fixed sort key that places this node among its sibling option nodes.
        /// </summary>
        public string IF_GetNodeSortString()
        {
            return "130";
        }

        public void RefreshModuleData()
        {
        }

        /// <summary>
        /// Writes this object through SerializationTool to the options file in the user
        /// configuration folder; the layout written is the one DefineSerializationData defines.
        /// </summary>
        public void SaveAsDefault()
        {
            var path = System.IO.Path.Combine(Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);
            var ret = (new SerializationTool()).WriteToFile(this, path);
        }

        /// <summary>
        /// Reads the file written by SaveAsDefault back into this same instance through
        /// SerializationTool, so the fields are filled by the DefineSerializationData branch
        /// matching the stored version.
        /// </summary>
        public void LoadFromDefault()
        {
            var path = System.IO.Path.Combine(Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);
            (new SerializationTool()).ReadFromFile(this, path, true, false);
        }

        /// <summary>
        /// Returns the same GUIDReferenceID instance on every call; the readonly field is never
        /// replaced, only serialized.
        /// </summary>
        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        /// <summary>
        /// Serves both writing and reading. Each Add call hands the current field to the callback
        /// and, in read mode, takes back the stored value, which is why enum fields are cast to
        /// int, passed through AddEnum and cast back. HandleVersion(16) declares the current
        /// layout, and SerializationVersion then names the layout being handled. The matching
        /// branch lists the fields a record of that version holds, in their order, so adding a
        /// field needs a new version number and branch while older branches stay as they are.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(16);
            // Current layout; compared with version 15 it adds the four stored position-flag
            // choices after the decimal-place int.
            if (cb.SerializationVersion == 16)
            {
                // The reference ID leads the record in versions 15 and 16 only.
                cb.AddObject(_internalReferenceID);
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);
                
                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationDisplayText);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_displaySecondaryPoints);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                // The decimal-place count travels as an int, not as an enum.
                cb.AddInt(ref _da11DecimalPlaces);
                // Whatever was stored, the flag ends up as Yes here, so after any pass through
                // version 8 or later SaveChanges sets the global info-text flag to true.
                _displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;

                // Present only in version 16: name, type, base unit and calculation-data choices
                // in this order; second name and amount per position are not part of any record.
                _displayPosFlagName = (DisplayOption)cb.AddEnum((int)_displayPosFlagName);
                _displayPosFlagSurface = (DisplayOption)cb.AddEnum((int)_displayPosFlagSurface);
                _displayPosFlagArea = (DisplayOption)cb.AddEnum((int)_displayPosFlagArea);
                _displayPosFlagCalculationData = (DisplayOption)cb.AddEnum((int)_displayPosFlagCalculationData);

                // Area calculation mode; a Stationary value read here is replaced after the
                // branches.
                _areamode = (gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)_areamode);

                // Line-area definition and calculation mode follow the area mode from version 11
                // on.
                lineAreaMode = (gmObjectBase.lineAreaModes)cb.AddEnum((int)lineAreaMode);
                lineAreaCalcMode = (lineAreaCalcModes)cb.AddEnum((int)lineAreaCalcMode);

                // Line text size and line decimal places, present from version 10.
                cb.AddDouble(ref _lineTextSize);
                _lineDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);

                _triangulationDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_triangulationDecimalPlaces);

                // Stationed-measurement line width and text size, present from version 12.
                cb.AddDouble(ref _stationaryLineWidth);
                cb.AddDouble(ref _stationaryTextSize);
                // Background flag and colour, present from version 13.
                _displayBackgroundForText = (DisplayOption)cb.AddEnum((int)_displayBackgroundForText);
                cb.AddColor(ref _textBackgroundColor);
                // Last field of the record, present from version 14.
                _stationaryDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_stationaryDecimalPlaces);
            }
            else if (cb.SerializationVersion == 15)
            {
                // Version 15 is version 16 without the four position-flag choices.
                cb.AddObject(_internalReferenceID);
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);
                
                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationDisplayText);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_displaySecondaryPoints);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                cb.AddInt(ref _da11DecimalPlaces);
                _displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;

                _areamode = (gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)_areamode);

                lineAreaMode = (gmObjectBase.lineAreaModes)cb.AddEnum((int)lineAreaMode);
                lineAreaCalcMode = (lineAreaCalcModes)cb.AddEnum((int)lineAreaCalcMode);

                cb.AddDouble(ref _lineTextSize);
                _lineDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
                _triangulationDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_triangulationDecimalPlaces);

                cb.AddDouble(ref _stationaryLineWidth);
                cb.AddDouble(ref _stationaryTextSize);
                _displayBackgroundForText = (DisplayOption)cb.AddEnum((int)_displayBackgroundForText);
                cb.AddColor(ref _textBackgroundColor);
                _stationaryDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_stationaryDecimalPlaces);
            }
            else if (cb.SerializationVersion == 14)
            {
                // Version 14 is version 15 without the leading reference ID.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationDisplayText);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_displaySecondaryPoints);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                cb.AddInt(ref _da11DecimalPlaces);
                _displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;

                _areamode = (gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)_areamode);

                lineAreaMode = (gmObjectBase.lineAreaModes)cb.AddEnum((int)lineAreaMode);
                lineAreaCalcMode = (lineAreaCalcModes)cb.AddEnum((int)lineAreaCalcMode);

                cb.AddDouble(ref _lineTextSize);
                _lineDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
                _triangulationDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_triangulationDecimalPlaces);

                cb.AddDouble(ref _stationaryLineWidth);
                cb.AddDouble(ref _stationaryTextSize);
                _displayBackgroundForText = (DisplayOption)cb.AddEnum((int)_displayBackgroundForText);
                cb.AddColor(ref _textBackgroundColor);
                _stationaryDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_stationaryDecimalPlaces);
            }

            else if (cb.SerializationVersion == 13)
            {
                // Version 13 is version 14 without the stationed decimal places at the end.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationDisplayText);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_displaySecondaryPoints);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                cb.AddInt(ref _da11DecimalPlaces);
                _displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;

                _areamode = (gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)_areamode);

                lineAreaMode = (gmObjectBase.lineAreaModes)cb.AddEnum((int)lineAreaMode);
                lineAreaCalcMode = (lineAreaCalcModes)cb.AddEnum((int)lineAreaCalcMode);

                cb.AddDouble(ref _lineTextSize);
                _lineDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
                _triangulationDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_triangulationDecimalPlaces);

                cb.AddDouble(ref _stationaryLineWidth);
                cb.AddDouble(ref _stationaryTextSize);
                _displayBackgroundForText = (DisplayOption)cb.AddEnum((int)_displayBackgroundForText);
                cb.AddColor(ref _textBackgroundColor);
            }

            else if (cb.SerializationVersion == 12)
            {
                // Version 12 ends after the stationed line width and text size, with no text
                // background flag or colour.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationDisplayText);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_displaySecondaryPoints);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                cb.AddInt(ref _da11DecimalPlaces);
                _displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;

                _areamode = (gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)_areamode);

                lineAreaMode = (gmObjectBase.lineAreaModes)cb.AddEnum((int)lineAreaMode);
                lineAreaCalcMode = (lineAreaCalcModes)cb.AddEnum((int)lineAreaCalcMode);

                cb.AddDouble(ref _lineTextSize);
                _lineDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
                _triangulationDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_triangulationDecimalPlaces);

                cb.AddDouble(ref _stationaryLineWidth);
                cb.AddDouble(ref _stationaryTextSize);
            }
            else if (cb.SerializationVersion == 11)
            {
                // Version 11 has no stationed-measurement values.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationDisplayText);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_displaySecondaryPoints);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                cb.AddInt(ref _da11DecimalPlaces);
                _displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;

                _areamode = (gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)_areamode);

                lineAreaMode = (gmObjectBase.lineAreaModes)cb.AddEnum((int)lineAreaMode);
                lineAreaCalcMode = (lineAreaCalcModes)cb.AddEnum((int)lineAreaCalcMode);

                cb.AddDouble(ref _lineTextSize);
                _lineDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
                _triangulationDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_triangulationDecimalPlaces);
            }
            else if (cb.SerializationVersion == 10)
            {
                // Version 10 has no line-area definition or line-area calculation mode between the
                // area mode and the line text size.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationDisplayText);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_displaySecondaryPoints);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                cb.AddInt(ref _da11DecimalPlaces);
                _displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;

                _areamode = (gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)_areamode);

                cb.AddDouble(ref _lineTextSize);
                _lineDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_lineDecimalPlaces);
                _triangulationDecimalPlaces = (baseModuleOptions._DecimalPlaces)cb.AddEnum((int)_triangulationDecimalPlaces);
            }
            else if (cb.SerializationVersion == 9)
            {
                // Version 9 ends with the area calculation mode and has no line text size or
                // decimal places.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationDisplayText);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_displaySecondaryPoints);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                cb.AddInt(ref _da11DecimalPlaces);
                _displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;

                _areamode = (gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)_areamode);
            }
            else if (cb.SerializationVersion == 8)
            {
                // Version 8 ends with the decimal-place int and the forced Yes, and has no area
                // mode.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationDisplayText);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_displaySecondaryPoints);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                cb.AddInt(ref _da11DecimalPlaces);
                _displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;
            }
            else if (cb.SerializationVersion == 7)
            {
                // Version 7 is the first to carry the position flag after volume creation.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationTextSize);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_triangulationTextSize);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);
                _displayPosFlag = (gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)_displayPosFlag);

                // Version 7 is the only layout that keeps the position flag as it was read,
                // without forcing Yes.
                cb.AddInt(ref _da11DecimalPlaces);
            }
            else if (cb.SerializationVersion == 6)
            {
                // Version 6 carries volume creation but no position flag.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);

                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);

                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationTextSize);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_triangulationTextSize);

                _volumeObjectCreation = (_VolumeObjectCreationDef)cb.AddEnum((int)_volumeObjectCreation);

                cb.AddInt(ref _da11DecimalPlaces);
            }
            else if (cb.SerializationVersion == 5)
            {
                // Version 5 has no volume creation; the decimal-place int follows the
                // secondary-points choice directly.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);
                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);
                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationTextSize);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_triangulationTextSize);
                cb.AddInt(ref _da11DecimalPlaces);
            }
            else if (cb.SerializationVersion == 4)
            {
                // Version 4 has no decimal-place int.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);
                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);
                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationTextSize);
                _displaySecondaryPoints = (_DisplaySecondaryPointsDef)cb.AddEnum((int)_triangulationTextSize);
            }
            else if (cb.SerializationVersion == 3)
            {
                // Version 3 has no secondary-points choice.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);
                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);
                cb.AddDouble(ref _standardLineWidth);
                _triangulationDisplayText = (_DisplayTriangleAndTextDef)cb.AddEnum((int)_triangulationTextSize);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Version 2 holds only five doubles, ending with the standard line width.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);
                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);
                cb.AddDouble(ref _standardLineWidth);
            }
            else
            {
                // Any other version number falls here and reads only the four label and
                // triangulation doubles; the standard line width keeps its current value.
                cb.AddDouble(ref _areaTextSize);
                cb.AddDouble(ref _areaTextLineWidth);
                cb.AddDouble(ref _triangulationLineWidth);
                cb.AddDouble(ref _triangulationTextSize);
            }

            // The fix-ups run only after reading, so a write never alters the fields.
            if (cb.IsReadMode())
            {
                // A colour read back as Color.Empty is replaced by white, so ApplyGMModulOption
                // never applies an empty background colour.
                if (_textBackgroundColor == Color.Empty)
                {
                    _textBackgroundColor = Color.White;
                }

                // Stationary is not kept as the module-wide area mode: a stored Stationary becomes
                // Elling. This matches the combo box from GetPropertyEditors, which leaves
                // Stationary out.
                if (_areamode == gmObjectBase.AreaCalculationModeDef.Stationary)
                {
                    _areamode = gmObjectBase.AreaCalculationModeDef.Elling;
                }
            }

            // Runs on both read and write; any exception raised while reaching the base module's
            // options is swallowed, so the serialization pass still completes.
            try
            {
                SavePosflagInformationInBaseOptions();
            }
            catch (Exception) { }
        }

        #region Volumenobjekte erzeugen

        /// <summary>
        /// The grid shows the members of this enum through their Description attributes.
        /// </summary>
        [Description("Erzeugung Volumenobjekte")]
        [TypeConverterAttribute(typeof(SelroRo))]
        public enum _VolumeObjectCreationDef
        {
            [System.ComponentModel.Description("Volumenobjekte (Schichten) erzeugen")]
            Yes,

            [System.ComponentModel.Description("Volumenobjekte (Schichten) nicht erzeugen")]
            No
        }

        /// <summary>
        /// Volume creation setting; stored from version 6 on.
        /// </summary>
        [Description("die Erzeugung von Volumenkörpern bei Flächen und Linien mit Breite")]
        [DisplayName("Volumenkörper")]
        [System.ComponentModel.Category("Volumenkörper")]
        public _VolumeObjectCreationDef VolumeObjectCreation
        {
            get { return _volumeObjectCreation; }
            set { _volumeObjectCreation = value; }
        }

        #endregion Volumenobjekte erzeugen

        #region Darstellung

        [Description("die Standard-Linienbreite (wenn keine Position vorhanden)")]
        [DisplayName("Linienbreite")]
        [System.ComponentModel.Category("Darstellung")]
        public double StandardLineWidth
        {
            get { return _standardLineWidth; }
            set { _standardLineWidth = value; }
        }

        [TypeConverterAttribute(typeof(SelroRo))]
        [Description("Anzeige sekundäre Punkte")]
        public enum _DisplaySecondaryPointsDef
        {
            [System.ComponentModel.Description("anzeigen")]
            Yes,

            [System.ComponentModel.Description("nicht anzeigen")]
            No
        }

        /// <summary>
        /// Secondary-points choice; stored from version 4 on.
        /// </summary>
        [Description("Anzeige der Hilfspunkte bei Linien mit Breite")]
        [DisplayName("Hilfspunkte")]
        [System.ComponentModel.Category("Darstellung")]
        public _DisplaySecondaryPointsDef DisplaySecondaryPoints
        {
            get { return _displaySecondaryPoints; }
            set { _displaySecondaryPoints = value; }
        }

        #endregion Darstellung

        #region Beschriftung

        /// <summary>
        /// Becomes TextSize of every simple info text when SaveChanges runs, and PosflagTextSize in
        /// the base options.
        /// </summary>
        [Description("die Textgröße der Objektbezeichnung")]
        [DisplayName("Textgröße Bezeichnung")]
        [System.ComponentModel.Category("Beschriftung")]
        public double AreaTextSize
        {
            get { return _areaTextSize; }
            set { _areaTextSize = value; }
        }

        /// <summary>
        /// Becomes LineWidth of every simple info text when SaveChanges runs, and
        /// PosflagTextLineWidth in the base options.
        /// </summary>
        [Description("Breite der Bezugslinie")]
        [DisplayName("Bezugslinienbreite")]
        [System.ComponentModel.Category("Beschriftung")]
        public double AreaTextLineWidth
        {
            get { return _areaTextLineWidth; }
            set { _areaTextLineWidth = value; }
        }

        /// <summary>
        /// ApplyGMModulOption checks this flag: Yes sets TextBackgroundColor on each info text, and
        /// any other value removes the background.
        /// </summary>
        [Description("Hintergrund für die Beschriftung verwenden")]
        [DisplayName("Hintergrund")]
        [System.ComponentModel.Category("Beschriftung")]
        public DisplayOption DisplayBackgroundForText
        {
            get { return _displayBackgroundForText; }
            set { _displayBackgroundForText = value; }
        }

        /// <summary>
        /// Stored from version 13; it takes effect only while DisplayBackgroundForText is Yes.
        /// </summary>
        [Description("Die Hintergrundfarbe der Beschriftung")]
        [System.ComponentModel.Category("Beschriftung")]
        [DisplayName("Hintergrundfarbe")]
        public Color TextBackgroundColor
        {
            get { return _textBackgroundColor; }
            set { _textBackgroundColor = value; }
        }

        #endregion Beschriftung

        #region Positionsfahne

        /// <summary>
        /// Private, with a setter that ignores its value. It is not among the public properties a
        /// property grid lists, and assignments through it have no effect, so the field changes
        /// only in DefineSerializationData.
        /// </summary>
        [Description("Positionsfahne anzeigen")]
        [DisplayName("Positionsfahne")]
        [System.ComponentModel.Category("Positionsfahne")]
        private gmObjectBase.DisplayPosflagDef DisplayPosFlag
        {
            get { return _displayPosFlag; }
            set { }
        }

        [Description("Bezeichnung  anzeigen")]
        [DisplayName("Bezeichnung")]
        [System.ComponentModel.Category("Positionsfahne")]
        public DisplayOption DisplayPosFlagName
        {
            get { return _displayPosFlagName; }
            set { _displayPosFlagName = value; }
        }

        /// <summary>
        /// Private and not serialized; its value leaves this object only through
        /// GetStandardPosFlagOptions.
        /// </summary>
        [Description("zweite Bezeichnung  anzeigen")]
        [DisplayName("zweite Bezeichnung")]
        [System.ComponentModel.Category("Positionsfahne")]
        private DisplayOption DisplayPosFlagSecondName
        {
            get { return _displayPosFlagSecondName; }
            set { _displayPosFlagSecondName = value; }
        }

        [Description("Typbezeichnung anzeigen, zB Fläche oder Linie")]
        [DisplayName("Typbezeichnung")]
        [System.ComponentModel.Category("Positionsfahne")]
        public DisplayOption DisplayPosFlagSurface
        {
            get { return _displayPosFlagSurface; }
            set { _displayPosFlagSurface = value; }
        }

        [Description("Basiseinheit anzeigen")]
        [DisplayName("Basiseinheit")]
        [System.ComponentModel.Category("Positionsfahne")]
        public DisplayOption DisplayPosFlagArea
        {
            get { return _displayPosFlagArea; }
            set { _displayPosFlagArea = value; }
        }

        /// <summary>
        /// Private and not serialized, like the second name; GetStandardPosFlagOptions is its only
        /// outlet.
        /// </summary>
        [DisplayName("Mengen pro Position")]
        [Description("Mengen pro Position anzeigen")]
        [System.ComponentModel.Category("Positionsfahne")]
        private DisplayOption DisplayPosFlagPositionAmount
        {
            get { return _displayPosFlagPositionAmount; }
            set { _displayPosFlagPositionAmount = value; }
        }

        [System.ComponentModel.Category("Positionsfahne")]
        [Description("Berechnungswerte anzeigen. (Breite, Dicke, spez. Gewicht)")]
        [DisplayName("Berechnungswerte")]
        public DisplayOption DisplayPosFlagCalculationData
        {
            get { return _displayPosFlagCalculationData; }
            set { _displayPosFlagCalculationData = value; }
        }

        #endregion Positionsfahne

        #region Linienbeschriftung

        /// <summary>
        /// Line label text size; stored from version 10 on.
        /// </summary>
        [DisplayName("Textgröße")]
        [Description("die Textgröße der Linienbeschriftung")]
        [System.ComponentModel.Category("Linienbeschriftung")]
        public double LineTextSize
        {
            get { return _lineTextSize; }
            set { _lineTextSize = value; }
        }

        [DisplayName("Anzahl Nachkommastellen")]
        [System.ComponentModel.Category("Linienbeschriftung")]
        [Description("die Anzahl der Nachkommastellen der Linienbeschriftung")]
        public baseModuleOptions._DecimalPlaces LineDecimalPlaces
        {
            get { return _lineDecimalPlaces; }
            set { _lineDecimalPlaces = value; }
        }

        #endregion Linienbeschriftung

        #region Dreiecksaufteilung

        [Description("Breite der Linien")]
        [System.ComponentModel.Category("Dreiecksaufteilung")]
        [DisplayName("Linienbreite")]
        public double TriangulationLineWidth
        {
            get { return _triangulationLineWidth; }
            set { _triangulationLineWidth = value; }
        }

        [System.ComponentModel.Category("Dreiecksaufteilung")]
        [Description("die Textgröße der Dreiecksaufteilung")]
        [DisplayName("Textgröße")]
        public double TriangulationTextSize
        {
            get { return _triangulationTextSize; }
            set { _triangulationTextSize = value; }
        }

        [DisplayName("Anzahl Nachkommastellen")]
        [Description("die Anzahl der Nachkommastellen der Dreiecksaufteilung")]
        [System.ComponentModel.Category("Dreiecksaufteilung")]
        public baseModuleOptions._DecimalPlaces TriangulationDecimalPlaces
        {
            get { return _triangulationDecimalPlaces; }
            set { _triangulationDecimalPlaces = value; }
        }

        /// <summary>
        /// Three-way triangulation display choice; DisplayAll is the default because it is the
        /// first member.
        /// </summary>
        [TypeConverterAttribute(typeof(SelroRo))]
        public enum _DisplayTriangleAndTextDef
        {
            [System.ComponentModel.Description("Dreiecke und Beschriftung anzeigen")]
            DisplayAll,

            [System.ComponentModel.Description("nur Dreiecke anzeigen")]
            DisplayTriangle,

            [System.ComponentModel.Description("Dreiecke und Beschriftung nicht anzeigen")]
            DisplayNothing
        }

        /// <summary>
        /// Triangulation display choice; stored from version 3 on.
        /// </summary>
        [System.ComponentModel.Category("Dreiecksaufteilung")]
        [Description("Text anzeigen")]
        [DisplayName("Textanzeige")]
        public _DisplayTriangleAndTextDef TriangulationDisplayText
        {
            get { return _triangulationDisplayText; }
            set { _triangulationDisplayText = value; }
        }

        #endregion Dreiecksaufteilung

        #region Stationiertes Aufmaß

        [DisplayName("Linienbreite")]
        [System.ComponentModel.Category("Stationiertes Aufmaß")]
        [Description("Breite der Linien")]
        public double StationaryLineWidth
        {
            get { return _stationaryLineWidth; }
            set { _stationaryLineWidth = value; }
        }

        [Description("Größe des Textes")]
        [DisplayName("Textgröße")]
        [System.ComponentModel.Category("Stationiertes Aufmaß")]
        public double StationaryTextSize
        {
            get { return _stationaryTextSize; }
            set { _stationaryTextSize = value; }
        }

        [Description("die Anzahl der Nachkommastellen des Stationierten Aumaßes")]
        [DisplayName("Anzahl Nachkommastellen")]
        [System.ComponentModel.Category("Stationiertes Aufmaß")]
        public baseModuleOptions._DecimalPlaces StationaryDecimalPlaces
        {
            get { return _stationaryDecimalPlaces; }
            set { _stationaryDecimalPlaces = value; }
        }

        /// <summary>
        /// Not stored in the options file, like the second position-flag name; every session starts
        /// with the default.
        /// </summary>
        [DisplayName("Bezeichnung")]
        [System.ComponentModel.Category("Stationiertes Aufmaß")]
        [Description("Bezeichnung berechneter stationierter Flächen")]
        public string NameOfCalculatedStationedArea { get; set; } = "Stationiertes Aufmaß";

        /// <summary>
        /// Hidden from the grid and computed on each read from StationaryDecimalPlaces, giving one
        /// unit in the last chosen decimal place.
        /// </summary>
        [DisplayName("Toleranzwert")]
        [Browsable(false)]
        [System.ComponentModel.Category("Stationiertes Aufmaß")]
        [Description("Toleranz für Vergleiche im stationiertem Aufmaß")]
        public double StationaryTolerance
        {
            get
            {
                // Expects the description of the chosen enum member to be a whole number;
                // int.Parse throws for any other text.
                int l = int.Parse(StationaryDecimalPlaces.GetDescription());
                var s = "1";
                // Builds the number as text. With l = 3, "1" is padded on the left to four
                // characters, giving "0001", and inserting "." after the first character gives
                // "0.001", which is then parsed as a double.
                var retval = double.Parse(s.PadLeft(s.Length + l, '0').Insert(1, "."));
                return retval;
            }
        }

        #endregion Stationiertes Aufmaß

        #region Grundriss und Mengenlisten

        [System.ComponentModel.Category("Grundriss und Mengenlisten")]
        [Description("die Anzahl der Nachkommastellen der Ergebnisse in der Grundrissdarstellung und den Mengenlisten ")]
        [DisplayName("Anzahl Nachkommastellen")]
        public baseModuleOptions._DecimalPlaces DA11DecimalPlaces
        {
            // Only a stored 2 maps to Two; 3 and any other number, such as 4 read from a file, map
            // to Three.
            get
            { return (_da11DecimalPlaces == 2) ? baseModuleOptions._DecimalPlaces.Two : baseModuleOptions._DecimalPlaces.Three; }
            set
            {
                // Two stores 2; every other choice, including ones beyond three places, stores 3.
                if (value == baseModuleOptions._DecimalPlaces.Two) _da11DecimalPlaces = 2; else _da11DecimalPlaces = 3;
            }
        }

        #endregion Grundriss und Mengenlisten

        #region Berechnung

        /// <summary>
        /// Stored from version 9; a read Stationary becomes Elling, and the custom combo box does
        /// not offer Stationary.
        /// </summary>
        [DisplayName("Flächenberechnung")]
        [System.ComponentModel.Category("Berechnung")]
        [Description("die Berechnung der Fläche")]
        public gmObjectBase.AreaCalculationModeDef AreaCalculationMode
        {
            get { return _areamode; }
            set { _areamode = value; }
        }

        /// <summary>
        /// Line-area definition; stored from version 11 on.
        /// </summary>
        [System.ComponentModel.Category("Berechnung")]
        [Description("die Definition der Fläche an der Linie")]
        [DisplayName("Flächendefinition Linie")]
        public gmObjectBase.lineAreaModes LineAreaMode
        {
            get { return lineAreaMode; }
            set { lineAreaMode = value; }
        }

        /// <summary>
        /// Line-area calculation mode; stored together with the line-area definition from version
        /// 11 on.
        /// </summary>
        [DisplayName("Flächenberechnung Linie")]
        [System.ComponentModel.Category("Berechnung")]
        [Description("die Berechnung der Fläche an der Linie")]
        public lineAreaCalcModes LineAreaCalcMode
        {
            get { return lineAreaCalcMode; }
            set { lineAreaCalcMode = value; }
        }

        #endregion Berechnung

        /// <summary>
        /// Applies the edited options to the drawing. It sets the global info-text drawing flag
        /// from the position flag, updates every simple info text below the module's root node,
        /// refreshes the module's buffered nodes, and mirrors label size and width into the base
        /// options.
        /// </summary>
        public override void SaveChanges()
        {
            // The global flag is true only for DisplayPosflagDef.Yes; any other value clears it.
            if (_displayPosFlag == gmObjectBase.DisplayPosflagDef.Yes)
            {
                CommonDataInfoTextBase.GlobalFlagDrawInfoText = true;
            }
            else
            {
                CommonDataInfoTextBase.GlobalFlagDrawInfoText = false;
            }

            var node = gmModuleInterface._Instance.GetRootNode();
            ChangePosflagData(node);
            gmModuleInterface._Instance.RefreshBufferedNodes();
            SavePosflagInformationInBaseOptions();
        }

        /// <summary>
        /// Returns the raw count, which is 2 or 3 after any set through DA11DecimalPlaces; a value
        /// read from a file is returned as it was stored.
        /// </summary>
        public int getDA11DecimalPlaces()
        {
            return _da11DecimalPlaces;
        }

        /// <summary>
        /// Called at the end of every DefineSerializationData pass and of SaveChanges, so the base
        /// module's position-flag text size and line width follow this object's label values.
        /// </summary>
        private void SavePosflagInformationInBaseOptions()
        {
            baseModuleInterface._Instance._InternalOptions.PosflagTextSize = _areaTextSize;
            baseModuleInterface._Instance._InternalOptions.PosflagTextLineWidth = _areaTextLineWidth;
        }

        /// <summary>
        /// Depth-first walk in which children are handled before the node itself. Only nodes whose
        /// internal object is a CommonDataInfoTextSimple are changed, and the others are only
        /// passed through. A node with an empty SubObjectList ends that branch of the recursion.
        /// </summary>
        private void ChangePosflagData(CommonDataObjectNode rootnode)
        {
            foreach (var node in rootnode.SubObjectList)
            {
                ChangePosflagData(node);
            }

            if (rootnode.InternalObject is CommonDataInfoTextSimple)
            {
                var info = (CommonDataInfoTextSimple)rootnode.InternalObject;
                ApplyGMModulOption(info);
            }
        }

        /// <summary>
        /// Public, so single info texts can be given the module options outside SaveChanges. It
        /// sets size and line width, then sets or removes the background according to
        /// DisplayBackgroundForText.
        /// </summary>
        public void ApplyGMModulOption(CommonDataInfoTextSimple postext)
        {
            postext.TextSize = _areaTextSize;
            postext.LineWidth = _areaTextLineWidth;
            if (_displayBackgroundForText == DisplayOption.Yes)
            {
                postext.SetBackgroundColor(_textBackgroundColor);
            }
            else
            {
                postext.DisableBackground();
            }

            // A single redraw of the text's draw-data buffer follows all three changes.
            postext.GetDrawDataBuffer().Redraw();
        }

        /// <summary>
        /// Fills a PosFlagOptionsGM owned by the caller with all six position-flag choices,
        /// including the two that are never stored in the options file.
        /// </summary>
        public void GetStandardPosFlagOptions(PosFlagOptionsGM optionsGM)
        {
            optionsGM.DisplayPosFlagName = _displayPosFlagName;
            optionsGM.DisplayPosFlagSecondName = _displayPosFlagSecondName;
            optionsGM.DisplayPosFlagSurface = _displayPosFlagSurface;
            optionsGM.DisplayPosFlagArea = _displayPosFlagArea;
            optionsGM.DisplayPosFlagPositionAmount = _displayPosFlagPositionAmount;
            optionsGM.DisplayPosFlagCalculationData = _displayPosFlagCalculationData;
        }

        /// <summary>
        /// The connected graphic data source is the GC member of the module interface.
        /// </summary>
        public graphicDataSourceModule IF_GetConnectedDataSourceModule()
        {
            return gmModuleInterface._Instance.GC;
        }

        /// <summary>
        /// The own refresh is carried out by the module interface's local graphic refresh.
        /// </summary>
        public void IF_RefreshGraphicOwnImplementation()
        {
            gmModuleInterface._Instance.PerformRefreshLocalGraphic();
        }

        /// <summary>
        /// An empty list returns at once; otherwise each transfer tool, in list order, writes its
        /// changed values into this object.
        /// </summary>
        public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
        {
            if (transferTools.Count == 0)
            {
                return;
            }
            transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
        }

        /// <summary>
        /// This options object has no sub-objects: every call returns a new empty list, whatever
        /// allowText is.
        /// </summary>
        public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            return new List<IGlobalChangeable>();
        }

        /// <summary>
        /// Supplies one combo-box editor keyed by "Flächenberechnung", the display name of
        /// AreaCalculationMode. It offers every AreaCalculationModeDef value except Stationary, the
        /// same value the read-mode fix-up turns into Elling.
        /// </summary>
        public List<PropertyGridCustomEditor> GetPropertyEditors(Form ownerForm = null)
        {
            var editor = new PropertyGridCustomEditorComboBox("Flächenberechnung");
            editor.AddRange(((gmObjectBase.AreaCalculationModeDef[])Enum.GetValues(typeof(gmObjectBase.AreaCalculationModeDef)))
                .Cast<gmObjectBase.AreaCalculationModeDef>().Where(m => m != gmObjectBase.AreaCalculationModeDef.Stationary).ToArray());

            // The list always holds exactly this one editor.
            return new List<PropertyGridCustomEditor> { editor };
        }
    }
}
