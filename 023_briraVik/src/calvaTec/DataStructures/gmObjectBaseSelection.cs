/*
 * Reads and writes the stored fields of gmObjectBase through one callback, so the same ordered
 * sequence of calls serves both saving and loading. The method announces layout 30 to the
 * callback. It then switches on the layout version the callback reports and replays that layout's
 * exact field order, from the current one back to the earliest. Where a slot has changed meaning
 * or been dropped, older layouts feed local variables instead of fields, and after a read any
 * legacy sub objects become subtract links. A triangle error counter reached through the
 * TriangleGroup type is zeroed at the start and, when reading, turned into a user warning at the
 * end.
 */
using System;
using System.Collections.Generic;

using calriRo;
using solsaBex;
using solvino;
using static briraVik.calvaTec.FunctionsAxis.AxisStationConnectionTool;
using caldero;
using zalroRia;

namespace calvaTec.DataStructures
{
    partial class gmObjectBase
    {
        #region serialization

        /// <summary>
        /// Each case is a fixed, ordered list of callback calls, and that order is the stored
        /// layout: the n-th call in a case matches the n-th value in the data. Changing, inserting
        /// or removing a call in an existing case shifts every later value for data written with
        /// that layout. Values come back in one of two ways: through ref parameters, or through
        /// return values that are assigned back to the fields.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Local that takes an enum value stored only in layouts 16 to 21, right after
            // VolumeStackDirection; it starts at 0, and the value read into it is not copied
            // anywhere.
            int test = 0;

            // Object created on every call and passed in layouts 6 to 15, in the slot that
            // layerMacroObject takes from 16 on; nothing read into it is kept once the method
            // returns.
            BuildingObjectsDefinedObject cont = new BuildingObjectsDefinedObject();

            #region obsolete - Triangulation3DTools

            // Receives the sub-object list that layouts 9 and older store where later layouts
            // store subtractObjectLinkList. It stays empty for every other layout, which is what
            // confines the read step after the switch to those old layouts.
            List<gmObjectBase> subObjects = new List<gmObjectBase>();

            #endregion

            // Newest layout this method handles; a case with the same number has to exist in the
            // switch, and a new layout needs a new number and its own case, because editing an
            // existing case changes how data already written with it is read.
            int currentSerializationMode = 30;
            // The callback is told the current layout before any field is touched; afterwards the
            // switch selects its case from the version the callback reports, not from this
            // constant.
            cb.HandleVersion(currentSerializationMode);
            // Integer copy of the reported version, used inside the shared 30/29 case to tell
            // those two layouts apart, and after the switch to decide the legacy adjustments.
            int thisMode = (int)cb.SerializationVersion;

            // The counter is reached through the TriangleGroup type rather than through this
            // object. Zeroing it here means the check after the switch sees only what was counted
            // during this call.
            TriangleGroup.SerializationErrorCount = 0;
            // Local for a bool that layouts 26 to 28 store between da11CoupleLink and
            // containerEasyAZ; it starts as false and the value read into it is discarded.
            bool obsoleteFlag = false;

