/*
 * Declares the display enums for gmObjectBase's settings and computes the bill-of-quantities
 * positions an object contributes. GetLvPosition is a lazy iterator. On enumeration it fetches the
 * object's work object, runs the shared DA11 export for that single work object, and then yields
 * (position, quantity, source) tuples. Without volume objects it reads each position's summed
 * value from gmExportDA11.PositionDictionary. With volume objects it pairs each volume object by
 * index with either a position, whose quantity comes from an evaluated formula, or a layer entry,
 * whose positions come from the layer quantity lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using talbeNia;
using static talbeNia.filterFramework;
using lorlaZa;

using galnono;
using solsaBex;
using callator;
using caldero;
using zalroRia;
using sytaTec;
using dalbetia;
using solvino;
using torvaRel;
using norviRo;
using galvoTo;
using zendaZa;
using fennoNor;
using fennoNor.selbeLor;
using telsaLor;
using jaldavex;

namespace calvaTec.DataStructures
{
    #region interface & class gmObjectBase

    public partial class gmObjectBase : BaseClassReferenceGUID, SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable,
                                isl_interface_property, garvotor_interface_grip, dalbetia_interface, garvotor_interface_remove,
                                garvotor_interface_commonnode_external, garvotor_interface_named_curve, garvotor_interface_getSegmentCurve, garvotor_interface_triangulation,
                                garvotor_rk_connection, garvotor_interface_transformable, garvotor_interface_CalculationLink, garvotor_interface_commonnode_event,
                                IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase, IFInteractiveFunction, IUserDefinedFormula,
                                isl_interface_cpixml_export, garvotor_interface_gmObjectBase, garvotor_interface_node_displayname, garvotor_interface_bufferedDrawable_specialSelectionMode,
                                garvotor_interface_objectInformation, isl_interface_objectSelection, garvotor_interface_interactiveSelection, garvotor_interface_node_iconname, garvotor_interface_DA11_childCoupleObject,
                                IPlanFrameAssignedObject, isl_interface_UndoObject, IBillingCriteriaContainer, IGeoInsideSelection, IGlobalChangeable, IFilterSpatialInsidePolygon, IFilterBase,
                                IGeoExtentable, ILinkedObjects, IRecalculateData, UndoBaseSolution.IUndoConnection, IInteractiveObjectStateAccess, INodeVisibility
    {
        #region Eigenschaften

        // Undefined is declared first, so it has the numeric value 0 and is default(LayerModes).
        public enum LayerModes
        {
            Undefined,
            OberbauSchichten,
            PositionSchichten
        }

        #region neues Flächenkonzept
        // The Description attributes hold the German label for the type and for each member, read
        // through System.ComponentModel; the same pattern repeats for every enum below.
        [Description("Art der Linienberechnungsdefinition")]
        [TypeConverter(typeof(SelroRo))]
        public enum lineAreaModes
        {
            /// <summary>
            /// width is declared first, so it has the value 0, which is why it is the default.
            /// </summary>
            [Description("Fläche aus Breite")]
            width,  // Default
            [Description("Fläche aus Dicke (Höhe)")]
            thickness
        }
        #endregion

        [Description("Art der Segmentbeschriftung")]
        [TypeConverter(typeof(SelroRo))]
        public enum SegmentLabelState
        {
            [Description("nicht anzeigen")]
            Disable,
            [Description("2D-Längen anzeigen")]
            TwoDimensional,
            [Description("3D-Längen anzeigen")]
            ThreeDimensional,
            [Description("2D- und 3D-Längen anzeigen")]
            Both
        }


        [Description("Definition Objektfarbe")]
        [TypeConverter(typeof(SelroRo))]
        public enum ColorSourceDef
        {
            [Description("durch Position")]
            ByPosition,
            [Description("durch Einstellung")]
            ByUser
        }

        // Members take the values 0 to 3 in declaration order, so reordering them changes the
        // number that stands for each mode.
        [Description("Art der Flächenberechnung")]
        [TypeConverter(typeof(SelroRo))]
        public enum AreaCalculationModeDef
        {
            [Description("nach Elling")]
            Elling,
            [Description("aus Dreiecksvermaschung")]
            Triangulation,
            [Description("aus Schnitt mit Horizont")]
            HorizonCut,
            [Description("aus stationiertem Aufmaß")]
            Stationary
        }

        [Description("Ausrichtung Volumenstapel")]
        [TypeConverter(typeof(SelroRo))]
        public enum VolumeStackDirectionDef
        {
            [Description("nach Unten")]
            Downward,
            [Description("nach Oben")]
            Updward,
        }

        [Description("Anzeige Positionsfahne")]
        [TypeConverter(typeof(SelroRo))]
        public enum DisplayPosflagDef
        {
            [Description("anzeigen")]
            Yes,
            [Description("nicht anzeigen")]
            No
        }

        #endregion

        // Because this is an iterator, none of the body runs until the caller enumerates, not even
        // the export setup, and enumerating twice repeats the whole export.
        public IEnumerable<(lvPosition, double, object)> GetLvPosition(bool showOnly = false)
        {
            gmVolumeContainer volObjs = GetVolumeContainer();

            gmWorkObject objWork = gmModuleInterface._Instance.GetWorkObject(this);

            //Positionsmengen aus Positionileiste ==========================================================
            List<CommonDataPosition> lPosList = objWork.GetPositionListComplete();
            // Sets up the shared exportD11 instance for result-only output before exporting this
            // work object; saveSingleWorkObject returns the quantity list that GetLayerMengenList
            // consumes further down.
            exportD11._Instance.iniExportLocal(true);
            exportD11._Instance._OnlyResults = true;
            var aMengenList = gmExportDA11.saveSingleWorkObject(objWork, "");
            exportD11._Instance.createGM_DA11Lines();

            // A missing container and an empty one are handled alike. Each position found in the
            // dictionary yields its summed value, positions not found are skipped, and the method
            // ends without reaching the volume branch.
            if (volObjs == null || !volObjs.HasVolumeObjects())
            {
                foreach (var oCDpos in lPosList)
                {
                    if (!gmExportDA11.PositionDictionary.ContainsKey(oCDpos))
                        continue;
                    lvPosition oLvPos = gmExportDA11.PositionDictionary[oCDpos];
                    // The summed value is turned into its string form and parsed back to a double
                    // with the current culture.
                    double dValue = double.Parse(oLvPos.posSumValue.ToString().Replace("<?>", "<?>"));
                    yield return (oLvPos, dValue, oCDpos);
                }
                yield break;
            }

            // lLayerList is indexed below with the volume index i, so its i-th layer object is
            // taken as belonging to the i-th volume object.
            var flLayerObjectAreaList = GetLayerMengenList(aMengenList, true, out var lLayerList);

            for (int i = 0; i < volObjs.volumeObjectList.Count; i++)
            {
                gmVolumeObject oVol = volObjs.volumeObjectList[i];

                // ---------- Mengen aus Positionen ----------
                if (lPosList.Count > 0)
                {
                    // Positions pair with volume objects by index: the i-th position belongs to
                    // the i-th volume object. A position missing from the dictionary skips that
                    // volume object.
                    var oCDpos = lPosList[i];

                    if (!gmExportDA11.PositionDictionary.TryGetValue(oCDpos, out var oPosStufe))
                        continue;
                    // Supplies the calculated area and a flag, and both feed the formula built
                    // below.
                    GetD11Parameters(lPosList, i, oVol, out var bIsDa, out var dCalcArea);

                    //03.06.2023 positionsspezifische Formel
                    //--------------------------------------

                    string drFormel = "";
                    if (this is gmObjectPointsymbol)
                    {
                        // A zero calculated area falls back to factor 1. For example, dCalcArea 0
                        // with UserFactor "2.5" gives "1 * 2.5 #", while dCalcArea 4 with an empty
                        // factor gives the formatted 4 followed by " #".
                        double dFakt = dCalcArea != 0 ? dCalcArea : 1;

                        var sFactor = lPosList[i].UserFactor;
                        if (sFactor != "")
                            drFormel = string.Format("{0} * {1}", dFakt, lPosList[i].UserFactor);
                        else
                            drFormel = garvotorFormat.format(dFakt, 0);
                        drFormel = $"{drFormel} #";
                    }
                    else
                        drFormel = oPosStufe.getDA11Formula91(dCalcArea, bIsDa);

                    // 2024 -------------------------------------------------------------
                    var dArea = 0.0;
                    // The " #" marker is stripped before evaluation, so "1 * 2.5 #" evaluates as 1
                    // * 2.5 = 2.5. The result is rounded to three decimals, so 2.34567 becomes
                    // 2.346.
                    Parser.TryEvaluate(drFormel.Replace(" #", ""), out var a, Parser.Mode.Normal);
                    dArea = Math.Round(a, 3);
                    // -------------------------------------------------------------------

                    lvPosition pos = new lvPosition(oCDpos.GetInternalPosition());
                    // Yields a new lvPosition built from the internal position rather than the
                    // dictionary entry, with the source position as the third element.
                    yield return (pos, dArea, oCDpos);
                }
                // ---------- Mengen aus Lagerungsfahne der Werkstücke ----------
                else if (LayerMacroObject != null)
                {
                    // The layer branch is taken only when the position list is empty; an empty
                    // layer list skips every volume object.
                    if (LayerMacroObject.LayerList.Count <= 0)
                        continue;
                    var obj = lLayerList[i];
                    if (!flLayerObjectAreaList.TryGetValue(obj, out var workListe))
                    {
                        // A layer object with no dictionary entry is logged as info together with
                        // the object name and then skipped. An entry holding a null list is
                        // skipped without logging.
                        GARVOTOR_errorList._Instance.addInfo("aargh - warum ist hier alles null ?" + this.Name + "<?>");
                        continue;
                    }

                    if (workListe == null)
                        continue;


                    foreach (var mengenObj in workListe)
                    {
                        var lvpos = mengenObj.getAllPositions();
                        if (lvpos.Count <= 0)
                            continue;

                        // Each position of each quantity object is yielded with its own summed
                        // value and the layer object as source, so one volume object can yield
                        // several tuples.
                        foreach (var lvPosition in lvpos)
                        {
                            var laenge = lvPosition.posSumValue;
                            yield return (lvPosition, laenge, obj);
                        }
                    }
                }
            }
        }
    }

    #endregion
}
