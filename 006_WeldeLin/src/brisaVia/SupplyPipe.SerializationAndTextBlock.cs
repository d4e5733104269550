/*
 * Reads or writes a supply pipe's state through one versioned serialization callback and builds
 * the pipe's label and print figures. One method serves both directions: it picks the field layout
 * by the stream's version (layouts 1 to 9), calls the same ordered Add calls to load or save, and
 * afterwards, when reading, moves old-format cost-carrier names and identifiers into their current
 * fields. Other members keep the label text block and the station markers in step with the pipe's
 * visibility and settings and redraw them after a notification. The rest order pipes by Branch,
 * estimate printed rows from the calculation ranges, and list the installation parts that carry
 * billing criteria.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using sytaTec;
using torvaRel;
using zendaZa;
using callator;
using solsaBex;
using lorlaZa;
using GeometrieManager;
using gardeZo;
using dalbetia;
using caldero;
using fennoNor;
using galnono;
using telsaLor;
namespace brisaVia
{
    public partial class SupplyPipe : CommonDataNamedLine, ISupplyObject, IFormulaProvider, IComparable<SupplyPipe>
    {
        /// <summary>
        /// The order of the Add calls in each case is the byte layout of that version, and the same
        /// sequence runs for both reading and writing. Moving, adding or removing a call in an
        /// existing case makes files of that version unreadable, so a new layout needs a new case
        /// number. Each Add call either fills the field from the stream or writes the field's
        /// current value.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The stream's version is copied into serializationVersion right after this, and the
            // migration step after the switch relies on that copy.
            cb.HandleVersion(9);
            serializationVersion = cb.SerializationVersion;
            // These two locals receive values only from old layouts. uid is filled by versions 1
            // to 5 and kostentraeger by versions 4 to 6. They exist so those values can be
            // converted into the current fields after the switch.
            Guid uid = new Guid();
            string kostentraeger = string.Empty;
            // A version outside 1 to 9 matches no case, so no field is read or written and only
            // the migration step below runs.
            switch (cb.SerializationVersion)
            {
                // Layout 9 is layout 8 with ConstructionYear placed in front of the name. Because
                // it comes first, it shifts every later slot.
                case 9:
                    ConstructionYear = cb.AddDateTime(ConstructionYear);
                    cb.AddString(ref _name);
                    cb.AddString(ref _groupName);
                    cb.AddString(ref _typeKey);
                    cb.AddDouble(ref grabentiefe);
                    cb.AddDouble(ref auflagerDicke);
                    cb.AddDouble(ref abdeckungDicke);
                    cb.AddDouble(ref grabenbreiteE);
                    cb.AddDouble(ref grabenbreiteM);
                    cb.AddDouble(ref standardTiefe);
                    cb.AddDouble(ref cutBack);
                    cb.AddDouble(ref anteilProzent);
                    cb.AddBool(ref _isVisible);
                    // Both containers are passed as existing instances, so their own serialization
                    // fills or writes them in place; the field references themselves are not
                    // replaced.
                    cb.AddObject(pitContainer);
                    cb.AddObject(weldingContainer);
                    // Installation parts sit in a dictionary keyed by ID, but the stream holds a
                    // plain list. Reading loads the list first and then indexes each part by its
                    // _ID.
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        List<InstallationPart> loadedParts = new List<InstallationPart>();
                        cb.AddGenericObjectList(loadedParts);
                        foreach (InstallationPart item in loadedParts)
                        {
                            // Dictionary.Add throws if an ID appears twice in the stream or is
                            // already present in the dictionary, so reading expects unique IDs and
                            // an empty dictionary.
                            _dictOfInstallationParts.Add(item._ID, item);
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        // Writing saves a snapshot of the dictionary values, in the dictionary's
                        // enumeration order. That order is what a later read gets back as the list
                        // order.
                        List<InstallationPart> partsToWrite = _dictOfInstallationParts.Values.ToList();
                        cb.AddGenericObjectList(partsToWrite);
                    }

                    // AddObjectNullable returns the value it read or wrote. Assigning it back
                    // keeps the field when writing and replaces it when reading, which also allows
                    // a null entry.
                    mehrspartenDefinitionen = cb.AddObjectNullable(mehrspartenDefinitionen);
                    cb.AddGenericObjectList(positionListContainer.PosList);
                    cb.AddGenericObjectList(userDefGaps.rangeList);
                    cb.AddGenericObjectList(aushubOberbau);
                    cb.AddGenericObjectList(einbauOberbau);
                    // The enums go through the stream as int and are cast back, so renumbering
                    // VisibleState members would change how saved files are read.
                    diameterLabeling = (VisibleState)cb.AddEnum((int)diameterLabeling);
                    materialLabeling = (VisibleState)cb.AddEnum((int)materialLabeling);
                    // From layout 7 on, the cost carrier is stored as a GUID rather than a name,
                    // and a place ID follows it.
                    _kostentraegerID = cb.AddGUID(_kostentraegerID);
                    _ortID = cb.AddGUID(_ortID);
                    cb.AddBool(ref stationsVisible);
                    cb.AddDouble(ref startStation);
                    calcStations = cb.AddObjectNullable(calcStations);
                    cb.AddDouble(ref stationTextSize);
                    cb.AddColor(ref stationColor);
                    cb.AddDouble(ref defaultAxisDistance);
                    // Layouts 6 to 9 let the base class add its own fields after the pipe's
                    // fields. Layouts 1 to 5 never call the base and store the vertex list and
                    // label fields themselves.
                    base.DefineSerializationData(cb);
                    break;
                // Layout 8 is layout 7 with _groupName added right after _name.
                case 8:
                    cb.AddString(ref _name);
                    cb.AddString(ref _groupName);
                    cb.AddString(ref _typeKey);
                    cb.AddDouble(ref grabentiefe);
                    cb.AddDouble(ref auflagerDicke);
                    cb.AddDouble(ref abdeckungDicke);
                    cb.AddDouble(ref grabenbreiteE);
                    cb.AddDouble(ref grabenbreiteM);
                    cb.AddDouble(ref standardTiefe);
                    cb.AddDouble(ref cutBack);
                    cb.AddDouble(ref anteilProzent);
                    cb.AddBool(ref _isVisible);
                    cb.AddObject(pitContainer);
                    cb.AddObject(weldingContainer);
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        List<InstallationPart> loadedParts = new List<InstallationPart>();
                        cb.AddGenericObjectList(loadedParts);
                        foreach (InstallationPart item in loadedParts)
                        {
                            _dictOfInstallationParts.Add(item._ID, item);
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        List<InstallationPart> partsToWrite = _dictOfInstallationParts.Values.ToList();
                        cb.AddGenericObjectList(partsToWrite);
                    }
                    mehrspartenDefinitionen = cb.AddObjectNullable(mehrspartenDefinitionen);
                    cb.AddGenericObjectList(positionListContainer.PosList);
                    cb.AddGenericObjectList(userDefGaps.rangeList);
                    cb.AddGenericObjectList(aushubOberbau);
                    cb.AddGenericObjectList(einbauOberbau);
                    diameterLabeling = (VisibleState)cb.AddEnum((int)diameterLabeling);
                    materialLabeling = (VisibleState)cb.AddEnum((int)materialLabeling);
                    _kostentraegerID = cb.AddGUID(_kostentraegerID);
                    _ortID = cb.AddGUID(_ortID);
                    cb.AddBool(ref stationsVisible);
                    cb.AddDouble(ref startStation);
                    calcStations = cb.AddObjectNullable(calcStations);
                    cb.AddDouble(ref stationTextSize);
                    cb.AddColor(ref stationColor);
                    cb.AddDouble(ref defaultAxisDistance);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 7 adds abdeckungDicke after auflagerDicke and cutBack after
                // standardTiefe. It also swaps the cost-carrier name string for the two GUIDs.
                case 7:
                    cb.AddString(ref _name);
                    cb.AddString(ref _typeKey);
                    cb.AddDouble(ref grabentiefe);
                    cb.AddDouble(ref auflagerDicke);
                    cb.AddDouble(ref abdeckungDicke);
                    cb.AddDouble(ref grabenbreiteE);
                    cb.AddDouble(ref grabenbreiteM);
                    cb.AddDouble(ref standardTiefe);
                    cb.AddDouble(ref cutBack);
                    cb.AddDouble(ref anteilProzent);
                    cb.AddBool(ref _isVisible);
                    cb.AddObject(pitContainer);
                    cb.AddObject(weldingContainer);
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        List<InstallationPart> loadedParts = new List<InstallationPart>();
                        cb.AddGenericObjectList(loadedParts);
                        foreach (InstallationPart item in loadedParts)
                        {
                            _dictOfInstallationParts.Add(item._ID, item);
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        List<InstallationPart> partsToWrite = _dictOfInstallationParts.Values.ToList();
                        cb.AddGenericObjectList(partsToWrite);
                    }

                    mehrspartenDefinitionen = cb.AddObjectNullable(mehrspartenDefinitionen);
                    cb.AddGenericObjectList(positionListContainer.PosList);
                    cb.AddGenericObjectList(userDefGaps.rangeList);
                    cb.AddGenericObjectList(aushubOberbau);
                    cb.AddGenericObjectList(einbauOberbau);
                    diameterLabeling = (VisibleState)cb.AddEnum((int)diameterLabeling);
                    materialLabeling = (VisibleState)cb.AddEnum((int)materialLabeling);
                    _kostentraegerID = cb.AddGUID(_kostentraegerID);
                    _ortID = cb.AddGUID(_ortID);
                    cb.AddBool(ref stationsVisible);
                    cb.AddDouble(ref startStation);
                    calcStations = cb.AddObjectNullable(calcStations);
                    cb.AddDouble(ref stationTextSize);
                    cb.AddColor(ref stationColor);
                    cb.AddDouble(ref defaultAxisDistance);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 6 drops the uid, the vertex list, the extra multi-pit slot and the
                // name/length/text-position fields of layout 5, and hands the remainder to the
                // base class.
                case 6:
                    cb.AddString(ref _name);
                    cb.AddString(ref _typeKey);
                    cb.AddDouble(ref grabentiefe);
                    cb.AddDouble(ref auflagerDicke);
                    cb.AddDouble(ref grabenbreiteE);
                    cb.AddDouble(ref grabenbreiteM);
                    cb.AddDouble(ref standardTiefe);
                    cb.AddDouble(ref anteilProzent);
                    cb.AddBool(ref _isVisible);
                    cb.AddObject(pitContainer);
                    cb.AddObject(weldingContainer);
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        List<InstallationPart> loadedParts = new List<InstallationPart>();
                        cb.AddGenericObjectList(loadedParts);
                        foreach (InstallationPart item in loadedParts)
                        {
                            _dictOfInstallationParts.Add(item._ID, item);
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        List<InstallationPart> partsToWrite = _dictOfInstallationParts.Values.ToList();
                        cb.AddGenericObjectList(partsToWrite);
                    }

                    mehrspartenDefinitionen = cb.AddObjectNullable(mehrspartenDefinitionen);
                    cb.AddGenericObjectList(positionListContainer.PosList);
                    cb.AddGenericObjectList(userDefGaps.rangeList);
                    cb.AddGenericObjectList(aushubOberbau);
                    cb.AddGenericObjectList(einbauOberbau);
                    diameterLabeling = (VisibleState)cb.AddEnum((int)diameterLabeling);
                    materialLabeling = (VisibleState)cb.AddEnum((int)materialLabeling);
                    // The cost carrier is read here only as a name into a local. The migration
                    // after the switch resolves it to _kostentraegerID.
                    cb.AddString(ref kostentraeger);
                    cb.AddBool(ref stationsVisible);
                    cb.AddDouble(ref startStation);
                    calcStations = cb.AddObjectNullable(calcStations);
                    cb.AddDouble(ref stationTextSize);
                    cb.AddColor(ref stationColor);
                    cb.AddDouble(ref defaultAxisDistance);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 5 adds the station fields, stationsVisible through defaultAxisDistance,
                // to the end of layout 4.
                case 5:
                    cb.AddString(ref _name);
                    // In layouts 1 to 5 the object's identity is stored here as a plain GUID. It
                    // is applied to ID only after the switch.
                    uid = cb.AddGUID(uid);
                    cb.AddString(ref _typeKey);
                    cb.AddDouble(ref grabentiefe);
                    cb.AddDouble(ref auflagerDicke);
                    cb.AddDouble(ref grabenbreiteE);
                    cb.AddDouble(ref grabenbreiteM);
                    cb.AddDouble(ref standardTiefe);
                    cb.AddDouble(ref anteilProzent);
                    cb.AddBool(ref _isVisible);
                    cb.AddObject(pitContainer);
                    cb.AddObject(weldingContainer);
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        List<InstallationPart> loadedParts = new List<InstallationPart>();
                        cb.AddGenericObjectList(loadedParts);
                        foreach (InstallationPart item in loadedParts)
                        {
                            _dictOfInstallationParts.Add(item._ID, item);
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        List<InstallationPart> partsToWrite = _dictOfInstallationParts.Values.ToList();
                        cb.AddGenericObjectList(partsToWrite);
                    }
                    // Up to layout 5 the pipe writes its vertex list itself. From layout 6 on,
                    // this field no longer appears in this method.
                    cb.AddGenericObjectList(VertexList);
                    // These formats contain two multi-pit slots in a row. The first is read into a
                    // local that is never used, so that the second slot lands in
                    // mehrspartenDefinitionen. Removing this line would shift every later field.
                    multiPitContainer multiPitContainer7 = cb.AddObjectNullable(mehrspartenDefinitionen);
                    mehrspartenDefinitionen = cb.AddObjectNullable(mehrspartenDefinitionen);
                    cb.AddGenericObjectList(positionListContainer.PosList);
                    cb.AddGenericObjectList(userDefGaps.rangeList);
                    cb.AddGenericObjectList(aushubOberbau);
                    cb.AddGenericObjectList(einbauOberbau);
                    defaultLinePosition = cb.AddObjectNullable(defaultLinePosition);
                    linePosition = cb.AddObjectNullable(linePosition);
                    textPosition = cb.AddObjectNullable(textPosition);
                    cb.AddDouble(ref textAngle);
                    cb.AddDouble(ref textSize);
                    cb.AddString(ref freeComment);
                    nameLabeling = (VisibleState)cb.AddEnum((int)nameLabeling);
                    lengthLabeling = (LengthLabelState)cb.AddEnum((int)lengthLabeling);
                    diameterLabeling = (VisibleState)cb.AddEnum((int)diameterLabeling);
                    materialLabeling = (VisibleState)cb.AddEnum((int)materialLabeling);
                    useBackgroundColorForText = (VisibleState)cb.AddEnum((int)useBackgroundColorForText);
                    cb.AddColor(ref textBackgroundColor);
                    cb.AddString(ref kostentraeger);
                    cb.AddBool(ref stationsVisible);
                    cb.AddDouble(ref startStation);
                    calcStations = cb.AddObjectNullable(calcStations);
                    cb.AddDouble(ref stationTextSize);
                    cb.AddColor(ref stationColor);
                    cb.AddDouble(ref defaultAxisDistance);
                    break;
                // Layout 4 is layout 3 with the cost-carrier name added at the end.
                case 4:
                    cb.AddString(ref _name);
                    uid = cb.AddGUID(uid);
                    cb.AddString(ref _typeKey);
                    cb.AddDouble(ref grabentiefe);
                    cb.AddDouble(ref auflagerDicke);
                    cb.AddDouble(ref grabenbreiteE);
                    cb.AddDouble(ref grabenbreiteM);
                    cb.AddDouble(ref standardTiefe);
                    cb.AddDouble(ref anteilProzent);
                    cb.AddBool(ref _isVisible);
                    cb.AddObject(pitContainer);
                    cb.AddObject(weldingContainer);
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        List<InstallationPart> loadedParts = new List<InstallationPart>();
                        cb.AddGenericObjectList(loadedParts);
                        foreach (InstallationPart item in loadedParts)
                        {
                            _dictOfInstallationParts.Add(item._ID, item);
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        List<InstallationPart> partsToWrite = _dictOfInstallationParts.Values.ToList();
                        cb.AddGenericObjectList(partsToWrite);
                    }
                    cb.AddGenericObjectList(VertexList);
                    multiPitContainer multiPitContainer8 = cb.AddObjectNullable(mehrspartenDefinitionen);
                    mehrspartenDefinitionen = cb.AddObjectNullable(mehrspartenDefinitionen);
                    cb.AddGenericObjectList(positionListContainer.PosList);
                    cb.AddGenericObjectList(userDefGaps.rangeList);
                    cb.AddGenericObjectList(aushubOberbau);
                    cb.AddGenericObjectList(einbauOberbau);
                    defaultLinePosition = cb.AddObjectNullable(defaultLinePosition);
                    linePosition = cb.AddObjectNullable(linePosition);
                    textPosition = cb.AddObjectNullable(textPosition);
                    cb.AddDouble(ref textAngle);
                    cb.AddDouble(ref textSize);
                    cb.AddString(ref freeComment);
                    nameLabeling = (VisibleState)cb.AddEnum((int)nameLabeling);
                    lengthLabeling = (LengthLabelState)cb.AddEnum((int)lengthLabeling);
                    diameterLabeling = (VisibleState)cb.AddEnum((int)diameterLabeling);
                    materialLabeling = (VisibleState)cb.AddEnum((int)materialLabeling);
                    useBackgroundColorForText = (VisibleState)cb.AddEnum((int)useBackgroundColorForText);
                    cb.AddColor(ref textBackgroundColor);
                    cb.AddString(ref kostentraeger);
                    break;
                // Layout 3 adds the background-colour flag and the background colour to layout 2.
                case 3:
                    cb.AddString(ref _name);
                    uid = cb.AddGUID(uid);
                    cb.AddString(ref _typeKey);
                    cb.AddDouble(ref grabentiefe);
                    cb.AddDouble(ref auflagerDicke);
                    cb.AddDouble(ref grabenbreiteE);
                    cb.AddDouble(ref grabenbreiteM);
                    cb.AddDouble(ref standardTiefe);
                    cb.AddDouble(ref anteilProzent);
                    cb.AddBool(ref _isVisible);
                    cb.AddObject(pitContainer);
                    cb.AddObject(weldingContainer);
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        List<InstallationPart> loadedParts = new List<InstallationPart>();
                        cb.AddGenericObjectList(loadedParts);
                        foreach (InstallationPart item in loadedParts)
                        {
                            _dictOfInstallationParts.Add(item._ID, item);
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        List<InstallationPart> partsToWrite = _dictOfInstallationParts.Values.ToList();
                        cb.AddGenericObjectList(partsToWrite);
                    }
                    cb.AddGenericObjectList(VertexList);
                    multiPitContainer multiPitContainer6 = cb.AddObjectNullable(mehrspartenDefinitionen);
                    mehrspartenDefinitionen = cb.AddObjectNullable(mehrspartenDefinitionen);
                    cb.AddGenericObjectList(positionListContainer.PosList);
                    cb.AddGenericObjectList(userDefGaps.rangeList);
                    cb.AddGenericObjectList(aushubOberbau);
                    cb.AddGenericObjectList(einbauOberbau);
                    defaultLinePosition = cb.AddObjectNullable(defaultLinePosition);
                    linePosition = cb.AddObjectNullable(linePosition);
                    textPosition = cb.AddObjectNullable(textPosition);
                    cb.AddDouble(ref textAngle);
                    cb.AddDouble(ref textSize);
                    cb.AddString(ref freeComment);
                    nameLabeling = (VisibleState)cb.AddEnum((int)nameLabeling);
                    lengthLabeling = (LengthLabelState)cb.AddEnum((int)lengthLabeling);
                    diameterLabeling = (VisibleState)cb.AddEnum((int)diameterLabeling);
                    materialLabeling = (VisibleState)cb.AddEnum((int)materialLabeling);
                    useBackgroundColorForText = (VisibleState)cb.AddEnum((int)useBackgroundColorForText);
                    cb.AddColor(ref textBackgroundColor);
                    break;
                // Layout 2 adds the text-block placement, text size and angle, free comment and
                // the four labeling flags to layout 1.
                case 2:
                    cb.AddString(ref _name);
                    uid = cb.AddGUID(uid);
                    cb.AddString(ref _typeKey);
                    cb.AddDouble(ref grabentiefe);
                    cb.AddDouble(ref auflagerDicke);
                    cb.AddDouble(ref grabenbreiteE);
                    cb.AddDouble(ref grabenbreiteM);
                    cb.AddDouble(ref standardTiefe);
                    cb.AddDouble(ref anteilProzent);
                    cb.AddBool(ref _isVisible);
                    cb.AddObject(pitContainer);
                    cb.AddObject(weldingContainer);
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        List<InstallationPart> loadedParts = new List<InstallationPart>();
                        cb.AddGenericObjectList(loadedParts);
                        foreach (InstallationPart item in loadedParts)
                        {
                            _dictOfInstallationParts.Add(item._ID, item);
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        List<InstallationPart> partsToWrite = _dictOfInstallationParts.Values.ToList();
                        cb.AddGenericObjectList(partsToWrite);
                    }
                    cb.AddGenericObjectList(VertexList);
                    multiPitContainer multiPitContainer5 = cb.AddObjectNullable(mehrspartenDefinitionen);
                    mehrspartenDefinitionen = cb.AddObjectNullable(mehrspartenDefinitionen);
                    cb.AddGenericObjectList(positionListContainer.PosList);
                    cb.AddGenericObjectList(userDefGaps.rangeList);
                    cb.AddGenericObjectList(aushubOberbau);
                    cb.AddGenericObjectList(einbauOberbau);
                    defaultLinePosition = cb.AddObjectNullable(defaultLinePosition);
                    linePosition = cb.AddObjectNullable(linePosition);
                    textPosition = cb.AddObjectNullable(textPosition);
                    cb.AddDouble(ref textAngle);
                    cb.AddDouble(ref textSize);
                    cb.AddString(ref freeComment);
                    nameLabeling = (VisibleState)cb.AddEnum((int)nameLabeling);
                    lengthLabeling = (LengthLabelState)cb.AddEnum((int)lengthLabeling);
                    diameterLabeling = (VisibleState)cb.AddEnum((int)diameterLabeling);
                    materialLabeling = (VisibleState)cb.AddEnum((int)materialLabeling);
                    break;
                // Layout 1 ends after the two superstructure lists, so every field added later
                // keeps its default after loading this layout.
                case 1:
                    cb.AddString(ref _name);
                    uid = cb.AddGUID(uid);
                    cb.AddString(ref _typeKey);
                    cb.AddDouble(ref grabentiefe);
                    cb.AddDouble(ref auflagerDicke);
                    cb.AddDouble(ref grabenbreiteE);
                    cb.AddDouble(ref grabenbreiteM);
                    cb.AddDouble(ref standardTiefe);
                    cb.AddDouble(ref anteilProzent);
                    cb.AddBool(ref _isVisible);
                    cb.AddObject(pitContainer);
                    cb.AddObject(weldingContainer);
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        List<InstallationPart> loadedParts = new List<InstallationPart>();
                        cb.AddGenericObjectList(loadedParts);
                        foreach (InstallationPart item in loadedParts)
                        {
                            _dictOfInstallationParts.Add(item._ID, item);
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        List<InstallationPart> partsToWrite = _dictOfInstallationParts.Values.ToList();
                        cb.AddGenericObjectList(partsToWrite);
                    }
                    cb.AddGenericObjectList(VertexList);
                    multiPitContainer multiPitContainer = cb.AddObjectNullable(mehrspartenDefinitionen);
                    mehrspartenDefinitionen = cb.AddObjectNullable(mehrspartenDefinitionen);
                    cb.AddGenericObjectList(positionListContainer.PosList);
                    cb.AddGenericObjectList(userDefGaps.rangeList);
                    cb.AddGenericObjectList(aushubOberbau);
                    cb.AddGenericObjectList(einbauOberbau);
                    break;
            }

            // The conversions below run only after reading, because only then can the locals hold
            // values from an old stream.
            if (cb.IsReadMode())
            {
                // Layouts before 7 name the cost carrier instead of storing its GUID. A name that
                // is not blank is matched against the shared cost-carrier list; a blank or missing
                // name leaves _kostentraegerID unchanged.
                if (serializationVersion < 7)
                {
                    if (kostentraeger.Trim() != string.Empty)
                    {
                        // Matching is by exact, case-sensitive name, and the first match wins if
                        // several carriers share a name.
                        Kostentraeger.Basis basis = Kostentraeger._Instance._KostentraegerBasis.FirstOrDefault((Kostentraeger.Basis kt) => kt.Name == kostentraeger);
                        if (basis == null)
                        {
                            // An unknown name becomes a new carrier with a white colour and is
                            // added to the shared list. This means loading an old file can add
                            // entries to that global list.
                            basis = new Kostentraeger.Traeger(kostentraeger, Color.White);
                            Kostentraeger._Instance._KostentraegerBasis.Add(basis);
                        }

                        // The ID of the matched or newly created carrier replaces the name as the
                        // pipe's reference.
                        _kostentraegerID = basis.ID;
                    }
                }
                // Layouts 1 to 5 keep the identity in the uid slot read earlier, so it is assigned
                // to ID here, after all other fields have been read.
                if (serializationVersion < 6)
                {
                    ID = uid;
                }
            }
        }
        protected override void SetAllGuidsNewInternal()
        {
            base.SetAllGuidsNewInternal();
        }
        /// <summary>
        /// Pipes are ordered only by Branch, so pipes on the same branch compare as equal. A null
        /// other throws, because other.Branch is read without a check.
        /// </summary>
        public int CompareTo(SupplyPipe other)
        {
            return Branch.CompareTo(other.Branch);
        }
        /// <summary>
        /// Estimates how many print rows the quantity lists need. Entries flagged S count 1 row and
        /// all others count 1.5, and the total is truncated. For example, 3 S entries and 3 others
        /// give 3 + 4.5 = 7.5, so the result is 7. No ranges or empty lists give 0.
        /// </summary>
        public int getPrintRows()
        {
            double result = 0.0;
            foreach (calculationRange calculationRange in _calculationRanges)
            {
                foreach (da11SupplyPit item in calculationRange.mengenListe)
                {
                    if (item.flag == callator.Datenart11.Kennzeichen.S)
                    {
                        result += 1.0;
                    }
                    else
                    {
                        result += 1.5;
                    }
                }
            }

            return (int)result;
        }
        /// <summary>
        /// Reacts to a notification by recalculating first, so the redraws below show the new data,
        /// and then refreshing the shared Fachkonzept view.
        /// </summary>
        public override void CallOnNotification(NotificationBaseClass data)
        {
            CalculateData(false);
            // The text block is redrawn only when both positions exist. It then writes its current
            // line position, text position and angle back into the pipe's fields through the ref
            // arguments.
            if (linePosition != null && textPosition != null)
            {
                textBlock.GetDrawDataBuffer().Redraw();
                textBlock.GetData(ref linePosition, ref textPosition, ref textAngle);
            }

            // The station markers are redrawn through the CalcStations property without a null
            // check, so they must exist by this point.
            CalcStations.GetDrawDataBuffer().Redraw();
            Fachkonzept._Instance.RefreshData(true);
        }
        public override void setTextBlock()
        {
            base.setTextBlock();
            // After the base sets up the text block, the pipe's own visibility flag decides
            // whether the label is shown.
            textBlock.GetDrawDataBuffer().SetMainVisibility(_isVisible);
        }
        /// <summary>
        /// Copies the station text size and colour into the station markers. The pipe's visibility
        /// controls the markers as a whole, and stationsVisible controls them in addition, so
        /// markers appear only when both flags are set.
        /// </summary>
        public void setCalcStationsData()
        {
            calcStations.TextSize = stationTextSize;
            calcStations.StationColor = stationColor;
            calcStations.GetDrawDataBuffer().SetMainVisibility(_isVisible);
            calcStations.GetDrawDataBuffer().SetVisibility(stationsVisible);
        }
        /// <summary>
        /// Builds the label line by line: name, length, diameter, material, then free comment, each
        /// only when its flag or value allows. When nothing qualifies, the result is an empty
        /// string.
        /// </summary>
        protected override string getTextBlockText()
        {
            string text = string.Empty;
            if (nameLabeling == VisibleState.Enable)
            {
                text += GetDisplayName();
            }

            // TwoDimensional shows the XY length, ThreeDimensional the 3D length, and Both puts
            // the two on separate lines. Any other value adds no length line.
            if (lengthLabeling == LengthLabelState.TwoDimensional)
            {
                text = TryAddNewLine(text);
                text = text + "L(XY) = " + string.Format(base.getFormatStr(), base.CalculateLength2D());
            }
            else if (lengthLabeling == LengthLabelState.ThreeDimensional)
            {
                text = TryAddNewLine(text);
                text = text + "L(3D) = " + string.Format(base.getFormatStr(), base.CalculateLength());
            }
            else if (lengthLabeling == LengthLabelState.Both)
            {
                text = TryAddNewLine(text);
                text = text + "L(XY) = " + string.Format(base.getFormatStr(), base.CalculateLength2D()) + Environment.NewLine + "L(3D) = " + string.Format(base.getFormatStr(), base.CalculateLength());
            }

            if (diameterLabeling == VisibleState.Enable && OuterDiameter.HasValue)
            {
                text = TryAddNewLine(text);
                // The diameter is rounded to whole millimetres, so 110.6 prints as "DM = 111mm". A
                // null OuterDiameter omits the line even when the flag is enabled.
                text = text + "DM = " + string.Format("{0:0}mm", OuterDiameter.Value);
            }

            // The material line needs both the flag and a material that is not empty.
            if (materialLabeling == VisibleState.Enable && !string.IsNullOrEmpty(this.Material))
            {
                text = TryAddNewLine(text);
                text = text + "Mat: " + this.Material;
            }

            // The free comment is appended as given, with no prefix, whenever it is not empty,
            // independent of any labeling flag.
            if (!string.IsNullOrEmpty(freeComment))
            {
                text = TryAddNewLine(text);
                text += freeComment;
            }

            return text;
        }
        /// <summary>
        /// Adds a line break only after existing text, so the first line of the label never starts
        /// with an empty line.
        /// </summary>
        private string TryAddNewLine(string text)
        {
            if (text.Length > 0)
            {
                return text + Environment.NewLine;
            }

            return text;
        }
        /// <summary>
        /// If _name is null, the concatenation treats it as empty and the result is "Sparte "
        /// alone.
        /// </summary>
        public string GetDisplayName()
        {
            return "Sparte " + _name;
        }
        /// <summary>
        /// Returns a new list on each call, holding only those installation parts that implement
        /// IBillingCriteriaContainer, in dictionary enumeration order. Parts that do not implement
        /// it are left out.
        /// </summary>
        public List<IBillingCriteriaContainer> GetChildObjektList()
        {
            return _dictOfInstallationParts.Values.OfType<IBillingCriteriaContainer>().ToList();
        }
    }
}