            // Cases run from the newest layout down to the oldest, and each one spells out its
            // full sequence instead of building on the next. A change meant for one layout
            // therefore touches only its own case.
            switch ((int)cb.SerializationVersion)
            {
                // Layouts 30 and 29 share one sequence; the only difference between them is the
                // two leading values guarded below.
                case 30:
                case 29:
                    // thisMode holds the same value the switch tested, so this block runs only for
                    // layout 30; for layout 29 the sequence starts directly with name.
                    if (thisMode == 30)
                    {
                        // The result is assigned back, so the callback can replace the
                        // AxisStations reference outright, unlike the plain AddObject calls
                        // further down.
                        AxisStations = cb.AddObjectNullable(AxisStations);
                        // FreeComment goes through the form of AddString that returns a value,
                        // which is assigned back; the other strings in this method are passed by
                        // ref.
                        FreeComment = cb.AddString(FreeComment);
                    }
                    // name opens every layout. secondName is present from layout 11, and
                    // additionalGroupName from layout 9, always in this order.
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    // calculatedArea and ownArea are present in every layout, the default case
                    // included; extrusionHeight appears from layout 2 on.
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    // From layout 13 on, partCount is stored as a double. Layouts 7 to 12 store it
                    // as an int through tmpPC, and layouts 6 and older do not store it at all.
                    cb.AddDouble(ref partCount);
                    // styleSurface is passed without any assignment, so reading cannot swap the
                    // instance; the callback can only work on the object the field already holds.
                    cb.AddObject(styleSurface);
                    // flagAddToDA11 joins at layout 11 and keeps this position after styleSurface
                    // in every later layout.
                    cb.AddBool(ref flagAddToDA11);
                    // Enum fields travel as their int value: the field is cast to int for AddEnum,
                    // and the returned int is cast back. Because a C# enum cast does not check the
                    // range, a number read from data that matches no member is stored as it is.
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    // In layouts 10 and up the subtract links are handled directly at this
                    // position. In 9 and older this slot carries subObjects instead, and the links
                    // are rebuilt from that list after the switch.
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    // calculationTriangulation and displayTriangulation follow the object list in
                    // this order in every layout, down to the default case. Like every other call
                    // here, they run between the counter reset and the warning check.
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    // internalTextList is the last value of the default case and of layout 2; from
                    // layout 3 on, the display values follow it.
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    // With displayPosFlag and colorSource, userColor forms the group that layout 3
                    // adds after the text list.
                    cb.AddColor(ref userColor);
                    // cutHorizonKZ joins at layout 4 and stays right after userColor in every
                    // later layout.
                    cb.AddString(ref cutHorizonKZ);
                    // layerMacroObject fills this slot only from layout 16. Layouts 6 to 15 pass
                    // cont here, so their stored value never reaches layerMacroObject, and layout
                    // 5 stores two lists in this position.
                    cb.AddObject(layerMacroObject);
                    // Like every AddObjectNullable call here, the result replaces the field, so
                    // after reading clsCalculationLinkInstance may refer to a different object
                    // than before. It joins the sequence at layout 8.
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    // RKData joins at layout 12, InternalUserDefinedFormula at 14 and
                    // volumeOffsetZ at 15; each keeps its place after the link instance.
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    // VolumeStackDirection joins at layout 16. In layouts 16 to 21 one more enum
                    // value follows it; later layouts do not store that value.
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    // plotFrameName is present from layout 17, and internalPosFlagOptions from 18.
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    // displayArchRise and archRisePrefix join together at layout 19.
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    // segmentLabeling and trianglePrefix join together at layout 20, which is also
                    // the last layout that still stores the extra enum after VolumeStackDirection
                    // besides 21.
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    // internalStationedArea and isStationedAreaVisible are present from layout 23,
                    // and objectType follows from 24.
                    internalStationedArea = cb.AddObjectNullable(internalStationedArea);
                    cb.AddBool(ref isStationedAreaVisible);
                    cb.AddString(ref objectType);
                    // The field is handed over through an as-cast, which yields null when its
                    // current value does not implement SerializationInterface. The returned object
                    // then goes through a plain cast, which throws InvalidCastException when it is
                    // neither null nor a garvotor_interface_DA11_parentCoupleLink. Present from
                    // layout 25.
                    da11CoupleLink = (garvotor_interface_DA11_parentCoupleLink)cb.AddObjectNullable(da11CoupleLink as SerializationInterface);
                    // containerEasyAZ is present from layout 27 and isRKCalculationResult from 28.
                    // The only step from 28 to 29 is that the discarded bool before
                    // containerEasyAZ is gone.
                    containerEasyAZ = cb.AddObjectNullable(containerEasyAZ);
                    cb.AddBool(ref isRKCalculationResult);
                    // For layouts 10 and up, the base class part comes after all of this class's
                    // values; moving this call would change where the base data sits in the
                    // sequence. Layouts 9 and older never reach the base method from here.
                    base.DefineSerializationData(cb);
                    break;
                // Layout 28 is the 29 sequence with one more bool between da11CoupleLink and
                // containerEasyAZ.
                case 28:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    internalStationedArea = cb.AddObjectNullable(internalStationedArea);
                    cb.AddBool(ref isStationedAreaVisible);
                    cb.AddString(ref objectType);
                    da11CoupleLink = (garvotor_interface_DA11_parentCoupleLink)cb.AddObjectNullable(da11CoupleLink as SerializationInterface);
                    // Only the position of this bool matters: reading it keeps containerEasyAZ and
                    // isRKCalculationResult aligned, and its value ends in a local.
                    cb.AddBool(ref obsoleteFlag);
                    containerEasyAZ = cb.AddObjectNullable(containerEasyAZ);
                    cb.AddBool(ref isRKCalculationResult);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 27 ends with containerEasyAZ. It has no isRKCalculationResult, so that
                // field keeps whatever value it held before the read.
                case 27:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    internalStationedArea = cb.AddObjectNullable(internalStationedArea);
                    cb.AddBool(ref isStationedAreaVisible);
                    cb.AddString(ref objectType);
                    da11CoupleLink = (garvotor_interface_DA11_parentCoupleLink)cb.AddObjectNullable(da11CoupleLink as SerializationInterface);
                    cb.AddBool(ref obsoleteFlag);
                    containerEasyAZ = cb.AddObjectNullable(containerEasyAZ);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 26 still has the discarded bool but no containerEasyAZ, which is left
                // untouched when this layout is read.
                case 26:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    internalStationedArea = cb.AddObjectNullable(internalStationedArea);
                    cb.AddBool(ref isStationedAreaVisible);
                    cb.AddString(ref objectType);
                    da11CoupleLink = (garvotor_interface_DA11_parentCoupleLink)cb.AddObjectNullable(da11CoupleLink as SerializationInterface);
                    cb.AddBool(ref obsoleteFlag);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 25 ends with da11CoupleLink and has no discarded bool after it.
                case 25:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    internalStationedArea = cb.AddObjectNullable(internalStationedArea);
                    cb.AddBool(ref isStationedAreaVisible);
                    cb.AddString(ref objectType);
                    da11CoupleLink = (garvotor_interface_DA11_parentCoupleLink)cb.AddObjectNullable(da11CoupleLink as SerializationInterface);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 24 stops after objectType; da11CoupleLink is not part of it.
                case 24:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    internalStationedArea = cb.AddObjectNullable(internalStationedArea);
                    cb.AddBool(ref isStationedAreaVisible);
                    cb.AddString(ref objectType);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 23 ends with the stationed-area pair, without objectType.
                case 23:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    internalStationedArea = cb.AddObjectNullable(internalStationedArea);
                    cb.AddBool(ref isStationedAreaVisible);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 22 ends with trianglePrefix. It is the oldest layout without the extra
                // enum after VolumeStackDirection.
                case 22:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 21 matches 22 except for the extra enum slot read into test.
                case 21:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    // The extra enum value sits between VolumeStackDirection and plotFrameName and
                    // is kept only in test. Dropping this call would shift plotFrameName and every
                    // later value for layouts 16 to 21.
                    test = cb.AddEnum(test);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 20 has exactly the sequence of 21, but it is below 21 for the label check
                // after the switch, so only data of this layout sets PerformBuildLabelData.
                case 20:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    test = cb.AddEnum(test);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    segmentLabeling = (calvaTec.DataStructures.gmObjectBase.SegmentLabelState)cb.AddEnum((int)segmentLabeling);
                    cb.AddString(ref trianglePrefix);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 19 stops after archRisePrefix; segmentLabeling and trianglePrefix are
                // absent.
                case 19:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    test = cb.AddEnum(test);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    cb.AddBool(ref displayArchRise);
                    cb.AddString(ref archRisePrefix);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 18 stops after internalPosFlagOptions, without the arch-rise pair.
                case 18:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    test = cb.AddEnum(test);
                    cb.AddString(ref plotFrameName);
                    cb.AddObject(internalPosFlagOptions);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 17 stops after plotFrameName.
                case 17:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    test = cb.AddEnum(test);
                    cb.AddString(ref plotFrameName);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 16 stops after the extra enum slot, so plotFrameName is not part of it.
                case 16:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(layerMacroObject);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    VolumeStackDirection = (calvaTec.DataStructures.gmObjectBase.VolumeStackDirectionDef)cb.AddEnum((int)VolumeStackDirection);
                    test = cb.AddEnum(test);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 15 has neither VolumeStackDirection nor the extra enum, and it uses cont
                // in the slot where later layouts place layerMacroObject.
                case 15:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    // A value read for this slot lands in cont, leaving layerMacroObject as it was
                    // before the read.
                    cb.AddObject(cont);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    cb.AddDouble(ref volumeOffsetZ);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 14 ends before volumeOffsetZ.
                case 14:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(cont);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    cb.AddObject(InternalUserDefinedFormula);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 13 ends with RKData, without InternalUserDefinedFormula.
                case 13:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddDouble(ref partCount);
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(cont);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 12 is the newest layout that stores partCount as an int instead of a
                // double.
                case 12:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    // The double is truncated toward zero for the int slot, so a partCount of 3.9
                    // goes out as 3. tmpPC is declared in this case but also used by the cases
                    // below, because all switch sections share one scope; moving the declaration
                    // would break them.
                    int tmpPC = (int)partCount;
                    cb.AddInt(ref tmpPC);
                    // partCount takes whatever tmpPC holds after AddInt: an int of 4 read from
                    // data becomes 4.0. If the callback leaves tmpPC unchanged, a field value of
                    // 3.9 becomes 3.0.
                    partCount = tmpPC;
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(cont);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    cb.AddObject(RKData);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 11 is layout 12 without RKData.
                case 11:
                    cb.AddString(ref name);
                    cb.AddString(ref secondName);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    // tmpPC is assigned here rather than declared, because the declaration in case
                    // 12 already covers this section; each section assigns it before its first
                    // use.
                    tmpPC = (int)partCount;
                    cb.AddInt(ref tmpPC);
                    partCount = tmpPC;
                    cb.AddObject(styleSurface);
                    cb.AddBool(ref flagAddToDA11);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(cont);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 10 lacks secondName and flagAddToDA11. It is the oldest layout that ends
                // with the base class part.
                case 10:
                    cb.AddString(ref name);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    tmpPC = (int)partCount;
                    cb.AddInt(ref tmpPC);
                    partCount = tmpPC;
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subtractObjectLinkList);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(cont);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    base.DefineSerializationData(cb);
                    break;
                // Layout 9 is the newest layout that stores sub objects instead of subtract links.
                // From here down, no case calls the base method.
                case 9:
                    cb.AddString(ref name);
                    cb.AddString(ref additionalGroupName);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    tmpPC = (int)partCount;
                    cb.AddInt(ref tmpPC);
                    partCount = tmpPC;
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    // Sub objects read here go into the local list, not into
                    // subtractObjectLinkList; the read block after the switch wraps each one in a
                    // link.
                    cb.AddGenericObjectList(subObjects);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(cont);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    // There is no base call before this break, so for layouts 9 and older only
                    // this class's values are handled.
                    break;
                // Layout 8 is the 9 sequence without additionalGroupName.
                case 8:
                    cb.AddString(ref name);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    tmpPC = (int)partCount;
                    cb.AddInt(ref tmpPC);
                    partCount = tmpPC;
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subObjects);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(cont);
                    clsCalculationLinkInstance = cb.AddObjectNullable(clsCalculationLinkInstance);
                    break;
                // Layout 7 ends with cont, without clsCalculationLinkInstance.
                case 7:
                    cb.AddString(ref name);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    tmpPC = (int)partCount;
                    cb.AddInt(ref tmpPC);
                    partCount = tmpPC;
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subObjects);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(cont);
                    break;
                // Layout 6 has no partCount slot, so the field keeps the value it held before
                // reading.
                case 6:
                    cb.AddString(ref name);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subObjects);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    cb.AddObject(cont);
                    break;
                // Layout 5 has no cont slot; it stores a layer list and a macro list after
                // cutHorizonKZ instead.
                case 5:
                    cb.AddString(ref name);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subObjects);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    // A fresh empty list takes the layer definitions of layout 5; the list is
                    // local to this section, so nothing read into it is kept.
                    List<gmLayerDefinition> layerList = new List<gmLayerDefinition>();
                    cb.AddGenericObjectList(layerList);
                    // The macro definitions come after the layers and are likewise read into a
                    // local list that is dropped when the case ends.
                    List<gmMacroDefinition> macroList = new List<gmMacroDefinition>();
                    cb.AddGenericObjectList(macroList);
                    break;
                // Layout 4 ends with cutHorizonKZ.
                case 4:
                    cb.AddString(ref name);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subObjects);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    cb.AddString(ref cutHorizonKZ);
                    break;
                // Layout 3 ends with userColor and has no cutHorizonKZ.
                case 3:
                    cb.AddString(ref name);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subObjects);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    displayPosFlag = (calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)cb.AddEnum((int)displayPosFlag);
                    colorSource = (calvaTec.DataStructures.gmObjectBase.ColorSourceDef)cb.AddEnum((int)colorSource);
                    cb.AddColor(ref userColor);
                    break;
                // Layout 2 ends with the text list, before any display or color value.
                case 2:
                    cb.AddString(ref name);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddDouble(ref extrusionHeight);
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subObjects);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    break;
                // Any version not matched above, such as 1 or a number above 30, is handled with
                // this shortest sequence, which has no extrusionHeight. Like 2 to 9, it feeds
                // subObjects and skips the base call.
                default:
                    cb.AddString(ref name);
                    cb.AddDouble(ref calculatedArea);
                    cb.AddDouble(ref ownArea);
                    cb.AddObject(styleSurface);
                    areaCalculationMode = (calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)cb.AddEnum((int)areaCalculationMode);
                    cb.AddGenericObjectList(subObjects);
                    cb.AddObject(calculationTriangulation);
                    cb.AddObject(displayTriangulation);
                    cb.AddGenericObjectList(internalTextList);
                    break;
            }

            // These adjustments apply only when data is being loaded; when writing, the fields are
            // left exactly as the switch handled them.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                // Only layouts 2 to 9 and the default case can fill subObjects, so for newer data
                // this block is skipped.
                if (subObjects.Count > 0)
                {
                    // The existing subtract links are dropped first, so the list ends up with
                    // exactly one link per loaded sub object. With 3 sub objects it ends with 3
                    // links, whatever it held before.
                    subtractObjectLinkList.Clear();

                    foreach (gmObjectBase subOb in subObjects)
                    {
                        // Each sub object is wrapped in a new gmObjectLink, in the order the
                        // objects were read.
                        subtractObjectLinkList.Add(new gmObjectLink(subOb));
                        // The flag on gmModuleInterface is reached through the type and is set on
                        // every pass, so it stays set once any link was created; nothing here
                        // clears it.
                        gmModuleInterface.PerformReassignmentOfSubtractObjects = true;
                    }
                }

                // Data from layouts older than 21, including the default case and layout 20 with
                // its 21-identical sequence, sets PerformBuildLabelData; newer data leaves the
                // flag as it was.
                if (thisMode < 21)
                    PerformBuildLabelData = true;
            }

            // A second read-only check runs after the adjustments and turns the triangle error
            // count into a user warning.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                // Zero means nothing was counted since the reset at the start of this call.
                if (TriangleGroup.SerializationErrorCount > 0)
                {
                    // The German-language warning names the object, says its data were read
                    // incompletely, gives the error count, and asks the user to save the file and
                    // check any scripts. It goes to the error list's shared instance.
                    GARVOTOR_errorList._Instance.addWarning("gmObject " + Name + " ist fehlerbehaftet. Daten wurde unvollständig gelesen, Fehlerzahl: " + TriangleGroup.SerializationErrorCount.ToString() + System.Environment.NewLine + "Speichern Sie bitte die Datei und prüfen Sie evtl. vorhandene Skripte.");
                    // The counter is zeroed again after reporting, so a read that found errors
                    // still leaves it at zero when the method returns.
                    TriangleGroup.SerializationErrorCount = 0;
                }
            }
        }

        #endregion serialization
    }

}
